/*
 * Runs the damage-over-time and regeneration step for every living hero as a phase machine. Each
 * call does the work of the phase named in Hero_Dot_Phase and sets the next one, so the sequence
 * only advances when the method is called again. Dot_Start applies each matching condition's HP
 * and MP change and counts condition durations down. It also writes one row per floating number or
 * expired-condition icon into TargetEffectArray, then merges and lays out those rows. Later phases
 * replay that table as camera moves, hit poses, numbers, bar updates and condition effects, and
 * the *_Wait phases poll HeroReturn_Effect_Wait as a timestamp. ShotReset and Data_End clear the
 * shared scratch fields, and Hero_Dot_Play_Go_Next passes control on according to Play_Start_End.
 */
using System;
using UnityEngine;
using Boo.Lang;
public partial class GameManager : MonoBehaviour{
/// <summary>
/// Play_Start_End is compared with column 48 of each condition, so "Start" and "End" pick which
/// conditions tick on this pass; it also chooses the item-bomb detour and where control goes in
/// Hero_Dot_Play_Go_Next.
/// </summary>
public virtual  void  Hero_Dot_Play ( string  Play_Start_End  ){
if ( true ){
// A null or unlisted phase, such as "Data_End_Victory", matches no case, so the call does nothing.
switch( Hero_Dot_Phase ){ 
case  "Start" : 
// Only the "End" pass routes through Item_Bomb first; "Start" goes straight to the condition pass.
if ( Play_Start_End == "End" )
{
Itembomb_Phase = "Start";
Hero_Dot_Phase = "GoItemBomb";
}
else
{
Hero_Dot_Phase = "Dot_Start";
}
break;
case  "GoItemBomb" : 
// Passes this method's name to Item_Bomb; this case keeps calling it until the phase changes.
Item_Bomb ( "Hero_Dot_Play", null, -1 );
break;
case  "Item_Bomb_Wait" : 
// Waits one second before the condition pass. Every *_Wait case uses the same scheme: a target
// time plus the phase stored in Hero_Dot_Phase_Next.
HeroReturn_Effect_Wait = Time.time + 1;
Hero_Dot_Phase_Next = "Dot_Start";
Hero_Dot_Phase = "Item_Bomb_Effect_Wait";
DeadEffectOn = false;
break;
case  "Item_Bomb_Effect_Wait" : 
if ( !( Time.time < HeroReturn_Effect_Wait )  )
{
Hero_Dot_Phase = Hero_Dot_Phase_Next;
}
break;
case  "Dot_Start" : 
if ( Play_Start_End == "Start" )
{
// Per-hero action points are reset only at the start of a turn.
StageHeroActionNowPoint = new int[ StageSettingData.StageSetting_HeroCount] ;
}
ItemDropRandom_i = 0;
ItemDropRandom = 0;
ItemDropRandomMax = 0;
ItemDropRandomMaxCount = new string[0] ;
ItemDropRandomCal = new int[0] ;
EnemyDropItemSelectDummy = null;
Hero_Weapon_Dummy = new string[0] ;
Hero_RightWeaponType = null;
Hero_LeftWeaponType = null;
Condition_Dot_HP_Int = 0;
Condition_Dot_MP_Int = 0;
ConditionDead = false;
CharacterLevelUp = false;
StaticData.CharacterMoveAnimation = false;
EffectList_i = 0;
// Room for thirty effect rows per character slot, e.g. BaseMaxCharacterCount 10 gives 300 rows.
EffectCountMax = BaseMaxCharacterCount * 3 * 10;
// Row columns as written below: 0 kind or colour, 1 text or condition id, 2 and 3 x and y taken
// from hero columns 36 and 37, 5 side code "2", 6 hero index, 7 category ("Number" or
// "-Condition").
TargetEffectArray = (string[,])Array.CreateInstance( typeof(string), EffectCountMax, 8 );
HeroTurnReturn_LevelUpCal = new int[MaxHeroCount] ;
HeroTurnReturn_LevelUpCount = 0;
StaticDataSheet.CameraTouch = false;
StaticDataSheet.Animation_Effect_ing = true;
Turn_i = 0;
for(; Turn_i < MaxHeroCount; Turn_i++) {
// Only heroes whose column 35 is "0" are processed; the code sets it to "1" when HP reaches zero.
if ( StageHeroArray[Turn_i,35] == "0" )
{
// Column 87 grows by 1 plus Hero_Plus_Power and is capped at column 86, e.g. 3 + 1 + 2 = 6 with a
// cap of 5 stores "5".
StageHeroArray[Turn_i,87] = (int.Parse(StageHeroArray[Turn_i, 87]) + 1 + Hero_Plus_Power[Turn_i]).ToString();
if ( int.Parse( StageHeroArray[Turn_i,87] ) > int.Parse( StageHeroArray[Turn_i
,86] ) )
{
StageHeroArray[Turn_i,87] = StageHeroArray[Turn_i,86];
}
StageHeroArray[Turn_i,63] = "true";
StageHeroArray[Turn_i,64] = "true";
// HP and MP before this pass, used later to work out the real change shown as numbers.
Coundition_HpBackup = int.Parse( StageHeroArray[Turn_i,7] );
Coundition_MpBackup = int.Parse( StageHeroArray[Turn_i,8] );
CounditionDot_Hp = 0;
CounditionDot_Mp = 0;
Turn_j = 0;
for(; Turn_j < StaticData.ConditionSheet_Max; Turn_j++) {
// Only conditions whose timing column matches this pass apply their effect or lose a turn.
if ( ConditionDataSheet.ConditionData[Turn_j,48] == Play_Start_End )
{
SkillActionTurn_SaveArray[Turn_i,Turn_j] = "true";
if ( StageHeroConditionArray[Turn_i,Turn_j] == "U" || PassiveStageHeroConditionArray[Turn_i,Turn_j] == "U" )
{
// Hand weapons are stored as "id_..." strings; only the id before the first underscore is used,
// and "-1" means nothing is held.
Hero_Weapon_Dummy = StageHeroArray[Turn_i,24].Split( "_"[0] );
if ( Hero_Weapon_Dummy[0] == "-1" )
{
Hero_RightWeaponType = null;
}
else
{
Hero_RightWeaponType = InventoryDataSheet.WeaponData[int.Parse( Hero_Weapon_Dummy[0] ),4];
}
Hero_Weapon_Dummy = StageHeroArray[Turn_i,25].Split( "_"[0] );
if ( Hero_Weapon_Dummy[0] == "-1" )
{
Hero_LeftWeaponType = null;
}
else
{
Hero_LeftWeaponType = InventoryDataSheet.WeaponData[int.Parse( Hero_Weapon_Dummy[0] ),4];
}
// Column 22 restricts the condition to a weapon type held in either hand, or to every hero when it
// is "All".
if ( ConditionDataSheet.ConditionData[Turn_j,22] == "All" || ConditionDataSheet.ConditionData[
Turn_j,22] == Hero_RightWeaponType || ConditionDataSheet.ConditionData[Turn_j,22] == Hero_LeftWeaponType )
{
if ( int.Parse( ConditionDataSheet.ConditionData[Turn_j,7] ) != 0 )
{
// Column 7 is a percentage of max HP (column 50), rounded up with CeilToInt. For example, -5 with
// max 230 gives -11.5, stored as -11. The results of all matching conditions add together.
CounditionDot_Hp = Mathf.CeilToInt(int.Parse(ConditionDataSheet.ConditionData[Turn_j, 7]) * 0.01f * int.Parse(StageHeroArray[Turn_i, 50])) + CounditionDot_Hp;
}
if ( int.Parse( ConditionDataSheet.ConditionData[Turn_j,8] ) != 0 )
{
CounditionDot_Mp = Mathf.CeilToInt(int.Parse(ConditionDataSheet.ConditionData[Turn_j, 8]) * 0.01f * int.Parse(StageHeroArray[Turn_i, 51])) + CounditionDot_Mp;
}
}
}
// Duration counts down only for active, non-passive conditions whose column 24 is "false" or
// "Dead"; durations of 99 or more never count down.
if ( PassiveStageHeroConditionArray[Turn_i,Turn_j] == "false" && StageHeroConditionArray[Turn_i,Turn_j] != "false"  )
{
if ( ConditionDataSheet.ConditionData[Turn_j,24] == "false" || ConditionDataSheet.ConditionData[Turn_j,24] == "Dead" )
{
// When the count reaches zero the condition is cleared. A "Dead" condition sets ConditionDead,
// which kills the hero below.
if ( StageHeroConditionTurnArray[Turn_i,Turn_j] < 99 )
{
StageHeroConditionTurnArray[Turn_i,Turn_j] = StageHeroConditionTurnArray[Turn_i,Turn_j] - 1;
if ( StageHeroConditionTurnArray[Turn_i,Turn_j] == 0 )
{
StageHeroConditionArray[Turn_i,Turn_j] = "false";
StageHeroConditionTurnArray[Turn_i,Turn_j] = 0;
if ( ConditionDataSheet.ConditionData[Turn_j,24] == "Dead" )
{
ConditionDead = true;
}
// Queues the condition icon that the Effect_Start_Condition phase later shows for the expired
// condition.
TargetEffectArray[EffectList_i,0] = "ConditionIcon";
TargetEffectArray[
EffectList_i,1] = ConditionDataSheet.ConditionData[Turn_j,0];
TargetEffectArray[EffectList_i,2] = StageHeroArray[
Turn_i,36];
TargetEffectArray[EffectList_i,3] = StageHeroArray[Turn_i,37];
TargetEffectArray[EffectList_i,4] = "1";
TargetEffectArray[EffectList_i,5] = "2";
TargetEffectArray[EffectList_i,6] = Turn_i.ToString();
TargetEffectArray[
EffectList_i,7] = "-Condition";
EffectList_i++;
}
}
}
}
}
}
// When column 77 is "true", HP and MP act as one pool: the MP change is folded into HP and applied
// across both bars.
if ( StageHeroArray[Turn_i,77] == "true" )
{
CounditionDot_Hp = CounditionDot_Hp + CounditionDot_Mp;
CounditionDot_Mp = 0;
if ( ConditionDead == true )
{
// A "Dead" expiry drains the whole pool, so the damage branch below leaves HP at 0 and marks the
// hero dead.
CounditionDot_Hp = (int.Parse( StageHeroArray[Turn_i,7] ) + int.Parse( StageHeroArray[Turn_i,8] )) * -1;
ConditionDead = false;
}
if ( CounditionDot_Hp > 0 )
{
// Healing fills HP first and spills into MP. For example, HP 90/100, MP 10/50 and +25 gives HP 100
// and MP 25.
CounditionDot_Hp = int.Parse( StageHeroArray[Turn_i,7] ) + CounditionDot_Hp;
if ( CounditionDot_Hp > int.Parse( StageHeroArray[
Turn_i,50] ) )
{
StageHeroArray[Turn_i,7] = StageHeroArray[Turn_i,50];
CounditionDot_Hp = CounditionDot_Hp - int.Parse(StageHeroArray[Turn_i, 50]);
CounditionDot_Mp = int.Parse( StageHeroArray[Turn_i,8] ) + CounditionDot_Hp;
if ( CounditionDot_Mp > int.Parse( StageHeroArray[Turn_i,51] )
 )
{
StageHeroArray[Turn_i,8] = StageHeroArray[Turn_i,51];
}
else
{
StageHeroArray[Turn_i,8] = CounditionDot_Mp.ToString();
}
}
else
{
StageHeroArray[Turn_i,7] = CounditionDot_Hp.ToString();
}
}
else
{
// Damage (or zero) comes off MP first and then HP. For example, MP 10, HP 40 and -30 gives MP 0
// and HP 20; HP at or below 0 is set to 0 and the hero is marked dead.
CounditionDot_Mp = int.Parse( StageHeroArray[Turn_i,8] ) + CounditionDot_Hp;
if ( CounditionDot_Mp < 0 )
{
StageHeroArray[Turn_i,8] = "0";
CounditionDot_Hp = CounditionDot_Mp + int.Parse( StageHeroArray[Turn_i,7] );
if ( CounditionDot_Hp <= 0 )
{
StageHeroArray[Turn_i,7] = "0";
StageHeroArray[Turn_i,35] = "1";
}
else
{
StageHeroArray[Turn_i,7] = CounditionDot_Hp.ToString();
}
}
else
{
StageHeroArray[Turn_i,8] = CounditionDot_Mp.ToString();
}
}
}
else
{
{
// Without the pool, HP and MP each take their own change and are clamped to 0 and their max; only
// HP reaching 0 marks the hero dead.
CounditionDot_Hp = int.Parse( StageHeroArray[Turn_i,7] ) + CounditionDot_Hp;
CounditionDot_Mp = int.Parse( StageHeroArray[Turn_i,8] ) + CounditionDot_Mp;
if ( ConditionDead == true )
{
// This is a resulting value, not a change, so it is never positive and the HP clamp below always
// kills the hero.
CounditionDot_Hp = int.Parse( StageHeroArray[Turn_i,7] ) * -1;
ConditionDead = false;
}
if ( CounditionDot_Hp > int.Parse( StageHeroArray[Turn_i,50] )
 )
{
CounditionDot_Hp = int.Parse( StageHeroArray[Turn_i,50] );
StageHeroArray[Turn_i,7] = StageHeroArray[Turn_i,50];
}
else
{
if ( CounditionDot_Hp <= 0 )
{
CounditionDot_Hp = 0;
StageHeroArray[Turn_i,7] = "0";
StageHeroArray[Turn_i,35] = "1";
}
else
{
StageHeroArray[Turn_i,7] = CounditionDot_Hp.ToString();
}
}
if ( CounditionDot_Mp > int.Parse( StageHeroArray[Turn_i,51] ) )
{
CounditionDot_Mp = int.Parse( StageHeroArray[Turn_i,51] );
StageHeroArray[Turn_i,8] = StageHeroArray[Turn_i,51];
}
else
{
if ( CounditionDot_Mp <= 0 )
{
CounditionDot_Mp = 0;
StageHeroArray[Turn_i,8] = "0";
}
else
{
StageHeroArray[Turn_i,8] = CounditionDot_Mp.ToString();
}
}
}
}
// The change shown is the stored value minus the backup, so clamping is reflected; a pooled hero
// shows one combined HP number.
Condition_Dot_HP_Int = int.Parse( StageHeroArray[Turn_i,7] ) - Coundition_HpBackup;
Condition_Dot_MP_Int = int.Parse( StageHeroArray[Turn_i,8] ) - Coundition_MpBackup;
if ( StageHeroArray[Turn_i,77] == "true" )
{
Condition_Dot_HP_Int = Condition_Dot_HP_Int + Condition_Dot_MP_Int;
Condition_Dot_MP_Int = 0;
}
if ( Condition_Dot_HP_Int != 0 )
{
if ( Condition_Dot_HP_Int > 0 )
{
Condition_Dot_HP_Int = Mathf.Abs(Condition_Dot_HP_Int);
// Gains are shown as "+n" in green and losses as "-n" in red. Losses also queue a "2_index" entry
// in CharacterShotArray for the hit pose.
TargetEffectArray[EffectList_i,1] = Boo.Lang.Runtime.RuntimeServices.op_Addition( "+", Condition_Dot_HP_Int.ToString() );
TargetEffectArray[EffectList_i,0] = "Green";
}
else
{
Condition_Dot_HP_Int = Mathf.Abs(Condition_Dot_HP_Int);
TargetEffectArray[EffectList_i,1] = Boo.Lang.Runtime.RuntimeServices.op_Addition( "-", Condition_Dot_HP_Int.ToString() );
TargetEffectArray[EffectList_i,0] = "Red";
CharacterShotArray[CharacterShotArray_i] = Boo.Lang.Runtime.RuntimeServices.op_Addition( "2_", Turn_i.ToString() );
CharacterShotArray_i++;
}
TargetEffectArray[EffectList_i,2] = StageHeroArray[Turn_i,36];
TargetEffectArray[EffectList_i,3] = StageHeroArray[Turn_i,37];
TargetEffectArray[EffectList_i,4] = "0";
TargetEffectArray[EffectList_i,5] = "2";
TargetEffectArray[EffectList_i,6] = Turn_i.ToString();
TargetEffectArray[EffectList_i,7] = "Number";
EffectList_i++;
}
if ( Condition_Dot_MP_Int != 0 )
{
if ( Condition_Dot_MP_Int > 0 )
{
Condition_Dot_MP_Int = Mathf.Abs(Condition_Dot_MP_Int);
TargetEffectArray[EffectList_i,1] = Boo.Lang.Runtime.RuntimeServices.op_Addition( "+", Condition_Dot_MP_Int.ToString() );
TargetEffectArray[EffectList_i,0] = "Blue";
}
else
{
Condition_Dot_MP_Int = Mathf.Abs(Condition_Dot_MP_Int);
TargetEffectArray[EffectList_i,1] = Boo.Lang.Runtime.RuntimeServices.op_Addition( "-", Condition_Dot_MP_Int.ToString() );
TargetEffectArray[EffectList_i,0] = "Purple";
CharacterShotArray[CharacterShotArray_i] = Boo.Lang.Runtime.RuntimeServices.op_Addition( "2_", Turn_i.ToString() );
CharacterShotArray_i++;
}
TargetEffectArray[EffectList_i,2] = StageHeroArray[Turn_i,36];
TargetEffectArray[EffectList_i,3] = StageHeroArray[Turn_i,37];
TargetEffectArray[EffectList_i,5] = "2";
TargetEffectArray[EffectList_i,6] = Turn_i.ToString();
TargetEffectArray[EffectList_i,7] = "Number";
EffectList_i++;
}
// Columns 63 and 64 go back to "false" if any active condition has "false" in condition column 3
// or 4 respectively.
Turn_K = 0;
for(; Turn_K < StaticData.ConditionSheet_Max; Turn_K++) {
if ( StageHeroConditionArray[Turn_i,Turn_K] == "U" )
{
if ( ConditionDataSheet.ConditionData[Turn_K,3] == "false" )
{
StageHeroArray[Turn_i,63] = "false";
}
if ( ConditionDataSheet.ConditionData[Turn_K,4] == "false" )
{
StageHeroArray[Turn_i,64] = "false";
}
}
}
}
}
X_PositionCount = 0;
// Merge pass: rows that share kind, side, hero and category are summed into the earlier row, and
// the later row is removed.
for( Turn_i=0; Turn_i < EffectCountMax ; Turn_i++ ){
for( Turn_j = Turn_i + 1; Turn_j < EffectCountMax ; Turn_j++ ){
if ( TargetEffectArray[Turn_i,0] != null && TargetEffectArray[
Turn_i,0] != "ConditionIcon" && TargetEffectArray[Turn_i,0] == TargetEffectArray[Turn_j,0] && TargetEffectArray[
Turn_i,5] == TargetEffectArray[Turn_j,5] && TargetEffectArray[Turn_i,6] == TargetEffectArray[Turn_j,6] && TargetEffectArray[
Turn_i,7] == TargetEffectArray[Turn_j,7] )
{
// int.Parse accepts the leading sign, so "-5" and "-3" become "-8". A positive sum is stored
// without its "+".
TargetEffectArrayCal = int.Parse( TargetEffectArray[Turn_i,1] ) + int.Parse( TargetEffectArray[Turn_j,1] );
TargetEffectArray[Turn_i,1] = TargetEffectArrayCal.ToString();
// Removing row j shifts every later row up one, and the last row is cleared to null.
for( Turn_x = Turn_j; Turn_x < EffectCountMax ; Turn_x++ ){
if ( Turn_x < EffectCountMax - 1 )
{
TargetEffectArray[Turn_x,0] = TargetEffectArray[Turn_x + 1,0];
TargetEffectArray[Turn_x,1] = TargetEffectArray[
Turn_x + 1,1];
TargetEffectArray[Turn_x,2] = TargetEffectArray[Turn_x + 1,2];
TargetEffectArray[Turn_x,3] = TargetEffectArray[
Turn_x + 1,3];
TargetEffectArray[Turn_x,4] = TargetEffectArray[Turn_x + 1,4];
TargetEffectArray[Turn_x,5] = TargetEffectArray[
Turn_x + 1,5];
TargetEffectArray[Turn_x,6] = TargetEffectArray[Turn_x + 1,6];
TargetEffectArray[Turn_x,7] = TargetEffectArray[
Turn_x + 1,7];
}
else
{
if ( Turn_x == EffectCountMax - 1 )
{
TargetEffectArray[Turn_x,0] = null;
TargetEffectArray[Turn_x,1] = null;
TargetEffectArray[Turn_x,2] = null;
TargetEffectArray[Turn_x,3] = null;
TargetEffectArray[Turn_x,4] = null;
TargetEffectArray[Turn_x,5] = null;
TargetEffectArray[Turn_x,6] = null;
TargetEffectArray[Turn_x,7] = null;
}
}
}
}
// Counts how many rows after an icon row belong to the same hero and category, so stacked icons
// can be spread side by side.
if ( TargetEffectArray[Turn_i,0] != null && TargetEffectArray[Turn_i,0] == "ConditionIcon" && TargetEffectArray[
Turn_i,5] == TargetEffectArray[Turn_j,5] && TargetEffectArray[Turn_i,6] == TargetEffectArray[Turn_j,6] && TargetEffectArray[
Turn_i,7] == TargetEffectArray[Turn_j,7] )
{
X_PositionCount = X_PositionCount + 1;
}
else
{
if ( X_PositionCount > 0 )
{
X_Position_i = 0;
// Spreads the run around the original x and relabels it "Cal_End". For example, three icons at x 5
// move to 4, 5 and 6.
for(; X_Position_i <= X_PositionCount; X_Position_i++) {
if ( Turn_i + X_Position_i < EffectCountMax )
{
TargetEffectArray[Turn_i + X_Position_i,0] = "Cal_End";
TargetEffectArray[Turn_i + X_Position_i,2] = (( (float)(float.Parse( TargetEffectArray[Turn_i + X_Position_i,2] ) + X_Position_i - 0.5f * X_PositionCount) ).ToString());
}
}
}
X_PositionCount = 0;
}
}
}
Turn_i = 0;
// When a hero has both an HP and an MP number, they are placed side by side based on a quarter of
// each text length.
for(; Turn_i < EffectCountMax; Turn_i++) {
if ( TargetEffectArray[Turn_i,0] == "Green" || TargetEffectArray[Turn_i,0] == "Red" )
{
for( Turn_j = Turn_i; Turn_j < EffectCountMax ; Turn_j++ ){
if ( TargetEffectArray[Turn_j,0] == "Blue" || TargetEffectArray[Turn_j,0] == "Purple" )
{
if ( TargetEffectArray[Turn_i,5] == TargetEffectArray[Turn_j,5] && TargetEffectArray[Turn_i,6] == TargetEffectArray[Turn_j,6] )
{
DamageTargetPositionX = float.Parse( TargetEffectArray[Turn_i,2] );
DualNumber_HP_Position_LengthString = TargetEffectArray[Turn_i,1];
DualNumber_MP_Position_LengthString = TargetEffectArray[Turn_j,1];
DualNumber_HP_Position_LengthFloat = DualNumber_HP_Position_LengthString.Length;
DualNumber_MP_Position_LengthFloat = DualNumber_MP_Position_LengthString.Length;
// For example, x 4 with HP "-120" and MP "-800" puts HP at 3 and MP at 5.
DamageTargetPositionX = DamageTargetPositionX - DualNumber_HP_Position_LengthFloat / 4;
TargetEffectArray[Turn_i,2] = DamageTargetPositionX.ToString();
DamageTargetPositionX = DamageTargetPositionX + DualNumber_HP_Position_LengthFloat / 4 + DualNumber_MP_Position_LengthFloat / 4;
TargetEffectArray[Turn_j,2] = DamageTargetPositionX.ToString();
}
}
}
}
}
Hero_Dot_Phase = "Effect_Start_Number";
break;
case  "Effect_Start_Number" : 
// Hero_Dot_Center makes the camera and cursor jump only to the first loss in a phase.
Hero_Dot_Center = false;
HeroReturn_Effect_Wait = 0;
DeadEffectOn = false;
DotDamage_On = false;
Turn_i = 0;
for(; Turn_i < EffectCountMax; Turn_i++) {
if ( TargetEffectArray[Turn_i,7] == "Number" )
{
if ( TargetEffectArray[Turn_i,0] == "Red" || TargetEffectArray[Turn_i,0] == "Purple" )
{
// Camera and cursor move only for losses (red or purple); each loss plays effect 93 and starts a
// 0.7 second wait.
if ( !Hero_Dot_Center)
{
CameraCenter( float.Parse( TargetEffectArray[Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ) );
SelectCursorCenter( float.Parse( TargetEffectArray[Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ) );
Hero_Dot_Center = true;
}
StaticFunction.PlayEffect( 93, float.Parse( TargetEffectArray[Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ), false );
HeroReturn_Effect_Wait = Time.time + 0.7f;
DotDamage_On = true;
}
}
}
ScoreEffect_i = 0;
// Entries are "side_index"; 2 is a hero, 3 an enemy and 4 a friend image. This puts each one into
// its hit pose until ShotReset.
for(; ScoreEffect_i < UnityScript.Lang.Extensions.get_length(CharacterShotArray); ScoreEffect_i++) {
if ( !string.IsNullOrEmpty( CharacterShotArray[ScoreEffect_i]) )
{
CharacterShotArrayDummy = CharacterShotArray[ScoreEffect_i].Split( "_"[0] );
switch( CharacterShotArrayDummy[0] ){ 
case  "2" : 
CharacterShot( StageHeroImgArray[int.Parse(CharacterShotArrayDummy[1])], true );
break;
case  "3" : 
CharacterShot( StageEnemyImgArray[int.Parse(CharacterShotArrayDummy[1])], true );
break;
case  "4" : 
CharacterShot( StageFriendImgArray[int.Parse(CharacterShotArrayDummy[1])], true );
break;
}
}
}
if ( DotDamage_On == true )
{
StaticFunction.ButtonClickSound( StaticSoundData.DotDamage );
}
// A wait of 0 means nothing was scheduled, so the wait phase is skipped.
if ( HeroReturn_Effect_Wait == 0 )
{
Hero_Dot_Phase = "Effect_Start_ScreEffect";
}
else
{
Hero_Dot_Phase_Next = "Effect_Start_ScreEffect";
Hero_Dot_Phase = "Effect_Start_Number_Wait";
}
break;
case  "Effect_Start_Number_Wait" : 
if ( !( Time.time < HeroReturn_Effect_Wait )  )
{
Hero_Dot_Phase = Hero_Dot_Phase_Next;
}
break;
case  "Effect_Start_ScreEffect" : 
HeroReturn_Effect_Wait = 0;
Turn_i = 0;
for(; Turn_i < EffectCountMax; Turn_i++) {
if ( TargetEffectArray[Turn_i,7] == "Number" )
{
// Hero_Dot_Center is not cleared here, so the camera moves again only if the previous phase found
// no loss.
if ( !Hero_Dot_Center)
{
CameraCenter( float.Parse( TargetEffectArray[Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ) );
SelectCursorCenter( float.Parse( TargetEffectArray[Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ) );
Hero_Dot_Center = true;
}
ScoreEffect( TargetEffectArray[Turn_i,0], TargetEffectArray[Turn_i,1], float.Parse( TargetEffectArray[Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ) );
// Each number refreshes that hero's HP and MP bars. A hero whose column 35 is now "1" sets
// DeadEffectOn for the death sequence.
HP_MP_Bar_Calculation( "Left", TargetEffectArray[Turn_i,5], int.Parse(TargetEffectArray[Turn_i, 6]));
HeroReturn_Effect_Wait = Time.time + StaticData.NumEffectWait;
if ( StageHeroArray[int.Parse(TargetEffectArray[Turn_i, 6]), 35] == "1" )
{
DeadEffectOn = true;
}
}
}
if ( HeroReturn_Effect_Wait == 0 )
{
Hero_Dot_Phase = "Effect_Start_Condition";
}
else
{
Hero_Dot_Phase_Next = "Effect_Start_Condition";
Hero_Dot_Phase = "Effect_Start_ScreEffect_Wait";
}
break;
case  "Effect_Start_ScreEffect_Wait" : 
if ( !( Time.time < HeroReturn_Effect_Wait )  )
{
Hero_Dot_Phase = Hero_Dot_Phase_Next;
}
break;
case  "Effect_Start_Condition" : 
Hero_Dot_Center = false;
HeroReturn_Effect_Wait = 0;
Turn_i = 0;
for(; Turn_i < EffectCountMax; Turn_i++) {
if ( TargetEffectArray[Turn_i,7] == "-Condition" )
{
if ( !Hero_Dot_Center)
{
CameraCenter( float.Parse( TargetEffectArray[Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ) );
SelectCursorCenter( float.Parse( TargetEffectArray[Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ) );
Hero_Dot_Center = true;
}
// The condition effect plays, and the DeadEffectWait delay starts, only when this hero's image
// entry converts to true.
if ( (bool)StageHeroImgArray[int.Parse(TargetEffectArray[Turn_i, 6])] )
{
ConditionEffect(int.Parse(TargetEffectArray[Turn_i, 1]), float.Parse( TargetEffectArray[
Turn_i,2] ), float.Parse( TargetEffectArray[Turn_i,3] ) );
HeroReturn_Effect_Wait = Time.time + StaticData.DeadEffectWait;
}
}
}
// After the icons, dead heroes go through DestroyCharacterEffect; otherwise the pass goes straight
// to ShotReset, with or without a wait.
if ( HeroReturn_Effect_Wait == 0 )
{
if ( DeadEffectOn == true )
{
Destroy_Character_Phase = "Start";
Hero_Dot_Phase = "DestroyCharacterEffect";
}
else
{
Hero_Dot_Phase = "ShotReset";
}
}
else
{
if ( DeadEffectOn == true )
{
Hero_Dot_Phase_Next = "DestroyCharacterEffect";
Destroy_Character_Phase = "Start";
Hero_Dot_Phase = "Effect_Start_Condition_Wait";
}
else
{
Hero_Dot_Phase_Next = "ShotReset";
Hero_Dot_Phase = "Effect_Start_Condition_Wait";
}
}
break;
case  "Effect_Start_Condition_Wait" : 
if ( !( Time.time < HeroReturn_Effect_Wait )  )
{
// DeadEffectOn is cleared here, but its next phase was already chosen when this wait began.
DeadEffectOn = false;
Hero_Dot_Phase = Hero_Dot_Phase_Next;
}
break;
case  "DestroyCharacterEffect" : 
// Passes this method's name and "Data_End" to Destroy_Character_Effect on every call while this
// phase lasts.
Destroy_Character_Effect ( "Hero_Dot_Play", "Data_End" );
break;
case  "ShotReset" : 
Turn_i = 0;
for(; Turn_i < UnityScript.Lang.Extensions.get_length(CharacterShotArray); Turn_i++) {
if ( !string.IsNullOrEmpty( CharacterShotArray[Turn_i]) )
{
CharacterShotArrayDummy = CharacterShotArray[Turn_i].Split( "_"[0] );
switch( CharacterShotArrayDummy[0] ){ 
case  "2" : 
CharacterShot( StageHeroImgArray[int.Parse(CharacterShotArrayDummy[1])], false );
print ( Boo.Lang.Runtime.RuntimeServices.op_Addition( "CharacterShot 2 : ", CharacterShotArrayDummy[1] ) );
break;
case  "3" : 
CharacterShot( StageEnemyImgArray[int.Parse(CharacterShotArrayDummy[1])], false );
print ( Boo.Lang.Runtime.RuntimeServices.op_Addition( "CharacterShot 3 : ", CharacterShotArrayDummy[1] ) );
break;
case  "4" : 
CharacterShot( StageFriendImgArray[int.Parse(CharacterShotArrayDummy[1])], false );
print ( Boo.Lang.Runtime.RuntimeServices.op_Addition( "CharacterShot 4 : ", CharacterShotArrayDummy[1] ) );
break;
}
}
}
// Releases every hit pose queued in this pass, then starts a fresh queue with an index of 0.
CharacterShotArray = new string[BaseMaxCharacterCount] ;
CharacterShotArray_i = 0;
Hero_Dot_Phase = "Data_End";
break;
case  "Data_End" : 
Dot_Dead = false;
ItemDropRandom_i = 0;
ItemDropRandom = 0;
ItemDropRandomMax = 0;
ItemDropRandomMaxCount = null;
ItemDropRandomCal = null;
EnemyDropItemSelectDummy = null;
Hero_Weapon_Dummy = null;
Hero_RightWeaponType = null;
Hero_LeftWeaponType = null;
Condition_Dot_HP_Int = 0;
Condition_Dot_MP_Int = 0;
HeroTurnReturn_LevelUpCal = null;
HeroTurnReturn_LevelUpCount = 0;
Turn_H = 0;
X_Position_i = 0;
// The phase is set before VictoryDefeat runs, so any phase that call assigns is the one kept.
Hero_Dot_Phase = "Data_End_Victory";
VictoryDefeat ();
break;
case  "Hero_Dot_Play_Go_Next" : 
{
// On a "Start" pass the player message phase takes over; on "End" the heroes are cleared and the
// AI turn is prepared.
if ( Play_Start_End == "Start" )
{
Hero_Dot_Play_On = false;
Hero_Dot_Phase = null;
PlayerMessage_Phase = "PlayerEnd_Cal";
AllTurnOff_j = 0;
for(; AllTurnOff_j < MaxHeroCount; AllTurnOff_j++) {
// Recalculates each hero slot through CharacterWACal, without checking whether the hero is alive.
CharacterWACal ( "hero", AllTurnOff_j );
}
}
else
{
Hero_Dot_Play_On = false;
Hero_Dot_Phase = null;
AllTurnOff_j = 0;
for(; AllTurnOff_j < MaxHeroCount; AllTurnOff_j++) {
if ( StageHeroArray[AllTurnOff_j,35] == "0" )
{
// Living heroes have columns 39, 40 and 41 reset to "false" before the AI turn.
StageHeroArray[AllTurnOff_j,39] = "false";
StageHeroArray[AllTurnOff_j,40] = "false";
StageHeroArray[AllTurnOff_j,41] = "false";
CharacterWACal ( "hero", AllTurnOff_j );
}
}
// Builds the AI turn order: every living friend first, then every living enemy, each row holding
// its side and index.
AI_Character_Data_Count = 0;
AI_Character_Data = (string[,])Array.CreateInstance( typeof(string), MaxCharacterCount, 2 );
AllTurnOff_j = 0;
for(; AllTurnOff_j < MaxFriendCount; AllTurnOff_j++) {
if ( StageFriendArray[AllTurnOff_j,35] == "0" )
{
AI_Character_Data[AI_Character_Data_Count,0] = "friend";
AI_Character_Data[AI_Character_Data_Count,1] = AllTurnOff_j.ToString();
AI_Character_Data_Count = AI_Character_Data_Count + 1;
}
}
AllTurnOff_j = 0;
for(; AllTurnOff_j < MaxEnemyCount; AllTurnOff_j++) {
if ( StageEnemyArray[AllTurnOff_j,35] == "0" )
{
AI_Character_Data[AI_Character_Data_Count,0] = "enemy";
AI_Character_Data[AI_Character_Data_Count,1] = AllTurnOff_j.ToString();
AI_Character_Data_Count = AI_Character_Data_Count + 1;
}
}
AI_Phase = "Start";
AI_turn_Play = true;
}
break;
}
}
}
}
}

/*
 * Sets up a skill or item use when its button is pressed, working entirely through static fields
 * of GameManager. It clears the previous targeting state and reads the user's tile from the hero,
 * enemy or friend data row chosen by Skill_Use_Array and Skill_Use_Int. It then reads costs,
 * range, scope and effect animations from the skill or item sheet, together with the offense
 * values (attack style, accuracy, critical, HP damage roll, provocation). Next it builds the
 * target, move or scope tiles, and with MoveAction it also marks every character that can be
 * reached by moving. Finally it picks an initial target, runs TargetCalculation on it and draws
 * the user's face panel with skill and attack-type icons. Callers must set Skill_Use_Array,
 * Skill_Use_Int, SkillSelectNum, SkillSelectCheckInt and PlayerButtonType first, and ClickX/ClickY
 * for area skills.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour
{
/// <summary>
/// MoveAction asks for the move-and-act layout. It takes effect only for single-target skills
/// (scope 0) with a range above 0; other skills always use the plain target layout.
/// </summary>
public static void GUI__SkillUseButton(bool MoveAction) {
// @is is set to true and never changed, so the test MoveAction == @is further down is the same as
// testing MoveAction.
bool @is;
@is = true;
MoveSkillEXPDragSetting("Skill_On");
MoveSearchAITarget = false;
Skill_Item_Select = null;
Friend_Menual_Click_Ok = false;
EnemyTargetIcon = false;
TargetNone = false;
// The raw scope string is reset here because the branch that takes range data from the character
// row never sets it. In that case CreatScopeTile receives null.
CreatTargetTileScopeOriginal = null;
CTT_Count = 0;
// A fresh zeroed grid of tileMaxX*tileMaxY rows with 4 columns each. The initial-target step reads
// row 0 column 0 and scans column 0 of every row, so a zero kind must mean that no candidate was
// recorded.
TargetCheckGroup = (new int[tileMaxX*tileMaxY,4]);
// Touch input stays off from here and is turned back on only after the initial target has been
// computed.
StaticDataSheet.Insert_Touch_Ok = false;
UI_FaceState = true;
Item_AutoBomb = false;
// Columns 36 and 37 of the user's row are its tile X and Y, used as the start of all targeting
// below. The headshot value sits in column 23 for heroes and column 26 for enemies and friends. If
// Skill_Use_Array matches none of the three, these fields keep their earlier values.
var skill_use_array = Skill_Use_Array as String;
if (skill_use_array == "hero") {
Skill_Character_HeadShot = Single.Parse(StageHeroArray[Skill_Use_Int,23]);
CreatTargetTileStartX = int.Parse(StageHeroArray[Skill_Use_Int,36]);
CreatTargetTileStartY = int.Parse(StageHeroArray[Skill_Use_Int,37]);
}
else if (skill_use_array == "enemy") {
Skill_Character_HeadShot = Single.Parse(StageEnemyArray[Skill_Use_Int,26]);
CreatTargetTileStartX = int.Parse(StageEnemyArray[Skill_Use_Int,36]);
CreatTargetTileStartY = int.Parse(StageEnemyArray[Skill_Use_Int,37]);
}
else if (skill_use_array == "friend") {
Skill_Character_HeadShot = Single.Parse(StageFriendArray[Skill_Use_Int,26]);
CreatTargetTileStartX = int.Parse(StageFriendArray[Skill_Use_Int,36]);
CreatTargetTileStartY = int.Parse(StageFriendArray[Skill_Use_Int,37]);
}
// Bloodsucking starts enabled and is switched off further down only when the computed skill
// bloodsucking value comes out as exactly 0.
BloodsuckingOn = true;
// The old target, scope and move tile arrays are cleared before any new ones are built, so stale
// tiles cannot leak into the new selection.
ClearTargetObjectArray();
ClearScopeObjectArray();
ClearMoveObjectArray();
// Applies only to hero skills, not items. When Passive_SkillSelectNum_Backup differs from hero
// column 45 and column 89 is not "false", column 89 lists condition indices separated by "/". For
// example "3/7" sets conditions 3 and 7 to "false" with 0 turns left, and HeroCalculation then
// recomputes the hero.
if ((Skill_UI_Data[SkillSelectNum,12] != "Item" && Skill_Use_Array == "hero")) {
if ((Passive_SkillSelectNum_Backup != Int32.Parse(StageHeroArray[Skill_Use_Int,45]) && StageHeroArray[Skill_Use_Int,89] != "false")) {
SkillUseBlockConditionNum = StageHeroArray[Skill_Use_Int,89].Split("/"[0]);
SBCK = 0;
while (SBCK<SkillUseBlockConditionNum.Length) {
StageHeroConditionArray[Skill_Use_Int,int.Parse(SkillUseBlockConditionNum[SBCK])] = "false";
StageHeroConditionTurnArray[Skill_Use_Int,int.Parse(SkillUseBlockConditionNum[SBCK])] = 0;
SBCK++;
}
HeroCalculation(Skill_Use_Int,false,false,null);
}
}
StaticDataSheet.CameraTouch = true;
// For skills the costs come from row SkillSelectNum of SkillUseHMA: column 0 HP, 1 MP, 2 all, 3
// gold, 4 PP. The side the skill affects ("Friend", "Enemy", "All" or "None", as compared later)
// comes from skill column 4. Items cost nothing and take that side from item column 3.
if (Skill_UI_Data[SkillSelectNum,12] != "Item") {
Skill_Item_Select = "Skill";
// With a friend button the first click goes to friend targeting and the enemy target icon is
// shown. Otherwise the first click goes to the skill part.
if (PlayerButtonType == "friend") {
FirstClik = "friend_target";
EnemyTargetIcon = true;
}
else {
FirstClik = "SkillPart";
}
HeroSkill_Use_Gold = SkillUseHMA[SkillSelectNum,3];
SkillUsePp = SkillUseHMA[SkillSelectNum,4];
SkillUseHp = SkillUseHMA[SkillSelectNum,0];
SkillUseMp = SkillUseHMA[SkillSelectNum,1];
SkillUseAll = SkillUseHMA[SkillSelectNum,2];
OriginalItemUseFriend = SkillDataSheet.SkillData[SkillSelectCheckInt,4];
}
else {
Skill_Item_Select = "Item";
HeroSkill_Use_Gold = 0;
SkillUsePp = 0;
SkillUseHp = 0;
SkillUseMp = 0;
SkillUseAll = 0;
OriginalItemUseFriend = InventoryDataSheet.ItemData[SkillSelectCheckInt,3];
FirstClik = "SkillPart";
}
if (Skill_UI_Data[SkillSelectNum,12] != "Item") {
// Headshot applies only when skill column 36 is "true": the character's headshot plus skill column
// 35. For example 5 + 10 gives 15. Otherwise it is 0.
if (SkillDataSheet.SkillData[SkillSelectCheckInt,36] == "true") {
SkillUseHeadShot = Skill_Character_HeadShot+Single.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,35]);
}
else {
SkillUseHeadShot = 0;
}
// When skill column 3 is "false", the attack type, range, range type, hole and scope come from the
// skill sheet. Otherwise they come from the user's own row (hero columns 70–74, enemy and friend
// columns 19 and 31–34).
if (SkillDataSheet.SkillData[SkillSelectCheckInt,3] == "false") {
CreatTargetTileAttackType = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,9]);
CreatTargetTileRange = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,5]);
CreatTargetTileRangeType = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,6]);
CreatTargetTileRangeHole = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,7]);
CreatTargetTileScopeOriginal = SkillDataSheet.SkillData[SkillSelectCheckInt,8];
// The scope cell may carry a "C" marker. It is stripped before parsing, so "C2" gives 2, while the
// raw text is kept in CreatTargetTileScopeOriginal for CreatScopeTile.
CreatTargetTileScope = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,8].Replace("C",String.Empty));
}
else {
var b = Skill_Use_Array as String;
if (b == "hero") {
CreatTargetTileAttackType = int.Parse(StageHeroArray[Skill_Use_Int,70]);
CreatTargetTileRange = int.Parse(StageHeroArray[Skill_Use_Int,71]);
CreatTargetTileRangeType = int.Parse(StageHeroArray[Skill_Use_Int,72]);
CreatTargetTileRangeHole = int.Parse(StageHeroArray[Skill_Use_Int,73]);
CreatTargetTileScope = int.Parse(StageHeroArray[Skill_Use_Int,74]);
}
else if (b == "enemy") {
CreatTargetTileAttackType = int.Parse(StageEnemyArray[Skill_Use_Int,19]);
CreatTargetTileRange = int.Parse(StageEnemyArray[Skill_Use_Int,31]);
CreatTargetTileRangeType = int.Parse(StageEnemyArray[Skill_Use_Int,32]);
CreatTargetTileRangeHole = int.Parse(StageEnemyArray[Skill_Use_Int,33]);
CreatTargetTileScope = int.Parse(StageEnemyArray[Skill_Use_Int,34]);
}
else if (b == "friend") {
CreatTargetTileAttackType = int.Parse(StageFriendArray[Skill_Use_Int,19]);
CreatTargetTileRange = int.Parse(StageFriendArray[Skill_Use_Int,31]);
CreatTargetTileRangeType = int.Parse(StageFriendArray[Skill_Use_Int,32]);
CreatTargetTileRangeHole = int.Parse(StageFriendArray[Skill_Use_Int,33]);
CreatTargetTileScope = int.Parse(StageFriendArray[Skill_Use_Int,34]);
}
}
// Skill column 40 is the offense skill type. Items use -1. The value 2 turns on the lowest-HP
// automatic target choice further down.
Skill_OffenseSkillType = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,40]);
}
else {
// Items have no headshot, attack type 1, and take range, range type, hole and scope from item
// columns 4–7, with the same "C" stripping as skills.
SkillUseHeadShot = 0;
CreatTargetTileAttackType = 1;
CreatTargetTileRange = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,4]);
CreatTargetTileRangeType = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,5]);
CreatTargetTileRangeHole = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,6]);
CreatTargetTileScopeOriginal = InventoryDataSheet.ItemData[SkillSelectCheckInt,7];
CreatTargetTileScope = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,7].Replace("C",String.Empty));
Skill_OffenseSkillType = -1;
}
// Weapon attack is read from column 7 of the weapon data for each hand. A negative hand index
// means the hand is empty, which counts as attack 0.
if (StaticFunction.CharacterR_HandInt >= 0) {
R_Hand_Attack = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt,11]);
}
else {
R_Hand_Attack = 0;
}
if (StaticFunction.CharacterL_HandInt >= 0) {
L_Hand_Attack = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt,11]);
}
else {
L_Hand_Attack = 0;
}
// The effect pair comes from column 17 of the hand with the higher attack, written as
// "from_target", for example "12_13". On a tie both blocks run and the right hand wins because it
// is applied second.
if (StaticFunction.CharacterL_HandInt >= 0 && L_Hand_Attack >= R_Hand_Attack) {
UseEffectNumArray = InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt,17].Split("_"[0]);
Weapon_UseEffectNum_From = int.Parse(UseEffectNumArray[0]);
Weapon_UseEffectNum_Target = int.Parse(UseEffectNumArray[1]);
}
if (StaticFunction.CharacterR_HandInt >= 0 && R_Hand_Attack >= L_Hand_Attack) {
UseEffectNumArray = InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt,17].Split("_"[0]);
Weapon_UseEffectNum_From = int.Parse(UseEffectNumArray[0]);
Weapon_UseEffectNum_Target = int.Parse(UseEffectNumArray[1]);
}
// With both hands empty the weapon's source effect is -1, which means no source animation is
// loaded, and its target effect is 0.
if (StaticFunction.CharacterR_HandInt < 0 && StaticFunction.CharacterL_HandInt < 0) {
Weapon_UseEffectNum_From = -1;
Weapon_UseEffectNum_Target = 0;
}
// Skill column 25 is either "Weapon" or a "from_target" pair. Each part of the pair is a number,
// "Weapon", or "Weapon+1". "Weapon+1" adds one only when the weapon number is above 0, so a weapon
// source of 12 becomes 13 while -1 stays -1.
if (SkillDataSheet.SkillData[SkillSelectCheckInt,25] == "Weapon") {
UseEffectNum_From = Weapon_UseEffectNum_From;
UseEffectNum_Target = Weapon_UseEffectNum_Target;
}
else {
UseEffectNumArray = SkillDataSheet.SkillData[SkillSelectCheckInt,25].Split("_"[0]);
if (UseEffectNumArray[0] == "Weapon+1") {
if (Weapon_UseEffectNum_From > 0) {
UseEffectNum_From = Weapon_UseEffectNum_From+1;
}
else {
UseEffectNum_From = Weapon_UseEffectNum_From;
}
}
else if (UseEffectNumArray[0] == "Weapon") {
UseEffectNum_From = Weapon_UseEffectNum_From;
}
else {
UseEffectNum_From = int.Parse(UseEffectNumArray[0]);
}
if (UseEffectNumArray[1] == "Weapon+1") {
if (Weapon_UseEffectNum_Target > 0) {
UseEffectNum_Target = Weapon_UseEffectNum_Target+1;
}
else {
UseEffectNum_Target = Weapon_UseEffectNum_Target;
}
}
else if (UseEffectNumArray[1] == "Weapon") {
UseEffectNum_Target = Weapon_UseEffectNum_Target;
}
else {
UseEffectNum_Target = int.Parse(UseEffectNumArray[1]);
}
}
// A negative effect number means no animation. Otherwise the prefab
// "EffectAnimation/EffectArray_N" is loaded from Resources, and its EffectAniState.EffectWaitSec
// becomes the wait time before the source or target effect plays.
if (UseEffectNum_From >= 0) {
StaticData.StaticEffectArray_Path = "EffectAnimation/EffectArray_"+UseEffectNum_From.ToString();
StaticData.StaticEffectArray_Object = Resources.Load(StaticData.StaticEffectArray_Path,typeof(GameObject)) as GameObject;
EffectStateScript = ((StaticData.StaticEffectArray_Object.transform.gameObject.GetComponent("EffectAniState")) as EffectAniState);
StaticData.PlayEffectWaitFromSec = EffectStateScript.EffectWaitSec;
}
if (UseEffectNum_Target >= 0) {
StaticData.StaticEffectArray_Path = "EffectAnimation/EffectArray_"+UseEffectNum_Target.ToString();
StaticData.StaticEffectArray_Object = Resources.Load(StaticData.StaticEffectArray_Path,typeof(GameObject)) as GameObject;
EffectStateScript = ((StaticData.StaticEffectArray_Object.transform.gameObject.GetComponent("EffectAniState")) as EffectAniState);
StaticData.PlayEffectWaitTargetSec = EffectStateScript.EffectWaitSec;
}
// Both branches use AllRangeTile. For single-target skills only, CreatTargetTileME is chosen from
// the affected side, mirrored for enemy users: "Friend" gives 1 for an enemy user and 0 otherwise,
// "Enemy" the reverse, "All" always 0 and "None" always 1. Area skills leave CreatTargetTileME
// unchanged.
if (CreatTargetTileScope>0) {
CreatTargetTileImageArray = AllRangeTile;
}
else {
CreatTargetTileImageArray = AllRangeTile;
if (Skill_Use_Array == "enemy") {
var g = OriginalItemUseFriend as String;
if (g == "Friend") {
CreatTargetTileME = 1;
}
else if (g == "Enemy") {
CreatTargetTileME = 0;
}
else if (g == "All") {
CreatTargetTileME = 0;
}
else if (g == "None") {
CreatTargetTileME = 1;
}
}
else {
var i = OriginalItemUseFriend as String;
if (i == "Friend") {
CreatTargetTileME = 0;
}
else if (i == "Enemy") {
CreatTargetTileME = 1;
}
else if (i == "All") {
CreatTargetTileME = 0;
}
else if (i == "None") {
CreatTargetTileME = 1;
}
}
}
var r = Skill_Use_Array as String;
if (r == "hero") {
if (Skill_UI_Data[SkillSelectNum,12] != "Item") {
// An explicit attack style in skill column 26 is used only when hero column 91 is "false".
// Otherwise the hero's own style in column 69 is used.
if (StageHeroArray[Skill_Use_Int,91] == "false" && SkillDataSheet.SkillData[SkillSelectCheckInt,26] != "false") {
SkillUse_OffenseAttackStyle = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,26]);
}
else {
SkillUse_OffenseAttackStyle = int.Parse(StageHeroArray[Skill_Use_Int,69]);
}
Counter_On = StageHeroArray[Skill_Use_Int,67];
OffenseAcc = int.Parse(StageHeroArray[Skill_Use_Int,55]);
OffenseCritical = int.Parse(StageHeroArray[Skill_Use_Int,57]);
// Hero column 52 holds the damage range as "min~max", for example "10~20".
HP_Damage_Cal_ImportString = StageHeroArray[Skill_Use_Int,52].Split("~"[0]);
// With skill column 34 set to "false", the roll is the integer Random.Range overload, whose upper
// bound is excluded, so "10~20" rolls 10 to 19.
if (SkillDataSheet.SkillData[SkillSelectCheckInt,34] == "false") {
HP_Damage_CalInt = UnityEngine.Random.Range(int.Parse(HP_Damage_Cal_ImportString[0]),int.Parse(HP_Damage_Cal_ImportString[1]));
}
else {
// Otherwise the spread percentage is hero column 84 plus skill column 34, and the roll is a float
// between max minus that percentage and max. For example max 20 with 10 + 15 = 25 gives a minimum
// of 20 - 20*25*0.01 = 15, so the roll falls between 15 and 20. A negative spread gives exactly
// max.
Skill_HP_Damage_Cal_Range = (Single.Parse(StageHeroArray[Skill_Use_Int,84])+Single.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,34]));
if (Skill_HP_Damage_Cal_Range >= 0) {
Skill_HP_Damage_Cal_Min = int.Parse(HP_Damage_Cal_ImportString[1])-int.Parse(HP_Damage_Cal_ImportString[1])*Skill_HP_Damage_Cal_Range*0.01f;
HP_Damage_CalInt = UnityEngine.Random.Range(Skill_HP_Damage_Cal_Min, int.Parse(HP_Damage_Cal_ImportString[1]));
}
else {
HP_Damage_CalInt = int.Parse(HP_Damage_Cal_ImportString[1]);
}
}
// Skill column 18 set to "true" always provokes. Otherwise a roll of 0–99 provokes only if skill
// column 27 is "true" and the roll is below hero column 82, so a value of 30 gives a 30% chance.
if (SkillDataSheet.SkillData[SkillSelectCheckInt,18] == "true") {
TargetProked = "true";
}
else {
TargetProkedRange = UnityEngine.Random.Range(0,100);
if ((SkillDataSheet.SkillData[SkillSelectCheckInt,27] == "true" && TargetProkedRange<int.Parse(StageHeroArray[Skill_Use_Int,82]))) {
TargetProked = "true";
}
else {
TargetProked = "false";
}
}
}
else {
// A hero using an item takes its attack style from item column 10, never counters, has 100
// accuracy and 0 critical, and never provokes. No HP damage roll is made here.
SkillUse_OffenseAttackStyle = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,10]);
Counter_On = "false";
OffenseAcc = 100;
OffenseCritical = 0;
TargetProked = "false";
}
}
else if (r == "enemy") {
if (StageEnemyArray[Skill_Use_Int,71] == "false" && SkillDataSheet.SkillData[SkillSelectCheckInt,26] != "false") {
SkillUse_OffenseAttackStyle = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,26]);
}
else {
SkillUse_OffenseAttackStyle = (Enemy_NormalAttack[Skill_Use_Int,0]);
}
Counter_On = StageEnemyArray[Skill_Use_Int,60];
OffenseAcc = int.Parse(StageEnemyArray[Skill_Use_Int,52]);
OffenseCritical = int.Parse(StageEnemyArray[Skill_Use_Int,54]);
HP_Damage_Cal_ImportString = StageEnemyArray[Skill_Use_Int,50].Split("~"[0]);
if (SkillDataSheet.SkillData[SkillSelectCheckInt,34] == "false") {
HP_Damage_CalInt = UnityEngine.Random.Range(int.Parse(HP_Damage_Cal_ImportString[0]),int.Parse(HP_Damage_Cal_ImportString[1]));
}
else {
Skill_HP_Damage_Cal_Range = (Single.Parse(StageEnemyArray[Skill_Use_Int,3])+Single.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,34]));
if (Skill_HP_Damage_Cal_Range >= 0) {
Skill_HP_Damage_Cal_Min = int.Parse(HP_Damage_Cal_ImportString[1])-int.Parse(HP_Damage_Cal_ImportString[1])*Skill_HP_Damage_Cal_Range*0.01f;
HP_Damage_CalInt = UnityEngine.Random.Range(Skill_HP_Damage_Cal_Min, int.Parse(HP_Damage_Cal_ImportString[1]));
}
else {
HP_Damage_CalInt = int.Parse(HP_Damage_Cal_ImportString[1]);
}
}
if (SkillDataSheet.SkillData[SkillSelectCheckInt,18] == "true") {
TargetProked = "true";
}
else {
TargetProkedRange = UnityEngine.Random.Range(0,100);
if ((SkillDataSheet.SkillData[SkillSelectCheckInt,27] == "true" && TargetProkedRange<int.Parse(StageEnemyArray[Skill_Use_Int,69]))) {
TargetProked = "true";
}
else {
TargetProked = "false";
}
}
}
else if (r == "friend") {
if (StageFriendArray[Skill_Use_Int,71] == "false" && SkillDataSheet.SkillData[SkillSelectCheckInt,26] != "false") {
SkillUse_OffenseAttackStyle = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,26]);
}
else {
SkillUse_OffenseAttackStyle = (Friend_NormalAttack[Skill_Use_Int,0]);
}
Counter_On = StageFriendArray[Skill_Use_Int,60];
OffenseAcc = int.Parse(StageFriendArray[Skill_Use_Int,52]);
OffenseCritical = int.Parse(StageFriendArray[Skill_Use_Int,54]);
HP_Damage_Cal_ImportString = StageFriendArray[Skill_Use_Int,50].Split("~"[0]);
if (SkillDataSheet.SkillData[SkillSelectCheckInt,34] == "false") {
HP_Damage_CalInt = UnityEngine.Random.Range(int.Parse(HP_Damage_Cal_ImportString[0]),int.Parse(HP_Damage_Cal_ImportString[1]));
}
else {
Skill_HP_Damage_Cal_Range = (Single.Parse(StageFriendArray[Skill_Use_Int,3])+Single.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,34]));
if (Skill_HP_Damage_Cal_Range >= 0) {
Skill_HP_Damage_Cal_Min = int.Parse(HP_Damage_Cal_ImportString[1])-int.Parse(HP_Damage_Cal_ImportString[1])*Skill_HP_Damage_Cal_Range*0.01f;
HP_Damage_CalInt = UnityEngine.Random.Range(Skill_HP_Damage_Cal_Min, int.Parse(HP_Damage_Cal_ImportString[1]));
}
else {
HP_Damage_CalInt = int.Parse(HP_Damage_Cal_ImportString[1]);
}
}
if (SkillDataSheet.SkillData[SkillSelectCheckInt,18] == "true") {
TargetProked = "true";
}
else {
TargetProkedRange = UnityEngine.Random.Range(0,100);
if ((SkillDataSheet.SkillData[SkillSelectCheckInt,27] == "true" && TargetProkedRange<int.Parse(StageFriendArray[Skill_Use_Int,69]))) {
TargetProked = "true";
}
else {
TargetProked = "false";
}
}
}
// The attack-type message shows the attack style only when the skill hits the side opposing the
// user, or "All". For an enemy user the opposing side is "Friend". Otherwise the message is "-1",
// which later selects the "None" icon.
if (Skill_UI_Data[SkillSelectNum,12] != "Item") {
if (Skill_Use_Array == "enemy") {
if (SkillDataSheet.SkillData[SkillSelectCheckInt,4] == "Friend" || SkillDataSheet.SkillData[SkillSelectCheckInt,4] == "All") {
GameFace_SkillMessage_SkillAttackType = SkillUse_OffenseAttackStyle.ToString();
}
else {
GameFace_SkillMessage_SkillAttackType = "-1";
}
}
else if (SkillDataSheet.SkillData[SkillSelectCheckInt,4] == "Enemy" || SkillDataSheet.SkillData[SkillSelectCheckInt,4] == "All") {
GameFace_SkillMessage_SkillAttackType = SkillUse_OffenseAttackStyle.ToString();
}
else {
GameFace_SkillMessage_SkillAttackType = "-1";
}
// Skill column 10 overrides accuracy unless it is "false".
if (SkillDataSheet.SkillData[SkillSelectCheckInt,10] != "false") {
OffenseAcc = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,10]);
}
OffenseAttackType = CreatTargetTileAttackType;
OffenseDamageType = SkillDataSheet.SkillData[SkillSelectCheckInt,12];
UseCriticalOn = SkillDataSheet.SkillData[SkillSelectCheckInt,31];
// A counter needs both the user's counter flag and the skill's own setting in column 32.
if (Counter_On == "true") {
Counter_On = SkillDataSheet.SkillData[SkillSelectCheckInt,32];
}
// Damage type "0" turns off direction damage. Any other value turns it on.
if (OffenseDamageType == "0") {
OffenseDirectionDamageOn = false;
}
else {
OffenseDirectionDamageOn = true;
}
// Skill column 11 picks the damage mode. "false" means fixed HP damage from column 13. "+" means
// column 13 plus the roll. "*" means a percentage: column 13 * roll * 0.01, rounded, so 150 with a
// roll of 18 gives 27, and MP damage is 0. With any other value the damage fields keep their
// earlier values.
var x = SkillDataSheet.SkillData[SkillSelectCheckInt,11] as String;
if (x == "false") {
OffenseHP_Damage = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,13]);
OffenseMP_Damage = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,14]);
SkillUse_Bloodsucking = Single.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,23]);
if (SkillUse_Bloodsucking == 0) {
BloodsuckingOn = false;
}
}
else if (x == "+") {
OffenseHP_Damage = (int)(int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,13])+HP_Damage_CalInt);
OffenseMP_Damage = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,14]);
// In the "+" and "*" modes, bloodsucking is GUI_BloodsuckingInt plus skill column 23. The fixed
// mode uses column 23 alone.
SkillUse_Bloodsucking = (GUI_BloodsuckingInt+Single.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,23]));
if (SkillUse_Bloodsucking == 0) {
BloodsuckingOn = false;
}
}
else if (x == "*") {
OffenseHP_Damage = (int)Mathf.Round(int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,13])*HP_Damage_CalInt*0.01f);
OffenseMP_Damage = 0*int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,14]);
SkillUse_Bloodsucking = (GUI_BloodsuckingInt+Single.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,23]));
if (SkillUse_Bloodsucking == 0) {
BloodsuckingOn = false;
}
}
}
else {
// Items take their attack type text from item column 10, HP and MP damage from columns 8 and 9,
// and damage type from column 13, with no counter, critical or direction damage.
GameFace_SkillMessage_SkillAttackType = InventoryDataSheet.ItemData[SkillSelectCheckInt,10];
OffenseAttackType = 1;
OffenseHP_Damage = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,8]);
OffenseMP_Damage = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,9]);
Bloodsucking = 0;
Counter_On = "false";
UseCriticalOn = "false";
OffenseDamageType = InventoryDataSheet.ItemData[SkillSelectCheckInt,13];
OffenseDirectionDamageOn = false;
OffenseDirectionDamage = 0;
}
SelectTargetArrayNum = 0;
// The move-and-act branch. The user's move range is built first (hero move column 58, enemy and
// friend column 49), and the scans below read MoveObjectArrayString from that result.
if ((MoveAction == @is && CreatTargetTileScope == 0 && CreatTargetTileRange>0)) {
SkillButton_MoveAction = true;
var y = Skill_Use_Array as String;
if (y == "hero") {
CreatMoveSerchTile(int.Parse(StageHeroArray[Skill_Use_Int,58]),CreatTargetTileStartX,CreatTargetTileStartY,false,11);
}
else if (y == "enemy") {
CreatMoveSerchTile(int.Parse(StageEnemyArray[Skill_Use_Int,49]),CreatTargetTileStartX,CreatTargetTileStartY,false,11);
}
else if (y == "friend") {
CreatMoveSerchTile(int.Parse(StageFriendArray[Skill_Use_Int,49]),CreatTargetTileStartX,CreatTargetTileStartY,false,11);
}
// The scans below use 0 for CreatTargetTileME whatever was chosen above.
CreatTargetTileME = 0;
AI_TargetCountInt = 0;
// Candidate table with BaseMaxCharacterCount rows. Column 0 holds the kind (2 hero, 4 friend, 3
// enemy), column 1 the stage index, column 2 that character's column 7 value, and columns 3 and 4
// its tile X and Y. AI_TargetCountInt counts the filled rows.
AI_TargetCheckGroup = (new int[BaseMaxCharacterCount,5]);
SkillUse_i = 0;
// A hero is considered only when the affected side is "Friend" or "All". Target tiles are built
// from the hero's own tile with the skill range. If any tile is both reachable by the user's move
// and in that range, the hero is recorded once, and TargetSearch_End blocks further writes for
// that hero.
while (SkillUse_i<MaxHeroCount) {
TargetSearch_End = false;
if (StageHeroImgArray[SkillUse_i] != null) {
if (OriginalItemUseFriend == "Friend" || OriginalItemUseFriend == "All") {
SkillUse_CharacterStateScript = ((StageHeroImgArray[SkillUse_i].transform.gameObject.GetComponent("CharacterState")) as CharacterState);
// The hero's TargetIconBack is set to "hero" before the scan and cleared to null only when the
// hero is found reachable, so only unreachable heroes keep the mark.
SkillUse_CharacterStateScript.TargetIconBack = "hero";
CreatTargetTileStartX = int.Parse(StageHeroArray[SkillUse_i,36]);
CreatTargetTileStartY = int.Parse(StageHeroArray[SkillUse_i,37]);
CreatTargetTile("AI",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,false);
AI_Friend_x = 0;
while (AI_Friend_x<tileMaxX) {
AI_Friend_y = 0;
while (AI_Friend_y<tileMaxY) {
if (TargetSearch_End == false && MoveObjectArrayString[AI_Friend_x,AI_Friend_y] == "true" && TargetObjectArrayString[AI_Friend_x,AI_Friend_y] == "true") {
AI_TargetCheckGroup[AI_TargetCountInt,0] = 2;
AI_TargetCheckGroup[AI_TargetCountInt,1] = SkillUse_i;
AI_TargetCheckGroup[AI_TargetCountInt,2] = int.Parse(StageHeroArray[SkillUse_i,7]);
AI_TargetCheckGroup[AI_TargetCountInt,3] = int.Parse(StageHeroArray[SkillUse_i,36]);
AI_TargetCheckGroup[AI_TargetCountInt,4] = int.Parse(StageHeroArray[SkillUse_i,37]);
SkillUse_CharacterStateScript.TargetIconBack = null;
TargetSearch_End = true;
}
AI_Friend_y++;
}
AI_Friend_x++;
}
// The row count advances only when the row was filled. An unreachable character leaves its row
// zero, and the next candidate writes into it.
if (AI_TargetCheckGroup[AI_TargetCountInt,0]>0) {
AI_TargetCountInt += 1;
}
}
}
SkillUse_i++;
}
SkillUse_i = 0;
// Friends are scanned the same way as heroes, also for the "Friend" or "All" side, and are
// recorded with kind 4.
while (SkillUse_i<MaxFriendCount) {
if (StageFriendImgArray[SkillUse_i] != null) {
TargetSearch_End = false;
if (OriginalItemUseFriend == "Friend" || OriginalItemUseFriend == "All") {
SkillUse_CharacterStateScript = ((StageFriendImgArray[SkillUse_i].transform.gameObject.GetComponent("CharacterState")) as CharacterState);
SkillUse_CharacterStateScript.TargetIconBack = "friend";
CreatTargetTileStartX = int.Parse(StageFriendArray[SkillUse_i,36]);
CreatTargetTileStartY = int.Parse(StageFriendArray[SkillUse_i,37]);
CreatTargetTile("AI",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,false);
AI_Friend_x = 0;
while (AI_Friend_x<tileMaxX) {
AI_Friend_y = 0;
while (AI_Friend_y<tileMaxY) {
if (TargetSearch_End == false && MoveObjectArrayString[AI_Friend_x,AI_Friend_y] == "true" && TargetObjectArrayString[AI_Friend_x,AI_Friend_y] == "true") {
AI_TargetCheckGroup[AI_TargetCountInt,0] = 4;
AI_TargetCheckGroup[AI_TargetCountInt,1] = SkillUse_i;
AI_TargetCheckGroup[AI_TargetCountInt,2] = int.Parse(StageFriendArray[SkillUse_i,7]);
AI_TargetCheckGroup[AI_TargetCountInt,3] = int.Parse(StageFriendArray[SkillUse_i,36]);
AI_TargetCheckGroup[AI_TargetCountInt,4] = int.Parse(StageFriendArray[SkillUse_i,37]);
SkillUse_CharacterStateScript.TargetIconBack = null;
TargetSearch_End = true;
}
AI_Friend_y++;
}
AI_Friend_x++;
}
if (AI_TargetCheckGroup[AI_TargetCountInt,0]>0) {
AI_TargetCountInt += 1;
}
}
}
SkillUse_i++;
}
SkillUse_i = 0;
// Enemies are scanned for the "Enemy" or "All" side and recorded with kind 3.
while (SkillUse_i<MaxEnemyCount) {
if (StageEnemyImgArray[SkillUse_i] != null) {
TargetSearch_End = false;
if (OriginalItemUseFriend == "Enemy" || OriginalItemUseFriend == "All") {
SkillUse_CharacterStateScript = ((StageEnemyImgArray[SkillUse_i].transform.gameObject.GetComponent("CharacterState")) as CharacterState);
SkillUse_CharacterStateScript.TargetIconBack = "enemy";
CreatTargetTileStartX = int.Parse(StageEnemyArray[SkillUse_i,36]);
CreatTargetTileStartY = int.Parse(StageEnemyArray[SkillUse_i,37]);
CreatTargetTile("AI",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,false);
AI_Friend_x = 0;
while (AI_Friend_x<tileMaxX) {
AI_Friend_y = 0;
while (AI_Friend_y<tileMaxY) {
if (TargetSearch_End == false && MoveObjectArrayString[AI_Friend_x,AI_Friend_y] == "true" && TargetObjectArrayString[AI_Friend_x,AI_Friend_y] == "true") {
AI_TargetCheckGroup[AI_TargetCountInt,0] = 3;
AI_TargetCheckGroup[AI_TargetCountInt,1] = SkillUse_i;
AI_TargetCheckGroup[AI_TargetCountInt,2] = int.Parse(StageEnemyArray[SkillUse_i,7]);
AI_TargetCheckGroup[AI_TargetCountInt,3] = int.Parse(StageEnemyArray[SkillUse_i,36]);
AI_TargetCheckGroup[AI_TargetCountInt,4] = int.Parse(StageEnemyArray[SkillUse_i,37]);
SkillUse_CharacterStateScript.TargetIconBack = null;
TargetSearch_End = true;
}
AI_Friend_y++;
}
AI_Friend_x++;
}
if (AI_TargetCheckGroup[AI_TargetCountInt,0]>0) {
AI_TargetCountInt += 1;
}
}
}
SkillUse_i++;
}
// A fresh zero grid in which each candidate's tile is set to 1 below.
CharacterAutoSelect_Tile = (new int[tileMaxX,tileMaxY]);
var z = Skill_Use_Array as String;
// Target tiles are rebuilt from the user's own tile: "PLAYER" mode for heroes and "AI" mode for
// enemies and friends. The checks below test candidates against this range, not against the
// per-candidate ranges built above.
if (z == "hero") {
CreatTargetTileStartX = int.Parse(StageHeroArray[Skill_Use_Int,36]);
CreatTargetTileStartY = int.Parse(StageHeroArray[Skill_Use_Int,37]);
CreatTargetTile("PLAYER",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,false);
CreatMoveSerchTile(int.Parse(StageHeroArray[Skill_Use_Int,58]),CreatTargetTileStartX,CreatTargetTileStartY,true,15);
}
else if (z == "enemy") {
CreatTargetTileStartX = int.Parse(StageEnemyArray[Skill_Use_Int,36]);
CreatTargetTileStartY = int.Parse(StageEnemyArray[Skill_Use_Int,37]);
CreatTargetTile("AI",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,false);
CreatMoveSerchTile(int.Parse(StageEnemyArray[Skill_Use_Int,49]),CreatTargetTileStartX,CreatTargetTileStartY,true,15);
}
else if (z == "friend") {
CreatTargetTileStartX = int.Parse(StageFriendArray[Skill_Use_Int,36]);
CreatTargetTileStartY = int.Parse(StageFriendArray[Skill_Use_Int,37]);
CreatTargetTile("AI",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,false);
CreatMoveSerchTile(int.Parse(StageFriendArray[Skill_Use_Int,49]),CreatTargetTileStartX,CreatTargetTileStartY,true,15);
print("Creat MoveTile");
}
// For each candidate, prefab tile 0 or 1 marks one inside the user's range and gets a range guide
// tile, while 16 or 17 marks one outside it. Tiles are placed at the candidate's X and Y at
// TargetTileDepth, turned -180 degrees around Y. An enemy user passes a fixed guide side, other
// users pass OriginalItemUseFriend.
if (Skill_Use_Array == "enemy") {
SkillUse_i = 0;
while (SkillUse_i<AI_TargetCountInt) {
if (AI_TargetCheckGroup[SkillUse_i,0] != 0) {
if (OriginalItemUseFriend == "Enemy" || OriginalItemUseFriend == "None") {
if (TargetObjectArrayString[AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4]] == "true") {
GameObject.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_0",typeof(GameObject)),new Vector3(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],TargetTileDepth),Quaternion.Euler(0,-180,0));
CreatRangeGuideTile(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],"Friend",true);
}
else {
GameObject.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_16",typeof(GameObject)),new Vector3(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],TargetTileDepth),Quaternion.Euler(0,-180,0));
}
CharacterAutoSelect_Tile[AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4]] = 1;
}
else {
if (TargetObjectArrayString[AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4]] == "true") {
GameObject.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_1",typeof(GameObject)),new Vector3(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],TargetTileDepth),Quaternion.Euler(0,-180,0));
CreatRangeGuideTile(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],"Enemy",true);
}
else {
GameObject.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_17",typeof(GameObject)),new Vector3(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],TargetTileDepth),Quaternion.Euler(0,-180,0));
}
CharacterAutoSelect_Tile[AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4]] = 1;
}
}
SkillUse_i++;
}
}
else {
SkillUse_i = 0;
while (SkillUse_i<AI_TargetCountInt) {
if (AI_TargetCheckGroup[SkillUse_i,0] != 0) {
if (OriginalItemUseFriend == "Friend" || OriginalItemUseFriend == "None") {
if (TargetObjectArrayString[AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4]] == "true") {
GameObject.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_0",typeof(GameObject)),new Vector3(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],TargetTileDepth),Quaternion.Euler(0,-180,0));
CreatRangeGuideTile(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],OriginalItemUseFriend,true);
}
else {
GameObject.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_16",typeof(GameObject)),new Vector3(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],TargetTileDepth),Quaternion.Euler(0,-180,0));
}
CharacterAutoSelect_Tile[AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4]] = 1;
}
else {
if (TargetObjectArrayString[AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4]] == "true") {
GameObject.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_1",typeof(GameObject)),new Vector3(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],TargetTileDepth),Quaternion.Euler(0,-180,0));
CreatRangeGuideTile(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],OriginalItemUseFriend,true);
}
else {
GameObject.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_17",typeof(GameObject)),new Vector3(AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4],TargetTileDepth),Quaternion.Euler(0,-180,0));
}
CharacterAutoSelect_Tile[AI_TargetCheckGroup[SkillUse_i,3],AI_TargetCheckGroup[SkillUse_i,4]] = 1;
}
}
SkillUse_i++;
}
}
}
else {
// Plain layout: target tiles are built in "PLAYER" mode from the user's start tile for all three
// user kinds. If Skill_Use_Array matches none of them, no target tiles are built.
SkillButton_MoveAction = false;
var @as = Skill_Use_Array as String;
if (@as == "hero") {
CreatTargetTile("PLAYER",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,true);
}
else if (@as == "enemy") {
CreatTargetTile("PLAYER",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,true);
}
else if (@as == "friend") {
CreatTargetTile("PLAYER",CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileME,CreatTargetTileRange,true);
}
// Area skills pick the scope image set with the same mirroring as above. "Friend" uses attack
// tiles for an enemy user and friendly tiles otherwise, "Enemy" the reverse, "All" attack tiles
// and "None" friendly tiles. The scope is then built around the user's tile.
if (CreatTargetTileScope>0) {
var by = OriginalItemUseFriend as String;
if (by == "Friend") {
if (Skill_Use_Array == "enemy") {
CreatScopeTileImageArray = ItemAttackItemTile_CX;
}
else {
CreatScopeTileImageArray = ItemFriendlyTile_CX;
}
}
else if (by == "Enemy") {
if (Skill_Use_Array == "enemy") {
CreatScopeTileImageArray = ItemFriendlyTile_CX;
}
else {
CreatScopeTileImageArray = ItemAttackItemTile_CX;
}
}
else if (by == "All") {
CreatScopeTileImageArray = ItemAttackItemTile_CX;
}
else if (by == "None") {
CreatScopeTileImageArray = ItemFriendlyTile_CX;
}
CreatScopeTile(CreatTargetTileStartX,CreatTargetTileStartY,CreatTargetTileScope,CreatTargetTileScopeOriginal,true);
}
}
int @do;
if (CreatTargetTileScope == 0) {
// Single-target skills take row 0 of TargetCheckGroup when its kind is 3 or 1, using columns 2 and
// 3 as the position. Only kind 3, like the fallback path, also reads direction damage from
// AI_TargetSearchDirection at ClickX/ClickY after TargetCalculation.
if (TargetCheckGroup[0,0] == 3) {
TargetPositionX = TargetCheckGroup[0,2];
TargetPositionY = TargetCheckGroup[0,3];
SelectCursorCenter(TargetPositionX,TargetPositionY);
TargetCalculation(TargetPositionX,TargetPositionY,true);
OffenseDirectionDamage = (AI_TargetSearchDirection[ClickX,ClickY]);
}
else if (TargetCheckGroup[0,0] == 1) {
TargetPositionX = TargetCheckGroup[0,2];
TargetPositionY = TargetCheckGroup[0,3];
SelectCursorCenter(TargetPositionX,TargetPositionY);
TargetCalculation(TargetPositionX,TargetPositionY,true);
}
else {
Target_HP = 0;
Target_ArrayType = 0;
Target_Array = 0;
// With offense skill type 2 the target with the lowest HP ratio is chosen: column 7 over column 47
// for enemies and friends, or over column 50 for heroes. For example 30/100 = 0.3 loses to 50/200
// = 0.25. Only a strictly lower ratio replaces the current one, so the earlier row wins ties. A
// Target_HP of 0 means nothing is chosen yet, so a ratio of 0 is replaced by the next candidate.
if (Skill_OffenseSkillType == 2) {
SkillUse_i = 0;
while (SkillUse_i<BaseMaxCharacterCount) {
// Enemy users consider only kind-3 rows. Other users consider hero (2) and friend (4) rows.
if (Skill_Use_Array == "enemy") {
if (TargetCheckGroup[SkillUse_i,0] == 3) {
if (Target_HP == 0) {
Target_HP = Single.Parse(StageEnemyArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageEnemyArray[TargetCheckGroup[SkillUse_i,1],47]);
Target_Array = TargetCheckGroup[SkillUse_i,1];
Target_ArrayType = TargetCheckGroup[SkillUse_i,0];
}
else if (!(Target_HP <= Single.Parse(StageEnemyArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageEnemyArray[TargetCheckGroup[SkillUse_i,1],47]))) {
Target_HP = Single.Parse(StageEnemyArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageEnemyArray[TargetCheckGroup[SkillUse_i,1],47]);
Target_Array = TargetCheckGroup[SkillUse_i,1];
Target_ArrayType = TargetCheckGroup[SkillUse_i,0];
}
}
}
else {
@do = TargetCheckGroup[SkillUse_i,0];
if (@do == 2) {
if (Target_HP == 0) {
Target_HP = Single.Parse(StageHeroArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageHeroArray[TargetCheckGroup[SkillUse_i,1],50]);
Target_Array = TargetCheckGroup[SkillUse_i,1];
Target_ArrayType = TargetCheckGroup[SkillUse_i,0];
}
else if (!(Target_HP <= Single.Parse(StageHeroArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageHeroArray[TargetCheckGroup[SkillUse_i,1],50]))) {
Target_HP = Single.Parse(StageHeroArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageHeroArray[TargetCheckGroup[SkillUse_i,1],50]);
Target_Array = TargetCheckGroup[SkillUse_i,1];
Target_ArrayType = TargetCheckGroup[SkillUse_i,0];
}
}
else if (@do == 4) {
if (Target_HP == 0) {
Target_HP = Single.Parse(StageFriendArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageFriendArray[TargetCheckGroup[SkillUse_i,1],47]);
Target_Array = TargetCheckGroup[SkillUse_i,1];
Target_ArrayType = TargetCheckGroup[SkillUse_i,0];
}
else if (!(Target_HP <= Single.Parse(StageFriendArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageFriendArray[TargetCheckGroup[SkillUse_i,1],47]))) {
Target_HP = Single.Parse(StageFriendArray[TargetCheckGroup[SkillUse_i,1],7])/Single.Parse(StageFriendArray[TargetCheckGroup[SkillUse_i,1],47]);
Target_Array = TargetCheckGroup[SkillUse_i,1];
Target_ArrayType = TargetCheckGroup[SkillUse_i,0];
}
}
}
SkillUse_i++;
}
if (Target_ArrayType == 2) {
TargetPositionX = int.Parse(StageHeroArray[Target_Array,36]);
TargetPositionY = int.Parse(StageHeroArray[Target_Array,37]);
}
else if (Target_ArrayType == 4) {
TargetPositionX = int.Parse(StageFriendArray[Target_Array,36]);
TargetPositionY = int.Parse(StageFriendArray[Target_Array,37]);
}
else if (Target_ArrayType == 3) {
TargetPositionX = int.Parse(StageEnemyArray[Target_Array,36]);
TargetPositionY = int.Parse(StageEnemyArray[Target_Array,37]);
}
}
else {
// With no row-0 target and a skill type other than 2, the skill is marked as having no target and
// aims at the user's own tile.
TargetNone = true;
TargetPositionX = CreatTargetTileStartX;
TargetPositionY = CreatTargetTileStartY;
}
SelectCursorCenter(TargetPositionX,TargetPositionY);
TargetCalculation(TargetPositionX,TargetPositionY,true);
OffenseDirectionDamage = (AI_TargetSearchDirection[ClickX,ClickY]);
}
}
else {
// Area skills aim at the last clicked tile, ClickX/ClickY.
TargetPositionX = ClickX;
TargetPositionY = ClickY;
SelectCursorCenter(TargetPositionX,TargetPositionY);
TargetCalculation(TargetPositionX,TargetPositionY,true);
}
StaticDataSheet.Insert_Touch_Ok = true;
string @if;
if (Skill_UI_Data[SkillSelectNum,12] != "Item") {
@if = Skill_Use_Array as String;
if (@if == "hero") {
// A hero's weapon skill (column 0 exactly "Weapon") shows the icon of the weapon it uses, or
// Weapon_Ico_7 when that index is negative. Other skills use the icon named by column 0.
if (SkillDataSheet.SkillData[SkillSelectCheckInt,0] == "Weapon") {
if (HeroUseWeaponIcon[Skill_Use_Int]<0) {
DrawLeftFace_SkillIcon = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_7";
}
else {
DrawLeftFace_SkillIcon = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_"+HeroUseWeaponIcon[Skill_Use_Int].ToString();
}
}
else {
DrawLeftFace_SkillIcon = "Texture/B4_UI_Ico/Icon_"+SkillDataSheet.SkillData[SkillSelectCheckInt,0];
}
}
else if (@if == "enemy") {
// For enemies and friends any column 0 containing "Weapon" shows the icon named by column 0 of the
// weapon data row that column 1 of the normal-attack table points to.
if (SkillDataSheet.SkillData[SkillSelectCheckInt,0].Contains("Weapon")) {
DrawLeftFace_SkillIcon = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_"+InventoryDataSheet.WeaponData[Enemy_NormalAttack[Skill_Use_Int,1],0];
}
else {
DrawLeftFace_SkillIcon = "Texture/B4_UI_Ico/Icon_"+SkillDataSheet.SkillData[SkillSelectCheckInt,0];
}
}
else if (@if == "friend") {
if (SkillDataSheet.SkillData[SkillSelectCheckInt,0].Contains("Weapon")) {
DrawLeftFace_SkillIcon = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_"+InventoryDataSheet.WeaponData[Friend_NormalAttack[Skill_Use_Int,1],0];
}
else {
DrawLeftFace_SkillIcon = "Texture/B4_UI_Ico/Icon_"+SkillDataSheet.SkillData[SkillSelectCheckInt,0];
}
}
}
else {
DrawLeftFace_SkillIcon = "Texture/B4_UI_Ico/Icon_"+InventoryDataSheet.ItemData[SkillSelectCheckInt,0];
}
// The attack-type text must parse as an integer. A negative value, such as the "-1" set above,
// gives the "None" icon.
if (int.Parse(GameFace_SkillMessage_SkillAttackType)>=0) {
DrawOffenseFace_SkillIcon_TypeIcon = "Texture/B6_NewButton/Skill/AttackTypeIcon_"+GameFace_SkillMessage_SkillAttackType.ToString();
}
else {
DrawOffenseFace_SkillIcon_TypeIcon = "Texture/B6_NewButton/Skill/AttackTypeIcon_None";
}
// Heroes and friends use the left face panel, enemies the right one, and the matching check is set
// to "Skill_Offense" before drawing.
var @in = Skill_Use_Array as String;
if (@in == "hero") {
L_Skill_UI_Ckeck = "Skill_Offense";
GUI_Draw_LeftFace("hero",Skill_Use_Int,false);
}
else if (@in == "friend") {
L_Skill_UI_Ckeck = "Skill_Offense";
GUI_Draw_LeftFace("friend",Skill_Use_Int,false);
}
else if (@in == "enemy") {
R_Skill_UI_Ckeck = "Skill_Offense";
GUI_Draw_RightFace("enemy",Skill_Use_Int,false);
}
// These work fields are zeroed after use. The lowest-HP scan depends on Target_HP being 0 at its
// start, since 0 there means no target chosen yet.
Weapon_UseEffectNum_From = 0;
Weapon_UseEffectNum_Target = 0;
Target_HP = 0;
Target_ArrayType = 0;
Target_Array = 0;
SkillUse_i = 0;
}
}

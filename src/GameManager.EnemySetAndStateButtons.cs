/*
 * Spawns enemies onto the stage grid, opens the character state panel for a portrait button,
 * formats condition icons for display, and runs the skill help and inventory buttons. Each enemy
 * is a row of strings in StageEnemyArray indexed by column. EnemySet builds that row from a
 * template, and Enemy_LoadImageSet rebuilds the scene object from a row that is already filled.
 * Both mark the enemy's cell in StageTileCharArray and in the flattened StageTileSetArray before
 * calling FriendEnemyCalculation and CharacterWACal. The button handlers share the Game_Click_On /
 * Game_Click_Time debounce, and each one clears the flag before acting so a second tap is ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{
	public virtual void Enemy_LoadImageSet()
	{
		// Reads the row at the EnemySet_i field, so the caller must set that index and fill the
		// row first; columns 36 and 37 give the grid x and y, and column 38 gives the direction
		// passed to CharacterState.
		StageEnemyImgArray[EnemySet_i] = (GameObject)GameObject.Instantiate(Resources.Load(@"Prefab/A_Character/0_HeroPrefab",typeof(GameObject)),new Vector3(int.Parse(StageEnemyArray[EnemySet_i,36]),int.Parse(StageEnemyArray[EnemySet_i,37]),StaticData.characterDepth),Quaternion.Euler(0,-180,0));
		// Storing the row index as a string lets code look up which enemy stands on a given cell.
		StageTileCharArray[int.Parse(StageEnemyArray[EnemySet_i,36]),int.Parse(StageEnemyArray[EnemySet_i,37])] = System.Convert.ToString(EnemySet_i);
		// Flattens (x, y) with y counted from the bottom but rows stored from the top: with
		// tileMaxX 10, tileMaxY 8, x 3, y 2 the index is (8-2-1)*10+3 = 53.
		StageTileSetArrayEnemy = (tileMaxY-int.Parse(StageEnemyArray[EnemySet_i,37])-1)*tileMaxX+int.Parse(StageEnemyArray[EnemySet_i,36]);
		StageTileSetArray[StageTileSetArrayEnemy] = 3;
		CharacterStateScript = (CharacterState)StageEnemyImgArray[EnemySet_i].transform.gameObject.GetComponent(typeof(CharacterState));
		CharacterStateScript.in_direction = int.Parse(StageEnemyArray[EnemySet_i,38]);
		CharacterStateScript.Character_Type = "enemy";
		CharacterStateScript.Character_Num = EnemySet_i;
		CharacterStateScript.HP_Cal_Start = true;
		// The cell marker 3 set just above is passed as the first argument, matching what EnemySet
		// passes by reading the cell back.
		FriendEnemyCalculation(3,EnemySet_i,false,false);
		CharacterWACal("enemy",EnemySet_i);
		// The renderer is enabled only after the state, grid and calculations are set, so the
		// object does not show half-configured.
		StageEnemyImgArray[EnemySet_i].GetComponent<Renderer>().enabled = true;
	}

	/// <summary>
	/// Any string override equal to "false" keeps the template's value for that column. The
	/// coroutine does all its work before its only yield, so started with StartCoroutine it runs to
	/// completion in the calling frame.
	/// </summary>
	public virtual IEnumerator EnemySet(int StageEnemyArrayNum, int newEnemyArray, int newEnemyPositionX, int newEnemyPositionY, string newEnemyDirection, string EnemyGuard, string EnemyFaceChange, string EnemyCharacterChange, string EnemyNameChange, string EnemyClassChange, string EnemyDropItem, string EnemyTargetViewChange, string EnemyRunAwayMessage, string AI_CrossEnemy, bool Wait_yield)
	{
		// ES_ii is a shared field reused as the loop counter by all three loops below; this copies
		// template row newEnemyArray into slot StageEnemyArrayNum column by column.
		ES_ii = 0;
		for(; ES_ii < EnemyDataSheet.MaxEnemyArrayCount; ES_ii++){
		StageEnemyArray[StageEnemyArrayNum,ES_ii] = EnemyDataSheet.EnemyArrayData[newEnemyArray,ES_ii];
		}
		// A negative TestEnemyHP_float turns scaling off. For example, "40" scaled by 0.5 rounds
		// to 20, and scaled by 0.01 rounds to 0, which is then raised to 1.
		if(!(StartStageSheet.TestEnemyHP_float < 0)){
		TestHP = (int)Mathf.Round(float.Parse(StageEnemyArray[StageEnemyArrayNum,16])*StartStageSheet.TestEnemyHP_float);
		if(TestHP <= 0){
		TestHP = 1;
		}
		StageEnemyArray[StageEnemyArrayNum,16] = System.Convert.ToString(TestHP);
		}
		// Adds the offsets from row Difficult_Num of LevelCal, columns 0 to 5, to columns 16, 17,
		// 14, 9, 10 and 20. Column 17 is changed only when it is not "0", so a zero entry stays
		// zero.
		StageEnemyArray[StageEnemyArrayNum,16] = System.Convert.ToString(float.Parse(StageEnemyArray[StageEnemyArrayNum,16])+float.Parse(StaticData.LevelCal[StaticDataSheet.Difficult_Num,0]));
		if(StageEnemyArray[StageEnemyArrayNum,17] != "0"){
		StageEnemyArray[StageEnemyArrayNum,17] = System.Convert.ToString(float.Parse(StageEnemyArray[StageEnemyArrayNum,17])+float.Parse(StaticData.LevelCal[StaticDataSheet.Difficult_Num,1]));
		}
		StageEnemyArray[StageEnemyArrayNum,14] = System.Convert.ToString(float.Parse(StageEnemyArray[StageEnemyArrayNum,14])+float.Parse(StaticData.LevelCal[StaticDataSheet.Difficult_Num,2]));
		StageEnemyArray[StageEnemyArrayNum,9] = System.Convert.ToString(float.Parse(StageEnemyArray[StageEnemyArrayNum,9])+float.Parse(StaticData.LevelCal[StaticDataSheet.Difficult_Num,3]));
		StageEnemyArray[StageEnemyArrayNum,10] = System.Convert.ToString(float.Parse(StageEnemyArray[StageEnemyArrayNum,10])+float.Parse(StaticData.LevelCal[StaticDataSheet.Difficult_Num,4]));
		StageEnemyArray[StageEnemyArrayNum,20] = System.Convert.ToString(float.Parse(StageEnemyArray[StageEnemyArrayNum,20])+float.Parse(StaticData.LevelCal[StaticDataSheet.Difficult_Num,5]));
		// The results go through int.Parse here and at Random.Range below, so the template values
		// plus the offsets must format as whole numbers or a FormatException is thrown. Only
		// columns 16, 9 and 10 are clamped to at least 1.
		if(int.Parse(StageEnemyArray[StageEnemyArrayNum,16]) <= 0){
		StageEnemyArray[StageEnemyArrayNum,16] = "1";
		}
		if(int.Parse(StageEnemyArray[StageEnemyArrayNum,9]) <= 0){
		StageEnemyArray[StageEnemyArrayNum,9] = "1";
		}
		if(int.Parse(StageEnemyArray[StageEnemyArrayNum,10]) <= 0){
		StageEnemyArray[StageEnemyArrayNum,10] = "1";
		}
		ES_ii = 0;
		// Clears all four condition tables for this slot, so nothing carries over from an enemy
		// that used the slot before.
		for(; ES_ii < StaticData.ConditionSheet_Max; ES_ii++){
		StageEnemyConditionArray[StageEnemyArrayNum,ES_ii] = "false";
		StageEnemyConditionTurnArray[StageEnemyArrayNum,ES_ii] = 0;
		StageEnemyConditionTargetArray[StageEnemyArrayNum,ES_ii] = "false";
		PassiveStageEnemyConditionArray[StageEnemyArrayNum,ES_ii] = "false";
		}
		// Column 59 holds "/"-separated tokens. Each token has D, U and B stripped, then is
		// compared against "B" or "U" plus the remainder. "U5" marks index 5 with "U". A "D"
		// token, a bare number and the single empty token from an empty column match neither, so
		// they are skipped.
		PassiveStageEnemyConditionDummy = StageEnemyArray[StageEnemyArrayNum,59].Split(new char[]{"/"[0]});
		ES_ii = 0;
		while(ES_ii < PassiveStageEnemyConditionDummy.Length){
		Condition_Dummy_A = PassiveStageEnemyConditionDummy[ES_ii].Replace("D",string.Empty);
		Condition_Dummy_A = Condition_Dummy_A.Replace("U",string.Empty);
		Condition_Dummy_A = Condition_Dummy_A.Replace("B",string.Empty);
		if(PassiveStageEnemyConditionDummy[ES_ii] == "B" + Condition_Dummy_A){
		PassiveStageEnemyConditionArray[StageEnemyArrayNum,int.Parse(Condition_Dummy_A)] = "B";
		}
		else if(PassiveStageEnemyConditionDummy[ES_ii] == "U" + Condition_Dummy_A){
		PassiveStageEnemyConditionArray[StageEnemyArrayNum,int.Parse(Condition_Dummy_A)] = "U";
		}
		ES_ii++;
		}
		// Each override below writes its column only when the caller passed something other than
		// "false".
		if(AI_CrossEnemy != "false"){
		StageEnemyArray[StageEnemyArrayNum,72] = AI_CrossEnemy;
		}
		if(EnemyFaceChange != "false"){
		StageEnemyArray[StageEnemyArrayNum,4] = EnemyFaceChange;
		}
		if(EnemyCharacterChange != "false"){
		StageEnemyArray[StageEnemyArrayNum,5] = EnemyCharacterChange;
		}
		if(EnemyNameChange != "false"){
		StageEnemyArray[StageEnemyArrayNum,1] = EnemyNameChange;
		}
		if(EnemyClassChange != "false"){
		StageEnemyArray[StageEnemyArrayNum,2] = EnemyClassChange;
		}
		if(EnemyTargetViewChange != "false"){
		StageEnemyArray[StageEnemyArrayNum,42] = EnemyTargetViewChange;
		}
		if(EnemyRunAwayMessage != "false"){
		StageEnemyArray[StageEnemyArrayNum,28] = EnemyRunAwayMessage;
		}
		// The object is placed at the given position rather than at columns 36/37, which are
		// overwritten with that position further down.
		StageEnemyImgArray[StageEnemyArrayNum] = (GameObject)GameObject.Instantiate(Resources.Load(@"Prefab/A_Character/0_HeroPrefab",typeof(GameObject)),new Vector3(newEnemyPositionX,newEnemyPositionY,StaticData.characterDepth),Quaternion.Euler(0,-180,0));
		// Maps the direction name to 0 to 3; any other string leaves the template's column 38
		// unchanged, and it is still applied to CharacterState.
		if(newEnemyDirection == "Up"){
		StageEnemyArray[StageEnemyArrayNum,38] = "0";
		}
		else if(newEnemyDirection == "Right"){
		StageEnemyArray[StageEnemyArrayNum,38] = "1";
		}
		else if(newEnemyDirection == "Left"){
		StageEnemyArray[StageEnemyArrayNum,38] = "2";
		}
		else if(newEnemyDirection == "Down"){
		StageEnemyArray[StageEnemyArrayNum,38] = "3";
		}
		// Integer Random.Range excludes its maximum, so a value of 50 becomes something from 40 to
		// 56.
		StageEnemyArray[StageEnemyArrayNum,20] = UnityEngine.Random.Range(int.Parse(StageEnemyArray[StageEnemyArrayNum,20])-10,int.Parse(StageEnemyArray[StageEnemyArrayNum,20])+7).ToString();
		// Column 74 is redrawn between its template value and 999.
		StageEnemyArray[StageEnemyArrayNum,74] = UnityEngine.Random.Range(int.Parse(StageEnemyArray[StageEnemyArrayNum,74]),1000).ToString();
		CharacterStateScript = (CharacterState)StageEnemyImgArray[StageEnemyArrayNum].transform.gameObject.GetComponent(typeof(CharacterState));
		CharacterStateScript.in_direction = int.Parse(StageEnemyArray[StageEnemyArrayNum,38]);
		CharacterStateScript.TargetIconBack = null;
		CharacterStateScript.Character_Type = "enemy";
		CharacterStateScript.Character_Num = StageEnemyArrayNum;
		// Builds the texture path from column 5 after any EnemyCharacterChange override, then
		// clears the shared path field once the texture is assigned.
		StaticData.GameCharacterTexture_Path = @"Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[StageEnemyArrayNum,5];
		StageEnemyImgArray[StageEnemyArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path,typeof(Texture2D));
		StaticData.GameCharacterTexture_Path = null;	
		StageTileCharArray[newEnemyPositionX,newEnemyPositionY] = System.Convert.ToString(StageEnemyArrayNum);
		StageTileSetArrayEnemy = (tileMaxY-newEnemyPositionY-1)*tileMaxX+newEnemyPositionX;
		StageTileSetArray[StageTileSetArrayEnemy] = 3;
		// These flag columns are reset so a reused slot starts with fresh values instead of the
		// template's or a previous enemy's.
		StageEnemyArray[StageEnemyArrayNum,35] = "0";
		StageEnemyArray[StageEnemyArrayNum,36] = System.Convert.ToString(newEnemyPositionX);
		StageEnemyArray[StageEnemyArrayNum,37] = System.Convert.ToString(newEnemyPositionY);
		StageEnemyArray[StageEnemyArrayNum,39] = "true";
		StageEnemyArray[StageEnemyArrayNum,40] = "true";
		StageEnemyArray[StageEnemyArrayNum,43] = "false";
		StageEnemyArray[StageEnemyArrayNum,45] = "true";
		StageEnemyArray[StageEnemyArrayNum,46] = "true";
		StageEnemyArray[StageEnemyArrayNum,27] = "false";
		// Runs after the cell is marked 3 but before columns 62 and 63 are written, so this call
		// still sees the template's values there.
		FriendEnemyCalculation(StageTileSetArray[StageTileSetArrayEnemy],StageEnemyArrayNum,true,true);
		CharacterStateScript.HP_Cal_Start = true;
		StageEnemyArray[StageEnemyArrayNum,63] = EnemyDropItem;
		StageEnemyArray[StageEnemyArrayNum,62] = EnemyGuard;
		// Starts at a random whole number from 0 to Momentum_Max - 1.
		Momentum_EnemyArray[StageEnemyArrayNum] = UnityEngine.Random.Range(0,Momentum_Max);
		CharacterWACal("enemy",StageEnemyArrayNum);
		StageEnemyImgArray[StageEnemyArrayNum].GetComponent<Renderer>().enabled = true;
		// The count goes up once per call, including calls that reuse a slot.
		MaxEnemyCount++;
		if(Wait_yield == true){
			// With Wait_yield set, the only pause comes after all setup, so a caller that yields
			// on this coroutine resumes one frame later.
			yield return null;
		}
	}

	/// <summary>
	/// Acts only during the hero phase.
	/// </summary>
	public virtual void State_On_Button(string L_R)
	{
		if(TurnPhase == "hero"){
		// If the panel is already open, a tap asks the inventory UI to close the face state and
		// does not switch characters.
		if(NowStateOn == true){
		Inventory_UI.FaceState_Off = true;
		}
		else if(NowStateOn == false || L_R == "Left" && (State_Script.State_Character_Type != Left_State_Type || State_Script.State_Character_Num != Left_State_Int) || L_R == "Right" && (State_Script.State_Character_Type != Right_State_Type || State_Script.State_Character_Num != Right_State_Int)){
		// Sets the debounce time, clears the click flag and disables the system buttons while the
		// panel opens.
		Game_Click_Time = Time.time + Game_Click_Delay;
		Game_Click_On = false;
		SystemButton_interactable(false);
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		// Any side other than "Left" or "Right" keeps the previously selected character.
		if(L_R == "Left"){
		State_Script.State_Character_Type = Left_State_Type;
		State_Script.State_Character_Num = Left_State_Int;
		}
		else if(L_R == "Right"){
		State_Script.State_Character_Type = Right_State_Type;
		State_Script.State_Character_Num = Right_State_Int;
		}
		// For a hero, help message 8 comes first. Message 13 is shown only if column 29, split on
		// "_", contains a "1"; for example "0_1_0" shows it.
		if(State_Script.State_Character_Type == "hero"){
		if(StaticFunction.ViewHelpMessage[8] == "false" && StaticData.UseHelpMessage == 0){
		StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
		StaticFunction.Draw_HelpMessage_On(8,true);
		}
		else if(StaticFunction.ViewHelpMessage[13] == "false" && StaticData.UseHelpMessage == 0){
		HelpDummy = StageHeroArray[State_Script.State_Character_Num,29].Split(new char[]{"_"[0]});
		HelpDummy_On = false;
		HelpDummy_i = 0;
		for(; HelpDummy_i < HelpDummy.Length; HelpDummy_i++){
		if(HelpDummy[HelpDummy_i] == "1"){
		HelpDummy_On = true;
		}
		}
		if(HelpDummy_On == true){
		StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
		StaticFunction.Draw_HelpMessage_On(13,true);
		}
		}
		// Saves the hero's columns 24 to 28 and 7 to 8 into the Bakup_ fields before the panel
		// opens. A friend saves only column 63, 7 and 8, and an enemy saves nothing.
		State_Script.Bakup_Equip_R_Weapon = StageHeroArray[State_Script.State_Character_Num,24];
		State_Script.Bakup_Equip_L_Weapon = StageHeroArray[State_Script.State_Character_Num,25];
		State_Script.Bakup_Equip_Headgear = StageHeroArray[State_Script.State_Character_Num,26];
		State_Script.Bakup_Equip_Armor = StageHeroArray[State_Script.State_Character_Num,27];
		State_Script.Bakup_Equip_Accessory = StageHeroArray[State_Script.State_Character_Num,28];
		State_Script.Bakup_Hp = StageHeroArray[State_Script.State_Character_Num,7];
		State_Script.Bakup_Mp = StageHeroArray[State_Script.State_Character_Num,8];
		}
		else if(State_Script.State_Character_Type == "friend"){
		State_Script.Bakup_Equip_Accessory = StageFriendArray[State_Script.State_Character_Num,63];
		State_Script.Bakup_Hp = StageFriendArray[State_Script.State_Character_Num,7];
		State_Script.Bakup_Mp = StageFriendArray[State_Script.State_Character_Num,8];
		}
		print(StaticDataSheet.Insert_Touch_Ok);
		// The panel is activated before NowStateOn and the data flags are set, and the icon page
		// is reset to the first page.
		Inventory_UI.Static_State_UI.SetActive(true);
		print(StaticDataSheet.Insert_Touch_Ok);
		NowStateOn = true;
		State_Script.ConditionIconPageNum = 0;
		State_Script.Data_Start = true;
		// An open item view is asked to recalculate so it matches the newly selected character.
		if(Inventory_UI.Now_ItemView_On == true){
		Item_View.Cal_Start = true;
		}
		}
		}
	}

	public virtual void State_On(string LB_RB)
	{
		// Consumes the click before delegating; State_On_Button sets the same debounce again if it
		// goes on to open the panel.
		if(Game_Click_On == true){
		Game_Click_On = false;
		Game_Click_Time = Time.time + Game_Click_Delay;
		State_On_Button(LB_RB);
		}
	}

	/// <summary>
	/// Static, and it loops with the shared Buff_i field. For every condition slot of one
	/// character, it writes "icon/kind/turns" or null. An unknown character type matches no case
	/// and writes nothing.
	/// </summary>
	public static void Buff_Data_Cal(string Buff_Character_Type, int Buff_Data_Character_Num)
	{
		Buff_i = 0;
		while(Buff_i < StaticData.ConditionSheet_Max){
		switch(Buff_Character_Type){
		case "hero":
		{
		if(HeroConditionNum[Buff_Data_Character_Num,Buff_i] != 0){
		// Hero code from 1 to 1000: the icon is code - 1, and the slot is Passive if that icon's
		// passive entry is "U".
		if(HeroConditionNum[Buff_Data_Character_Num,Buff_i] > 0 && HeroConditionNum[Buff_Data_Character_Num,Buff_i] <= 1000){
		Buff_ConditionIconNum = HeroConditionNum[Buff_Data_Character_Num,Buff_i]-1;
		if(PassiveStageHeroConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "U"){
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Passive";
		}
		else{
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Active";
		}
		}
		else if(HeroConditionNum[Buff_Data_Character_Num,Buff_i] > 1000){
		if(HeroConditionNum[Buff_Data_Character_Num,Buff_i] > 10000){
		Buff_ConditionIconNum = HeroConditionNum[Buff_Data_Character_Num,Buff_i]-10000-1;
		}
		else{
		Buff_ConditionIconNum = HeroConditionNum[Buff_Data_Character_Num,Buff_i]-1000-1;
		}
		if(PassiveStageHeroConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "U" || StageHeroConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "U"){
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Broken";
		}
		else{
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Broken_Block";
		}
		}
		else{
		// Negative code: icon is |code| - 1, so -3 gives icon 2. It is Passive_IM when the passive
		// entry is "B".
		Buff_ConditionIconNum = Mathf.Abs(HeroConditionNum[Buff_Data_Character_Num,Buff_i])-1;
		if(PassiveStageHeroConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "B"){
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Passive_IM";
		}
		else{
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Active_IM";
		}
		}
		// Prefixes the icon number, giving for example "4/Passive".
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Buff_ConditionIconNum+"/"+Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i];
		// Appends the remaining turns when the stage condition is "U" or "B". A turn count of 99
		// is shown as message string 230 instead. For example, code 5 with passive "U", stage "U"
		// and 3 turns gives "4/Passive/3"; otherwise the suffix is "/null".
		if(StageHeroConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "U" || StageHeroConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "B"){
		if(StageHeroConditionTurnArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == 99){
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/"+StaticData.MessageBoxStringArray[230];
		}
		else{
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/"+StageHeroConditionTurnArray[Buff_Data_Character_Num,Buff_ConditionIconNum];
		}
		}
		else{
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/null";
		}
		}
		else{
		// A zero code leaves the slot null.
		Hero_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = null;
		}
		break;
		}
		case "enemy":
		{
		// Enemy and friend codes have no broken range. Any nonzero code that is not negative uses
		// code - 1 as the icon, and the rest mirrors the hero case.
		if(EnemyConditionNum[Buff_Data_Character_Num,Buff_i] != 0){
		if(EnemyConditionNum[Buff_Data_Character_Num,Buff_i] >= 0){
		Buff_ConditionIconNum = EnemyConditionNum[Buff_Data_Character_Num,Buff_i]-1;
		if(PassiveStageEnemyConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "U"){
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Passive";
		}
		else{
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Active";
		}
		}
		else{
		Buff_ConditionIconNum = Mathf.Abs(EnemyConditionNum[Buff_Data_Character_Num,Buff_i])-1;
		if(PassiveStageEnemyConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "B"){
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Passive_IM";
		}
		else{
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Active_IM";
		}
		}
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Buff_ConditionIconNum+"/"+Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i];
		if(StageEnemyConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "U" || StageEnemyConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "B"){
		if(StageEnemyConditionTurnArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == 99){
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/"+StaticData.MessageBoxStringArray[230];
		}
		else{
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/"+StageEnemyConditionTurnArray[Buff_Data_Character_Num,Buff_ConditionIconNum];
		}
		}
		else{
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/null";
		}
		}
		else{
		Enemy_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = null;
		}
		break;
		}
		case "friend":
		{
		// Same layout as the enemy case, read from the friend tables.
		if(FriendConditionNum[Buff_Data_Character_Num,Buff_i] != 0){
		if(FriendConditionNum[Buff_Data_Character_Num,Buff_i] >= 0){
		Buff_ConditionIconNum = FriendConditionNum[Buff_Data_Character_Num,Buff_i]-1;
		if(PassiveStageFriendConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "U"){
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Passive";
		}
		else{
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Active";
		}
		}
		else{
		Buff_ConditionIconNum = Mathf.Abs(FriendConditionNum[Buff_Data_Character_Num,Buff_i])-1;
		if(PassiveStageFriendConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "B"){
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Passive_IM";
		}
		else{
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = "Active_IM";
		}
		}
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Buff_ConditionIconNum+"/"+Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i];
		if(StageFriendConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "U" || StageFriendConditionArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == "B"){
		if(StageFriendConditionTurnArray[Buff_Data_Character_Num,Buff_ConditionIconNum] == 99){
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/"+StaticData.MessageBoxStringArray[230];
		}
		else{
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/"+StageFriendConditionTurnArray[Buff_Data_Character_Num,Buff_ConditionIconNum];
		}
		}
		else{
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i]+"/null";
		}
		}
		else{
		Friend_Buff_ViewData[Buff_Data_Character_Num,Buff_i] = null;
		}
		break;
		}
		}
		Buff_i++;
		}
	}

	public virtual void Skill_Help_On(string ButtonNum)
	{
		// Destroys any earlier help canvas first, so this field holds at most one at a time.
		if(StaticData.Skill_Help_Canvas){
		UnityEngine.Object.Destroy(StaticData.Skill_Help_Canvas);
		}
		if(ButtonNum == "Move"){
		// Equivalent to showing Move help unless the hero is in the "MovePart" step.
		if(PlayerButtonType != "hero" || PlayerButtonType == "hero" && FirstClik != "MovePart"){
		StaticData.Skill_Help_Canvas = (GameObject)GameObject.Instantiate(Resources.Load(@"Prefab/UI/Game/View_Skill" + StaticData.Canvas_Screen_Data,typeof(GameObject)),new Vector3(0,0,0),Quaternion.Euler(0,0,0));
		StaticData.Skill_Help_Canvas.SetActive(true);
		NowClickViewSkill = "Move";
		Skill_Help_Script.Skill_Help_Cal = true;
		}
		}
		else if(Skill_UI_Data[int.Parse(ButtonNum),0] == "Shop"){
		StaticData.Skill_Help_Canvas = (GameObject)GameObject.Instantiate(Resources.Load(@"Prefab/UI/Game/View_Skill" + StaticData.Canvas_Screen_Data,typeof(GameObject)),new Vector3(0,0,0),Quaternion.Euler(0,0,0));
		StaticData.Skill_Help_Canvas.SetActive(true);
		NowClickViewSkill = ButtonNum;
		Skill_Help_Script.Skill_Help_Cal = true;
		}
		else if(Skill_UI_Data[int.Parse(ButtonNum),0] != "-1" && Skill_UI_Data[int.Parse(ButtonNum),1] != "Lock"){
		StaticData.Skill_Help_Canvas = (GameObject)GameObject.Instantiate(Resources.Load(@"Prefab/UI/Game/View_Skill" + StaticData.Canvas_Screen_Data,typeof(GameObject)),new Vector3(0,0,0),Quaternion.Euler(0,0,0));
		StaticData.Skill_Help_Canvas.SetActive(true);
		NowClickViewSkill = ButtonNum;
		Skill_Help_Script.Skill_Help_Cal = true;
		}
	}

	public virtual void Skill_Help_Off()
	{
		UnityEngine.Object.Destroy(StaticData.Skill_Help_Canvas);
	}

	/// <summary>
	/// Needs the click flag, Insert_Touch_Ok and the hero phase all true; otherwise the tap is
	/// ignored without consuming the click.
	/// </summary>
	public virtual void Inventory_Button()
	{
		if(Game_Click_On == true){
		if(StaticDataSheet.Insert_Touch_Ok == true){
		if(TurnPhase == "hero"){
		Game_Click_Time = Time.time + Game_Click_Delay;
		Game_Click_On = false;
		// A hero always qualifies. A friend qualifies only when column 43 contains "_M" or is
		// "false"; any other friend gets the error sound below.
		if(PlayerButtonType == "hero" || PlayerButtonType == "friend" && (StageFriendArray[Skill_Use_Int,43].Contains("_M") || StageFriendArray[Skill_Use_Int,43] == "false")){
		// Help messages appear only when opening. A hero gets 7 first, then 15, and a friend gets
		// 12.
		if(Inventory_UI.Inventory_On == false){
		if(PlayerButtonType == "hero"){
		if(StaticFunction.ViewHelpMessage[7] == "false" && StaticData.UseHelpMessage == 0){
		StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
		StaticFunction.Draw_HelpMessage_On(7,false);
		}
		else if(StaticFunction.ViewHelpMessage[15] == "false" && StaticData.UseHelpMessage == 0){
		StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
		StaticFunction.Draw_HelpMessage_On(15,false);
		}
		}
		else if(StaticFunction.ViewHelpMessage[12] == "false" && StaticData.UseHelpMessage == 0){
		StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
		StaticFunction.Draw_HelpMessage_On(12,false);
		}
		}
		// Clears the inventory cursor selection before either path below.
		Inventory_UI.Inven_Click_List_Num = -1;
		Inventory_UI.Inven_Cursor("Inventory",-1,-1);
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		// With skill 10 selected, the tap cancels skill mode instead of toggling the inventory. It
		// clears the move, target and scope markers and rebuilds the hero's buttons with FirstClik
		// "true".
		if(SkillButton_On == true && SkillSelectNum == 10){
		ClearMoveObjectArray();
		ClearTargetObjectArray();
		ClearScopeObjectArray();
		SkillButton_On = false;
		SkillSelectNum = -1;
		FirstClik = "true";
		CreatPlayerButton("hero",ClickHeroCheckInt,FirstClik);
		L_Skill_UI_Ckeck = null;
		R_Skill_UI_Ckeck = null;
		GUI_Draw_LeftFace("hero",ClickHeroCheckInt,false);
		}
		else{
		// Opening and closing both close Item_View_2 and reset the page to 0. Closing also closes
		// Item_View, but only when its detail view came from the inventory.
		if(Inventory_UI.Inventory_On == false){
		Inventory_UI.Static_Inventory_UI.SetActive(true);
		Inventory_UI.Inventory_On = true;
		Item_View_2.CloseButton();
		StaticFunction.InvetoryPageNum = 0;
		}
		else{
		Inventory_UI.Static_Inventory_UI.SetActive(false);
		Inventory_UI.Inventory_On = false;
		if(Inventory_UI.Now_Detail_View_Source == "Inventory"){
		Inventory_UI.Now_Detail_View_Source = null;
		Item_View.CloseButton();
		}
		Item_View_2.CloseButton();
		StaticFunction.InvetoryPageNum = 0;
		}
		// Refreshes the skill bar after either toggle, but not after a skill cancel.
		Skill_Bar_Script.Data_Start = true;
		}
		}
		else if(PlayerButtonType == "friend"){
		StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
		}
		}
		}
		}
	}
}

/*
 * Part of GameManager that holds static tuning values and the handlers for turn buttons, defense
 * and enemy-turn messages, the system menu, stat clamping, screen fades, victory rewards, talk
 * advancing and the win page. All handlers read and write shared static state such as
 * StageHeroArray, StageEnemyArray, StageFriendArray, EventContInt and TurnPhase. The button
 * handlers run only while Game_Click_On is true. Each one sets Game_Click_Time to now plus
 * Game_Click_Delay and clears Game_Click_On, so further presses are ignored until it is true
 * again. NormalDefenseWait and OnGUI are stepped repeatedly, and both advance EventContInt when a
 * phase or fade finishes.
 */
using System;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public partial class GameManager : MonoBehaviour
{
	///////// 移動エリア////////
	[NonSerialized]
	public static Int32 AllRangeTile = 2;
	[NonSerialized]
	public static int ItemFriendlyTile_CX = 3;
	[NonSerialized]
	public static int ItemAttackItemTile_CX = 4;
	/// 　Depth随時修正必要 　////
	[NonSerialized]
	public static Single backgroundDepth = 2f;
	/// <summary>
	/// Z depths are ordered background 2, move tiles -2, target tiles -2.5, scope tiles -3.13.
	/// </summary>
	[NonSerialized]
	public static Single moveTileDepth = -2f;
	[NonSerialized]
	public static Single TargetTileDepth = -2.5f;
	[NonSerialized]
	public static Single ScopeTileDepth = -3.13f;
	///////////　ゲームシーンのステージムーブ　///////
	[NonSerialized]
	public static String[] MoveViewData = new String[2];
	/////スキルＵＩデータ////
	[NonSerialized]
	public static Int32 Skill_UI_Data_Max = 16;
	/// <summary>
	/// Static initializers run in textual order, so Skill_UI_Data_Max is already 16 here and the
	/// table is 16 rows by 13 columns. Changing Skill_UI_Data_Max later does not resize it.
	/// </summary>
	[NonSerialized]
	public static String[,] Skill_UI_Data = ((String[,]) (Array.CreateInstance(typeof(String), new int[] { Skill_UI_Data_Max, 13 })));
	
	///////////////// キャラクタースクリプトのデータにインプットされました /////////
	[NonSerialized]
	public static String[] CharacterAttacktype = new String[2];
	[NonSerialized]
	public static String[] CharacterStrongWeaktype = new String[5];
	
	/// <summary>
	/// Momentum ranges are kept as text in the form low~high, for example 3~5. The defense ranges
	/// are negative, for example -1~-3.
	/// </summary>
	[NonSerialized]
	public static String Mometum_Normal_Offense = "3~5";
	[NonSerialized]
	public static String Mometum_Normal_Defense = "-1~-3";
	[NonSerialized]
	public static String Mometum_Critical_Offense = "4~7";
	[NonSerialized]
	public static String Mometum_Critical_Defense = "-1~-7";
	[NonSerialized]
	public static String Mometum_Kill_Offense = "13~15";
	[NonSerialized]
	public static String Mometum_Kill_Defense = "-7~-13";
	[NonSerialized]
	public static Single Momentum_Animation_Time = 1;
	[NonSerialized]
	public static Int32 Momentum_Max = 9;
	
	[NonSerialized]
	public static String[] StartFirstBuff_Array = new String[3];
	
	/// <summary>
	/// Closes the inventory, move button and skill bar, then cycles to the next enemy or to the
	/// next hero or friend, depending on ClickSelect.
	/// </summary>
	public virtual void NextCharacterButton ()
	{
		var a = true;
		if (Game_Click_On == a) {
			Game_Click_Time = Time.time+ Game_Click_Delay;
			Game_Click_On = false;
			// While the state panel is open, cycling is allowed only if the shown character has no
			// pending equipment change. Otherwise an equip-change message with two buttons appears
			// instead.
			if (NowStateOn == a) {
			// Enemies always pass. A friend passes if its backed-up accessory equals column 63. A
			// hero passes if headgear, armor and accessory equal columns 26 to 28, and also either
			// Hero_NotAction_Part is "Weapon" or the weapons match. Weapons may be in either hand
			// order: L=24 and R=25, or L=25 and R=24.
			if (State_Script.State_Character_Type == "enemy" || (State_Script.State_Character_Type == "friend" && State_Script.Bakup_Equip_Accessory == StageFriendArray[State_Script.State_Character_Num, 63]) || (State_Script.State_Character_Type == "hero" && State_Script.Bakup_Equip_Headgear == StageHeroArray[State_Script.State_Character_Num, 26] && State_Script.Bakup_Equip_Armor == StageHeroArray[State_Script.State_Character_Num, 27] && State_Script.Bakup_Equip_Accessory == StageHeroArray[State_Script.State_Character_Num, 28] && (Hero_NotAction_Part[State_Script.State_Character_Num] == "Weapon" || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 24] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 25] || State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 25] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 24])))) {
			Inventory_UI.Inventory_On = false;
			Inventory_UI.Static_Inventory_UI.SetActive(false);
					Inventory_UI.Inven_Cursor( "Inventory", -1, -1);
					Move_Button.SetActive(false);
					Skill_Bar.SetActive(false);
					EnemyTargetIcon = false;
			// Without ButtonTouch the panels are still closed, but no sound plays and no character
			// is selected.
			if (StaticDataSheet.ButtonTouch == a) {
					StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);
					if (ClickSelect == "enemy") {
						GUI__NextEnemyButton();
					}
					else {
						GUI__NextHeroFriendButton();
					}
					
				}
			}
			else {
				StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
				Message_Equip.Equip_MessageType = "Ally_ChangeButton_Click";
				StaticData.Select_Message_Canvas = Instantiate((GameObject)(Resources.Load(("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data), typeof(GameObject))), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
				StaticData.Select_Message_Canvas.SetActive(true);
				Message_Equip.Button_Count = 2;
			}
		}
			else {
				Inventory_UI.Inventory_On = false;
			Inventory_UI.Static_Inventory_UI.SetActive(false);
					Inventory_UI.Inven_Cursor( "Inventory", -1, -1);
					Move_Button.SetActive(false);
					Skill_Bar.SetActive(false);
					EnemyTargetIcon = false;
				if (StaticDataSheet.ButtonTouch == a) {
					StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);
					if (ClickSelect == "enemy") {
						GUI__NextEnemyButton();
					}
					else {
						GUI__NextHeroFriendButton();
					}
					
				}
			}
		}
	}
	
	public virtual void EnemyTurnButton ()
	{
		var a = true;
		if (Game_Click_On == a) {
			Game_Click_Time = Time.time+ Game_Click_Delay;
			Game_Click_On = false;
				EnemyTargetIcon = false;
				GameButtonClear();
			// EnemyTurnButton_Type picks the message. True shows the AI-turn message and false
			// shows the normal-defense message.
			if (EnemyTurnButton_Type == a) {
			    EnemyturnStartMessage();
			}
			else {
				NormalDefenseMessage();
			}
		}
	}
	
	/// <summary>
	/// A phase machine that moves one step per call: Start, Animation, Wait, End, then null. The
	/// caller must keep calling it. A null or unknown phase does nothing.
	/// </summary>
	public virtual void NormalDefenseWait ()
	{
		var a = NormalDefensButton_Phase;
		if (a == "Start") {
				// Removes the message created by NormalDefenseMessage, which is stored in
				// Message_AI_Turn.
				Destroy(StaticData.Message_AI_Turn);
				ConditionInsert(PlayerButtonType, PlayerButtonInt, "U153", "false");
			// Any PlayerButtonType other than "friend" is treated as a hero. Columns 36 and 37 are
			// parsed as the x and y where the effect plays. int.Parse throws if they are not
			// numeric.
			if (PlayerButtonType == "friend") {
				StageFriendArray[PlayerButtonInt, 39] = "false";
				StageFriendArray[PlayerButtonInt, 40] = "false";
				NormalDefense_Effect_x = int.Parse(StageFriendArray[PlayerButtonInt, 36]);
				NormalDefense_Effect_y = int.Parse(StageFriendArray[PlayerButtonInt, 37]);
			}
			else {
				StageHeroArray[PlayerButtonInt, 39] = "false";
				StageHeroArray[PlayerButtonInt, 40] = "false";
				NormalDefense_Effect_x = int.Parse(StageHeroArray[PlayerButtonInt, 36]);
				NormalDefense_Effect_y = int.Parse(StageHeroArray[PlayerButtonInt, 37]);
			}
				NormalDefensButton_Phase = "Animation";
		}
		else if (a == "Animation") {
				StaticFunction.PlayEffect(92, NormalDefense_Effect_x, NormalDefense_Effect_y, false);
				// The End phase is reached on the first call at least one second after the effect
				// starts.
				NormalDefense_Wait_Time = 1 + Time.time;
				NormalDefensButton_Phase = "Wait";
		}
		else if (a == "Wait") {
			if (NormalDefense_Wait_Time < Time.time) {
				NormalDefensButton_Phase = "End";
			}
		}
		else if (a == "End") {
				// Recalculates the character and then searches for alive characters, only after
				// the effect wait has passed.
				CharacterWACal(PlayerButtonType, PlayerButtonInt);
				NormalDefensButton_Phase = null;
				NormalDefensButton_On = false;
				AliveCharacterSearch();
		}
	}
	
	/// <summary>
	/// Blocks touch and camera input and marks an animation as running before showing the prompt.
	/// The prompt is stored in Message_AI_Turn, so NormalDefenseWait's Start phase destroys it.
	/// </summary>
	public virtual void NormalDefenseMessage ()
	{
		StaticDataSheet.Insert_Touch_Ok = false;
		StaticDataSheet.CameraTouch = false;
		StaticDataSheet.Animation_Effect_ing = true;
		StaticData.Message_AI_Turn = Instantiate((GameObject)(Resources.Load(("Prefab/UI/Game/Normal_Defense_Message" + StaticData.Canvas_Screen_Data), typeof(GameObject))), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		StaticData.Message_AI_Turn.SetActive(true);
		StaticFunction.ButtonClickSound(StaticSoundData.Defense_End);
	}
	
	public static void EnemyturnStartMessage ()
	{
		StaticDataSheet.Insert_Touch_Ok = false;
		StaticDataSheet.CameraTouch = false;
		StaticDataSheet.Animation_Effect_ing = true;
		// The prefab path gets the Canvas_Screen_Data suffix, so a variant exists for each screen
		// layout.
		StaticData.Message_AI_Turn = Instantiate((GameObject)(Resources.Load(("Prefab/UI/Game/Message_AITurn" + StaticData.Canvas_Screen_Data), typeof(GameObject))), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		StaticData.Message_AI_Turn.SetActive(true);
		StaticFunction.ButtonClickSound(StaticSoundData.Turn_End);
	}
	
	/// <summary>
	/// Stops scrolling, touch, camera and multi-touch input, and blurs the main camera behind the
	/// system menu before opening it.
	/// </summary>
	public virtual void Game_SystemButton ()
	{
		var a = true;
		if (Game_Click_On == a) {
			Game_Click_Time = Time.time+ Game_Click_Delay;
			Game_Click_On = false;
			EnemyTargetIcon = false;
			StaticData.X_Scroll = "false";
			StaticData.Y_Scroll = "false";
			StaticDataSheet.CameraTouch = false;
			StaticDataSheet.Insert_Touch_Ok = false;
			StaticData.SystemListPart = null;
			FirstClik = "System_UI";
			Input.multiTouchEnabled = false;
			(Camera.main.GetComponent<Blur>()).enabled = true;
			StaticSystemFunction.SystemButton_Open();
		}
	}
	
	/// <summary>
	/// Clamps the two current values in columns 7 and 8 to their maximums. For array code 2
	/// (heroes) the maximums are columns 50 and 51. For codes 3 (enemies) and 4 (friends) they are
	/// columns 47 and 48. Any other code changes nothing.
	/// </summary>
	public virtual void CharacterOverDataCal (int CalHeroArray, int CalHeroInt)
	{
		if (CalHeroArray == 2) {
			// The comparison is numeric, so "120" against a maximum of "100" copies "100" over. A
			// text comparison would get "9" against "10" wrong.
			if (int.Parse(StageHeroArray[CalHeroInt, 7]) > int.Parse(StageHeroArray[CalHeroInt, 50])) {
				StageHeroArray[CalHeroInt, 7] = StageHeroArray[CalHeroInt, 50];
			}
			if (int.Parse(StageHeroArray[CalHeroInt, 8]) > int.Parse(StageHeroArray[CalHeroInt, 51])) {
				StageHeroArray[CalHeroInt, 8] = StageHeroArray[CalHeroInt, 51];
			}
		}
		else if (CalHeroArray == 3) {
			if (int.Parse(StageEnemyArray[CalHeroInt, 7]) > int.Parse(StageEnemyArray[CalHeroInt, 47])) {
				StageEnemyArray[CalHeroInt, 7] = StageEnemyArray[CalHeroInt, 47];
			}
			if (int.Parse(StageEnemyArray[CalHeroInt, 8]) > int.Parse(StageEnemyArray[CalHeroInt, 48])) {
				StageEnemyArray[CalHeroInt, 8] = StageEnemyArray[CalHeroInt, 48];
			}
		}
		else if (CalHeroArray == 4) {
			if (int.Parse(StageFriendArray[CalHeroInt, 7]) > int.Parse(StageFriendArray[CalHeroInt, 47])) {
				StageFriendArray[CalHeroInt, 7] = StageFriendArray[CalHeroInt, 47];
			}
			if (int.Parse(StageFriendArray[CalHeroInt, 8]) > int.Parse(StageFriendArray[CalHeroInt, 48])) {
				StageFriendArray[CalHeroInt, 8] = StageFriendArray[CalHeroInt, 48];
			}
		}

	}
	
	/// <summary>
	/// Draws the full-screen overlays and ends the fades. Finished fades and flashes advance
	/// EventContInt so the next event can run.
	/// </summary>
	public virtual void OnGUI ()
	{
		var pc = true;
		if (GameBlackScreen == pc) {
			GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)(Resources.Load("Illust/Illust_11", typeof(Texture2D))));
		}
		if (StartGameFadeOut == pc) {
			// Alpha rises by 0.7 times deltaTime on each call and is clamped to 0 to 1. GUI.color
			// keeps this alpha for the later draws in the same call.
			alpha_FadeOut+= 0.7f * Time.deltaTime;
			alpha_FadeOut = Mathf.Clamp01(alpha_FadeOut);
		var a = alpha_FadeOut;
		Color b;

		var r = (float)a;
		b = GUI.color;
		b.a = r;
		GUI.color = b;
		GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)(Resources.Load("Illust/Illust_11", typeof(Texture2D))));
			// At full alpha the black screen is latched on, the fade is reset and the event
			// advances.
			if (alpha_FadeOut >= 1) {
				GameBlackScreen = true;
				alpha_FadeOut = 0;
				StartGameFadeOut = false;
				EventContInt++;
			}
		}

		if (StartFadeOut == pc) {
			// Waits for the Fade_Out image to become opaque, then swaps it for the solid
			// Fade_Black object.
			if ((Fade_Out.GetComponent<UnityEngine.UI.Image>()).color.a >= 0.99f) {
				Fade_Black.SetActive(true);
				Fade_Out.SetActive(false);
				StartFadeOut = false;
				EventContInt++;
			}
		}
		if (S_Flash_On == pc) {
			// Flash_Revers sets the direction, +1 rising and -1 falling, and S_Flash_WaitSec sets
			// the speed. For example, with a value of 2 the alpha moves 2 times deltaTime per
			// call. The flash alpha is applied to GUI.color only while it is falling.
			Flash_alpha += Flash_Revers * S_Flash_WaitSec * Time.deltaTime;
			Flash_alpha = Mathf.Clamp01(Flash_alpha);
			if (Flash_Revers < 0) {
		var a2 = Flash_alpha;
				Color b2;

		var r2 = (float)a2;
				b2 = GUI.color;
				b2.a = r2;
				GUI.color = b2;
			}
			
			GUI.DrawTexture(RectNGUISkin.FullScreenRect, FlashTexture);
			if (Flash_alpha >= 1) {
				Flash_Revers = -1;
			}
			// Back at zero, the direction is reset for the next flash. If S_Flash_On_Wait is set,
			// the event advances and the turn returns to the event phase.
			if (Flash_alpha <= 0) {
				Flash_Revers = 1;
				S_Flash_On = false;
				FlashTexture = null;
				if (S_Flash_On_Wait == pc) {
					EventContInt++;
					TurnPhase = "event";
				}
			}
		}
		if (StartFadeIn == pc) {
			if (Fade_In.GetComponent<UnityEngine.UI.Image>().color.a <= 0.01f) {
				StartFadeIn = false;
				Fade_In.SetActive(false);
				// Only event-driven fade-ins advance the event counter.
				if (TurnPhase == "event") {
					EventContInt++;
				}
			}
		}
		if (StaticSystemFunction.GameNextStage_On == pc) {
			// Each call made while GameNextStage_On is true starts another run of the coroutine.
			StartCoroutine(StaticSystemFunction.GameNextStage(-1));
		}
	}
	
	public virtual void VictoryPage_Object ()
	{
		StaticFunction.Play_BGM(false, 0);
		StaticFunction.PlayBGS(-1);
		// Difficulty 2 records a clear for this title both in memory and in PlayerPrefs under
		// "Hard_Clear_" plus the title number.
		if (StaticDataSheet.Difficult_Num == 2) {
			StaticData.Hard_Clear[StaticData.TitleStringNum] = 1;
			PlayerPrefs.SetInt("Hard_Clear_" + StaticData.TitleStringNum.ToString(), StaticData.Hard_Clear[StaticData.TitleStringNum]);
		}
		if (StageSettingData.StageBonusItemData != null) {
			Victory_All_Item_Get = true;
			BonusItem_i = 0;
			// "All items collected" becomes false if any entry in StageItemImgArray still holds an
			// object.
			while ((BonusItem_i < (StageItemImgArray).Length)) {
				if (StageItemImgArray[BonusItem_i]) {
					Victory_All_Item_Get = false;
				}
				BonusItem_i++;
			}
			Victory_Hero_Dead = false;
			BonusItem_i = 0;
			while ((BonusItem_i < StageSettingData.StageSetting_HeroCount)) {
				// Column 35 marks death. A hero with "1" counts as dead, and an enemy with "0"
				// counts as alive.
				if (StageHeroArray[BonusItem_i, 35] == "1") {
					Victory_Hero_Dead = true;
				}
				BonusItem_i++;
			}
			Victory_All_Kill_Enemy = true;
			BonusItem_i = 0;
			while ((BonusItem_i < StageSettingData.StageSetting_EnemyCount)) {
				if (StageEnemyArray[BonusItem_i, 35] == "0") {
					Victory_All_Kill_Enemy = false;
				}
				BonusItem_i++;
			}
			// The stars are 1 if any hero died, 3 if every item was taken and every enemy killed,
			// and 2 otherwise. The first ClearStar entries of BonusItemSearchArray are granted, so
			// that array needs at least that many entries.
			StaticData.ClearStar = Victory_Hero_Dead ? 1 : (Victory_All_Item_Get && Victory_All_Kill_Enemy ? 3 : 2);
			BonusItem_i = 0;
			while ((BonusItem_i < StaticData.ClearStar)) {
				Item_ArrayType = null;
				Item_InsertOriginal = null;
				// Entries are split on underscores. "Gold_500" gives 500 gold and no item.
				// "X_a_b_2" gives item type "XData", item id "a_b" and count 2.
				BonusInsertItemArray = BonusItemSearchArray[BonusItem_i].Split(new char[] {"_"[0]});
				if (BonusInsertItemArray[0] == "Gold") {
					Item_InsertCount = 0;
					Item_InsertGold = int.Parse(BonusInsertItemArray[1]);
				}
				else {
					Item_ArrayType = BonusInsertItemArray[0] + "Data";
					Item_InsertOriginal = BonusInsertItemArray[1] + "_" + BonusInsertItemArray[2];
					Item_InsertCount = int.Parse(BonusInsertItemArray[3]);
					Item_InsertGold = 0;
				}
				StaticFunction.ItemInsertOk(Item_InsertOriginal,Item_ArrayType, Item_InsertCount, Item_InsertGold, -1, false, false);
				BonusItem_i++;
			}
		}
		StaticFunction.BGSClipSound(StaticSoundData.VictoryClipSound);
		StaticData.System_Canvas = Instantiate((GameObject)(Resources.Load(("Prefab/UI/Game/VictoryButton" + StaticData.Canvas_Screen_Data), typeof(GameObject))), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		StaticData.System_Canvas.SetActive(true);
	}
	
	public static void Talk_Button ()
	{
		var a = true;
		StaticFunction.ButtonClickSound(StaticSoundData.TalkButton_ClipSound);
		StaticDataSheet.Insert_Touch_Ok = false;
		StaticDataSheet.CameraTouch = false;
		if (RunAwayMessage_On == a) {
			// While run-away messages are showing, each tap moves to the next message group. After
			// the last group the flow moves on to the death effect.
			if ((RAMessageGroup_i + 1) < RunAwayMessageDataGroup.Length) {
				RAMessageGroup_i++;
				StaticFunction.Scene_Talk_ObjectClose();
				Destroy_Character_Phase = "Runmessage_View";
				
			}
			else {
				RunAwayMessage_On = false;
				Destroy_Character_Phase = "Play_DeathEffect";
				
				}
		}
		else if (((EventContInt + 1) < StageSettingData.TurnEventArrayMax) && (StageSettingData.StageTurnEventArray[EventContInt + 1, 0] == StageSettingData.StageTurnEventArray[EventContInt, 0]) && (StageSettingData.StageTurnEventArray[EventContInt + 1, 1] == "S_Talk")) {
				StaticFunction.Scene_Talk_ObjectClose();
				EventContInt++;
				TurnPhase = "event";
			
		}
		else {
				StaticFunction.Scene_Talk_ObjectClose();
				EventContInt++;
				TurnPhase = "event";
		}
		
	}
	
	public virtual void UI_MessageBoxClose ()
	{
		StaticFunction.UI_MessageBoxButtonState = null;
		StaticFunction.UI_MessageBox = false;
		// Frees assets left unreferenced after the message box closes.
		Resources.UnloadUnusedAssets();
	}
	
	public static void StartStageWinPage ()
	{
		if (StaticData.Language[StaticDataSheet.LanguageInt] == "Eng") {
			// English adds an "S" after string 17. The full line reads "3.", string 50, string 17,
			// then " : " and the turn limit, followed by string 44 and the current turn in
			// parentheses.
			WinPageMaxTurnString = "3."+( StaticData.MessageBoxStringArray[50])+" "+( StaticData.MessageBoxStringArray[17])+"S";
		}
		else {
			WinPageMaxTurnString = "3."+( StaticData.MessageBoxStringArray[50])+" "+( StaticData.MessageBoxStringArray[17]);	
		}
		WinPageMaxTurnString = ""+(WinPageMaxTurnString)+ " : "+(StageTurnMaxOnlyString)+""+" ("+( StaticData.MessageBoxStringArray[44])+""+" : "+(StageTurnInt.ToString())+")";
		// The victory, defeat and turn-limit lines are joined with newlines into the stage title
		// text shown on the win page.
		StageTitleText_String = ""+(WinPageVictoryString)+"\n"+(WinPageDefeatString)+"\n"+(WinPageMaxTurnString)+"";
		StaticData.Touch_Message_Canvas = Instantiate((GameObject)(Resources.Load(("Prefab/UI/Game/Message_WinPage" + StaticData.Canvas_Screen_Data), typeof(GameObject))), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		StaticData.Touch_Message_Canvas.SetActive(true);
	}
}

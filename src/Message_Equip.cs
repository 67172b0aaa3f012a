/*
 * Runs the confirmation box for equipment changes on the status screen. Yes_Button keeps the
 * current gear: it copies a hero's slots into the saved sheet, recalculates stats, spends an
 * action point, clamps Hp and Mp and then runs the follow-up action named by Equip_MessageType.
 * No_Button reverts the gear instead. It starts a phase sequence that Update advances one step per
 * frame: it adjusts item counts through ItemInsertOk, writes the State_Script backups back into
 * the character row, and then runs the same kind of follow-up before destroying the box.
 * State_Script must already hold the character and its backups.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class Message_Equip : MonoBehaviour
{
	/// <summary>
	/// Read every frame by Update to pick the message text, and read by both closing paths to pick
	/// the follow-up action. It must be set before the box appears.
	/// </summary>
	[System.NonSerialized] public static string Equip_MessageType; // 장비 착용 or 해제 Type 설정
	public Text Equip_Message;

	/// <summary>
	/// True from a No click until the Close phase. While it is set, the Yes, No and both cancel
	/// buttons do nothing, so the revert sequence can't be interrupted or started twice.
	/// </summary>
	bool No_Button_On;
	/// <summary>
	/// Holds the current step of the revert sequence, or null when no revert is running.
	/// </summary>
	string No_Button_Phase;
	public GameObject[] Button_Group;
	/// <summary>
	/// Set by whoever opens the box. A value of 3 shows Button_Group[1] and allows closing by
	/// tapping the background; any other value shows Button_Group[0].
	/// </summary>
	[System.NonSerialized] public static int Button_Count;

	// Use this for initialization
	public void Start ()
	{
		No_Button_Phase = null;
		No_Button_On = false;

		// Both groups start hidden, and Update shows exactly one of them on its first frame. The
		// array needs at least two entries.
		Button_Group[1].SetActive(false);
		Button_Group[0].SetActive(false);
	}

	// Update is called once per frame
	public void Update ()
	{
		// Recomputed every frame, so the font cap follows Screen_H relative to Text_Size_Scrren
		// from a base size of 40.
		Equip_Message.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

		// Only this type gets message 255. Every other type, including the close and click types,
		// shows message 7.
		if (Equip_MessageType == "State_ChangeButton_Click")
			Equip_Message.text = StaticData.MessageBoxStringArray[255]; // 선택한 캐릭터로 스테이터스 UI를 변경한다
		else
			Equip_Message.text = StaticData.MessageBoxStringArray[7]; // 장비를 해제하겠습니까 ?

		if (Button_Count == 3)
		{
			Button_Group[1].SetActive(true);
			Button_Group[0].SetActive(false);
		}
		else
		{
			Button_Group[1].SetActive(false);
			Button_Group[0].SetActive(true);
		}

		// Each Update call runs one case and then sets the next phase. A hero revert therefore
		// takes thirteen calls from Start through Close, and a friend revert takes five.
		if (No_Button_On == true)
		{
			switch (No_Button_Phase)
			{
				// Heroes step through every weapon and armor slot. Friends jump straight to the
				// accessory step, because only their column 63 is handled.
				case "Start":
					if (State_Script.State_Character_Type == "hero")
						No_Button_Phase = "Weapon_R_Backup";
					else if (State_Script.State_Character_Type == "friend")
						No_Button_Phase = "Accessory_Backup";
					break;

				// Each slot uses the same pair of steps. The Backup step passes the item now in
				// the character row to ItemInsertOk with a count of 1. The Minus step passes the
				// State_Script backup for the same slot with a count of -1. A value of "-1_null"
				// is skipped. Example: if column 24 holds item A and the backup holds item B, A
				// gets +1 and B gets -1; if both hold A, the two calls offset each other.
				case "Weapon_R_Backup":
					// 장비를 해제해서 돌아갈 Item Bag 데이터 백업
					if (GameManager.StageHeroArray[State_Script.State_Character_Num, 24] != "-1_null")
					{
						StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 24], "WeaponData", 1, 0, -1, false, false);
					}
					No_Button_Phase = "Weapon_R_Minus";
					break;

				case "Weapon_R_Minus":
					// 장비 탈착으로 인한 Item Bag 데이터 차감 하기
					if (State_Script.Bakup_Equip_R_Weapon != "-1_null")
					{
						StaticFunction.ItemInsertOk(State_Script.Bakup_Equip_R_Weapon, "WeaponData", -1, 0, -1, false, true);
					}
					No_Button_Phase = "Weapon_L_Backup";
					break;

				case "Weapon_L_Backup":
					// 장비를 해제해서 돌아갈 Item Bag 데이터 백업
					if (GameManager.StageHeroArray[State_Script.State_Character_Num, 25] != "-1_null")
					{
						StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 25], "WeaponData", 1, 0, -1, false, false);
					}
					No_Button_Phase = "Weapon_L_Minus";
					break;

				case "Weapon_L_Minus":
					// 장비 탈착으로 인한 Item Bag 데이터 차감 하기
					if (State_Script.Bakup_Equip_L_Weapon != "-1_null")
					{
						StaticFunction.ItemInsertOk(State_Script.Bakup_Equip_L_Weapon, "WeaponData", -1, 0, -1, false, true);
					}
					No_Button_Phase = "Headgear_Backup";
					break;

				case "Headgear_Backup":
					// 장비를 해제해서 돌아갈 Item Bag 데이터 백업
					if (GameManager.StageHeroArray[State_Script.State_Character_Num, 26] != "-1_null")
					{
						StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 26], "ArmorData", 1, 0, -1, false, false);
					}
					No_Button_Phase = "Headgear_Minus";
					break;

				case "Headgear_Minus":
					// 장비 탈착으로 인한 Item Bag 데이터 차감 하기
					if (State_Script.Bakup_Equip_Headgear != "-1_null")
					{
						StaticFunction.ItemInsertOk(State_Script.Bakup_Equip_Headgear, "ArmorData", -1, 0, -1, false, true);
					}
					No_Button_Phase = "Armor_Backup";
					break;

				case "Armor_Backup":
					// 장비를 해제해서 돌아갈 Item Bag 데이터 백업
					if (GameManager.StageHeroArray[State_Script.State_Character_Num, 27] != "-1_null")
					{
						StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 27], "ArmorData", 1, 0, -1, false, false);
					}
					No_Button_Phase = "Armor_Minus";
					break;

				case "Armor_Minus":
					// 장비 탈착으로 인한 Item Bag 데이터 차감 하기
					if (State_Script.Bakup_Equip_Armor != "-1_null")
					{
						StaticFunction.ItemInsertOk(State_Script.Bakup_Equip_Armor, "ArmorData", -1, 0, -1, false, true);
					}
					No_Button_Phase = "Accessory_Backup";
					break;

				case "Accessory_Backup":
					// 장비를 해제해서 돌아갈 Item Bag 데이터 백업
					if (State_Script.State_Character_Type == "hero")
					{
						if (GameManager.StageHeroArray[State_Script.State_Character_Num, 28] != "-1_null")
						{
							StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 28], "ArmorData", 1, 0, -1, false, false);
						}
					}
					else if (State_Script.State_Character_Type == "friend")
					{
						// For a friend, this step is also skipped when the accessory backup is
						// "false", matching the extra guard in Accessory_Minus.
						if (GameManager.StageFriendArray[State_Script.State_Character_Num, 63] != "-1_null" && State_Script.Bakup_Equip_Accessory != "false")
						{
							StaticFunction.ItemInsertOk(GameManager.StageFriendArray[State_Script.State_Character_Num, 63], "ArmorData", 1, 0, -1, false, false);
						}
					}
					No_Button_Phase = "Accessory_Minus";
					break;

				case "Accessory_Minus":
					// 장비 탈착으로 인한 Item Bag 데이터 차감 하기
					if (State_Script.Bakup_Equip_Accessory != "-1_null" && State_Script.Bakup_Equip_Accessory != "false")
					{
						StaticFunction.ItemInsertOk(State_Script.Bakup_Equip_Accessory, "ArmorData", -1, 0, -1, false, true);
					}
					No_Button_Phase = "DataBackup";
					break;

				// The backed-up slots are put back into the row before recalculation, so the stats
				// are computed from them. The saved Hp and Mp are written afterwards, so the
				// backup values end up in columns 7 and 8 whatever the calculation wrote there.
				case "DataBackup":
					if (State_Script.State_Character_Type == "hero")
					{
						// 캐릭터 장비 데이터 초기화
						GameManager.StageHeroArray[State_Script.State_Character_Num, 24] = State_Script.Bakup_Equip_R_Weapon;
						GameManager.StageHeroArray[State_Script.State_Character_Num, 25] = State_Script.Bakup_Equip_L_Weapon;
						GameManager.StageHeroArray[State_Script.State_Character_Num, 26] = State_Script.Bakup_Equip_Headgear;
						GameManager.StageHeroArray[State_Script.State_Character_Num, 27] = State_Script.Bakup_Equip_Armor;
						GameManager.StageHeroArray[State_Script.State_Character_Num, 28] = State_Script.Bakup_Equip_Accessory;

						// Hp, Mp를 제외한 모든 스테이터스를 재계산 한다.
						GameManager.HeroCalculation(State_Script.State_Character_Num, false, false, null);

						GameManager.StageHeroArray[State_Script.State_Character_Num, 7] = State_Script.Bakup_Hp;
						GameManager.StageHeroArray[State_Script.State_Character_Num, 8] = State_Script.Bakup_Mp;
					}
					else if (State_Script.State_Character_Type == "friend")
					{
						// 캐릭터 장비 데이터 초기화
						GameManager.StageFriendArray[State_Script.State_Character_Num, 63] = State_Script.Bakup_Equip_Accessory;

						GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, false, false);

						// 체력을 회복하지 않는다
						GameManager.StageFriendArray[State_Script.State_Character_Num, 7] = State_Script.Bakup_Hp;
						GameManager.StageFriendArray[State_Script.State_Character_Num, 8] = State_Script.Bakup_Mp;
					}
					No_Button_Phase = "Close";
					break;

				// Clears the status cursor and closes an item detail view opened from the State
				// source. It then runs the follow-up named by Equip_MessageType; unlike
				// Yes_Button, it doesn't reset ConditionIconPageNum.
				case "Close":
					Inventory_UI.Inven_Cursor("State", -1, -1);
					if (Inventory_UI.Now_Detail_View_Source == "State")
					{
						Inventory_UI.Now_Detail_View_Source = null;
						Item_View.CloseButton();
					}

					switch (Equip_MessageType)
					{
						case "State_ChangeButton_Click":
						if (State_Script.State_Character_Type == "hero")
							Inventory_UI.StateNextHeroSearch();
						else
							Inventory_UI.StateNextFriendSearch();
						break;

						case "Ally_ChangeButton_Click": GameManager.GUI__NextHeroFriendButton();break;

						case "State_Close_Button":
						GameManager.NowStateOn = false;
						Inventory_UI.Static_State_UI.SetActive(false);
						GameManager.SystemButton_interactable(true);
						break;

						// Switches the status screen to the clicked hero and snapshots its five
						// equipment slots and its Hp and Mp. A later No can then revert to exactly
						// this state.
						case "Hero_Click":
						State_Script.State_Character_Num = GameManager.ClickHeroCheckInt;
						State_Script.State_Character_Type = "hero";
						State_Script.Bakup_Equip_R_Weapon = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
						State_Script.Bakup_Equip_L_Weapon = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
						State_Script.Bakup_Equip_Headgear = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
						State_Script.Bakup_Equip_Armor = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
						State_Script.Bakup_Equip_Accessory = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];
						State_Script.Bakup_Hp = GameManager.StageHeroArray[State_Script.State_Character_Num, 7];
						State_Script.Bakup_Mp = GameManager.StageHeroArray[State_Script.State_Character_Num, 8];
						State_Script.Data_Start = true;
						break;

						// Enemy targets take no equipment or Hp snapshot.
						case "Enemy_Click":
						State_Script.State_Character_Num = GameManager.ClickTargetCheckInt;
						State_Script.State_Character_Type = "enemy";
						State_Script.Data_Start = true;
						break;

						case "Friend_Click":
						State_Script.State_Character_Num = GameManager.ClickTargetCheckInt;
						State_Script.State_Character_Type = "friend";
						State_Script.Bakup_Equip_Accessory = GameManager.StageFriendArray[State_Script.State_Character_Num, 63];
						State_Script.Bakup_Hp = GameManager.StageFriendArray[State_Script.State_Character_Num, 7];
						State_Script.Bakup_Mp = GameManager.StageFriendArray[State_Script.State_Character_Num, 8];
						State_Script.Data_Start = true;
						break;

						case "guideTile_Click":
						GameManager.NowStateOn = false;
						Inventory_UI.Static_State_UI.SetActive(false);
						GameManager.SystemButton_interactable(true);
						break;
					} // End of the switch (Equip_MessageType) {}

					// The skill block and the phase fields are cleared before Destroy. Since the
					// object is removed at the end of the frame, no later Update runs this
					// sequence again.
					GameManager.Stage_Skill_Block = false;

					No_Button_Phase = null;
					No_Button_On = false;

					Destroy (this.gameObject);
					break;
			} // End of the switch (No_Button_Phase) {}
		} // End of the if (No_Button_On == true) {}
	}

	/// <summary>
	/// Only arms the sequence; all data changes happen in later Update calls.
	/// </summary>
	public void No_Button ()
	{
		if (No_Button_On == false)
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click); // 메뉴 리스트에서 잘못 눌렀을 경우 재생되는 사운드

			No_Button_Phase = "Start";
			No_Button_On = true;
		}
	}
	
	/// <summary>
	/// Closes the box without changing any equipment, item or status data.
	/// </summary>
	public void Cancel_Button ()
	{
		if (No_Button_On == false)
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click); // 메뉴 리스트에서 잘못 눌렀을 경우 재생되는 사운드

			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// Tapping the background closes the box only in the layout shown when Button_Count is 3.
	/// </summary>
	public void Background_Cancel_Button ()
	{
		if (No_Button_On == false && Button_Count == 3)
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click); // 메뉴 리스트에서 잘못 눌렀을 경우 재생되는 사운드

			Destroy (this.gameObject);
		}
	}
	
	public void Yes_Button ()
	{
		if (No_Button_On == false)
		{
			if (Inventory_UI.Now_Detail_View_Source == "State")
			{
				Inventory_UI.Now_Detail_View_Source = null;
				Item_View.CloseButton();
			}
			StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck); // 메뉴 리스트 클릭 했을 경우 재생되는 사운드

			// For a hero, columns 24 to 28 are copied into the saved sheet row. That row's index
			// is column 0 parsed as an integer, and int.Parse throws if the column isn't a number.
			if (State_Script.State_Character_Type == "hero")
			{
				// 장비를 착용하였을 경우의 데이터 처리

				// 저장된 영구 데이터에도 이 데이터를 수정
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 26] = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 27] = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 28] = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];

				// Hp, Mp를 제외한 모든 스테이터스를 재계산 한다.
				GameManager.HeroCalculation(State_Script.State_Character_Num, false, false, null);

				// Spends one action point, and once the current count passes the full count,
				// column 40 becomes "false". Example: with a full count of 2 and a current count
				// of 2 before the click, the count rises to 3; since 2 < 3, column 40 is set.
				GameManager.StageHeroActionNowPoint[State_Script.State_Character_Num] ++;
				if (GameManager.StageHeroActionFullPoint[State_Script.State_Character_Num] < GameManager.StageHeroActionNowPoint[State_Script.State_Character_Num])
					GameManager.StageHeroArray[State_Script.State_Character_Num, 40] = "false";

				// Only the value "return" is reset; any other value in column 39 is kept.
				if (GameManager.StageHeroArray[State_Script.State_Character_Num, 39] == "return")
					GameManager.StageHeroArray[State_Script.State_Character_Num, 39] = "false";

				// Clamps Hp to column 50 and Mp to column 51 after recalculation. For example, Hp
				// "120" with column 50 at "100" becomes "100". Both values are compared as parsed
				// integers, not as strings.
				if (int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 7]) > int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 50]))
					GameManager.StageHeroArray[State_Script.State_Character_Num, 7] = GameManager.StageHeroArray[State_Script.State_Character_Num, 50];
				
				if (int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 8]) > int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 51]))
					GameManager.StageHeroArray[State_Script.State_Character_Num, 8] = GameManager.StageHeroArray[State_Script.State_Character_Num, 51];

				GameManager.CharacterWACal("hero", State_Script.State_Character_Num);
				GameManager.CreatPlayerButton("hero", State_Script.State_Character_Num, GameManager.FirstClik);
			}
			else if (State_Script.State_Character_Type == "friend")
			{
				// Nothing is copied to a saved sheet for a friend. Columns 40 and 46 are set to
				// "false" on every Yes, and Hp and Mp are clamped to columns 47 and 48.
				GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, false, false);

				GameManager.StageFriendArray[State_Script.State_Character_Num, 40] = "false";
				GameManager.StageFriendArray[State_Script.State_Character_Num, 46] = "false";

				if (int.Parse(GameManager.StageFriendArray[State_Script.State_Character_Num, 7]) > int.Parse(GameManager.StageFriendArray[State_Script.State_Character_Num, 47]))
					GameManager.StageFriendArray[State_Script.State_Character_Num, 7] = GameManager.StageFriendArray[State_Script.State_Character_Num, 47];
				
				if (int.Parse(GameManager.StageFriendArray[State_Script.State_Character_Num, 8]) > int.Parse(GameManager.StageFriendArray[State_Script.State_Character_Num, 48]))
					GameManager.StageFriendArray[State_Script.State_Character_Num, 8] = GameManager.StageFriendArray[State_Script.State_Character_Num, 48];

				GameManager.CharacterWACal("friend", State_Script.State_Character_Num);
				GameManager.CreatPlayerButton("friend", State_Script.State_Character_Num, GameManager.FirstClik);
			}

			// The follow-up runs only for the hero and friend types. For any other type, Yes just
			// clears the skill block and closes.
			if (State_Script.State_Character_Type == "hero" || State_Script.State_Character_Type == "friend")
			{
				switch (Equip_MessageType)
				{
					case "State_ChangeButton_Click":
					if (State_Script.State_Character_Type == "hero")
						Inventory_UI.StateNextHeroSearch();
					else if (State_Script.State_Character_Type == "friend")
						Inventory_UI.StateNextFriendSearch();
					break;

					case "Ally_ChangeButton_Click": GameManager.GUI__NextHeroFriendButton();break;

					// Hides the status screen. If the hero's column 39 or 63 (for a friend, column
					// 39 or 45) is "false", Insert_Touch_Ok is turned off and an alive-character
					// search is requested.
					case "State_Close_Button":
					GameManager.NowStateOn = false;

					if (State_Script.State_Character_Type == "hero")
					{
						if (GameManager.StageHeroArray[State_Script.State_Character_Num, 39] == "false" || GameManager.StageHeroArray[State_Script.State_Character_Num, 63] == "false")
						{
							StaticDataSheet.Insert_Touch_Ok = false; // List Touch 허용
							GameManager.AliveCharacterSearch_Do = true;
						}
					}

					if (State_Script.State_Character_Type == "friend")
					{
						if (GameManager.StageFriendArray[State_Script.State_Character_Num, 39] == "false" || GameManager.StageFriendArray[State_Script.State_Character_Num, 45] == "false")
						{
							StaticDataSheet.Insert_Touch_Ok = false; // List Touch 허용
							GameManager.AliveCharacterSearch_Do = true;
						}
					}

					State_Script.ConditionIconPageNum = 0;
					Inventory_UI.Inven_Cursor("State", -1, -1);
					Inventory_UI.Static_State_UI.SetActive(false);
					GameManager.SystemButton_interactable(true);
					// The left portrait is redrawn only while TurnPhase is "hero".
					if (GameManager.TurnPhase == "hero")
						GameManager.GUI_Draw_LeftFace("hero", State_Script.State_Character_Num, false);
					break;

					// Takes the same snapshot as the Close step of the revert sequence, and also
					// resets the cursor and sets the condition page back to 0.
					case "Hero_Click":
					Inventory_UI.Inven_Cursor("State", -1, -1);
					State_Script.State_Character_Num = GameManager.ClickHeroCheckInt;
					State_Script.State_Character_Type = "hero";
					State_Script.Bakup_Equip_R_Weapon = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
					State_Script.Bakup_Equip_L_Weapon = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
					State_Script.Bakup_Equip_Headgear = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
					State_Script.Bakup_Equip_Armor = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
					State_Script.Bakup_Equip_Accessory = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];
					State_Script.Bakup_Hp = GameManager.StageHeroArray[State_Script.State_Character_Num, 7];
					State_Script.Bakup_Mp = GameManager.StageHeroArray[State_Script.State_Character_Num, 8];
					State_Script.ConditionIconPageNum = 0;
					State_Script.Data_Start = true;
					break;

					case "Enemy_Click":
					Inventory_UI.Inven_Cursor("State", -1, -1);
					State_Script.State_Character_Num = GameManager.ClickTargetCheckInt;
					State_Script.State_Character_Type = "enemy";
					State_Script.ConditionIconPageNum = 0;
					State_Script.Data_Start = true;
					break;

					case "Friend_Click":
					Inventory_UI.Inven_Cursor("State", -1, -1);
					State_Script.State_Character_Num = GameManager.ClickTargetCheckInt;
					State_Script.State_Character_Type = "friend";
					State_Script.Bakup_Equip_Accessory = GameManager.StageFriendArray[State_Script.State_Character_Num, 63];
					State_Script.Bakup_Hp = GameManager.StageFriendArray[State_Script.State_Character_Num, 7];
					State_Script.Bakup_Mp = GameManager.StageFriendArray[State_Script.State_Character_Num, 8];
					State_Script.ConditionIconPageNum = 0;
					State_Script.Data_Start = true;
					break;

					case "guideTile_Click":
					GameManager.NowStateOn = false;
					Inventory_UI.Inven_Cursor("State", -1, -1);
					State_Script.ConditionIconPageNum = 0;
					Inventory_UI.Static_State_UI.SetActive(false);
					GameManager.SystemButton_interactable(true);
					break;
				} // End of the switch (Equip_MessageType) {}
			} // End of the if (State_Script.State_Character_Type == "hero" || State_Script.State_Character_Type == "friend") {}

			// Runs after every Yes, whatever the character type.
			GameManager.Stage_Skill_Block = false;
			Destroy (this.gameObject);
		} // End of the if (No_Button_On == false) {}
	}
}

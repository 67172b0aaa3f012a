/*
 * Prepares the action UI for the character that has just been selected. It records which character
 * (type and index) the move, skill, item and auto-skill systems act on, and shows or hides the
 * move, next-player and next-turn buttons. It then fills the shared Skill_UI_Data display table
 * and the SkillUseHMA cost table from StageHeroArray, StageFriendArray or StageEnemyArray by fixed
 * column indices, so all three branches rely on those sheets keeping their column layout.
 * Skill_Bar_Script.Data_Start is raised only after every table entry is written.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {
	/// <summary>
	/// CharacterType is expected to be "hero", "friend" or "enemy"; any other value skips all three
	/// branches, and the later steps use whatever SkillArrayString is already stored.
	/// </summary>
	public static void CreatPlayerButton(string CharacterType, int CharacterNum, string CPB_Turn_Phase)
	{
		PlayerButtonType = CharacterType;
		PlayerButtonInt = CharacterNum;
		print("CreatPlayerButton");
		print("CharacterNum" + CharacterNum);
		// The same character is copied into the skill, item-view and auto-skill selectors, so
		// these systems all point at the character chosen here.
		Skill_Use_Array = CharacterType;
		Skill_Use_Int = CharacterNum;
		ItemView_Character_Use_Array = Skill_Use_Array;
		ItemView_Character_Use_Int = Skill_Use_Int;
		Auto_Skill_From_Type = CharacterType;
		Auto_Skill_From_Num = CharacterNum;
		// During the AI part the system, next-player and next-turn buttons are left as they are.
		if (CPB_Turn_Phase != "AIPart")
		{
			Static_System_Button.SetActive(true);
			Static_NextPlayer_Button.SetActive(true);
			Static_NextTurn_Button.SetActive(true);
		}
		// Clears the skill-targeting state left by the previously selected character.
		SkillButton_On = false;
		Arraw_On = null;

		if (CharacterType == "hero")
		{
			Static_Move_Button.SetActive(true);
			MoveButton_Setting();
			SkillSelectNum = -1;
			// Column 45 holds the selected passive skill id; the backup and check copies start
			// equal to it.
			Passive_SkillSelectNum = int.Parse(StageHeroArray[CharacterNum, 45]);
			Passive_SkillSelectNum_Backup = Passive_SkillSelectNum;
			PassiveSkillSelectCheckInt = Passive_SkillSelectNum;
			SkillSelectCheckInt = -1;
			PassiveSkill_OK = false;
			// Column 18 lists the hero's skill ids separated by '_', where "Shop" marks the shop
			// button and "-1" an empty slot.
			SkillArrayString = StageHeroArray[CharacterNum, 18].Split('_');
			SkillArrayString_U = new int[SkillArrayString.Length];

			// A hero cannot move when column 39 or 63 is "false" or column 39 is "return", and
			// cannot act when column 40 or 64 is "false"; only when both hold does the next-turn
			// button switch to the enemy-turn style through NextTurnButtonSetting, otherwise it
			// shows the defense-turn sprite.
			bool heroCannotMove = StageHeroArray[CharacterNum, 39] == "false" || StageHeroArray[CharacterNum, 63] == "false" || StageHeroArray[CharacterNum, 39] == "return";
			bool heroCannotAct = StageHeroArray[CharacterNum, 40] == "false" || StageHeroArray[CharacterNum, 64] == "false";
			if (heroCannotMove && heroCannotAct)
			{
				EnemyTurnButton_Type = true;
				NextTurnButtonSetting();
			}
			else
			{
				EnemyTurnButton_Type = false;
				Static_NextTurn_Button.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/B6_NewButton/DefenseTurnButton");
			}

			// Unlike the check above, "return" in column 39 still shows as movable here.
			if (StageHeroArray[CharacterNum, 39] == "false" || StageHeroArray[CharacterNum, 63] == "false")
				MoveViewData[0] = "false";
			else
				MoveViewData[0] = "true";

			// MoveCal is column 58 minus column 15: values 5 and 3 give "5(+2) " followed by text
			// 408, 2 and 3 give "2(-1) ", and equal values give no bracket.
			MoveCal = int.Parse(StageHeroArray[CharacterNum, 58]) - int.Parse(StageHeroArray[CharacterNum, 15]);
			if (MoveCal == 0)
				MoveViewData[1] = StageHeroArray[CharacterNum, 58] + " " + StaticData.MessageBoxStringArray[408];
			else if (MoveCal > 0)
				MoveViewData[1] = StageHeroArray[CharacterNum, 58] + "(+" + MoveCal.ToString() + ") " + StaticData.MessageBoxStringArray[408];
			else
				MoveViewData[1] = StageHeroArray[CharacterNum, 58] + "(" + MoveCal.ToString() + ") " + StaticData.MessageBoxStringArray[408];

			// Column 0 of Skill_UI_Data gets the raw id; "Shop" becomes -777 in
			// SkillArrayString_U, so later steps can tell it from real ids (0 or more) and empty
			// slots (-1). The name and description come from SkillStringArray at the index in
			// SkillData column 1 and the index after it.
			for (Skill_i = 0; Skill_i < SkillArrayString.Length; Skill_i++)
			{
				Skill_UI_Data[Skill_i, 0] = SkillArrayString[Skill_i];
				if (SkillArrayString[Skill_i] == "Shop")
					SkillArrayString_U[Skill_i] = -777;
				else
					SkillArrayString_U[Skill_i] = int.Parse(SkillArrayString[Skill_i]);

				if (SkillArrayString[Skill_i] != "Shop" && SkillArrayString[Skill_i] != "-1")
				{
					int skillNameIndex = int.Parse(SkillDataSheet.SkillData[SkillArrayString_U[Skill_i], 1]);
					Skill_UI_Data[Skill_i, 3] = StaticData.SkillStringArray[skillNameIndex];
					Skill_UI_Data[Skill_i, 6] = StaticData.SkillStringArray[skillNameIndex + 1];
					// A skill whose SkillData column 30 is "true" switches the hero to the passive
					// layout.
					if (SkillArrayString_U[Skill_i] >= 0 && SkillDataSheet.SkillData[SkillArrayString_U[Skill_i], 30] == "true")
						PassiveSkill_OK = true;
				}
			}
			Static_Skill_Bar.SetActive(true);

			bool heroCanAct = StageHeroArray[CharacterNum, 40] == "true" && StageHeroArray[CharacterNum, 64] == "true";
			// Slot 10 is the item or shop slot: column 85 other than "false" makes it a shop, and
			// it is enabled only when columns 40 and 64 are both "true".
			if (StageHeroArray[CharacterNum, 85] != "false")
				Skill_UI_Data[10, 1] = "Shop";
			else
				Skill_UI_Data[10, 1] = "Item";
			Skill_UI_Data[10, 2] = heroCanAct ? "true" : "false";

			if (PassiveSkill_OK)
			{
				// Now_PassiveNum becomes the slot, among 0 to 2, whose id equals the selected
				// passive; if none matches, it keeps its earlier value.
				for (Skill_i = 0; Skill_i < 3; Skill_i++)
				{
					if (Passive_SkillSelectNum.ToString() == Skill_UI_Data[Skill_i, 0])
					{
						Skill_Bar_Script.Now_PassiveNum = Skill_i;
						print("PassiveSkill_OK" + Skill_Bar_Script.Now_PassiveNum.ToString());
					}
				}
				// With a passive present, slots 0 to 2 are passives and active skills start at
				// slot 3. Return_PassiveNum is slot 1 when the passive is in slot 0, else slot 0,
				// and Temp_PassiveNum is the remaining slot; e.g. Now 2 gives Return 0 and Temp 1.
				UseSkillButton_UI_Start = 3;
				if (Skill_Bar_Script.Now_PassiveNum == 0)
					Skill_Bar_Script.Return_PassiveNum = 1;
				else
					Skill_Bar_Script.Return_PassiveNum = 0;
				for (Skill_i = 0; Skill_i < 3; Skill_i++)
				{
					if (Skill_Bar_Script.Now_PassiveNum != Skill_i && Skill_Bar_Script.Return_PassiveNum != Skill_i)
						Skill_Bar_Script.Temp_PassiveNum = Skill_i;
				}
				print("Now_PassiveNum" + Skill_Bar_Script.Now_PassiveNum);
				print("Return_PassiveNum" + Skill_Bar_Script.Return_PassiveNum);
				print("Temp_PassiveNum" + Skill_Bar_Script.Temp_PassiveNum);
			}
			else
			{
				UseSkillButton_UI_Start = 0;
			}
			ItemUseButton_Ok = heroCanAct;
		}
		else if (CharacterType == "friend")
		{
			ItemUseButton_Ok = false;
			// Friends and enemies show the move button only in the hero phase; Button_Type is
			// "false" when column 39 or 45 says the unit cannot move, otherwise "AI".
			Static_Move_Button.SetActive(TurnPhase == "hero");
			SkillSelectNum = -1;
			Static_Skill_Bar.SetActive(true);

			bool friendCannotMove = StageFriendArray[CharacterNum, 39] == "false" || StageFriendArray[CharacterNum, 45] == "false";
			MoveButton_Script.Button_Type = friendCannotMove ? "false" : "AI";
			// The enemy-turn style is used only when the friend can neither move nor act (column
			// 40 or 46 "false").
			if (friendCannotMove && (StageFriendArray[CharacterNum, 40] == "false" || StageFriendArray[CharacterNum, 46] == "false"))
			{
				EnemyTurnButton_Type = true;
				NextTurnButtonSetting();
			}
			else
			{
				EnemyTurnButton_Type = false;
				Static_NextTurn_Button.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/B6_NewButton/DefenseTurnButton");
			}
			MoveViewData[0] = friendCannotMove ? "false" : "true";

			MoveCal = int.Parse(StageFriendArray[CharacterNum, 49]) - int.Parse(StageFriendArray[CharacterNum, 15]);
			if (MoveCal == 0)
				MoveViewData[1] = StageFriendArray[CharacterNum, 49] + " " + StaticData.MessageBoxStringArray[408];
			else if (MoveCal > 0)
				MoveViewData[1] = StageFriendArray[CharacterNum, 49] + "(+" + MoveCal.ToString() + ") " + StaticData.MessageBoxStringArray[408];
			else
				MoveViewData[1] = StageFriendArray[CharacterNum, 49] + "(" + MoveCal.ToString() + ") " + StaticData.MessageBoxStringArray[408];

			PassiveSkill_OK = false;
			UseSkillButton_UI_Start = 0;
			// A friend whose column 29 is "MagicKali" gets the fixed list of skill 119 and three
			// empty slots instead of column 30.
			if (StageFriendArray[CharacterNum, 29] == "MagicKali")
				SkillArrayString = "119_-1_-1_-1".Split('_');
			else
				SkillArrayString = StageFriendArray[CharacterNum, 30].Split('_');
			SkillArrayString_U = new int[SkillArrayString.Length];

			// Friend and enemy bars cover ten slots; slots past the list get "-1" in column 0, so
			// they read as empty rather than keeping the previous character's ids.
			for (Skill_i = 0; Skill_i < 10; Skill_i++)
			{
				if (Skill_i < SkillArrayString.Length)
				{
					Skill_UI_Data[Skill_i, 0] = SkillArrayString[Skill_i];
					if (SkillArrayString[Skill_i] == "Shop")
						SkillArrayString_U[Skill_i] = -777;
					else
						SkillArrayString_U[Skill_i] = int.Parse(SkillArrayString[Skill_i]);

					if (SkillArrayString[Skill_i] != "-1")
					{
						int skillNameIndex = int.Parse(SkillDataSheet.SkillData[int.Parse(SkillArrayString[Skill_i]), 1]);
						Skill_UI_Data[Skill_i, 3] = StaticData.SkillStringArray[skillNameIndex];
						Skill_UI_Data[Skill_i, 6] = StaticData.SkillStringArray[skillNameIndex + 1];
					}
				}
				else
				{
					Skill_UI_Data[Skill_i, 0] = "-1";
				}
			}
			Skill_UI_Data[10, 1] = "Item";
		}
		else if (CharacterType == "enemy")
		{
			ItemUseButton_Ok = false;
			Static_Move_Button.SetActive(TurnPhase == "hero");
			Static_Skill_Bar.SetActive(true);

			bool enemyCannotMove = StageEnemyArray[CharacterNum, 39] == "false" || StageEnemyArray[CharacterNum, 45] == "false";
			MoveButton_Script.Button_Type = enemyCannotMove ? "false" : "AI";
			// Enemies always get the enemy-turn style of the next-turn button, whatever their move
			// or action state.
			EnemyTurnButton_Type = true;
			NextTurnButtonSetting();
			MoveViewData[0] = enemyCannotMove ? "false" : "true";

			MoveCal = int.Parse(StageEnemyArray[CharacterNum, 49]) - int.Parse(StageEnemyArray[CharacterNum, 15]);
			if (MoveCal == 0)
				MoveViewData[1] = StageEnemyArray[CharacterNum, 49] + " " + StaticData.MessageBoxStringArray[408];
			else if (MoveCal > 0)
				MoveViewData[1] = StageEnemyArray[CharacterNum, 49] + "(+" + MoveCal.ToString() + ") " + StaticData.MessageBoxStringArray[408];
			else
				MoveViewData[1] = StageEnemyArray[CharacterNum, 49] + "(" + MoveCal.ToString() + ") " + StaticData.MessageBoxStringArray[408];

			PassiveSkill_OK = false;
			UseSkillButton_UI_Start = 0;
			SkillArrayString = StageEnemyArray[CharacterNum, 30].Split('_');
			SkillArrayString_U = new int[SkillArrayString.Length];

			for (Skill_i = 0; Skill_i < 10; Skill_i++)
			{
				if (Skill_i < SkillArrayString.Length)
				{
					Skill_UI_Data[Skill_i, 0] = SkillArrayString[Skill_i];
					// Enemy ids are parsed directly, with no "Shop" case.
					SkillArrayString_U[Skill_i] = int.Parse(SkillArrayString[Skill_i]);

					if (SkillArrayString[Skill_i] != "-1")
					{
						int skillNameIndex = int.Parse(SkillDataSheet.SkillData[int.Parse(SkillArrayString[Skill_i]), 1]);
						Skill_UI_Data[Skill_i, 3] = StaticData.SkillStringArray[skillNameIndex];
						Skill_UI_Data[Skill_i, 6] = StaticData.SkillStringArray[skillNameIndex + 1];
					}
				}
				else
				{
					Skill_UI_Data[Skill_i, 0] = "-1";
				}
			}
		}

		// One cost row per listed skill, indexed like the Skill_UI_Data slots; a new array, so
		// every cell starts at 0.
		SkillUseHMA = new int[SkillArrayString.Length, 5];

		if (CharacterType == "hero")
		{
			// Hero weapons come from the first '_' field of columns 24 (right) and 25 (left); "-1"
			// means no weapon and leaves the type null.
			SkillUseWeaponDummy = StageHeroArray[CharacterNum, 24].Split('_');
			if (SkillUseWeaponDummy[0] == "-1")
				SkillUseRight_WeaponType = null;
			else
				SkillUseRight_WeaponType = InventoryDataSheet.WeaponData[int.Parse(SkillUseWeaponDummy[0]), 4];
			SkillUseWeaponDummy = StageHeroArray[CharacterNum, 25].Split('_');
			if (SkillUseWeaponDummy[0] == "-1")
				SkillUseLeft_WeaponType = null;
			else
				SkillUseLeft_WeaponType = InventoryDataSheet.WeaponData[int.Parse(SkillUseWeaponDummy[0]), 4];
			Skill_Cal_MaxHP = int.Parse(StageHeroArray[CharacterNum, 50]);
			Skill_Cal_MaxMP = int.Parse(StageHeroArray[CharacterNum, 51]);
			Skill_Cal_Sale = int.Parse(StageHeroArray[CharacterNum, 30]);
			Skill_Cal_ManaDefense = StageHeroArray[CharacterNum, 77];
			Skill_Cal_Level = int.Parse(StageHeroArray[CharacterNum, 6]);
			Skill_Cal_NormalAttackType = StageHeroArray[CharacterNum, 69];
			Skill_Cal_HP = int.Parse(StageHeroArray[CharacterNum, 7]);
			Skill_Cal_MP = int.Parse(StageHeroArray[CharacterNum, 8]);
			Skill_Cal_TP = int.Parse(StageHeroArray[CharacterNum, 87]);
			Skill_Cal_CharacterActionTurn = StageHeroArray[CharacterNum, 40];
			Skill_Cal_CharacterActionTurnBuff = StageHeroArray[CharacterNum, 64];
		}
		else if (CharacterType == "enemy")
		{
			// Enemies and friends keep both weapons in column 57 as right_left, so field 0 is the
			// right hand and field 1 the left.
			SkillUseWeaponDummy = StageEnemyArray[CharacterNum, 57].Split('_');
			if (SkillUseWeaponDummy[0] == "-1")
				SkillUseRight_WeaponType = null;
			else
				SkillUseRight_WeaponType = InventoryDataSheet.WeaponData[int.Parse(SkillUseWeaponDummy[0]), 4];
			if (SkillUseWeaponDummy[1] == "-1")
				SkillUseLeft_WeaponType = null;
			else
				SkillUseLeft_WeaponType = InventoryDataSheet.WeaponData[int.Parse(SkillUseWeaponDummy[1]), 4];
			Skill_Cal_MaxHP = int.Parse(StageEnemyArray[CharacterNum, 47]);
			Skill_Cal_MaxMP = int.Parse(StageEnemyArray[CharacterNum, 48]);
			// Sale discount and TP come only from heroes; enemies and friends use 0, so their
			// costs are never discounted and any TP cost fails the TP check.
			Skill_Cal_Sale = 0;
			Skill_Cal_ManaDefense = StageEnemyArray[CharacterNum, 66];
			Skill_Cal_Level = int.Parse(StageEnemyArray[CharacterNum, 6]);
			// The normal attack type is taken from the first column of Enemy_NormalAttack for this
			// enemy.
			Skill_Cal_NormalAttackType = Enemy_NormalAttack[CharacterNum, 0].ToString();
			Skill_Cal_HP = int.Parse(StageEnemyArray[CharacterNum, 7]);
			Skill_Cal_MP = int.Parse(StageEnemyArray[CharacterNum, 8]);
			Skill_Cal_TP = 0;
			Skill_Cal_CharacterActionTurn = StageEnemyArray[CharacterNum, 40];
			Skill_Cal_CharacterActionTurnBuff = StageEnemyArray[CharacterNum, 46];
		}
		else if (CharacterType == "friend")
		{
			SkillUseWeaponDummy = StageFriendArray[CharacterNum, 57].Split('_');
			if (SkillUseWeaponDummy[0] == "-1")
				SkillUseRight_WeaponType = null;
			else
				SkillUseRight_WeaponType = InventoryDataSheet.WeaponData[int.Parse(SkillUseWeaponDummy[0]), 4];
			if (SkillUseWeaponDummy[1] == "-1")
				SkillUseLeft_WeaponType = null;
			else
				SkillUseLeft_WeaponType = InventoryDataSheet.WeaponData[int.Parse(SkillUseWeaponDummy[1]), 4];
			Skill_Cal_MaxHP = int.Parse(StageFriendArray[CharacterNum, 47]);
			Skill_Cal_MaxMP = int.Parse(StageFriendArray[CharacterNum, 48]);
			Skill_Cal_Sale = 0;
			Skill_Cal_ManaDefense = StageFriendArray[CharacterNum, 66];
			Skill_Cal_Level = int.Parse(StageFriendArray[CharacterNum, 6]);
			Skill_Cal_NormalAttackType = Friend_NormalAttack[CharacterNum, 0].ToString();
			Skill_Cal_HP = int.Parse(StageFriendArray[CharacterNum, 7]);
			Skill_Cal_MP = int.Parse(StageFriendArray[CharacterNum, 8]);
			Skill_Cal_TP = 0;
			Skill_Cal_CharacterActionTurn = StageFriendArray[CharacterNum, 40];
			Skill_Cal_CharacterActionTurnBuff = StageFriendArray[CharacterNum, 46];
		}

		// Passive slots are skipped here and filled after the loop; On_Skill starts true for each
		// slot and any failed check clears it.
		for (Skill_i = UseSkillButton_UI_Start; Skill_i < SkillArrayString.Length; Skill_i++)
		{
			On_Skill = true;
			int skillNum = SkillArrayString_U[Skill_i];

			// 스킬 사용 비용 계산 (0:HP, 1:MP, 2:HP+MP, 3:Gold, 4:TP)
			if (skillNum >= 0)
			{
				Skill_UI_Data[Skill_i, 12] = "Active";
				Skill_UI_Data[Skill_i, 10] = SkillDataSheet.SkillData[skillNum, 22];

				// Columns 15, 16 and 17 choose a percent ("1") or a flat ("0") cost for HP, MP and
				// HP+MP, with amounts in 19, 20 and 21; e.g. 10 percent of 250 max HP gives 25.
				// Any other flag leaves the cell at 0.
				if (SkillDataSheet.SkillData[skillNum, 15] == "1")
					SkillUseHMA[Skill_i, 0] = (int)Mathf.Round(Skill_Cal_MaxHP * int.Parse(SkillDataSheet.SkillData[skillNum, 19]) * 0.01f);
				else if (SkillDataSheet.SkillData[skillNum, 15] == "0")
					SkillUseHMA[Skill_i, 0] = int.Parse(SkillDataSheet.SkillData[skillNum, 19]);

				if (SkillDataSheet.SkillData[skillNum, 16] == "1")
					SkillUseHMA[Skill_i, 1] = (int)Mathf.Round(Skill_Cal_MaxMP * int.Parse(SkillDataSheet.SkillData[skillNum, 20]) * 0.01f);
				else if (SkillDataSheet.SkillData[skillNum, 16] == "0")
					SkillUseHMA[Skill_i, 1] = int.Parse(SkillDataSheet.SkillData[skillNum, 20]);
				// Sale is a percent discount on the MP cost, with the discount rounded up: cost 30
				// and Sale 10 give 30 - ceil(3.0) = 27.
				SkillUseHMA[Skill_i, 1] = SkillUseHMA[Skill_i, 1] - Mathf.CeilToInt(SkillUseHMA[Skill_i, 1] * Skill_Cal_Sale * 0.01f);

				if (SkillDataSheet.SkillData[skillNum, 17] == "1")
					SkillUseHMA[Skill_i, 2] = (int)Mathf.Round((Skill_Cal_MaxHP + Skill_Cal_MaxMP) * int.Parse(SkillDataSheet.SkillData[skillNum, 21]) * 0.01f);
				else if (SkillDataSheet.SkillData[skillNum, 17] == "0")
					SkillUseHMA[Skill_i, 2] = int.Parse(SkillDataSheet.SkillData[skillNum, 21]);
				// The HP+MP cost gets half the Sale rate: cost 40 and Sale 10 give 40 - ceil(2.0)
				// = 38.
				SkillUseHMA[Skill_i, 2] = SkillUseHMA[Skill_i, 2] - Mathf.CeilToInt(SkillUseHMA[Skill_i, 2] * Skill_Cal_Sale * 0.005f);

				SkillUseHMA[Skill_i, 3] = int.Parse(SkillDataSheet.SkillData[skillNum, 37]);
				SkillUseHMA[Skill_i, 4] = int.Parse(SkillDataSheet.SkillData[skillNum, 39]);

				// With ManaDefense, the HP, MP and HP+MP costs are summed, scaled by
				// ManaDefense_UpToMana, truncated and moved wholly into the HP+MP cell; that cell
				// must be written before the other two are cleared.
				if (Skill_Cal_ManaDefense == "true")
				{
					SkillUseHMA[Skill_i, 2] = (int)((SkillUseHMA[Skill_i, 0] + SkillUseHMA[Skill_i, 1] + SkillUseHMA[Skill_i, 2]) * StaticData.ManaDefense_UpToMana);
					SkillUseHMA[Skill_i, 1] = 0;
					SkillUseHMA[Skill_i, 0] = 0;
				}

				Skill_Called = false;
				// Skill_Called is set when a hero whose column 0 equals this skill's column 38 has
				// column 35 "0" or a nonzero SkillUse_ReCall entry; such a skill is later disabled
				// with text 405.
				for (Skill_Called_i = 0; Skill_Called_i < MaxHeroCount; Skill_Called_i++)
				{
					if (SkillDataSheet.SkillData[skillNum, 38] == StageHeroArray[Skill_Called_i, 0])
					{
						if (StageHeroArray[Skill_Called_i, 35] == "0" || SkillUse_ReCall[int.Parse(StageHeroArray[Skill_Called_i, 0])] != 0)
							Skill_Called = true;
					}
				}
			}

			if (skillNum < 0)
			{
				// The shop slot (-777) is enabled only when both action flags are "true"; an empty
				// slot gets icon "false". Negative ids skip the level, cost and attack-type steps.
				if (skillNum == -777)
				{
					Skill_UI_Data[Skill_i, 1] = "Texture/B6_NewButton/ShopButton";
					if (Skill_Cal_CharacterActionTurn == "true" && Skill_Cal_CharacterActionTurnBuff == "true")
					{
						On_Skill = true;
						Skill_UI_Data[Skill_i, 2] = "true";
						Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[405];
					}
					else
					{
						On_Skill = false;
						Skill_UI_Data[Skill_i, 2] = "false";
						Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[404];
					}
				}
				else
				{
					Skill_UI_Data[Skill_i, 1] = "false";
					On_Skill = false;
				}
			}
			else
			{
				// Hero weapon skills show the equipped weapon icon, falling back to icon 7 when
				// HeroUseWeaponIcon is negative; enemy and friend weapon skills use column 0 of
				// the weapon named in column 1 of their normal-attack table.
				string skillIconName = SkillDataSheet.SkillData[skillNum, 0];
				if (CharacterType == "hero")
				{
					if (skillIconName == "Weapon")
					{
						if (HeroUseWeaponIcon[CharacterNum] < 0)
							Skill_UI_Data[Skill_i, 1] = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_7";
						else
							Skill_UI_Data[Skill_i, 1] = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + HeroUseWeaponIcon[CharacterNum].ToString();
					}
					else
						Skill_UI_Data[Skill_i, 1] = "Texture/B4_UI_Ico/Icon_" + skillIconName;
				}
				else if (CharacterType == "enemy")
				{
					if (skillIconName.Contains("Weapon"))
						Skill_UI_Data[Skill_i, 1] = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[Enemy_NormalAttack[CharacterNum, 1], 0];
					else
						Skill_UI_Data[Skill_i, 1] = "Texture/B4_UI_Ico/Icon_" + skillIconName;
				}
				else if (CharacterType == "friend")
				{
					if (skillIconName.Contains("Weapon"))
						Skill_UI_Data[Skill_i, 1] = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[Friend_NormalAttack[CharacterNum, 1], 0];
					else
						Skill_UI_Data[Skill_i, 1] = "Texture/B4_UI_Ico/Icon_" + skillIconName;
				}

				// Skills above the character's level are locked and skip the cost checks; their
				// cost kind and total are left unset.
				int skillLevel = int.Parse(SkillDataSheet.SkillData[skillNum, 2]);
				if (Skill_Cal_Level < skillLevel)
				{
					On_Skill = false;
					Skill_UI_Data[Skill_i, 1] = "Lock";
				}
				else
				{
					// SkillData column 26 "false" means the skill uses the character's normal
					// attack type. Types "0" to "5" map to texts 164 and 166 to 170; any other
					// type keeps the index at -1, so no text is set, and "-1" shows the closed
					// icon with text 201.
					bool normalAttack = SkillDataSheet.SkillData[skillNum, 26] == "false";
					string attackType = normalAttack ? Skill_Cal_NormalAttackType : SkillDataSheet.SkillData[skillNum, 26];
					int attackTextIndex = -1;
					switch (attackType)
					{
						case "0": attackTextIndex = 164; break;
						case "1": attackTextIndex = 166; break;
						case "2": attackTextIndex = 167; break;
						case "3": attackTextIndex = 168; break;
						case "4": attackTextIndex = 169; break;
						case "5": attackTextIndex = 170; break;
					}

					if (normalAttack)
					{
						Skill_UI_Data[Skill_i, 7] = "Texture/B6_NewButton/Skill/AttackTypeIcon_" + attackType;
						if (attackTextIndex >= 0)
							Skill_UI_Data[Skill_i, 8] = StaticData.MessageBoxStringArray[attackTextIndex];
					}
					else if (attackType == "-1")
					{
						Skill_UI_Data[Skill_i, 7] = "Texture/B6_NewButton/Skill/Skill_Close";
						Skill_UI_Data[Skill_i, 8] = StaticData.MessageBoxStringArray[201];
					}
					else if (attackTextIndex >= 0)
					{
						Skill_UI_Data[Skill_i, 7] = "Texture/B6_NewButton/Skill/AttackTypeIcon_" + attackType;
						Skill_UI_Data[Skill_i, 8] = StaticData.MessageBoxStringArray[attackTextIndex];
					}

					// Checks run in this order and the first failure sets the text: wrong weapon
					// (401), too little TP (402), HP cost at or above current HP or HP+MP cost at
					// or above HP plus MP (398), too little MP (399). E.g. HP 20 with HP cost 20
					// fails. A recalled skill (405) or too little gold (403) fails before all of
					// these.
					if (!Skill_Called && StaticData.HeroGold >= SkillUseHMA[Skill_i, 3])
					{
						string needWeaponType = SkillDataSheet.SkillData[skillNum, 22];
						if (needWeaponType != "All" && needWeaponType != SkillUseLeft_WeaponType && needWeaponType != SkillUseRight_WeaponType)
						{
							On_Skill = false;
							Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[401];
						}
						else if (Skill_Cal_TP < SkillUseHMA[Skill_i, 4])
						{
							On_Skill = false;
							Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[402];
						}
						else if (Skill_Cal_HP <= SkillUseHMA[Skill_i, 0] || Skill_Cal_HP + Skill_Cal_MP <= SkillUseHMA[Skill_i, 2])
						{
							On_Skill = false;
							Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[398];
						}
						else if (Skill_Cal_MP < SkillUseHMA[Skill_i, 1])
						{
							On_Skill = false;
							Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[399];
						}
					}
					else
					{
						On_Skill = false;
						if (Skill_Called)
							Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[405];
						else
							Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[403];
					}
				}

				// Losing the action turn overrides any earlier result with text 404.
				if (Skill_Cal_CharacterActionTurn == "false" || Skill_Cal_CharacterActionTurnBuff == "false")
				{
					On_Skill = false;
					Skill_UI_Data[Skill_i, 2] = "false";
					Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[404];
				}

				// Only a slot that passed every check gets text 397; failed slots keep their
				// failure text.
				if (On_Skill)
				{
					Skill_UI_Data[Skill_i, 2] = "true";
					Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[397];
				}
				else
				{
					Skill_UI_Data[Skill_i, 2] = "false";
				}

				// Unlocked non-passive skills get a label from column 40 (values "0" to "6" map to
				// texts 277 to 283) and a cost kind chosen by priority TP, gold, HP+MP, HP, MP;
				// e.g. 5 gold and 10 MP show as "Gold".
				if (Skill_Cal_Level >= skillLevel && SkillDataSheet.SkillData[skillNum, 30] != "true")
				{
					switch (SkillDataSheet.SkillData[skillNum, 40])
					{
						case "0": Skill_UI_Data[Skill_i, 9] = StaticData.MessageBoxStringArray[277]; break;
						case "1": Skill_UI_Data[Skill_i, 9] = StaticData.MessageBoxStringArray[278]; break;
						case "2": Skill_UI_Data[Skill_i, 9] = StaticData.MessageBoxStringArray[279]; break;
						case "3": Skill_UI_Data[Skill_i, 9] = StaticData.MessageBoxStringArray[280]; break;
						case "4": Skill_UI_Data[Skill_i, 9] = StaticData.MessageBoxStringArray[281]; break;
						case "5": Skill_UI_Data[Skill_i, 9] = StaticData.MessageBoxStringArray[282]; break;
						case "6": Skill_UI_Data[Skill_i, 9] = StaticData.MessageBoxStringArray[283]; break;
					}

					if (SkillUseHMA[Skill_i, 4] > 0)
						Skill_UI_Data[Skill_i, 4] = "Tp";
					else if (SkillUseHMA[Skill_i, 3] > 0)
						Skill_UI_Data[Skill_i, 4] = "Gold";
					else if (SkillUseHMA[Skill_i, 2] > 0)
						Skill_UI_Data[Skill_i, 4] = "Hp+Mp";
					else if (SkillUseHMA[Skill_i, 0] > 0)
						Skill_UI_Data[Skill_i, 4] = "Hp";
					else if (SkillUseHMA[Skill_i, 1] > 0)
						Skill_UI_Data[Skill_i, 4] = "Mp";
					else
						Skill_UI_Data[Skill_i, 4] = "None";
				}

				// The shown total is the TP cost, else the gold cost, else the sum of the HP, MP
				// and HP+MP costs; e.g. costs 0, 12 and 0 with no TP or gold give "12".
				if (Skill_Cal_Level >= skillLevel)
				{
					if (SkillUseHMA[Skill_i, 4] > 0)
						SkillUseHMA_TotalString = SkillUseHMA[Skill_i, 4].ToString();
					else if (SkillUseHMA[Skill_i, 3] > 0)
						SkillUseHMA_TotalString = SkillUseHMA[Skill_i, 3].ToString();
					else
						SkillUseHMA_TotalString = (SkillUseHMA[Skill_i, 0] + SkillUseHMA[Skill_i, 1] + SkillUseHMA[Skill_i, 2]).ToString();
					Skill_UI_Data[Skill_i, 5] = SkillUseHMA_TotalString;
				}
			}
		}

		// Passive slots 0 to 2 are overwritten here: each is usable when both action flags are
		// "true", except for a hero whose column 0 is "5" or "15" while column 39 is not "true",
		// which gets text 406.
		if (PassiveSkill_OK)
		{
			for (Skill_i = 0; Skill_i < 3; Skill_i++)
			{
				Skill_UI_Data[Skill_i, 12] = "Passive";
				Skill_UI_Data[Skill_i, 1] = "Texture/B4_UI_Ico/Icon_" + SkillDataSheet.SkillData[int.Parse(SkillArrayString[Skill_i]), 0];
				Skill_UI_Data[Skill_i, 9] = StaticData.MessageBoxStringArray[281];
				Skill_UI_Data[Skill_i, 10] = "All";
				if (Skill_Cal_CharacterActionTurn == "true" && Skill_Cal_CharacterActionTurnBuff == "true")
				{
					bool passiveLocked = CharacterType == "hero"
						&& (StageHeroArray[CharacterNum, 0] == "5" || StageHeroArray[CharacterNum, 0] == "15")
						&& StageHeroArray[CharacterNum, 39] != "true";
					if (passiveLocked)
					{
						Skill_UI_Data[Skill_i, 2] = "false";
						Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[406];
					}
					else
					{
						Skill_UI_Data[Skill_i, 2] = "true";
						Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[397];
					}
				}
				else
				{
					Skill_UI_Data[Skill_i, 2] = "false";
					Skill_UI_Data[Skill_i, 11] = StaticData.MessageBoxStringArray[404];
				}
			}
		}
		// Raised only after every table entry above is written.
		Skill_Bar_Script.Data_Start = true;
	}
}

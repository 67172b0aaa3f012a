/*
 * Restores one saved game slot from Unity's PlayerPrefs into GameManager fields and several static
 * data holders. The slot number becomes a string suffix on every key, so each slot's values sit
 * side by side under the same base names. Scalar counters, stage values and camera light settings
 * are read first, because the counts read there size the per-unit arrays filled afterwards. Rows
 * for heroes, enemies, friends, stage items, the hero sheet, the inventory and status conditions
 * are each saved as one '^'-separated string, which is split and copied field by field into
 * two-dimensional arrays. Missing keys yield Unity's defaults (0 or an empty string), and only the
 * help flags, two momentum counters and the first-condition strings are guarded by catch blocks.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour {
	/// <summary>
	/// Reads every stored value of the current slot in a fixed order, with counts first and then
	/// the arrays those counts size. GameSaveFile_x and GameSaveFile_y are fields, not locals, so
	/// after this returns they still hold the end values of the last loops.
	/// </summary>
	public virtual void GameLoadFile_ING(){
		// Slot suffix: with SaveDataInt 2 this is "2", so the gold key further down becomes
		// "Game_HeroGold_2".
		GameDataNum = StaticData.SaveDataInt.ToString();
		// Most keys put an underscore before the suffix, but the next two do not (slot 2 reads
		// "Enemy_Drop_Equip_Now2"), so any code writing these values must spell the keys exactly
		// the same way.
		BonusItemGet_Amount = PlayerPrefs.GetInt("BonusItemGet_Amount_" + GameDataNum);
		Enemy_Drop_Equip_Now = PlayerPrefs.GetInt("Enemy_Drop_Equip_Now" + GameDataNum);
		// Read this early because it is added to the stage item count that sizes the item arrays
		// further down.
		Enemy_Drop_Equip_Max = PlayerPrefs.GetInt("Enemy_Drop_Equip_Max" + GameDataNum);
		try{
			for(GameSaveFile_x=0;GameSaveFile_x<StaticFunction.HelpObjectMax;GameSaveFile_x++){
				StaticFunction.ViewHelpMessage[GameSaveFile_x] = PlayerPrefs.GetString("ViewHelpMessage_" + GameSaveFile_x.ToString()+"_"+ GameDataNum);
				// GetString returns "" for a missing key, and anything other than the exact text
				// "true" is turned into "false", so afterwards every flag holds one of those two
				// strings.
				if(StaticFunction.ViewHelpMessage[GameSaveFile_x] != "true"){
					StaticFunction.ViewHelpMessage[GameSaveFile_x] = "false";
				}
			}
		}catch{
			// On any exception every flag is reset to "false" and written back under this slot's
			// keys, so the next load of the slot finds stored values.
			print("Load Error");
			for(GameSaveFile_x=0;GameSaveFile_x<StaticFunction.HelpObjectMax;GameSaveFile_x++){
				StaticFunction.ViewHelpMessage[GameSaveFile_x] = "false";
				PlayerPrefs.SetString("ViewHelpMessage_" + GameSaveFile_x.ToString()+"_"+ GameDataNum, StaticFunction.ViewHelpMessage[GameSaveFile_x]);
			}
		}
		// GetFloat already returns 0 for a missing key, so the catch gives the same result as an
		// absent entry.
		try{
			Momentum_Friend_Count = PlayerPrefs.GetFloat("Momentum_Friend_Count_" + GameDataNum);
			Momentum_Enemy_Count = PlayerPrefs.GetFloat("Momentum_Enemy_Count_" + GameDataNum);
		}catch{
			Momentum_Friend_Count = 0;
			Momentum_Enemy_Count = 0;
		}
		Momentum_DamagePercent = PlayerPrefs.GetFloat("Momentum_DamagePercent_" + GameDataNum);
		Momentum_Count = PlayerPrefs.GetFloat("Momentum_Count_" + GameDataNum);
		Momentum_AI_Count = PlayerPrefs.GetFloat("Momentum_AI_Count_" + GameDataNum);
		StartFirstBuff_Int = PlayerPrefs.GetInt("StartFirstBuff_Int_" + GameDataNum);

		// A missing key yields "", while the catch leaves null, so code using these two strings
		// may receive either value.
		try{
			First_Condition_Target_Array = PlayerPrefs.GetString("First_Condition_Target_Array_" + GameDataNum);
			First_Insert_Condition_Num = PlayerPrefs.GetString("First_Insert_Condition_Num_" + GameDataNum);
		}catch{
			First_Condition_Target_Array = null;
			First_Insert_Condition_Num = null;
		}
		StaticData.View_All_Drop_Item = PlayerPrefs.GetString("View_All_Drop_Item_" + GameDataNum);
		StaticDataSheet.Difficult_Num = PlayerPrefs.GetInt("Game_Difficult_Num_" + GameDataNum);
		// The save timestamp is kept as five separate strings for year, month, day, hour and
		// minute.
		StaticSystemFunction.Load_YearString = PlayerPrefs.GetString("Game_Load_YearString_" + GameDataNum);
		StaticSystemFunction.Load_MonthString = PlayerPrefs.GetString("Game_Load_MonthString_" + GameDataNum);
		StaticSystemFunction.Load_DayString = PlayerPrefs.GetString("Game_Load_DayString_" + GameDataNum);
		StaticSystemFunction.Load_TimeString = PlayerPrefs.GetString("Game_Load_TimeString_" + GameDataNum);
		StaticSystemFunction.Load_MinuteString = PlayerPrefs.GetString("Game_Load_MinuteString_" + GameDataNum);
		StaticData.TitleStringNum = PlayerPrefs.GetInt("Game_TitleStringNum_" + GameDataNum);
		StaticData.HeroGold = PlayerPrefs.GetInt("Game_HeroGold_" + GameDataNum);
		StaticData.StageFileName = PlayerPrefs.GetString("Game_StageFileName_" + GameDataNum);
		// This key also has no underscore before the slot suffix ("Game_Stage_Num2" for slot 2).
		StaticSystemFunction.GameNextStage_Target_Num = PlayerPrefs.GetString("Game_Stage_Num" + GameDataNum);
		stageNumber = PlayerPrefs.GetInt("Game_stageNumber_" + GameDataNum);
		StageTurnInt = PlayerPrefs.GetInt("Game_StageTurnInt_" + GameDataNum);
		StageMaxTurn = PlayerPrefs.GetInt("Game_StageMaxTurn_" + GameDataNum);
		NowHeroCount = PlayerPrefs.GetInt("Game_NowHeroCount_" + GameDataNum);
		NowEnemyCount = PlayerPrefs.GetInt("Game_NowEnemyCount_" + GameDataNum);
		NowFriendCount = PlayerPrefs.GetInt("Game_NowFriendCount_" + GameDataNum);
		MaxHeroCount = PlayerPrefs.GetInt("Game_MaxHeroCount_" + GameDataNum);
		MaxEnemyCount = PlayerPrefs.GetInt("Game_MaxEnemyCount_" + GameDataNum);
		MaxFriendCount = PlayerPrefs.GetInt("Game_MaxFriendCount_" + GameDataNum);
		// These three counts size the hero, enemy and friend arrays below, so they must be read
		// before any of those allocations.
		StageSettingData.StageSetting_HeroCount = PlayerPrefs.GetInt("Game_StageSetting_HeroCount_" + GameDataNum);
		StageSettingData.StageSetting_EnemyCount = PlayerPrefs.GetInt("Game_StageSetting_EnemyCount_" + GameDataNum);
		StageSettingData.StageSetting_FriendCount = PlayerPrefs.GetInt("Game_StageSetting_FriendCount_" + GameDataNum);
		Small_WinCount = PlayerPrefs.GetInt("Game_Small_WinCount_" + GameDataNum);
		EventContInt = PlayerPrefs.GetInt("Game_EventContInt_" + GameDataNum);
		ClickHeroCheckInt = PlayerPrefs.GetInt("Game_ClickHeroCheckInt_" + GameDataNum);
		ClickTargetCheckInt = PlayerPrefs.GetInt("Game_ClickTargetCheckInt_" + GameDataNum);
		FileLoad_TargetCal_X = PlayerPrefs.GetInt("Game_FileLoad_TargetCal_X_" + GameDataNum);
		FileLoad_TargetCal_Y = PlayerPrefs.GetInt("Game_FileLoad_TargetCal_Y_" + GameDataNum);
		ClickSelect = PlayerPrefs.GetString("Game_ClickSelect_" + GameDataNum);
		// Only the text form of the stored float is kept here (5.5 becomes "5.5"); the camera
		// itself is not resized in this method.
		GameSave_orthographicSize = (PlayerPrefs.GetFloat("Game_orthographicSize_" + GameDataNum)).ToString();
		// Needs a main camera that carries a Light component, otherwise GetComponent returns null
		// and this line throws.
		Camera.main.GetComponent<Light>().intensity = PlayerPrefs.GetFloat("Game_Lighti_" + GameDataNum);
		// Color is a struct, so lightColor is a copy; indices 0 to 3 are red, green, blue and
		// alpha.
		Color lightColor = Camera.main.GetComponent<Light>().color;
		lightColor[0] = PlayerPrefs.GetFloat("Game_Light0_" + GameDataNum);
		lightColor[1] = PlayerPrefs.GetFloat("Game_Light1_" + GameDataNum);
		lightColor[2] = PlayerPrefs.GetFloat("Game_Light2_" + GameDataNum);
		lightColor[3] = PlayerPrefs.GetFloat("Game_Light3_" + GameDataNum);
		// The modified copy must be assigned back; without this line the four reads above would
		// not reach the light.
		Camera.main.GetComponent<Light>().color = lightColor;
 
		for(GameSaveFile_x=0;GameSaveFile_x<StaticData.Switch_Scene.Length;GameSaveFile_x++){
			StaticData.Switch_Scene[GameSaveFile_x] = PlayerPrefs.GetInt("Game_Switch_Scene_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		// SkillUse_ReCall is not reallocated, so it must already hold at least HeroSheet_Max
		// entries.
		for(GameSaveFile_x=0;GameSaveFile_x<StaticData.HeroSheet_Max;GameSaveFile_x++){
			SkillUse_ReCall[GameSaveFile_x] = PlayerPrefs.GetInt("Game_SkillUse_ReCall_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		// The bound comes from HelpMessageStringArray, but the writes go to
		// Draw_HelpMessage_Array, which therefore must be at least as long.
		for(GameSaveFile_x=0;GameSaveFile_x<StaticData.HelpMessageStringArray.Length;GameSaveFile_x++){
			StaticData.Draw_HelpMessage_Array[GameSaveFile_x] = PlayerPrefs.GetInt("Game_Draw_HelpMessage_Array_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		// Sized from the count loaded above; with a count of 3 and slot 2 the keys are
		// "Game_StageHeroArray_0_2" to "_2_2". Momentum_HeroArray and StageHeroActionNowPoint are
		// not reallocated and must already fit that count.
		Save_StageHeroArray = new string[StageSettingData.StageSetting_HeroCount];
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_HeroCount;GameSaveFile_x++){
			Save_StageHeroArray[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageHeroArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Momentum_HeroArray[GameSaveFile_x] = PlayerPrefs.GetInt("Momentum_HeroArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			StageHeroActionNowPoint[GameSaveFile_x] = PlayerPrefs.GetInt("StageHeroActionNowPoint_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		// Same pattern for enemies; Momentum_EnemyArray must already be long enough for
		// StageSetting_EnemyCount.
		Save_StageEnemyArray = new string[StageSettingData.StageSetting_EnemyCount];
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_EnemyCount;GameSaveFile_x++){
			Save_StageEnemyArray[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageEnemyArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Momentum_EnemyArray[GameSaveFile_x] = PlayerPrefs.GetInt("Momentum_EnemyArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		// Same pattern for friends, with Momentum_FriendArray filled alongside.
		Save_StageFriendArray = new string[StageSettingData.StageSetting_FriendCount];
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_FriendCount;GameSaveFile_x++){
			Save_StageFriendArray[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageFriendArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Momentum_FriendArray[GameSaveFile_x] = PlayerPrefs.GetInt("Momentum_FriendArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);

			}
		// Second pass: each saved row is split on '^' ("^"[0] is that character) and its first
		// MaxHeroArrayCount fields become one row of StageHeroArray. With "a^b^c" and a column
		// count of 2, only a and b are copied. A row with fewer fields throws
		// IndexOutOfRangeException, which nothing here catches, so rows already copied stay
		// changed.
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_HeroCount;GameSaveFile_x++){
			Save_StageHeroArray_D = Save_StageHeroArray[GameSaveFile_x].Split("^"[0]);
			for(GameSaveFile_y=0;GameSaveFile_y<CharacterDataSheet.MaxHeroArrayCount;GameSaveFile_y++){
					StageHeroArray[GameSaveFile_x,GameSaveFile_y] = Save_StageHeroArray_D[GameSaveFile_y];
			}
		}
		// Enemy rows are copied with MaxEnemyArrayCount columns.
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_EnemyCount;GameSaveFile_x++){
			Save_StageEnemyArray_D = Save_StageEnemyArray[GameSaveFile_x].Split("^"[0]);
				for(GameSaveFile_y=0;GameSaveFile_y<EnemyDataSheet.MaxEnemyArrayCount;GameSaveFile_y++){
						StageEnemyArray[GameSaveFile_x,GameSaveFile_y] = Save_StageEnemyArray_D[GameSaveFile_y];
				}
		}
		// Friend rows are copied with the enemy column count MaxEnemyArrayCount as their width.
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_FriendCount;GameSaveFile_x++){
			Save_StageFriendArray_D = Save_StageFriendArray[GameSaveFile_x].Split("^"[0]);
				for(GameSaveFile_y=0;GameSaveFile_y<EnemyDataSheet.MaxEnemyArrayCount;GameSaveFile_y++){
						StageFriendArray[GameSaveFile_x,GameSaveFile_y] = Save_StageFriendArray_D[GameSaveFile_y];
				}
		}
		// Item slots are the stage items plus the enemy drop-equip slots, for example 5 + 3 = 8
		// keys. StageSetting_ItemCount is not read in this method and must already be set.
		Save_StageItemArray = new string[StageSettingData.StageSetting_ItemCount+Enemy_Drop_Equip_Max];
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_ItemCount+Enemy_Drop_Equip_Max;GameSaveFile_x++){
			Save_StageItemArray[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageItemArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_ItemCount+Enemy_Drop_Equip_Max;GameSaveFile_x++){
			Save_StageItemArray_D = Save_StageItemArray[GameSaveFile_x].Split("^"[0]);
				// Each item row must carry at least MaxItemArrayCount '^'-separated fields.
				for(GameSaveFile_y=0;GameSaveFile_y<MaxItemArrayCount;GameSaveFile_y++){
						StageItemArray[GameSaveFile_x,GameSaveFile_y] = Save_StageItemArray_D[GameSaveFile_y];
				}
		}
		// The stage hero buffer is reused for the persistent hero sheet, which replaces the stage
		// hero strings already copied out above.
		Save_StageHeroArray = new string[StaticData.HeroSheet_Max];
		for(GameSaveFile_x=0;GameSaveFile_x<StaticData.HeroSheet_Max;GameSaveFile_x++){
			Save_StageHeroArray[GameSaveFile_x] = PlayerPrefs.GetString("Game_SheetHeroArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		// The item buffer is reused the same way for the full inventory, which has AllInventoryMax
		// rows.
		Save_StageItemArray = new string[InventoryDataSheet.AllInventoryMax];
		for(GameSaveFile_x=0;GameSaveFile_x<InventoryDataSheet.AllInventoryMax;GameSaveFile_x++){
			Save_StageItemArray[GameSaveFile_x] = PlayerPrefs.GetString("Game_SheetInvenArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		for(GameSaveFile_x=0;GameSaveFile_x<StaticData.HeroSheet_Max;GameSaveFile_x++){
			Save_StageHeroArray_D = Save_StageHeroArray[GameSaveFile_x].Split("^"[0]);
			for(GameSaveFile_y=0;GameSaveFile_y<CharacterDataSheet.MaxHeroArrayCount;GameSaveFile_y++){
				// Writes straight into the static CharacterDataSheet table, overwriting any hero
				// data held there before this load.
				CharacterDataSheet.HeroArrayData[GameSaveFile_x,GameSaveFile_y] = Save_StageHeroArray_D[GameSaveFile_y];
			}
		}
		for(GameSaveFile_x=0;GameSaveFile_x<InventoryDataSheet.AllInventoryMax;GameSaveFile_x++){
			Save_StageItemArray_D = Save_StageItemArray[GameSaveFile_x].Split("^"[0]);
			for(GameSaveFile_y=0;GameSaveFile_y<InventoryDataSheet.AllInventoryCountMax;GameSaveFile_y++){
					// Each inventory row must supply at least AllInventoryCountMax fields.
					InventoryDataSheet.Inventory[GameSaveFile_x,GameSaveFile_y] = Save_StageItemArray_D[GameSaveFile_y];
			}
		}
		// Four parallel strings are kept per hero: passive conditions, active conditions,
		// condition turns and skill action turns.
		Save_ConditionArray_0 = new string[StageSettingData.StageSetting_HeroCount];
		Save_ConditionArray_1 = new string[StageSettingData.StageSetting_HeroCount];
		Save_ConditionArray_2 = new string[StageSettingData.StageSetting_HeroCount];
		Save_ConditionArray_3 = new string[StageSettingData.StageSetting_HeroCount];
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_HeroCount;GameSaveFile_x++){
			Save_ConditionArray_0[GameSaveFile_x] = PlayerPrefs.GetString("Game_PassiveStageHeroConditionArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Save_ConditionArray_1[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageHeroConditionArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Save_ConditionArray_2[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageHeroConditionTurnArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Save_ConditionArray_3[GameSaveFile_x] = PlayerPrefs.GetString("Game_SkillActionTurn_SaveArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}

		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_HeroCount;GameSaveFile_x++){
				Save_ConditionArray_0D = Save_ConditionArray_0[GameSaveFile_x].Split("^"[0]);
				Save_ConditionArray_1D = Save_ConditionArray_1[GameSaveFile_x].Split("^"[0]);
				Save_ConditionArray_2D = Save_ConditionArray_2[GameSaveFile_x].Split("^"[0]);
				Save_ConditionArray_3D = Save_ConditionArray_3[GameSaveFile_x].Split("^"[0]);
				// Every row needs at least ConditionSheet_Max fields. Turn fields go through
				// int.Parse, which throws FormatException on non-numeric text such as the "" from
				// a missing key.
				for(GameSaveFile_y=0;GameSaveFile_y<StaticData.ConditionSheet_Max;GameSaveFile_y++){
					PassiveStageHeroConditionArray[GameSaveFile_x,GameSaveFile_y] = Save_ConditionArray_0D[GameSaveFile_y];
					StageHeroConditionArray[GameSaveFile_x,GameSaveFile_y] = Save_ConditionArray_1D[GameSaveFile_y];
					StageHeroConditionTurnArray[GameSaveFile_x,GameSaveFile_y] = int.Parse(Save_ConditionArray_2D[GameSaveFile_y]);
					SkillActionTurn_SaveArray[GameSaveFile_x,GameSaveFile_y] = Save_ConditionArray_3D[GameSaveFile_y];
				}
		}
		// The same four buffers are reallocated for enemies; here the fourth string holds
		// condition targets instead of skill action turns.
		Save_ConditionArray_0 = new string[StageSettingData.StageSetting_EnemyCount];
		Save_ConditionArray_1 = new string[StageSettingData.StageSetting_EnemyCount];
		Save_ConditionArray_2 = new string[StageSettingData.StageSetting_EnemyCount];
		Save_ConditionArray_3 = new string[StageSettingData.StageSetting_EnemyCount];
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_EnemyCount;GameSaveFile_x++){
			Save_ConditionArray_0[GameSaveFile_x] = PlayerPrefs.GetString("Game_PassiveStageEnemyConditionArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Save_ConditionArray_1[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageEnemyConditionArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Save_ConditionArray_2[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageEnemyConditionTurnArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Save_ConditionArray_3[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageEnemyConditionTargetArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);

		}
		
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_EnemyCount;GameSaveFile_x++){
				Save_ConditionArray_0D = Save_ConditionArray_0[GameSaveFile_x].Split("^"[0]);
				Save_ConditionArray_1D = Save_ConditionArray_1[GameSaveFile_x].Split("^"[0]);
				Save_ConditionArray_2D = Save_ConditionArray_2[GameSaveFile_x].Split("^"[0]);
				Save_ConditionArray_3D = Save_ConditionArray_3[GameSaveFile_x].Split("^"[0]);
				for(GameSaveFile_y=0;GameSaveFile_y<StaticData.ConditionSheet_Max;GameSaveFile_y++){
					PassiveStageEnemyConditionArray[GameSaveFile_x,GameSaveFile_y] = Save_ConditionArray_0D[GameSaveFile_y];
					StageEnemyConditionArray[GameSaveFile_x,GameSaveFile_y] = Save_ConditionArray_1D[GameSaveFile_y];
					StageEnemyConditionTurnArray[GameSaveFile_x,GameSaveFile_y] = int.Parse(Save_ConditionArray_2D[GameSaveFile_y]);
					StageEnemyConditionTargetArray[GameSaveFile_x,GameSaveFile_y] = Save_ConditionArray_3D[GameSaveFile_y];
				}
		}

		// Friends store only three strings, so Save_ConditionArray_3 keeps its enemy contents and
		// is not read below.
		Save_ConditionArray_0 = new string[StageSettingData.StageSetting_FriendCount];
		Save_ConditionArray_1 = new string[StageSettingData.StageSetting_FriendCount];
		Save_ConditionArray_2 = new string[StageSettingData.StageSetting_FriendCount];
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_FriendCount;GameSaveFile_x++){
			Save_ConditionArray_0[GameSaveFile_x] = PlayerPrefs.GetString("Game_PassiveStageFriendConditionArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Save_ConditionArray_1[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageFriendConditionArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
			Save_ConditionArray_2[GameSaveFile_x] = PlayerPrefs.GetString("Game_StageFriendConditionTurnArray_"+GameSaveFile_x.ToString()+"_" + GameDataNum);
		}
		
		for(GameSaveFile_x=0;GameSaveFile_x<StageSettingData.StageSetting_FriendCount;GameSaveFile_x++){
				Save_ConditionArray_0D = Save_ConditionArray_0[GameSaveFile_x].Split("^"[0]);
				Save_ConditionArray_1D = Save_ConditionArray_1[GameSaveFile_x].Split("^"[0]);
				Save_ConditionArray_2D = Save_ConditionArray_2[GameSaveFile_x].Split("^"[0]);
				for(GameSaveFile_y=0;GameSaveFile_y<StaticData.ConditionSheet_Max;GameSaveFile_y++){
					PassiveStageFriendConditionArray[GameSaveFile_x,GameSaveFile_y] = Save_ConditionArray_0D[GameSaveFile_y];
					StageFriendConditionArray[GameSaveFile_x,GameSaveFile_y] = Save_ConditionArray_1D[GameSaveFile_y];
					StageFriendConditionTurnArray[GameSaveFile_x,GameSaveFile_y] = int.Parse(Save_ConditionArray_2D[GameSaveFile_y]);
				}
		}

		// Only these two split buffers are replaced with empty arrays; the enemy, friend and
		// condition split fields keep their last row.
		Save_StageHeroArray_D = new string[0];
		Save_StageItemArray_D = new string[0];
	}
}

/*
 * Saves and restores one game slot in PlayerPrefs, building every key from a fixed prefix plus a
 * slot suffix. GameSaveFile writes difficulty, a timestamp, gold, the active scene name, camera
 * position, light and zoom, help and switch flags, and the village hero list. It then joins each
 * hero and inventory row into one caret-separated string. SceneGameLoadFile reads the same keys
 * with StaticData.SaveDataInt as suffix, splits those strings back into the 2D sheets, recentres
 * the camera, rebuilds the condition arrays and runs LevelUpCalculation per village hero. Both
 * share File_x, File_y and the Save_ arrays as scratch.
 */
using UnityEngine;
using System;
 
public partial class Game_SceneManager : MonoBehaviour{
// ゲームをロードする関数//
public virtual void SceneGameLoadFile (){
	{
		// Load uses StaticData.SaveDataInt as the suffix while save takes a string argument, so
		// keys match only when that argument equals SaveDataInt's text; for slot 2 this reads
		// "Game_HeroGold_2".
		StaticDataSheet.Difficult_Num = PlayerPrefs.GetInt(((("Game_Difficult_Num_") + (StaticData.SaveDataInt))));
		// The timestamp goes into the Load_ fields, kept apart from YearString and the other
		// fields that saving overwrites.
		StaticSystemFunction.Load_YearString = PlayerPrefs.GetString(((("Game_Load_YearString_") + (StaticData.SaveDataInt))));
		StaticSystemFunction.Load_MonthString = PlayerPrefs.GetString(((("Game_Load_MonthString_") + (StaticData.SaveDataInt))));
		StaticSystemFunction.Load_DayString = PlayerPrefs.GetString(((("Game_Load_DayString_") + (StaticData.SaveDataInt))));
		StaticSystemFunction.Load_TimeString = PlayerPrefs.GetString(((("Game_Load_TimeString_") + (StaticData.SaveDataInt))));
		StaticSystemFunction.Load_MinuteString = PlayerPrefs.GetString(((("Game_Load_MinuteString_") + (StaticData.SaveDataInt))));
		StaticData.TitleStringNum = PlayerPrefs.GetInt(((("Game_TitleStringNum_") + (StaticData.SaveDataInt))));
		StaticData.HeroGold = PlayerPrefs.GetInt(((("Game_HeroGold_") + (StaticData.SaveDataInt))));
		StaticData.StageFileName = PlayerPrefs.GetString(((("Game_StageFileName_") + (StaticData.SaveDataInt))));
		// The save writes the constant "Scene" under this key, which has no underscore before the
		// slot, so a slot saved by GameSaveFile yields "Scene" here.
		StaticSystemFunction.GameNextStage_Target_Num = PlayerPrefs.GetString(((("Game_Stage_Num") + (StaticData.SaveDataInt))));
		// Receives the constant "Dummy" written at save time.
		LoadFileDummy = PlayerPrefs.GetString(((("Game_stageNumber_") + (StaticData.SaveDataInt))));
		NowSceneData = PlayerPrefs.GetInt(((("Scene_NowSceneData_") + (StaticData.SaveDataInt))));
		// Only the length is restored here; the loop further down fills the entries, and a missing
		// key gives length 0 because GetInt defaults to 0.
		StaticData.VillageHeroArray = (new string[PlayerPrefs.GetInt(((("Scene_VillageHeroArrayLength_") + (StaticData.SaveDataInt))))]);
		for (File_x = 0; (File_x < StaticFunction.HelpObjectMax); (File_x)++){
			StaticFunction.ViewHelpMessage[File_x] = PlayerPrefs.GetString(((((("ViewHelpMessage_") + (File_x))) + ("_")) + (StaticData.SaveDataInt)));
		}
		// The position is held in fields and applied by CameraCenter only after the sheets and
		// flags are restored.
		File_Load_CameraX = PlayerPrefs.GetFloat(((("Scene_CameraX_") + (StaticData.SaveDataInt))));
		File_Load_CameraY = PlayerPrefs.GetFloat(((("Scene_CameraY_") + (StaticData.SaveDataInt))));
		// The main camera must carry a Light component; its intensity and the four colour channels
		// are stored under separate keys.
		UnityEngine.Camera.main.GetComponent<Light>().intensity = PlayerPrefs.GetFloat(((("Scene_CameraY_Light_i") + (StaticData.SaveDataInt))));
		// Color is a struct, so a copy is edited channel by channel and written back as a whole
		// below.
		Color LightColor = UnityEngine.Camera.main.GetComponent<Light>().color;
		LightColor[0] = PlayerPrefs.GetFloat(((("Scene_CameraY_Light_C0") + (StaticData.SaveDataInt))));
		LightColor[1] = PlayerPrefs.GetFloat(((("Scene_CameraY_Light_C1") + (StaticData.SaveDataInt))));
		LightColor[2] = PlayerPrefs.GetFloat(((("Scene_CameraY_Light_C2") + (StaticData.SaveDataInt))));
		LightColor[3] = PlayerPrefs.GetFloat(((("Scene_CameraY_Light_C3") + (StaticData.SaveDataInt))));
		UnityEngine.Camera.main.GetComponent<Light>().color = LightColor;
		StaticData.BackgroundMarginX = PlayerPrefs.GetFloat(((("Scene_BackgroundMarginX_") + (StaticData.SaveDataInt))));
		StaticData.BackgroundMarginY = PlayerPrefs.GetFloat(((("Scene_BackgroundMarginY_") + (StaticData.SaveDataInt))));
		UnityEngine.Camera.main.orthographicSize = PlayerPrefs.GetFloat(((("Scene_Camera_orthographicSize_") + (StaticData.SaveDataInt))));
		StaticData.StageShopNum = PlayerPrefs.GetString(((("Scene_StageShopNum_") + (StaticData.SaveDataInt))));
		StaticData.ShopNextScene = PlayerPrefs.GetString(((("Scene_ShopNextScene_") + (StaticData.SaveDataInt))));
		StaticData.EventVillageMenu_On = PlayerPrefs.GetString(((("EventVillageMenu_On_") + (StaticData.SaveDataInt))));
		// The loop bounds match the save loops exactly, so the same indexed keys are read back.
		for (File_x = 0; (File_x < StaticData.HelpMessageStringArray.Length); (File_x)++){
			StaticData.Draw_HelpMessage_Array[File_x] = PlayerPrefs.GetInt(((((("Scene_Draw_HelpMessage_Array_") + (File_x))) + ("_")) + (StaticData.SaveDataInt)));
		}
		for (File_x = 0; (File_x < StaticData.Switch_Scene.Length); (File_x)++){
			StaticData.Switch_Scene[File_x] = PlayerPrefs.GetInt(((((("Scene_Switch_Scene_") + (File_x))) + ("_")) + (StaticData.SaveDataInt)));
		}
		for (File_x = 0; (File_x < StaticData.VillageHeroArray.Length); (File_x)++){
			StaticData.VillageHeroArray[File_x] = PlayerPrefs.GetString(((((("Scene_VillageHeroArray_") + (File_x))) + ("_")) + (StaticData.SaveDataInt)));
		}
		// The scratch array holds one caret-joined string per hero row, filled from the keys
		// written by the save.
		Save_StageHeroArray = (new String[StaticData.HeroSheet_Max]);
		for (File_x = 0; (File_x < StaticData.HeroSheet_Max); (File_x)++){
			Save_StageHeroArray[File_x] = PlayerPrefs.GetString(((((("Game_SheetHeroArray_") + (File_x))) + ("_")) + (StaticData.SaveDataInt)));
		}
		Save_StageItemArray = (new String[InventoryDataSheet.AllInventoryMax]);
		for (File_x = 0; (File_x < InventoryDataSheet.AllInventoryMax); (File_x)++){
			Save_StageItemArray[File_x] = PlayerPrefs.GetString(((((("Game_SheetInvenArray_") + (File_x))) + ("_")) + (StaticData.SaveDataInt)));
		}
		for (File_x = 0; (File_x < StaticData.HeroSheet_Max); (File_x)++){
			// Splitting on the '^' char reverses the save's join; with MaxHeroArrayCount 3,
			// "A^B^C" becomes A, B and C in columns 0 to 2. The inner loop reads exactly
			// MaxHeroArrayCount fields, so each stored string must contain at least that many.
			Save_StageHeroArray_D = Save_StageHeroArray[File_x].Split("^"[0]);
			for (File_y = 0; (File_y < CharacterDataSheet.MaxHeroArrayCount); (File_y)++){
				CharacterDataSheet.HeroArrayData[File_x, File_y] = Save_StageHeroArray_D[File_y];
			}
		}
		for (File_x = 0; (File_x < InventoryDataSheet.AllInventoryMax); (File_x)++){
			// Inventory rows are split the same way, and each needs AllInventoryCountMax fields.
			Save_StageItemArray_D = Save_StageItemArray[File_x].Split("^"[0]);
			for (File_y = 0; (File_y < InventoryDataSheet.AllInventoryCountMax); (File_y)++){
				InventoryDataSheet.Inventory[File_x, File_y] = Save_StageItemArray_D[File_y];
			}
		}
		// The flag, its backup copy and the CameraTouch component are all set on, so touch control
		// is active after loading.
		StaticDataSheet.CameraTouch = true;
		CameraTouch_Backup = true;
		((CameraTouch)(UnityEngine.Camera.main.GetComponent(typeof(CameraTouch)))).enabled = true;
		CameraCenter(File_Load_CameraX, File_Load_CameraY);
		DummyStartFadeIn = true;
		// Both condition arrays are created new with one row per village hero and
		// ConditionSheet_Max columns, so they must be made after VillageHeroArray has been loaded.
		HeroConditionNum = (System.Array.CreateInstance(typeof(int), StaticData.VillageHeroArray.Length, StaticData.ConditionSheet_Max) as int[,]);
		GameManager.PassiveStageHeroConditionArray = (System.Array.CreateInstance(typeof(String), StaticData.VillageHeroArray.Length, StaticData.ConditionSheet_Max) as String[,]);
		for (LevelUpCal_i = 0; (LevelUpCal_i < StaticData.VillageHeroArray.Length); (LevelUpCal_i)++){
			// Each village hero entry is parsed as an int before the call; a non-numeric entry
			// makes int.Parse throw and stops the loop.
			LevelUpCalculation(int.Parse(StaticData.VillageHeroArray[LevelUpCal_i]));
		}
		// Replacing the scratch arrays with empty ones drops the loaded strings once they have
		// been copied into the sheets.
		Save_StageHeroArray = (new String[0]);
		Save_StageItemArray = (new String[0]);
		Save_StageHeroArray_D = (new String[0]);
		Save_StageItemArray_D = (new String[0]);
	}
}

// ゲームをセーブする関数//
public virtual void GameSaveFile (String GameFileNumString){
	{
		// The "hh" format is a 12-hour clock with no AM/PM, so 03:15 and 15:15 are both stored as
		// "03" and "15".
		StaticSystemFunction.YearString = System.DateTime.Now.ToString(("yyyy"));
		StaticSystemFunction.MonthString = System.DateTime.Now.ToString(("MM"));
		StaticSystemFunction.DayString = System.DateTime.Now.ToString(("dd"));
		StaticSystemFunction.TimeString = System.DateTime.Now.ToString(("hh"));
		StaticSystemFunction.MinuteString = System.DateTime.Now.ToString(("mm"));
		PlayerPrefs.SetInt(((("Game_Difficult_Num_") + (GameFileNumString))), StaticDataSheet.Difficult_Num);
		PlayerPrefs.SetString(((("Game_Load_YearString_") + (GameFileNumString))), StaticSystemFunction.YearString);
		PlayerPrefs.SetString(((("Game_Load_MonthString_") + (GameFileNumString))), StaticSystemFunction.MonthString);
		PlayerPrefs.SetString(((("Game_Load_DayString_") + (GameFileNumString))), StaticSystemFunction.DayString);
		PlayerPrefs.SetString(((("Game_Load_TimeString_") + (GameFileNumString))), StaticSystemFunction.TimeString);
		PlayerPrefs.SetString(((("Game_Load_MinuteString_") + (GameFileNumString))), StaticSystemFunction.MinuteString);
		PlayerPrefs.SetInt(((("Game_TitleStringNum_") + (GameFileNumString))), StaticData.TitleStringNum);
		PlayerPrefs.SetInt(((("Game_HeroGold_") + (GameFileNumString))), StaticData.HeroGold);
		// The active scene's name is stored here and loaded back into StaticData.StageFileName.
		PlayerPrefs.SetString(((("Game_StageFileName_") + (GameFileNumString))), UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		PlayerPrefs.SetString(((("Game_Stage_Num") + (GameFileNumString))), ("Scene"));
		PlayerPrefs.SetString(((("Game_stageNumber_") + (GameFileNumString))), ("Dummy"));
		PlayerPrefs.SetInt(((("Scene_NowSceneData_") + (GameFileNumString))), NowSceneData);
		// The length is written before the entries so that loading can allocate the array before
		// reading each entry.
		PlayerPrefs.SetInt(((("Scene_VillageHeroArrayLength_") + (GameFileNumString))), StaticData.VillageHeroArray.Length);
		for (File_x = 0; (File_x < StaticFunction.HelpObjectMax); (File_x)++){
			PlayerPrefs.SetString(((((("ViewHelpMessage_") + (File_x))) + ("_")) + (GameFileNumString)), StaticFunction.ViewHelpMessage[File_x]);
		}
		// Only x and y of the camera position are kept; z is not saved.
		PlayerPrefs.SetFloat(((("Scene_CameraX_") + (GameFileNumString))), UnityEngine.Camera.main.transform.position.x);
		PlayerPrefs.SetFloat(((("Scene_CameraY_") + (GameFileNumString))), UnityEngine.Camera.main.transform.position.y);
		PlayerPrefs.SetFloat(((("Scene_CameraY_Light_i") + (GameFileNumString))), UnityEngine.Camera.main.GetComponent<Light>().intensity);
		PlayerPrefs.SetFloat(((("Scene_CameraY_Light_C0") + (GameFileNumString))), UnityEngine.Camera.main.GetComponent<Light>().color[0]);
		PlayerPrefs.SetFloat(((("Scene_CameraY_Light_C1") + (GameFileNumString))), UnityEngine.Camera.main.GetComponent<Light>().color[1]);
		PlayerPrefs.SetFloat(((("Scene_CameraY_Light_C2") + (GameFileNumString))), UnityEngine.Camera.main.GetComponent<Light>().color[2]);
		PlayerPrefs.SetFloat(((("Scene_CameraY_Light_C3") + (GameFileNumString))), UnityEngine.Camera.main.GetComponent<Light>().color[3]);
		PlayerPrefs.SetString(((("EventVillageMenu_On_") + (GameFileNumString))), StaticData.EventVillageMenu_On);
		PlayerPrefs.SetFloat(((("Scene_BackgroundMarginX_") + (GameFileNumString))), StaticData.BackgroundMarginX);
		PlayerPrefs.SetFloat(((("Scene_BackgroundMarginY_") + (GameFileNumString))), StaticData.BackgroundMarginY);
		PlayerPrefs.SetFloat(((("Scene_Camera_orthographicSize_") + (GameFileNumString))), UnityEngine.Camera.main.orthographicSize);
		PlayerPrefs.SetString(((("Scene_StageShopNum_") + (GameFileNumString))), StaticData.StageShopNum);
		PlayerPrefs.SetString(((("Scene_ShopNextScene_") + (GameFileNumString))), StaticData.ShopNextScene);
		for (File_x = 0; (File_x < StaticData.HelpMessageStringArray.Length); (File_x)++){
			PlayerPrefs.SetInt(((((("Scene_Draw_HelpMessage_Array_") + (File_x))) + ("_")) + (GameFileNumString)), StaticData.Draw_HelpMessage_Array[File_x]);
		}
		for (File_x = 0; (File_x < StaticData.Switch_Scene.Length); (File_x)++){
			PlayerPrefs.SetInt(((((("Scene_Switch_Scene_") + (File_x))) + ("_")) + (GameFileNumString)), StaticData.Switch_Scene[File_x]);
		}
		for (File_x = 0; (File_x < StaticData.VillageHeroArray.Length); (File_x)++){
			PlayerPrefs.SetString(((((("Scene_VillageHeroArray_") + (File_x))) + ("_")) + (GameFileNumString)), StaticData.VillageHeroArray[File_x]);
		}
		// Each hero row is flattened by starting with column 0 and appending "^" plus each later
		// column, so A, B and C become "A^B^C". A null cell adds nothing but its separator, which
		// keeps the field count.
		Save_StageHeroArray = (new String[StaticData.HeroSheet_Max]);
		for (File_x = 0; (File_x < StaticData.HeroSheet_Max); (File_x)++){
			for (File_y = 0; (File_y < CharacterDataSheet.MaxHeroArrayCount); (File_y)++){
				if ((File_y == 0)){
					Save_StageHeroArray[File_x] = CharacterDataSheet.HeroArrayData[File_x, File_y];
				}
				else{
					Save_StageHeroArray[File_x] = ((((Save_StageHeroArray[File_x]) + ("^"))) + (CharacterDataSheet.HeroArrayData[File_x, File_y]));
				}
			}
		}
		// Inventory rows are joined the same way over AllInventoryCountMax columns, matching the
		// split done on load.
		Save_StageItemArray = (new String[InventoryDataSheet.AllInventoryMax]);
		for (File_x = 0; (File_x < InventoryDataSheet.AllInventoryMax); (File_x)++){
			for (File_y = 0; (File_y < InventoryDataSheet.AllInventoryCountMax); (File_y)++){
				if ((File_y == 0)){
					Save_StageItemArray[File_x] = InventoryDataSheet.Inventory[File_x, File_y];
				}
				else{
					Save_StageItemArray[File_x] = ((((Save_StageItemArray[File_x]) + ("^"))) + (InventoryDataSheet.Inventory[File_x, File_y]));
				}
			}
		}
		// The rows are written only after every joined string has been built, one key per row
		// index.
		for (File_x = 0; (File_x < StaticData.HeroSheet_Max); (File_x)++){
			PlayerPrefs.SetString(((((("Game_SheetHeroArray_") + (File_x))) + ("_")) + (GameFileNumString)), Save_StageHeroArray[File_x]);
		}
		for (File_x = 0; (File_x < InventoryDataSheet.AllInventoryMax); (File_x)++){
			PlayerPrefs.SetString(((((("Game_SheetInvenArray_") + (File_x))) + ("_")) + (GameFileNumString)), Save_StageItemArray[File_x]);
		}
		// Save flushes all pending PlayerPrefs writes to disk at once instead of leaving them
		// until the application quits.
		PlayerPrefs.Save();
		// Only the two scratch arrays used here are emptied, because the split arrays are used
		// only by loading.
		Save_StageHeroArray = (new String[0]);
		Save_StageItemArray = (new String[0]);
	}
}

public virtual void Main (){
}

}

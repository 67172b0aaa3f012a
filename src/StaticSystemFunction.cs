/*
 * Static helpers for a Unity game's system menus, PlayerPrefs persistence, shop and build-up
 * lists, scene changes and localized text. Settings are saved and loaded under fixed keys, and the
 * game and stage save slots are scanned into static per-slot display arrays that the save and load
 * canvases show. A stage slot keeps each hero row and inventory row as one '^'-joined string,
 * which is split back into the data sheets on load. The slot scans index StageNameStringArray and
 * MessageBoxStringArray, which TextLoad fills, so text must be loaded before a scan. Loading a
 * slot sets GameNextStage_Target, and GameNextStage loads that scene once its fade completes; all
 * state, loop counters included, lives in shared static fields.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using Boo.Lang.Runtime;

[Serializable]
public class StaticSystemFunction : MonoBehaviour
{
    [NonSerialized] public static int OptionPage;
    [NonSerialized] public static int OptionPageMax = 2;
    /// <summary>
    /// 0x1a is 26, so the Hard_Clear loops in GameBaseSave_On and GameBaseLoad_On cover the keys
    /// Hard_Clear_0 through Hard_Clear_25.
    /// </summary>
    [NonSerialized] public static int Stage_Max = 0x1a;
    /// <summary>
    /// Number of game save slots scanned by GameFileCheck; StageSaveDataMax below is the number of
    /// stage slots scanned by StageFileCheck and AlbumArtOpen_Cal.
    /// </summary>
    [NonSerialized] public static int GameSaveDataMax = 12;
    [NonSerialized] public static int StageSaveDataMax = 0x1a;
    /// <summary>
    /// Static initializers run in textual order, so these arrays take their sizes from the counts
    /// declared above them; changing a count later at runtime does not resize an array that already
    /// exists.
    /// </summary>
    [NonSerialized] public static bool[] SaveGameData_On = new bool[GameSaveDataMax];
    [NonSerialized] public static bool[] StageSaveData_On = new bool[StageSaveDataMax];
    /// <summary>
    /// Per game slot display text, filled by GameFileCheck and indexed by slot number; entries for
    /// empty slots keep whatever an earlier scan left there.
    /// </summary>
    [NonSerialized] public static string[] Load_NameStringArray = new string[GameSaveDataMax];
    [NonSerialized] public static string[] Load_DateTimeStringArray = new string[GameSaveDataMax];
    [NonSerialized] public static string[] Load_StageNum = new string[GameSaveDataMax];
    [NonSerialized] public static string[] SaveFile_EX = new string[GameSaveDataMax];
    /// <summary>
    /// Per stage slot display text, filled by StageFileCheck in the same way as the game slot
    /// arrays above.
    /// </summary>
    [NonSerialized] public static string[] StageLoad_NameStringArray = new string[StageSaveDataMax];
    [NonSerialized] public static string[] StageLoad_DateTimeStringArray = new string[StageSaveDataMax];
    [NonSerialized] public static string[] StageSaveFile_EX = new string[StageSaveDataMax];
    /// <summary>
    /// True for a stage slot when its Hard_Clear_&lt;slot&gt; preference is nonzero; set only for
    /// slots that exist.
    /// </summary>
    [NonSerialized] public static bool[] NowStageHardLeveClear = new bool[StageSaveDataMax];

    /// <summary>
    /// Loop counters kept as static fields, so after a full loop they are left at Stage_Max rather
    /// than reset.
    /// </summary>
    [NonSerialized] public static int Base_i;
    [NonSerialized] public static int Base_x;
    [NonSerialized] public static string GBL_fileName;
    [NonSerialized] public static string GBL_fileNameBase;
    /// <summary>
    /// Set true only when GameBaseLoad_On finds no saved settings, false when it does.
    /// </summary>
    [NonSerialized] public static bool FirstLangSelect;

    /// <summary>
    /// Set true by the methods below that open a message, build-up or confirm canvas.
    /// </summary>
    [NonSerialized] public static bool StaticFunction_UI_MessageBox;
    [NonSerialized] public static string StaticFunction_UI_Select;
    [NonSerialized] public static string Static_MessageBoxString;

    // ---------------------------------

    public static void TitlePageReturn()
    {
        // Scroll tags set by the open methods below are cleared before the title scene is loaded,
        // so no list stays marked as scrolling.
        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = null;
        SceneManager.LoadScene("00_Title");
    }

    /// <summary>
    /// Writes every setting and the per-stage Hard_Clear flags under fixed keys; GameBaseLoad_On
    /// reads back the same keys with the same types, so a key renamed or retyped here must change
    /// there too.
    /// </summary>
    public static void GameBaseSave_On()
    {
        PlayerPrefs.SetString("BonusGame_On", StaticDataSheet.BonusGame_On);
        PlayerPrefs.SetInt("LanguageInt", StaticDataSheet.LanguageInt);
        PlayerPrefs.SetString("SoundVolume", StaticDataSheet.SoundVolume);
        PlayerPrefs.SetString("BGM_SoundVolume", StaticDataSheet.BGM_SoundVolume);
        PlayerPrefs.SetString("BGS_SoundVolume", StaticDataSheet.BGS_SoundVolume);
        PlayerPrefs.SetString("Clip_SoundVolume", StaticDataSheet.Clip_SoundVolume);
        PlayerPrefs.SetString("Insert_Multi_Touch_OK", StaticDataSheet.Insert_Multi_Touch_OK);
        PlayerPrefs.SetString("DoubleClickCheckTimeString", StaticData.DoubleClickCheckTimeString);
        PlayerPrefs.SetString("QuikSkillUse", StaticData.QuikSkillUse);
        PlayerPrefs.SetInt("GUI_Font_Num", StaticDataSheet.GUI_Font_Num);
        PlayerPrefs.SetInt("Difficult_Num", StaticDataSheet.Difficult_Num);
        PlayerPrefs.SetFloat("CameraZoomReset", StaticData.CameraZoomReset);
        PlayerPrefs.SetInt("SceneView", StaticData.SceneView);
        PlayerPrefs.SetInt("SceneViewMax", StaticData.SceneViewMax);
        PlayerPrefs.SetString("HP_BAR", StaticData.HP_BAR);
        PlayerPrefs.SetInt("UseHelpMessage", StaticData.UseHelpMessage);
        PlayerPrefs.SetString("LangChange", StaticData.LangChange);
        PlayerPrefs.SetString("FASTGAME", StaticData.FASTGAME);
        PlayerPrefs.SetString("SkipEventButton", StaticData.SkipEventButton);

        // Needs StaticData.Hard_Clear to hold at least Stage_Max entries, because the loop indexes
        // it up to Stage_Max - 1.
        for (Base_i = 0; Base_i < Stage_Max; Base_i++)
        {
            PlayerPrefs.SetInt("Hard_Clear_" + Base_i, StaticData.Hard_Clear[Base_i]);
            print("SAVE");
        }

        // PlayerPrefs.Save writes the changed preferences to disk now rather than waiting for the
        // application to quit.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Restores settings from PlayerPrefs or, on a first run, sets defaults; both paths then derive
    /// the float and display values, so the shared steps at the end always run.
    /// </summary>
    public static void GameBaseLoad_On()
    {

        // The LanguageInt key alone decides whether the other keys are read; if it exists while
        // another key is absent, the Get call returns its default (empty string or 0).
        if (PlayerPrefs.HasKey("LanguageInt") == true)
        {
            StaticDataSheet.BonusGame_On = PlayerPrefs.GetString("BonusGame_On");
            StaticDataSheet.LanguageInt = PlayerPrefs.GetInt("LanguageInt");
            StaticDataSheet.SoundVolume = PlayerPrefs.GetString("SoundVolume");
            StaticDataSheet.BGM_SoundVolume = PlayerPrefs.GetString("BGM_SoundVolume");
            StaticDataSheet.BGS_SoundVolume = PlayerPrefs.GetString("BGS_SoundVolume");
            StaticDataSheet.Clip_SoundVolume = PlayerPrefs.GetString("Clip_SoundVolume");
            StaticDataSheet.Insert_Multi_Touch_OK = PlayerPrefs.GetString("Insert_Multi_Touch_OK");
            StaticData.DoubleClickCheckTimeString = PlayerPrefs.GetString("DoubleClickCheckTimeString");
            StaticData.QuikSkillUse = PlayerPrefs.GetString("QuikSkillUse");
            StaticDataSheet.GUI_Font_Num = PlayerPrefs.GetInt("GUI_Font_Num");
            StaticDataSheet.Difficult_Num = PlayerPrefs.GetInt("Difficult_Num");
            StaticData.CameraZoomReset = PlayerPrefs.GetFloat("CameraZoomReset");
            StaticData.SceneView = PlayerPrefs.GetInt("SceneView");
            StaticData.SceneViewMax = PlayerPrefs.GetInt("SceneViewMax");
            StaticData.HP_BAR = PlayerPrefs.GetString("HP_BAR");
            StaticData.UseHelpMessage = PlayerPrefs.GetInt("UseHelpMessage");
            StaticData.LangChange = PlayerPrefs.GetString("LangChange");
            StaticData.FASTGAME = PlayerPrefs.GetString("FASTGAME");
            StaticData.SkipEventButton = PlayerPrefs.GetString("SkipEventButton");

            // A fresh array is allocated before filling, so Hard_Clear always has exactly
            // Stage_Max entries after a load.
            StaticData.Hard_Clear = new int[Stage_Max];

            for (Base_x = 0; Base_x < Stage_Max; Base_x++)
            {
                StaticData.Hard_Clear[Base_x] = PlayerPrefs.GetInt("Hard_Clear_" + Base_x);
                print(StaticData.Hard_Clear[Base_x]);
            }

            // Saved settings were found, so the first-run language choice is not needed.
            FirstLangSelect = false;
        }
        else
        {
            // First-run defaults; the volume values are numeric strings because they are parsed
            // with float.Parse further down.
            StaticDataSheet.BonusGame_On = "false";
            StaticDataSheet.LanguageInt = 0;
            StaticDataSheet.SoundVolume = "50";
            StaticDataSheet.BGM_SoundVolume = "60";
            StaticDataSheet.BGS_SoundVolume = "90";
            StaticDataSheet.Clip_SoundVolume = "100";
            StaticDataSheet.Insert_Multi_Touch_OK = "On";
            StaticData.DoubleClickCheckTimeString = "4";
            StaticData.QuikSkillUse = "On";
            StaticDataSheet.GUI_Font_Num = 0;
            StaticDataSheet.Difficult_Num = 1;

            // The default zoom depends on the FullImageSize tag: 5 for "iPad", 4.5 for anything
            // else.
            if (StaticData.FullImageSize == "iPad")
                StaticData.CameraZoomReset = 5;
            else
                StaticData.CameraZoomReset = 4.5f;

            StaticData.SceneView = 0;
            StaticData.SceneViewMax = 0;
            StaticData.HP_BAR = "On";
            StaticData.UseHelpMessage = 0;
            StaticData.LangChange = "OFF";

            print("First Game Start");

            StaticData.FASTGAME = "0";
            StaticData.SkipEventButton = "ON";

            // New int arrays are zero-filled, so no stage counts as hard-cleared on a first run.
            StaticData.Hard_Clear = new int[Stage_Max];
            FirstLangSelect = true;
        }

        // Each volume is kept three ways: as saved text, as a float, and as a label with a percent
        // sign, e.g. "60" becomes 60f and "60%". float.Parse throws if the stored text is not a
        // number.
        StaticDataSheet.SoundVolumeFloat = float.Parse(StaticDataSheet.SoundVolume);
        StaticDataSheet.SoundVolumeString = StaticDataSheet.SoundVolume + "%";
        StaticDataSheet.BGM_SoundVolumeFloat = float.Parse(StaticDataSheet.BGM_SoundVolume);
        StaticDataSheet.BGM_SoundVolumeString = StaticDataSheet.BGM_SoundVolume + "%";
        StaticDataSheet.BGS_SoundVolumeFloat = float.Parse(StaticDataSheet.BGS_SoundVolume);
        StaticDataSheet.BGS_SoundVolumeString = StaticDataSheet.BGS_SoundVolume + "%";
        StaticDataSheet.Clip_SoundVolumeFloat = float.Parse(StaticDataSheet.Clip_SoundVolume);
        StaticDataSheet.Clip_SoundVolumeString = StaticDataSheet.Clip_SoundVolume + "%";

        // The stored string is a multiplier, e.g. the default "4" gives a check time of 4 ×
        // Delay_Count_Data.
        StaticData.DoubleClickCheckTime = StaticData.Delay_Count_Data * float.Parse(StaticData.DoubleClickCheckTimeString);

        // The font name is taken from Font_Name by GUI_Font_Num, and any newline left in it from
        // the source text is removed so the path stays one line.
        StaticDataSheet.GUI_Font_Path = "Gui_Skin/" + StaticDataSheet.Font_Name[StaticDataSheet.GUI_Font_Num];
        StaticDataSheet.GUI_Font_Path = StaticDataSheet.GUI_Font_Path.Replace("\n", string.Empty);

        // Difficult_Num must be a valid index into GoldPercent_Array; the first-run default is 1.
        StaticData.GoldPercent = StaticData.GoldPercent_Array[StaticDataSheet.Difficult_Num];
    }

    /// <summary>
    /// Opens the system menu canvas and stops camera touch while it is shown; SystemButton_Close
    /// undoes both.
    /// </summary>
    public static void SystemButton_Open()
    {
        StaticDataSheet.CameraTouch = false;

        // The prefab name gets the Canvas_Screen_Data suffix, so a variant must exist for each
        // value it can take or Resources.Load returns null and the cast instance fails.
        StaticData.System_Canvas = Instantiate(
            (GameObject)Resources.Load("Prefab/UI/SystemGroup/System_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)),
            new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));

        StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

        StaticData.System_Canvas.SetActive(true);
    }

    /// <summary>
    /// Closes the canvas made by SystemButton_Open and gives camera touch back.
    /// </summary>
    public static void SystemButton_Close()
    {
        StaticDataSheet.CameraTouch = true;

        StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);

        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = null;

        // Only in the "Stage" scene is touch input switched back on and the blur on the main
        // camera turned off, so that scene's main camera must carry a Blur component.
        if (SceneManager.GetActiveScene().name == "Stage")
        {
            StaticDataSheet.Insert_Touch_Ok = true;
            GameManager.FirstClik = "true";
            Input.multiTouchEnabled = true;
            Camera.main.GetComponent<Blur>().enabled = false;
        }
        // Destroys the canvas instance kept in System_Canvas; the field still refers to it
        // afterwards.
        Destroy(StaticData.System_Canvas);
    }

    /// <summary>
    /// Opens the save slot list: builds the canvas, scans the game slots, then resets the selection
    /// and page before the UI is told to build.
    /// </summary>
    public static void SaveData_Open()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

        StaticData.SystemSubCanvas = Instantiate(
            (GameObject)Resources.Load("Prefab/UI/SystemGroup/SaveDataCanvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)),
            new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));

        StaticData.SystemSubCanvas.SetActive(true);
        // The scan runs before Load_UI_Phase is set to "Make_Start", so the slot arrays are filled
        // when the list is built.
        GameFileCheck();

        // -1 means no slot is selected yet; SaveDataInt uses the same value.
        StaticData.SL_SystemSelect = -1;
        StaticData.SystemListPart = "SaveGame";
        StaticData.SL_SystemListPage = 0;
        StaticData.SaveDataInt = -1;

        // Page 0 yields the slot numbers 0 to ItemInvetoryPageMaxInt - 1 in SL_SystemCountString.
        PageView(StaticData.SL_SystemListPage, 2);
        Load_UI.Load_UI_Phase = "Make_Start";

        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = "SaveGame";
    }

    /// <summary>
    /// Opens the options canvas on its first page; on the title scene it also records that the
    /// title is showing options.
    /// </summary>
    public static void Option_Open()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

        Option_Box.LanguageSelectView();

        StaticData.SystemSubCanvas = Instantiate(
            (GameObject)Resources.Load("Prefab/UI/SystemGroup/Option_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)),
            new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));

        StaticData.SystemSubCanvas.SetActive(true);

        OptionPage = 0;

        if (SceneManager.GetActiveScene().name == "00_Title")
            TitleManager.Title_Page = "Option";

        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = "OptionPage";
    }

    /// <summary>
    /// Same steps as SaveData_Open, but the list is marked "LoadGame" and on the title scene the
    /// title page becomes "LoadSelect".
    /// </summary>
    public static void LoadData_Open()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

        StaticData.SystemSubCanvas = Instantiate(
            (GameObject)Resources.Load("Prefab/UI/SystemGroup/LoadDataCanvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)),
            new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));

        StaticData.SystemSubCanvas.SetActive(true);
        GameFileCheck();

        StaticData.SL_SystemSelect = -1;
        StaticData.SystemListPart = "LoadGame";
        StaticData.SL_SystemListPage = 0;
        StaticData.SaveDataInt = -1;

        PageView(StaticData.SL_SystemListPage, 2);
        Load_UI.Load_UI_Phase = "Make_Start";

        if (SceneManager.GetActiveScene().name == "00_Title")
            TitleManager.Title_Page = "LoadSelect";

        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = "LoadGame";
    }

    /// <summary>
    /// Opens the stage slot list; unlike the game lists it scans with StageFileCheck, so the stage
    /// arrays are the ones refreshed.
    /// </summary>
    public static void LoadStage_Open()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

        StaticData.SystemSubCanvas = Instantiate(
            (GameObject)Resources.Load("Prefab/UI/SystemGroup/LoadStageCanvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)),
            new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));

        StaticData.SystemSubCanvas.SetActive(true);
        StageFileCheck();

        StaticData.SL_SystemSelect = -1;
        StaticData.SystemListPart = "LoadStage";
        StaticData.SL_SystemListPage = 0;
        StaticData.SaveDataInt = -1;

        PageView(StaticData.SL_SystemListPage, 2);
        Load_UI.Load_UI_Phase = "Make_Start";

        if (SceneManager.GetActiveScene().name == "00_Title")
            TitleManager.Title_Page = "LoadSelect";

        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = "LoadStage";
    }

    /// <summary>
    /// Opens the return-to-title confirm canvas and raises the message box flag; the answer is
    /// handled by code outside this class.
    /// </summary>
    public static void ReturnToTitle_Open()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);

        StaticData.Select_Message_Canvas = Instantiate(
            (GameObject)Resources.Load("Prefab/UI/SystemGroup/Title_Message_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)),
            new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));

        StaticData.Select_Message_Canvas.SetActive(true);
        StaticFunction_UI_MessageBox = true;
    }

    /// <summary>
    /// Same as ReturnToTitle_Open but with the quit confirm prefab.
    /// </summary>
    public static void QuitGame_Open()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);

        StaticData.Select_Message_Canvas = Instantiate(
            (GameObject)Resources.Load("Prefab/UI/SystemGroup/Quit_Message_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)),
            new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));

        StaticData.Select_Message_Canvas.SetActive(true);
        StaticFunction_UI_MessageBox = true;
    }

    /// <summary>
    /// Row count of the current buy list and the row picked for a random sale, both set by
    /// CreatBuyShop.
    /// </summary>
    public static int BuyShopCount;
    public static int SaleItemRandom;
    public static bool BonusSaleItem;

    [NonSerialized] public static int CreatBuyShop_i;

    /// <summary>
    /// Builds Shop_UI_Script.BuyShopArray from the rows of InventoryDataSheet.BuyShopData whose
    /// column 0 equals the shop id, copying columns 0 to 3 and packing matches from row 0 up.
    /// </summary>
    public static void CreatBuyShop(string CreatBuyShopArray)
    {
        Shop_UI_Script.Select_Slot_Num = -1;
        Shop_UI_Script.Shop_PageNum = 0;

        // Outside the "Stage" scene, ids "0" to "4" choose the shop face texture and name index;
        // any other id keeps the face and name set before.
        if (SceneManager.GetActiveScene().name != "Stage")
        {
            switch (CreatBuyShopArray)
            {
                case "0":
                    Shop_UI_Script.Scene_Shop_Face = "Texture/A1_FaceTexture/Game_Face_63";
                    Shop_UI_Script.Scene_Shop_Name = 77;
                    break;

                case "1":
                    Shop_UI_Script.Scene_Shop_Face = "Texture/A0_TalkFace/Talk_Face_170";
                    Shop_UI_Script.Scene_Shop_Name = 69;
                    break;

                case "2":
                    Shop_UI_Script.Scene_Shop_Face = "Texture/A0_TalkFace/Talk_Face_310";
                    Shop_UI_Script.Scene_Shop_Name = 68;
                    break;

                case "3":
                    Shop_UI_Script.Scene_Shop_Face = "Texture/B4_UI_Ico/Icon_66";
                    Shop_UI_Script.Scene_Shop_Name = 79;
                    break;

                case "4":
                    Shop_UI_Script.Scene_Shop_Face = "Texture/A1_FaceTexture/Game_Face_64";
                    Shop_UI_Script.Scene_Shop_Name = 77;
                    break;
            }
        }

        // The array gets room for ShopCountMax rows, but only the first BuyShopArrayMax rows are
        // filled.
        Shop_UI_Script.BuyShopArray = new string[InventoryDataSheet.ShopCountMax, InventoryDataSheet.BuyShopArrayCount];

        BuyShopCount = 0;
        BonusSaleItem = false;

        for (CreatBuyShop_i = 0; CreatBuyShop_i < InventoryDataSheet.ShopCountMax; CreatBuyShop_i++)
        {
            // Rows are compared by exact string, so "1" and "01" are different shops.
            if (InventoryDataSheet.BuyShopData[CreatBuyShop_i, 0] == CreatBuyShopArray)
            {
                Shop_UI_Script.BuyShopArray[BuyShopCount, 0] = InventoryDataSheet.BuyShopData[CreatBuyShop_i, 0];
                Shop_UI_Script.BuyShopArray[BuyShopCount, 1] = InventoryDataSheet.BuyShopData[CreatBuyShop_i, 1];
                Shop_UI_Script.BuyShopArray[BuyShopCount, 2] = InventoryDataSheet.BuyShopData[CreatBuyShop_i, 2];
                Shop_UI_Script.BuyShopArray[BuyShopCount, 3] = InventoryDataSheet.BuyShopData[CreatBuyShop_i, 3];

                // BuyShop_Commission holds the largest column 3 value seen so far; BonusSaleItem
                // becomes true only when a later row beats the first row's value. E.g. values 0,
                // 0, 10 set it true with commission 10, while 10, 5 leave it false.
                if (BuyShopCount == 0)
                    Shop_UI_Script.BuyShop_Commission = float.Parse(Shop_UI_Script.BuyShopArray[BuyShopCount, 3]);
                else
                if (Shop_UI_Script.BuyShop_Commission < float.Parse(Shop_UI_Script.BuyShopArray[BuyShopCount, 3]))
                {
                    BonusSaleItem = true;
                    Shop_UI_Script.BuyShop_Commission = float.Parse(Shop_UI_Script.BuyShopArray[BuyShopCount, 3]);
                }
                BuyShopCount++;
            }
        }

        // Without a bonus, one random matched row gets "-50" in column 3; Random.Range with int
        // bounds excludes the upper bound, so the pick is 0 to BuyShopCount - 1.
        if (BonusSaleItem == false)
        {
            SaleItemRandom = UnityEngine.Random.Range(0, BuyShopCount);
            Shop_UI_Script.BuyShopArray[SaleItemRandom, 3] = "-50";
        }

        Shop_UI_Script.BuyShopArrayMax = BuyShopCount;
    }

    public static string VillageHeroArrayDummy;

    [NonSerialized] public static int BL_i;
    [NonSerialized] public static int SellArrayCal_ij;

    public static string[] BuildUp_List;
    public static int BuildUp_ListMax;
    public static int BuildUp_OriginalItem;
    public static int BuildEquipCharacter;
    public static int BuildUpInvetoryButton_i;

    public static bool BuildUp_Shop;
    public static bool HeroEquipShop;

    public static string Equip_ShopInventoryBackUp;
    public static string[] Equip_ShopInventoryChangeOk;

    public static string BuildUp_Page;
    public static string BuildUp_Type;
    public static string[] BuildUpButton;
    public static string BuildUp_Condition;

    public static int DrawBuildUp_Count;
    public static int BuildUp_x;
    public static int BuildUp_Cost;
    public static int RandomStart;

    /// <summary>
    /// Collects, as strings, the BuildUpData row indices whose column 0 equals BuildUp_Type, so
    /// that a button number maps to a data row. E.g. a type matching rows 3 and 7 gives
    /// BuildUpButton = {"3","7"} and DrawBuildUp_Count = 2.
    /// </summary>
    public static void BuildUpStartButton()
    {
        BuildUpButton = new string[InventoryDataSheet.BuildUpCountMax];

        DrawBuildUp_Count = 0;
        for (BuildUp_x = 0; BuildUp_x < InventoryDataSheet.BuildUpCountMax; BuildUp_x++)
        {
            if (BuildUp_Type == InventoryDataSheet.BuildUpData[BuildUp_x, 0])
            {
                BuildUpButton[DrawBuildUp_Count] = BuildUp_x.ToString();
                DrawBuildUp_Count++;
            }
        }

        // After the scan the build-up dialog starts on its selection page with a count of 1, and
        // BuildUp_x, used as the loop counter, goes back to 0.
        ShopItemCount = 1;
        BuildUp_Page = "Select_BuildUp";
        StaticFunction_UI_Select = "BuildUp";
        StaticFunction_UI_MessageBox = true;
        BuildUp_x = 0;
    }

    public static int BuyItemOriginalInt;

    public static int ShopItemCount;

    public static int Cal_ItemCost;
    public static string Cal_ItemCost_String;
    public static string ShopItem_NameString;
    
    public static int SellShopItemCountMax;

    public static bool Message_Sell_Item_Ok;

    /// <summary>
    /// Checks gold for a build-up button and moves to the page that follows; it needs BuildUpButton
    /// from BuildUpStartButton, since the button number is looked up there.
    /// </summary>
    public static void BuildUp_ErrorCal(int BuildUp_ButtonNum, bool BuildUp_Random)
    {
        // Column 3 of the row named by the button is the cost, parsed as an int; int.Parse throws
        // if the cell is not a whole number.
        BuildUp_Cost = int.Parse(InventoryDataSheet.BuildUpData[int.Parse(BuildUpButton[BuildUp_ButtonNum]), 3]);

        // Only a cost strictly above HeroGold fails, so a cost equal to the gold held passes.
        if (BuildUp_Cost > StaticData.HeroGold)
        {
            StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
            StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[246];
            BuildUp_Page = "NoMoney";
        }
        else
        {
            StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

            // With BuildUp_Random false the condition comes from column 2 of the row; otherwise it
            // is "Random" and the button number is kept in RandomStart.
            if (BuildUp_Random == false)
                BuildUp_Condition = InventoryDataSheet.BuildUpData[int.Parse(BuildUpButton[BuildUp_ButtonNum]), 2];
            else
            {
                RandomStart = BuildUp_ButtonNum;
                BuildUp_Condition = "Random";
            }
            BuildUp_Page = "BuildUp_Check";
        }
    }

    public static string LoadfileName;
    public static string LoadfileNameBase;

    public static int StageSaveMaxCount;

    public static float ItemInvetoryPageMaxFloat;

    [NonSerialized] public static string Load_YearString;
    [NonSerialized] public static string Load_MonthString;
    [NonSerialized] public static string Load_DayString;
    [NonSerialized] public static string Load_TimeString;
    [NonSerialized] public static string Load_MinuteString;
    [NonSerialized] public static string StageLoadAllyCountSTstring;
    [NonSerialized] public static string StageEnemyCountSTstring;
    [NonSerialized] public static string StageIngTurnSTstring;
    [NonSerialized] public static string StageMaxTurnSTstring;
    [NonSerialized] public static string LoadfilesNameBase;
    [NonSerialized] public static string LoadfilesName;
    [NonSerialized] public static int i_sdata;

    [NonSerialized] public static float StageSaveMaxCount_Float;

    /// <summary>
    /// Fills SL_SystemCountString with the absolute slot numbers, as strings, for one page. E.g.
    /// page 1 with ItemInvetoryPageMaxInt 6 gives "6" to "11".
    /// </summary>
    public static void PageView(int PageInt, int LeftButton)
    {
        for (StaticData.SL_i = 0; StaticData.SL_i < StaticData.ItemInvetoryPageMaxInt; StaticData.SL_i++)
        {
            StaticData.SL_SystemCountString[StaticData.SL_i] = (PageInt * StaticData.ItemInvetoryPageMaxInt + StaticData.SL_i).ToString();
        }
    }

    /// <summary>
    /// Scans every stage slot: a slot exists when Stage_TitleString&lt;slot&gt; is present, and
    /// then its fields are read and turned into a name, date text and description for the list.
    /// </summary>
    public static void StageFileCheck()
    {
        StageSaveMaxCount_Float = 0;

        for (i_sdata = 0; i_sdata < StageSaveDataMax; i_sdata++)
        {
            // The slot number also picks the Hard_Clear key below, so slot n is read together with
            // stage n's hard-clear flag.
            if (PlayerPrefs.HasKey("Stage_TitleString" + i_sdata) == true)
            {
                Load_YearString = PlayerPrefs.GetString("Stage_YearString" + i_sdata);
                Load_MonthString = PlayerPrefs.GetString("Stage_MonthString" + i_sdata);
                Load_DayString = PlayerPrefs.GetString("Stage_DayString" + i_sdata);
                Load_TimeString = PlayerPrefs.GetString("Stage_TimeString" + i_sdata);
                Load_MinuteString = PlayerPrefs.GetString("Stage_MinuteString" + i_sdata);
                // The title is kept as text by StageSaveFile and parsed back here; it must index
                // StageNameStringArray.
                FileCheckTitleNum = int.Parse(PlayerPrefs.GetString("Stage_TitleString" + i_sdata));
                FileCheckHeroGold = PlayerPrefs.GetInt("Stage_HeroGoldInt" + i_sdata);
                StageLoadAllyCountSTstring = PlayerPrefs.GetInt("Stage_AllyCountInt" + i_sdata).ToString();
                StageEnemyCountSTstring = PlayerPrefs.GetInt("Stage_EnemyCountInt" + i_sdata).ToString();
                StageMaxTurnSTstring = PlayerPrefs.GetInt("Stage_TurnMaxInt" + i_sdata).ToString();

                // Any nonzero Hard_Clear value counts as cleared.
                if (PlayerPrefs.GetInt("Hard_Clear_" + i_sdata) == 0)
                    NowStageHardLeveClear[i_sdata] = false;
                else
                    NowStageHardLeveClear[i_sdata] = true;

                StageLoad_NameStringArray[i_sdata] = StaticData.StageNameStringArray[FileCheckTitleNum];

                // The date parts are joined as "Y-M-D H:M", e.g. "2020-01-05 03:07" for stored
                // parts 2020, 01, 05, 03, 07.
                StageLoad_DateTimeStringArray[i_sdata] =
                    Load_YearString + "-"
                    + Load_MonthString + "-"
                    + Load_DayString + " "
                    + Load_TimeString + ":"
                    + Load_MinuteString;

                // The two texts differ only in an extra "S" after MessageBoxStringArray[17] when
                // the language at LanguageInt is "Eng".
                if (StaticData.Language[StaticDataSheet.LanguageInt] == "Eng")
                    StageSaveFile_EX[i_sdata] = StaticData.MessageBoxStringArray[40] + " : "
                        + StageLoadAllyCountSTstring + "\n\n" + StaticData.MessageBoxStringArray[41] + " : "
                        + StageEnemyCountSTstring + "\n\n" + StaticData.MessageBoxStringArray[50] + " " + StaticData.MessageBoxStringArray[17] + "S : "
                        + StageMaxTurnSTstring + "\n\n" + StaticData.MessageBoxStringArray[38] + " : \n" + StageLoad_DateTimeStringArray[i_sdata];
                else
                    StageSaveFile_EX[i_sdata] = StaticData.MessageBoxStringArray[40] + " : "
                        + StageLoadAllyCountSTstring + "\n\n" + StaticData.MessageBoxStringArray[41] + " : "
                        + StageEnemyCountSTstring + "\n\n" + StaticData.MessageBoxStringArray[50] + " " + StaticData.MessageBoxStringArray[17] + " : "
                        + StageMaxTurnSTstring + "\n\n" + StaticData.MessageBoxStringArray[38] + " : \n" + StageLoad_DateTimeStringArray[i_sdata];

                StageSaveData_On[i_sdata] = true;

                // The ascending loop overwrites this on each found slot, so it ends at the highest
                // existing slot index, and stays unchanged when no slot exists.
                StaticData.SaveStageMaxInt = i_sdata;

                // Tracks the same highest slot index as a float, reset to 0 at the start of each
                // scan.
                if (StageSaveMaxCount_Float < i_sdata)
                    StageSaveMaxCount_Float = i_sdata;
            }
            else
            {
                StageSaveData_On[i_sdata] = false;
            }
        }

        print(StaticData.SaveStageMaxInt);
    }

    [NonSerialized] public static string YearString;
    [NonSerialized] public static string MonthString;
    [NonSerialized] public static string DayString;
    [NonSerialized] public static string TimeString;
    [NonSerialized] public static string MinuteString;

    /// <summary>
    /// Fills the shared date strings from local time; StageSaveFile calls this first so the slot
    /// gets the current time.
    /// </summary>
    public static void DateTimeString()
    {
        YearString = DateTime.Now.ToString("yyyy");
        MonthString = DateTime.Now.ToString("MM");
        DayString = DateTime.Now.ToString("dd");
        // The "hh" format gives a two-digit hour on the 12-hour clock, from 01 to 12.
        TimeString = DateTime.Now.ToString("hh");
        MinuteString = DateTime.Now.ToString("mm");
    }

    [NonSerialized] public static int StageSave_x;
    [NonSerialized] public static int StageSave_y;
    [NonSerialized] public static string StageSave_fileNameBase;
    [NonSerialized] public static string StageSave_fileName;
    [NonSerialized] public static string[] Character_Save;
    [NonSerialized] public static string[] Inven_Save;
    [NonSerialized] public static string[] Character_SaveArray;
    [NonSerialized] public static string[] Inven_SaveArray;

    /// <summary>
    /// Saves one stage slot under keys ending in the slot string: date, title, gold, counts, help
    /// flags, each hero row, each inventory row and the Switch_Scene values. StageLoadFile reads
    /// back the same keys.
    /// </summary>
    public static void StageSaveFile(string StageSaveFileNumString, string StageSave_Title, int AllyCount, int EnemyCount, int TurnMax)
    {
        DateTimeString();

        Character_Save = new string[StaticData.HeroSheet_Max];
        Inven_Save = new string[InventoryDataSheet.AllInventoryMax];

        // Help message flags are stored per help object and per slot, as
        // "ViewHelpMessage_<index>_<slot>".
        for (StageSave_x = 0; StageSave_x < StaticFunction.HelpObjectMax; StageSave_x++)
            PlayerPrefs.SetString("ViewHelpMessage_" + StageSave_x + "_" + StageSaveFileNumString, StaticFunction.ViewHelpMessage[StageSave_x ]);

        PlayerPrefs.SetString("Stage_YearString" + StageSaveFileNumString, YearString);
        PlayerPrefs.SetString("Stage_MonthString" + StageSaveFileNumString, MonthString);
        PlayerPrefs.SetString("Stage_DayString" + StageSaveFileNumString, DayString);
        PlayerPrefs.SetString("Stage_TimeString" + StageSaveFileNumString, TimeString);
        PlayerPrefs.SetString("Stage_MinuteString" + StageSaveFileNumString, MinuteString);

        // The title is stored as a string, so StageLoadFile and StageFileCheck must parse it with
        // int.Parse.
        PlayerPrefs.SetString("Stage_TitleString" + StageSaveFileNumString, StageSave_Title.ToString());
        PlayerPrefs.SetInt("Stage_HeroGoldInt" + StageSaveFileNumString, StaticData.HeroGold);

        PlayerPrefs.SetInt("Stage_AllyCountInt" + StageSaveFileNumString, AllyCount);
        PlayerPrefs.SetInt("Stage_EnemyCountInt" + StageSaveFileNumString, EnemyCount);
        PlayerPrefs.SetInt("Stage_TurnMaxInt" + StageSaveFileNumString, TurnMax);

        // Each hero row is joined with '^', e.g. cells "A","B","C" become "A^B^C"; a cell that
        // itself holds '^' would split into extra fields on load.
        for (StageSave_x = 0; StageSave_x < StaticData.HeroSheet_Max; StageSave_x++)
        {
            for (StageSave_y = 0; StageSave_y < CharacterDataSheet.MaxHeroArrayCount; StageSave_y++)
            {
                if (StageSave_y == 0)
                    Character_Save[StageSave_x] = CharacterDataSheet.HeroArrayData[StageSave_x, StageSave_y];
                else
                    Character_Save[StageSave_x] = Character_Save[StageSave_x] + "^" + CharacterDataSheet.HeroArrayData[StageSave_x, StageSave_y];
            }
        }

        for (StageSave_x = 0; StageSave_x < InventoryDataSheet.AllInventoryMax; StageSave_x++)
        {
            for (StageSave_y = 0; StageSave_y < InventoryDataSheet.AllInventoryCountMax; StageSave_y++)
            {
                if (StageSave_y == 0)
                    Inven_Save[StageSave_x] = InventoryDataSheet.Inventory[StageSave_x, StageSave_y];
                else
                    Inven_Save[StageSave_x] = Inven_Save[StageSave_x] + "^" + InventoryDataSheet.Inventory[StageSave_x, StageSave_y];
            }
        }

        // One key per hero row, "CharacterData_<row>_<slot>", and below one per inventory row in
        // the same form.
        for (StageSave_x = 0; StageSave_x < StaticData.HeroSheet_Max; StageSave_x++)
            PlayerPrefs.SetString("CharacterData" + "_" + StageSave_x + "_" + StageSaveFileNumString, Character_Save[StageSave_x]);

        for (StageSave_x = 0; StageSave_x < InventoryDataSheet.AllInventoryMax; StageSave_x++)
            PlayerPrefs.SetString("Inventory" + "_" + StageSave_x + "_" + StageSaveFileNumString, Inven_Save[StageSave_x]);

        // Switch_Scene is saved at its current length; a load reads it back into an array of the
        // length it has then.
        for (StageSave_x = 0; StageSave_x < StaticData.Switch_Scene.Length; StageSave_x++)
            PlayerPrefs.SetInt("Switch_Scene" + "_" + StageSave_x + "_" + StageSaveFileNumString, StaticData.Switch_Scene[StageSave_x]);

        // All keys of the slot are written to disk at once.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Loads a stage slot into the shared data sheets and sets up the move to the "Stage" scene;
    /// StageNumInt is not read here.
    /// </summary>
    public static void StageLoadFile(string StageLoadFileNumString, int StageNumInt)
    {
        StageLoad_On = true;

        Load_YearString = PlayerPrefs.GetString("Stage_YearString" + StageLoadFileNumString);
        Load_MonthString = PlayerPrefs.GetString("Stage_MonthString" + StageLoadFileNumString);
        Load_DayString = PlayerPrefs.GetString("Stage_DayString" + StageLoadFileNumString);
        Load_TimeString = PlayerPrefs.GetString("Stage_TimeString" + StageLoadFileNumString);
        Load_MinuteString = PlayerPrefs.GetString("Stage_MinuteString" + StageLoadFileNumString);

        // int.Parse throws if the slot has no title, so the slot must exist before this is called.
        StaticData.TitleStringNum = int.Parse(PlayerPrefs.GetString("Stage_TitleString" + StageLoadFileNumString));
        StaticData.HeroGold = PlayerPrefs.GetInt("Stage_HeroGoldInt" + StageLoadFileNumString);

        StageLoadAllyCountSTstring = PlayerPrefs.GetInt("Stage_AllyCountInt" + StageLoadFileNumString).ToString();
        StageEnemyCountSTstring = PlayerPrefs.GetInt("Stage_EnemyCountInt" + StageLoadFileNumString).ToString();
        StageMaxTurnSTstring = PlayerPrefs.GetInt("Stage_TurnMaxInt" + StageLoadFileNumString).ToString();

        Character_Save = new string[StaticData.HeroSheet_Max];
        Inven_Save = new string[InventoryDataSheet.AllInventoryMax];

        // The help flags are normalized so that any stored text but "true", including the empty
        // string for a missing key, becomes "false".
        try
        {
            for (StageSave_x = 0; StageSave_x < StaticFunction.HelpObjectMax; StageSave_x++)
            {
                StaticFunction.ViewHelpMessage[StageSave_x] = PlayerPrefs.GetString("ViewHelpMessage_" + StageSave_x + "_" + StageLoadFileNumString);

                if (StaticFunction.ViewHelpMessage[StageSave_x] != "true")
                    StaticFunction.ViewHelpMessage[StageSave_x] = "false";
            }
        }
        catch (Exception)
        {
            // On any error while reading, every help flag becomes "false" and is written back to
            // this slot.
            print("Load Error");

            for (StageSave_x = 0; StageSave_x < StaticFunction.HelpObjectMax; StageSave_x++)
            {
                StaticFunction.ViewHelpMessage[StageSave_x] = "false";
                PlayerPrefs.SetString("ViewHelpMessage_" + StageSave_x + "_" + StageLoadFileNumString, StaticFunction.ViewHelpMessage[StageSave_x]);
            }
        }


        for (StageSave_x = 0; StageSave_x < StaticData.HeroSheet_Max; StageSave_x++)
            Character_Save[StageSave_x] = PlayerPrefs.GetString("CharacterData" + "_" + StageSave_x + "_" + StageLoadFileNumString);

        for (StageSave_x = 0; StageSave_x < InventoryDataSheet.AllInventoryMax; StageSave_x++)
            Inven_Save[StageSave_x] = PlayerPrefs.GetString("Inventory" + "_" + StageSave_x + "_" + StageLoadFileNumString);

        // Each stored row is split on '^' and must give at least MaxHeroArrayCount fields, or the
        // index goes out of range; inventory rows below need AllInventoryCountMax fields.
        for (StageSave_x = 0; StageSave_x < StaticData.HeroSheet_Max; StageSave_x++)
        {
            Character_SaveArray = Character_Save[StageSave_x].Split(char.Parse("^"));

            for (StageSave_y = 0; StageSave_y < CharacterDataSheet.MaxHeroArrayCount; StageSave_y++)
                CharacterDataSheet.HeroArrayData[StageSave_x, StageSave_y] = Character_SaveArray[StageSave_y];
        }

        for (StageSave_x = 0; StageSave_x < InventoryDataSheet.AllInventoryMax; StageSave_x++)
        {
            Inven_SaveArray = Inven_Save[StageSave_x].Split(char.Parse("^"));

            for (StageSave_y = 0; StageSave_y < InventoryDataSheet.AllInventoryCountMax; StageSave_y++)
                InventoryDataSheet.Inventory[StageSave_x, StageSave_y] = Inven_SaveArray[StageSave_y];
        }

        for (StageSave_x = 0; StageSave_x < StaticData.Switch_Scene.Length; StageSave_x++)
            StaticData.Switch_Scene[StageSave_x] = PlayerPrefs.GetInt("Switch_Scene" + "_" + StageSave_x + "_" + StageLoadFileNumString);

        // Title 0 gets a fresh zeroed help display array; any other title sets every entry to 1,
        // which needs Draw_HelpMessage_Array to already hold HelpMessageStringArray.Length
        // entries.
        if (StaticData.TitleStringNum == 0)
            StaticData.Draw_HelpMessage_Array = new int[StaticData.HelpMessageStringArray.Length];
        else
        {
            for (StageSave_x = 0; StageSave_x < StaticData.HelpMessageStringArray.Length; StageSave_x++)
                StaticData.Draw_HelpMessage_Array[StageSave_x] = 1;
        }

        // The stage number passed on is title + 1; e.g. title 3 gives target number "4" and a
        // Kali_Cape of 1.
        Kali_Cape_Cal(StaticData.TitleStringNum + 1, null);
        GameNextStage_Target = "Stage";
        GameNextStage_Target_Num = (StaticData.TitleStringNum + 1).ToString();

        // Unused assets are freed after the load, and the split buffer and the loaded row strings
        // are replaced with empty arrays.
        Resources.UnloadUnusedAssets();
        Character_SaveArray = new string[0];
        Inven_Save = new string[0];
    }
    
    [NonSerialized] public static int i_gdata;

    /// <summary>
    /// Scans every game slot: a slot exists when Game_TitleStringNum_&lt;slot&gt; is present, and
    /// its fields are turned into the list name, date, stage number and description.
    /// </summary>
    public static void GameFileCheck()
    {

        for (i_gdata = 0; i_gdata < GameSaveDataMax; i_gdata++)
        {
            if (PlayerPrefs.HasKey("Game_TitleStringNum_" + i_gdata) == true)
            {
                print(i_gdata);

                Load_DifficultyString = PlayerPrefs.GetInt("Game_Difficult_Num_" + i_gdata).ToString();
                Load_YearString = PlayerPrefs.GetString("Game_Load_YearString_" + i_gdata);
                Load_MonthString = PlayerPrefs.GetString("Game_Load_MonthString_" + i_gdata);
                Load_DayString = PlayerPrefs.GetString("Game_Load_DayString_" + i_gdata);
                Load_TimeString = PlayerPrefs.GetString("Game_Load_TimeString_" + i_gdata);
                Load_MinuteString = PlayerPrefs.GetString("Game_Load_MinuteString_" + i_gdata);

                FileCheckTitleNum = PlayerPrefs.GetInt("Game_TitleStringNum_" + i_gdata);
                FileCheckHeroGold = PlayerPrefs.GetInt("Game_HeroGold_" + i_gdata);

                // The stored stage file name has its stage number and underscores removed to get
                // its kind. E.g. "Stage_3" with number 3 becomes "Stage". Replace removes every
                // occurrence, so the digit is also dropped wherever else it appears in the name.
                GoStageTo = PlayerPrefs.GetString("Game_StageFileName_" + i_gdata);

                GoStagNumber = PlayerPrefs.GetInt("Game_stageNumber_" + i_gdata).ToString();

                GoStageTo = GoStageTo.Replace(GoStagNumber, string.Empty);
                GoStageTo = GoStageTo.Replace("_", string.Empty);

                // Difficulty numbers 0 to 3 become localized names; any other value stays as its
                // digits.
                switch (Load_DifficultyString)
                {
                    case "0":
                        Load_DifficultyString = StaticData.MessageBoxStringArray[221];
                        break;

                    case "1":
                        Load_DifficultyString = StaticData.MessageBoxStringArray[222];
                        break;

                    case "2":
                        Load_DifficultyString = StaticData.MessageBoxStringArray[223];
                        break;

                    case "3":
                        Load_DifficultyString = StaticData.MessageBoxStringArray[394];
                        break;
                }

                // The shown stage number counts from 1, e.g. title 0 is shown as "1".
                Load_StageNum[i_gdata] = (FileCheckTitleNum + 1).ToString();

                Load_NameStringArray[i_gdata] = StaticData.StageNameStringArray[FileCheckTitleNum];

                Load_DateTimeStringArray[i_gdata] =
                    Load_YearString + "-"
                    + Load_MonthString + "-"
                    + Load_DayString + " "
                    + Load_TimeString + ":"
                    + Load_MinuteString;

                if (i_gdata == 0)
                    print(Load_DateTimeStringArray[i_gdata]);

                // Only a "Stage" kind reads turn and unit counts; every other kind is treated as
                // "Village" and gets a shorter text.
                if (GoStageTo == "Stage")
                {
                    StageIngTurnSTstring = PlayerPrefs.GetInt("Game_StageTurnInt_" + i_gdata).ToString();
                    StageMaxTurnSTstring = PlayerPrefs.GetInt("Game_StageMaxTurn_" + i_gdata).ToString();

                    NowHeroCount_LoadFileString = PlayerPrefs.GetInt("Game_NowHeroCount_" + i_gdata);
                    NowEnemyCount_LoadFileString = PlayerPrefs.GetInt("Game_NowEnemyCount_" + i_gdata);
                    NowFriendCount_LoadFileString = PlayerPrefs.GetInt("Game_NowFriendCount_" + i_gdata);

                    FileSaveStageType = "Stage";

                    // The ally count shown is heroes plus friends, e.g. 4 heroes and 2 friends
                    // give "6".
                    StageLoadAllyCountSTstring =
                        (NowHeroCount_LoadFileString + NowFriendCount_LoadFileString).ToString();

                    StageEnemyCountSTstring = NowEnemyCount_LoadFileString.ToString();

                    SaveFile_EX[i_gdata] = StaticData.MessageBoxStringArray[217] + " " + Load_DifficultyString + "\n\n" + StaticData.MessageBoxStringArray[42] + " : "
                        + StageLoadAllyCountSTstring + "\n\n" + StaticData.MessageBoxStringArray[43] + " : "
                        + StageEnemyCountSTstring + "\n\n" + StaticData.MessageBoxStringArray[44] + " : "
                        + StageIngTurnSTstring + " " + "(" + StaticData.MessageBoxStringArray[50] + " : "
                        + StageMaxTurnSTstring + ")" + "\n\n" + StaticData.MessageBoxStringArray[38] + " : \n" + Load_DateTimeStringArray[i_gdata];
                }
                else
                {
                    FileSaveStageType = "Village";

                    SaveFile_EX[i_gdata] = StaticData.MessageBoxStringArray[217] + Load_DifficultyString + "\n\n" + StaticData.MessageBoxStringArray[38] + " : \n" + Load_DateTimeStringArray[i_gdata];
                }

                SaveGameData_On[i_gdata] = true;

            }
            else
            {
                SaveGameData_On[i_gdata] = false;
            }
        }
    }

    /// <summary>
    /// Stage file name kind and stage number text, set by GameFileCheck and GameLoadFile.
    /// </summary>
    public static string GoStageTo;
    public static string GoStagNumber;

    public static bool StageLoad_On;
    public static bool GameLoad_On;

    [NonSerialized] public static int NowHeroCount_LoadFileString;
    [NonSerialized] public static int NowEnemyCount_LoadFileString;
    [NonSerialized] public static int NowFriendCount_LoadFileString;

    public static string FileSaveStageType;

    public static int FileCheckTitleNum;
    public static int FileCheckHeroGold;

    [NonSerialized] public static string Load_DifficultyString;

    public static void St_LoadingPage()
    {

    }

    public static int Kali_Cape;

    /// <summary>
    /// Sets Kali_Cape to 0 or 1. With no scene name, stage numbers up to 1 give 0 and higher give
    /// 1; with a name, "02_Scene" and "03_Scene" give 0 and any other name gives 1.
    /// </summary>
    public static void Kali_Cape_Cal(int StageNum, string SceneName)
    {
        if (SceneName == null)
        {
            if (StageNum <= 1)
                Kali_Cape = 0;
            else
                Kali_Cape = 1;
        }
        else if (SceneName == "02_Scene" || SceneName == "03_Scene")
            Kali_Cape = 0;
        else
            Kali_Cape = 1;
    }

    public static int LoadTextString_W;
    public static int St_LoadingPage_Chracter;

    public static int LoadingIconNum;

    public static Texture2D HelpTexture;

    public static bool GameNextStage_On;
    public static float GameNextStage_alpha_Title;
    public static string GameNextStage_Target;
    public static string GameNextStage_Target_Num;

    /// <summary>
    /// Draws one step of the full-screen fade to the loading image and, once it is fully shown,
    /// waits LoadingPageWait seconds and loads GameNextStage_Target. GUI calls are only allowed
    /// inside OnGUI, so this must be advanced from there.
    /// </summary>
    public static IEnumerator GameNextStage(int HelpInt)
    {
        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = null;

        // The loading character and help text are picked only while the fade is at 0; this method
        // does not reset the alpha, so later calls keep the first pick.
        if (GameNextStage_alpha_Title == 0)
        {
            St_LoadingPage_Chracter = UnityEngine.Random.Range(0, StaticData.LoadingCharacter_Max);

            // A negative HelpInt picks a random help line from 1 to Length - 2, since the int
            // upper bound is excluded; 0 or above is used as given.
            if (HelpInt < 0)
                StaticData.LoadingTextInt = UnityEngine.Random.Range(1, StaticData.LoadingHelpStringArray.Length - 1);
            else
                StaticData.LoadingTextInt = HelpInt;
        }

        LoadingHelp_ImageSelect();

        // The alpha grows by 0.8 per second of frame time, so if this runs once per frame the
        // image is opaque after about 1.25 seconds.
        GameNextStage_alpha_Title += 0.8f * Time.deltaTime;
        GameNextStage_alpha_Title = Mathf.Clamp01(GameNextStage_alpha_Title);

        // Only the alpha of GUI.color changes, so the image fades in while keeping the current
        // tint.
        Color guiColor = GUI.color;
        guiColor.a = GameNextStage_alpha_Title;
        GUI.color = guiColor;
        GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));

        // Only an alpha clamped to exactly 1 starts the wait; until then the BGM_SoundOff flag is
        // raised.
        if (GameNextStage_alpha_Title == 1)
        {
            St_LoadingPage();

            yield return new WaitForSeconds(StaticData.LoadingPageWait);

            // The target is cleared after LoadScene, so only the first run to reach this point
            // loads a scene.
            if (GameNextStage_Target != null)
            {
                SceneManager.LoadScene(GameNextStage_Target);
                GameNextStage_Target = null;
                Resources.UnloadUnusedAssets();
            }
        }
        else
            StaticData.BGM_SoundOff = true;
    }

    /// <summary>
    /// Loads a game slot's header: difficulty, date, title, gold and stage target; the target is
    /// the stored stage file name as is.
    /// </summary>
    public static void GameLoadFile(string GameLoadFileNumString)
    {
        GameLoad_On = true;

        // The slot's difficulty replaces the current one in the settings sheet.
        StaticDataSheet.Difficult_Num = PlayerPrefs.GetInt("Game_Difficult_Num_" + GameLoadFileNumString);

        Load_YearString = PlayerPrefs.GetString("Game_Load_YearString_" + GameLoadFileNumString);
        Load_MonthString = PlayerPrefs.GetString("Game_Load_MonthString_" + GameLoadFileNumString);
        Load_DayString = PlayerPrefs.GetString("Game_Load_DayString_" + GameLoadFileNumString);
        Load_TimeString = PlayerPrefs.GetString("Game_Load_TimeString_" + GameLoadFileNumString);
        Load_MinuteString = PlayerPrefs.GetString("Game_Load_MinuteString_" + GameLoadFileNumString);

        StaticData.TitleStringNum = PlayerPrefs.GetInt("Game_TitleStringNum_" + GameLoadFileNumString);
        StaticData.HeroGold = PlayerPrefs.GetInt("Game_HeroGold_" + GameLoadFileNumString);

        GoStageTo = PlayerPrefs.GetString("Game_StageFileName_" + GameLoadFileNumString);

        GameNextStage_Target_Num = PlayerPrefs.GetString("Game_Stage_Num" + GameLoadFileNumString);

        GameNextStage_Target = GoStageTo;

        // Here the title number is passed without + 1, unlike StageLoadFile; e.g. title 1 gives
        // Kali_Cape 0 here but 1 there.
        Kali_Cape_Cal(StaticData.TitleStringNum, null);

        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Only LoadingTextInt 0 gets the click guide icon; every other value leaves no texture. A
    /// random pick in GameNextStage starts at 1, so only an explicit HelpInt of 0 shows the icon.
    /// </summary>
    public static void LoadingHelp_ImageSelect()
    {
        HelpTexture = null;

        switch (StaticData.LoadingTextInt)
        {
            case 0:
                HelpTexture = StaticData.Click_Guide_Ico;
                break;
        }
    }

    [NonSerialized] public static string TextLoadDummy;
    [NonSerialized] public static string TextDummy;

    [NonSerialized] public static bool TouchClipSound;
    public static bool Gamming_Change_Language;
    public static TextAsset Text_Name;

    /// <summary>
    /// Loads each localized text resource named "_txt/Text/&lt;Name&gt;&lt;Language&gt;", e.g.
    /// "MessageDataEng" for "Eng", cleans it the same way, and splits it on '_' into a StaticData
    /// array; a missing resource makes the .text read throw.
    /// </summary>
    public static void TextLoad(string Language)
    {
        TextLoadDummy = "_txt/Text/FirstSelectText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        // Order matters: newlines and quotes are removed first, then "#_" becomes a newline and
        // "#%" a quote, so these escapes survive the split on '_'. E.g. text a#_b_c gives
        // {"a\nb","c"}.
        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.FirstSelectStringArray = TextDummy.Split(char.Parse("_"));

        // -------------------
        TextLoadDummy = "_txt/Text/HelpMessageText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.HelpMessageStringArray = TextDummy.Split(char.Parse("_"));

        // ---------------------
        TextLoadDummy = "_txt/Text/LoadingHelpText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.LoadingHelpStringArray = TextDummy.Split(char.Parse("_"));

        // --------------
        TextLoadDummy = "_txt/Text/ArmorText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.ArmorStringArray = TextDummy.Split(char.Parse("_"));
        // 
        TextLoadDummy = "_txt/Text/WeaponText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.WeaponStringArray = TextDummy.Split(char.Parse("_"));
        // 
        TextLoadDummy = "_txt/Text/ItemText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.ItemStringArray = TextDummy.Split(char.Parse("_"));
        // 
        TextLoadDummy = "_txt/Text/SkillText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.SkillStringArray = TextDummy.Split(char.Parse("_"));
        // 
        TextLoadDummy = "_txt/Text/Class" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.ClassStringArray = TextDummy.Split(char.Parse("_"));

        // -----------------------
        TextLoadDummy = "_txt/Text/StageNameText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        // Stage names are indexed by title number in the slot scans, so this array must cover
        // every saved title.
        StaticData.StageNameStringArray = TextDummy.Split(char.Parse("_"));

        // ------------------
        TextLoadDummy = "_txt/Text/MessageData" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        // Message strings are used by fixed index across this class, so reordering entries in the
        // file changes every such lookup.
        StaticData.MessageBoxStringArray = TextDummy.Split(char.Parse("_"));

        // -------------
        TextLoadDummy = "_txt/Text/Name" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.NameStringArray = TextDummy.Split(char.Parse("_"));

        // ----------------

        TextLoadDummy = "_txt/Text/ConditionText" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        StaticData.ConditionStringArray = TextDummy.Split(char.Parse("_"));

        // --------------------
        TextLoadDummy = "_txt/Text/TalkData" + Language;
        Text_Name = (TextAsset)Resources.Load(TextLoadDummy, typeof(TextAsset));

        TextDummy = Text_Name.text;

        TextDummy = TextDummy.Replace("\n", string.Empty);
        TextDummy = TextDummy.Replace(Convert.ToChar(34).ToString(), string.Empty);
        TextDummy = TextDummy.Replace("#_", "\n");
        TextDummy = TextDummy.Replace("#%", Convert.ToChar(34).ToString());
        TextDummy = TextDummy.Replace("\t", string.Empty);

        // The talk file holds alternating id and text tokens, ended by a "TALKSTRINGEND" token.
        TalkStringDummyArray = TextDummy.Split(char.Parse("_"));

        TalkString_Max = 0;
        TalkString_End = false;

        // TalkString_Max becomes the index of the last token before the first end marker; tokens
        // after it are ignored.
        for (TalkString_x = 0; TalkString_x < TalkStringDummyArray.Length; TalkString_x++)
        {
            if (TalkStringDummyArray[TalkString_x] == "TALKSTRINGEND")
            {
                TalkString_End = true;
            }
            else if (TalkStringDummyArray[TalkString_x] != "TALKSTRINGEND" && TalkString_End == false)
            {
                TalkString_Max = TalkString_x;
            }
        }

        // The talk array gets half the token count; every id must be below that, e.g. tokens
        // {"0","Hi","1","Bye","TALKSTRINGEND"} give a length of 2 and TalkString_Max 3.
        StaticData.TalkStringArray = new string[TalkStringDummyArray.Length / 2];

        // Pairs are read from even indexes below TalkString_Max, so in the example above x takes 0
        // and 2 and both pairs are stored.
        for (TalkString_x = 0; TalkString_x < TalkString_Max; TalkString_x += 2)
        {
            StaticData.TalkStringArray[int.Parse(TalkStringDummyArray[TalkString_x])] = TalkStringDummyArray[TalkString_x + 1];
            // Inside talk text, "#$" stands for an underscore, which cannot appear directly
            // because '_' separates tokens.
            StaticData.TalkStringArray[int.Parse(TalkStringDummyArray[TalkString_x])] = StaticData.TalkStringArray[int.Parse(TalkStringDummyArray[TalkString_x])].Replace("#$", "_");
        }
    }
    /// <summary>
    /// Static scan state for the talk file, reset at the start of each talk parse.
    /// </summary>
    [NonSerialized] public static int TalkString_x;
    [NonSerialized] public static int TalkString_Max;
    [NonSerialized] public static bool TalkString_End;
    [NonSerialized] public static string[] TalkStringDummyArray;

    public static bool EndMovieOpen;

    public static bool AlbumSpecialArtOpen;
    public static bool[] AlbumEventArtOpen;

    [NonSerialized] public static int AlbumArtOpen_i;

    /// <summary>
    /// Sets the album unlocks from the stage slots present: the last stage slot unlocks everything,
    /// otherwise each present slot unlocks the album entries mapped to it.
    /// </summary>
    public static void AlbumArtOpen_Cal()
    {

        AlbumEventArtOpen = new bool[StaticData.Album_image_Array.Length];

        // Slot "25" is the last of the StageSaveDataMax slots; when it exists, the end movie,
        // special art and every event image are open.
        if (PlayerPrefs.HasKey("Stage_TitleString" + "25") == true)
        {
            EndMovieOpen = true;
            AlbumSpecialArtOpen = true;

            for (AlbumArtOpen_i = 0; AlbumArtOpen_i < StaticData.Album_image_Array.Length; AlbumArtOpen_i++)
                AlbumEventArtOpen[AlbumArtOpen_i] = true;
        }
        else
        {
            EndMovieOpen = false;
            AlbumSpecialArtOpen = false;

            AlbumEventArtOpen = new bool[StaticData.Album_image_Array.Length];

            // This reuses the shared i_gdata counter also used by GameFileCheck.
            for (i_gdata = 0; i_gdata < StageSaveDataMax; i_gdata++)
            {
                if (PlayerPrefs.HasKey("Stage_TitleString" + i_gdata) == true)
                {
                    for (AlbumArtOpen_i = 0; AlbumArtOpen_i < StaticData.Album_image_OpenArray.Length; AlbumArtOpen_i++)
                    {
                        // Album_image_OpenArray holds a slot number per album entry, and its
                        // length must not exceed Album_image_Array's, since both index
                        // AlbumEventArtOpen.
                        if (i_gdata == StaticData.Album_image_OpenArray[AlbumArtOpen_i])
                            AlbumEventArtOpen[AlbumArtOpen_i] = true;
                    }
                }
            }
        }
    }
}

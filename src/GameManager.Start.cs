/*
 * Prepares a turn-based stage and then keeps the camera and move-end handling going each frame.
 * Start is a Unity coroutine. It resets UI, fade, touch and turn state, reads row 0 of
 * StageSettingData.BaseStageSetting, and sizes the per-hero, per-friend, per-enemy and per-item
 * arrays from the stage counts. It then runs the load and creation coroutines one after another,
 * and either opens the first event or win page for a fresh stage or restores a saved game.
 * LateUpdate turns a pending camera-center request and the shared
 * StaticData.CharacterMoveAnimation flag into a camera move, a MoveEndWaitFunction call or an
 * AI_Phase value. Event_wait and EventCameraMove advance EventContInt once a timer has passed or
 * the camera has reached its clamped target.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Unity runs this as a coroutine. Everything before the first yield happens in the first
    /// frame, and each later yield waits for a delay or for a whole sub-coroutine to finish, so the
    /// steps below run strictly in order.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // Stores this manager's GameObject in a static field, so it can be reached without a scene
        // reference.
        Static_GameManager_Canvas = gameObject;
        Friend_TargetEnemyIcon = false;
        FriendMenualTarget_Num_Dummy = new string[3];
        FriendMenualTarget_Num = null;
        FriendMenualTarget_Type = null;
        // The moment-turn objects start hidden; in this method they are switched back on only in
        // the loaded-game branch.
        Static_MomentTurnObjectActive(false);
        Momentum_Friend_Count = 0;
        Momentum_Enemy_Count = 0;
        DirectionBackup = -1;
        Empty_ItemBomb_On = false;
        MomentSetting();
        // Reserves extra item slots on top of the stage's placed items: with 5 placed items the
        // item arrays further down get 5 + 3 = 8 rows.
        Enemy_Drop_Equip_Max = 3;
        Enemy_Drop_Equip_Now = 0;
        StaticData.View_All_Drop_Item = null;
        Stage_Skill_Block = false;
        // Copies inspector-assigned objects into static fields; the Move_Button and Face_*
        // references must be set in the inspector, because they are also dereferenced directly
        // below.
        Static_Move_Button = Move_Button;
        Static_NextTurn_Button = NextTurn_Button;
        Static_System_Button = System_Button;
        Static_NextPlayer_Button = NextPlayer_Button;
        Static_Skill_Bar = Skill_Bar;
        NowStateOn = false;
        Static_Face_Left_Object = Face_Left_Object;
        Static_Face_Right_Object = Face_Right_Object;
        Static_Face_Left_Buff_Object = Face_Left_Buff_Object;
        Static_Face_Right_Buff_Object = Face_Right_Buff_Object;
        // Four underscore-separated index lists, one per difficulty. Entries 0 and 3 are identical
        // (12 entries), entry 1 has 18 entries and entry 2 has 22.
        StaticData.StartFirstBuffArrayData = new string[4];
        StaticData.StartFirstBuffArrayData[3] = "0_2_3_5_9_11_13_15_20_21_22_23";
        StaticData.StartFirstBuffArrayData[0] = "0_2_3_5_9_11_13_15_20_21_22_23";
        StaticData.StartFirstBuffArrayData[1] = "0_2_3_5_6_9_11_12_13_14_15_17_18_19_20_21_22_23";
        StaticData.StartFirstBuffArrayData[2] = "0_1_2_3_5_6_7_8_9_10_11_12_13_14_15_17_18_19_20_21_22_23";
        // "_"[0] is the char '_', so Split returns the list for the current difficulty as strings:
        // difficulty 1 gives 18 entries, "0", "2", "3", "5", "6" and so on. A Difficult_Num
        // outside 0–3 throws IndexOutOfRangeException.
        StartFirstBuff_ArrayDummy = StaticData.StartFirstBuffArrayData[StaticDataSheet.Difficult_Num].Split("_"[0]);
        StartFirstBuff_Int = -1;
        Insert_FirstBuff_On = false;
        Insert_FirstBuff_Phase = null;
        // Called only after StartFirstBuff_ArrayDummy, StartFirstBuff_Int and the Insert_FirstBuff
        // fields have been set.
        Creat_StartFirstBuff_Array_Random_Data();
        Game_Click_On = false;
        Double_Click_On = 0;
        Game_Click_Time = 0;
        Game_Double_Time = 0;
        BonusItemGet_Amount = 1;
        // The fade prefab's children are taken by position: child 0 is kept as Fade_Black, child 1
        // as Fade_In and child 2 as Fade_Out, so reordering the prefab's children breaks these
        // references.
        Fade_Canvas = (GameObject)Instantiate(Resources.Load("Prefab/UI/Game/FadeCanvas", typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        Fade_Black = Fade_Canvas.transform.GetChild(0).gameObject;
        Fade_In = Fade_Canvas.transform.GetChild(1).gameObject;
        Fade_Out = Fade_Canvas.transform.GetChild(2).gameObject;
        Fade_Canvas.SetActive(true);
        // The stage starts behind the black cover. Within this method, Fade_In is switched on and
        // the cover removed only when a saved game is restored; a fresh stage leaves the black
        // cover up here.
        Fade_Black.SetActive(true);
        Fade_In.SetActive(false);
        Fade_Out.SetActive(false);
        AI_turn_Play = false;
        // These flags are strings compared against "true"/"false" elsewhere, not bools.
        FirstClik = "true";
        Game_SceneManager.Scene_Talk_BG_On = "true";
        Scroll_Action = null;
        Game_Click_Delay = 0.1f;
        StaticDataSheet.Insert_Touch_Ok = false;
        StaticDataSheet.CameraTouch = false;
        StaticDataSheet.Animation_Effect_ing = true;
        // GetComponent by type name returns a Component that is cast; the move button must carry a
        // MoveButtonScript.
        MoveButton_Script = (MoveButtonScript)Move_Button.transform.gameObject.GetComponent("MoveButtonScript");
        GUI__SkillUseOkButton_On = false;
        SkillButton_On = false;
        Face_Left_Object.SetActive(false);
        Face_Right_Object.SetActive(false);
        Face_Left_Buff_Object.SetActive(false);
        Face_Right_Buff_Object.SetActive(false);
        LeftFace_Script = (StageFace)Face_Left_Object.transform.gameObject.GetComponent("StageFace");
        RightFace_Script = (StageFace)Face_Right_Object.transform.gameObject.GetComponent("StageFace");
        // The main camera must carry the standard-assets Blur component, otherwise this throws
        // NullReferenceException.
        Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = false;
        Inventory_UI.Inven_Cursor("null", -1, -1);
        Inventory_UI.Inventory_On = false;
        Inventory_UI.Static_Inventory_UI.SetActive(false);
        Inventory_UI.Static_Scene_Button_UI.SetActive(false);
        Inventory_UI.Shop_Button_On = false;
        StaticData.EventVillageMenu_On = "false";
        StaticData.EventSmithMenu_On = "false";
        System_Button.SetActive(false);
        NextTurn_Button.SetActive(false);
        NextPlayer_Button.SetActive(false);
        Move_Button.SetActive(false);
        MoveButton_OnOff = false;
        SystemButton_interactable(true);
        TurnMessageObjectType = null;
        Skill_Bar.SetActive(false);
        Load_UI.Loadgo = null;
        // The talk canvas prefab name takes the StaticData.Canvas_Screen_Data suffix, so one
        // variant is loaded per screen layout.
        Talk_Canvas = (GameObject)Instantiate(Resources.Load("Prefab/UI/Scene_Talk_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        Talk_Canvas.SetActive(true);
        StaticFunction.Scene_Talk_ObjectClose();
        EnemyTargetIcon = false;
        SkillUseDeadMessage = "false";
        S_Flash_On = false;
        Flash_Revers = 0;
        Flash_alpha = 0;
        S_Flash_On_Wait = false;
        StaticData.UseSelectItemNum = -1;
        StaticData.X_Scroll = null;
        StaticData.Y_Scroll = null;
        Dot_Dead = false;
        StaticData.CharacterMoveAnimation_End = true;
        StaticFunction.UI_MessageBox = false;
        StaticSystemFunction.StaticFunction_UI_MessageBox = false;
        StageEndShop_UI = false;
        StaticData.IllustTexture = (Texture2D)Resources.Load("Illust/Illust_98", typeof(Texture2D));
        StaticData.CriticalEffect_On = null;
        StaticFunction.ItemInsertErrorMessage_Start = false;
        StaticFunction.EquipChangeSelectUI = false;

        StaticData.GamePart = "Game";

        ImportMrBank = false;
        // Takes the current hero count as the index of one extra hero slot, then raises the static
        // count. With 4 heroes in the settings, MrBankInsertArray becomes 4 and every hero array
        // below gets 5 rows. Because the count is static, each run of Start adds one more.
        MrBankInsertArray = StageSettingData.StageSetting_HeroCount;
        StageSettingData.StageSetting_HeroCount++;
        print("StageSetting_HeroCount" + StageSettingData.StageSetting_HeroCount);
        StaticDataSheet.Insert_Touch_Ok = false;

        StaticData.BGSSoundObject_Path = null;
        StaticData.BGM_SoundObject_Path = null;
        // Bonus items are created only when the stage settings supply bonus-item data.
        if (StageSettingData.StageBonusItemData != null)
        {
            CreatBonusItem(StageSettingData.StageBonusItemData);
        }
        // The background prefab is named after BaseStageSetting[0,0], the same cell that is parsed
        // as stageNumber for a fresh game.
        Stage_BG = (GameObject)Instantiate(Resources.Load("Texture/I_BG_Prefab/BG_" + StageSettingData.BaseStageSetting[0, 0], typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        EmotionCount = 0;
        EmotionObject = new GameObject[200];
        StaticData.SL_SystemSelect = -1;
        StaticData.SystemListPart = null;
        StaticData.SL_SystemListPage = 0;
        S_EventCount = 0;
        // Finds the largest slot index in column 2 among the create-event rows. For rows naming
        // slots 0, 3 and 1, S_EventCount ends at 4; with no create rows it stays 0 and S_Event is
        // empty. A non-numeric slot cell makes int.Parse throw.
        for (S_Event_GameObjecti = 0; S_Event_GameObjecti < StageSettingData.TurnEventArrayMax; S_Event_GameObjecti++)
        {
            if (StageSettingData.StageTurnEventArray[S_Event_GameObjecti, 1] == "S_CreatEvent" || StageSettingData.StageTurnEventArray[S_Event_GameObjecti, 1] == "S_CreatEventBackground")
            {
                if (int.Parse(StageSettingData.StageTurnEventArray[S_Event_GameObjecti, 2]) + 1 > S_EventCount)
                {
                    S_EventCount = int.Parse(StageSettingData.StageTurnEventArray[S_Event_GameObjecti, 2]) + 1;
                }
            }
        }
        S_Event = new GameObject[S_EventCount];
        // For a fresh game the counters and stage number are reset from the settings. When
        // loading, they keep their current values, and GameLoadFile_ING runs before stageNumber is
        // next read.
        if (StaticSystemFunction.GameLoad_On != true)
        {
            Small_WinCount = 0;
            MaxHeroCount = 0;
            MaxFriendCount = 0;
            MaxEnemyCount = 0;
            stageNumber = int.Parse(StageSettingData.BaseStageSetting[0, 0]);
            StaticData.TitleStringNum = int.Parse(StageSettingData.BaseStageSetting[0, 1]);
        }
        // Row 0 columns used here: 2 is the next stage, 8 and 9 the hero-turn and enemy-turn BGM,
        // and 10 the BGS, which must parse as an int.
        NextStage = StageSettingData.BaseStageSetting[0, 2];
        HeroTurn_BGM = StageSettingData.BaseStageSetting[0, 8];
        EnemyTurn_BGM = StageSettingData.BaseStageSetting[0, 9];
        Game_BGS = int.Parse(StageSettingData.BaseStageSetting[0, 10]);
        // A column 11 value of exactly "false" turns the end-of-stage shop off. Any other value is
        // kept as the shop number, with column 12 as its scene; scene "00_EndShop" gets one
        // face/name pair and every other scene the second pair.
        if (StageSettingData.BaseStageSetting[0, 11] != "false")
        {
            StageEndShop = true;
            StaticData.StageShopNum = StageSettingData.BaseStageSetting[0, 11];
            StaticData.StageShopScene = StageSettingData.BaseStageSetting[0, 12];
            print(StageSettingData.BaseStageSetting[0, 11]);
            print(StageSettingData.BaseStageSetting[0, 12]);
            if (StaticData.StageShopScene == "00_EndShop")
            {
                Shop_UI_Script.Scene_Shop_Face = "Texture/A1_FaceTexture/Game_Face_63";
                Shop_UI_Script.Scene_Shop_Name = 77; //상점 주인 이름
            }
            else
            {
                Shop_UI_Script.Scene_Shop_Face = "Texture/A1_FaceTexture/Game_Face_64";
                Shop_UI_Script.Scene_Shop_Name = 79; //상점 주인 이름
            }
            print(StaticData.StageShopNum);
            print(StaticData.StageShopScene);
            StaticData.ShopNextScene = NextStage;
        }
        else
        {
            StageEndShop = false;
            StaticData.StageShopScene = null;
            StaticData.ShopNextScene = null;
        }

        // Screen_Cal above 1.5 widens the horizontal camera margin from 4 to 5 tiles. LateUpdate
        // and EventCameraMove keep the camera center inside these margins.
        if (StaticData.Screen_Cal > 1.5f)
        {
            StaticData.BackgroundMarginX = 5;
            StaticData.BackgroundMarginY = 1;
        }
        else
        {
            StaticData.BackgroundMarginX = 4;
            StaticData.BackgroundMarginY = 1;
        }
        Victory_On = false;
        GameOver_On = false;
        VictoryPage = false;
        GameOverPage = false;
        StaticDataSheet.ButtonTouch = true;
        StaticDataSheet.Insert_Touch_Ok = false;
        StaticDataSheet.CameraTouch = false;
        StaticDataSheet.Animation_Effect_ing = true;

        StartStageWinPageOn = false;
        StageVictoryText = null;
        StageDefeatText = null;
        // First yield: waits StaticData.LoadingPageWait seconds before the stage arrays are built.
        yield return new WaitForSeconds(StaticData.LoadingPageWait);

        StaticData.VillageHeroArray = StageSettingData.HeroStageSettingArrayString.Split("_"[0]);
        SkillUse_ReCall = new int[StaticData.HeroSheet_Max];
        // Every hero array uses StageSetting_HeroCount after the increment above, so the extra
        // MrBank slot has a row. Condition-related arrays are indexed by unit and condition, up to
        // ConditionSheet_Max.
        StageHeroImgArray = new GameObject[StageSettingData.StageSetting_HeroCount];
        StageHeroArray = new string[StageSettingData.StageSetting_HeroCount,CharacterDataSheet.MaxHeroArrayCount];
        Active_On_Condition = new bool[StaticData.ConditionSheet_Max];
        StageHeroConditionArray = new string[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];
        PassiveStageHeroConditionArray = new string[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];
        StageHeroConditionTurnArray = new int[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];
        SkillActionTurn_SaveArray = new string[StageSettingData.StageSetting_HeroCount, StaticData.ConditionSheet_Max];
        StageHeroActionFullPoint = new int[StageSettingData.StageSetting_HeroCount];
        StageHeroActionNowPoint = new int[StageSettingData.StageSetting_HeroCount];
        Hero_Plus_Gold = new string[StageSettingData.StageSetting_HeroCount];
        Hero_Plus_Exp = new string[StageSettingData.StageSetting_HeroCount];
        Hero_NotAction_Part = new string[StageSettingData.StageSetting_HeroCount];
        Hero_Plus_Power = new int[StageSettingData.StageSetting_HeroCount];
        Hero_NotKill = new int[StageSettingData.StageSetting_HeroCount];
        Hero_NotDead = new bool[StageSettingData.StageSetting_HeroCount];
        Hero_DirectAttack = new float[StageSettingData.StageSetting_HeroCount, 3];
        HeroUseWeaponIcon = new int[StageSettingData.StageSetting_HeroCount];
        HeroConditionNum = new int[StageSettingData.StageSetting_HeroCount, StaticData.ConditionSheet_Max];
        Hero_Buff_ViewData = new string[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];
        Momentum_HeroArray = new int[StageSettingData.StageSetting_HeroCount];
        // Friend and enemy rows share EnemyDataSheet.MaxEnemyArrayCount columns; the normal-attack
        // arrays hold 2 values per unit and the direct-attack arrays 3.
        StageFriendImgArray = new GameObject[StageSettingData.StageSetting_FriendCount];
        StageFriendArray = new string[StageSettingData.StageSetting_FriendCount,EnemyDataSheet.MaxEnemyArrayCount];
        StageFriendBloodArray = new string[StageSettingData.StageSetting_FriendCount];
        Friend_NormalAttack = new int[StageSettingData.StageSetting_FriendCount,2];
        StageFriendConditionArray = new string[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];
        PassiveStageFriendConditionArray = new string[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];
        StageFriendConditionTurnArray = new int[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];
        FriendConditionNum = new int[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];
        Friend_Buff_ViewData = new string[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];

        Friend_NotKill = new int[StageSettingData.StageSetting_FriendCount];
        Friend_NotDead = new bool[StageSettingData.StageSetting_FriendCount];
        Friend_DirectAttack = new float[StageSettingData.StageSetting_FriendCount, 3];

        Momentum_FriendArray = new int[StageSettingData.StageSetting_FriendCount];
        StageEnemyImgArray = new GameObject[StageSettingData.StageSetting_EnemyCount];
        StageEnemyArray = new string[StageSettingData.StageSetting_EnemyCount,EnemyDataSheet.MaxEnemyArrayCount];
        StageEnemyBloodArray = new string[StageSettingData.StageSetting_EnemyCount];
        Enemy_NormalAttack = new int[StageSettingData.StageSetting_EnemyCount,2];
        StageEnemyConditionArray = new string[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
        PassiveStageEnemyConditionArray = new string[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
        StageEnemyConditionTurnArray = new int[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
        StageEnemyConditionTargetArray = new string[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
        EnemyConditionNum = new int[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
        Enemy_Buff_ViewData = new string[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
        Enemy_NotKill = new int[StageSettingData.StageSetting_EnemyCount];
        Enemy_NotDead = new bool[StageSettingData.StageSetting_EnemyCount];
        Enemy_DirectAttack = new float[StageSettingData.StageSetting_EnemyCount, 3];

        Momentum_EnemyArray = new int[StageSettingData.StageSetting_EnemyCount];
        // Item arrays hold the placed items plus Enemy_Drop_Equip_Max spare rows for enemy drops.
        StageItemImgArray = new GameObject[StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max];
        StageItemArray = new string[StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max, MaxItemArrayCount];

        // When loading, the save is read only after all arrays exist, and it finishes before
        // SaveStageNumber is taken from stageNumber.
        if (StaticSystemFunction.GameLoad_On == true)
        {
            yield return StartCoroutine("GameLoadFile_ING");
        }
        StaticDataSheet.SaveStageNumber = stageNumber;

        // Tiles, heroes, friends, enemies and items are created in this order, each coroutine
        // running to completion before the next starts. Assets loaded through Resources and no
        // longer referenced are released between steps.
        yield return StartCoroutine("Start_CreatStageTiles");
        Resources.UnloadUnusedAssets();
        yield return StartCoroutine("Start_CreatStageHero");
        Resources.UnloadUnusedAssets();
        yield return StartCoroutine("Start_CreatStageFriend");
        Resources.UnloadUnusedAssets();
        yield return StartCoroutine("Start_CreatStageEnemy");
        Resources.UnloadUnusedAssets();
        yield return StartCoroutine("Start_CreatStageItem");
        Resources.UnloadUnusedAssets();
        // MaxCharacterCount adds up the Max*Count values as they stand after creation.
        // BaseMaxCharacterCount adds up the settings counts, for example 5 + 6 + 2 = 13, and sizes
        // the shot and scope arrays.
        MaxCharacterCount = MaxHeroCount + MaxEnemyCount + MaxFriendCount;
        BaseMaxCharacterCount = StageSettingData.StageSetting_HeroCount + StageSettingData.StageSetting_EnemyCount + StageSettingData.StageSetting_FriendCount;
        CharacterShotArray = new string[BaseMaxCharacterCount];
        CharacterShotArray_i=0;
        ScopeCheckGroup = new int[BaseMaxCharacterCount,4];
        // These arrays have one row per tile, for example 20 × 15 = 300 rows, so tileMaxX and
        // tileMaxY must be known at this point.
        TargetCheckGroup = new int[tileMaxX * tileMaxY,4];
        AI_TargetCheckGroup = new int[tileMaxX * tileMaxY,5];
        // tileMaxX is an int, so the division truncates: a 15-tile-wide map centers the camera at
        // 7 + 0.5 = 7.5.
        CameraCenter((tileMaxX / 2) + 0.5f, (tileMaxY / 2) + 0.5f);
        ScopeGuideObjectArray = new GameObject[tileMaxX,tileMaxY];
        StaticFunction.UI_MessageBox = false;
        TurnPhase = "hero";
        if (StaticSystemFunction.GameLoad_On != true)
        {
            StageTurnInt = 1;
            EventContInt = 0;
        }
        StartStageWinPageData_Cal();
        alpha_FadeOut = 0;
        alpha_FadeIn = 1;
        if (StaticSystemFunction.GameLoad_On != true)
        {
            StaticSystemFunction.GameNextStage_alpha_Title = 0;
            StaticSystemFunction.GameNextStage_On = false;
        }
        // A fresh start autosaves the stage only when it was not entered through a stage load or a
        // game load. The save receives the stage number minus one as a string.
        if (StaticSystemFunction.StageLoad_On != true && StaticSystemFunction.GameLoad_On != true)
        {
            StaticSystemFunction.StageSaveFile((stageNumber - 1).ToString(), StageSettingData.BaseStageSetting[0, 1], MaxHeroCount + MaxFriendCount, MaxEnemyCount, StageMaxTurn);
        }
        // For a fresh stage, if the event row at index 0 is scheduled for turn "1", play starts in
        // the event phase; otherwise the start win page is shown and TurnPhase stays null.
        // StageTurnEventArray must have at least one row.
        if (StaticSystemFunction.GameLoad_On != true)
        {
            Camera.main.orthographicSize = StaticData.CameraZoomReset;
            if (StageSettingData.StageTurnEventArray[EventContInt, 0] == StageTurnInt.ToString())
            {
                StaticDataSheet.Insert_Touch_Ok = false;
                StaticDataSheet.CameraTouch = false;
                TurnPhase = "event";
            }
            else
            {
                StartStageWinPageOn = true;
                StartStageWinPage();
                TurnPhase = null;
                StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
            }
        }
        else
        {
            Static_MomentTurnObjectActive(true);
            StaticFunction.PlayBGS(Game_BGS);

            TurnPhase = "hero";
            // Builds the turn labels from message strings 17 and 50, removing any "3." from the
            // latter. The result is, for example, "( text : 30 )" when StageMaxTurn is 30.
            StageTurnString = StaticData.MessageBoxStringArray[17] + " : " + StageTurnInt;
            StageTurnMaxString = StaticData.MessageBoxStringArray[50].Replace("3.", "");
            StageTurnMaxString = "( " + StageTurnMaxString + " : " + StageMaxTurn + " )";
            // Replays the event rows before the saved EventContInt in table order, so event
            // objects are recreated and a later delete row destroys its slot again. Rows of any
            // other kind are not replayed.
            if (EventContInt > 0)
            {
                for (StartEvent_i = 0; StartEvent_i < EventContInt; StartEvent_i++)
                {
                    if (StageSettingData.StageTurnEventArray[StartEvent_i, 1] == "S_CreatEvent" || StageSettingData.StageTurnEventArray[StartEvent_i, 1] == "S_CreatEventBackground")
                    {
                        CreatEvent(StartEvent_i, false);
                    }
                    else if (StageSettingData.StageTurnEventArray[StartEvent_i, 1] == "S_DelEvent")
                    {
                        DestroyImmediate(S_Event[int.Parse(StageSettingData.StageTurnEventArray[StartEvent_i, 2])]);
                    }
                }
            }
            StaticDataSheet.Insert_Touch_Ok = false;
            StaticDataSheet.CameraTouch = false;

            // Restores the saved selection; only the enemy and guide-tile cases set
            // EnemyTurnButton_Type.
            if (ClickSelect == "hero")
            {
                HeroMenualSelect_InGame(ClickHeroCheckInt,true);
                CharacterWACal("hero",ClickHeroCheckInt);
            }
            else if (ClickSelect == "friend")
            {
                FriendMenualSelect_InGame(ClickTargetCheckInt,true);
                CharacterWACal("friend",ClickTargetCheckInt);
            }
            else if (ClickSelect == "enemy")
            {
                EnemyMenualSelect_InGame(ClickTargetCheckInt,true);
                CharacterWACal("enemy",ClickTargetCheckInt);
                EnemyTurnButton_Type = true;
            }
            else if (ClickSelect == "guideTile")
            {
                guideTileMenualSelect_InGame(FileLoad_TargetCal_X,FileLoad_TargetCal_Y);
                EnemyTurnButton_Type = true;
            }
            // The saved zoom is stored as a string and must parse as a float.
            Camera.main.orthographicSize = float.Parse(GameSave_orthographicSize);
            StaticSystemFunction.GameNextStage_alpha_Title = 0;
            StaticSystemFunction.GameNextStage_On = false;
            StartFadeIn = true;
            StaticFunction.Play_BGM(true, int.Parse(HeroTurn_BGM));
            Fade_Black.SetActive(false);
            Fade_In.SetActive(true);
            StaticDataSheet.Animation_Effect_ing = false;
            StaticDataSheet.Insert_Touch_Ok = true;
            StaticDataSheet.CameraTouch = true;
        }
        // Clears the load flags, so the next Start takes the fresh-stage path unless they are set
        // again.
        StaticSystemFunction.StageLoad_On = false;
        StaticSystemFunction.GameLoad_On = false;
        StaticData.SaveDataInt = -1;
        StaticSystemFunction.TouchClipSound = false;
        StaticSystemFunction.Kali_Cape_Cal(stageNumber,null);
        StaticFunction.FullInventoryCalculation();
    }
    /// <summary>
    /// Runs every frame after Update. Each camera-center request is consumed once, and the
    /// move-animation flag is turned into the next step for the current phase.
    /// </summary>
    public virtual void LateUpdate()
    {
        NextCharacterButton_SelectCharacterType = ClickSelect;
        if (StaticDataSheet.CameraCenter_On == true)
        {
            // Keeps the center strictly inside the margins. With margin 4 and tileMaxX 20, x must
            // lie between 4 and 15: a request of 3 becomes 4.001 and one of 16 becomes 14.999.
            if (LateUpdate_CameraCenterX <= StaticData.BackgroundMarginX)
            {
                LateUpdate_CameraCenterX = StaticData.BackgroundMarginX + 0.001f;
            }
            else if (LateUpdate_CameraCenterX >= tileMaxX - (StaticData.BackgroundMarginX + 1))
            {
                LateUpdate_CameraCenterX = tileMaxX - (StaticData.BackgroundMarginX + 1) - 0.001f;
            }
            if (LateUpdate_CameraCenterY <= StaticData.BackgroundMarginY)
            {
                LateUpdate_CameraCenterY = StaticData.BackgroundMarginY + 0.001f;
            }
            else if (LateUpdate_CameraCenterY >= tileMaxY - (StaticData.BackgroundMarginY + 1))
            {
                LateUpdate_CameraCenterY = tileMaxY - (StaticData.BackgroundMarginY + 1) - 0.001f;
            }
            Camera.main.transform.position = new Vector3(LateUpdate_CameraCenterX, LateUpdate_CameraCenterY, StaticData.MainCameraDepth);
            StaticDataSheet.CameraCenter_On = false;
        }
        // A finished hero move is handled only during the hero phase and only while a moving hero
        // index is set.
        if (ClickHeroMoveCheckInt >= 0 && TurnPhase == "hero" && StaticData.CharacterMoveAnimation == true)
        {
            MoveEndWaitFunction(ClickHeroMoveCheckInt);
        }
        // For AI turns the flag is cleared and the matching move-end phase is handed to the AI
        // state machine.
        if (TurnPhase == "friend" || TurnPhase == "enemy")
        {
            if (StaticData.CharacterMoveAnimation == true)
            {
                if (TurnPhase == "friend")
                {
                    StaticData.CharacterMoveAnimation = false;
                    AI_Phase = "Friend_Move_Action_End";
                }
                else
                {
                    StaticData.CharacterMoveAnimation = false;
                    AI_Phase = "Enemy_Move_Action_End";
                }
            }
        }
    }
    /// <summary>
    /// Clears the animation flag and resets ClickHeroMoveCheckInt to -1, so LateUpdate calls this
    /// at most once per finished move. The hero index is read from ClickHeroMoveCheckInt.
    /// </summary>
    public virtual void MoveEndWaitFunction(int MoveEndCharacter_Int)
    {
        StaticData.CharacterMoveAnimation = false;
        if (AutoSkillAction_On == true)
        {
            // In auto-skill mode, columns 36–38 of the moving hero are copied into 42–44 and
            // columns 39 and 41 set to "false". This must happen before the index is reset to -1
            // on the next lines.
            StageHeroArray[ClickHeroMoveCheckInt, 39] = "false";
            StageHeroArray[ClickHeroMoveCheckInt, 41] = "false";
            StageHeroArray[ClickHeroMoveCheckInt, 42] = StageHeroArray[ClickHeroMoveCheckInt, 36];
            StageHeroArray[ClickHeroMoveCheckInt, 43] = StageHeroArray[ClickHeroMoveCheckInt, 37];
            StageHeroArray[ClickHeroMoveCheckInt, 44] = StageHeroArray[ClickHeroMoveCheckInt, 38];
            ClickHeroMoveCheckInt = -1;
            // If the move picked up an item, its object is destroyed and column 6 of its row is
            // set to "false". The non-auto branch then moves on to the item-insert animation
            // instead of "End".
            if (StaticData.ItemInsert_On == true)
            {
                DestroyImmediate(StageItemImgArray[Item_InsertArrayInt]);
                StageItemArray[Item_InsertArrayInt, 6] = "false";
            }
            Character_Auto_Action = "Auto_Skill";
        }
        else
        {
            ClickHeroMoveCheckInt = -1;
            if (StaticData.ItemInsert_On == true)
            {

                DestroyImmediate(StageItemImgArray[Item_InsertArrayInt]);
                StageItemArray[Item_InsertArrayInt, 6] = "false";
                MoveOkPhase = "Item_Insert_Aniamtion";
            }
            else
            {
                MoveOkPhase = "End";
            }
        }
    }
    /// <summary>
    /// Does nothing until Time.time passes Event_wait_Next. It then moves to the next event row and
    /// re-enters the event phase.
    /// </summary>
    public virtual void Event_wait()
    {
        if (Event_wait_Next >= Time.time)
        {

        }
        else
        {
            EventContInt++;
            TurnPhase = "event";
            Event_waitOn = false;
        }
    }
    /// <summary>
    /// Clamps the target between the background margins and Camera_X_Max/Camera_Y_Max minus those
    /// margins, each with a 0.001 offset.
    /// </summary>
    public virtual void EventCameraMove(float CameraMove_Targetx, float CameraMove_Targety, float CameraMove_Speed)
    {
        if (CameraMove_Targety > StaticDataSheet.Camera_Y_Max - StaticData.BackgroundMarginY - 0.001f)
        {
            CameraMove_Targety_Change = StaticDataSheet.Camera_Y_Max - StaticData.BackgroundMarginY - 0.001f;
        }
        else if (CameraMove_Targety < StaticData.BackgroundMarginY + 0.001f)
        {
            CameraMove_Targety_Change = StaticData.BackgroundMarginY + 0.001f;
        }
        else
        {
            CameraMove_Targety_Change = CameraMove_Targety;
        }
        if (CameraMove_Targetx > StaticDataSheet.Camera_X_Max - StaticData.BackgroundMarginX - 0.001f)
        {
            CameraMove_Targetx_Change = StaticDataSheet.Camera_X_Max - StaticData.BackgroundMarginX - 0.001f;
        }
        else if (CameraMove_Targetx < StaticData.BackgroundMarginX + 0.001f)
        {
            CameraMove_Targetx_Change = StaticData.BackgroundMarginX + 0.001f;
        }
        else
        {
            CameraMove_Targetx_Change = CameraMove_Targetx;
        }
        // Each call moves at most Character_Animation_Move_Block_Speed × deltaTime ×
        // CameraMove_Speed per axis. With a step of 0.5, going from x 4 to 6 takes 4 calls.
        CameraMove_Towards_X = Mathf.MoveTowards(Camera.main.transform.position.x, CameraMove_Targetx_Change, StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime * CameraMove_Speed);
        CameraMove_Towards_Y = Mathf.MoveTowards(Camera.main.transform.position.y, CameraMove_Targety_Change, StaticDataSheet.Character_Animation_Move_Block_Speed * Time.deltaTime * CameraMove_Speed);
        CameraCenter(CameraMove_Towards_X, CameraMove_Towards_Y);
        // MoveTowards returns the exact target once it is within one step, so this equality test
        // becomes true, and the next event row is started only when both axes have arrived.
        if (CameraMove_Towards_X == CameraMove_Targetx_Change && CameraMove_Towards_Y == CameraMove_Targety_Change)
        {
            EventContInt++;
        }
    }
}

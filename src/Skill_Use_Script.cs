/*
 * Handles skill-bar clicks during the hero phase, plus the turn counter, the next-turn button art
 * and the move-button state. Skill_Button reads the clicked slot's row of Skill_UI_Data, where
 * column 0 holds a skill index, a negative number or "Shop". It then branches: passive skills
 * update the clicked hero's condition flags and call HeroCalculation, "Shop" toggles the buy shop,
 * negative entries clear a friend's manual target, and active skills set SkillButton_On,
 * SkillSelectNum and SkillSelectCheckInt. EnemySkillButton_Push and EnemySkillButton_Cancel drive
 * the same shared selection fields when the selected unit is an enemy or a friend.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// S_buttonNum is the row index into Skill_UI_Data, not a skill id; the skill id is parsed from
    /// column 0 of that row.
    /// </summary>
    public static void Skill_Button(int S_buttonNum)
    {

        if (TurnPhase == "hero" && StaticDataSheet.Insert_Touch_Ok == true)
        {
            // Stamps Game_Click_Time as now plus Game_Click_Delay and closes Game_Click_On, so a
            // second click is ignored until some other code sets Game_Click_On back to true.
            if (PlayerButtonType != "enemy" && Game_Click_On == true)
            {
                Game_Click_Time = Time.time + Game_Click_Delay;
                Game_Click_On = false;

                // An open move selection is cancelled before any skill logic runs.
                if (MoveButton_OnOff == true)
                {
                    GameButtonClear();
                    GUI__MoveCancelButton();
                }

                EnemyTargetIcon = false;

                // The "Shop" test must come before int.Parse, because parsing "Shop" would throw;
                // the && chain short-circuits first. Column 30 of SkillData set to "true" marks a
                // passive skill, and rows whose column 12 is "Item" never take this branch.
                if (Skill_UI_Data[S_buttonNum, 12] != "Item" && Skill_UI_Data[S_buttonNum, 0] != "Shop" && int.Parse(Skill_UI_Data[S_buttonNum, 0]) >= 0 && SkillDataSheet.SkillData[int.Parse(Skill_UI_Data[S_buttonNum, 0]), 30] == "true")
                {
                    ClearTargetObjectArray();
                    ClearScopeObjectArray();
                    ClearMoveObjectArray();

                    print("PassiveSkill");

                    // Column 2 of the slot set to "false" means the skill is not usable: the click
                    // gives the error sound and changes nothing.
                    if (Skill_UI_Data[S_buttonNum, 2] == "false")
                        StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);

                    else if (!Stage_Skill_Block)
                    {
                        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);

                        Passive_SkillSelectNum = int.Parse(Skill_UI_Data[S_buttonNum, 0]);
                        Passive_SkillSelectNum_Backup = Passive_SkillSelectNum;
                        PassiveSkillSelectCheckInt = Passive_SkillSelectNum;

                        // Column 45 of the clicked hero's row records which passive is now chosen.
                        StageHeroArray[ClickHeroCheckInt, 45] = Passive_SkillSelectNum.ToString();

                        // Column 28 is either "false" or a "/"-separated list of tokens, each made
                        // of a letter D, U or B followed by a condition index.
                        if (SkillDataSheet.SkillData[Passive_SkillSelectNum, 28] != "false")
                        {
                            // "/"[0] is the char '/', which is the separator that Split takes
                            // here.
                            CharacterP_ConditionSearch_Insert = SkillDataSheet.SkillData[Passive_SkillSelectNum, 28].Split("/"[0]);
                            Skill_CP_Condition_x = 0;

                            while (Skill_CP_Condition_x < CharacterP_ConditionSearch_Insert.Length)
                            {
                                Skill_CPCondition_Dummy_Insert = CharacterP_ConditionSearch_Insert[Skill_CP_Condition_x].Replace("D", string.Empty);
                                Skill_CPCondition_Dummy_Insert = Skill_CPCondition_Dummy_Insert.Replace("U", string.Empty);
                                Skill_CPCondition_Dummy_Insert = Skill_CPCondition_Dummy_Insert.Replace("B", string.Empty);

                                // A token that is empty after stripping, such as a bare "D" or the
                                // gap in "a//b", is skipped, so int.Parse never sees an empty
                                // string.
                                if (!string.IsNullOrEmpty(Skill_CPCondition_Dummy_Insert))
                                    if (PassiveStageHeroConditionArray[ClickHeroCheckInt, int.Parse(Skill_CPCondition_Dummy_Insert)] == "false")
                                    {
                                        // From state "false", a B token sets "B" and a U token
                                        // sets "U", while a D token does nothing. From state "U",
                                        // D resets the flag to "false" and B upgrades it to "B". A
                                        // flag already at "B" is never changed here. Example: the
                                        // flag at index 3 is "false" and the token is "U3";
                                        // stripping gives "3", the token equals "U"+"3", and the
                                        // flag becomes "U".
                                        if (CharacterP_ConditionSearch_Insert[Skill_CP_Condition_x] == RuntimeServices.op_Addition("B", Skill_CPCondition_Dummy_Insert))
                                            PassiveStageHeroConditionArray[ClickHeroCheckInt, int.Parse(Skill_CPCondition_Dummy_Insert)] = "B";

                                        else if (CharacterP_ConditionSearch_Insert[Skill_CP_Condition_x] == RuntimeServices.op_Addition("U", Skill_CPCondition_Dummy_Insert))
                                            PassiveStageHeroConditionArray[ClickHeroCheckInt, int.Parse(Skill_CPCondition_Dummy_Insert)] = "U";
                                    }
                                    else if (PassiveStageHeroConditionArray[ClickHeroCheckInt, int.Parse(Skill_CPCondition_Dummy_Insert)] == "U")
                                    {
                                        if (CharacterP_ConditionSearch_Insert[Skill_CP_Condition_x] == RuntimeServices.op_Addition("D", Skill_CPCondition_Dummy_Insert))
                                            PassiveStageHeroConditionArray[ClickHeroCheckInt, int.Parse(Skill_CPCondition_Dummy_Insert)] = "false";

                                        if (CharacterP_ConditionSearch_Insert[Skill_CP_Condition_x] == RuntimeServices.op_Addition("B", Skill_CPCondition_Dummy_Insert))
                                            PassiveStageHeroConditionArray[ClickHeroCheckInt, int.Parse(Skill_CPCondition_Dummy_Insert)] = "B";
                                    }

                                Skill_CP_Condition_x++;
                            }
                        }

                        // Called once, after every token has been applied, for the hero whose
                        // flags just changed.
                        HeroCalculation(ClickHeroCheckInt, false, false, null);
                    }
                }

                else if (Skill_UI_Data[S_buttonNum, 0] != "Shop" && int.Parse(Skill_UI_Data[S_buttonNum, 0]) < 0)
                {
                    // A negative skill id only does something for friend units: it clears the
                    // friend's manual-target column 43 and FriendMenualTarget_Num.
                    if (Skill_Use_Array == "friend")
                    {
                        StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
                        StageFriendArray[Skill_Use_Int, 43] = "false";
                        FriendMenualTarget_Num = null;
                    }
                }

                else if (Skill_UI_Data[S_buttonNum, 0] == "Shop")
                    if (!SkillButton_On)
                    {
                        // The first press opens the shop and marks the slot as selected through
                        // SkillSelectNum and SkillButton_On. A later press, while SkillButton_On
                        // is still true, takes the else branch and closes the shop.
                        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);

                        // The shopkeeper face path comes from hero column 4, and the shop contents
                        // are built from hero column 85.
                        Shop_UI_Script.Scene_Shop_Face = RuntimeServices.op_Addition("Texture/A1_FaceTexture/Game_Face_", StageHeroArray[Skill_Use_Int, 4]);
                        StaticSystemFunction.CreatBuyShop(StageHeroArray[Skill_Use_Int, 85]);

                        Inventory_UI.Static_Shop_Open_Button(false);
                        SystemButton_interactable(false);

                        SkillSelectNum = S_buttonNum;
                        SkillButton_On = true;
                    }
                    else
                    {
                        Inventory_UI.Static_Shop_Close_Button();
                        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
                    }

                else if (!SkillButton_On || (SkillSelectCheckInt >= 0 && SkillSelectCheckInt != int.Parse(Skill_UI_Data[S_buttonNum, 0])))
                {
                    // This branch is reached when nothing is selected, or when a different
                    // non-negative skill id is selected, so pressing another skill switches the
                    // selection. For heroes, slot 10 skips the passive and availability checks and
                    // is selected directly.
                    if (S_buttonNum == 10 && Skill_Use_Array == "hero")
                    {
                        SkillButton_On = true;

                        SkillSelectCheckInt = int.Parse(Skill_UI_Data[S_buttonNum, 0]);
                        SkillSelectNum = S_buttonNum;

                        GUI__SkillUseButton(false);
                    }
                    else if (SkillDataSheet.SkillData[int.Parse(Skill_UI_Data[S_buttonNum, 0]), 30] == "false" && !Stage_Skill_Block)
                    {
                        // Reached only for active skills (column 30 set to "false") when
                        // Stage_Skill_Block is off.
                        print("Active Skill");

                        // An unusable slot still sets SkillButton_On, but it leaves SkillSelectNum
                        // and SkillSelectCheckInt unchanged.
                        if (Skill_UI_Data[S_buttonNum, 2] == "false")
                        {
                            SkillButton_On = true;
                            StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
                        }
                        else
                            switch (Skill_Use_Array)
                            {
                                case "hero":
                                    SkillButton_On = true;
                                    StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);

                                    SkillSelectNum = S_buttonNum;
                                    SkillSelectCheckInt = int.Parse(Skill_UI_Data[S_buttonNum, 0]);
                                    // Each successful selection passes through this same UI reset:
                                    // item views are closed, the shop, inventory and state panels
                                    // are hidden, and the system buttons are re-enabled.
                                    GUI__SkillUseButton(false);

                                    Item_View.CloseButton();
                                    Item_View_2.CloseButton();
                                    Inventory_UI.Static_Shop_UI.SetActive(false);
                                    Inventory_UI.Static_Inventory_UI.SetActive(false);
                                    Inventory_UI.Static_State_UI.SetActive(false);
                                    Inventory_UI.Inven_Cursor("null", -1, -1);
                                    Inventory_UI.Inventory_On = false;

                                    SystemButton_interactable(true);
                                    NowStateOn = false;
                                    break;

                                case "friend":
                                    // A friend whose column 29 is "MagicKali" cannot select a
                                    // skill here; its selection goes through EnemySkillButton_Push
                                    // instead.
                                    if (StageFriendArray[Skill_Use_Int, 29] != "MagicKali")
                                    {
                                        SkillButton_On = true;
                                        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);

                                        SkillSelectNum = S_buttonNum;
                                        SkillSelectCheckInt = int.Parse(Skill_UI_Data[S_buttonNum, 0]);

                                        // The use button gets true only when friend columns 39 and
                                        // 45 are both something other than "false".
                                        if (StageFriendArray[Skill_Use_Int, 39] == "false" || StageFriendArray[Skill_Use_Int, 45] == "false")
                                            GUI__SkillUseButton(false);
                                        else
                                            GUI__SkillUseButton(true);

                                        Item_View_2.CloseButton();
                                        Item_View.CloseButton();
                                        Inventory_UI.Static_Shop_UI.SetActive(false);
                                        Inventory_UI.Static_Inventory_UI.SetActive(false);
                                        Inventory_UI.Static_State_UI.SetActive(false);
                                        Inventory_UI.Inven_Cursor("null", -1, -1);
                                        Inventory_UI.Inventory_On = false;

                                        SystemButton_interactable(true);
                                        NowStateOn = false;
                                    }
                                    break;
                            }
                    }
                }
                else
                {
                    // Reached when SkillButton_On is set and the same skill is pressed again, or
                    // when SkillSelectCheckInt is negative; the selection is then toggled off.
                    // SkillSelectNum goes back to -1, but SkillSelectCheckInt keeps its last
                    // value.
                    StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
                    SkillButton_On = false;
                    GUI__SkillItemCancelButton("Skill_UI");

                    SkillSelectNum = -1;

                    print("SkillButton_Off");

                    Item_View.CloseButton();
                    Item_View_2.CloseButton();
                    Inventory_UI.Static_Shop_UI.SetActive(false);
                    Inventory_UI.Static_Inventory_UI.SetActive(false);
                    Inventory_UI.Static_State_UI.SetActive(false);
                    Inventory_UI.Inven_Cursor("null", -1, -1);
                    Inventory_UI.Inventory_On = false;

                    SystemButton_interactable(true);
                    NowStateOn = false;
                }
            }

            State_Script.Data_Start = true;
            Skill_Bar_Script.Data_Start = true;
        }
    }

    /// <summary>
    /// Routes a press on the skill bar according to PlayerButtonType and the slot contents. More
    /// than one of the three checks below can run for the same press.
    /// </summary>
    public virtual void EnemySkillButton_Push(int PushNum)
    {
        if (TurnPhase == "hero")
        {
            Skill_Item_Select = "Skill";

            // A hero's shop slot is passed to Skill_Button only when column 2 marks it available.
            if (PlayerButtonType == "hero" && Skill_UI_Data[PushNum, 0] == "Shop" && Skill_UI_Data[PushNum, 2] == "true")
                Skill_Button(PushNum);

            // A friend's negative slot is accepted only when friend column 43 is "false" or
            // contains "_M". The press clears columns 43 and 44 and the manual target, and records
            // the slot as the selection.
            if (PlayerButtonType == "friend")
                if (Skill_UI_Data[PushNum, 0] != "Shop" && int.Parse(Skill_UI_Data[PushNum, 0]) < 0)
                    if (StageFriendArray[PlayerButtonInt, 43].Contains("_M") || StageFriendArray[PlayerButtonInt, 43] == "false")
                    {
                        StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);

                        StageFriendArray[PlayerButtonInt, 43] = "false";
                        StageFriendArray[PlayerButtonInt, 44] = "false";
                        FriendMenualTarget_Num = null;

                        SkillButton_On = true;
                        SkillSelectNum = PushNum;
                        SkillSelectCheckInt = int.Parse(Skill_UI_Data[PushNum, 0]);

                        NowStateOn = false;
                        SystemButton_interactable(true);

                        Item_View.CloseButton();
                        Item_View_2.CloseButton();
                        Inventory_UI.Static_Shop_UI.SetActive(false);
                        Inventory_UI.Static_State_UI.SetActive(false);
                        Inventory_UI.Inven_Cursor("null", -1, -1);
                        Skill_Bar_Script.Data_Start = true;
                    }
                    else
                        StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);

            // Because && binds tighter than ||, this reads as (an enemy and a slot below 10) or (a
            // friend whose column 29 is "MagicKali"). The int.Parse check then keeps negative
            // skill ids out of this branch.
            if (PlayerButtonType == "enemy" && PushNum < 10 || PlayerButtonType == "friend" && StageFriendArray[PlayerButtonInt, 29] == "MagicKali")
                if (int.Parse(Skill_UI_Data[PushNum, 0]) >= 0)
                {
                    StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);

                    SkillSelectCheckInt = int.Parse(Skill_UI_Data[PushNum, 0]);
                    SkillSelectNum = PushNum;

                    if (SkillSelectCheckInt >= 0)
                    {
                        NowStateOn = false;
                        SystemButton_interactable(true);

                        Item_View.CloseButton();
                        Item_View_2.CloseButton();
                        Inventory_UI.Static_Shop_UI.SetActive(false);
                        Inventory_UI.Static_State_UI.SetActive(false);
                        Inventory_UI.Inven_Cursor("null", -1, -1);
                        Skill_Bar_Script.Data_Start = true;

                        GUI__SkillUseButton(false);
                    }
                }
        }
    }

    /// <summary>
    /// Clears the selection and calls GUI__SkillItemCancelButton. For a "MagicKali" friend on a
    /// negative slot, both blocks run and the cancel happens twice.
    /// </summary>
    public virtual void EnemySkillButton_Cancel(int CancelNum)
    {
        if (TurnPhase == "hero")
        {
            if (PlayerButtonType == "friend")
                if (Skill_UI_Data[CancelNum, 0] != "Shop" && int.Parse(Skill_UI_Data[CancelNum, 0]) < 0)
                {
                    SkillButton_On = false;
                    GUI__SkillItemCancelButton("Skill_UI");
                }

            if ((PlayerButtonType == "enemy") || (PlayerButtonType == "friend" && StageFriendArray[PlayerButtonInt, 29] == "MagicKali"))
            {
                SkillButton_On = false;
                GUI__SkillItemCancelButton("Skill_UI");
            }
        }
    }

    /// <summary>
    /// Child 4 of Static_TurnObject holds the Text that shows StageTurnInt. TurnCal then colours
    /// that text.
    /// </summary>
    public static void Static_MomentTurnObjectActive(bool TurnObjectActive_On)
    {

        if (TurnObjectActive_On == true)
        {
            Static_TurnObject.SetActive(true);
            Static_TurnObject.transform.GetChild(4).GetComponent<Text>().text = StageTurnInt.ToString();

            TurnCal();
        }
        else
            Static_TurnObject.SetActive(false);
    }

    /// <summary>
    /// The turn counts are copied into the Float fields before dividing. Below three quarters of
    /// the turn limit the text is green, otherwise red. For example, turn 14 of 20 gives 0.7 and
    /// shows green, while turn 15 of 20 reaches 0.75 and shows red.
    /// </summary>
    public static void TurnCal()
    {
        StageTurnFloat = StageTurnInt;
        StageMaxTurnFloat = StageMaxTurn;

        if (!(StageTurnFloat / StageMaxTurnFloat >= 0.75f))
            Static_TurnObject.transform.GetChild(4).GetComponent<Text>().color = new Color(0.23f, 0.65f, 0.16f, 1);

        else
            Static_TurnObject.transform.GetChild(4).GetComponent<Text>().color = new Color(0.65f, 0.17f, 0.16f, 1);
    }

    /// <summary>
    /// Difficulty 1 loads the blue sprite, 2 the plain one and 3 the green one. Any other value
    /// leaves the current sprite as it is. The sprite is loaded through Resources.Load on every
    /// call.
    /// </summary>
    public static void NextTurnButtonSetting()
    {
        switch (StaticDataSheet.Difficult_Num)
        {
            case 3:
                Static_NextTurn_Button.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/NextTurnButton_Green", typeof(Sprite));
                break;

            case 1:
                Static_NextTurn_Button.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/NextTurnButton_Blue", typeof(Sprite));
                break;

            case 2:
                Static_NextTurn_Button.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/NextTurnButton", typeof(Sprite));
                break;
        }
    }


    /// <summary>
    /// Move requires hero column 63 to be "true". Column 39 set to "true" gives a plain move, and
    /// "return" gives a return move whose direction comes from column 38. A "false" in either
    /// column disables the button. Any other combination leaves MoveButton_Script unchanged.
    /// </summary>
    public static void MoveButton_Setting()
    {
        if (StageHeroArray[ClickHeroCheckInt, 39] == "true" && StageHeroArray[ClickHeroCheckInt, 63] == "true")
        {
            MoveButton_Script.Button_Type = "move";
            MoveButton_Script.Button_Direction = null;
        }
        else if (StageHeroArray[ClickHeroCheckInt, 39] == "return" && StageHeroArray[ClickHeroCheckInt, 63] == "true")
        {
            MoveButton_Script.Button_Type = "return";
            MoveButton_Script.Button_Direction = StageHeroArray[ClickHeroCheckInt, 38];
        }
        else if (StageHeroArray[ClickHeroCheckInt, 39] == "false" || StageHeroArray[ClickHeroCheckInt, 63] == "false")
        {
            MoveButton_Script.Button_Type = "false";
            MoveButton_Script.Button_Direction = null;
        }
    }
}

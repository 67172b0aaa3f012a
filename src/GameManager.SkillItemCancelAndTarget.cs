/*
 * Turns a clicked grid cell into a selection category, and cancels a skill or item selection that
 * is in progress. Both methods work only through static fields shared across the partial
 * GameManager class. TargetCalculation converts the coordinates to a flat tile index, reads that
 * tile's type and sets ClickSelect and TargetSelect, running the hero or friend/enemy calculation
 * first when a unit occupies the cell. GUI__SkillItemCancelButton resets the shared skill state,
 * runs cleanup for the panel named by its argument, then re-runs the manual select for the unit
 * that was using the skill.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;


 public partial class GameManager : MonoBehaviour {

    public static void TargetCalculation(int TargetPositionToX, int TargetPositionToY, bool RightBarCalculation)
    {
        UI_FaceState = true;

        // The row is flipped because the array stores rows top-down while Y counts up: with
        // tileMaxX 8, tileMaxY 6, X 3 and Y 1, the index is (6-1-1)*8+3 = 35.
        TargetCalculation_tileSet = ((tileMaxY - TargetPositionToY) - 1) * tileMaxX + TargetPositionToX;

        // Tile types 2, 3 and 4 hold a unit whose index is stored as text in StageTileCharArray,
        // and Parse throws if that text is not a number.
        if (
            StageTileSetArray[TargetCalculation_tileSet] == 2 ||
            StageTileSetArray[TargetCalculation_tileSet] == 4 ||
            StageTileSetArray[TargetCalculation_tileSet] == 3
        )
        {
            ClickTargetCheckInt = System.Int32.Parse(
                StageTileCharArray[TargetPositionToX, TargetPositionToY]
            );

            int typeCell = StageTileSetArray[TargetCalculation_tileSet];
            // Type 2 maps to "hero", 4 to "friend" and 3 to "enemy". Type 1 maps to "TileArray",
            // and any other type leaves ClickSelect and TargetSelect unchanged.
            if (typeCell == 2)
            {
                HeroCalculation(ClickTargetCheckInt, false, false, null);

                ClickSelect = "hero";
                TargetSelect = ClickSelect;
            }
            else if (typeCell == 4)
            {
                FriendEnemyCalculation(4, ClickTargetCheckInt, false, false);

                ClickSelect = "friend";
                TargetSelect = ClickSelect;
            }
            else if (typeCell == 3)
            {
                FriendEnemyCalculation(3, ClickTargetCheckInt, false, false);

                ClickSelect = "enemy";
                TargetSelect = ClickSelect;
            }
        }
        else if (StageTileSetArray[TargetCalculation_tileSet] == 1)
        {
            ClickSelect = "TileArray";
            TargetSelect = ClickSelect;
        }

        // This is a shared static scratch field, so it is zeroed once the lookup is done.
        TargetCalculation_tileSet = 0;
    }

    /// <summary>
    /// A UI_SelectTo value matching neither case runs only the common reset and the final unit
    /// reselect.
    /// </summary>
    public static void GUI__SkillItemCancelButton(string UI_SelectTo)
    {
        Friend_Menual_Click_Ok = false;

        MoveSkillEXPDragSetting("Skill_Off");
        GUI_Draw_RightFace(Skill_Use_Array, Skill_Use_Int, false);

        L_Skill_UI_Ckeck = null;
        R_Skill_UI_Ckeck = null;

        Static_Face_Right_Object.SetActive(false);
        Static_Face_Right_Buff_Object.SetActive(false);

        SkillSelectCheckInt = -1;
        SkillSelectNum = -1;

        ClearTargetObjectArray();
        ClearScopeObjectArray();
        ClearMoveObjectArray();

        GSCB_i = 0;
        // Sets column 2 of every Skill_UI_Data row, from 0 to Skill_UI_Data_Max, back to the
        // string "false".
        for (; GSCB_i < Skill_UI_Data_Max; GSCB_i++)
            Skill_UI_Data[GSCB_i, 2] = "false";

        StaticDataSheet.Insert_Touch_Ok = false;

        switch (UI_SelectTo)
        {
            case "Skill_UI":
            {
                // A non-negative backup is a saved passive skill index. It is written back into
                // column 45 of the clicked hero's row, and column 28 of that skill's data is
                // passed to CharacterP_ConditionInsert.
                if (Passive_SkillSelectNum_Backup >= 0)
                {
                    UnityEngine.Debug.Log(ClickHeroCheckInt);

                    StageHeroArray[ClickHeroCheckInt, 45] = Passive_SkillSelectNum_Backup.ToString();

                    FirstClik = "true";

                    CharacterP_ConditionInsert(
                        2,
                        ClickHeroCheckInt,
                        SkillDataSheet.SkillData[Passive_SkillSelectNum_Backup, 28]
                    );
                }

                // friend
                BackupActiveSkill_i = 0;
                // Clears TargetIconBack on each friend, enemy and hero object and skips empty
                // slots; an object without a CharacterState component makes the assignment throw.
                for (; BackupActiveSkill_i < StageFriendImgArray.Length; BackupActiveSkill_i++)
                {
                    if (StageFriendImgArray[BackupActiveSkill_i] != null)
                    {
                        SkillUse_CharacterStateScript =
                            (CharacterState)StageFriendImgArray[BackupActiveSkill_i].transform
                                .gameObject.GetComponent("CharacterState");

                        SkillUse_CharacterStateScript.TargetIconBack = null;
                    }
                }

                // enemy
                BackupActiveSkill_i = 0;
                for (; BackupActiveSkill_i < StageEnemyImgArray.Length; BackupActiveSkill_i++)
                {
                    if (StageEnemyImgArray[BackupActiveSkill_i] != null)
                    {
                        SkillUse_CharacterStateScript =
                            (CharacterState)StageEnemyImgArray[BackupActiveSkill_i].transform
                                .gameObject.GetComponent("CharacterState");

                        SkillUse_CharacterStateScript.TargetIconBack = null;
                    }
                }

                // hero
                BackupActiveSkill_i = 0;
                for (; BackupActiveSkill_i < StageHeroImgArray.Length; BackupActiveSkill_i++)
                {
                    if (StageHeroImgArray[BackupActiveSkill_i] != null)
                    {
                        SkillUse_CharacterStateScript =
                            (CharacterState)StageHeroImgArray[BackupActiveSkill_i].transform
                                .gameObject.GetComponent("CharacterState");

                        SkillUse_CharacterStateScript.TargetIconBack = null;
                    }
                }

                break;
            }

            case "FullInventoryUI":
            case "ItemInventory_UI":
            {
                // Closing either inventory panel returns to page 0, marks no item selected with -1
                // and drops both scroll references.
                StaticFunction.InvetoryPageNum = 0;
                StaticData.UseSelectItemNum = -1;

                ItemPart = false;
                StaticData.X_Scroll = null;
                StaticData.Y_Scroll = null;
                break;
            }
        }

        // Skill_Use_Array names the side of the unit that used the skill and Skill_Use_Int its
        // index; any other value skips this step.
        switch (Skill_Use_Array)
        {
            case "hero":
                HeroMenualSelect_InGame(Skill_Use_Int, false);
                break;
            case "enemy":
                EnemyMenualSelect_InGame(Skill_Use_Int, false);
                break;
            case "friend":
                FriendMenualSelect_InGame(Skill_Use_Int, false);
                break;
        }

        EnemyTargetIcon = false;

        Skill_Bar_Script.Data_Start = true;
    }
}

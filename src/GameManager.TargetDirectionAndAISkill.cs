/*
 * This partial class holds two battle helpers. CharacterTargetDirection turns a unit toward a
 * target grid cell. It compares the start and target coordinates, writes a direction code as a
 * string into column 38 of that unit's row, and sets the same code on the unit's CharacterState
 * component. AI_SKillSearch chooses a skill for a friend or enemy unit. It parses an
 * underscore-separated skill list, checks each candidate's costs from SkillDataSheet against AI_HP
 * and AI_MP, and leaves the choice in AI_UseSkillNum and the skill's death message in
 * SkillUseDeadMessage.
 */
using UnityEngine;
using System;
using UnityEngine.UI; //2.Animator,Image,Text에 필요
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{
    //캐릭터의 방향 정하기
    public virtual void CharacterTargetDirection(int StartCD_Type, int StartCD_Array, int StartCDX, int StartCDY, int TargetCDX, int TargetCDY)
    {
        // Direction codes: 3 when the target's Y is smaller, 0 when it is larger, 2 when the
        // target's X is smaller, and 1 when it is larger. Example: start (4,5) and target (4,2)
        // share X, and 5 > 2, so the code is 3.
        if (StartCDX == TargetCDX && StartCDY > TargetCDY)
        {
            // StartCD_Type 2 selects the hero arrays, 4 the friend arrays, and 3 the enemy arrays.
            // StartCD_Type must be one of these values. For any other value no component is
            // fetched, and the in_direction assignment below uses whatever the field holds, which
            // is null after any earlier call.
            switch (StartCD_Type)
            {
                case 2:
                    CTD_CharacterStateScript = (CharacterState)StageHeroImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    // Column 38 keeps the direction as a string so the data row stays in step with
                    // the component's in_direction.
                    StageHeroArray[StartCD_Array, 38] = "3";
                    break;
                case 4:
                    CTD_CharacterStateScript = (CharacterState)StageFriendImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[StartCD_Array, 38] = "3";
                    break;
                case 3:
                    CTD_CharacterStateScript = (CharacterState)StageEnemyImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[StartCD_Array, 38] = "3";
                    break;
            }
            CTD_CharacterStateScript.in_direction = 3;
        }
        else if (StartCDX == TargetCDX && StartCDY < TargetCDY)
        {
            // The target lies straight along the same column with a larger Y, so the code is 0.
            switch (StartCD_Type)
            {
                case 2:
                    CTD_CharacterStateScript = (CharacterState)StageHeroImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageHeroArray[StartCD_Array, 38] = "0";
                    break;
                case 4:
                    CTD_CharacterStateScript = (CharacterState)StageFriendImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[StartCD_Array, 38] = "0";
                    break;
                case 3:
                    CTD_CharacterStateScript = (CharacterState)StageEnemyImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[StartCD_Array, 38] = "0";
                    break;
            }
            CTD_CharacterStateScript.in_direction = 0;
        }
        else if (StartCDY == TargetCDY && StartCDX > TargetCDX)
        {
            // Same row with the target to the left (smaller X) gives code 2.
            switch (StartCD_Type)
            {
                case 2:
                    CTD_CharacterStateScript = (CharacterState)StageHeroImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageHeroArray[StartCD_Array, 38] = "2";
                    break;
                case 4:
                    CTD_CharacterStateScript = (CharacterState)StageFriendImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[StartCD_Array, 38] = "2";
                    break;
                case 3:
                    CTD_CharacterStateScript = (CharacterState)StageEnemyImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[StartCD_Array, 38] = "2";
                    break;
            }
            CTD_CharacterStateScript.in_direction = 2;
        }
        else if (StartCDY == TargetCDY && StartCDX < TargetCDX)
        {
            // Same row with the target to the right (larger X) gives code 1.
            switch (StartCD_Type)
            {
                case 2:
                    CTD_CharacterStateScript = (CharacterState)StageHeroImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageHeroArray[StartCD_Array, 38] = "1";
                    break;
                case 4:
                    CTD_CharacterStateScript = (CharacterState)StageFriendImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[StartCD_Array, 38] = "1";
                    break;
                case 3:
                    CTD_CharacterStateScript = (CharacterState)StageEnemyImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[StartCD_Array, 38] = "1";
                    break;
            }
            CTD_CharacterStateScript.in_direction = 1;
        }
        //겹치는 경우
        else if (StartCDY > TargetCDY)
        {
            // This branch is reached only when both coordinates differ. Here the vertical
            // difference wins over the horizontal one. Example: start (1,5) and target (3,2)
            // differ on both axes, and because Y 5 > 2 the unit faces 3 rather than 1.
            switch (StartCD_Type)
            {
                case 2:
                    CTD_CharacterStateScript = (CharacterState)StageHeroImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageHeroArray[StartCD_Array, 38] = "3";
                    break;
                case 4:
                    CTD_CharacterStateScript = (CharacterState)StageFriendImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[StartCD_Array, 38] = "3";
                    break;
                case 3:
                    CTD_CharacterStateScript = (CharacterState)StageEnemyImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[StartCD_Array, 38] = "3";
                    break;
            }
            CTD_CharacterStateScript.in_direction = 3;
        }
        else if (StartCDY < TargetCDY)
        {
            // Diagonal target with a larger Y also resolves vertically, to code 0.
            switch (StartCD_Type)
            {
                case 2:
                    CTD_CharacterStateScript = (CharacterState)StageHeroImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageHeroArray[StartCD_Array, 38] = "0";
                    break;
                case 4:
                    CTD_CharacterStateScript = (CharacterState)StageFriendImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[StartCD_Array, 38] = "0";
                    break;
                case 3:
                    CTD_CharacterStateScript = (CharacterState)StageEnemyImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[StartCD_Array, 38] = "0";
                    break;
            }
            CTD_CharacterStateScript.in_direction = 0;
        }
        else if (StartCDX > TargetCDX)
        {
            switch (StartCD_Type)
            {
                case 2:
                    CTD_CharacterStateScript = (CharacterState)StageHeroImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageHeroArray[StartCD_Array, 38] = "2";
                    break;
                case 4:
                    CTD_CharacterStateScript = (CharacterState)StageFriendImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[StartCD_Array, 38] = "2";
                    break;
                case 3:
                    CTD_CharacterStateScript = (CharacterState)StageEnemyImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[StartCD_Array, 38] = "2";
                    break;
            }
            CTD_CharacterStateScript.in_direction = 2;
        }
        else if (StartCDX < TargetCDX)
        {
            switch (StartCD_Type)
            {
                case 2:
                    CTD_CharacterStateScript = (CharacterState)StageHeroImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageHeroArray[StartCD_Array, 38] = "1";
                    break;
                case 4:
                    CTD_CharacterStateScript = (CharacterState)StageFriendImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageFriendArray[StartCD_Array, 38] = "1";
                    break;
                case 3:
                    CTD_CharacterStateScript = (CharacterState)StageEnemyImgArray[StartCD_Array].transform.gameObject.GetComponent("CharacterState");
                    StageEnemyArray[StartCD_Array, 38] = "1";
                    break;
            }
            CTD_CharacterStateScript.in_direction = 1;
        }

        // When the start and target cells are identical, no branch runs and the unit's stored
        // direction is left unchanged. The shared field is cleared either way, so no component
        // reference outlives the call.
        CTD_CharacterStateScript = null;
    }
    //인공지능 스킬 서치
    public virtual void AI_SKillSearch(int AI_ArrayType, int AI_ArrayClickInt, int AI_SkillSearchNumTo, string AI_SkillListTo)
    {
        //AI가 스킬을 무엇으로 하면 좋을지 분간하는 곳
        AI_SKillSearchArray = AI_SkillListTo.Split('_');
        // Index 0 of the list is the default skill, kept unless a later check replaces it. Indexes
        // 1 to 3 are alternatives, and "-1" marks an empty slot. For example, in "5_12_-1_30" the
        // default is 5, slot 2 is empty, and slot 1 is 12.
        AI_UseSkillNum = int.Parse(AI_SKillSearchArray[0]);
        AI_SKillUseButton_Num = 0;

        // Type 4 reads the friend row and any other type reads the enemy row. Column 66 is
        // compared with the string "true". Column 74 is a knowledge value tested against
        // Random.Range(0, 1000), which returns 0 to 999. A value of 500 therefore passes half the
        // time, 1000 or more always passes, and 0 or less never does.
        if (AI_ArrayType == 4)
        {
            AI_ManaDefense = StageFriendArray[AI_ArrayClickInt, 66];
            AI_SKillSearch_Knowledge = int.Parse(StageFriendArray[AI_ArrayClickInt, 74]);
        }
        else
        {
            AI_ManaDefense = StageEnemyArray[AI_ArrayClickInt, 66];
            AI_SKillSearch_Knowledge = int.Parse(StageEnemyArray[AI_ArrayClickInt, 74]);
        }

        switch (AI_SkillSearchNumTo)
        {
            case 0: //자기 자신 스킬 사용
                // Slot 2 is considered only when AI_MP equals AI_MP_Max. Columns 19, 20 and 21 of
                // the skill row hold its HP cost, MP cost and an extra cost.
                if (AI_SKillSearchArray[2] != "-1" && AI_MP_Max == AI_MP)
                {
                    SKillSearch_SkillUse_Hp = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[2]), 19]);//스킬 사용시 사용하는 체력
                    SKillSearch_SkillUse_Mp = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[2]), 20]);//스킬 사용시 사용하는 마력

                    SKillSearch_SkillUse_All = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[2]), 21]);//마력
                    if (AI_ManaDefense == "true")
                    {
                        // With the flag set, all three costs fold into one total scaled by
                        // StaticData.ManaDefense_UpToMana. The HP and MP parts become zero, so
                        // only the combined check matters. Example: costs 10, 20 and 0 with a
                        // factor of 1.5 give 45, which needs AI_MP + AI_HP > 45.
                        SKillSearch_SkillUse_All = (int)((SKillSearch_SkillUse_Hp + SKillSearch_SkillUse_Mp + SKillSearch_SkillUse_All) * StaticData.ManaDefense_UpToMana);
                        SKillSearch_SkillUse_Hp = 0;
                        SKillSearch_SkillUse_Mp = 0;
                    }

                    // The MP cost may equal the current MP, but the HP cost must be strictly below
                    // AI_HP and the total strictly below AI_MP + AI_HP. Passing also needs the
                    // knowledge roll.
                    if (SKillSearch_SkillUse_Mp <= AI_MP && SKillSearch_SkillUse_Hp < AI_HP && SKillSearch_SkillUse_All < (AI_MP + AI_HP) && AI_SKillSearch_Knowledge > UnityEngine.Random.Range(0, 1000))
                    {
                        AI_UseSkillNum = int.Parse(AI_SKillSearchArray[2]);
                    }
                }

                // Slot 3 is tried only while the default is still chosen and HP is at most 40% of
                // its maximum. For example, a maximum of 200 requires HP ≤ 80. This slot has no
                // knowledge roll, so it is picked whenever its costs fit.
                if (AI_UseSkillNum == int.Parse(AI_SKillSearchArray[0]) && AI_SKillSearchArray[3] != "-1" && AI_HP <= AI_HP_Max * 0.4f)
                {
                    SKillSearch_SkillUse_Hp = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[3]), 19]);//스킬 사용시 사용하는 체력
                    SKillSearch_SkillUse_Mp = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[3]), 20]);//스킬 사용시 사용하는 마력

                    SKillSearch_SkillUse_All = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[3]), 21]);//마력
                    if (AI_ManaDefense == "true")
                    {
                        SKillSearch_SkillUse_All = (int)((SKillSearch_SkillUse_Hp + SKillSearch_SkillUse_Mp + SKillSearch_SkillUse_All) * StaticData.ManaDefense_UpToMana);
                        SKillSearch_SkillUse_Hp = 0;
                        SKillSearch_SkillUse_Mp = 0;
                    }

                    if (SKillSearch_SkillUse_Mp <= AI_MP && SKillSearch_SkillUse_Hp < AI_HP && SKillSearch_SkillUse_All < (AI_MP + AI_HP))
                    {
                        AI_UseSkillNum = int.Parse(AI_SKillSearchArray[3]);
                    }
                }

                // Slot 1 is the last alternative, again tried only while the default stands and
                // gated by the same cost checks and knowledge roll. The overall priority is slot
                // 2, then slot 3, then slot 1, then the default.
                if (AI_UseSkillNum == int.Parse(AI_SKillSearchArray[0]) && AI_SKillSearchArray[1] != "-1")
                {
                    SKillSearch_SkillUse_Hp = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[1]), 19]);//스킬 사용시 사용하는 체력
                    SKillSearch_SkillUse_Mp = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[1]), 20]);//스킬 사용시 사용하는 마력

                    SKillSearch_SkillUse_All = int.Parse(SkillDataSheet.SkillData[int.Parse(AI_SKillSearchArray[1]), 21]);//마력
                    if (AI_ManaDefense == "true")
                    {
                        SKillSearch_SkillUse_All = (int)((SKillSearch_SkillUse_Hp + SKillSearch_SkillUse_Mp + SKillSearch_SkillUse_All) * StaticData.ManaDefense_UpToMana);
                        SKillSearch_SkillUse_Hp = 0;
                        SKillSearch_SkillUse_Mp = 0;
                    }

                    if (SKillSearch_SkillUse_Mp <= AI_MP && SKillSearch_SkillUse_Hp < AI_HP && SKillSearch_SkillUse_All < (AI_MP + AI_HP) && AI_SKillSearch_Knowledge > UnityEngine.Random.Range(0, 1000))
                    {
                        AI_UseSkillNum = int.Parse(AI_SKillSearchArray[1]);
                    }
                }

                break;
            // Search mode 1, and any value other than 0, leaves the default skill from index 0.
            case 1:
                break;
        }

        // AI_UseSkillNum indexes a SkillData row, and column 41 supplies the death message. The
        // working cost fields are zeroed afterward so the next search starts from clean values.
        SkillUseDeadMessage = SkillDataSheet.SkillData[AI_UseSkillNum, 41];//스킬사용시 사망메세지 저장
        SKillSearch_SkillUse_Hp = 0;
        SKillSearch_SkillUse_Mp = 0;
        SKillSearch_SkillUse_All = 0;
        AI_ManaDefense = null;
    }

}

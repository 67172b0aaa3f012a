/*
 * Recomputes one unit's effective battle stats from its base values and the condition entries
 * attached to it, then writes the results back into that unit's row of the shared stage arrays.
 * The first argument picks the side (4 uses the friend arrays, 3 the enemy arrays) and the second
 * picks the row; the two booleans decide whether current HP and MP are refilled to the newly
 * computed maxima. Each branch walks the condition sheet four times (passive "B", passive "U",
 * stage "B", stage "U") and accumulates totals in static FE_ fields that every call shares. It
 * then clamps the totals, applies the zeroing flags and stores everything as text. As its last
 * step it passes the side tag and row to Buff_Data_Cal.
 */
using UnityEngine;

public partial class GameManager : UnityEngine.MonoBehaviour {
    /// <summary>
    /// A side value other than 4 or 3 only resets the FE_ fields and sets FE_MagicAttackDown to
    /// null, leaving every unit row untouched. All inputs are strings read with int.Parse or
    /// float.Parse, so a cell that does not parse throws partway through. Writes made before that
    /// point stay in place.
    /// </summary>
    public static void FriendEnemyCalculation(int FriendEnemyCalculationTo, int FriendEnemyCalculationCheckIntTo, bool FriendEnemy_HpReset, bool FriendEnemy_MpReset) 
    {
        // z holds 0 and is used only to reset the accuracy, critical and counter totals at the
        // start of each branch.
        int z = 0;
            // Each of the seven _Off flags starts false. It is raised by any applied condition
            // whose matching stat column holds exactly the text "-100". The flags are read only
            // after clamping, where each one forces its stat to 0.
            FE_Offense_Off = false;
            FE_Defense_Off = false;
            FE_Acc_Off = false;
            FE_Critical_Off = false;
            FE_Counter_Off = false;
            FE_Rasist_Off = false;
            FE_Evasion_Off = false;
            // FE_HP_PlusAttack sums column 41 of the applied conditions and scales the missing-HP
            // attack bonus. It is reset here, outside the branches, so it starts at 0 for either
            // side.
            FE_HP_PlusAttack = 0;
            // A null FE_ConditionBlock means no block text has been collected yet. The first
            // column 33 value is stored as is and later ones are appended after a "/". A null that
            // survives all loops becomes "false" before it is stored.
            FE_ConditionBlock = null;
            // The loop counters are static fields shared with the rest of GameManager, so their
            // values after a call are whatever the last loop left in them.
            FE_Calculation_i = 0;
            FE_Calculation_j = 0;
            FE_Calculation_x = 0;
            FE_StageInAttack = 0;
            FE_StageInAttack_Min = 0;
            FE_StageInDefense = 0;
            FE_StageInMovePoint = 0;
            FE_StageInMaxHP = 0;
            FE_StageInMaxMP = 0;
            FE_ConditionMovePointInt = 0;
            FE_ConditionMaxHp = 0;
            FE_ConditionMaxMp = 0;
            FE_ConditionAttack = 0;
            FE_ConditionDefense = 0;
            // FE_ConditionIconCount is the next free slot in the unit's condition-number row. It
            // is reset only here, so it keeps counting through all four loops of a branch, and the
            // passive icons come before the stage icons.
            FE_ConditionIconCount = 0;
            FE_HeadshotBlock = null;
            FE_ConditionAcc = 0;
            FE_ConditionCritical = 0;
            FE_ConditionCounter = 0;
            FE_ConditionResist = 0;
            FE_ConditionEvasion = 0;
            // These flags record whether any applied condition replaced the face (column 25) or
            // the image (column 26). If a flag is still false at the end, the matching unit column
            // is reset to "false".
            FriendEnemy_Debuff_FaceChange = false;
            FriendEnemy_Debuff_ImageChange = false;
            // FE_MagicAttackDown starts as the text "false". Each applied condition whose column
            // 34 is not "false" overwrites it, so the last such condition wins. Only the exact
            // value "true" changes the attack style further down.
            FE_MagicAttackDown = "false";
            // Both flags start true and drop to false when any applied condition has "false" in
            // column 3 (move) or column 4 (action). They end up stored as "true" or "false" in
            // columns 45 and 46.
            FEDebuffMove = true;
            FEDebuffAction = true;
            FE_ConditionBlock = null;
            // "0" works as an empty marker. The first applied condition replaces it with its
            // column 27 text, and later ones are added numerically. For example, "0" then "30"
            // gives "30", then "25" gives "55". The total is capped at 100 before it is stored.
            FE_PassiveProvoke = "0";
            FriendEnemy_Debuff_FaceChange = false;
            FriendEnemy_Debuff_ImageChange = false;
            // FE_CharacterHeadShot sums column 29 as a float and later gets an upper cap of 100
            // only, so negative totals pass through.
            FE_CharacterHeadShot = 0;

            var targetSide = FriendEnemyCalculationTo;
            // Friend branch: every read and write uses StageFriendArray and the Friend_ arrays at
            // row FriendEnemyCalculationCheckIntTo.
            if (targetSide == 4) {
                // The three DirectAttack slots are cleared first, so the column 49 additions below
                // count only the conditions present in this pass and do not stack on the previous
                // call.
                Friend_DirectAttack[FriendEnemyCalculationCheckIntTo, 0] = 0;
                Friend_DirectAttack[FriendEnemyCalculationCheckIntTo, 1] = 0;
                Friend_DirectAttack[FriendEnemyCalculationCheckIntTo, 2] = 0;
                FriendEnemy_SKillSearchArray = StageFriendArray[FriendEnemyCalculationCheckIntTo, 30].Split("_"[0]);
                // The strong/weak list starts from column 58 of the EnemyDataSheet row whose index
                // is the unit's column 0, split on "_". Conditions can only raise each entry,
                // never lower it.
                StrongWeakType = EnemyDataSheet.EnemyArrayData[int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 0]), 58].Split("_"[0]);
                FE_Calculation_i = 0;
                // Passive "B" entries are recorded only as icons, with the negative code
                // -(index+1). Index 0 becomes -1, which keeps it apart from both the 0 that marks
                // an empty slot and the positive codes of applied entries.
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    if (PassiveStageFriendConditionArray[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] == "B") {
                        FriendConditionNum[FriendEnemyCalculationCheckIntTo, FE_ConditionIconCount] =
                            (FE_Calculation_i + 1) * -1;
                        FE_ConditionIconCount = FE_ConditionIconCount + 1;
                    }
                    FE_Calculation_i++;
                }
                // The accumulators are reset again here because the branch reuses the shared
                // fields. The passive "B" loop above does not depend on them.
                FE_CharacterHeadShot = 0;
                FE_GUI_ManaDefense = "false";
                FE_ConditionMovePointInt = 0;
                FE_ConditionMaxHp = 0;
                FE_ConditionMaxMp = 0;
                // The percentage factors start at 1 because each "%" condition multiplies into
                // them rather than adding.
                FE_ConditionPercentMaxHp = 1;
                FE_ConditionPercentMaxMp = 1;
                FE_ConditionAttack = 0;
                FE_ConditionDefense = 0;
                FE_StageInAcc = z;
                FE_StageInCritical = z;
                FE_StageInCounter = z;
                FE_ConditionResist = 0;
                FE_ConditionEvasion = 0;
                // Bloodsucking starts from the unit's own column 61. Each applied condition adds
                // its column 19, and the total goes to StageFriendBloodArray rather than to the
                // row.
                FE_GUI_BloodsuckingInt = int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 61]);
                // FE_GUI_TargetUseCounter is overwritten only while it is still "true", so the
                // first applied condition whose column 20 differs from "true" decides it. For
                // example, column values "true", "false", "true" give "false".
                FE_GUI_TargetUseCounter = "true";
                // Critical block starts from column 24 and adds each applied condition's column
                // 21. It is capped at 100 (with no lower bound) and stored in column 25.
                FE_GUI_CriticalBlockInt = int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 24]);
                FE_HeadshotBlock = "false";
                ConditionIconPageNum = 0;
                FE_Calculation_i = 0;
                // Passive "U" entries are the ones actually applied: every stat column of the
                // condition sheet row is folded into the totals, and the entry also takes an icon
                // slot.
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    if (PassiveStageFriendConditionArray[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] == "U") {
                        // This is an element-wise maximum over StaticData.StrongTypeMax entries.
                        // For example, a unit list of 0_1_0_0_2_0 and a condition list of
                        // 1_0_0_0_1_0 give 1_1_0_0_2_0. Entries are compared with int.Parse, so
                        // "10" beats "9".
                        StrongWeakSearch = ConditionDataSheet.ConditionData[FE_Calculation_i, 18].Split("_"[0]);
                        FE_Calculation_x = 0;
                        while (FE_Calculation_x < StaticData.StrongTypeMax) {
                            if (int.Parse(StrongWeakSearch[FE_Calculation_x]) >
                                int.Parse(StrongWeakType[FE_Calculation_x])) {
                                StrongWeakType[FE_Calculation_x] = StrongWeakSearch[FE_Calculation_x];
                            }
                            FE_Calculation_x++;
                        }
                        // A single condition with "false" is enough to lower each flag, and no
                        // later condition can raise it again.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 3] == "false") FEDebuffMove = false;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 4] == "false") FEDebuffAction = false;
                        // In column 47, "NEXT_DEAD" sets Friend_NotDead, and any other non-"false"
                        // text is parsed into Friend_NotKill, with the last such condition
                        // winning. This method only ever sets these entries and never clears them.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 47] != "false") {
                            if (ConditionDataSheet.ConditionData[FE_Calculation_i, 47] == "NEXT_DEAD") {
                                Friend_NotDead[FriendEnemyCalculationCheckIntTo] = true;
                            } else {
                                Friend_NotKill[FriendEnemyCalculationCheckIntTo] =
                                    int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 47]);
                            }
                        }
                        // Column 49 holds "slot_amount". For example, "1_5" adds 5 to DirectAttack
                        // slot 1. The slot must be 0 to 2, the range cleared at the start of the
                        // branch.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 49] != "false") {
                            FEDirectAttackDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 49].Split("_"[0]);
                            Friend_DirectAttack[FriendEnemyCalculationCheckIntTo, int.Parse(FEDirectAttackDummy[0])] =
                                Friend_DirectAttack[FriendEnemyCalculationCheckIntTo, int.Parse(FEDirectAttackDummy[0])] +
                                int.Parse(FEDirectAttackDummy[1]);
                        }
                        // Block texts from several conditions are joined in sheet order. For
                        // example, "A" and then "B" give "A/B".
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 33] != "false") {
                            if (FE_ConditionBlock == null) {
                                FE_ConditionBlock = ConditionDataSheet.ConditionData[FE_Calculation_i, 33];
                            } else {
                                FE_ConditionBlock = FE_ConditionBlock + "/" + ConditionDataSheet.ConditionData[FE_Calculation_i, 33];
                            }
                        }
                        // When FE_PassiveProvoke is "0", the column 27 text is copied unparsed. An
                        // addition happens only when an earlier condition left a non-zero total.
                        if (FE_PassiveProvoke == "0") {
                            FE_PassiveProvoke = ConditionDataSheet.ConditionData[FE_Calculation_i, 27];
                        } else {
                            FE_PassiveProvoke = (int.Parse(FE_PassiveProvoke) +
                                                 int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 27]))
                                .ToString();
                        }
                        // Move-point changes are plain integer additions to the unit's column 15
                        // base.
                        FE_ConditionMovePointInt = FE_ConditionMovePointInt +
                                                   int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 10]);
                        // A "%" in column 5 is detected by removing it and comparing the result
                        // with the original. Flat text is parsed as a float and truncated by the
                        // int cast, so "12.7" adds 12. Text such as "150%" instead multiplies the
                        // factor by 1.5.
                        ConditionMaxHPDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 5].Replace("%", string.Empty);
                        if (ConditionMaxHPDummy == ConditionDataSheet.ConditionData[FE_Calculation_i, 5]) {
                            FE_ConditionMaxHp = (int)(FE_ConditionMaxHp + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 5]));
                        } else {
                            FE_ConditionPercentMaxHp *= float.Parse(ConditionMaxHPDummy) * 0.01f;
                        }
                        // Max MP follows the same rule as max HP: flat values add, and "%" values
                        // multiply FE_ConditionPercentMaxMp.
                        ConditionMaxMPDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 6].Replace("%", string.Empty);
                        if (ConditionMaxMPDummy == ConditionDataSheet.ConditionData[FE_Calculation_i, 6]) {
                            FE_ConditionMaxMp = (int)(FE_ConditionMaxMp + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 6]));
                        } else {
                            FE_ConditionPercentMaxMp *= float.Parse(ConditionMaxMPDummy) * 0.01f;
                        }
                        // Attack and defense changes are percentages of the base in column 9 or
                        // 10. For example, column 11 "20" on a base of 150 adds 30.0. The float
                        // sum is rounded only once, when the final stat is built.
                        FE_ConditionAttack = FE_ConditionAttack +
                                             int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 11]) * 0.01f *
                                             int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 9]);
                        FE_ConditionDefense = FE_ConditionDefense +
                                              int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 12]) * 0.01f *
                                              int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 10]);
                        // Accuracy, critical, counter, resist and evasion changes are flat point
                        // additions, not percentages.
                        FE_ConditionAcc = FE_ConditionAcc + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 13]);
                        FE_ConditionCritical = FE_ConditionCritical +
                                               int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 14]);
                        FE_ConditionCounter = FE_ConditionCounter + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 15]);
                        FE_ConditionResist = FE_ConditionResist + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 16]);
                        FE_ConditionEvasion = FE_ConditionEvasion + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 17]);
                        FE_GUI_BloodsuckingInt = FE_GUI_BloodsuckingInt +
                                                 int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 19]);
                        // Only the exact text "-100" raises an _Off flag. Two conditions of "-50"
                        // each bring the sum to -100 but set no flag, and they rely on clamping
                        // instead.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 11] == "-100") FE_Offense_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 12] == "-100") FE_Defense_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 13] == "-100") FE_Acc_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 14] == "-100") FE_Critical_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 15] == "-100") FE_Counter_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 16] == "-100") FE_Rasist_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 17] == "-100") FE_Evasion_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 34] != "false")
                            FE_MagicAttackDown = ConditionDataSheet.ConditionData[FE_Calculation_i, 34];
                        if (FE_GUI_TargetUseCounter == "true")
                            FE_GUI_TargetUseCounter = ConditionDataSheet.ConditionData[FE_Calculation_i, 20];
                        // Mana defense becomes "true" if any applied condition has "true" in
                        // column 9. Otherwise it keeps the "false" it was reset to.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 9] == "true")
                            FE_GUI_ManaDefense = ConditionDataSheet.ConditionData[FE_Calculation_i, 9];
                        FE_GUI_CriticalBlockInt = FE_GUI_CriticalBlockInt +
                                                  int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 21]);
                        // Headshot block is "true" as soon as one applied condition has "true" in
                        // column 30.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 30] == "true")
                            FE_HeadshotBlock = "true";
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 41] != "false")
                            FE_HP_PlusAttack = FE_HP_PlusAttack +
                                               int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 41]);
                        FE_CharacterHeadShot = FE_CharacterHeadShot + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 29]);
                        // The replacement face text is written straight into column 67, so when
                        // several conditions set one, the last in sheet order stays.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 25] != "false") {
                            StageFriendArray[FriendEnemyCalculationCheckIntTo, 67] =
                                ConditionDataSheet.ConditionData[FE_Calculation_i, 25];
                            FriendEnemy_Debuff_FaceChange = true;
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 26] != "false") {
                            StageFriendArray[FriendEnemyCalculationCheckIntTo, 68] =
                                ConditionDataSheet.ConditionData[FE_Calculation_i, 26];
                            FriendEnemy_Debuff_ImageChange = true;
                        }
                        // An applied entry gets the positive icon code index+1 in the next free
                        // slot.
                        FriendConditionNum[FriendEnemyCalculationCheckIntTo, FE_ConditionIconCount] = FE_Calculation_i + 1;
                        FE_ConditionIconCount = FE_ConditionIconCount + 1;
                    }
                    FE_Calculation_i++;
                }
                // The stage "B" loop runs after both passive loops, so its negative codes follow
                // the passive icons in the same row.
                FE_Calculation_i = 0;
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    if (StageFriendConditionArray[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] == "B") {
                        FriendConditionNum[FriendEnemyCalculationCheckIntTo, FE_ConditionIconCount] =
                            (FE_Calculation_i + 1) * -1;
                        FE_ConditionIconCount = FE_ConditionIconCount + 1;
                    }
                    FE_Calculation_i++;
                }
                // Stage "U" entries are applied with the same rules as passive "U" entries and add
                // onto the same running totals, so passive and stage conditions stack.
                FE_Calculation_i = 0;
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    if (StageFriendConditionArray[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] == "U") {
                        StrongWeakSearch = ConditionDataSheet.ConditionData[FE_Calculation_i, 18].Split("_"[0]);
                        FE_Calculation_x = 0;
                        while (FE_Calculation_x < StaticData.StrongTypeMax) {
                            if (int.Parse(StrongWeakSearch[FE_Calculation_x]) >
                                int.Parse(StrongWeakType[FE_Calculation_x])) {
                                StrongWeakType[FE_Calculation_x] = StrongWeakSearch[FE_Calculation_x];
                            }
                            FE_Calculation_x++;
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 33] != "false") {
                            if (FE_ConditionBlock == null) {
                                FE_ConditionBlock = ConditionDataSheet.ConditionData[FE_Calculation_i, 33];
                            } else {
                                FE_ConditionBlock = FE_ConditionBlock + "/" + ConditionDataSheet.ConditionData[FE_Calculation_i, 33];
                            }
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 3] == "false") FEDebuffMove = false;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 4] == "false") FEDebuffAction = false;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 47] != "false") {
                            if (ConditionDataSheet.ConditionData[FE_Calculation_i, 47] == "NEXT_DEAD") {
                                Friend_NotDead[FriendEnemyCalculationCheckIntTo] = true;
                            } else {
                                Friend_NotKill[FriendEnemyCalculationCheckIntTo] =
                                    int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 47]);
                            }
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 49] != "false") {
                            FEDirectAttackDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 49].Split("_"[0]);
                            Friend_DirectAttack[FriendEnemyCalculationCheckIntTo, int.Parse(FEDirectAttackDummy[0])] =
                                Friend_DirectAttack[FriendEnemyCalculationCheckIntTo, int.Parse(FEDirectAttackDummy[0])] +
                                int.Parse(FEDirectAttackDummy[1]);
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 34] != "false")
                            FE_MagicAttackDown = ConditionDataSheet.ConditionData[FE_Calculation_i, 34];
                        if (FE_PassiveProvoke == "0") {
                            FE_PassiveProvoke = ConditionDataSheet.ConditionData[FE_Calculation_i, 27];
                        } else {
                            FE_PassiveProvoke = (int.Parse(FE_PassiveProvoke) +
                                                 int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 27])).ToString();
                        }
                        FE_ConditionMovePointInt = FE_ConditionMovePointInt +
                                                   int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 10]);
                        ConditionMaxHPDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 5].Replace("%", string.Empty);
                        if (ConditionMaxHPDummy == ConditionDataSheet.ConditionData[FE_Calculation_i, 5]) {
                            FE_ConditionMaxHp = (int)(FE_ConditionMaxHp + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 5]));
                        } else {
                            FE_ConditionPercentMaxHp = FE_ConditionPercentMaxHp * float.Parse(ConditionMaxHPDummy) * 0.01f;
                        }
                        ConditionMaxMPDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 6].Replace("%", string.Empty);
                        if (ConditionMaxMPDummy == ConditionDataSheet.ConditionData[FE_Calculation_i, 6]) {
                            FE_ConditionMaxMp = (int)(FE_ConditionMaxMp + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 6]));
                        } else {
                            FE_ConditionPercentMaxMp = FE_ConditionPercentMaxMp * float.Parse(ConditionMaxMPDummy) * 0.01f;
                        }
                        FE_ConditionAttack = FE_ConditionAttack +
                                             int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 11]) * 0.01f *
                                             int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 9]);
                        FE_ConditionDefense = FE_ConditionDefense +
                                              int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 12]) * 0.01f *
                                              int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 10]);
                        FE_ConditionAcc = FE_ConditionAcc + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 13]);
                        FE_ConditionCritical = FE_ConditionCritical +
                                               int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 14]);
                        FE_ConditionCounter = FE_ConditionCounter + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 15]);
                        FE_ConditionResist = FE_ConditionResist + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 16]);
                        FE_ConditionEvasion = FE_ConditionEvasion + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 17]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 11] == "-100") FE_Offense_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 12] == "-100") FE_Defense_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 13] == "-100") FE_Acc_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 14] == "-100") FE_Critical_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 15] == "-100") FE_Counter_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 16] == "-100") FE_Rasist_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 17] == "-100") FE_Evasion_Off = true;
                        FE_GUI_BloodsuckingInt = FE_GUI_BloodsuckingInt +
                                                 int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 19]);
                        if (FE_GUI_TargetUseCounter == "true")
                            FE_GUI_TargetUseCounter = ConditionDataSheet.ConditionData[FE_Calculation_i, 20];
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 9] == "true")
                            FE_GUI_ManaDefense = ConditionDataSheet.ConditionData[FE_Calculation_i, 9];
                        FE_GUI_CriticalBlockInt = FE_GUI_CriticalBlockInt +
                                                  int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 21]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 30] == "true")
                            FE_HeadshotBlock = "true";
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 41] != "false")
                            FE_HP_PlusAttack = FE_HP_PlusAttack +
                                               int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 41]);
                        FE_CharacterHeadShot = FE_CharacterHeadShot + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 29]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 25] != "false") {
                            StageFriendArray[FriendEnemyCalculationCheckIntTo, 67] =
                                ConditionDataSheet.ConditionData[FE_Calculation_i, 25];
                            FriendEnemy_Debuff_FaceChange = true;
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 26] != "false") {
                            StageFriendArray[FriendEnemyCalculationCheckIntTo, 68] =
                                ConditionDataSheet.ConditionData[FE_Calculation_i, 26];
                            FriendEnemy_Debuff_ImageChange = true;
                        }
                        FriendConditionNum[FriendEnemyCalculationCheckIntTo, FE_ConditionIconCount] = FE_Calculation_i + 1;
                        FE_ConditionIconCount = FE_ConditionIconCount + 1;
                    }
                    FE_Calculation_i++;
                }
                // Slots after the last used icon are set to 0, which clears codes left from an
                // earlier call that had more conditions.
                FE_Calculation_i = FE_ConditionIconCount;
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    FriendConditionNum[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] = 0;
                    FE_Calculation_i++;
                }
                // Flat bonuses are added before the percentage factor is applied, and the result
                // is rounded with Mathf.Round. For example, a base of 200 plus a flat 50 with one
                // "150%" gives 375. With two "150%" conditions it gives 562.5, which Mathf.Round
                // turns into 562 because halves go to the even number.
                FE_StageInMaxHP = int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 16]) + FE_ConditionMaxHp;
                FE_StageInMaxMP = int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 17]) + FE_ConditionMaxMp;
                FE_StageInMaxHP = Mathf.Round(FE_StageInMaxHP * FE_ConditionPercentMaxHp);
                FE_StageInMaxMP = Mathf.Round(FE_StageInMaxMP * FE_ConditionPercentMaxMp);
                // The reset writes column 7 before the attack line reads it. With
                // FriendEnemy_HpReset true, max HP minus current HP is 0, so the HP-based attack
                // bonus is 0.
                if (FriendEnemy_HpReset == true)
                    StageFriendArray[FriendEnemyCalculationCheckIntTo, 7] = FE_StageInMaxHP.ToString();
                if (FriendEnemy_MpReset == true)
                    StageFriendArray[FriendEnemyCalculationCheckIntTo, 8] = FE_StageInMaxMP.ToString();
                // Attack is base plus the rounded condition bonus plus (max HP minus current HP)
                // times 0.01 times FE_HP_PlusAttack. For example, a base of 100, a bonus of 20,
                // 500 max HP, 300 current HP and 10 give 100 + 20 + 200 × 0.1 = 140.
                FE_StageInAttack = int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 9]) + Mathf.Round(FE_ConditionAttack) + (FE_StageInMaxHP - int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 7]))* 0.01f*FE_HP_PlusAttack;
                // Column 3 is the percentage by which the low end of the attack range falls below
                // the high end. For example, 140 with 10 gives (int)(140 − 14) = 126. The int cast
                // truncates toward zero.
                FE_StageInAttack_Min = (int)(FE_StageInAttack - FE_StageInAttack * int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 3])* 0.01f);
                FE_StageInDefense = int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 10]) + Mathf.Round(FE_ConditionDefense);
                FE_StageInMovePoint = int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 15]) + FE_ConditionMovePointInt;
                // The casts drop the fraction after the rounded condition bonus is added to the
                // integer base.
                FE_StageInAcc = (int)(int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 13]) + Mathf.Round(FE_ConditionAcc));
                FE_StageInCritical = (int)(int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 14]) + Mathf.Round(FE_ConditionCritical));
                FE_StageInCounter = (int)(int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 21]) + Mathf.Round(FE_ConditionCounter));
                FE_StageInResist = (int)(int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 11]) + Mathf.Round(FE_ConditionResist));
                FE_StageInEvasion = (int)(int.Parse(StageFriendArray[FriendEnemyCalculationCheckIntTo, 20]) + Mathf.Round(FE_ConditionEvasion));
                // Writing the test as !(x >= 0) sends NaN to 0 as well as negative values.
                if (!(FE_StageInMaxHP >= 0)) FE_StageInMaxHP = 0;
                if (!(FE_StageInMaxMP >= 0)) FE_StageInMaxMP = 0;
                if (!(FE_StageInAttack >= 0)) FE_StageInAttack = 0;
                if (!(FE_StageInDefense >= 0)) FE_StageInDefense = 0;
                if (FE_StageInMovePoint < 0) FE_StageInMovePoint = 0;
                // Resist, accuracy, counter, critical and evasion are held to 0–100, while move
                // points get only the lower bound.
                if (FE_StageInResist < 0) FE_StageInResist = 0;
                else if (FE_StageInResist > 100) FE_StageInResist = 100;
                if (FE_StageInAcc < 0) FE_StageInAcc = 0;
                else if (FE_StageInAcc > 100) FE_StageInAcc = 100;
                if (FE_StageInCounter < 0) FE_StageInCounter = 0;
                else if (FE_StageInCounter > 100) FE_StageInCounter = 100;
                if (FE_StageInCritical <= 0) FE_StageInCritical = 0;
                else if (FE_StageInCritical > 100) FE_StageInCritical = 100;
                if (FE_StageInEvasion < 0) FE_StageInEvasion = 0;
                else if (FE_StageInEvasion > 100) FE_StageInEvasion = 100;
                // Headshot gets only an upper cap, so the sum of negative column 29 values stays
                // negative.
                if (!(FE_CharacterHeadShot <= 100)) FE_CharacterHeadShot = 100;
                // The first "_" part of column 57 is a weapon row index. Column 22 of that
                // WeaponData row gives the normal attack style.
                FriendEnemy_OffenseAttackStyle = StageFriendArray[FriendEnemyCalculationCheckIntTo, 57].Split("_"[0]);
                GUI_R_Hand_OffenseAttackStyle = int.Parse(InventoryDataSheet.WeaponData[int.Parse(FriendEnemy_OffenseAttackStyle[0]), 22]);
                // When magic attack is turned off and the weapon's style is 2, the style is taken
                // from the weapon type in column 4 instead. A type missing from this list leaves
                // OffenseAttackStyle at whatever value the previous call stored in that shared
                // field.
                if (FE_MagicAttackDown == "true" && GUI_R_Hand_OffenseAttackStyle == 2) {
                    var weaponType = InventoryDataSheet.WeaponData[int.Parse(FriendEnemy_OffenseAttackStyle[0]), 4];
                    if (weaponType == "Sword") {
                        OffenseAttackStyle = 0;
                    }
                    else if (weaponType == "Shield") {
                        OffenseAttackStyle = 4;
                    }
                    else if (weaponType == "Bow") {
                        OffenseAttackStyle = 1;
                    }
                    else if (weaponType == "Gun") {
                        OffenseAttackStyle = 5;
                    }
                    else if (weaponType == "Staff") {
                        OffenseAttackStyle = 4;
                    }
                    else if (weaponType == "Mace") {
                        OffenseAttackStyle = 4;
                    }
                    else if (weaponType == "Glove") {
                        OffenseAttackStyle = 4;
                    }
                    else if (weaponType == "Spear") {
                        OffenseAttackStyle = 3;
                    }
                } else {
                    OffenseAttackStyle = GUI_R_Hand_OffenseAttackStyle;
                }
                // Slot 0 holds the chosen attack style and slot 1 the weapon row index taken from
                // column 57.
                Friend_NormalAttack[FriendEnemyCalculationCheckIntTo, 0] = OffenseAttackStyle;
                Friend_NormalAttack[FriendEnemyCalculationCheckIntTo, 1] = int.Parse(FriendEnemy_OffenseAttackStyle[0]);
                // The merged strong/weak list is written back as its first six entries joined by
                // "_", replacing the unit's column 58.
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 58] = StrongWeakType[0] + "_" + StrongWeakType[1] + "_" +
                                                                    StrongWeakType[2] + "_" +
                                                                   StrongWeakType[3] + "_" + StrongWeakType[4] + "_" + StrongWeakType[5];
                if (FE_GUI_CriticalBlockInt > 100) FE_GUI_CriticalBlockInt = 100;
                FE_GUI_CriticalBlockString = FE_GUI_CriticalBlockInt.ToString();
                // Column 45 and column 46 receive the move and action flags as "true" or "false"
                // text.
                if (!FEDebuffMove)
                    StageFriendArray[FriendEnemyCalculationCheckIntTo, 45] = "false";
                else StageFriendArray[FriendEnemyCalculationCheckIntTo, 45] = "true";
                if (!FEDebuffAction)
                    StageFriendArray[FriendEnemyCalculationCheckIntTo, 46] = "false";
                else StageFriendArray[FriendEnemyCalculationCheckIntTo, 46] = "true";

                if (FE_ConditionBlock == null) FE_ConditionBlock = "false";
                // The _Off flags are applied after clamping, so they win over any positive total.
                // With offense off, both ends of the attack range become 0 and the range is stored
                // as "0~0".
                if (FE_Offense_Off == true) {
                    FE_StageInAttack_Min = 0;
                    FE_StageInAttack = 0;
                }
                if (FE_Defense_Off == true) FE_StageInDefense = 0;
                if (FE_Acc_Off == true) FE_StageInAcc = 0;
                if (FE_Critical_Off == true) FE_StageInCritical = 0;
                if (FE_Counter_Off == true) FE_StageInCounter = 0;
                if (FE_Rasist_Off == true) FE_StageInResist = 0;
                if (FE_Evasion_Off == true) FE_StageInEvasion = 0;

                // From here on the computed values are written into the unit's display and stat
                // columns. Only columns 7 and 8 were written earlier, under the reset flags.
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 27] = FE_ConditionBlock;
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 71] = FE_MagicAttackDown;
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 26] = FE_CharacterHeadShot.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 47] = FE_StageInMaxHP.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 48] = FE_StageInMaxMP.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 49] = FE_StageInMovePoint.ToString();
                // Attack is stored as "min~max", for example "126~140". The minimum is an int and
                // the maximum a rounded float turned into text.
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 50] = FE_StageInAttack_Min + "~" + FE_StageInAttack;
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 51] = FE_StageInDefense.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 52] = FE_StageInAcc.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 53] = FE_StageInCounter.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 54] = FE_StageInCritical.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 55] = FE_StageInResist.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 56] = FE_StageInEvasion.ToString();
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 60] = FE_GUI_TargetUseCounter;
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 66] = FE_GUI_ManaDefense;
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 25] = FE_GUI_CriticalBlockString;
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 70] = FE_HeadshotBlock;
                StageFriendBloodArray[FriendEnemyCalculationCheckIntTo] = FE_GUI_BloodsuckingInt.ToString();
                // The provoke text must parse as an int here, so every applied column 27 has to be
                // numeric. Totals above 100 are stored as "100".
                if (int.Parse(FE_PassiveProvoke) > 100) FE_PassiveProvoke = "100";
                StageFriendArray[FriendEnemyCalculationCheckIntTo, 69] = FE_PassiveProvoke;
                // If no applied condition replaced the face or image this pass, the columns go
                // back to "false", dropping any replacement left by an earlier call.
                if (!FriendEnemy_Debuff_FaceChange) StageFriendArray[FriendEnemyCalculationCheckIntTo, 67] = "false";
                if (!FriendEnemy_Debuff_ImageChange) StageFriendArray[FriendEnemyCalculationCheckIntTo, 68] = "false";
                // Buff_Data_Cal is called only after every column of the row has been updated, and
                // gets the side tag and row index.
                Buff_Data_Cal("friend", FriendEnemyCalculationCheckIntTo);
            } else if (targetSide == 3) {
                Enemy_DirectAttack[FriendEnemyCalculationCheckIntTo, 0] = 0;
                Enemy_DirectAttack[FriendEnemyCalculationCheckIntTo, 1] = 0;
                Enemy_DirectAttack[FriendEnemyCalculationCheckIntTo, 2] = 0;
                FriendEnemy_SKillSearchArray = StageEnemyArray[FriendEnemyCalculationCheckIntTo, 30].Split("_"[0]);
                // The enemy's strong/weak list is also seeded from EnemyDataSheet column 58, using
                // the row index in the unit's column 0.
                StrongWeakType = EnemyDataSheet.EnemyArrayData[int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 0]), 58].Split("_"[0]);
                FE_Calculation_i = 0;
                // Passive "B" entries take icon slots first. For example, a "B" at sheet index 2
                // puts -3 in slot 0.
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    if (PassiveStageEnemyConditionArray[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] == "B") {
                        EnemyConditionNum[FriendEnemyCalculationCheckIntTo, FE_ConditionIconCount] =
                            (FE_Calculation_i + 1) * -1;
                        FE_ConditionIconCount = FE_ConditionIconCount + 1;
                    }
                    FE_Calculation_i++;
                }
                FE_CharacterHeadShot = 0;
                FE_GUI_ManaDefense = "false";
                FE_ConditionMovePointInt = 0;
                FE_ConditionMaxHp = 0;
                FE_ConditionMaxMp = 0;
                FE_ConditionPercentMaxHp = 1;
                FE_ConditionPercentMaxMp = 1;
                FE_ConditionAttack = 0;
                FE_ConditionDefense = 0;
                FE_StageInAcc = z;
                FE_StageInCritical = z;
                FE_StageInCounter = z;
                FE_ConditionResist = 0;
                FE_ConditionEvasion = 0;
                // Enemy bloodsucking and critical block start from the enemy row's columns 61 and
                // 24 before conditions add to them.
                FE_GUI_BloodsuckingInt = int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 61]);
                FE_GUI_TargetUseCounter = "true";
                FE_GUI_CriticalBlockInt = int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 24]);
                FE_HeadshotBlock = "false";
                ConditionIconPageNum = 0;
                FE_Calculation_i = 0;
                // Applied passive entries continue the icon numbering. For example, a "U" at sheet
                // index 5 after the -3 above puts 6 in slot 1.
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    if (PassiveStageEnemyConditionArray[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] == "U") {
                        StrongWeakSearch = ConditionDataSheet.ConditionData[FE_Calculation_i, 18].Split("_"[0]);
                        FE_Calculation_x = 0;
                        while (FE_Calculation_x < StaticData.StrongTypeMax) {
                            if (int.Parse(StrongWeakSearch[FE_Calculation_x]) >
                                int.Parse(StrongWeakType[FE_Calculation_x])) {
                                StrongWeakType[FE_Calculation_x] = StrongWeakSearch[FE_Calculation_x];
                            }
                            FE_Calculation_x++;
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 33] != "false") {
                            if (FE_ConditionBlock == null) {
                                FE_ConditionBlock = ConditionDataSheet.ConditionData[FE_Calculation_i, 33];
                            } else {
                                FE_ConditionBlock =  FE_ConditionBlock + "/" + ConditionDataSheet.ConditionData[FE_Calculation_i, 33];
                            }
                        }
                        // Here FE_HP_PlusAttack is summed near the top of the loop body. Its
                        // position in the body does not change the total.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 41] != "false")
                            FE_HP_PlusAttack = FE_HP_PlusAttack +
                                               int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 41]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 3] == "false") FEDebuffMove = false;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 4] == "false") FEDebuffAction = false;
                        // Enemy_NotDead and Enemy_NotKill follow the same column 47 rule as the
                        // friend arrays and are likewise only set, never cleared, by this method.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 47] != "false") {
                            if (ConditionDataSheet.ConditionData[FE_Calculation_i, 47] == "NEXT_DEAD") {
                                Enemy_NotDead[FriendEnemyCalculationCheckIntTo] = true;
                            } else {
                                Enemy_NotKill[FriendEnemyCalculationCheckIntTo] =
                                    int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 47]);
                            }
                        }
                        // For example, a column 49 value of "2_3" adds 3 to the enemy's
                        // DirectAttack slot 2.
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 49] != "false") {
                            FEDirectAttackDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 49].Split("_"[0]);
                            Enemy_DirectAttack[FriendEnemyCalculationCheckIntTo, int.Parse(FEDirectAttackDummy[0])] =
                                Enemy_DirectAttack[FriendEnemyCalculationCheckIntTo, int.Parse(FEDirectAttackDummy[0])] +
                                int.Parse(FEDirectAttackDummy[1]);
                        }
                        // For example, provoke values of 40, 50 and 30 give "40", "90" and then
                        // "120", which is later capped to "100".
                        if (FE_PassiveProvoke == "0") {
                            FE_PassiveProvoke = ConditionDataSheet.ConditionData[FE_Calculation_i, 27];
                        } else {
                            FE_PassiveProvoke = (int.Parse(FE_PassiveProvoke) +
                                                 int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 27]))
                                .ToString();
                        }
                        FE_ConditionMovePointInt = FE_ConditionMovePointInt +
                                                   int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 10]);
                        // For example, an enemy with column 5 values "30" and "50%" has max HP
                        // (base + 30) × 0.5 before rounding.
                        ConditionMaxHPDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 5].Replace("%", string.Empty);
                        if (ConditionMaxHPDummy == ConditionDataSheet.ConditionData[FE_Calculation_i, 5]) {
                            FE_ConditionMaxHp = (int)(FE_ConditionMaxHp + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 5]));
                        } else {
                            FE_ConditionPercentMaxHp *= float.Parse(ConditionMaxHPDummy) * 0.01f;
                        }
                        ConditionMaxMPDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 6].Replace("%", string.Empty);
                        if (ConditionMaxMPDummy == ConditionDataSheet.ConditionData[FE_Calculation_i, 6]) {
                            FE_ConditionMaxMp = (int)(FE_ConditionMaxMp + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 6]));
                        } else {
                            FE_ConditionPercentMaxMp *= float.Parse(ConditionMaxMPDummy) * 0.01f;
                        }
                        // For example, a column 11 value of "-25" on a base attack of 80 lowers
                        // the total by 20.0. A value of "-100" also sets FE_Offense_Off.
                        FE_ConditionAttack = FE_ConditionAttack +
                                             int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 11]) * 0.01f *
                                             int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 9]);
                        FE_ConditionDefense = FE_ConditionDefense +
                                              int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 12]) * 0.01f *
                                              int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 10]);
                        FE_ConditionAcc = FE_ConditionAcc + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 13]);
                        FE_ConditionCritical = FE_ConditionCritical +
                                               int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 14]);
                        FE_ConditionCounter = FE_ConditionCounter + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 15]);
                        FE_ConditionResist = FE_ConditionResist + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 16]);
                        FE_ConditionEvasion = FE_ConditionEvasion + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 17]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 11] == "-100") FE_Offense_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 12] == "-100") FE_Defense_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 13] == "-100") FE_Acc_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 14] == "-100") FE_Critical_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 15] == "-100") FE_Counter_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 16] == "-100") FE_Rasist_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 17] == "-100") FE_Evasion_Off = true;
                        FE_GUI_BloodsuckingInt = FE_GUI_BloodsuckingInt +
                                                 int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 19]);
                        // The first applied entry whose column 20 is not "true" fixes the enemy's
                        // target-use-counter value, and later entries cannot change it.
                        if (FE_GUI_TargetUseCounter == "true")
                            FE_GUI_TargetUseCounter = ConditionDataSheet.ConditionData[FE_Calculation_i, 20];
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 34] != "false") {
                            FE_MagicAttackDown = ConditionDataSheet.ConditionData[FE_Calculation_i, 34];
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 9] == "true")
                            FE_GUI_ManaDefense = ConditionDataSheet.ConditionData[FE_Calculation_i, 9];
                        FE_GUI_CriticalBlockInt = FE_GUI_CriticalBlockInt +
                                                  int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 21]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 30] == "true")
                            FE_HeadshotBlock = "true";
                        FE_CharacterHeadShot = FE_CharacterHeadShot + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 29]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 25] != "false") {
                            StageEnemyArray[FriendEnemyCalculationCheckIntTo, 67] =
                                ConditionDataSheet.ConditionData[FE_Calculation_i, 25];
                            FriendEnemy_Debuff_FaceChange = true;
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 26] != "false") {
                            StageEnemyArray[FriendEnemyCalculationCheckIntTo, 68] =
                                ConditionDataSheet.ConditionData[FE_Calculation_i, 26];
                            FriendEnemy_Debuff_ImageChange = true;
                        }
                        // Each applied entry, passive or stage, takes one slot in the enemy's icon
                        // row.
                        EnemyConditionNum[FriendEnemyCalculationCheckIntTo, FE_ConditionIconCount] = FE_Calculation_i + 1;
                        FE_ConditionIconCount = FE_ConditionIconCount + 1;
                    }
                    FE_Calculation_i++;
                }
                // Stage "B" icons are placed after all passive icons in the enemy's row.
                FE_Calculation_i = 0;
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    if (StageEnemyConditionArray[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] == "B") {
                        EnemyConditionNum[FriendEnemyCalculationCheckIntTo, FE_ConditionIconCount] =
                            (FE_Calculation_i + 1) * -1;
                        FE_ConditionIconCount = FE_ConditionIconCount + 1;
                    }
                    FE_Calculation_i++;
                }
                // Stage "U" entries add onto the totals left by the passive "U" loop, so nothing
                // is reset between the two.
                FE_Calculation_i = 0;
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    if (StageEnemyConditionArray[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] == "U") {
                        StrongWeakSearch = ConditionDataSheet.ConditionData[FE_Calculation_i, 18].Split("_"[0]);
                        FE_Calculation_x = 0;
                        while (FE_Calculation_x < StaticData.StrongTypeMax) {
                            if (int.Parse(StrongWeakSearch[FE_Calculation_x]) >
                                int.Parse(StrongWeakType[FE_Calculation_x])) {
                                StrongWeakType[FE_Calculation_x] = StrongWeakSearch[FE_Calculation_x];
                            }
                            FE_Calculation_x++;
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 33] != "false") {
                            if (FE_ConditionBlock == null) {
                                FE_ConditionBlock = ConditionDataSheet.ConditionData[FE_Calculation_i, 33];
                            } else {
                                FE_ConditionBlock =  FE_ConditionBlock + "/" + ConditionDataSheet.ConditionData[FE_Calculation_i, 33];
                            }
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 41] != "false")
                            FE_HP_PlusAttack = FE_HP_PlusAttack +
                                               int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 41]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 3] == "false") FEDebuffMove = false;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 4] == "false") FEDebuffAction = false;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 47] != "false") {
                            if (ConditionDataSheet.ConditionData[FE_Calculation_i, 47] == "NEXT_DEAD") {
                                Enemy_NotDead[FriendEnemyCalculationCheckIntTo] = true;
                            } else {
                                Enemy_NotKill[FriendEnemyCalculationCheckIntTo] =
                                    int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 47]);
                            }
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 49] != "false") {
                            FEDirectAttackDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 49].Split("_"[0]);
                            Enemy_DirectAttack[FriendEnemyCalculationCheckIntTo, int.Parse(FEDirectAttackDummy[0])] =
                                Enemy_DirectAttack[FriendEnemyCalculationCheckIntTo, int.Parse(FEDirectAttackDummy[0])] +
                                int.Parse(FEDirectAttackDummy[1]);
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 34] != "false")
                            FE_MagicAttackDown = ConditionDataSheet.ConditionData[FE_Calculation_i, 34];
                        if (FE_PassiveProvoke == "0") {
                            FE_PassiveProvoke = ConditionDataSheet.ConditionData[FE_Calculation_i, 27];
                        } else {
                            FE_PassiveProvoke = (int.Parse(FE_PassiveProvoke) + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 27])).ToString();
                        }
                        FE_ConditionMovePointInt = FE_ConditionMovePointInt + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 10]);
                        ConditionMaxHPDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 5].Replace("%", string.Empty);
                        if (ConditionMaxHPDummy == ConditionDataSheet.ConditionData[FE_Calculation_i, 5]) {
                            FE_ConditionMaxHp = (int)(FE_ConditionMaxHp + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 5]));
                        } else {
                            FE_ConditionPercentMaxHp *= float.Parse(ConditionMaxHPDummy) * 0.01f;
                        }
                        ConditionMaxMPDummy = ConditionDataSheet.ConditionData[FE_Calculation_i, 6].Replace("%", string.Empty);
                        if (ConditionMaxMPDummy == ConditionDataSheet.ConditionData[FE_Calculation_i, 6]) {
                            FE_ConditionMaxMp = (int)(FE_ConditionMaxMp + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 6]));
                        } else {
                            FE_ConditionPercentMaxMp *= float.Parse(ConditionMaxMPDummy) * 0.01f;
                        }
                        FE_ConditionAttack = FE_ConditionAttack + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 11]) * 0.01f * int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 9]);
                        FE_ConditionDefense = FE_ConditionDefense + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 12]) * 0.01f * int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 10]);
                        FE_ConditionAcc = FE_ConditionAcc + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 13]);
                        FE_ConditionCritical = FE_ConditionCritical + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 14]);
                        FE_ConditionCounter = FE_ConditionCounter + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 15]);
                        FE_ConditionResist = FE_ConditionResist + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 16]);
                        FE_ConditionEvasion = FE_ConditionEvasion + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 17]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 11] == "-100") FE_Offense_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 12] == "-100") FE_Defense_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 13] == "-100") FE_Acc_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 14] == "-100") FE_Critical_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 15] == "-100") FE_Counter_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 16] == "-100") FE_Rasist_Off = true;
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 17] == "-100") FE_Evasion_Off = true;
                        FE_GUI_BloodsuckingInt = FE_GUI_BloodsuckingInt + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 19]);
                        if (FE_GUI_TargetUseCounter == "true")
                            FE_GUI_TargetUseCounter = ConditionDataSheet.ConditionData[FE_Calculation_i, 20];
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 9] == "true")
                            FE_GUI_ManaDefense = ConditionDataSheet.ConditionData[FE_Calculation_i, 9];
                        FE_GUI_CriticalBlockInt = FE_GUI_CriticalBlockInt + int.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 21]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 30] == "true")
                            FE_HeadshotBlock = "true";
                        FE_CharacterHeadShot = FE_CharacterHeadShot + float.Parse(ConditionDataSheet.ConditionData[FE_Calculation_i, 29]);
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 25] != "false") {
                            StageEnemyArray[FriendEnemyCalculationCheckIntTo, 67] = ConditionDataSheet.ConditionData[FE_Calculation_i, 25];
                            FriendEnemy_Debuff_FaceChange = true;
                        }
                        if (ConditionDataSheet.ConditionData[FE_Calculation_i, 26] != "false") {
                            StageEnemyArray[FriendEnemyCalculationCheckIntTo, 68] = ConditionDataSheet.ConditionData[FE_Calculation_i, 26];
                            FriendEnemy_Debuff_ImageChange = true;
                        }
                        EnemyConditionNum[FriendEnemyCalculationCheckIntTo, FE_ConditionIconCount] = FE_Calculation_i + 1;
                        FE_ConditionIconCount = FE_ConditionIconCount + 1;
                    }
                    FE_Calculation_i++;
                }
                // Zeroing starts at the first unused slot. For example, three icons used leaves
                // slots 3 onward at 0.
                FE_Calculation_i = FE_ConditionIconCount;
                while (FE_Calculation_i < StaticData.ConditionSheet_Max) {
                    EnemyConditionNum[FriendEnemyCalculationCheckIntTo, FE_Calculation_i] = 0;
                    FE_Calculation_i++;
                }
                // The enemy's maximum is computed the same way: the flat sum from columns 16 and
                // 17 first, then the percentage factor, then Mathf.Round.
                FE_StageInMaxHP = int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 16]) + FE_ConditionMaxHp;
                FE_StageInMaxMP = int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 17]) + FE_ConditionMaxMp;
                FE_StageInMaxHP = Mathf.Round(FE_StageInMaxHP * FE_ConditionPercentMaxHp);
                FE_StageInMaxMP = Mathf.Round(FE_StageInMaxMP * FE_ConditionPercentMaxMp);
                // When refilled, the current HP and MP columns get the same text as the stored
                // maxima in columns 47 and 48.
                if (FriendEnemy_HpReset == true)
                    StageEnemyArray[FriendEnemyCalculationCheckIntTo, 7] = FE_StageInMaxHP.ToString();
                if (FriendEnemy_MpReset == true)
                    StageEnemyArray[FriendEnemyCalculationCheckIntTo, 8] = FE_StageInMaxMP.ToString();
                // For example, a base of 60, a bonus of 0, 400 max HP, 100 current HP and an HP
                // bonus factor of 5 give 60 + 300 × 0.05 = 75.
                FE_StageInAttack = int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 9]) + Mathf.Round(FE_ConditionAttack) +
                                   (FE_StageInMaxHP - int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 7]))* 0.01f*FE_HP_PlusAttack;
                // For example, 75 with a column 3 value of 20 gives (int)(75 − 15) = 60, so the
                // stored range is "60~75".
                FE_StageInAttack_Min = (int)(FE_StageInAttack - FE_StageInAttack * int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 3])* 0.01f);
                FE_StageInDefense = int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 10]) + Mathf.Round(FE_ConditionDefense);
                FE_StageInMovePoint = int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 15]) + FE_ConditionMovePointInt;
                FE_StageInAcc = (int)(int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 13]) + Mathf.Round(FE_ConditionAcc));
                FE_StageInCritical = (int)(int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 14]) + Mathf.Round(FE_ConditionCritical));
                FE_StageInCounter = (int)(int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 21]) + Mathf.Round(FE_ConditionCounter));
                FE_StageInResist = (int)(int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 11]) + Mathf.Round(FE_ConditionResist));
                FE_StageInEvasion = (int)(int.Parse(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 20]) + Mathf.Round(FE_ConditionEvasion));
                // The same clamps apply to the enemy: the four totals are floored at 0 and the
                // percentage stats are held to 0–100.
                if (!(FE_StageInMaxHP >= 0)) FE_StageInMaxHP = 0;
                if (!(FE_StageInMaxMP >= 0)) FE_StageInMaxMP = 0;
                if (!(FE_StageInAttack >= 0)) FE_StageInAttack = 0;
                if (!(FE_StageInDefense >= 0)) FE_StageInDefense = 0;
                if (FE_StageInMovePoint < 0) FE_StageInMovePoint = 0;
                if (FE_StageInResist < 0) FE_StageInResist = 0;
                else if (FE_StageInResist > 100) FE_StageInResist = 100;
                if (FE_StageInAcc < 0) FE_StageInAcc = 0;
                else if (FE_StageInAcc > 100) FE_StageInAcc = 100;
                if (FE_StageInCounter < 0) FE_StageInCounter = 0;
                else if (FE_StageInCounter > 100) FE_StageInCounter = 100;
                if (FE_StageInCritical < 0) FE_StageInCritical = 0;
                else if (FE_StageInCritical > 100) FE_StageInCritical = 100;
                if (FE_StageInEvasion < 0) FE_StageInEvasion = 0;
                else if (FE_StageInEvasion > 100) FE_StageInEvasion = 100;
                // As for the friend branch, only the upper cap applies to the enemy's headshot
                // value.
                if (!(FE_CharacterHeadShot <= 100)) FE_CharacterHeadShot = 100;
                FriendEnemy_OffenseAttackStyle = StageEnemyArray[FriendEnemyCalculationCheckIntTo, 57].Split("_"[0]);
                GUI_R_Hand_OffenseAttackStyle = int.Parse(InventoryDataSheet.WeaponData[int.Parse(FriendEnemy_OffenseAttackStyle[0]), 22]);
                // The enemy's attack style is remapped under the same rule, and an unlisted weapon
                // type keeps the previous value of the shared field.
                if (FE_MagicAttackDown == "true" && GUI_R_Hand_OffenseAttackStyle == 2) {
                    var weaponType = InventoryDataSheet.WeaponData[int.Parse(FriendEnemy_OffenseAttackStyle[0]), 4];
                    if (weaponType == "Sword") {
                        OffenseAttackStyle = 0;
                    }
                    else if (weaponType == "Shield") {
                        OffenseAttackStyle = 4;
                    }
                    else if (weaponType == "Bow") {
                        OffenseAttackStyle = 1;
                    }
                    else if (weaponType == "Gun") {
                        OffenseAttackStyle = 5;
                    }
                    else if (weaponType == "Staff") {
                        OffenseAttackStyle = 4;
                    }
                    else if (weaponType == "Mace") {
                        OffenseAttackStyle = 4;
                    }
                    else if (weaponType == "Glove") {
                        OffenseAttackStyle = 4;
                    }
                    else if (weaponType == "Spear") {
                        OffenseAttackStyle = 3;
                    }
                } else {
                    OffenseAttackStyle = GUI_R_Hand_OffenseAttackStyle;
                }
                // The enemy's normal attack slots get the style and the weapon row index from
                // column 57.
                Enemy_NormalAttack[FriendEnemyCalculationCheckIntTo, 0] = OffenseAttackStyle;
                Enemy_NormalAttack[FriendEnemyCalculationCheckIntTo, 1] = int.Parse(FriendEnemy_OffenseAttackStyle[0]);
                if (FE_GUI_CriticalBlockInt > 100) FE_GUI_CriticalBlockInt = 100;
                FE_GUI_CriticalBlockString = FE_GUI_CriticalBlockInt.ToString();
                // The enemy's merged strong/weak list replaces its column 58 with six entries
                // joined by "_".
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 58] = StrongWeakType[0] + "_" + StrongWeakType[1] + "_" +
                                                                    StrongWeakType[2] + "_" +
                                                                   StrongWeakType[3] + "_" + StrongWeakType[4] + "_" + StrongWeakType[5];
                // For example, one applied entry with "false" in column 3 stores "false" in column
                // 45, however many others allow movement.
                if (!FEDebuffMove)
                    StageEnemyArray[FriendEnemyCalculationCheckIntTo, 45] = "false";
                else
                    StageEnemyArray[FriendEnemyCalculationCheckIntTo, 45] = "true";
                if (!FEDebuffAction)
                    StageEnemyArray[FriendEnemyCalculationCheckIntTo, 46] = "false";
                else
                    StageEnemyArray[FriendEnemyCalculationCheckIntTo, 46] = "true";

                // Block texts collected for the enemy go to column 27. With no blocks the column
                // gets "false".
                if (FE_ConditionBlock == null) FE_ConditionBlock = "false";
                if (FE_Offense_Off == true) {
                    FE_StageInAttack_Min = 0;
                    FE_StageInAttack = 0;
                }
                if (FE_Defense_Off == true) FE_StageInDefense = 0;
                if (FE_Acc_Off == true) FE_StageInAcc = 0;
                if (FE_Critical_Off == true) FE_StageInCritical = 0;
                if (FE_Counter_Off == true) FE_StageInCounter = 0;
                if (FE_Rasist_Off == true) FE_StageInResist = 0;
                if (FE_Evasion_Off == true) FE_StageInEvasion = 0;

                // From here the enemy row receives the same set of computed columns as the friend
                // row.
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 27] = FE_ConditionBlock;
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 71] = FE_MagicAttackDown;
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 26] = FE_CharacterHeadShot.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 47] = FE_StageInMaxHP.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 48] = FE_StageInMaxMP.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 49] = FE_StageInMovePoint.ToString();
                // Writes the move-point text just stored in column 49 to the Unity console through
                // MonoBehaviour.print.
                print(StageEnemyArray[FriendEnemyCalculationCheckIntTo, 49]);
                // The enemy's attack range uses the same "min~max" text form as the friend row.
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 50] = FE_StageInAttack_Min + "~" + FE_StageInAttack;
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 51] = FE_StageInDefense.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 52] = FE_StageInAcc.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 53] = FE_StageInCounter.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 54] = FE_StageInCritical.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 55] = FE_StageInResist.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 56] = FE_StageInEvasion.ToString();
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 60] = FE_GUI_TargetUseCounter;
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 66] = FE_GUI_ManaDefense;
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 25] = FE_GUI_CriticalBlockString;
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 70] = FE_HeadshotBlock;
                // The enemy's bloodsucking total goes to StageEnemyBloodArray, apart from the row.
                StageEnemyBloodArray[FriendEnemyCalculationCheckIntTo] = FE_GUI_BloodsuckingInt.ToString();
                if (int.Parse(FE_PassiveProvoke) > 100) FE_PassiveProvoke = "100";
                StageEnemyArray[FriendEnemyCalculationCheckIntTo, 69] = FE_PassiveProvoke;
                // Face and image columns are cleared when no applied condition set them this pass.
                if (!FriendEnemy_Debuff_FaceChange) StageEnemyArray[FriendEnemyCalculationCheckIntTo, 67] = "false";
                if (!FriendEnemy_Debuff_ImageChange) StageEnemyArray[FriendEnemyCalculationCheckIntTo, 68] = "false";
                // As for the friend branch, Buff_Data_Cal runs last, after the row's columns are
                // complete.
                Buff_Data_Cal("enemy", FriendEnemyCalculationCheckIntTo);
            }
        // FE_MagicAttackDown is set to null after either branch (or none) has stored it. The next
        // call starts it again from "false".
        FE_MagicAttackDown = null;
    }
}

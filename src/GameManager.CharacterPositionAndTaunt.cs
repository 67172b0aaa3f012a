/*
 * Keeps the stage's per-character string tables, tile grids and sprites in step as characters
 * move, alert their group and gain or lose conditions. Characters are rows in the hero, friend and
 * enemy arrays, addressed by index. The side codes agree across methods: 2 is hero, 3 enemy and 4
 * friend, both in tile codes and in the "side" values read from rows. Movement writes the flat
 * tile array, the occupant grid, the sprite transform and the row's coordinates together, so a
 * move that touched only some of them would leave them disagreeing. Loop counters and scratch
 * arrays are class fields rather than locals, so these methods share and overwrite that state.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Alerts the group of a friend or enemy. Column 72 of the given row holds a '/'-separated list
    /// of row indexes, or "false" for no group. Side names and side codes are both accepted
    /// ("friend"/"4", "enemy"/"3"); any other value, heroes included, does nothing except the reset
    /// at the end.
    /// </summary>
    virtual public void Character_AI_Associated(string Character_AI_AssociatedArray, int Character_AI_Associated_CheckInt)
    {
        switch (Character_AI_AssociatedArray)
        {
            case "friend":
            case "4":
                {
                    // "false" is tested before Split, so that literal never reaches int.Parse.
                    if (StageFriendArray[Character_AI_Associated_CheckInt, 72] != "false")
                    {
                        // Unity's object-to-bool conversion turns the image entry into a liveness
                        // check, so a character whose sprite is null or destroyed alerts nobody.
                        if (StageFriendImgArray[Character_AI_Associated_CheckInt])
                        {
                            // Example: "2/5/7" gives {"2","5","7"}. Every piece is passed to
                            // int.Parse and used as an index into the friend arrays, so a
                            // non-numeric or out-of-range piece throws.
                            AI_Associated_Group = StageFriendArray[Character_AI_Associated_CheckInt, 72].Split('/');

                            // AI_AGroup_i and AI_Associated_Group are class fields shared with the
                            // rest of GameManager, not locals. They are reset after the switch.
                            for (AI_AGroup_i = 0; AI_AGroup_i < AI_Associated_Group.Length; AI_AGroup_i++)
                            {
                                // Members whose sprite is null or destroyed are skipped the same
                                // way as the caller.
                                if (StageFriendImgArray[int.Parse(AI_Associated_Group[AI_AGroup_i])])
                                {
                                    // Skips the caller itself when its own index appears in its
                                    // group.
                                    if (int.Parse(AI_Associated_Group[AI_AGroup_i]) != Character_AI_Associated_CheckInt)
                                    {
                                        // "99" in column 42 marks a member that has already been
                                        // alerted, so each member reacts once. With a duplicated
                                        // list such as "5/5", Emotion runs only for the first 5.
                                        if (StageFriendArray[int.Parse(AI_Associated_Group[AI_AGroup_i]), 42] != "99")
                                        {
                                            StageFriendArray[int.Parse(AI_Associated_Group[AI_AGroup_i]), 42] = "99";
                                            Emotion("Friend", int.Parse(AI_Associated_Group[AI_AGroup_i]), "!", "false");
                                            // This method only ever sets the flag to true and
                                            // never clears it, so it records that at least one
                                            // member was newly alerted.
                                            Character_AI_Associated_ClipSound = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                break;

            // Mirrors the friend branch against the enemy arrays, with side code "3" and the tag
            // "Enemy" for Emotion; an enemy's group can alert only enemy rows.
            case "enemy":
            case "3":
                {
                    if (StageEnemyArray[Character_AI_Associated_CheckInt, 72] != "false")
                    {
                        if (StageEnemyImgArray[Character_AI_Associated_CheckInt])
                        {
                            AI_Associated_Group = StageEnemyArray[Character_AI_Associated_CheckInt, 72].Split('/');

                            for (AI_AGroup_i = 0; AI_AGroup_i < AI_Associated_Group.Length; AI_AGroup_i++)
                            {
                                if (StageEnemyImgArray[int.Parse(AI_Associated_Group[AI_AGroup_i])])
                                {
                                    if (int.Parse(AI_Associated_Group[AI_AGroup_i]) != Character_AI_Associated_CheckInt)
                                    {
                                        if (StageEnemyArray[int.Parse(AI_Associated_Group[AI_AGroup_i]), 42] != "99")
                                        {
                                            StageEnemyArray[int.Parse(AI_Associated_Group[AI_AGroup_i]), 42] = "99";
                                            Emotion("Enemy", int.Parse(AI_Associated_Group[AI_AGroup_i]), "!", "false");
                                            Character_AI_Associated_ClipSound = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                break;
        }
        // Clears the shared scratch fields so the next call starts from an empty group and counter
        // 0, whichever branch ran.
        AI_Associated_Group = new string[0];
        AI_AGroup_i = 0;
    }

    /// <summary>
    /// Moves one character from the start cell to the target cell. Coordinates are grid units and
    /// are written straight into world x and y, so one tile spans one world unit. An unknown type
    /// string changes nothing.
    /// </summary>
    virtual public void CharacterPosition(string CP_ArrayType, int CP_ArrayInt, int CP_Start_X, int CP_Start_Y, int CP_Target_X, int CP_Target_Y)
    {
        switch (CP_ArrayType)
        {
            case "hero":
                {
                    // Converts (x, y) to a flat index with rows counted from the top, so y =
                    // tileMaxY - 1 is row 0. With tileMaxX = 10 and tileMaxY = 8, cell (3, 2)
                    // gives (8 - 2 - 1) * 10 + 3 = 53.
                    Push_Tile = ((tileMaxY - CP_Start_Y) - 1) * tileMaxX + CP_Start_X;
                    // Code 1 marks the vacated cell. The target then gets the side code: 2 here
                    // for heroes, 4 for friends and 3 for enemies below.
                    StageTileSetArray[Push_Tile] = 1;
                    Push_Tile = ((tileMaxY - CP_Target_Y) - 1) * tileMaxX + CP_Target_X;
                    StageTileSetArray[Push_Tile] = 2;
                    // Runs exactly once. transform.position returns a copy of the Vector3 struct,
                    // so the copy is edited and written back; z keeps its current value.
                    do
                    {
                        Vector3 pos = StageHeroImgArray[CP_ArrayInt].transform.position;
                        pos.x = CP_Target_X;
                        StageHeroImgArray[CP_ArrayInt].transform.position = pos;
                    }
                    while (false);
                    do
                    {
                        Vector3 pos = StageHeroImgArray[CP_ArrayInt].transform.position;
                        pos.y = CP_Target_Y;
                        StageHeroImgArray[CP_ArrayInt].transform.position = pos;
                    }
                    while (false);
                    // The occupant grid is indexed [x, y] directly, not through the flipped flat
                    // index above. It stores the row index as a string, and null marks a cell as
                    // empty.
                    StageTileCharArray[CP_Target_X, CP_Target_Y] = CP_ArrayInt.ToString();
                    StageTileCharArray[CP_Start_X, CP_Start_Y] = null;
                    // Columns 36 and 37 hold the row's X and Y as strings, in the same grid units
                    // as the parameters.
                    StageHeroArray[CP_ArrayInt, 36] = CP_Target_X.ToString();
                    StageHeroArray[CP_ArrayInt, 37] = CP_Target_Y.ToString();
                    // Only the hero branch also copies the new position into columns 42 and 43.
                    // Friend and enemy rows keep whatever those columns already held.
                    StageHeroArray[CP_ArrayInt, 42] = StageHeroArray[CP_ArrayInt, 36];
                    StageHeroArray[CP_ArrayInt, 43] = StageHeroArray[CP_ArrayInt, 37];
                }
                break;

            // Same sequence for a friend row, with tile code 4.
            case "friend":
                {
                    Push_Tile = ((tileMaxY - CP_Start_Y) - 1) * tileMaxX + CP_Start_X;
                    StageTileSetArray[Push_Tile] = 1;
                    Push_Tile = ((tileMaxY - CP_Target_Y) - 1) * tileMaxX + CP_Target_X;
                    StageTileSetArray[Push_Tile] = 4;
                    do
                    {
                        Vector3 pos = StageFriendImgArray[CP_ArrayInt].transform.position;
                        pos.x = CP_Target_X;
                        StageFriendImgArray[CP_ArrayInt].transform.position = pos;
                    }
                    while (false);
                    do
                    {
                        Vector3 pos = StageFriendImgArray[CP_ArrayInt].transform.position;
                        pos.y = CP_Target_Y;
                        StageFriendImgArray[CP_ArrayInt].transform.position = pos;
                    }
                    while (false);
                    StageTileCharArray[CP_Target_X, CP_Target_Y] = CP_ArrayInt.ToString();
                    StageTileCharArray[CP_Start_X, CP_Start_Y] = null;
                    StageFriendArray[CP_ArrayInt, 36] = CP_Target_X.ToString();
                    StageFriendArray[CP_ArrayInt, 37] = CP_Target_Y.ToString();
                }
                break;

            // Same sequence for an enemy row, with tile code 3.
            case "enemy":
                {
                    Push_Tile = ((tileMaxY - CP_Start_Y) - 1) * tileMaxX + CP_Start_X;
                    StageTileSetArray[Push_Tile] = 1;
                    Push_Tile = ((tileMaxY - CP_Target_Y) - 1) * tileMaxX + CP_Target_X;
                    StageTileSetArray[Push_Tile] = 3;
                    do
                    {
                        Vector3 pos = StageEnemyImgArray[CP_ArrayInt].transform.position;
                        pos.x = CP_Target_X;
                        StageEnemyImgArray[CP_ArrayInt].transform.position = pos;
                    }
                    while (false);
                    do
                    {
                        Vector3 pos = StageEnemyImgArray[CP_ArrayInt].transform.position;
                        pos.y = CP_Target_Y;
                        StageEnemyImgArray[CP_ArrayInt].transform.position = pos;
                    }
                    while (false);
                    StageTileCharArray[CP_Target_X, CP_Target_Y] = CP_ArrayInt.ToString();
                    StageTileCharArray[CP_Start_X, CP_Start_Y] = null;
                    StageEnemyArray[CP_ArrayInt, 36] = CP_Target_X.ToString();
                    StageEnemyArray[CP_ArrayInt, 37] = CP_Target_Y.ToString();
                }
                break;
        }
    }

    /// <summary>
    /// Drops column 43/44 links whose target row has "1" in column 35. Every friend row below
    /// MaxFriendCount is checked first, then every enemy row below MaxEnemyCount. Column 43 names a
    /// row index and column 44 its side, and both are reset to "false" together. The shared field
    /// CharacterProkedCal_x serves as the counter for both passes.
    /// </summary>
    virtual public void CharacterProkedCal()
    {
        for (CharacterProkedCal_x = 0; CharacterProkedCal_x < MaxFriendCount; CharacterProkedCal_x++)
        {
            if (StageFriendArray[CharacterProkedCal_x, 43] != "false")
            {
                // Entries containing "_M" carry the index in their second '_'-separated piece and
                // take the side from column 44: "2" hero, "4" friend, anything else enemy.
                if (StageFriendArray[CharacterProkedCal_x, 43].Contains("_M"))
                {
                    proke_dummy = StageFriendArray[CharacterProkedCal_x, 43].Split('_');
                    // proke_dummy[1] must exist and parse as an int, or this line throws before
                    // any comparison.
                    if ((StageFriendArray[CharacterProkedCal_x, 44] == "2" ? StageHeroArray[int.Parse(proke_dummy[1]), 35] : StageFriendArray[CharacterProkedCal_x, 44] == "4" ? StageFriendArray[int.Parse(proke_dummy[1]), 35] : StageEnemyArray[int.Parse(proke_dummy[1]), 35]) == "1")
                    {
                        StageFriendArray[CharacterProkedCal_x, 43] = "false";
                        StageFriendArray[CharacterProkedCal_x, 44] = "false";
                    }
                }
                else
                {
                    // Entries without "_M" are read directly as an enemy row index, and column 44
                    // is ignored.
                    if (StageEnemyArray[int.Parse(StageFriendArray[CharacterProkedCal_x, 43]), 35] == "1")
                    {
                        StageFriendArray[CharacterProkedCal_x, 43] = "false";
                        StageFriendArray[CharacterProkedCal_x, 44] = "false";
                    }
                }
            }
        }
        // The enemy pass branches on column 44 alone. Values other than "2" and "4" leave the
        // entry as it is, whatever its target's column 35 holds.
        for (CharacterProkedCal_x = 0; CharacterProkedCal_x < MaxEnemyCount; CharacterProkedCal_x++)
        {
            if (StageEnemyArray[CharacterProkedCal_x, 43] != "false")
            {
                if (StageEnemyArray[CharacterProkedCal_x, 44] == "2")
                {
                    if (StageHeroArray[int.Parse(StageEnemyArray[CharacterProkedCal_x, 43]), 35] == "1")
                    {
                        StageEnemyArray[CharacterProkedCal_x, 43] = "false";
                        StageEnemyArray[CharacterProkedCal_x, 44] = "false";
                    }
                }
                else
                {
                    if (StageEnemyArray[CharacterProkedCal_x, 44] == "4")
                    {
                        // Column 43 here must parse as an int; a "_M" form would throw, because
                        // this pass does not split it.
                        if (StageFriendArray[int.Parse(StageEnemyArray[CharacterProkedCal_x, 43]), 35] == "1")
                        {
                            StageEnemyArray[CharacterProkedCal_x, 43] = "false";
                            StageEnemyArray[CharacterProkedCal_x, 44] = "false";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies a '/'-separated list of condition tokens to one character's row in a passive
    /// condition table. It is static, so the scratch fields it uses are static as well and shared
    /// by every GameManager. Type 2 selects the hero table, 3 the enemy table and 4 the friend
    /// table. Other types, and an input of "false", change nothing.
    /// </summary>
    static public void CharacterP_ConditionInsert(int CharacterP_ConditionType, int CharacterP_ConditionInsertTargetInt, string CharacterP_ConditionInsertArrayString)
    {
        if (CharacterP_ConditionInsertArrayString != "false")
        {
            // Example: "B2/U4/D4" gives three tokens, which are applied in order.
            CharacterP_ConditionSearch_Insert = CharacterP_ConditionInsertArrayString.Split('/');
            switch (CharacterP_ConditionType)
            {
                case 2:
                    {
                        for (CP_Condition_x = 0; CP_Condition_x < CharacterP_ConditionSearch_Insert.Length; CP_Condition_x++)
                        {
                            // Strips every D, U and B to leave the condition column, so "B12"
                            // becomes "12". Letters are removed anywhere in the token, so the
                            // prefix comparison below rejects mixed forms such as "UB3", and those
                            // change nothing.
                            CP_Condition_Dummy_Insert = CharacterP_ConditionSearch_Insert[CP_Condition_x].Replace("D", string.Empty);
                            CP_Condition_Dummy_Insert = CP_Condition_Dummy_Insert.Replace("U", string.Empty);
                            CP_Condition_Dummy_Insert = CP_Condition_Dummy_Insert.Replace("B", string.Empty);
                            // Skips empty tokens produced by a leading, trailing or doubled '/'. A
                            // bare number such as "7" gets past this check, but it matches no
                            // prefix below and has no effect.
                            if (!string.IsNullOrEmpty(CP_Condition_Dummy_Insert))
                            {
                                // From "false", a B token sets "B" and a U token sets "U"; a D
                                // token does nothing. Tracing "B2/U4/D4" on an all-"false" row:
                                // cell 2 becomes "B", cell 4 becomes "U", then D4 turns cell 4
                                // back to "false".
                                if (PassiveStageHeroConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] == "false")
                                {
                                    if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("B" + CP_Condition_Dummy_Insert))
                                    {
                                        PassiveStageHeroConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "B";
                                    }
                                    else
                                    {
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("U" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageHeroConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "U";
                                        }
                                    }
                                }
                                else
                                {
                                    // From "U", a D token clears the cell to "false" and a B token
                                    // raises it to "B"; a repeated U leaves it as it is. A cell
                                    // already at "B", or holding any other value, is never changed
                                    // here.
                                    if (PassiveStageHeroConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] == "U")
                                    {
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("D" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageHeroConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "false";
                                        }
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("B" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageHeroConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "B";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;

                // Same token rules, applied to the enemy condition table.
                case 3:
                    {
                        for (CP_Condition_x = 0; CP_Condition_x < CharacterP_ConditionSearch_Insert.Length; CP_Condition_x++)
                        {
                            CP_Condition_Dummy_Insert = CharacterP_ConditionSearch_Insert[CP_Condition_x].Replace("D", string.Empty);
                            CP_Condition_Dummy_Insert = CP_Condition_Dummy_Insert.Replace("U", string.Empty);
                            CP_Condition_Dummy_Insert = CP_Condition_Dummy_Insert.Replace("B", string.Empty);
                            if (!string.IsNullOrEmpty(CP_Condition_Dummy_Insert))
                            {
                                if (PassiveStageEnemyConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] == "false")
                                {
                                    if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("B" + CP_Condition_Dummy_Insert))
                                    {
                                        PassiveStageEnemyConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "B";
                                    }
                                    else
                                    {
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("U" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageEnemyConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "U";
                                        }
                                    }
                                }
                                else
                                {
                                    if (PassiveStageEnemyConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] == "U")
                                    {
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("D" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageEnemyConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "false";
                                        }
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("B" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageEnemyConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "B";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;

                // Same token rules, applied to the friend condition table.
                case 4:
                    {
                        for (CP_Condition_x = 0; CP_Condition_x < CharacterP_ConditionSearch_Insert.Length; CP_Condition_x++)
                        {
                            CP_Condition_Dummy_Insert = CharacterP_ConditionSearch_Insert[CP_Condition_x].Replace("D", string.Empty);
                            CP_Condition_Dummy_Insert = CP_Condition_Dummy_Insert.Replace("U", string.Empty);
                            CP_Condition_Dummy_Insert = CP_Condition_Dummy_Insert.Replace("B", string.Empty);
                            if (!string.IsNullOrEmpty(CP_Condition_Dummy_Insert))
                            {
                                if (PassiveStageFriendConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] == "false")
                                {
                                    if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("B" + CP_Condition_Dummy_Insert))
                                    {
                                        PassiveStageFriendConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "B";
                                    }
                                    else
                                    {
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("U" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageFriendConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "U";
                                        }
                                    }
                                }
                                else
                                {
                                    if (PassiveStageFriendConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] == "U")
                                    {
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("D" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageFriendConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "false";
                                        }
                                        if (CharacterP_ConditionSearch_Insert[CP_Condition_x] == ("B" + CP_Condition_Dummy_Insert))
                                        {
                                            PassiveStageFriendConditionArray[CharacterP_ConditionInsertTargetInt, int.Parse(CP_Condition_Dummy_Insert)] = "B";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }
    }
}

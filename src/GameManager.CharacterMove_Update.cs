/*
 * Moves a hero, enemy or friend across the tile grid and hands its walk path to the character's
 * CharacterState component for animation. It first updates the occupancy grid and the flat
 * tile-state array for the old and new tiles. It then walks back from the destination through
 * MoveGuidArrayCount, which must hold counts that drop by one per tile along a route, and collects
 * each tile's object from StageTileVectorArray in walking order. From consecutive tile positions
 * it derives a facing per step and loads positions, directions and step total into the component.
 * Finally it writes the new coordinates back into the character's record.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Type 2 reads StageHeroArray, 3 StageEnemyArray and 4 StageFriendArray, and
    /// CharacterMoveCheckInt is the row in that array. Any other type skips the tile updates and
    /// the animation setup, but the backtrace still runs against whatever MoveGuidArray already
    /// holds. MoveTargetxxTo and MoveTargetyyTo are the destination tile, and the backtrace changes
    /// them in place.
    /// </summary>
    public virtual void CharacterMove_Update(int MoveCharacterArrayType, int CharacterMoveCheckInt, int MoveTargetxxTo, int MoveTargetyyTo)
    {
        switch (MoveCharacterArrayType)
        {
            case 2:
                // The path buffer is sized from column 58 of the hero record, or column 49 for
                // friends and enemies. It must have at least as many slots as the step count
                // stored at the destination, because the backtrace and the final-slot write index
                // up to that count minus one.
                MoveGuidArray = new GameObject[int.Parse(StageHeroArray[CharacterMoveCheckInt, 58])];

                // The destination cell gets the character's row number as a string, and the next
                // line clears the cell given by columns 36 and 37, the stored current x and y.
                StageTileCharArray[MoveTargetxxTo, MoveTargetyyTo] = CharacterMoveCheckInt.ToString();
                StageTileCharArray[int.Parse(StageHeroArray[CharacterMoveCheckInt, 36]), int.Parse(StageHeroArray[CharacterMoveCheckInt, 37])] = null;

                // The tile-state array is flat, with y mirrored so rows count from the top: with
                // tileMaxX 10 and tileMaxY 8, tile x 3, y 2 maps to (8-2-1)*10+3 = 53.
                tileSet_Move_ANI = ((tileMaxY - int.Parse(StageHeroArray[CharacterMoveCheckInt, 37])) - 1) * tileMaxX + int.Parse(StageHeroArray[CharacterMoveCheckInt, 36]);
                // The vacated tile becomes 1 and the destination takes the side's code, 2 for
                // hero, 3 for enemy or 4 for friend, matching the type argument.
                StageTileSetArray[tileSet_Move_ANI] = 1;

                tileSet_Move_ANI = ((tileMaxY - (MoveTargetyyTo)) - 1) * tileMaxX + MoveTargetxxTo;
                StageTileSetArray[tileSet_Move_ANI] = 2;

                break;
            case 4:
                // Same steps as the hero case, reading the friend record, whose buffer size sits
                // in column 49.
                MoveGuidArray = new GameObject[int.Parse(StageFriendArray[CharacterMoveCheckInt, 49])];

                StageTileCharArray[MoveTargetxxTo, MoveTargetyyTo] = CharacterMoveCheckInt.ToString();
                StageTileCharArray[int.Parse(StageFriendArray[CharacterMoveCheckInt, 36]), int.Parse(StageFriendArray[CharacterMoveCheckInt, 37])] = null;

                tileSet_Move_ANI = ((tileMaxY - int.Parse(StageFriendArray[CharacterMoveCheckInt, 37])) - 1) * tileMaxX + int.Parse(StageFriendArray[CharacterMoveCheckInt, 36]);
                StageTileSetArray[tileSet_Move_ANI] = 1;

                tileSet_Move_ANI = ((tileMaxY - (MoveTargetyyTo)) - 1) * tileMaxX + MoveTargetxxTo;
                StageTileSetArray[tileSet_Move_ANI] = 4;

                break;
            case 3:
                MoveGuidArray = new GameObject[int.Parse(StageEnemyArray[CharacterMoveCheckInt, 49])];

                StageTileCharArray[MoveTargetxxTo, MoveTargetyyTo] = CharacterMoveCheckInt.ToString();
                StageTileCharArray[int.Parse(StageEnemyArray[CharacterMoveCheckInt, 36]), int.Parse(StageEnemyArray[CharacterMoveCheckInt, 37])] = null;

                tileSet_Move_ANI = ((tileMaxY - int.Parse(StageEnemyArray[CharacterMoveCheckInt, 37])) - 1) * tileMaxX + int.Parse(StageEnemyArray[CharacterMoveCheckInt, 36]);
                StageTileSetArray[tileSet_Move_ANI] = 1;

                tileSet_Move_ANI = ((tileMaxY - (MoveTargetyyTo)) - 1) * tileMaxX + MoveTargetxxTo;
                StageTileSetArray[tileSet_Move_ANI] = 3;

                break;
            default:
                break;
        }

        // Both start at the destination's step count: MoveTileLoopInt shrinks as the backtrace
        // steps toward the start, while MoveGuidTileArrayCountInt keeps the total for sizing the
        // animation.
        MoveTileLoopInt = MoveGuidArrayCount[MoveTargetxxTo, MoveTargetyyTo];
        MoveGuidTileArrayCountInt = MoveGuidArrayCount[MoveTargetxxTo, MoveTargetyyTo];

        // Each pass looks for a neighbour whose count is one lower, checking x-1, x+1, y-1, then
        // y+1, so the first match in that order wins a tie. For destination count 3, pass one
        // stores the count-2 tile in slot 1 and pass two stores the count-1 tile in slot 0. Slot 2
        // gets the destination later. The count-0 tile is never stored.
        for (CharacterMove_Count_i = MoveTileLoopInt - 1; 1 <= CharacterMove_Count_i; CharacterMove_Count_i--)
        {
            // Each bounds check runs before its neighbour lookup, so edge tiles never index
            // outside MoveGuidArrayCount.
            if (MoveTargetxxTo > 0 && MoveGuidArrayCount[(MoveTargetxxTo - 1), MoveTargetyyTo] == (MoveTileLoopInt - 1))
            {
                MoveTargetxxTo -= 1;
                MoveTileLoopInt -= 1;
                // The counter drops before the store, so the tile with count k lands in slot k-1
                // and slots end up ordered from first step to destination.
                MoveGuidArray[MoveTileLoopInt - 1] = StageTileVectorArray[MoveTargetxxTo, MoveTargetyyTo];
            }
            else if (MoveTargetxxTo < tileMaxX - 1 && MoveGuidArrayCount[(MoveTargetxxTo + 1), MoveTargetyyTo] == (MoveTileLoopInt - 1))
            {
                MoveTargetxxTo += 1;
                MoveTileLoopInt -= 1;
                MoveGuidArray[MoveTileLoopInt - 1] = StageTileVectorArray[MoveTargetxxTo, MoveTargetyyTo];
            }
            else if (MoveTargetyyTo > 0 && MoveGuidArrayCount[MoveTargetxxTo, (MoveTargetyyTo - 1)] == (MoveTileLoopInt - 1))
            {
                MoveTargetyyTo -= 1;
                MoveTileLoopInt -= 1;
                MoveGuidArray[MoveTileLoopInt - 1] = StageTileVectorArray[MoveTargetxxTo, MoveTargetyyTo];
            }
            else if (MoveTargetyyTo < tileMaxY - 1 && MoveGuidArrayCount[MoveTargetxxTo, (MoveTargetyyTo + 1)] == (MoveTileLoopInt - 1))
            {
                MoveTargetyyTo += 1;
                MoveTileLoopInt -= 1;
                MoveGuidArray[MoveTileLoopInt - 1] = StageTileVectorArray[MoveTargetxxTo, MoveTargetyyTo];
            }
            else
            {
                // When no neighbour has the lower count, this pass fills no slot and does not
                // move, so later passes retry from the same tile with the same count.
                print("end");
            }
        }
        print(MoveGuidTileArrayCountInt);

        // A zero step count skips the walk sound and the animation setup, and for heroes also
        // skips the write-back of columns 36 and 37. The tile arrays were already updated above.
        if (MoveGuidTileArrayCountInt > 0)
        {
            StartCoroutine(WalkClipsound(MoveGuidTileArrayCountInt));
            // The last slot takes the tile at the fields MoveTargetX and MoveTargetY, not the
            // parameters, which the backtrace has shifted away from the destination.
            MoveGuidArray[MoveGuidTileArrayCountInt - 1] = StageTileVectorArray[MoveTargetX, MoveTargetY];

            switch (MoveCharacterArrayType)
            {
                case 2:
                    // When DirectionBackup holds a direction (0 or more), the hero gets one extra
                    // animation entry after the path for a final facing. A 3-step path then gets
                    // arrays of length 4 and ANI_Count_MAX 4.
                    if (DirectionBackup >= 0)
                        MoveGuidTileArrayCountInt += 1;

                    // The component is fetched by its type name string and cast, and its counters
                    // and arrays are replaced before each new walk.
                    CharacterState_MoveScript = (CharacterState)StageHeroImgArray[CharacterMoveCheckInt].transform.gameObject.GetComponent("CharacterState");
                    CharacterState_MoveScript.ANI_Count_MAX = MoveGuidTileArrayCountInt;
                    CharacterState_MoveScript.ANI_Move_LastPosition_X = MoveTargetX;
                    CharacterState_MoveScript.ANI_Move_LastPosition_Y = MoveTargetY;
                    CharacterState_MoveScript.Animation_Count_i = 0;
                    CharacterState_MoveScript.ANI_Move_Position_X = new float[MoveGuidTileArrayCountInt];
                    CharacterState_MoveScript.ANI_Move_Position_Y = new float[MoveGuidTileArrayCountInt];
                    CharacterState_MoveScript.ANI_Move_Direction = new int[MoveGuidTileArrayCountInt];

                    // The count drops back so the loop fills only the real path steps, leaving the
                    // extra last entry for the final facing.
                    if (DirectionBackup >= 0)
                    {
                        MoveGuidTileArrayCountInt -= 1;
                        CharacterState_MoveScript.Last_Direction = true;
                    }

                    // Each step's facing comes from the rounded position difference to the
                    // previous tile, or to the character image's current position for the first
                    // step. The codes are 0 for +y, 1 for +x, 2 for -x and 3 for -y. A diagonal or
                    // zero difference matches none and leaves the new array's default of 0.
                    for (CMove_i = 0; CMove_i < MoveGuidTileArrayCountInt; CMove_i++)
                    {
                        if (CMove_i == 0)
                        {
                            DirectionXpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.x) - (int)Mathf.Round(StageHeroImgArray[CharacterMoveCheckInt].transform.position.x);
                            DirectionYpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.y) - (int)Mathf.Round(StageHeroImgArray[CharacterMoveCheckInt].transform.position.y);
                        }
                        else
                        {
                            DirectionXpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.x) - (int)Mathf.Round(MoveGuidArray[CMove_i - 1].transform.position.x);
                            DirectionYpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.y) - (int)Mathf.Round(MoveGuidArray[CMove_i - 1].transform.position.y);
                        }

                        if (DirectionYpoint == 0 && DirectionXpoint < 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 2;
                        else if (DirectionYpoint == 0 && DirectionXpoint > 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 1;
                        else if (DirectionXpoint == 0 && DirectionYpoint < 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 3;
                        else if (DirectionXpoint == 0 && DirectionYpoint > 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 0;

                        // Positions are stored as the raw float transform values; only the
                        // direction test uses rounding.
                        CharacterState_MoveScript.ANI_Move_Position_X[CMove_i] = MoveGuidArray[CMove_i].transform.position.x;
                        CharacterState_MoveScript.ANI_Move_Position_Y[CMove_i] = MoveGuidArray[CMove_i].transform.position.y;

                        // Without a backup facing, column 38 is rewritten on every step, so it
                        // ends holding the last step's direction.
                        if (DirectionBackup < 0)
                        {
                            StageHeroArray[CharacterMoveCheckInt, 38] = CharacterState_MoveScript.ANI_Move_Direction[CMove_i].ToString();
                            CharacterState_MoveScript.CharacterAnimation_On = true;
                        }
                    }

                    if (DirectionBackup >= 0)
                    {
                        // The extra entry repeats the last path tile's position, so the character
                        // stays put and only turns to DirectionBackup. Resetting DirectionBackup
                        // to -1 makes it apply to a single move.
                        CharacterState_MoveScript.ANI_Move_Position_X[MoveGuidTileArrayCountInt] = MoveGuidArray[MoveGuidTileArrayCountInt - 1].transform.position.x;
                        CharacterState_MoveScript.ANI_Move_Position_Y[MoveGuidTileArrayCountInt] = MoveGuidArray[MoveGuidTileArrayCountInt - 1].transform.position.y;
                        CharacterState_MoveScript.ANI_Move_Direction[MoveGuidTileArrayCountInt] = DirectionBackup;
                        StageHeroArray[CharacterMoveCheckInt, 38] = DirectionBackup.ToString();
                        CharacterState_MoveScript.CharacterAnimation_On = true;
                        DirectionBackup = -1;
                    }

                    // The hero case clears the buttons and move objects, then stores the new
                    // coordinates as strings. It makes no SelectCursorCenter call, unlike enemies
                    // and friends.
                    GameButtonClear();
                    ClearMoveObjectArray();

                    StageHeroArray[CharacterMoveCheckInt, 36] = MoveTargetX.ToString();
                    StageHeroArray[CharacterMoveCheckInt, 37] = MoveTargetY.ToString();

                    break;
                case 3:
                    // The enemy case has no extra facing entry and neither reads nor resets
                    // DirectionBackup, so column 38 ends with the last step's direction.
                    CharacterState_MoveScript = (CharacterState)StageEnemyImgArray[CharacterMoveCheckInt].transform.gameObject.GetComponent("CharacterState");
                    CharacterState_MoveScript.ANI_Count_MAX = MoveGuidTileArrayCountInt;
                    CharacterState_MoveScript.ANI_Move_LastPosition_X = MoveTargetX;
                    CharacterState_MoveScript.ANI_Move_LastPosition_Y = MoveTargetY;
                    CharacterState_MoveScript.Animation_Count_i = 0;
                    CharacterState_MoveScript.ANI_Move_Position_X = new float[MoveGuidTileArrayCountInt];
                    CharacterState_MoveScript.ANI_Move_Position_Y = new float[MoveGuidTileArrayCountInt];
                    CharacterState_MoveScript.ANI_Move_Direction = new int[MoveGuidTileArrayCountInt];

                    for (CMove_i = 0; CMove_i < MoveGuidTileArrayCountInt; CMove_i++)
                    {
                        if (CMove_i == 0)
                        {
                            DirectionXpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.x) - (int)Mathf.Round(StageEnemyImgArray[CharacterMoveCheckInt].transform.position.x);
                            DirectionYpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.y) - (int)Mathf.Round(StageEnemyImgArray[CharacterMoveCheckInt].transform.position.y);
                        }
                        else
                        {
                            DirectionXpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.x) - (int)Mathf.Round(MoveGuidArray[CMove_i - 1].transform.position.x);
                            DirectionYpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.y) - (int)Mathf.Round(MoveGuidArray[CMove_i - 1].transform.position.y);
                        }

                        if (DirectionYpoint == 0 && DirectionXpoint < 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 2;
                        else if (DirectionYpoint == 0 && DirectionXpoint > 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 1;
                        else if (DirectionXpoint == 0 && DirectionYpoint < 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 3;
                        else if (DirectionXpoint == 0 && DirectionYpoint > 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 0;

                        CharacterState_MoveScript.ANI_Move_Position_X[CMove_i] = MoveGuidArray[CMove_i].transform.position.x;
                        CharacterState_MoveScript.ANI_Move_Position_Y[CMove_i] = MoveGuidArray[CMove_i].transform.position.y;

                        StageEnemyArray[CharacterMoveCheckInt, 38] = CharacterState_MoveScript.ANI_Move_Direction[CMove_i].ToString();
                        CharacterState_MoveScript.CharacterAnimation_On = true;
                    }

                    StageEnemyArray[CharacterMoveCheckInt, 36] = MoveTargetX.ToString();
                    StageEnemyArray[CharacterMoveCheckInt, 37] = MoveTargetY.ToString();
                    // The cursor is centred on the destination after the record's coordinates are
                    // updated.
                    SelectCursorCenter(MoveTargetX, MoveTargetY);
                    break;
                case 4:
                    // Mirrors the enemy case using StageFriendImgArray and StageFriendArray.
                    CharacterState_MoveScript = (CharacterState)StageFriendImgArray[CharacterMoveCheckInt].transform.gameObject.GetComponent("CharacterState");
                    CharacterState_MoveScript.ANI_Count_MAX = MoveGuidTileArrayCountInt;
                    CharacterState_MoveScript.ANI_Move_LastPosition_X = MoveTargetX;
                    CharacterState_MoveScript.ANI_Move_LastPosition_Y = MoveTargetY;
                    CharacterState_MoveScript.Animation_Count_i = 0;
                    CharacterState_MoveScript.ANI_Move_Position_X = new float[MoveGuidTileArrayCountInt];
                    CharacterState_MoveScript.ANI_Move_Position_Y = new float[MoveGuidTileArrayCountInt];
                    CharacterState_MoveScript.ANI_Move_Direction = new int[MoveGuidTileArrayCountInt];

                    for (CMove_i = 0; CMove_i < MoveGuidTileArrayCountInt; CMove_i++)
                    {
                        if (CMove_i == 0)
                        {
                            DirectionXpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.x) - (int)Mathf.Round(StageFriendImgArray[CharacterMoveCheckInt].transform.position.x);
                            DirectionYpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.y) - (int)Mathf.Round(StageFriendImgArray[CharacterMoveCheckInt].transform.position.y);
                        }
                        else
                        {
                            DirectionXpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.x) - (int)Mathf.Round(MoveGuidArray[CMove_i - 1].transform.position.x);
                            DirectionYpoint = (int)Mathf.Round(MoveGuidArray[CMove_i].transform.position.y) - (int)Mathf.Round(MoveGuidArray[CMove_i - 1].transform.position.y);
                        }

                        if (DirectionYpoint == 0 && DirectionXpoint < 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 2;
                        else if (DirectionYpoint == 0 && DirectionXpoint > 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 1;
                        else if (DirectionXpoint == 0 && DirectionYpoint < 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 3;
                        else if (DirectionXpoint == 0 && DirectionYpoint > 0)
                            CharacterState_MoveScript.ANI_Move_Direction[CMove_i] = 0;

                        CharacterState_MoveScript.ANI_Move_Position_X[CMove_i] = MoveGuidArray[CMove_i].transform.position.x;
                        CharacterState_MoveScript.ANI_Move_Position_Y[CMove_i] = MoveGuidArray[CMove_i].transform.position.y;

                        StageFriendArray[CharacterMoveCheckInt, 38] = CharacterState_MoveScript.ANI_Move_Direction[CMove_i].ToString();
                        CharacterState_MoveScript.CharacterAnimation_On = true;
                    }

                    StageFriendArray[CharacterMoveCheckInt, 36] = MoveTargetX.ToString();
                    StageFriendArray[CharacterMoveCheckInt, 37] = MoveTargetY.ToString();
                    SelectCursorCenter(MoveTargetX, MoveTargetY);
                    break;
                default:
                    break;
            }
        }
    }
}

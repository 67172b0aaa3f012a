/*
 * Moves a hero, friendly unit or enemy along the shortest path to the chosen tile as a resumable
 * step of a coroutine. MoveNext first updates the tile occupancy arrays, then walks back from the
 * target through the step counts in MoveGuidArrayCount to rebuild the path as tile objects in
 * MoveGuidArray. It then fills the unit's CharacterState with per-step positions and facings and
 * stores the new tile coordinates in the unit's string row. Enemy and friend moves pause for the
 * AI animation wait before finishing; hero moves finish at once.
 */
using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour
{
    internal sealed partial class CharacterMoveGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class CharacterMoveEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Runs the whole move on the first call; later calls only close out the state set by
            /// Yield or YieldDefault.
            /// </summary>
            public override bool MoveNext()
            {
                // State 1 means finished; states 2 and 3 resume after the enemy or friend wait and
                // end the sequence without doing more.
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    case 3:
                        YieldDefault(1);
                        return false;
                }

                // Type codes 2, 4 and 3 pick the hero, friend or enemy table and double as the
                // tile-set value written for the new tile.
                if (moveCharacterArrayType == 2)
                {
                    OccupyTarget(GameManager.StageHeroArray, 58, 2);
                }
                else if (moveCharacterArrayType == 4)
                {
                    OccupyTarget(GameManager.StageFriendArray, 49, 4);
                }
                else if (moveCharacterArrayType == 3)
                {
                    OccupyTarget(GameManager.StageEnemyArray, 49, 3);
                }

                // The step count stored at the target tile is the path length N; MoveTileLoopInt
                // counts down as tiles are found, while MoveGuidTileArrayCountInt keeps N.
                self.MoveTileLoopInt = GameManager.MoveGuidArrayCount[moveTargetX, moveTargetY];
                self.MoveGuidTileArrayCountInt = GameManager.MoveGuidArrayCount[moveTargetX, moveTargetY];
                // Fills path slots N-2 down to 0; slot N-1 is the target itself and is set after
                // the loop.
                for (self.CharacterMove_Count_i = self.MoveTileLoopInt - 1; self.CharacterMove_Count_i >= 1; self.CharacterMove_Count_i--)
                {
                    int previous = self.MoveTileLoopInt - 1;
                    // Neighbours are tried left, right, y-1 and then y+1, and the first with count
                    // one lower wins. For N = 4, counts 3, 2 and 1 are found and stored in slots
                    // 2, 1 and 0.
                    if (moveTargetX > 0 && GameManager.MoveGuidArrayCount[moveTargetX - 1, moveTargetY] == previous)
                    {
                        moveTargetX--;
                    }
                    else if (moveTargetX < GameManager.tileMaxX - 1 && GameManager.MoveGuidArrayCount[moveTargetX + 1, moveTargetY] == previous)
                    {
                        moveTargetX++;
                    }
                    else if (moveTargetY > 0 && GameManager.MoveGuidArrayCount[moveTargetX, moveTargetY - 1] == previous)
                    {
                        moveTargetY--;
                    }
                    else if (moveTargetY < GameManager.tileMaxY - 1 && GameManager.MoveGuidArrayCount[moveTargetX, moveTargetY + 1] == previous)
                    {
                        moveTargetY++;
                    }
                    else
                    {
                        // With no matching neighbour, the counter and position stay put, so the
                        // next pass searches for the same count from the same tile.
                        MonoBehaviour.print("end");
                        continue;
                    }
                    // The slot is computed after the decrement, so count c lands in index c-1.
                    self.MoveTileLoopInt--;
                    self.MoveGuidArray[self.MoveTileLoopInt - 1] = self.StageTileVectorArray[moveTargetX, moveTargetY];
                }

                // A zero path length skips the whole move and ends the sequence.
                if (self.MoveGuidTileArrayCountInt > 0)
                {
                    self.StartCoroutine(self.WalkClipsound(self.MoveGuidTileArrayCountInt));
                    self.MoveGuidArray[self.MoveGuidTileArrayCountInt - 1] = self.StageTileVectorArray[GameManager.MoveTargetX, GameManager.MoveTargetY];

                    if (moveCharacterArrayType == 2)
                    {
                        Transform hero = GameManager.StageHeroImgArray[characterMoveCheckInt].transform;
                        // A stored facing (DirectionBackup >= 0) adds one extra animation step
                        // that keeps the final position but turns the hero to that facing.
                        bool keepFacing = GameManager.DirectionBackup >= 0;
                        if (keepFacing)
                        {
                            // Raised only while PrepareMoveScript runs, so the animation arrays
                            // get N+1 slots while the path loop still covers N steps.
                            self.MoveGuidTileArrayCountInt++;
                        }
                        PrepareMoveScript(hero);
                        if (keepFacing)
                        {
                            self.MoveGuidTileArrayCountInt--;
                            GameManager.CharacterState_MoveScript.Last_Direction = true;
                        }
                        // With a stored facing, per-step facings are not copied to column 38; the
                        // stored facing is written there afterwards instead.
                        FillPath(hero, GameManager.StageHeroArray, !keepFacing);
                        if (keepFacing)
                        {
                            // Extra slot N repeats the final tile's position with the stored
                            // direction, then DirectionBackup is reset to -1 so the next move
                            // ignores it.
                            CharacterState script = GameManager.CharacterState_MoveScript;
                            int last = self.MoveGuidTileArrayCountInt;
                            Vector3 lastPosition = self.MoveGuidArray[last - 1].transform.position;
                            script.ANI_Move_Position_X[last] = lastPosition.x;
                            script.ANI_Move_Position_Y[last] = lastPosition.y;
                            script.ANI_Move_Direction[last] = GameManager.DirectionBackup;
                            GameManager.StageHeroArray[characterMoveCheckInt, 38] = GameManager.DirectionBackup.ToString();
                            script.CharacterAnimation_On = true;
                            GameManager.DirectionBackup = -1;
                        }
                        GameManager.GameButtonClear();
                        GameManager.ClearMoveObjectArray();
                        GameManager.StageHeroArray[characterMoveCheckInt, 36] = GameManager.MoveTargetX.ToString();
                        GameManager.StageHeroArray[characterMoveCheckInt, 37] = GameManager.MoveTargetY.ToString();
                        // Only when columns 40 and 64 both hold "true" and no item insert is
                        // active is the hero marked "return" and reselected.
                        if (GameManager.StageHeroArray[characterMoveCheckInt, 40] == "true" && GameManager.StageHeroArray[characterMoveCheckInt, 64] == "true" && !StaticData.ItemInsert_On)
                        {
                            GameManager.StageHeroArray[characterMoveCheckInt, 39] = "return";
                            GameManager.HeroMenualSelect_InGame(characterMoveCheckInt, true);
                        }
                    }
                    else if (moveCharacterArrayType == 3)
                    {
                        Transform enemy = GameManager.StageEnemyImgArray[characterMoveCheckInt].transform;
                        PrepareMoveScript(enemy);
                        FillPath(enemy, GameManager.StageEnemyArray, true);
                        GameManager.StageEnemyArray[characterMoveCheckInt, 36] = GameManager.MoveTargetX.ToString();
                        GameManager.StageEnemyArray[characterMoveCheckInt, 37] = GameManager.MoveTargetY.ToString();
                        GameManager.SelectCursorCenter(GameManager.MoveTargetX, GameManager.MoveTargetY);
                        // State 2 makes the next MoveNext end the sequence once the AI move wait
                        // has elapsed.
                        return Yield(2, new WaitForSeconds(StaticDataSheet.AI_Move_Animation_Wait));
                    }
                    else if (moveCharacterArrayType == 4)
                    {
                        Transform friend = GameManager.StageFriendImgArray[characterMoveCheckInt].transform;
                        PrepareMoveScript(friend);
                        FillPath(friend, GameManager.StageFriendArray, true);
                        GameManager.StageFriendArray[characterMoveCheckInt, 36] = GameManager.MoveTargetX.ToString();
                        GameManager.StageFriendArray[characterMoveCheckInt, 37] = GameManager.MoveTargetY.ToString();
                        GameManager.SelectCursorCenter(GameManager.MoveTargetX, GameManager.MoveTargetY);
                        return Yield(3, new WaitForSeconds(StaticDataSheet.AI_Move_Animation_Wait));
                    }
                }

                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Sizes the path array from the unit's stored length column, which must be at least N.
            /// It also moves the unit's index in StageTileCharArray from its old tile to the target
            /// and sets the old tile-set entry to 1 and the new one to tileState.
            /// </summary>
            private void OccupyTarget(string[,] units, int pathLengthColumn, int tileState)
            {
                self.MoveGuidArray = new GameObject[int.Parse(units[characterMoveCheckInt, pathLengthColumn])];
                GameManager.StageTileCharArray[moveTargetX, moveTargetY] = characterMoveCheckInt.ToString();
                int oldX = int.Parse(units[characterMoveCheckInt, 36]);
                int oldY = int.Parse(units[characterMoveCheckInt, 37]);
                GameManager.StageTileCharArray[oldX, oldY] = null;
                // Tile-set indices count rows from the top: with tileMaxX 10, tileMaxY 8 and tile
                // (3,2), the index is (8-2-1)*10+3 = 53.
                self.tileSet_Move_ANI = (GameManager.tileMaxY - oldY - 1) * GameManager.tileMaxX + oldX;
                GameManager.StageTileSetArray[self.tileSet_Move_ANI] = 1;
                self.tileSet_Move_ANI = (GameManager.tileMaxY - moveTargetY - 1) * GameManager.tileMaxX + moveTargetX;
                GameManager.StageTileSetArray[self.tileSet_Move_ANI] = tileState;
            }

            /// <summary>
            /// Registers the unit's CharacterState as the shared move script and allocates fresh
            /// position and direction arrays sized to the current step count.
            /// </summary>
            private void PrepareMoveScript(Transform unit)
            {
                CharacterState script = unit.gameObject.GetComponent<CharacterState>();
                GameManager.CharacterState_MoveScript = script;
                int steps = self.MoveGuidTileArrayCountInt;
                script.ANI_Count_MAX = steps;
                script.ANI_Move_LastPosition_X = GameManager.MoveTargetX;
                script.ANI_Move_LastPosition_Y = GameManager.MoveTargetY;
                script.Animation_Count_i = 0;
                script.ANI_Move_Position_X = new float[steps];
                script.ANI_Move_Position_Y = new float[steps];
                script.ANI_Move_Direction = new int[steps];
            }

            /// <summary>
            /// For each step, derives a facing from the rounded move between consecutive positions
            /// and stores the target position. The first step is measured from the unit's current
            /// transform.
            /// </summary>
            private void FillPath(Transform unit, string[,] units, bool updateFacing)
            {
                CharacterState script = GameManager.CharacterState_MoveScript;
                for (self.CMove_i = 0; self.CMove_i < self.MoveGuidTileArrayCountInt; self.CMove_i++)
                {
                    int step = self.CMove_i;
                    Vector3 to = self.MoveGuidArray[step].transform.position;
                    Vector3 from = step == 0 ? unit.position : self.MoveGuidArray[step - 1].transform.position;
                    // Rounding makes tile positions compare as whole units, for example (2.02,5)
                    // to (2.98,5) gives dx 1 and dy 0, facing 1.
                    self.DirectionXpoint = (int)(Mathf.Round(to.x) - Mathf.Round(from.x));
                    self.DirectionYpoint = (int)(Mathf.Round(to.y) - Mathf.Round(from.y));

                    // Facing codes: 2 left, 1 right, 3 down, 0 up. A diagonal or zero move leaves
                    // the slot at the 0 it was allocated with.
                    if (self.DirectionYpoint == 0 && self.DirectionXpoint < 0)
                    {
                        script.ANI_Move_Direction[step] = 2;
                    }
                    else if (self.DirectionYpoint == 0 && self.DirectionXpoint > 0)
                    {
                        script.ANI_Move_Direction[step] = 1;
                    }
                    else if (self.DirectionXpoint == 0 && self.DirectionYpoint < 0)
                    {
                        script.ANI_Move_Direction[step] = 3;
                    }
                    else if (self.DirectionXpoint == 0 && self.DirectionYpoint > 0)
                    {
                        script.ANI_Move_Direction[step] = 0;
                    }

                    script.ANI_Move_Position_X[step] = to.x;
                    script.ANI_Move_Position_Y[step] = to.y;
                    // Column 38 is overwritten every step, so it ends as the last step's facing.
                    if (updateFacing)
                    {
                        units[characterMoveCheckInt, 38] = script.ANI_Move_Direction[step].ToString();
                        script.CharacterAnimation_On = true;
                    }
                }
            }
        }
    }
}

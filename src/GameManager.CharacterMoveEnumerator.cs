using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour
{
    internal sealed partial class bs : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class bt : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    case 3:
                        YieldDefault(1);
                        return false;
                }

                mi = mk;
                if (mi == 2)
                {
                    OccupyTarget(GameManager.StageHeroArray, 58, 2);
                }
                else if (mi == 4)
                {
                    OccupyTarget(GameManager.StageFriendArray, 49, 4);
                }
                else if (mi == 3)
                {
                    OccupyTarget(GameManager.StageEnemyArray, 49, 3);
                }

                mo.MoveTileLoopInt = GameManager.MoveGuidArrayCount[mm, mn];
                mo.MoveGuidTileArrayCountInt = GameManager.MoveGuidArrayCount[mm, mn];
                for (mo.CharacterMove_Count_i = mo.MoveTileLoopInt - 1; mo.CharacterMove_Count_i >= 1; mo.CharacterMove_Count_i--)
                {
                    int previous = mo.MoveTileLoopInt - 1;
                    if (mm > 0 && GameManager.MoveGuidArrayCount[mm - 1, mn] == previous)
                    {
                        mm--;
                    }
                    else if (mm < GameManager.tileMaxX - 1 && GameManager.MoveGuidArrayCount[mm + 1, mn] == previous)
                    {
                        mm++;
                    }
                    else if (mn > 0 && GameManager.MoveGuidArrayCount[mm, mn - 1] == previous)
                    {
                        mn--;
                    }
                    else if (mn < GameManager.tileMaxY - 1 && GameManager.MoveGuidArrayCount[mm, mn + 1] == previous)
                    {
                        mn++;
                    }
                    else
                    {
                        MonoBehaviour.print("end");
                        continue;
                    }
                    mo.MoveTileLoopInt--;
                    mo.MoveGuidArray[mo.MoveTileLoopInt - 1] = mo.StageTileVectorArray[mm, mn];
                }

                if (mo.MoveGuidTileArrayCountInt > 0)
                {
                    mo.StartCoroutine(mo.WalkClipsound(mo.MoveGuidTileArrayCountInt));
                    mo.MoveGuidArray[mo.MoveGuidTileArrayCountInt - 1] = mo.StageTileVectorArray[GameManager.MoveTargetX, GameManager.MoveTargetY];

                    mj = mk;
                    if (mj == 2)
                    {
                        Transform hero = GameManager.StageHeroImgArray[ml].transform;
                        bool keepFacing = GameManager.DirectionBackup >= 0;
                        if (keepFacing)
                        {
                            mo.MoveGuidTileArrayCountInt++;
                        }
                        PrepareMoveScript(hero);
                        if (keepFacing)
                        {
                            mo.MoveGuidTileArrayCountInt--;
                            GameManager.CharacterState_MoveScript.Last_Direction = true;
                        }
                        FillPath(hero, GameManager.StageHeroArray, !keepFacing);
                        if (keepFacing)
                        {
                            CharacterState script = GameManager.CharacterState_MoveScript;
                            int last = mo.MoveGuidTileArrayCountInt;
                            Vector3 lastPosition = mo.MoveGuidArray[last - 1].transform.position;
                            script.ANI_Move_Position_X[last] = lastPosition.x;
                            script.ANI_Move_Position_Y[last] = lastPosition.y;
                            script.ANI_Move_Direction[last] = GameManager.DirectionBackup;
                            GameManager.StageHeroArray[ml, 38] = GameManager.DirectionBackup.ToString();
                            script.CharacterAnimation_On = true;
                            GameManager.DirectionBackup = -1;
                        }
                        GameManager.GameButtonClear();
                        GameManager.ClearMoveObjectArray();
                        GameManager.StageHeroArray[ml, 36] = GameManager.MoveTargetX.ToString();
                        GameManager.StageHeroArray[ml, 37] = GameManager.MoveTargetY.ToString();
                        if (GameManager.StageHeroArray[ml, 40] == "true" && GameManager.StageHeroArray[ml, 64] == "true" && !StaticData.ItemInsert_On)
                        {
                            GameManager.StageHeroArray[ml, 39] = "return";
                            GameManager.HeroMenualSelect_InGame(ml, true);
                        }
                    }
                    else if (mj == 3)
                    {
                        Transform enemy = GameManager.StageEnemyImgArray[ml].transform;
                        PrepareMoveScript(enemy);
                        FillPath(enemy, GameManager.StageEnemyArray, true);
                        GameManager.StageEnemyArray[ml, 36] = GameManager.MoveTargetX.ToString();
                        GameManager.StageEnemyArray[ml, 37] = GameManager.MoveTargetY.ToString();
                        GameManager.SelectCursorCenter(GameManager.MoveTargetX, GameManager.MoveTargetY);
                        return Yield(2, new WaitForSeconds(StaticDataSheet.AI_Move_Animation_Wait));
                    }
                    else if (mj == 4)
                    {
                        Transform friend = GameManager.StageFriendImgArray[ml].transform;
                        PrepareMoveScript(friend);
                        FillPath(friend, GameManager.StageFriendArray, true);
                        GameManager.StageFriendArray[ml, 36] = GameManager.MoveTargetX.ToString();
                        GameManager.StageFriendArray[ml, 37] = GameManager.MoveTargetY.ToString();
                        GameManager.SelectCursorCenter(GameManager.MoveTargetX, GameManager.MoveTargetY);
                        return Yield(3, new WaitForSeconds(StaticDataSheet.AI_Move_Animation_Wait));
                    }
                }

                YieldDefault(1);
                return false;
            }

            private void OccupyTarget(string[,] units, int pathLengthColumn, int tileState)
            {
                mo.MoveGuidArray = new GameObject[int.Parse(units[ml, pathLengthColumn])];
                GameManager.StageTileCharArray[mm, mn] = ml.ToString();
                int oldX = int.Parse(units[ml, 36]);
                int oldY = int.Parse(units[ml, 37]);
                GameManager.StageTileCharArray[oldX, oldY] = null;
                mo.tileSet_Move_ANI = (GameManager.tileMaxY - oldY - 1) * GameManager.tileMaxX + oldX;
                GameManager.StageTileSetArray[mo.tileSet_Move_ANI] = 1;
                mo.tileSet_Move_ANI = (GameManager.tileMaxY - mn - 1) * GameManager.tileMaxX + mm;
                GameManager.StageTileSetArray[mo.tileSet_Move_ANI] = tileState;
            }

            private void PrepareMoveScript(Transform unit)
            {
                CharacterState script = unit.gameObject.GetComponent<CharacterState>();
                GameManager.CharacterState_MoveScript = script;
                int steps = mo.MoveGuidTileArrayCountInt;
                script.ANI_Count_MAX = steps;
                script.ANI_Move_LastPosition_X = GameManager.MoveTargetX;
                script.ANI_Move_LastPosition_Y = GameManager.MoveTargetY;
                script.Animation_Count_i = 0;
                script.ANI_Move_Position_X = new float[steps];
                script.ANI_Move_Position_Y = new float[steps];
                script.ANI_Move_Direction = new int[steps];
            }

            private void FillPath(Transform unit, string[,] units, bool updateFacing)
            {
                CharacterState script = GameManager.CharacterState_MoveScript;
                for (mo.CMove_i = 0; mo.CMove_i < mo.MoveGuidTileArrayCountInt; mo.CMove_i++)
                {
                    int step = mo.CMove_i;
                    Vector3 to = mo.MoveGuidArray[step].transform.position;
                    Vector3 from = step == 0 ? unit.position : mo.MoveGuidArray[step - 1].transform.position;
                    mo.DirectionXpoint = (int)(Mathf.Round(to.x) - Mathf.Round(from.x));
                    mo.DirectionYpoint = (int)(Mathf.Round(to.y) - Mathf.Round(from.y));

                    if (mo.DirectionYpoint == 0 && mo.DirectionXpoint < 0)
                    {
                        script.ANI_Move_Direction[step] = 2;
                    }
                    else if (mo.DirectionYpoint == 0 && mo.DirectionXpoint > 0)
                    {
                        script.ANI_Move_Direction[step] = 1;
                    }
                    else if (mo.DirectionXpoint == 0 && mo.DirectionYpoint < 0)
                    {
                        script.ANI_Move_Direction[step] = 3;
                    }
                    else if (mo.DirectionXpoint == 0 && mo.DirectionYpoint > 0)
                    {
                        script.ANI_Move_Direction[step] = 0;
                    }

                    script.ANI_Move_Position_X[step] = to.x;
                    script.ANI_Move_Position_Y[step] = to.y;
                    if (updateFacing)
                    {
                        units[ml, 38] = script.ANI_Move_Direction[step].ToString();
                        script.CharacterAnimation_On = true;
                    }
                }
            }
        }
    }
}

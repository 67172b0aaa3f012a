/*
 * Turns a press-and-drag on the tile grid into a move or skill command, driven each frame by
 * Update. A press on an in-bounds tile (mouse when the platform value is 2, a single touch when it
 * is 0 or 1) records the rounded tile, places the arrow sprite and line there, and enters scroll
 * phase 1. While held, Slide_RotationCal picks one of four directions and shows the arrow once the
 * pointer is more than one world unit away. Releasing after such a drag, or pressing the same tile
 * again inside the double-click window, ends in EndScroll_AutoMove or EndScroll_AutoSkill, which
 * check the tile against GameManager grids, hand the target over, clear Insert_Touch_Ok and reset
 * the shared phase to 0.
 */
using UnityEngine;

[System.Serializable]
public class Arraw_Control : MonoBehaviour
{
    /// <summary>
    /// Shared input state: 0 waits for a press on the grid, 1 tracks the drag until release; being
    /// static, every instance reads and resets the same value.
    /// </summary>
    static public int Arraow_ScrollPhase;
    Vector3 StartPosition;
    Vector3 StartPosition_World;
    /// <summary>
    /// Rounded world tile of the last single press; a second press must land on exactly this tile
    /// to count as a double click.
    /// </summary>
    int DoubleClick_Position_X;
    int DoubleClick_Position_Y;

    /// <summary>
    /// 1 while a first press is waiting for its double-click partner, otherwise 0; cleared at the
    /// end of Update once AR_Game_Double_Time passes.
    /// </summary>
    int AR_Double_Click_On;
    /// <summary>
    /// Time after which the double-click window closes, computed from the press lockout end so the
    /// window only opens once presses are accepted again.
    /// </summary>
    float AR_Game_Double_Time;

   /// <summary>
   /// False right after a press, blocking further presses until AR_Game_Click_Time is reached;
   /// re-enabled at the end of Update.
   /// </summary>
   bool AR_Game_Click_On;
   float AR_Game_Click_Time;

    int Doubl_Click_X;
    int Doubl_Click_Y;

    /// <summary>
    /// Set only by Slide_RotationCal when the drag passes one world unit; a release with this still
    /// false ends the gesture without any move or skill.
    /// </summary>
    bool ScrollControl;

    float Rotation_Cal;
    /// <summary>
    /// Depth used for the arrow and for the projected pointer: -10 in move mode, -3.8 in skill
    /// mode, chosen on each press.
    /// </summary>
    float Z_Position;

    float PositionDistance;
    Vector3 MousePosition;
    Vector3 Position_Length;

    /// <summary>
    /// Holds "true", "false" or "Scope_false" as the outcome of the end methods' checks.
    /// </summary>
    string Slide_Control;
    int SkillTargetType;

    /// <summary>
    /// Rounded tile of the last completed move or skill, kept static so other scripts can read it.
    /// </summary>
    static public int Slide_Control_X;
    static public int Slide_Control_Y;
    int Direction_Random;
    string TextText;

    /// <summary>
    /// Starts with no pending double click and presses allowed.
    /// </summary>
    public virtual void Start()
    {
        AR_Double_Click_On = 0;
        AR_Game_Click_On = true;
    }

    public virtual void Update()
    {

        TextText = StartPosition_World.ToString(); 

        // Arrow input only runs while the game is in the move or skill choosing step; the timer
        // updates at the bottom of Update run in every step.
        if (GameManager.FirstClik == "SkillPart" || GameManager.FirstClik == "MovePart")
        {
            // The mouse branch and the touch branch below are the same state machine, differing
            // only in how the press, drag and release are read.
            if (StartStageSheet.Staic_Out_platform == 2)
            {
                switch (Arraow_ScrollPhase)
                {
                    case 0:
                        // A press is accepted only after the lockout from the previous press has
                        // run out and while Insert_Touch_Ok is still set, which both end methods
                        // clear.
                        if (AR_Game_Click_On == true && StaticDataSheet.Insert_Touch_Ok == true)
                        {
                            // The press must be a fresh click not over a UI element, and its world
                            // point, rounded to the nearest tile, must lie inside 0..tileMaxX-1
                            // and 0..tileMaxY-1.
                            if (Input.GetButtonDown("Fire1") &&
                                !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() &&
                                Mathf.Round(Camera.main.ScreenToWorldPoint(Input.mousePosition).x) >= 0 &&
                                Mathf.Round(Camera.main.ScreenToWorldPoint(Input.mousePosition).y) >= 0 &&
                                Mathf.Round(Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < GameManager.tileMaxX &&
                                Mathf.Round(Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < GameManager.tileMaxY)
                            {
                                // Each new press forgets the previous drag and direction, so
                                // EndScroll_AutoSkill can tell that no direction has been dragged
                                // yet.
                                ScrollControl = false;
                                GameManager.Character_Mouse_Change_Direction = null;

                                AR_Game_Click_On = false;
                                // Example: with a 0.2 s delay and a 0.3 s check time, a press at
                                // t=5 blocks presses until 5.2 and keeps the double-click chance
                                // open until 5.5, so a second press must come between those times.
                                AR_Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
                                AR_Game_Double_Time = AR_Game_Click_Time + StaticData.DoubleClickCheckTime;

                                // A second press on the same rounded tile while the window is open
                                // fires the action at once, reusing StartPosition_World from the
                                // first press.
                                if (AR_Double_Click_On == 1)
                                {
                                    if (DoubleClick_Position_X == Mathf.Round(Camera.main.ScreenToWorldPoint(Input.mousePosition).x) &&
                                        DoubleClick_Position_Y == Mathf.Round(Camera.main.ScreenToWorldPoint(Input.mousePosition).y))
                                    {
                                        AR_Double_Click_On = 0;
                                        print("DoublClick");
                                        if (GameManager.FirstClik == "MovePart")
                                        {
                                            // No drag has set a direction here, so the backup
                                            // direction is marked as -1 before moving.
                                            GameManager.DirectionBackup = -1;
                                            EndScroll_AutoMove(StartPosition_World);
                                        }
                                        else
                                            EndScroll_AutoSkill(StartPosition_World);

                                        // Leaves the switch so the rest of the single-press setup
                                        // below does not re-arm the arrow.
                                        break;
                                    }
                                }

                                print("NormalClick");

                                // Arms the double-click window for this tile; if no matching
                                // second press comes, the flag is cleared at the end of Update.
                                AR_Double_Click_On = 1;
                                DoubleClick_Position_X = (int)Mathf.Round(Camera.main.ScreenToWorldPoint(Input.mousePosition).x);
                                DoubleClick_Position_Y = (int)Mathf.Round(Camera.main.ScreenToWorldPoint(Input.mousePosition).y);

                                // Arrow and line stay hidden until Slide_RotationCal sees a drag
                                // longer than one unit.
                                GetComponent<Renderer>().enabled = false;
                                GetComponent<LineRenderer>().enabled = false;

                                StartPosition = Input.mousePosition;
                                // Snaps the start to the tile centre; the depth of 10 is replaced
                                // by the mode's Z_Position a few lines below.
                                StartPosition_World = new Vector3(DoubleClick_Position_X, DoubleClick_Position_Y, 10);
                                if (GameManager.FirstClik == "MovePart")
                                {
                                    GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/A_Character/Target_00_Move", typeof(Texture2D));
                                    Z_Position = -10;
                                }
                                else
                                {
                                    GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/A_Character/Target_00_Attack", typeof(Texture2D));
                                    Z_Position = -3.8f;
                                }

                                StartPosition_World.z = Z_Position;


                                transform.position = StartPosition_World;
                                // Both line ends sit on the start point, so the line has no length
                                // until a drag moves one end.
                                GetComponent<LineRenderer>().SetPosition(0, StartPosition_World);
                                GetComponent<LineRenderer>().SetPosition(1, StartPosition_World);

                                // The tile was already checked for bounds on entry, so this moves
                                // to the drag phase for any accepted single press.
                                if (GameManager.tileMaxX > StartPosition_World.x && GameManager.tileMaxY > StartPosition_World.y && StartPosition_World.x >= 0 && StartPosition_World.y >= 0)
                                    Arraow_ScrollPhase = 1;
                            }
                        }
                        break;

                    // Drag phase: while held, the pointer updates the direction and arrow; on
                    // release, the mode decides whether the drag ends as a move or a skill.
                    case 1:
                        if (GameManager.FirstClik == "MovePart")
                        {
                            if (Input.GetMouseButton(0))
                                Slide_RotationCal(Input.mousePosition.x, Input.mousePosition.y);
                            if (Input.GetMouseButtonUp(0))
                            {
                                GetComponent<Renderer>().enabled = false;
                                GetComponent<LineRenderer>().enabled = false;

                                // A release without a long enough drag only returns to waiting, so
                                // a plain tap just arms the double click.
                                if (ScrollControl == true)
                                    EndScroll_AutoMove(StartPosition_World);
                                else
                                    Arraow_ScrollPhase = 0;
                            }
                        }
                        else
                        {
                            if (Input.GetMouseButton(0))
                                Slide_RotationCal(Input.mousePosition.x, Input.mousePosition.y);
                            if (Input.GetMouseButtonUp(0))
                            {
                                GetComponent<Renderer>().enabled = false;
                                GetComponent<LineRenderer>().enabled = false;

                                if (ScrollControl == true)
                                    EndScroll_AutoSkill(StartPosition_World);
                                else
                                    Arraow_ScrollPhase = 0;
                            }
                        }
                        break;
                }//switch.
            }
            else if (StartStageSheet.Staic_Out_platform == 0 || StartStageSheet.Staic_Out_platform == 1)
            {
                // Touch input is read only with exactly one finger down; with none or several, the
                // phase is left unchanged.
                if (Input.touchCount == 1)
                {
                    switch (Arraow_ScrollPhase)
                    {
                        case 0:
                            if (AR_Game_Click_On == true && StaticDataSheet.Insert_Touch_Ok == true)
                            {
                                // Same acceptance test as the mouse press, using the first touch's
                                // Began phase and its finger id for the UI check.
                                if (Input.GetTouch(0).phase == TouchPhase.Began &&
                                    !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) &&
                                    Mathf.Round(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x) >= 0 &&
                                    Mathf.Round(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y) >= 0 &&
                                    Mathf.Round(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x) < GameManager.tileMaxX &&
                                    Mathf.Round(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y) < GameManager.tileMaxY)
                                {
                                    ScrollControl = false;
                                    GameManager.Character_Mouse_Change_Direction = null;

                                    AR_Game_Click_On = false;
                                    AR_Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
                                    AR_Game_Double_Time = AR_Game_Click_Time + StaticData.DoubleClickCheckTime;

                                    if (AR_Double_Click_On == 1)
                                    {
                                        // Same-tile second tap within the window acts as a double
                                        // tap, ending the gesture straight away as with the mouse.
                                        if (DoubleClick_Position_X == Mathf.Round(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x) &&
                                            DoubleClick_Position_Y == Mathf.Round(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y))
                                        {
                                            AR_Double_Click_On = 0;
                                            print("DoublClick");

                                            if (GameManager.FirstClik == "MovePart")
                                            {
                                                GameManager.DirectionBackup = -1;
                                                EndScroll_AutoMove(StartPosition_World);
                                            }
                                            else
                                                EndScroll_AutoSkill(StartPosition_World);

                                            break;
                                        }
                                    }

                                    print("NormalClick");

                                    AR_Double_Click_On = 1;
                                    DoubleClick_Position_X = (int)Mathf.Round(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x);
                                    DoubleClick_Position_Y = (int)Mathf.Round(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y);
                                    GetComponent<Renderer>().enabled = false;
                                    GetComponent<LineRenderer>().enabled = false;


                                    // From here the setup matches the mouse press: start tile,
                                    // hidden arrow, mode texture and depth, zero-length line.
                                    StartPosition = Input.GetTouch(0).position;
                                    StartPosition_World = new Vector3(DoubleClick_Position_X, DoubleClick_Position_Y, 10);
                                    if (GameManager.FirstClik == "MovePart")
                                    {
                                        GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/A_Character/Target_00_Move", typeof(Texture2D));
                                        Z_Position = -10;
                                    }
                                    else
                                    {
                                        GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/A_Character/Target_00_Attack", typeof(Texture2D));
                                        Z_Position = -3.8f;
                                    }

                                    StartPosition_World.z = Z_Position;

                                    transform.position = StartPosition_World;
                                    GetComponent<LineRenderer>().SetPosition(0, StartPosition_World);
                                    GetComponent<LineRenderer>().SetPosition(1, StartPosition_World);
                                    if (GameManager.tileMaxX > StartPosition_World.x && GameManager.tileMaxY > StartPosition_World.y && StartPosition_World.x >= 0 && StartPosition_World.y >= 0)
                                        Arraow_ScrollPhase = 1;
                                }
                            }
                            break;

                        case 1:
                            if (GameManager.FirstClik == "MovePart")
                            {
                                // Only Moved frames update the direction, so a finger held still
                                // keeps the last direction.
                                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                                    Slide_RotationCal(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
                                // On lift the gesture ends; without a drag longer than one unit it
                                // just returns to phase 0.
                                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                {
                                    GetComponent<Renderer>().enabled = false;
                                    GetComponent<LineRenderer>().enabled = false;

                                    if (ScrollControl == true)
                                        EndScroll_AutoMove(StartPosition_World);
                                    else
                                        Arraow_ScrollPhase = 0;
                                }
                            }
                            else
                            {
                                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                                    Slide_RotationCal(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
                                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                {
                                    GetComponent<Renderer>().enabled = false;
                                    GetComponent<LineRenderer>().enabled = false;

                                    if (ScrollControl == true)
                                        EndScroll_AutoSkill(StartPosition_World);
                                    else
                                        Arraow_ScrollPhase = 0;
                                }
                            }
                            break;
                    }
                }//TouchCount things .           
            }
        }

        // Runs every frame in any game step: re-opens presses once the lockout time has passed.
        if (!AR_Game_Click_On && AR_Game_Click_Time < Time.time)
            AR_Game_Click_On = true;

        // Drops a pending double click once its window closes, so a late second press counts as a
        // new single press.
        if (AR_Double_Click_On == 1)
        {
            if (AR_Game_Double_Time < Time.time)
                AR_Double_Click_On = 0;
        }

     }

    public virtual void EndScroll_AutoMove(Vector3 Move_Position)
    {
        // Blocks new arrow presses from here on, whether or not the move is accepted below.
        StaticDataSheet.Insert_Touch_Ok = false;
        // Rounds the world position to the tile indices used by the GameManager grids, which are
        // indexed [x, y].
        Slide_Control_X = (int)Mathf.Round(Move_Position.x);
        Slide_Control_Y = (int)Mathf.Round(Move_Position.y);
        // Starts the shared GameManager press lockout, using the same delay as the local one.
        GameManager.Game_Click_On = false;
        GameManager.Game_Click_Time = Time.time + GameManager.Game_Click_Delay;

        // Only tiles marked "true" in MoveObjectArrayString can be moved to; any other value,
        // including null, takes the error path.
        if (GameManager.MoveObjectArrayString[Slide_Control_X, Slide_Control_Y] == "true")
            Slide_Control = "true";
        else
            Slide_Control = "false";

        if (Slide_Control == "true")
        {
            // Cleared straight away so the string does not carry "true" into later checks.
            Slide_Control = "false";

            // Passes the target tile on, starts the move phase and shows the direction confirm
            // button.
            GameManager.MoveTargetX = Slide_Control_X;
            GameManager.MoveTargetY = Slide_Control_Y;
            GameManager.MoveOkPhase = "Start";
            GameManager.GUI__DirectionOkButton_On = true;
            print("play Move");
        }
        else
            GameManager.Error_Message(0);

        // Returns the shared input state to waiting whatever the result.
        Arraow_ScrollPhase = 0;
    }

    //==================================================

    public virtual void EndScroll_AutoSkill(Vector3 Skill_Position)
    {

        // mouse front change character direction .
        if (GameManager.Character_Mouse_Change_Direction == null)
        {
            // With no dragged direction (a double click, or a press whose drag never passed one
            // unit), one of Up, Left, Right and Down is picked at random; Random.Range with int
            // bounds never returns its upper bound, so this yields 0 to 3.
            Direction_Random = Random.Range(0, 4);

            switch (Direction_Random)
            {
                case 0:
                    GameManager.Character_Mouse_Change_Direction = "Up";
                    break;

                case 1:
                    GameManager.Character_Mouse_Change_Direction = "Left";
                    break;

                case 2:
                    GameManager.Character_Mouse_Change_Direction = "Right";
                    break;

                case 3:
                case 4:
                    GameManager.Character_Mouse_Change_Direction = "Down";
                    break;
            }
        }

        //=============================================

        StaticDataSheet.Insert_Touch_Ok = false;
        // From here the target tile is stored and the shared press lockout starts, after the
        // cleared Insert_Touch_Ok above.
        Slide_Control_X = (int)Mathf.Round(Skill_Position.x);
        Slide_Control_Y = (int)Mathf.Round(Skill_Position.y);
        GameManager.TargetPositionX = Slide_Control_X;
        GameManager.TargetPositionY = Slide_Control_Y;
        GameManager.Game_Click_On = false;
        GameManager.Game_Click_Time = Time.time + GameManager.Game_Click_Delay;


        // Resets the auto-skill target so only a tile holding a hero, enemy or friend sets it
        // again below.
        GameManager.Auto_Skill_Target_Type = null;
        GameManager.Auto_Skill_Target_Num = -1;

        // Converts the tile to an index in the flat tile array, whose rows run from the top.
        // Example: with tileMaxX 10 and tileMaxY 8, tile (3, 2) gives (8 - 2 - 1) * 10 + 3 = 53.
        SkillTargetType = ((GameManager.tileMaxY - Slide_Control_Y - 1) * GameManager.tileMaxX) + Slide_Control_X;
        int tileType = GameManager.StageTileSetArray[SkillTargetType];

        // Tile type 2 marks a hero, 3 an enemy and 4 a friend; the character's number is parsed
        // from StageTileCharArray at [x, y]. Other types leave TargetSelect as it was.
        if (tileType == 2)
        {
            GameManager.TargetSelect = "hero";
            GameManager.Auto_Skill_Target_Type = GameManager.TargetSelect;
            GameManager.ClickTargetCheckInt = int.Parse(GameManager.StageTileCharArray[Slide_Control_X, Slide_Control_Y]);
            GameManager.Auto_Skill_Target_Num = GameManager.ClickTargetCheckInt;
            GameManager.GUI_Draw_RightFace(GameManager.TargetSelect, GameManager.ClickTargetCheckInt, false);
        }
        else if (tileType == 3)
        {
            GameManager.TargetSelect = "enemy";
            GameManager.Auto_Skill_Target_Type = GameManager.TargetSelect;
            GameManager.ClickTargetCheckInt = int.Parse(GameManager.StageTileCharArray[Slide_Control_X, Slide_Control_Y]);
            GameManager.Auto_Skill_Target_Num = GameManager.ClickTargetCheckInt;
            GameManager.GUI_Draw_RightFace(GameManager.TargetSelect, GameManager.ClickTargetCheckInt, false);
        }
        else if (tileType == 4)
        {
            GameManager.TargetSelect = "friend";
            GameManager.Auto_Skill_Target_Type = GameManager.TargetSelect;
            GameManager.ClickTargetCheckInt = int.Parse(GameManager.StageTileCharArray[Slide_Control_X, Slide_Control_Y]);
            GameManager.Auto_Skill_Target_Num = GameManager.ClickTargetCheckInt;
            GameManager.GUI_Draw_RightFace(GameManager.TargetSelect, GameManager.ClickTargetCheckInt, false);
        }

        //==========================
        if (GameManager.CreatTargetTileScope > 0)
        {
            // Area skill: the first branch runs when CreatTargetTileScope is above zero, and
            // always acts as an auto skill.
            GameManager.Character_Auto_Action = "Auto_Skill";

            // retouch recognize area .
            if (GameManager.Draw_Scope_Center.x != Slide_Control_X || GameManager.Draw_Scope_Center.y != Slide_Control_Y)
            {
                // If the tapped tile differs from the current scope centre and is in the target
                // area, the scope tiles are cleared and rebuilt around it before being checked.
                if (GameManager.TargetObjectArrayString[GameManager.TargetPositionX, GameManager.TargetPositionY] == "true")
                {
                    GameManager.ClearScopeObjectArray();
                    GameManager.CreatScopeTile(GameManager.TargetPositionX, GameManager.TargetPositionY, GameManager.CreatTargetTileScope, GameManager.CreatTargetTileScopeOriginal, true);
                }
            }

            if (GameManager.TargetObjectArrayString[GameManager.TargetPositionX, GameManager.TargetPositionY] == "true")
            {
                // A value of 0 or more in the first scope slot counts as something inside the
                // area; otherwise the error is the scope-specific one.
                if (GameManager.ScopeCheckGroup[0, 0] >= 0)
                    Slide_Control = "true";
                else
                    Slide_Control = "Scope_false";
            }
            else
                Slide_Control = "false";
        }
        else if (GameManager.SkillButton_MoveAction == true)
        {
            // Columns 36 and 37 of the clicked hero's row are compared with the target; tapping
            // that same tile goes straight to the auto skill.
            if (GameManager.TargetPositionX == int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 36]) &&
                GameManager.TargetPositionY == int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 37]))
                GameManager.Character_Auto_Action = "Auto_Skill";
            else
                GameManager.Character_Auto_Action = "Start";

            if (GameManager.Character_Auto_Action == "Start")
            {
                // Otherwise searches the target tiles reachable from the hero's columns 36 and 37
                // with the skill's range settings, then checks the tile against that search grid.
                GameManager.CreatTargetTileSearchOnly(int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 36]),
                    int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 37]),
                    GameManager.CreatTargetTileME, GameManager.CreatTargetTileRange);

                if (GameManager.TargetObjectArrayString_Search[GameManager.TargetPositionX, GameManager.TargetPositionY] == "true")
                {
                    // The use filter: "None" needs an empty-tile target with tile type 1, "Enemy"
                    // needs an enemy, "Friend" a hero or friend, "All" any of the three.
                    if ((GameManager.OriginalItemUseFriend == "None" && GameManager.TargetSelect == "TileArray" && GameManager.StageTileSetArray[SkillTargetType] == 1) ||
                        (GameManager.OriginalItemUseFriend == "Enemy" && GameManager.TargetSelect == "enemy") ||
                        (GameManager.OriginalItemUseFriend == "Friend" && (GameManager.TargetSelect == "hero" || GameManager.TargetSelect == "friend")) ||
                        (GameManager.OriginalItemUseFriend == "All" && (GameManager.TargetSelect == "hero" || GameManager.TargetSelect == "friend" || GameManager.TargetSelect == "enemy")))
                        GameManager.Character_Auto_Action = "Auto_Skill";
                }
            }

            // Whatever Character_Auto_Action became, success in this branch rests only on
            // CharacterAutoSelect_Tile being 1 at the target.
            if (GameManager.CharacterAutoSelect_Tile[GameManager.TargetPositionX, GameManager.TargetPositionY] == 1)
                Slide_Control = "true";
            else
                Slide_Control = "false";
        }
        else
        {
            // Plain skill: the tile must be in the target area and pass the same use filter as
            // above.
            GameManager.Character_Auto_Action = "Auto_Skill";

            if (GameManager.TargetObjectArrayString[GameManager.TargetPositionX, GameManager.TargetPositionY] == "true")
            {
                if ((GameManager.OriginalItemUseFriend == "None" && GameManager.TargetSelect == "TileArray" && GameManager.StageTileSetArray[SkillTargetType] == 1) ||
                    (GameManager.OriginalItemUseFriend == "Enemy" && GameManager.TargetSelect == "enemy") ||
                    (GameManager.OriginalItemUseFriend == "Friend" && (GameManager.TargetSelect == "hero" || GameManager.TargetSelect == "friend")) ||
                    (GameManager.OriginalItemUseFriend == "All" && (GameManager.TargetSelect == "hero" || GameManager.TargetSelect == "friend" || GameManager.TargetSelect == "enemy")))
                    Slide_Control = "true";
                else
                    Slide_Control = "false";
            }
            else
                Slide_Control = "false";
        }

        print(Slide_Control);

        // On success, flags are set so the move animation and camera touch are held and the
        // auto-skill action starts.
        if (Slide_Control == "true")
        {
            StaticData.CharacterMoveAnimation_End = false;
            StaticDataSheet.Animation_Effect_ing = true;
            StaticDataSheet.CameraTouch = false;
            GameManager.AutoSkillAction_On = true;
        }
        else if (Slide_Control == "Scope_false")
        {
            // Error 4 is only reached from the area-skill branch, when the tile is in range but
            // the scope check finds nothing.
            GameManager.Error_Message(4);
        }
        else
        {
            // Other failures pick errors 1 to 3 from the skill's use setting; any other value
            // shows no message.
            string useFriend = GameManager.OriginalItemUseFriend;

            if (useFriend == "All" || useFriend == "Enemy")
                GameManager.Error_Message(1);
            else if (useFriend == "Friend")
                GameManager.Error_Message(2);
            else if (useFriend == "None")
                GameManager.Error_Message(3);
        }

        // Every path returns the shared input state to waiting.
        Arraow_ScrollPhase = 0;
    }

    //==================================================

    public virtual void Slide_RotationCal(float Position_X, float Position_Y)
    {
        // Projects the pointer into the world at the arrow depth and measures it from the press
        // tile. Example: a pointer 2 units straight above gives an angle of 90 and a distance of
        // 2, so it counts as a drag pointing Up.
        MousePosition = Camera.main.ScreenToWorldPoint(new Vector3(Position_X, Position_Y, 0));
        MousePosition.z = Z_Position;

        Position_Length = MousePosition - StartPosition_World;

        // Atan2 gives degrees in (-180, 180], with 0 pointing right and 90 up.
        Rotation_Cal = Mathf.Atan2(Position_Length.y, Position_Length.x) * Mathf.Rad2Deg;

        PositionDistance = Vector3.Distance(StartPosition_World, MousePosition);

        // Within one world unit of the start the gesture counts as no drag: the arrow is hidden
        // and a release does nothing.
        if (PositionDistance > 1)
        {
            ScrollControl = true;

            GetComponent<Renderer>().enabled = true;
            GetComponent<LineRenderer>().enabled = true;

            // Move mode turns the arrow to the drag angle and puts its head at the pointer; skill
            // mode below turns it the other way and keeps it on the tile.
            if (GameManager.FirstClik == "MovePart")
            {
                Vector3 yVector = transform.eulerAngles;
                yVector.z = Rotation_Cal;
                transform.eulerAngles = yVector;

                // Quarters: 45 to under 135 is Up (code 0), -45 to under 45 Right (1), -135 to
                // under -45 Down (3), and the rest, 135 and over or under -135, Left (2).
                if (Rotation_Cal >= 45 && Rotation_Cal < 135)
                {
                    GameManager.Character_Mouse_Change_Direction = "Up";
                    GameManager.MousePositionView_R = 0;
                    GameManager.CharacterState_MoveScript.in_direction = 0;
                    GameManager.DirectionBackup = 0;
                }
                else if (Rotation_Cal >= -45 && Rotation_Cal < 45)
                {
                    GameManager.Character_Mouse_Change_Direction = "Right";
                    GameManager.MousePositionView_R = 90;
                    GameManager.CharacterState_MoveScript.in_direction = 1;
                    GameManager.DirectionBackup = 1;
                }
                else if (Rotation_Cal >= -135 && Rotation_Cal < -45)
                {
                    GameManager.Character_Mouse_Change_Direction = "Down";
                    GameManager.MousePositionView_R = 180;
                    GameManager.CharacterState_MoveScript.in_direction = 3;
                    GameManager.DirectionBackup = 3;
                }
                else
                {
                    GameManager.Character_Mouse_Change_Direction = "Left";
                    GameManager.MousePositionView_R = 270;
                    GameManager.CharacterState_MoveScript.in_direction = 2;
                    GameManager.DirectionBackup = 2;
                }

                // Turns the character's direction marker to 0, 90, 180 or 270 degrees for the
                // chosen direction.
                Vector3 zVector = GameManager.CharacterDirectionView.transform.eulerAngles;
                zVector.z = GameManager.MousePositionView_R;
                GameManager.CharacterDirectionView.transform.eulerAngles = zVector;

                // Stores the direction code as text in column 38 of the clicked hero's row.
                GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 38] = GameManager.CharacterState_MoveScript.in_direction.ToString();
                GetComponent<LineRenderer>().SetPosition(1, MousePosition);
                transform.position = MousePosition;
            }
            else
            {
                // Adding 180 makes the arrow point back from the pointer toward the target tile.
                float DR_Reverse = Rotation_Cal + 180;
                Vector3 oVector = transform.eulerAngles;
                oVector.z = DR_Reverse;
                transform.eulerAngles = oVector;

                if (Rotation_Cal >= 45 && Rotation_Cal < 135)
                    GameManager.Character_Mouse_Change_Direction = "Up";
                else if (Rotation_Cal >= -45 && Rotation_Cal < 45)
                    GameManager.Character_Mouse_Change_Direction = "Right";
                else if (Rotation_Cal >= -135 && Rotation_Cal < -45)
                    GameManager.Character_Mouse_Change_Direction = "Down";
                else
                    GameManager.Character_Mouse_Change_Direction = "Left";

                // The arrow stays on the start tile; the line runs from the pointer to it.
                transform.position = StartPosition_World;
                GetComponent<LineRenderer>().SetPosition(1, transform.position);
                GetComponent<LineRenderer>().SetPosition(0, MousePosition);
            }
        }
        else
        {
            ScrollControl = false;

            GetComponent<Renderer>().enabled = false;
            GetComponent<LineRenderer>().enabled = false;
        }
    }
    public virtual void OnGUI()
    {

    }
}

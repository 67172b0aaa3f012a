/*
 * Draws the outline of a range-guide highlight on one grid cell by instantiating edge and corner
 * prefabs around it. The method resets shared static flags and indices. When UseTile is true it
 * also turns the cell's four neighbours and four diagonals into flat indices of StageTileSetArray,
 * and it picks RangeGuideColor from the guide type. For "All", "Enemy" and "Friend" it hides the
 * sides that face a matching neighbour and turns on inner corners where two adjoining sides were
 * hidden. One of three branches then spawns the pieces: neighbour tests on MoveObjectArrayString
 * for "Move", the computed flags when UseTile is true, or neighbour tests on
 * TargetObjectArrayString otherwise. All this state is static, so each call overwrites what the
 * previous call left.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// X and Y must lie inside the grid. Each neighbour test bound-checks only the coordinate it
    /// offsets and uses the other one unchecked as an array index. The same coordinates become the
    /// world x and y of every spawned piece, so one grid step is one world unit.
    /// </summary>
    public static void CreatRangeGuideTile(int RangeGuideTile_X, int RangeGuideTile_Y, string RangeGuideType, bool UseTile){
        // Temp_Use is always true, so each "== Temp_Use" comparison below is the same as testing
        // the bool on its own.
        var Temp_Use = true;
        // All four sides start visible, and only the "All", "Enemy" and "Friend" cases can hide
        // one. With UseTile true, the other types therefore draw a full square with no corners,
        // and a cell on the grid border keeps its border side.
        GuideTileSet_Top_On = true; //範囲ガイドタイル上面表示
        GuideTileSet_Down_On = true; //範囲ガイドタイル下面表示
        GuideTileSet_Left_On = true; //範囲ガイドタイル左面表示
        GuideTileSet_Right_On = true; //範囲ガイドタイル右面表示

        //※斜め範囲
        UpLeft_Target = 0; //左上空ガイド設置数値
        // Diagonal indices go back to 0 on each call and are recomputed only inside the UseTile
        // block.
        UpRight_Target = 0; //右上空ガイド設置数値
        DownLeft_Target = 0; //左下空ガイド設置数値
        DownRight_Target = 0; //右下空ガイド設置数値

        //※斜め範囲_表示
        UpLeft_Target_On = false; //左上空ガイド設置表示
        // Inner corners start hidden; only the "All", "Enemy" and "Friend" cases turn one on.
        UpRight_Target_On = false; //右上空ガイド設置表示
        DownLeft_Target_On = false; //左下空ガイド設置表示
        DownRight_Target_On = false; //右下空ガイド設置表示
        // Set on every call before any branch, whatever the type or UseTile.
        RangeTileGuide = true;

        // Converts grid coordinates to a row-major index whose row 0 is the top row (Y =
        // tileMaxY-1): index = (tileMaxY - Y - 1) * tileMaxX + X. Example with tileMaxX 10,
        // tileMaxY 8 and cell (3,2): the cell itself is 53, Top (3,3) is (8-3-1)*10+3 = 43, Down
        // is 63, Right is (8-2-1)*10+4 = 54 and Left is 52.
        if (UseTile == Temp_Use){
            // Indices are computed even for neighbours off the grid. The switch reads
            // StageTileSetArray at a side index only after that side's bounds test, so a wrapped
            // or negative value is never used.
            GuideTileSet_Top = (tileMaxY - (RangeGuideTile_Y+1) - 1) * tileMaxX + RangeGuideTile_X; //範囲ガイドタイル上面
            GuideTileSet_Down = (tileMaxY - (RangeGuideTile_Y-1) - 1) * tileMaxX + RangeGuideTile_X; //範囲ガイドタイル下面
            GuideTileSet_Right = (tileMaxY - (RangeGuideTile_Y)-1) * tileMaxX +RangeGuideTile_X +1; //範囲ガイドタイル右面
            GuideTileSet_Left = (tileMaxY - (RangeGuideTile_Y)-1) * tileMaxX +RangeGuideTile_X -1; //範囲ガイドタイル左面

            //斜め
            UpLeft_Target = (tileMaxY - (RangeGuideTile_Y+1)-1) * tileMaxX +RangeGuideTile_X -1; //左上空ガイド設置数値
            // The diagonals use the same formula. In the (3,2) example UpLeft is 42, UpRight 44,
            // DownLeft (8-1-1)*10+2 = 62 and DownRight 64.
            UpRight_Target = (tileMaxY - (RangeGuideTile_Y+1)-1) * tileMaxX +RangeGuideTile_X +1; //右上空ガイド設置数値
            DownLeft_Target= (tileMaxY - (RangeGuideTile_Y-1)-1) * tileMaxX +RangeGuideTile_X -1; //左下空ガイド設置数値
            DownRight_Target= (tileMaxY - (RangeGuideTile_Y-1)-1) * tileMaxX +RangeGuideTile_X +1; //右下空ガイド設置数値
        }//if (UseTile == Temp_Use){

        // Attack_AI, All and Enemy give "Red"; Heal_AI, Move and Friend give "Blue"; Range gives
        // "Yellow". Any other string matches no case, leaves RangeGuideColor as it was and skips
        // every neighbour check.
        switch (RangeGuideType) {
            case "Attack_AI":
                RangeGuideColor = "Red";
                break;
            case "Heal_AI":
                RangeGuideColor = "Blue";
                break;
            case "Move":
                RangeGuideColor = "Blue";
                break;
            case "Range":
                RangeGuideColor = "Yellow";
                break;
            case "All":
                // "All" hides a side only when the neighbour is on the grid, its stage value is 2,
                // 3 or 4, and it is also "true" in TargetObjectArrayString. All three must hold,
                // and the bounds test comes first so neither array is indexed past the top row.
                if (RangeGuideTile_Y+1 < tileMaxY){
                    if (StageTileSetArray[GuideTileSet_Top] == 2 || StageTileSetArray[GuideTileSet_Top] == 4 || StageTileSetArray[GuideTileSet_Top] == 3){
                        if (TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] == "true"){
                            GuideTileSet_Top_On = false;
                        }
                    }
                }//if (RangeGuideTile_Y+1 < tileMaxY){

                // The same test for the lower neighbour; a cell on row 0 keeps its Down side.
                if (RangeGuideTile_Y-1 >= 0){
                    if (StageTileSetArray[GuideTileSet_Down] == 2 || StageTileSetArray[GuideTileSet_Down] == 4 || StageTileSetArray[GuideTileSet_Down] == 3){
                        if (TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] == "true"){
                            GuideTileSet_Down_On = false;
                        }
                    }
                }//if (RangeGuideTile_Y-1 >= 0){
                // The right neighbour is guarded by X+1 < tileMaxX, so the last column keeps its
                // Right side.
                if (RangeGuideTile_X+1 < tileMaxX){
                    if (StageTileSetArray[GuideTileSet_Right] == 2 || StageTileSetArray[GuideTileSet_Right] == 4 || StageTileSetArray[GuideTileSet_Right] == 3){
                        if (TargetObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] == "true"){
                            GuideTileSet_Right_On = false;
                        }
                    }
                }//if (RangeGuideTile_X+1 < tileMaxX){

                // X-1 >= 0 guards column 0 the same way for the Left side.
                if (RangeGuideTile_X-1 >= 0){
                    if (StageTileSetArray[GuideTileSet_Left] == 2 || StageTileSetArray[GuideTileSet_Left] == 4 || StageTileSetArray[GuideTileSet_Left] == 3){
                        if (TargetObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] == "true"){
                            GuideTileSet_Left_On = false;
                        }
                    }
                }//if (RangeGuideTile_X-1 >= 0){

                //斜め上左に障害物と右、上にガイドタイルが無ければ表示
                if (!GuideTileSet_Top_On && !GuideTileSet_Left_On && StageTileSetArray[UpLeft_Target] != 2 && StageTileSetArray[UpLeft_Target] != 4 && StageTileSetArray[UpLeft_Target] != 3){
                    // A corner turns on when both sides meeting there were hidden and the
                    // diagonal's stage value is none of 2, 3 or 4. A side is hidden only inside
                    // its bounds test, so two false flags put the diagonal on the grid before it
                    // is read. In the (3,2) example, Top and Left hidden and StageTileSetArray[42]
                    // not 2, 3 or 4 turns on UpLeft.
                    UpLeft_Target_On = true;
                }
                //斜め上右に障害物と左、上にガイドタイルが無ければ表示
                if (!GuideTileSet_Top_On && !GuideTileSet_Right_On && StageTileSetArray[UpRight_Target] != 2 && StageTileSetArray[UpRight_Target] != 4 && StageTileSetArray[UpRight_Target] != 3){
                    // The upper-right corner depends on the Top and Right flags; the diagonal is
                    // checked by stage value only, not by TargetObjectArrayString.
                    UpRight_Target_On = true;
                }
                //斜め下左に障害物と右、下にガイドタイルが無ければ表示
                if (!GuideTileSet_Down_On && !GuideTileSet_Left_On && StageTileSetArray[DownLeft_Target] != 2 && StageTileSetArray[DownLeft_Target] != 4 && StageTileSetArray[DownLeft_Target] != 3){
                    // The lower-left corner depends on the Down and Left flags.
                    DownLeft_Target_On = true;
                }
                //斜め下右に障害物と左、下にガイドタイルが無ければ表示
                if (!GuideTileSet_Down_On && !GuideTileSet_Right_On && StageTileSetArray[DownRight_Target] != 2 && StageTileSetArray[DownRight_Target] != 4 && StageTileSetArray[DownRight_Target] != 3) {
                    // The lower-right corner depends on the Down and Right flags.
                    DownRight_Target_On = true;
                }
                // The colour is set after the checks; none of the checks read it, so the order
                // does not matter.
                RangeGuideColor = "Red";
                break;
            // "Enemy" repeats the "All" pattern with stage value 3 alone. A neighbour holding 2 or
            // 4 keeps its side even when it is "true" in TargetObjectArrayString.
            case "Enemy":
                if (RangeGuideTile_Y+1 < tileMaxY){
                    if (StageTileSetArray[GuideTileSet_Top] == 3){
                        if (TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] == "true"){
                            GuideTileSet_Top_On = false;
                        }
                    }
                }

                if (RangeGuideTile_Y-1 >= 0){
                    if (StageTileSetArray[GuideTileSet_Down] == 3){
                        if (TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] == "true"){
                            GuideTileSet_Down_On = false;
                        }
                    }
                }
                if (RangeGuideTile_X+1 < tileMaxX){
                    if (StageTileSetArray[GuideTileSet_Right] == 3){
                        if (TargetObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] == "true"){
                            GuideTileSet_Right_On = false;
                        }
                    }
                }

                if (RangeGuideTile_X-1 >= 0){
                    if (StageTileSetArray[GuideTileSet_Left] == 3){
                        if (TargetObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] == "true"){
                            GuideTileSet_Left_On = false;
                        }
                    }
                }

                //斜め上左に敵と右、上にガイドタイルが無ければ表示
                if (!GuideTileSet_Top_On && !GuideTileSet_Left_On && StageTileSetArray[UpLeft_Target] != 3){
                    // Here only value 3 blocks a corner, so a diagonal holding 2 or 4 still gets
                    // one.
                    UpLeft_Target_On = true;
                }
                //斜め上右に敵と左、上にガイドタイルが無ければ表示
                if (!GuideTileSet_Top_On && !GuideTileSet_Right_On && StageTileSetArray[UpRight_Target] != 3){
                    UpRight_Target_On = true;
                }
                //斜め下左に敵と右、下にガイドタイルが無ければ表示
                if (!GuideTileSet_Down_On && !GuideTileSet_Left_On && StageTileSetArray[DownLeft_Target] != 3){
                    DownLeft_Target_On = true;
                }
                //斜め下右に敵と左、下にガイドタイルが無ければ表示
                if (!GuideTileSet_Down_On && !GuideTileSet_Right_On && StageTileSetArray[DownRight_Target] != 3){
                    DownRight_Target_On = true;
                }
                RangeGuideColor = "Red";
                break;
            // "Friend" repeats the pattern with values 2 and 4 only, so a neighbour holding 3
            // keeps its side.
            case "Friend":
                if (RangeGuideTile_Y+1 < tileMaxY){
                    if (StageTileSetArray[GuideTileSet_Top] == 2 || StageTileSetArray[GuideTileSet_Top] == 4){
                        if (TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] == "true"){
                            GuideTileSet_Top_On = false;
                        }
                    }
                }//if (RangeGuideTile_Y+1 < tileMaxY){
                if (RangeGuideTile_Y-1 >= 0){
                    if (StageTileSetArray[GuideTileSet_Down] == 2 || StageTileSetArray[GuideTileSet_Down] == 4){
                        if (TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] == "true"){
                            GuideTileSet_Down_On = false;
                        }
                    }
                }//if (RangeGuideTile_Y-1 >= 0){
                if (RangeGuideTile_X+1 < tileMaxX){
                    if (StageTileSetArray[GuideTileSet_Right] == 2 || StageTileSetArray[GuideTileSet_Right] == 4){
                        if (TargetObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] == "true"){
                            GuideTileSet_Right_On = false;
                        }
                    }
                }//if (RangeGuideTile_X+1 < tileMaxX){
                if (RangeGuideTile_X-1 >= 0){
                    if (StageTileSetArray[GuideTileSet_Left] == 2 || StageTileSetArray[GuideTileSet_Left] == 4){
                        if (TargetObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] == "true"){
                            GuideTileSet_Left_On = false;
                        }
                    }
                }//if (RangeGuideTile_X-1 >= 0){

                //斜め上左に味方と右、上にガイドタイルが無ければ表示
                if (!GuideTileSet_Top_On && !GuideTileSet_Left_On && StageTileSetArray[UpLeft_Target] != 2 && StageTileSetArray[UpLeft_Target] != 4){
                    // Only 2 or 4 on the diagonal blocks this corner; a 3 does not.
                    UpLeft_Target_On = true;
                }
                //斜め上右に味方と左、上にガイドタイルが無ければ表示
                if (!GuideTileSet_Top_On && !GuideTileSet_Right_On && StageTileSetArray[UpRight_Target] != 2 && StageTileSetArray[UpRight_Target] != 4){
                    UpRight_Target_On = true;
                }
                //斜め下左に味方と右、下にガイドタイルが無ければ表示
                if (!GuideTileSet_Down_On && !GuideTileSet_Left_On && StageTileSetArray[DownLeft_Target] != 2 && StageTileSetArray[DownLeft_Target] != 4){
                    DownLeft_Target_On = true;
                }
                //斜め下右に味方と左、下にガイドタイルが無ければ表示
                if (!GuideTileSet_Down_On && !GuideTileSet_Right_On && StageTileSetArray[DownRight_Target] != 2 && StageTileSetArray[DownRight_Target] != 4){
                    DownRight_Target_On = true;
                }
                RangeGuideColor = "Blue";
                break;
        }//switch (RangeGuideType) {

        // "Move" always takes this branch, even when UseTile is true, so the flags from the switch
        // play no part. Edges come straight from MoveObjectArrayString.
        if (RangeGuideType == "Move") {
            // && binds tighter than ||, so this reads "on the top row, or the upper neighbour is
            // on the grid and not "true"". With tileMaxY 8, Y = 7 draws Top without any array
            // lookup, while Y = 5 draws it only if MoveObjectArrayString[X,6] is not "true".
            if (RangeGuideTile_Y == tileMaxY-1 || RangeGuideTile_Y+1 < tileMaxY && MoveObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] != "true"){
                // Each piece is loaded by path from a Resources folder and placed at the cell's
                // coordinates with z = TargetTileDepth - 0.6, rotated -180 degrees about Y. All
                // pieces of one cell share that position and differ only in prefab.
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Top", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                // TileDummyObject and RangeGuideTileScript are overwritten by every spawn, so
                // after the call they refer only to the last piece created. The prefab must carry
                // a RangeTileGuide component; otherwise the cast yields null and the Color
                // assignment throws.
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // Bottom side: drawn on row 0 without a lookup, or when the lower neighbour is not
            // "true".
            if (RangeGuideTile_Y == 0 || RangeGuideTile_Y > 0 && MoveObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Down", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // Right side: drawn on the last column, or when the right neighbour is not "true".
            if (RangeGuideTile_X == tileMaxX-1 || RangeGuideTile_X+1 < tileMaxX && MoveObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Right", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // Left side: drawn on column 0, or when the left neighbour is not "true".
            if (RangeGuideTile_X == 0 || RangeGuideTile_X > 0 && MoveObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Left", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // Marks the inner turn of the outline. It needs the upper and left neighbours both
            // "true" and the upper-left diagonal not "true", with every bounds test before its
            // index. Example: (3,3) and (2,2) "true" with (2,3) not "true" gives cell (3,2) an
            // UpLeft corner.
            if (RangeGuideTile_Y+1 < tileMaxY && RangeGuideTile_X-1 >= 0 && MoveObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] == "true" && MoveObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] == "true" && MoveObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y+1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_UpLeft", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // The same rule with the upper and right neighbours and the upper-right diagonal.
            if (RangeGuideTile_Y+1 < tileMaxY && RangeGuideTile_X+1 < tileMaxX && MoveObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] == "true" && MoveObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] == "true" && MoveObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y+1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_UpRight", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // The same rule with the lower and left neighbours and the lower-left diagonal.
            if (RangeGuideTile_Y-1 >= 0 && RangeGuideTile_X-1 >= 0 && MoveObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] == "true" && MoveObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] == "true" && MoveObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y-1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_DownLeft", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // The same rule with the lower and right neighbours and the lower-right diagonal.
            if (RangeGuideTile_Y-1 >= 0 && RangeGuideTile_X+1 < tileMaxX && MoveObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] == "true" && MoveObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] == "true" && MoveObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y-1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_DownRight", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
        }//if (RangeGuideType == "Move") {
        else if (UseTile == Temp_Use){
            // In the (3,2) example with "All", if (3,3) holds 3 and is "true" in
            // TargetObjectArrayString, Top stays off and no top piece is spawned.
            if (GuideTileSet_Top_On == Temp_Use){
                // ガイドタイル作成　Top
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Top", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.61f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
            // Down, Right and Left follow the same rule: spawned only if their flag survived the
            // switch.
            if (GuideTileSet_Down_On == Temp_Use){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Down", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.61f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
            if (GuideTileSet_Right_On == Temp_Use){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Right", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.61f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
            if (GuideTileSet_Left_On == Temp_Use){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Left", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.61f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
            // Corner pieces appear only when the switch turned them on, which happens only for
            // "All", "Enemy" and "Friend".
            if (UpLeft_Target_On == Temp_Use){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_UpLeft", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.61f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
            if (UpRight_Target_On == Temp_Use){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_UpRight", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.61f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
            if (DownLeft_Target_On == Temp_Use){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_DownLeft", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.61f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
            if (DownRight_Target_On == Temp_Use){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_DownRight", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.61f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
        }//if UseTile == Temp_Use
        else { //使用時以外
            // UseTile false and a type other than "Move": the same neighbour tests as the "Move"
            // branch, but on TargetObjectArrayString. Stage values and the flags from the switch
            // are ignored here.
            if (RangeGuideTile_Y == tileMaxY-1 || RangeGuideTile_Y+1 < tileMaxY && TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Top", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // Bottom side, guarded by Y == 0 before any Y-1 index.
            if (RangeGuideTile_Y == 0 || RangeGuideTile_Y > 0 && TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Down", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // Right side, guarded by the last-column test before any X+1 index.
            if (RangeGuideTile_X == tileMaxX-1 || RangeGuideTile_X+1 < tileMaxX && TargetObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Right", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
            // Left side, guarded by X == 0 before any X-1 index.
            if (RangeGuideTile_X == 0 || RangeGuideTile_X > 0 && TargetObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Range_GuideTile_Left", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // Inner corner when the upper and left neighbours are "true" and the upper-left
            // diagonal is not, as in the "Move" branch.
            if (RangeGuideTile_Y+1 < tileMaxY && RangeGuideTile_X-1 >= 0 && TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] == "true" && TargetObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] == "true" && TargetObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y+1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_UpLeft", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // The same corner rule for the upper-right turn.
            if (RangeGuideTile_Y+1 < tileMaxY && RangeGuideTile_X+1 < tileMaxX && TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y+1] == "true" && TargetObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] == "true" && TargetObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y+1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_UpRight", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // The same corner rule for the lower-left turn.
            if (RangeGuideTile_Y-1 >= 0 && RangeGuideTile_X-1 >= 0 && TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] == "true" && TargetObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y] == "true" && TargetObjectArrayString[RangeGuideTile_X-1,RangeGuideTile_Y-1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_DownLeft", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }

            // The same corner rule for the lower-right turn; it is the last piece this branch can
            // spawn.
            if (RangeGuideTile_Y-1 >= 0 && RangeGuideTile_X+1 < tileMaxX && TargetObjectArrayString[RangeGuideTile_X,RangeGuideTile_Y-1] == "true" && TargetObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y] == "true" && TargetObjectArrayString[RangeGuideTile_X+1,RangeGuideTile_Y-1] != "true"){
                TileDummyObject = Instantiate(Resources.Load("Prefab/E_Tiles/Range_GuideTile/Corner/Range_GuideTile_DownRight", typeof(GameObject)) as GameObject,
                                              new Vector3(RangeGuideTile_X, RangeGuideTile_Y, TargetTileDepth-0.6f),Quaternion.Euler (0, -180, 0)
                );
                RangeGuideTileScript = TileDummyObject.transform.gameObject.GetComponent("RangeTileGuide") as RangeTileGuide;
                RangeGuideTileScript.Color = RangeGuideColor;
            }
        }
    }//public static void CreatRangeGuideTile(int RangeGuideTile_X, int RangeGuideTile_Y, string RangeGuideType, bool UseTile){
}

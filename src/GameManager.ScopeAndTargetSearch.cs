/*
 * Finds which grid cells lie within a number of steps of a start cell, using grids held in static
 * fields. CreatScopeTile grows an area ring by ring and asks creatScopeTile whether each
 * neighbour's tile code lets it in. It can then spawn a tile object on each covered cell, and it
 * records the characters found there in ScopeCheckGroup. CreatTargetTileSearchOnly grows an area
 * the same way into fresh search grids, with creatTargetTile_Searh as its test, and can cut out an
 * inner hole through EraseTargetTileHole_Search and TargetEraseB_Search. Settings such as
 * CreatTargetTileAttackType are read from shared fields and must be set before a call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour {
    //建立「範圍」的物件「磚塊」
    //CreatScopeTile.(開始起始X,開始起始Y,要偵測的「CreatScopeTileTo」次數,前面要取得的代號,可否建立「範圍磚塊」)
    public static void CreatScopeTile(int CreatScopeTileStartXTo, int CreatScopeTileStartYTo, int CreatScopeTileTo, string CreatTargetTileScopeOriginalTo, bool CreatScopeTileOk) {
        // Builds the area around (CreatScopeTileStartXTo, CreatScopeTileStartYTo) in
        // ScopeObjectArrayString, where "true" marks a covered cell. It then walks the board once
        // more to spawn tile objects and fill ScopeCheckGroup. The loop counters and step
        // coordinates are static fields shared across the class, so this method and creatScopeTile
        // must not run interleaved with another call that uses the same fields.
        Draw_Scope_Center = new Vector2(CreatScopeTileStartXTo, CreatScopeTileStartYTo);
        ScopeTileGuide = false;

        // The outer loop runs CreatScopeTileTo + 1 times. The first pass only seeds the start cell
        // and each later pass adds one ring. With CreatScopeTileTo = 2 on an open board and only
        // orthogonal steps, pass 0 marks the start, pass 1 adds its 4 neighbours and pass 2 adds
        // the 8 cells two steps away, 13 cells in all. With diagonal steps as well, the result is
        // a 5 by 5 square of 25 cells. A negative count runs no pass and marks nothing new.
        CreatScopeTileToChangeInt = CreatScopeTileTo;
        ScopeSearchFirst = true;
        //檢查出範圍
        for (; 0 <= CreatScopeTileToChangeInt; CreatScopeTileToChangeInt--) {
            if (ScopeSearchFirst == true) {
                ScopeObjectArrayString[CreatScopeTileStartXTo, CreatScopeTileStartYTo] = "true";
                ScopeSearchFirst = false;
            }
            else {
                // Each later pass scans every cell and steps out from those already "true". Cells
                // reached here are only staged through creatScopeTile in ScopeObjectArrayBoolean,
                // not written to the string grid, so the scan in progress still treats them as
                // outside the area.
                for (CreatScopeTile_y = 0; CreatScopeTile_y < tileMaxY; CreatScopeTile_y++) {
                    for (CreatScopeTile_x = 0; CreatScopeTile_x < tileMaxX; CreatScopeTile_x++) {
                        if (ScopeObjectArrayString[CreatScopeTile_x, CreatScopeTile_y] == "true") {
                            // Diagonal steps are taken only when CreatTargetTileScopeOriginalTo
                            // equals "C" followed by the original count, for example "C2" when
                            // CreatScopeTileTo is 2. The comparison uses the parameter, not the
                            // decremented CreatScopeTileToChangeInt, so its outcome is fixed for
                            // the whole call. Any other string limits the area to orthogonal
                            // steps.
                            if ("C" + CreatScopeTileTo.ToString() == CreatTargetTileScopeOriginalTo) {
                                //==》右上移動
                                if (CreatScopeTile_y < tileMaxY - 1 && CreatScopeTile_x < tileMaxX - 1) {
                                    SC_mUpX = CreatScopeTile_x + 1;
                                    SC_mUpY = CreatScopeTile_y + 1;
                                    // A diagonal step accepts any neighbour whose string is not
                                    // "true" and that is not already staged in
                                    // ScopeObjectArrayBoolean.
                                    if (ScopeObjectArrayString[SC_mUpX, SC_mUpY] != "true") {
                                        if (ScopeObjectArrayBoolean[SC_mUpX, SC_mUpY] != true) {
                                            creatScopeTile(SC_mUpX, SC_mUpY);
                                        }
                                    }
                                }
                                //==》左下移動
                                if (CreatScopeTile_y > 0 && CreatScopeTile_x > 0) {
                                    SC_mDownX = CreatScopeTile_x - 1;
                                    SC_mDownY = CreatScopeTile_y - 1;
                                    if (ScopeObjectArrayString[SC_mDownX, SC_mDownY] != "true") {
                                        if (ScopeObjectArrayBoolean[SC_mDownX, SC_mDownY] != true) {
                                            creatScopeTile(SC_mDownX, SC_mDownY);
                                        }
                                    }
                                }
                                //==》左上移動
                                if (CreatScopeTile_x > 0 && CreatScopeTile_y < tileMaxY - 1) {
                                    SC_mLeftX = CreatScopeTile_x - 1;
                                    SC_mLeftY = CreatScopeTile_y + 1;
                                    if (ScopeObjectArrayString[SC_mLeftX, SC_mLeftY] != "true") {
                                        if (ScopeObjectArrayBoolean[SC_mLeftX, SC_mLeftY] != true) {
                                            creatScopeTile(SC_mLeftX, SC_mLeftY);
                                        }
                                    }
                                }
                                //==》右下移動
                                if (CreatScopeTile_x < tileMaxX - 1 && CreatScopeTile_y > 0) {
                                    SC_mRightX = CreatScopeTile_x + 1;
                                    SC_mRightY = CreatScopeTile_y - 1;
                                    if (ScopeObjectArrayString[SC_mRightX, SC_mRightY] != "true") {
                                        if (ScopeObjectArrayBoolean[SC_mRightX, SC_mRightY] != true) {
                                            creatScopeTile(SC_mRightX, SC_mRightY);
                                        }
                                    }
                                }
                            }
                            //==》上移動
                            if (CreatScopeTile_y < tileMaxY - 1) {
                                SC_mUpX = CreatScopeTile_x;
                                SC_mUpY = CreatScopeTile_y + 1;
                                // Orthogonal steps only enter a neighbour whose string is exactly
                                // "false". A cell holding null or other text is skipped here,
                                // although a diagonal step could still reach it. Because nothing
                                // in this method resets the grid, it must already hold "false" in
                                // the cells that should be reachable.
                                if (ScopeObjectArrayString[SC_mUpX, SC_mUpY] == "false") {
                                    if (ScopeObjectArrayBoolean[SC_mUpX, SC_mUpY] != true) {
                                        creatScopeTile(SC_mUpX, SC_mUpY);
                                    }
                                }
                            }
                            //==》下移動
                            if (CreatScopeTile_y > 0) {
                                SC_mDownX = CreatScopeTile_x;
                                SC_mDownY = CreatScopeTile_y - 1;
                                if (ScopeObjectArrayString[SC_mDownX, SC_mDownY] == "false") {
                                    if (ScopeObjectArrayBoolean[SC_mDownX, SC_mDownY] != true) {
                                        creatScopeTile(SC_mDownX, SC_mDownY);
                                    }
                                }
                            }
                            //==》左移動
                            if (CreatScopeTile_x > 0) {
                                SC_mLeftX = CreatScopeTile_x - 1;
                                SC_mLeftY = CreatScopeTile_y;
                                if (ScopeObjectArrayString[SC_mLeftX, SC_mLeftY] == "false") {
                                    if (ScopeObjectArrayBoolean[SC_mLeftX, SC_mLeftY] != true) {
                                        creatScopeTile(SC_mLeftX, SC_mLeftY);
                                    }
                                }
                            }
                            //==》右移動
                            if (CreatScopeTile_x < tileMaxX - 1) {
                                SC_mRightX = CreatScopeTile_x + 1;
                                SC_mRightY = CreatScopeTile_y;
                                if (ScopeObjectArrayString[SC_mRightX, SC_mRightY] == "false") {
                                    if (ScopeObjectArrayBoolean[SC_mRightX, SC_mRightY] != true) {
                                        creatScopeTile(SC_mRightX, SC_mRightY);
                                    }
                                }
                            }
                        }
                    }
                }
                // Promotion runs after the whole scan so that cells staged in this pass cannot
                // seed further steps until the next pass. Merging them during the scan would let
                // the area run ahead in the scan direction and grow more than one ring per pass.
                // Every true entry in ScopeObjectArrayBoolean is promoted, including any left over
                // from before this call, because this method does not clear that grid.
                for (CreatScopeTile_y = 0; CreatScopeTile_y < tileMaxY; CreatScopeTile_y++) {
                    for (CreatScopeTile_x = 0; CreatScopeTile_x < tileMaxX; CreatScopeTile_x++) {
                        if (ScopeObjectArrayBoolean[CreatScopeTile_x, CreatScopeTile_y] == true) {
                            ScopeObjectArrayString[CreatScopeTile_x, CreatScopeTile_y] = "true";
                        }
                    }
                }
            }
        }

        //清空範圍內角色的紀錄
        for (ScopeCheckCounter = 0; ScopeCheckCounter < BaseMaxCharacterCount; ScopeCheckCounter++) {
            // Every row up to BaseMaxCharacterCount is reset to -1, so rows after the last
            // recorded character read as empty. The table holds at most that many entries.
            ScopeCheckGroup[ScopeCheckCounter, 0] = -1;
            ScopeCheckGroup[ScopeCheckCounter, 1] = -1;
            ScopeCheckGroup[ScopeCheckCounter, 2] = -1;
            ScopeCheckGroup[ScopeCheckCounter, 3] = -1;
        }
        // ScopeCheckCounter now serves as the write position and, once the scan ends, as the count
        // of recorded characters.
        ScopeCheckCounter = 0;

        //建立範圍磚塊並記錄範圍內的角色
        for (CreatScopeTile_y = 0; CreatScopeTile_y < tileMaxY; CreatScopeTile_y++) {
            for (CreatScopeTile_x = 0; CreatScopeTile_x < tileMaxX; CreatScopeTile_x++) {
                // Converts grid coordinates to an index in the flat StageTileSetArray, whose rows
                // run from the top of the board downward. With tileMaxX = 10 and tileMaxY = 8,
                // cell (3, 0) maps to (8 - 0 - 1) * 10 + 3 = 73, and cell (3, 7) maps to 3.
                ScopetileSetA = (tileMaxY - CreatScopeTile_y - 1) * tileMaxX + CreatScopeTile_x;
                // A tile object is spawned only when spawning is enabled, the cell is in the area
                // and its ScopeObjectArray slot is empty. Unity's bool conversion treats a
                // destroyed object like null, so a slot whose object was destroyed is filled
                // again, while a live object is not duplicated.
                if (CreatScopeTileOk == true && ScopeObjectArrayString[CreatScopeTile_x, CreatScopeTile_y] == "true" && !ScopeObjectArray[CreatScopeTile_x, CreatScopeTile_y]) {
                    // The prefab is loaded from Resources by a name built from
                    // CreatScopeTileImageArray. It is placed at the cell's x and y with z =
                    // ScopeTileDepth and turned 180 degrees about the y axis.
                    ScopeObjectArray[CreatScopeTile_x, CreatScopeTile_y] = Instantiate(Resources.Load<GameObject>("Prefab/E_Tiles/GamObjectTile_" + CreatScopeTileImageArray.ToString()), new Vector3(CreatScopeTile_x, CreatScopeTile_y, ScopeTileDepth), Quaternion.Euler(0, -180, 0));
                    CreatScopeGuideTile(CreatScopeTile_x, CreatScopeTile_y, "Scope" + CreatScopeTileImageArray.ToString());
                }
                // Characters are recorded for every covered cell whether or not objects were
                // spawned, so passing false for CreatScopeTileOk still fills ScopeCheckGroup.
                if (ScopeObjectArrayString[CreatScopeTile_x, CreatScopeTile_y] == "true") {
                    // OriginalItemUseFriend picks which tile codes count: "Friend" takes codes 2
                    // and 4, "Enemy" takes 3, and "All" takes 2, 3 and 4. Any other value records
                    // nobody and leaves ScopeCheckCounter at 0.
                    if (OriginalItemUseFriend == "Friend") {
                        if (StageTileSetArray[ScopetileSetA] == 2 || StageTileSetArray[ScopetileSetA] == 4) {
                            // Each recorded row holds the tile code in column 0, the character
                            // index in column 1, and two values from that character's table row in
                            // columns 2 and 3.
                            ScopeCheckGroup[ScopeCheckCounter, 0] = StageTileSetArray[ScopetileSetA];
                            // The index is parsed from StageTileCharArray at this cell. int.Parse
                            // throws if that text is not an integer, which ends the call partway
                            // with the table only partly filled.
                            ScopeCheckGroup[ScopeCheckCounter, 1] = int.Parse(StageTileCharArray[CreatScopeTile_x, CreatScopeTile_y]);
                            if (ScopeCheckGroup[ScopeCheckCounter, 0] == 2) {
                                // For code 2, columns 2 and 3 are copied from columns 36 and 37 of
                                // that row of StageHeroArray. Code 4 reads the same columns of
                                // StageFriendArray, and code 3, in the branches below, reads
                                // StageEnemyArray.
                                ScopeCheckGroup[ScopeCheckCounter, 2] = int.Parse(StageHeroArray[ScopeCheckGroup[ScopeCheckCounter, 1], 36]);
                                ScopeCheckGroup[ScopeCheckCounter, 3] = int.Parse(StageHeroArray[ScopeCheckGroup[ScopeCheckCounter, 1], 37]);
                            }
                            else {
                                ScopeCheckGroup[ScopeCheckCounter, 2] = int.Parse(StageFriendArray[ScopeCheckGroup[ScopeCheckCounter, 1], 36]);
                                ScopeCheckGroup[ScopeCheckCounter, 3] = int.Parse(StageFriendArray[ScopeCheckGroup[ScopeCheckCounter, 1], 37]);
                            }
                            // The counter moves on only after a full row is written, so it always
                            // equals the number of filled rows.
                            ScopeCheckCounter++;
                        }
                    }
                    else if (OriginalItemUseFriend == "Enemy") {
                        if (StageTileSetArray[ScopetileSetA] == 3) {
                            ScopeCheckGroup[ScopeCheckCounter, 0] = StageTileSetArray[ScopetileSetA];
                            ScopeCheckGroup[ScopeCheckCounter, 1] = int.Parse(StageTileCharArray[CreatScopeTile_x, CreatScopeTile_y]);
                            ScopeCheckGroup[ScopeCheckCounter, 2] = int.Parse(StageEnemyArray[ScopeCheckGroup[ScopeCheckCounter, 1], 36]);
                            ScopeCheckGroup[ScopeCheckCounter, 3] = int.Parse(StageEnemyArray[ScopeCheckGroup[ScopeCheckCounter, 1], 37]);
                            ScopeCheckCounter++;
                        }
                    }
                    else if (OriginalItemUseFriend == "All") {
                        if (StageTileSetArray[ScopetileSetA] == 2 || StageTileSetArray[ScopetileSetA] == 3 || StageTileSetArray[ScopetileSetA] == 4) {
                            ScopeCheckGroup[ScopeCheckCounter, 0] = StageTileSetArray[ScopetileSetA];
                            ScopeCheckGroup[ScopeCheckCounter, 1] = int.Parse(StageTileCharArray[CreatScopeTile_x, CreatScopeTile_y]);
                            if (ScopeCheckGroup[ScopeCheckCounter, 0] == 2) {
                                ScopeCheckGroup[ScopeCheckCounter, 2] = int.Parse(StageHeroArray[ScopeCheckGroup[ScopeCheckCounter, 1], 36]);
                                ScopeCheckGroup[ScopeCheckCounter, 3] = int.Parse(StageHeroArray[ScopeCheckGroup[ScopeCheckCounter, 1], 37]);
                            }
                            else if (ScopeCheckGroup[ScopeCheckCounter, 0] == 3) {
                                ScopeCheckGroup[ScopeCheckCounter, 2] = int.Parse(StageEnemyArray[ScopeCheckGroup[ScopeCheckCounter, 1], 36]);
                                ScopeCheckGroup[ScopeCheckCounter, 3] = int.Parse(StageEnemyArray[ScopeCheckGroup[ScopeCheckCounter, 1], 37]);
                            }
                            else if (ScopeCheckGroup[ScopeCheckCounter, 0] == 4) {
                                ScopeCheckGroup[ScopeCheckCounter, 2] = int.Parse(StageFriendArray[ScopeCheckGroup[ScopeCheckCounter, 1], 36]);
                                ScopeCheckGroup[ScopeCheckCounter, 3] = int.Parse(StageFriendArray[ScopeCheckGroup[ScopeCheckCounter, 1], 37]);
                            }
                            ScopeCheckCounter++;
                        }
                    }
                }
            }
        }
    }
    

    //== 建立範圍磚塊選取區（第一步驟）==//
    public static void creatScopeTile(int ScopemX, int ScopemY) {

        // Decides whether the area may spread into cell (ScopemX, ScopemY) by looking up its code
        // in StageTileSetArray, using the same flattened index as CreatScopeTile. The allowed
        // codes depend on CreatTargetTileAttackType. A type other than 0, 1 or 2 stages nothing,
        // so the area cannot grow past its start. A refused cell is simply left unstaged and may
        // be tested again on later passes.
        ScopetileSet = (tileMaxY - ScopemY - 1) * tileMaxX + ScopemX;

        //攻擊範圍是4倍化（十字形狀）
        if (CreatTargetTileAttackType == 0) {
            // && binds tighter than ||, so the last term means a code from 10 through 13. Type 0
            // therefore allows codes 0 to 5 and 10 to 13.
            if (StageTileSetArray[ScopetileSet] == 0 || StageTileSetArray[ScopetileSet] == 1 || StageTileSetArray[ScopetileSet] == 2 || StageTileSetArray[ScopetileSet] == 3 || StageTileSetArray[ScopetileSet] == 4 || StageTileSetArray[ScopetileSet] == 5 || StageTileSetArray[ScopetileSet] >= 10 && StageTileSetArray[ScopetileSet] <= 13) {
                ScopeObjectArrayBoolean[ScopemX, ScopemY] = true;
            }
        }

        //攻擊範圍是8倍化（回字形狀）
        else if (CreatTargetTileAttackType == 1) {
            // Type 1 allows the same codes as type 0 plus code 8.
            if (StageTileSetArray[ScopetileSet] == 0 || StageTileSetArray[ScopetileSet] == 1 || StageTileSetArray[ScopetileSet] == 2 || StageTileSetArray[ScopetileSet] == 3 || StageTileSetArray[ScopetileSet] == 4 || StageTileSetArray[ScopetileSet] == 5 || StageTileSetArray[ScopetileSet] == 8 || StageTileSetArray[ScopetileSet] >= 10 && StageTileSetArray[ScopetileSet] <= 13) {
                ScopeObjectArrayBoolean[ScopemX, ScopemY] = true;
            }
        }

        //攻擊範圍是9倍化（帶有自身的回字形狀）
        else if (CreatTargetTileAttackType == 2) {
            // Type 2 allows the type 1 codes plus code 9.
            if (StageTileSetArray[ScopetileSet] == 0 || StageTileSetArray[ScopetileSet] == 1 || StageTileSetArray[ScopetileSet] == 2 || StageTileSetArray[ScopetileSet] == 3 || StageTileSetArray[ScopetileSet] == 4 || StageTileSetArray[ScopetileSet] == 5 || StageTileSetArray[ScopetileSet] == 8 || StageTileSetArray[ScopetileSet] == 9 || StageTileSetArray[ScopetileSet] >= 10 && StageTileSetArray[ScopetileSet] <= 13) {
                ScopeObjectArrayBoolean[ScopemX, ScopemY] = true;
            }
        }
    }


    //=== 建立可以前往的目標磚塊======================================================
    //創造目標瓷磚搜索（無生成瓷磚）.
    //Creating TargetTileSearch Only  
    public static void CreatTargetTileSearchOnly(int CreatTargetTileStartXTo, int CreatTargetTileStartYTo, int CreatTargetTileMETo, int CreatTargetTileRangeTo) {

        // New arrays are built on every call, so the bool grid starts all false and nothing from
        // an earlier search carries over.
        TargetObjectArrayBoolean_Search = new bool[tileMaxX, tileMaxY];
        TargetObjectArrayString_Search = new string[tileMaxX, tileMaxY];


        // Every cell starts as "false". The result later uses "true" for cells in the area and,
        // while a hole is being carved, "hole".
        for (CTT_x = 0; CTT_x < tileMaxX; CTT_x++) {
            for (CTT_y = 0; CTT_y < tileMaxY; CTT_y++) {
                TargetObjectArrayString_Search[CTT_x, CTT_y] = "false";
            }
        }
        TargetSearchFirst_Search = true;
        //檢查出可以移動的範圍
        for (; 0 <= CreatTargetTileRangeTo; CreatTargetTileRangeTo--) {
            if (TargetSearchFirst_Search == true) {
                TargetObjectArrayString_Search[CreatTargetTileStartXTo, CreatTargetTileStartYTo] = "true";
                TargetSearchFirst_Search = false;
            }
            else {
                for (CTT_x1 = 0; CTT_x1 < tileMaxX; CTT_x1++) {
                    for (CTT_y1 = 0; CTT_y1 < tileMaxY; CTT_y1++) {
                        if (TargetObjectArrayString_Search[CTT_x1, CTT_y1] == "true") {
                            // Range type 2 steps only along the start's own column and row, so the
                            // area becomes a plus sign. With a range of 3 on an open board, that
                            // is the start plus 3 cells in each of the four directions, 13 cells
                            // in all.
                            if (CreatTargetTileRangeType == 2) {
                                //==》上移動
                                if (CTT_y1 < tileMaxY - 1 && CTT_x1 == CreatTargetTileStartXTo) {
                                    target_UpX = CTT_x1;
                                    target_UpY = CTT_y1 + 1;
                                    if (TargetObjectArrayString_Search[target_UpX, target_UpY] != "true") {
                                        if (TargetObjectArrayBoolean_Search[target_UpX, target_UpY] != true) {
                                            creatTargetTile_Searh(target_UpX, target_UpY);
                                        }
                                    }
                                }
                                //==》下移動
                                if (CTT_y1 > 0 && CTT_x1 == CreatTargetTileStartXTo) {
                                    target_DownX = CTT_x1;
                                    target_DownY = CTT_y1 - 1;
                                    if (TargetObjectArrayString_Search[target_DownX, target_DownY] != "true") {
                                        if (TargetObjectArrayBoolean_Search[target_DownX, target_DownY] != true) {
                                            creatTargetTile_Searh(target_DownX, target_DownY);
                                        }
                                    }
                                }
                                //==》左移動
                                if (CTT_x1 > 0 && CTT_y1 == CreatTargetTileStartYTo) {
                                    target_LeftX = CTT_x1 - 1;
                                    target_LeftY = CTT_y1;
                                    if (TargetObjectArrayString_Search[target_LeftX, target_LeftY] != "true") {
                                        if (TargetObjectArrayBoolean_Search[target_LeftX, target_LeftY] != true) {
                                            creatTargetTile_Searh(target_LeftX, target_LeftY);
                                        }
                                    }
                                }
                                //==》右移動
                                if (CTT_x1 < tileMaxX - 1 && CTT_y1 == CreatTargetTileStartYTo) {
                                    target_RightX = CTT_x1 + 1;
                                    target_RightY = CTT_y1;
                                    if (TargetObjectArrayString_Search[target_RightX, target_RightY] != "true") {
                                        if (TargetObjectArrayBoolean_Search[target_RightX, target_RightY] != true) {
                                            creatTargetTile_Searh(target_RightX, target_RightY);
                                        }
                                    }
                                }
                            }
                            else {
                                // Range type 1 tries the four diagonal neighbours first and then
                                // falls through to the four orthogonal steps below, giving an
                                // eight-way square. With a range of 2 on an open board, it covers
                                // a 5 by 5 block.
                                if (CreatTargetTileRangeType == 1) {
                                    //==》右上移動
                                    if (CTT_y1 < tileMaxY - 1 && CTT_x1 < tileMaxX - 1) {
                                        target_UpX = CTT_x1 + 1;
                                        target_UpY = CTT_y1 + 1;
                                        if (TargetObjectArrayString_Search[target_UpX, target_UpY] != "true") {
                                            if (TargetObjectArrayBoolean_Search[target_UpX, target_UpY] != true) {
                                                creatTargetTile_Searh(target_UpX, target_UpY);
                                            }
                                        }
                                    }
                                    //==》左下移動
                                    if (CTT_y1 > 0 && CTT_x1 > 0) {
                                        target_DownX = CTT_x1 - 1;
                                        target_DownY = CTT_y1 - 1;
                                        if (TargetObjectArrayString_Search[target_DownX, target_DownY] != "true") {
                                            if (TargetObjectArrayBoolean_Search[target_DownX, target_DownY] != true) {
                                                creatTargetTile_Searh(target_DownX, target_DownY);
                                            }
                                        }
                                    }
                                    //==》左上移動
                                    if (CTT_x1 > 0 && CTT_y1 < tileMaxY - 1) {
                                        target_LeftX = CTT_x1 - 1;
                                        target_LeftY = CTT_y1 + 1;
                                        if (TargetObjectArrayString_Search[target_LeftX, target_LeftY] != "true") {
                                            if (TargetObjectArrayBoolean_Search[target_LeftX, target_LeftY] != true) {
                                                creatTargetTile_Searh(target_LeftX, target_LeftY);
                                            }
                                        }
                                    }
                                    //==》右下移動
                                    if (CTT_x1 < tileMaxX - 1 && CTT_y1 > 0) {
                                        target_RightX = CTT_x1 + 1;
                                        target_RightY = CTT_y1 - 1;
                                        if (TargetObjectArrayString_Search[target_RightX, target_RightY] != "true") {
                                            if (TargetObjectArrayBoolean_Search[target_RightX, target_RightY] != true) {
                                                creatTargetTile_Searh(target_RightX, target_RightY);
                                            }
                                        }
                                    }
                                }
                                else if (CreatTargetTileRangeType != 0) {
                                    // Any range type other than 0, 1 or 2 skips every step from
                                    // this cell, so the search result is the start cell alone.
                                    continue;
                                }
                                //==》上移動
                                if (CTT_y1 < tileMaxY - 1) {
                                    target_UpX = CTT_x1;
                                    target_UpY = CTT_y1 + 1;
                                    if (TargetObjectArrayString_Search[target_UpX, target_UpY] != "true") {
                                        if (TargetObjectArrayBoolean_Search[target_UpX, target_UpY] != true) {
                                            creatTargetTile_Searh(target_UpX, target_UpY);
                                        }
                                    }
                                }
                                //==》下移動
                                if (CTT_y1 > 0) {
                                    target_DownX = CTT_x1;
                                    target_DownY = CTT_y1 - 1;
                                    if (TargetObjectArrayString_Search[target_DownX, target_DownY] != "true") {
                                        if (TargetObjectArrayBoolean_Search[target_DownX, target_DownY] != true) {
                                            creatTargetTile_Searh(target_DownX, target_DownY);
                                        }
                                    }
                                }
                                //==》左移動
                                if (CTT_x1 > 0) {
                                    target_LeftX = CTT_x1 - 1;
                                    target_LeftY = CTT_y1;
                                    if (TargetObjectArrayString_Search[target_LeftX, target_LeftY] != "true") {
                                        if (TargetObjectArrayBoolean_Search[target_LeftX, target_LeftY] != true) {
                                            creatTargetTile_Searh(target_LeftX, target_LeftY);
                                        }
                                    }
                                }
                                //==》右移動
                                if (CTT_x1 < tileMaxX - 1) {
                                    target_RightX = CTT_x1 + 1;
                                    target_RightY = CTT_y1;
                                    if (TargetObjectArrayString_Search[target_RightX, target_RightY] != "true") {
                                        if (TargetObjectArrayBoolean_Search[target_RightX, target_RightY] != true) {
                                            creatTargetTile_Searh(target_RightX, target_RightY);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Staged cells are promoted only after the full scan, so the area grows one step
                // per pass, as in CreatScopeTile.
                for (CTT_x2 = 0; CTT_x2 < tileMaxX; CTT_x2++) {
                    for (CTT_y2 = 0; CTT_y2 < tileMaxY; CTT_y2++) {
                        if (TargetObjectArrayBoolean_Search[CTT_x2, CTT_y2] == true) {
                            TargetObjectArrayString_Search[CTT_x2, CTT_y2] = "true";
                        }
                    }
                }
            }
        }

        if (CreatTargetTileScope <= 0 && CreatTargetTileMETo == 1) {
            TargetObjectArrayString_Search[CreatTargetTileStartXTo, CreatTargetTileStartYTo] = "false";
        }
        // Under attack type 1, cells with tile code 8 are removed from the result after the
        // search. creatTargetTile_Searh lets types 1 and 2 pass through code 8, so under type 1
        // such cells still carry the area to cells beyond them without being part of it
        // themselves. Under type 2 they stay in.
        for (CTT_x = 0; CTT_x < tileMaxX; CTT_x++) {
            for (CTT_y = 0; CTT_y < tileMaxY; CTT_y++) {
                // Uses the same top-down flattened index as in CreatScopeTile.
                target_tileSet = (tileMaxY - CTT_y - 1) * tileMaxX + CTT_x;
                if (CreatTargetTileAttackType == 1) {
                    if (StageTileSetArray[target_tileSet] == 8) {
                        TargetObjectArrayString_Search[CTT_x, CTT_y] = "false";
                    }
                }
            }
        }
        // The start cell is set to "true" after the clearing steps above. It is also the cell the
        // hole below starts from.
        TargetObjectArrayString_Search[CreatTargetTileStartXTo, CreatTargetTileStartYTo] = "true";
        // A positive CreatTargetTileRangeHole removes every cell within that many steps of the
        // start, using the same step shape as the search. For example, with range type 0, range 3
        // and hole 1 on an open board, the 25-cell diamond loses the start and its 4 neighbours,
        // leaving 20 cells two or three steps away.
        if (CreatTargetTileRangeHole > 0) {
            EraseTargetTileHole_Search(CreatTargetTileRangeHole, CreatTargetTileStartXTo, CreatTargetTileStartYTo);
        }
    }


    /// <summary>
    /// Carves a hole into TargetObjectArrayString_Search by growing a "hole" region from
    /// (Erase_StartX, Erase_StartY) for TileHoleCount + 1 passes, then turning every "hole" cell
    /// into "false". Unlike the search, the hole ignores tile codes and reachability. It spreads
    /// into any neighbour not yet marked "hole", so cells that were already "false" are marked too
    /// and end as "false" again.
    /// </summary>
    public static void EraseTargetTileHole_Search(int TileHoleCount, int Erase_StartX, int Erase_StartY) {
        EraseTargetSearchFirst_Search = true;
        // This is the staging grid for the hole, where 1 means reached. It is created fresh for
        // each call but not cleared between passes, so later promotions re-mark cells that are
        // already "hole", which changes nothing.
        TargetEraseObjectArrayInt_Search = new int[tileMaxX, tileMaxY];
        for (; 0 <= TileHoleCount; TileHoleCount--) {

            if (EraseTargetSearchFirst_Search == true) {
                // The first pass only turns the start cell into "hole", so a TileHoleCount of 0
                // removes just the start.
                TargetObjectArrayString_Search[Erase_StartX, Erase_StartY] = "hole";
                EraseTargetSearchFirst_Search = false;
            }
            else {
                for (ETTH_y = 0; ETTH_y < tileMaxY; ETTH_y++) {
                    for (ETTH_x = 0; ETTH_x < tileMaxX; ETTH_x++) {
                        if (TargetObjectArrayString_Search[ETTH_x, ETTH_y] == "hole") {
                            // TargetEraseB_Search marks this cell's neighbours in
                            // TargetEraseObjectArrayInt_Search. The string grid is not changed
                            // during the scan, so new cells cannot spread further within the same
                            // pass.
                            TargetEraseB_Search(ETTH_x, ETTH_y, Erase_StartX, Erase_StartY);

                        }
                    }
                }
                for (ETTH_y = 0; ETTH_y < tileMaxY; ETTH_y++) {
                    for (ETTH_x = 0; ETTH_x < tileMaxX; ETTH_x++) {
                        if (TargetEraseObjectArrayInt_Search[ETTH_x, ETTH_y] == 1) {
                            TargetObjectArrayString_Search[ETTH_x, ETTH_y] = "hole";

                        }
                    }
                }
            }
        }
        // Once the hole has grown, each "hole" cell is turned into "false", leaving only "true"
        // and "false" values from the search in the grid.
        for (ETTH_y = 0; ETTH_y < tileMaxY; ETTH_y++) {
            for (ETTH_x = 0; ETTH_x < tileMaxX; ETTH_x++) {
                if (TargetObjectArrayString_Search[ETTH_x, ETTH_y] == "hole") {
                    TargetObjectArrayString_Search[ETTH_x, ETTH_y] = "false";
                }
            }
        }
    }

    /// <summary>
    /// Marks, in TargetEraseObjectArrayInt_Search, each neighbour of hole cell (Erasexx, Eraseyy)
    /// that the current CreatTargetTileRangeType allows. It mirrors the steps of
    /// CreatTargetTileSearchOnly so the hole has the same shape as the area. Type 1 adds the four
    /// diagonals before the shared orthogonal block. Type 2 moves only along the start's column and
    /// row, passed in as TargetEraseB_StartX and TargetEraseB_StartY. Any other type marks nothing,
    /// so the hole stays at the start cell. Bounds checks keep every neighbour inside the grid.
    /// </summary>
    public static void TargetEraseB_Search(int Erasexx, int Eraseyy, int TargetEraseB_StartX, int TargetEraseB_StartY) {

        if (CreatTargetTileRangeType == 1) {
            //==》右上移動
            if (Eraseyy < tileMaxY - 1 && Erasexx < tileMaxX - 1) {

                mUpX_1 = Erasexx + 1;
                mUpY_1 = Eraseyy + 1;
                // Only "hole" cells are refused; a neighbour may be "true", "false" or any other
                // text.
                if (TargetObjectArrayString_Search[mUpX_1, mUpY_1] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mUpX_1, mUpY_1] != 1) {
                        TargetEraseObjectArrayInt_Search[mUpX_1, mUpY_1] = 1;
                    }
                }
            }
            //==》左下移動
            if (Eraseyy > 0 && Erasexx > 0) {
                mDownX_1 = Erasexx - 1;
                mDownY_1 = Eraseyy - 1;
                if (TargetObjectArrayString_Search[mDownX_1, mDownY_1] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mDownX_1, mDownY_1] != 1) {
                        TargetEraseObjectArrayInt_Search[mDownX_1, mDownY_1] = 1;
                    }
                }
            }
            //==》左上移動
            if (Erasexx > 0 && Eraseyy < tileMaxY - 1) {
                mLeftX_1 = Erasexx - 1;
                mLeftY_1 = Eraseyy + 1;
                if (TargetObjectArrayString_Search[mLeftX_1, mLeftY_1] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mLeftX_1, mLeftY_1] != 1) {
                        TargetEraseObjectArrayInt_Search[mLeftX_1, mLeftY_1] = 1;
                    }
                }
            }
            //==》右下移動
            if (Erasexx < tileMaxX - 1 && Eraseyy > 0) {
                mRightX_1 = Erasexx + 1;
                mRightY_1 = Eraseyy - 1;
                if (TargetObjectArrayString_Search[mRightX_1, mRightY_1] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mRightX_1, mRightY_1] != 1) {
                        TargetEraseObjectArrayInt_Search[mRightX_1, mRightY_1] = 1;
                    }
                }
            }
        }
        // Types 0 and 1 both take the four orthogonal steps, so type 1 reaches all eight
        // neighbours in total.
        if (CreatTargetTileRangeType == 0 || CreatTargetTileRangeType == 1) {
            //==》上移動
            if (Eraseyy < tileMaxY - 1) {
                mUpX = Erasexx;
                mUpY = Eraseyy + 1;
                if (TargetObjectArrayString_Search[mUpX, mUpY] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mUpX, mUpY] != 1) {
                        TargetEraseObjectArrayInt_Search[mUpX, mUpY] = 1;
                    }
                }
            }
            //==》下移動
            if (Eraseyy > 0) {
                mDownX = Erasexx;
                mDownY = Eraseyy - 1;
                if (TargetObjectArrayString_Search[mDownX, mDownY] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mDownX, mDownY] != 1) {
                        TargetEraseObjectArrayInt_Search[mDownX, mDownY] = 1;
                    }
                }
            }
            //==》左移動
            if (Erasexx > 0) {
                mLeftX = Erasexx - 1;
                mLeftY = Eraseyy;
                if (TargetObjectArrayString_Search[mLeftX, mLeftY] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mLeftX, mLeftY] != 1) {
                        TargetEraseObjectArrayInt_Search[mLeftX, mLeftY] = 1;
                    }
                }
            }
            //==》右移動
            if (Erasexx < tileMaxX - 1) {
                mRightX = Erasexx + 1;
                mRightY = Eraseyy;
                if (TargetObjectArrayString_Search[mRightX, mRightY] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mRightX, mRightY] != 1) {
                        TargetEraseObjectArrayInt_Search[mRightX, mRightY] = 1;
                    }
                }
            }
        }
        // Type 2 steps vertically only from cells in the start's column and sideways only from
        // cells in its row, matching the plus shape of the search.
        if (CreatTargetTileRangeType == 2) {
            //==》上移動
            if (Eraseyy < tileMaxY - 1 && Erasexx == TargetEraseB_StartX) {
                mUpX = Erasexx;
                mUpY = Eraseyy + 1;
                if (TargetObjectArrayString_Search[mUpX, mUpY] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mUpX, mUpY] != 1) {
                        TargetEraseObjectArrayInt_Search[mUpX, mUpY] = 1;
                    }
                }
            }
            //==》下移動
            if (Eraseyy > 0 && Erasexx == TargetEraseB_StartX) {
                mDownX = Erasexx;
                mDownY = Eraseyy - 1;
                if (TargetObjectArrayString_Search[mDownX, mDownY] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mDownX, mDownY] != 1) {
                        TargetEraseObjectArrayInt_Search[mDownX, mDownY] = 1;
                    }
                }
            }
            //==》左移動
            if (Erasexx > 0 && Eraseyy == TargetEraseB_StartY) {
                mLeftX = Erasexx - 1;
                mLeftY = Eraseyy;
                if (TargetObjectArrayString_Search[mLeftX, mLeftY] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mLeftX, mLeftY] != 1) {
                        TargetEraseObjectArrayInt_Search[mLeftX, mLeftY] = 1;
                    }
                }
            }
            //==》右移動
            if (Erasexx < tileMaxX - 1 && Eraseyy == TargetEraseB_StartY) {
                mRightX = Erasexx + 1;
                mRightY = Eraseyy;
                if (TargetObjectArrayString_Search[mRightX, mRightY] != "hole") {
                    if (TargetEraseObjectArrayInt_Search[mRightX, mRightY] != 1) {
                        TargetEraseObjectArrayInt_Search[mRightX, mRightY] = 1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// This is the per-cell test for CreatTargetTileSearchOnly. It stages (mX, mY) in
    /// TargetObjectArrayBoolean_Search when the cell's code in StageTileSetArray is allowed for
    /// CreatTargetTileAttackType, using the same top-down flattened index as the other methods.
    /// Types other than 88, 0, 1, 2 and 99 stage nothing, so the search never leaves its start.
    /// </summary>
    public static void creatTargetTile_Searh(int mX, int mY) {
        creat_tileSet_Search = (tileMaxY - mY - 1) * tileMaxX + mX;
        // Type 88 allows only codes 1 to 4.
        if (CreatTargetTileAttackType == 88) {
            if (StageTileSetArray[creat_tileSet_Search] == 1 || StageTileSetArray[creat_tileSet_Search] == 2 || StageTileSetArray[creat_tileSet_Search] == 3 || StageTileSetArray[creat_tileSet_Search] == 4) {
                TargetObjectArrayBoolean_Search[mX, mY] = true;
            }
        }
        //攻擊範圍是4倍化（十字形狀）
        else if (CreatTargetTileAttackType == 0) {
            // Type 0 allows codes 0 to 5 and, because && binds tighter than ||, codes 10 to 13.
            if (StageTileSetArray[creat_tileSet_Search] == 0 || StageTileSetArray[creat_tileSet_Search] == 1 || StageTileSetArray[creat_tileSet_Search] == 2 || StageTileSetArray[creat_tileSet_Search] == 3 || StageTileSetArray[creat_tileSet_Search] == 4 || StageTileSetArray[creat_tileSet_Search] == 5 || StageTileSetArray[creat_tileSet_Search] >= 10 && StageTileSetArray[creat_tileSet_Search] <= 13) {
                TargetObjectArrayBoolean_Search[mX, mY] = true;

            }
        }
        //攻擊範圍是8倍化（回字形狀）,攻擊範圍是9倍化（帶有自身的回字形狀）
        else if (CreatTargetTileAttackType == 1 || CreatTargetTileAttackType == 2) {
            // Types 1 and 2 share one set: the type 0 codes plus code 8. Code 9 is not included
            // here, unlike type 2 in creatScopeTile.
            if (StageTileSetArray[creat_tileSet_Search] == 0 || StageTileSetArray[creat_tileSet_Search] == 1 || StageTileSetArray[creat_tileSet_Search] == 2 || StageTileSetArray[creat_tileSet_Search] == 3 || StageTileSetArray[creat_tileSet_Search] == 4 || StageTileSetArray[creat_tileSet_Search] == 5 || StageTileSetArray[creat_tileSet_Search] == 8 || StageTileSetArray[creat_tileSet_Search] >= 10 && StageTileSetArray[creat_tileSet_Search] <= 13) {
                TargetObjectArrayBoolean_Search[mX, mY] = true;
            }
        }
        else if (CreatTargetTileAttackType == 99) {
            // Type 99 allows codes 1 to 5, 8, and 10 to 13, which is the type 1 set without code
            // 0.
            if (StageTileSetArray[creat_tileSet_Search] == 1 || StageTileSetArray[creat_tileSet_Search] == 2 || StageTileSetArray[creat_tileSet_Search] == 3 || StageTileSetArray[creat_tileSet_Search] == 4 || StageTileSetArray[creat_tileSet_Search] == 5 || StageTileSetArray[creat_tileSet_Search] == 8 || StageTileSetArray[creat_tileSet_Search] >= 10 && StageTileSetArray[creat_tileSet_Search] <= 13) {
                TargetObjectArrayBoolean_Search[mX, mY] = true;
            }
        }
    }
}

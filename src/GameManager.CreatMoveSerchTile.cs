/*
 * Computes which grid cells a unit can reach from a start cell in at most MoveSearchCharacter
 * steps, stores the result in shared static arrays and, on request, spawns a tile object on each
 * reachable cell. The search is a layered flood: each pass expands every cell already marked
 * "true" in MoveObjectArrayString by one orthogonal step, staging new cells in
 * MoveObjectArrayBoolean and recording their step number in MoveGuidArrayCount before committing
 * them. Which StageTileSetArray codes may be entered depends on the mover's side, read from the
 * start tile or, for AI searches, taken from AI_MoveSearchArray. Afterwards, player searches drop
 * cells the mover may pass but not stop on, the start cell is re-marked, and CreatRangeGuideTile
 * runs for each marked cell when tiles are drawn. All state lives in static fields, so each call
 * wipes and replaces the previous search.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	//Search
	public static void CreatMoveSerchTile(
		int MoveSearchCharacter,
		int SearchFirstX,
		int SearchFirstY,
		bool CreatMoveTile,
		int TileObjectNum)
	{

		// Turns RangeTileGuide off while the shared movement grids are rebuilt.
		RangeTileGuide = false;

//MoveTileString初期化 + Instantiate解除
		MoveObjectArrayString_OUtLine = new bool[tileMaxX, tileMaxY];
		// A fresh array starts every cell false, so the staging grid begins empty; the string grid
		// below is reset in place instead and must already be sized tileMaxX by tileMaxY.
		MoveObjectArrayBoolean = new bool[tileMaxX, tileMaxY];
		for (CMST1y = 0; CMST1y < tileMaxY; CMST1y++)
		{
			for (CMST1x = 0; CMST1x < tileMaxX; CMST1x++)
			{
				// Every cell goes back to unreached with step count 0, and any tile object left
				// from the previous search is destroyed, so results from two calls never mix.
				MoveObjectArrayString[CMST1x, CMST1y] = "false";
				MoveGuidArrayCount[CMST1x, CMST1y] = 0;
				DestroyImmediate(MoveObjectArray[CMST1x, CMST1y]);
			}
		}
		// StageTileSetArray is flat with rows stored from the top, so grid row y maps to row
		// tileMaxY - 1 - y. Example: tileMaxX 10, tileMaxY 8, start (3, 2) gives ((8 - 2) - 1) *
		// 10 + 3 = 53. Every neighbour lookup below uses the same formula.
		tileSet_MSB_U = (((tileMaxY - SearchFirstY) - 1) * tileMaxX) + SearchFirstX;
		int _tileset_ = StageTileSetArray[tileSet_MSB_U];
		// The start tile's code sets the mover's side: 2 hero, 3 enemy, 4 friend. Any other code
		// leaves MoveSearchCharacter_Type as it was after the previous call.
		if (_tileset_ == 2)                                                       MoveSearchCharacter_Type ="hero";
		else if (_tileset_ ==3)                                                   MoveSearchCharacter_Type ="enemy";
		else if (_tileset_ ==4)                                                   MoveSearchCharacter_Type ="friend";

               // Logs the search inputs to the Unity console on each call.
               print("MoveSearchCharacter");
		print (MoveSearchCharacter);
		print (SearchFirstX);
		print (SearchFirstY);
		print (MoveSearchCharacter_Type);
               print (MoveSearchAITarget);

		//最初
		SearchFirst = true;
		// The step number given to cells found in the current pass; it rises by one at the end of
		// each pass.
		MoveGuidArrayCountInt = 0;


		// Runs MoveSearchCharacter + 1 passes: the first only seeds the start cell and each later
		// pass adds one ring of steps. Example: a value of 3 seeds, then reaches cells at steps 1,
		// 2 and 3. A negative value runs no pass, so only the start cell is marked later on.
		for (int CMST = MoveSearchCharacter; 0 <= CMST; CMST--)
		{
			if (SearchFirst == true)
			{
				// Seeding the start cell is all the first pass does; its step count stays 0 from
				// the reset.
				MoveObjectArrayString[SearchFirstX, SearchFirstY] = "true";
				SearchFirst = false;
			}

			else if (SearchFirst == false)//ここからループ
			{
				// Scans the whole grid for cells already committed as reached; only these are
				// expanded in this pass.
				for (CMST2x = 0; CMST2x < tileMaxX; CMST2x++)
				{
					for (CMST2y = 0; CMST2y < tileMaxY; CMST2y++)
					{
						// Cells found earlier in this same pass exist only in
						// MoveObjectArrayBoolean, so this test skips them and growth stays at one
						// step per pass.
						if (MoveObjectArrayString[CMST2x, CMST2y] == "true")
						{

							// Checks the cell above (y + 1); the bound keeps the neighbour inside
							// the grid.
							if (CMST2y < tileMaxY - 1)//上限
							{
								mUpX = CMST2x;
								mUpY = CMST2y + 1;

//発見済みでないこと。タイルの有無条件
								if (MoveObjectArrayString[mUpX, mUpY] != "true" && !MoveObjectArrayBoolean[mUpX , mUpY])
								{
									// Reached only for a neighbour that is neither committed nor
									// staged, so the step count first written to a cell, which is
									// its smallest, is never overwritten.
									tileSet_MSB_U = (((tileMaxY - mUpY) - 1) * tileMaxX) + mUpX;
									// Player searches judge passability by the side read from the
									// start tile; AI searches take the side from
									// AI_MoveSearchArray and apply the same rules. A side matching
									// none of the three strings stages nothing.
									if (MoveSearchAITarget == false)
									{
									string MoveSearchCharacter_Type_String = MoveSearchCharacter_Type;
										if (MoveSearchCharacter_Type_String == "hero")
										{
											// For heroes, column 68 of the StageHeroArray row for
											// the unit on the start cell decides whether codes 10
											// to 13 also count as passable. StageTileCharArray at
											// the start cell is parsed as that row number, so it
											// must hold an integer string or int.Parse throws.
											if (StageHeroArray[int.Parse(StageTileCharArray[SearchFirstX, SearchFirstY]), 68] == "true")
											{
												// With the flag set, a hero may enter codes 1, 2, 4,
												// 5 and 10 through 13.
												if ((StageTileSetArray[tileSet_MSB_U] == 1) || (StageTileSetArray[tileSet_MSB_U] == 2)    || (StageTileSetArray[tileSet_MSB_U] == 4)    || (StageTileSetArray[tileSet_MSB_U] == 5) || ((StageTileSetArray[tileSet_MSB_U] >= 10) && (StageTileSetArray[tileSet_MSB_U] <= 13)))
												{
													MoveObjectArrayBoolean[mUpX, mUpY] = true;
													// Stages the cell and records the pass number as its
													// step distance from the start.
													MoveGuidArrayCount[mUpX, mUpY] = MoveGuidArrayCountInt;
												}
											}
											else
											{
												// Without the column-68 flag, heroes move only over
												// codes 1, 2, 4 and 5.
												if ((StageTileSetArray[tileSet_MSB_U] == 1) || (StageTileSetArray[tileSet_MSB_U] == 2) || (StageTileSetArray[tileSet_MSB_U] == 4) || (StageTileSetArray[tileSet_MSB_U] == 5))
												{
												
													MoveObjectArrayBoolean[mUpX, mUpY] = true;
													MoveGuidArrayCount[mUpX, mUpY] = MoveGuidArrayCountInt;
												}
											}
										}
										else if (MoveSearchCharacter_Type_String == "friend")
										{
											// Friends use the basic hero set: 1, 2, 4 and 5.
											if ((StageTileSetArray[tileSet_MSB_U] == 1) || (StageTileSetArray[tileSet_MSB_U] == 2) || (StageTileSetArray[tileSet_MSB_U] == 4) || (StageTileSetArray[tileSet_MSB_U] == 5))
											{
												MoveObjectArrayBoolean[mUpX, mUpY] = true;
												MoveGuidArrayCount[mUpX, mUpY] = MoveGuidArrayCountInt;
											}
										}
										else if (MoveSearchCharacter_Type_String == "enemy")
										{
											// Enemies use a different set, 1, 3 and 5, so they
											// pass through code 3 but not codes 2 or 4.
											if ((StageTileSetArray[tileSet_MSB_U] == 1) || (StageTileSetArray[tileSet_MSB_U] == 3) || (StageTileSetArray[tileSet_MSB_U] == 5))
											{
												MoveObjectArrayBoolean[mUpX, mUpY] = true;
												MoveGuidArrayCount[mUpX, mUpY] = MoveGuidArrayCountInt;
											}
										}
									}
									else
									{
										// Mirrors the player branch above case by case; only the
										// source of the side string differs.
										string AI_MoveSearchArray_String = AI_MoveSearchArray;
										if (AI_MoveSearchArray_String == "hero")
										{
											if (StageHeroArray[int.Parse(StageTileCharArray[SearchFirstX, SearchFirstY]), 68] == "true")
											{
												if ((StageTileSetArray[tileSet_MSB_U] == 1) || (StageTileSetArray[tileSet_MSB_U] == 2) || (StageTileSetArray[tileSet_MSB_U] == 4) || (StageTileSetArray[tileSet_MSB_U] == 5) || ((StageTileSetArray[tileSet_MSB_U] >= 10) && (StageTileSetArray[tileSet_MSB_U] <= 13)))
												{
													MoveObjectArrayBoolean[mUpX, mUpY] = true;
													MoveGuidArrayCount[mUpX, mUpY] = MoveGuidArrayCountInt;
												}
											}
											else
											{
												if ((StageTileSetArray[tileSet_MSB_U] == 1) || (StageTileSetArray[tileSet_MSB_U] == 2) || (StageTileSetArray[tileSet_MSB_U] == 4) || (StageTileSetArray[tileSet_MSB_U] == 5))
												{
													MoveObjectArrayBoolean[mUpX, mUpY] = true;
													MoveGuidArrayCount[mUpX, mUpY] = MoveGuidArrayCountInt;
												}
											}
										}
										else if (AI_MoveSearchArray_String == "friend")
										{
											if ((StageTileSetArray[tileSet_MSB_U] == 1) || (StageTileSetArray[tileSet_MSB_U] == 2) || (StageTileSetArray[tileSet_MSB_U] == 4) || (StageTileSetArray[tileSet_MSB_U] == 5))
											{
												MoveObjectArrayBoolean[mUpX, mUpY] = true;
												MoveGuidArrayCount[mUpX, mUpY] = MoveGuidArrayCountInt;
											}
										}
										else if (AI_MoveSearchArray_String == "enemy")
										{
											if ((StageTileSetArray[tileSet_MSB_U] == 1) || (StageTileSetArray[tileSet_MSB_U] == 3) || (StageTileSetArray[tileSet_MSB_U] == 5))
											{
												MoveObjectArrayBoolean[mUpX, mUpY] = true;
												MoveGuidArrayCount[mUpX, mUpY] = MoveGuidArrayCountInt;
											}
										}
									}
								}
							}

//down

							if (CMST2y > 0)//下限
							{
								// Cell below (y - 1), guarded by y > 0; it is tested with the same
								// per-side code sets through tileSet_MSB_D.
								mDownX = CMST2x;
								mDownY = CMST2y - 1;
								if (MoveObjectArrayString[mDownX, mDownY] != "true" && !MoveObjectArrayBoolean[mDownX , mDownY])
								{
									tileSet_MSB_D = (((tileMaxY - mDownY) - 1) * tileMaxX) + mDownX;
									if (MoveSearchAITarget == false)
									{
									string MoveSearchCharacter_Type_String = MoveSearchCharacter_Type;
										if (MoveSearchCharacter_Type_String == "hero")
										{
											if (StageHeroArray[int.Parse(StageTileCharArray[SearchFirstX, SearchFirstY]), 68] == "true") {
												if ((StageTileSetArray[tileSet_MSB_D] == 1) || (StageTileSetArray[tileSet_MSB_D] == 2)    || (StageTileSetArray[tileSet_MSB_D] == 4)    || (StageTileSetArray[tileSet_MSB_D] == 5) || ((StageTileSetArray[tileSet_MSB_D] >= 10) && (StageTileSetArray[tileSet_MSB_D] <= 13)))
												{
													MoveObjectArrayBoolean[mDownX, mDownY] = true;
													MoveGuidArrayCount[mDownX, mDownY] = MoveGuidArrayCountInt;
												}
											}
											else
											{
												if ((StageTileSetArray[tileSet_MSB_D] == 1) || (StageTileSetArray[tileSet_MSB_D] == 2) || (StageTileSetArray[tileSet_MSB_D] == 4) || (StageTileSetArray[tileSet_MSB_D] == 5))
												{
													MoveObjectArrayBoolean[mDownX, mDownY] = true;
													MoveGuidArrayCount[mDownX, mDownY] = MoveGuidArrayCountInt;
												}
											}
										}
										else if (MoveSearchCharacter_Type_String == "friend")
										{
											if ((StageTileSetArray[tileSet_MSB_D] == 1) || (StageTileSetArray[tileSet_MSB_D] == 2) || (StageTileSetArray[tileSet_MSB_D] == 4) || (StageTileSetArray[tileSet_MSB_D] == 5))
											{
												MoveObjectArrayBoolean[mDownX, mDownY] = true;
												MoveGuidArrayCount[mDownX, mDownY] = MoveGuidArrayCountInt;
											}
										}
										else if (MoveSearchCharacter_Type_String == "enemy")
										{
											if ((StageTileSetArray[tileSet_MSB_D] == 1) || (StageTileSetArray[tileSet_MSB_D] == 3) || (StageTileSetArray[tileSet_MSB_D] == 5))
											{
												MoveObjectArrayBoolean[mDownX, mDownY] = true;
												MoveGuidArrayCount[mDownX, mDownY] = MoveGuidArrayCountInt;
											}
										}
									}
									else
									{
										string AI_MoveSearchArray_String = AI_MoveSearchArray;
										if (AI_MoveSearchArray_String == "hero")
										{
											// The hero flag is always read from the unit on the
											// start cell, even when the side comes from
											// AI_MoveSearchArray.
											if (StageHeroArray[int.Parse(StageTileCharArray[SearchFirstX, SearchFirstY]), 68] == "true")
											{
												if ((StageTileSetArray[tileSet_MSB_D] == 1) || (StageTileSetArray[tileSet_MSB_D] == 2) || (StageTileSetArray[tileSet_MSB_D] == 4) || (StageTileSetArray[tileSet_MSB_D] == 5) || ((StageTileSetArray[tileSet_MSB_D] >= 10) && (StageTileSetArray[tileSet_MSB_D] <= 13)))
												{
													MoveObjectArrayBoolean[mDownX, mDownY] = true;
													MoveGuidArrayCount[mDownX, mDownY] = MoveGuidArrayCountInt;
												}
											}
											else
											{
												if ((StageTileSetArray[tileSet_MSB_D] == 1) || (StageTileSetArray[tileSet_MSB_D] == 2) || (StageTileSetArray[tileSet_MSB_D] == 4) || (StageTileSetArray[tileSet_MSB_D] == 5))
												{
													MoveObjectArrayBoolean[mDownX, mDownY] = true;
													MoveGuidArrayCount[mDownX, mDownY] = MoveGuidArrayCountInt;
												}
											}
										}
										else if (AI_MoveSearchArray_String == "friend")
										{
											if ((StageTileSetArray[tileSet_MSB_D] == 1) || (StageTileSetArray[tileSet_MSB_D] == 2) || (StageTileSetArray[tileSet_MSB_D] == 4) || (StageTileSetArray[tileSet_MSB_D] == 5))
											{
												MoveObjectArrayBoolean[mDownX, mDownY] = true;
												MoveGuidArrayCount[mDownX, mDownY] = MoveGuidArrayCountInt;
											}
										}
										else if (AI_MoveSearchArray_String == "enemy")
										{
											if ((StageTileSetArray[tileSet_MSB_D] == 1) || (StageTileSetArray[tileSet_MSB_D] == 3) || (StageTileSetArray[tileSet_MSB_D] == 5))
											{
												MoveObjectArrayBoolean[mDownX, mDownY] = true;
												MoveGuidArrayCount[mDownX, mDownY] = MoveGuidArrayCountInt;
											}
										}
									}
								}
							}

//left

							if (CMST2x > 0)//左限
							{
								// Cell to the left (x - 1), guarded by x > 0, judged with the same
								// code sets through tileSet_MSB_L.
								mLeftX = CMST2x - 1;
								mLeftY = CMST2y;
								if ((MoveObjectArrayString[mLeftX, mLeftY] != "true") && (!MoveObjectArrayBoolean[mLeftX, mLeftY]))
								{
									tileSet_MSB_L = (((tileMaxY - mLeftY) - 1) * tileMaxX) + mLeftX;
									if (MoveSearchAITarget == false) 
									{

									string MoveSearchCharacter_Type_String = MoveSearchCharacter_Type;
						 if (MoveSearchCharacter_Type_String == "hero")
						 {
							 if (StageHeroArray[int.Parse(StageTileCharArray[SearchFirstX, SearchFirstY]), 68] == "true")
							 {
								 if ((StageTileSetArray[tileSet_MSB_L] == 1) || (StageTileSetArray[tileSet_MSB_L] == 2) || (StageTileSetArray[tileSet_MSB_L] == 4) || (StageTileSetArray[tileSet_MSB_L] == 5) || ((StageTileSetArray[tileSet_MSB_L] >= 10) && (StageTileSetArray[tileSet_MSB_L] <= 13)))
								{
									MoveObjectArrayBoolean[mLeftX, mLeftY] = true;
									MoveGuidArrayCount[mLeftX, mLeftY] = MoveGuidArrayCountInt;
								}
							}
							else
							{
								if ((StageTileSetArray[tileSet_MSB_L] == 1) || (StageTileSetArray[tileSet_MSB_L] == 2) || (StageTileSetArray[tileSet_MSB_L] == 4) || (StageTileSetArray[tileSet_MSB_L] == 5))
								{
									MoveObjectArrayBoolean[mLeftX, mLeftY] = true;
									MoveGuidArrayCount[mLeftX, mLeftY] = MoveGuidArrayCountInt;
								}
							}
						}
						else if (MoveSearchCharacter_Type_String == "friend")
						{
							if ((StageTileSetArray[tileSet_MSB_L] == 1) || (StageTileSetArray[tileSet_MSB_L] == 2) || (StageTileSetArray[tileSet_MSB_L] == 4) || (StageTileSetArray[tileSet_MSB_L] == 5))
							{
								MoveObjectArrayBoolean[mLeftX, mLeftY] = true;
								MoveGuidArrayCount[mLeftX, mLeftY] = MoveGuidArrayCountInt;
							}
						}
										else if (MoveSearchCharacter_Type_String == "enemy")
										{
											if ((StageTileSetArray[tileSet_MSB_L] == 1) || (StageTileSetArray[tileSet_MSB_L] == 3) || (StageTileSetArray[tileSet_MSB_L] == 5))
											{
												MoveObjectArrayBoolean[mLeftX, mLeftY] = true;
												MoveGuidArrayCount[mLeftX, mLeftY] = MoveGuidArrayCountInt;
											}
										}
									}
									else
									{
										string AI_MoveSearchArray_String = AI_MoveSearchArray;

if (AI_MoveSearchArray_String == "hero")
										{
											if (StageHeroArray[int.Parse(StageTileCharArray[SearchFirstX, SearchFirstY]), 68] == "true")
											{
												if ((StageTileSetArray[tileSet_MSB_L] == 1) || (StageTileSetArray[tileSet_MSB_L] == 2) || (StageTileSetArray[tileSet_MSB_L] == 4) || (StageTileSetArray[tileSet_MSB_L] == 5) || ((StageTileSetArray[tileSet_MSB_L] >= 10) && (StageTileSetArray[tileSet_MSB_L] <= 13)))
												{
													MoveObjectArrayBoolean[mLeftX, mLeftY] = true;
													MoveGuidArrayCount[mLeftX, mLeftY] = MoveGuidArrayCountInt;
												}
											}
											else
											{
												if ((StageTileSetArray[tileSet_MSB_L] == 1) || (StageTileSetArray[tileSet_MSB_L] == 2) || (StageTileSetArray[tileSet_MSB_L] == 4) || (StageTileSetArray[tileSet_MSB_L] == 5))
												{
													MoveObjectArrayBoolean[mLeftX, mLeftY] = true;
													MoveGuidArrayCount[mLeftX, mLeftY] = MoveGuidArrayCountInt;
												}
											}
										}
										else if (AI_MoveSearchArray_String == "friend")
										{
											if ((StageTileSetArray[tileSet_MSB_L] == 1) || (StageTileSetArray[tileSet_MSB_L] == 2) || (StageTileSetArray[tileSet_MSB_L] == 4) || (StageTileSetArray[tileSet_MSB_L] == 5))
											{
												MoveObjectArrayBoolean[mLeftX, mLeftY] = true;
												MoveGuidArrayCount[mLeftX, mLeftY] = MoveGuidArrayCountInt;
											}
										}
										else if (AI_MoveSearchArray_String == "enemy")
										{
											if ((StageTileSetArray[tileSet_MSB_L] == 1) || (StageTileSetArray[tileSet_MSB_L] == 3) || (StageTileSetArray[tileSet_MSB_L] == 5))
											{
												MoveObjectArrayBoolean[mLeftX, mLeftY] = true;
												MoveGuidArrayCount[mLeftX, mLeftY] = MoveGuidArrayCountInt;
											}
										}
									}
								}
							}

//right

							if (CMST2x < tileMaxX - 1)//右限
							{
								// Cell to the right (x + 1), guarded by x < tileMaxX - 1; the last
								// of the four directions checked for each reached cell.
								mRightX = CMST2x + 1;
								mRightY = CMST2y;
								if ((MoveObjectArrayString[mRightX, mRightY] != "true") && (!MoveObjectArrayBoolean[mRightX, mRightY]))
								{
									tileSet_MSB_R = (((tileMaxY - mRightY) - 1) * tileMaxX) + mRightX;
									if (MoveSearchAITarget == false) 
									{
									string MoveSearchCharacter_Type_String = MoveSearchCharacter_Type;

										if (MoveSearchCharacter_Type_String == "hero")
										{
											if (StageHeroArray[int.Parse(StageTileCharArray[SearchFirstX, SearchFirstY]), 68] == "true")
											{
												if ((StageTileSetArray[tileSet_MSB_R] == 1) || (StageTileSetArray[tileSet_MSB_R] == 2) || (StageTileSetArray[tileSet_MSB_R] == 4) || (StageTileSetArray[tileSet_MSB_R] == 5) || ((StageTileSetArray[tileSet_MSB_R] >= 10) && (StageTileSetArray[tileSet_MSB_R] <= 13)))
												{
													MoveObjectArrayBoolean[mRightX, mRightY] = true;
													MoveGuidArrayCount[mRightX, mRightY] = MoveGuidArrayCountInt;
												}
											}
											else
											{
												if ((StageTileSetArray[tileSet_MSB_R] == 1) || (StageTileSetArray[tileSet_MSB_R] == 2) || (StageTileSetArray[tileSet_MSB_R] == 4) || (StageTileSetArray[tileSet_MSB_R] == 5))
												{
													MoveObjectArrayBoolean[mRightX, mRightY] = true;
													MoveGuidArrayCount[mRightX, mRightY] = MoveGuidArrayCountInt;
												}
											}
										}
										else if (MoveSearchCharacter_Type_String == "friend")
										{
											if ((StageTileSetArray[tileSet_MSB_R] == 1) || (StageTileSetArray[tileSet_MSB_R] == 2) || (StageTileSetArray[tileSet_MSB_R] == 4) || (StageTileSetArray[tileSet_MSB_R] == 5))
											{
												MoveObjectArrayBoolean[mRightX, mRightY] = true;
												MoveGuidArrayCount[mRightX, mRightY] = MoveGuidArrayCountInt;
											}
										}
										else if (MoveSearchCharacter_Type_String == "enemy")
										{
											if ((StageTileSetArray[tileSet_MSB_R] == 1) || (StageTileSetArray[tileSet_MSB_R] == 3) || (StageTileSetArray[tileSet_MSB_R] == 5))
											{
												MoveObjectArrayBoolean[mRightX, mRightY] = true;
												MoveGuidArrayCount[mRightX, mRightY] = MoveGuidArrayCountInt;
											}
										}
									}
									else
									{
										string AI_MoveSearchArray_String = AI_MoveSearchArray;
										if (AI_MoveSearchArray_String == "hero") {
											if (StageHeroArray[int.Parse(StageTileCharArray[SearchFirstX, SearchFirstY]), 68] == "true")
											{
												if ((StageTileSetArray[tileSet_MSB_R] == 1) || (StageTileSetArray[tileSet_MSB_R] == 2) || (StageTileSetArray[tileSet_MSB_R] == 4) || (StageTileSetArray[tileSet_MSB_R] == 5) || ((StageTileSetArray[tileSet_MSB_R] >= 10) && (StageTileSetArray[tileSet_MSB_R] <= 13)))
												{
													MoveObjectArrayBoolean[mRightX, mRightY] = true;
													MoveGuidArrayCount[mRightX, mRightY] = MoveGuidArrayCountInt;
												}
											}
											else
											{
												if ((StageTileSetArray[tileSet_MSB_R] == 1) || (StageTileSetArray[tileSet_MSB_R] == 2) || (StageTileSetArray[tileSet_MSB_R] == 4) || (StageTileSetArray[tileSet_MSB_R] == 5))
												{
													MoveObjectArrayBoolean[mRightX, mRightY] = true;
													MoveGuidArrayCount[mRightX, mRightY] = MoveGuidArrayCountInt;
												}
											}
										}
										else if (AI_MoveSearchArray_String == "friend")
										{
											if ((StageTileSetArray[tileSet_MSB_R] == 1) || (StageTileSetArray[tileSet_MSB_R] == 2) || (StageTileSetArray[tileSet_MSB_R] == 4) || (StageTileSetArray[tileSet_MSB_R] == 5))
											{
												MoveObjectArrayBoolean[mRightX, mRightY] = true;
												MoveGuidArrayCount[mRightX, mRightY] = MoveGuidArrayCountInt;
											}
										}
										else if (AI_MoveSearchArray_String == "enemy")
										{
											if ((StageTileSetArray[tileSet_MSB_R] == 1) || (StageTileSetArray[tileSet_MSB_R] == 3) || (StageTileSetArray[tileSet_MSB_R] == 5))
											{
												MoveObjectArrayBoolean[mRightX, mRightY] = true;
												MoveGuidArrayCount[mRightX, mRightY] = MoveGuidArrayCountInt;
											}
										}
									}
								}
							}
						}
					}
				}

				// Commits staged cells to the string grid only after the full scan, so they form
				// the frontier of the next pass. MoveObjectArrayBoolean is not cleared, so these
				// cells also stay excluded from re-staging.
				for (CMST3y = 0; CMST3y < tileMaxY; CMST3y++)
				{
					for (CMST3x = 0; CMST3x < tileMaxX; CMST3x++)
					{
						if (MoveObjectArrayBoolean[CMST3x, CMST3y] == true)
						{
							MoveObjectArrayString[CMST3x, CMST3y] = "true";
						}
					}
				}
			}
			// Advances after every pass, including the seeding pass, so cells first found in the
			// nth expansion get count n.
			MoveGuidArrayCountInt += 1;
		}
//範囲タイルを生成
		if (CreatMoveTile == true) {
			// With CreatMoveTile set, spawns the prefab chosen by TileObjectNum on every reached
			// cell, including the start cell, which is replaced further down.
			for (CMST4x = 0; CMST4x < tileMaxX; CMST4x++)
			{
				for (CMST4y = 0; CMST4y < tileMaxY; CMST4y++)
				{
					if (MoveObjectArrayString[CMST4x, CMST4y] == "true")
					{
						// Grid x and y map straight to world x and y with moveTileDepth as z, and
						// the tile is turned 180 degrees about the y axis. Resources.Load looks
						// the prefab up by path under a Resources folder.
						MoveObjectArray[CMST4x, CMST4y] =
							Instantiate(
								(GameObject)Resources.Load(
									"Prefab/E_Tiles/GamObjectTile_" + TileObjectNum,
									typeof(GameObject)),
								new Vector3(
									CMST4x,
						        	CMST4y,
							      moveTileDepth),
								Quaternion.Euler(0f, -180f, 0f));
					}
				}
			}
		}

		// Only player searches prune cells the mover may cross but not stop on; AI searches keep
		// every reached cell.
		if (MoveSearchAITarget == false) 
		{
			string MoveSearchCharacter_Type_String = MoveSearchCharacter_Type;


		switch (MoveSearchCharacter_Type_String)
		{
		// Heroes drop codes 2 and 4 but keep 1, 5 and 10 through 13.
		case "hero":
			for (EMT_1x = 0; EMT_1x < tileMaxX; EMT_1x++)
			{
				for (EMT_1y = 0; EMT_1y < tileMaxY; EMT_1y++)
				{
					tileSet = (((tileMaxY - EMT_1y) - 1) * tileMaxX) + EMT_1x;
					if ((StageTileSetArray[tileSet] == 2) || (StageTileSetArray[tileSet] == 4))
					{
						// Removal destroys any spawned tile and clears both flags, but
						// MoveGuidArrayCount keeps the step value already written.
						DestroyImmediate(MoveObjectArray[EMT_1x, EMT_1y]);
						MoveObjectArrayString[EMT_1x, EMT_1y] = "false";
						MoveObjectArrayBoolean[EMT_1x, EMT_1y] = false;
					}
				}
			}
			break;
		// Friends drop 2, 4 and 5, leaving only cells of code 1.
		case "friend":
			for (EMT_2x = 0; EMT_2x < tileMaxX; EMT_2x++)
			{
				for (EMT_2y = 0; EMT_2y < tileMaxY; EMT_2y++)
				{
					tileSet = (((tileMaxY - EMT_2y) - 1) * tileMaxX) + EMT_2x;
					if ((StageTileSetArray[tileSet] == 2) || (StageTileSetArray[tileSet] == 4) || (StageTileSetArray[tileSet] == 5))
					{
						DestroyImmediate(MoveObjectArray[EMT_2x, EMT_2y]);
						MoveObjectArrayString[EMT_2x, EMT_2y] = "false";
						MoveObjectArrayBoolean[EMT_2x, EMT_2y] = false;
					}
				}
			}
			break;
		// Enemies drop 3 and 5, leaving only cells of code 1.
		case "enemy":
			for (EMT_3x = 0; EMT_3x < tileMaxX; EMT_3x++)
			{
				for (EMT_3y = 0; EMT_3y < tileMaxY; EMT_3y++)
				{
					tileSet = (((tileMaxY - EMT_3y) - 1) * tileMaxX) + EMT_3x;
					if ((StageTileSetArray[tileSet] == 3) || (StageTileSetArray[tileSet] == 5))
					{
						DestroyImmediate(MoveObjectArray[EMT_3x, EMT_3y]);
						MoveObjectArrayString[EMT_3x, EMT_3y] = "false";
						MoveObjectArrayBoolean[EMT_3x, EMT_3y] = false;
					}
				}
			}
			break;
		}
		}
		if (CreatMoveTile == true) {
			// The start cell normally holds the mover's own code (2, 3 or 4), which the pruning
			// above removes, so its tile is destroyed and rebuilt here with prefab 7.
			DestroyImmediate(MoveObjectArray [SearchFirstX, SearchFirstY]);
			MoveObjectArray [SearchFirstX, SearchFirstY] =
				Instantiate(
					(GameObject)Resources.Load(
						"Prefab/E_Tiles/GamObjectTile_7", typeof(GameObject)),
						new Vector3(
									SearchFirstX,
								SearchFirstY,
								   moveTileDepth),
							Quaternion.Euler(0f, -180f, 0f));
		}

		// Marks the start cell whether or not tiles are drawn, so it is part of the result of
		// every call, even after pruning.
		MoveObjectArrayString[SearchFirstX, SearchFirstY] = "true";

		if (CreatMoveTile == true) {
			// Runs only after pruning and the start-cell reset, so CreatRangeGuideTile sees the
			// final reachable set, once per marked cell, in "Move" mode.
			for (CMS_G_Y = 0; CMS_G_Y < tileMaxY; CMS_G_Y++) {
				for (CMS_G_X = 0; CMS_G_X < tileMaxX; CMS_G_X++) {
					if (MoveObjectArrayString [CMS_G_X, CMS_G_Y] == "true") {
                                           CreatRangeGuideTile (CMS_G_X, CMS_G_Y, "Move", false);
					}
				}
			}
		}

		//値を0代入
		CMST4x = 0;
		// These counters are static fields, so their values persist between calls unless zeroed
		// here.
		CMST4y = 0;
		EMT_1x = 0;
		EMT_1y = 0;
		EMT_2x = 0;
		EMT_2y = 0;
		EMT_3x = 0;
		EMT_3y = 0;
		CMS_G_Y = 0;
		CMS_G_X = 0;
	}
}

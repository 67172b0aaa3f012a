/*
 * Builds the highlighted target area for an action on the tile board, and draws the border of
 * scope areas. CreatTargetTile clears the previous target grid and grows a set of marked tiles
 * outward from a start tile, one step per range point, in a shape chosen by
 * CreatTargetTileRangeType. It then filters the marks by stage tile values, spawns marker prefabs
 * and range guides, and records matching tiles into TargetCheckGroup according to
 * OriginalItemUseFriend. Marks are the strings "true"/"false" in TargetObjectArrayString, spawned
 * objects sit in TargetObjectArray, and the loop counters are static fields shared by the whole
 * class. CreatScopeGuideTile reads ScopeObjectArrayString, which must already be filled, to decide
 * which sides of one scope tile get a border line.
 */
using System;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Besides its parameters, this reads static settings: range type, scope, attack type, prefab
	/// image index and hole size. When CreatTargetTileOk is false, only marks are computed: no
	/// prefab or guide is spawned, and the PLAYER branch records nothing. Because CTT_x, CTT_y and
	/// the other counters are static, any callee that writes them would disturb these loops.
	/// </summary>
	public static void CreatTargetTile(string TargetTileUseTo, int CreatTargetTileStartXTo, int CreatTargetTileStartYTo, int CreatTargetTileMETo, int CreatTargetTileRangeTo, bool CreatTargetTileOk)
	{
		MonoBehaviour.print(CreatTargetTileRangeType);
		RangeTileGuide = false;
		// Fresh grids on each call keep flags from an earlier call out of this expansion.
		TargetObjectArrayPlus = new bool[tileMaxX, tileMaxY];
		TargetObjectArrayBoolean = new bool[tileMaxX, tileMaxY];
		// Every mark is reset and every previously spawned target object destroyed before the new
		// area is built.
		for (CTT_x = 0; CTT_x < tileMaxX; CTT_x++)
		{
			for (CTT_y = 0; CTT_y < tileMaxY; CTT_y++)
			{
				TargetObjectArrayString[CTT_x, CTT_y] = "false";
				UnityEngine.Object.DestroyImmediate(TargetObjectArray[CTT_x, CTT_y]);
			}
		}
		// The body runs RangeTo + 1 times. The first pass only seeds the start tile, and each
		// later pass expands by one step. With RangeTo 2, passes run at 2 (seed), 1 and 0. A
		// negative RangeTo runs no pass, so the start tile is only marked at the end of the
		// method.
		for (TargetSearchFirst = true; 0 <= CreatTargetTileRangeTo; CreatTargetTileRangeTo--)
		{
			if (TargetSearchFirst == true)
			{
				TargetObjectArrayString[CreatTargetTileStartXTo, CreatTargetTileStartYTo] = "true";
				TargetSearchFirst = false;
				continue;
			}
			for (CTT_x1 = 0; CTT_x1 < tileMaxX; CTT_x1++)
			{
				for (CTT_y1 = 0; CTT_y1 < tileMaxY; CTT_y1++)
				{
					// Only tiles marked before this pass act as sources; unmarked or already
					// flagged neighbours are the only ones handed to creatTargetTile.
					if (TargetObjectArrayString[CTT_x1, CTT_y1] != "true")
					{
						continue;
					}
					int creatTargetTileRangeType = CreatTargetTileRangeType;
					// Type 2 grows up and down only from tiles in the start column, and left and
					// right only from tiles in the start row, so the area is a plus shape centred
					// on the start.
					if (creatTargetTileRangeType == 2)
					{
						if (CTT_y1 < tileMaxY - 1 && CTT_x1 == CreatTargetTileStartXTo)
						{
							target_UpX = CTT_x1;
							target_UpY = CTT_y1 + 1;
							if (TargetObjectArrayString[target_UpX, target_UpY] != "true" && !TargetObjectArrayBoolean[target_UpX, target_UpY])
							{
								creatTargetTile(target_UpX, target_UpY);
							}
						}
						if (CTT_y1 > 0 && CTT_x1 == CreatTargetTileStartXTo)
						{
							target_DownX = CTT_x1;
							target_DownY = CTT_y1 - 1;
							if (TargetObjectArrayString[target_DownX, target_DownY] != "true" && !TargetObjectArrayBoolean[target_DownX, target_DownY])
							{
								creatTargetTile(target_DownX, target_DownY);
							}
						}
						if (CTT_x1 > 0 && CTT_y1 == CreatTargetTileStartYTo)
						{
							target_LeftX = CTT_x1 - 1;
							target_LeftY = CTT_y1;
							if (TargetObjectArrayString[target_LeftX, target_LeftY] != "true" && !TargetObjectArrayBoolean[target_LeftX, target_LeftY])
							{
								creatTargetTile(target_LeftX, target_LeftY);
							}
						}
						if (CTT_x1 < tileMaxX - 1 && CTT_y1 == CreatTargetTileStartYTo)
						{
							target_RightX = CTT_x1 + 1;
							target_RightY = CTT_y1;
							if (TargetObjectArrayString[target_RightX, target_RightY] != "true" && !TargetObjectArrayBoolean[target_RightX, target_RightY])
							{
								creatTargetTile(target_RightX, target_RightY);
							}
						}
					}
					else
					{
						// Type 1 adds the four diagonal neighbours and then falls through to the
						// orthogonal block below, giving all eight neighbours per pass (a square).
						// Type 0 skips the diagonals and gets only the four orthogonal ones (a
						// diamond). Any type other than 0, 1 or 2 adds nothing, leaving just the
						// start tile.
						if (creatTargetTileRangeType == 1)
						{
							// Here the target_Up, Down, Left and Right pairs hold diagonals:
							// up-right, down-left, up-left and down-right.
							if (CTT_y1 < tileMaxY - 1 && CTT_x1 < tileMaxX - 1)
							{
								target_UpX = CTT_x1 + 1;
								target_UpY = CTT_y1 + 1;
								if (TargetObjectArrayString[target_UpX, target_UpY] != "true" && !TargetObjectArrayBoolean[target_UpX, target_UpY])
								{
									creatTargetTile(target_UpX, target_UpY);
								}
							}
							if (CTT_y1 > 0 && CTT_x1 > 0)
							{
								target_DownX = CTT_x1 - 1;
								target_DownY = CTT_y1 - 1;
								if (TargetObjectArrayString[target_DownX, target_DownY] != "true" && !TargetObjectArrayBoolean[target_DownX, target_DownY])
								{
									creatTargetTile(target_DownX, target_DownY);
								}
							}
							if (CTT_x1 > 0 && CTT_y1 < tileMaxY - 1)
							{
								target_LeftX = CTT_x1 - 1;
								target_LeftY = CTT_y1 + 1;
								if (TargetObjectArrayString[target_LeftX, target_LeftY] != "true" && !TargetObjectArrayBoolean[target_LeftX, target_LeftY])
								{
									creatTargetTile(target_LeftX, target_LeftY);
								}
							}
							if (CTT_x1 < tileMaxX - 1 && CTT_y1 > 0)
							{
								target_RightX = CTT_x1 + 1;
								target_RightY = CTT_y1 - 1;
								if (TargetObjectArrayString[target_RightX, target_RightY] != "true" && !TargetObjectArrayBoolean[target_RightX, target_RightY])
								{
									creatTargetTile(target_RightX, target_RightY);
								}
							}
						}
						else if (creatTargetTileRangeType != 0)
						{
							continue;
						}
						// Each bounds check keeps the neighbour within 0..tileMaxX-1 and
						// 0..tileMaxY-1 before the arrays are indexed.
						if (CTT_y1 < tileMaxY - 1)
						{
							target_UpX = CTT_x1;
							target_UpY = CTT_y1 + 1;
							if (TargetObjectArrayString[target_UpX, target_UpY] != "true" && !TargetObjectArrayBoolean[target_UpX, target_UpY])
							{
								creatTargetTile(target_UpX, target_UpY);
							}
						}
						if (CTT_y1 > 0)
						{
							target_DownX = CTT_x1;
							target_DownY = CTT_y1 - 1;
							if (TargetObjectArrayString[target_DownX, target_DownY] != "true" && !TargetObjectArrayBoolean[target_DownX, target_DownY])
							{
								creatTargetTile(target_DownX, target_DownY);
							}
						}
						if (CTT_x1 > 0)
						{
							target_LeftX = CTT_x1 - 1;
							target_LeftY = CTT_y1;
							if (TargetObjectArrayString[target_LeftX, target_LeftY] != "true" && !TargetObjectArrayBoolean[target_LeftX, target_LeftY])
							{
								creatTargetTile(target_LeftX, target_LeftY);
							}
						}
						if (CTT_x1 < tileMaxX - 1)
						{
							target_RightX = CTT_x1 + 1;
							target_RightY = CTT_y1;
							if (TargetObjectArrayString[target_RightX, target_RightY] != "true" && !TargetObjectArrayBoolean[target_RightX, target_RightY])
							{
								creatTargetTile(target_RightX, target_RightY);
							}
						}
					}
				}
			}
			// Promotion to "true" happens after the full scan, not inside it. The string grid read
			// during a scan therefore holds only the tiles marked before that pass.
			for (CTT_x2 = 0; CTT_x2 < tileMaxX; CTT_x2++)
			{
				for (CTT_y2 = 0; CTT_y2 < tileMaxY; CTT_y2++)
				{
					if (TargetObjectArrayBoolean[CTT_x2, CTT_y2] == true)
					{
						TargetObjectArrayString[CTT_x2, CTT_y2] = "true";
					}
				}
			}
		}
		// With no scope and METo 1, the caster's own tile is unmarked before prefabs are spawned.
		if (CreatTargetTileScope <= 0 && CreatTargetTileMETo == 1)
		{
			TargetObjectArrayString[CreatTargetTileStartXTo, CreatTargetTileStartYTo] = "false";
		}
		for (CTT_x = 0; CTT_x < tileMaxX; CTT_x++)
		{
			for (CTT_y = 0; CTT_y < tileMaxY; CTT_y++)
			{
				// StageTileSetArray stores rows top-down while y counts upward, so the row is
				// flipped. With tileMaxX 8 and tileMaxY 6, tile (2,0) maps to 5*8+2 = 42.
				target_tileSet = (tileMaxY - CTT_y - 1) * tileMaxX + CTT_x;
				// Attack type 1 cannot target tiles whose stage value is 8.
				if (CreatTargetTileAttackType == 1 && StageTileSetArray[target_tileSet] == 8)
				{
					TargetObjectArrayString[CTT_x, CTT_y] = "false";
				}
				// A marker prefab named by CreatTargetTileImageArray is spawned only on marked
				// tiles that hold no object yet. The -180 degree Y rotation matches every other
				// spawn in this file.
				if (CreatTargetTileOk == true && TargetObjectArrayString[CTT_x, CTT_y] == "true" && TargetObjectArray[CTT_x, CTT_y] == null)
				{
					TargetObjectArray[CTT_x, CTT_y] = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_" + CreatTargetTileImageArray, typeof(GameObject)), new Vector3(CTT_x, CTT_y, TargetTileDepth), Quaternion.Euler(0f, -180f, 0f)) as GameObject);
				}
			}
		}
		// The start tile is re-marked after spawning. An excluded caster tile thus gets no prefab
		// here, but still takes part in the guide and recording passes below.
		TargetObjectArrayString[CreatTargetTileStartXTo, CreatTargetTileStartYTo] = "true";
		// Runs after the start tile is re-marked and before the guide pass reads the marks.
		if (CreatTargetTileRangeHole > 0)
		{
			EraseTargetTileHole(CreatTargetTileRangeHole, CreatTargetTileStartXTo, CreatTargetTileStartYTo);
		}
		if (CreatTargetTileOk == true)
		{
			for (CTT_x = 0; CTT_x < tileMaxX; CTT_x++)
			{
				for (CTT_y = 0; CTT_y < tileMaxY; CTT_y++)
				{
					if (TargetObjectArrayString[CTT_x, CTT_y] == "true")
					{
						CreatRangeGuideTile(CTT_x, CTT_y, "Range", false);
					}
				}
			}
		}
		// Without scope, objects on tiles with stage value 8 or 9 are removed, but their marks
		// stay "true" for the passes below.
		if (CreatTargetTileScope <= 0)
		{
			for (CTT_x = 0; CTT_x < tileMaxX; CTT_x++)
			{
				for (CTT_y = 0; CTT_y < tileMaxY; CTT_y++)
				{
					target_tileSet = (tileMaxY - CTT_y - 1) * tileMaxX + CTT_x;
					if ((StageTileSetArray[target_tileSet] == 8 || StageTileSetArray[target_tileSet] == 9) && TargetObjectArray[CTT_x, CTT_y] != null)
					{
						UnityEngine.Object.DestroyImmediate(TargetObjectArray[CTT_x, CTT_y]);
					}
				}
			}
		}
		if (TargetTileUseTo == "PLAYER")
		{
			if (CreatTargetTileOk == true)
			{
				// Each TargetCheckGroup row holds the stage value, the parsed character id, x and
				// y. CTT_Count ends as the number of rows written.
				CTT_Count = 0;
				for (CTT_x = 0; CTT_x < tileMaxX; CTT_x++)
				{
					for (CTT_y = 0; CTT_y < tileMaxY; CTT_y++)
					{
						target_tileSet = (tileMaxY - CTT_y - 1) * tileMaxX + CTT_x;
						string originalItemUseFriend = OriginalItemUseFriend;
						// "All" records marked tiles whose stage value is 2, 3 or 4.
						if (originalItemUseFriend == "All")
						{
							if (TargetObjectArrayString[CTT_x, CTT_y] != "true")
							{
								continue;
							}
							if (StageTileSetArray[target_tileSet] == 2 || StageTileSetArray[target_tileSet] == 3 || StageTileSetArray[target_tileSet] == 4)
							{
								if (CreatTargetTileScope <= 0)
								{
									UnityEngine.Object.DestroyImmediate(TargetObjectArray[CTT_x, CTT_y]);
									// Without scope, the generic marker is swapped for prefab 1
									// plus a guide of the current use type.
									TargetObjectArray[CTT_x, CTT_y] = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_1", typeof(GameObject)), new Vector3(CTT_x, CTT_y, TargetTileDepth), Quaternion.Euler(0f, -180f, 0f)) as GameObject);
									CreatRangeGuideTile(CTT_x, CTT_y, OriginalItemUseFriend, true);
								}
								TargetCheckGroup[CTT_Count, 0] = StageTileSetArray[target_tileSet];
								// int.Parse throws a FormatException if the character cell text is
								// not a number.
								TargetCheckGroup[CTT_Count, 1] = int.Parse(StageTileCharArray[CTT_x, CTT_y]);
								TargetCheckGroup[CTT_Count, 2] = CTT_x;
								TargetCheckGroup[CTT_Count, 3] = CTT_y;
								CTT_Count++;
							}
						}
						else if (originalItemUseFriend == "Friend")
						{
							if (TargetObjectArrayString[CTT_x, CTT_y] != "true")
							{
								continue;
							}
							// "Friend" records only stage values 2 and 4.
							if (StageTileSetArray[target_tileSet] == 2 || StageTileSetArray[target_tileSet] == 4)
							{
								if (CreatTargetTileScope <= 0)
								{
									UnityEngine.Object.DestroyImmediate(TargetObjectArray[CTT_x, CTT_y]);
									// In the hero phase with the enemy button, the prefab and
									// guide colours are swapped: prefab 1 with an "Enemy" guide
									// instead of prefab 0 with a "Friend" guide.
									if (TurnPhase == "hero" && PlayerButtonType == "enemy")
									{
										TargetObjectArray[CTT_x, CTT_y] = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_1", typeof(GameObject)), new Vector3(CTT_x, CTT_y, TargetTileDepth), Quaternion.Euler(0f, -180f, 0f)) as GameObject);
										CreatRangeGuideTile(CTT_x, CTT_y, "Enemy", true);
									}
									else
									{
										TargetObjectArray[CTT_x, CTT_y] = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_0", typeof(GameObject)), new Vector3(CTT_x, CTT_y, TargetTileDepth), Quaternion.Euler(0f, -180f, 0f)) as GameObject);
										CreatRangeGuideTile(CTT_x, CTT_y, OriginalItemUseFriend, true);
									}
								}
								TargetCheckGroup[CTT_Count, 0] = StageTileSetArray[target_tileSet];
								TargetCheckGroup[CTT_Count, 1] = int.Parse(StageTileCharArray[CTT_x, CTT_y]);
								TargetCheckGroup[CTT_Count, 2] = CTT_x;
								TargetCheckGroup[CTT_Count, 3] = CTT_y;
								CTT_Count++;
							}
						}
						else if (originalItemUseFriend == "Enemy")
						{
							// "Enemy" records only stage value 3, with the same swap mirrored:
							// prefab 0 with a "Friend" guide in the hero phase with the enemy
							// button.
							if (TargetObjectArrayString[CTT_x, CTT_y] == "true" && StageTileSetArray[target_tileSet] == 3)
							{
								if (CreatTargetTileScope <= 0)
								{
									UnityEngine.Object.DestroyImmediate(TargetObjectArray[CTT_x, CTT_y]);
									if (TurnPhase == "hero" && PlayerButtonType == "enemy")
									{
										TargetObjectArray[CTT_x, CTT_y] = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_0", typeof(GameObject)), new Vector3(CTT_x, CTT_y, TargetTileDepth), Quaternion.Euler(0f, -180f, 0f)) as GameObject);
										CreatRangeGuideTile(CTT_x, CTT_y, "Friend", true);
									}
									else
									{
										TargetObjectArray[CTT_x, CTT_y] = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_1", typeof(GameObject)), new Vector3(CTT_x, CTT_y, TargetTileDepth), Quaternion.Euler(0f, -180f, 0f)) as GameObject);
										CreatRangeGuideTile(CTT_x, CTT_y, OriginalItemUseFriend, true);
									}
								}
								TargetCheckGroup[CTT_Count, 0] = StageTileSetArray[target_tileSet];
								TargetCheckGroup[CTT_Count, 1] = int.Parse(StageTileCharArray[CTT_x, CTT_y]);
								TargetCheckGroup[CTT_Count, 2] = CTT_x;
								TargetCheckGroup[CTT_Count, 3] = CTT_y;
								CTT_Count++;
							}
						}
						else if (originalItemUseFriend == "None")
						{
							// "None" clears objects on marked tiles whose stage value is not 1,
							// when there is no scope, and records marked value-1 tiles.
							if (TargetObjectArrayString[CTT_x, CTT_y] == "true" && StageTileSetArray[target_tileSet] != 1)
							{
								if (CreatTargetTileScope <= 0)
								{
									UnityEngine.Object.DestroyImmediate(TargetObjectArray[CTT_x, CTT_y]);
								}
							}
							else if (TargetObjectArrayString[CTT_x, CTT_y] == "true" && StageTileSetArray[target_tileSet] == 1)
							{
								TargetCheckGroup[CTT_Count, 0] = StageTileSetArray[target_tileSet];
								// -1 stands in place of a character id, since no character is
								// parsed for value-1 tiles.
								TargetCheckGroup[CTT_Count, 1] = -1;
								TargetCheckGroup[CTT_Count, 2] = CTT_x;
								TargetCheckGroup[CTT_Count, 3] = CTT_y;
								CTT_Count++;
							}
						}
					}
				}
			}
		}
		else
		{
			// Other callers scan row by row (y outer), so recorded rows come out ordered by y,
			// then x. Rows are appended at the current CTT_Count.
			for (CTT_y = 0; CTT_y < tileMaxY; CTT_y++)
			{
				for (CTT_x = 0; CTT_x < tileMaxX; CTT_x++)
				{
					target_tileSet = (tileMaxY - CTT_y - 1) * tileMaxX + CTT_x;
					string originalItemUseFriend2 = OriginalItemUseFriend;
					// Only the "None" use type does anything on this path.
					if (!(originalItemUseFriend2 == "None"))
					{
						continue;
					}
					// Marked tiles with stage value 2, 3 or 4 lose their object when there is no
					// scope. Marked value-1 tiles are recorded with -1, and all other tiles are
					// left untouched.
					if (TargetObjectArrayString[CTT_x, CTT_y] != "true" || (StageTileSetArray[target_tileSet] != 2 && StageTileSetArray[target_tileSet] != 4 && StageTileSetArray[target_tileSet] != 3))
					{
						if (TargetObjectArrayString[CTT_x, CTT_y] == "true" && StageTileSetArray[target_tileSet] == 1)
						{
							TargetCheckGroup[CTT_Count, 0] = StageTileSetArray[target_tileSet];
							TargetCheckGroup[CTT_Count, 1] = -1;
							TargetCheckGroup[CTT_Count, 2] = CTT_x;
							TargetCheckGroup[CTT_Count, 3] = CTT_y;
							CTT_Count++;
						}
					}
					else if (CreatTargetTileScope <= 0 && TargetObjectArray[CTT_x, CTT_y] != null)
					{
						UnityEngine.Object.DestroyImmediate(TargetObjectArray[CTT_x, CTT_y]);
					}
				}
			}
		}
		// Leaves the seed flag true, matching the loop initializer for the next call.
		TargetSearchFirst = true;
	}

	/// <summary>
	/// Spawns one scope guide tile at (X, Y) and sets which of its four sides border tiles outside
	/// the scope. ScopeObjectArrayString must already mark the whole scope area.
	/// </summary>
	public static void CreatScopeGuideTile(int RangeScopeTile_X, int RangeScopeTile_Y, string RangeScopeType)
	{
		ScopeTileGuide = true;
		string rangeScopeType = RangeScopeType;
		// "Scope4" gives red and "Scope3" blue. Any other type keeps whatever ScopeGuideColor an
		// earlier call left.
		if (!(rangeScopeType == "Scope4"))
		{
			if (rangeScopeType == "Scope3")
			{
				ScopeGuideColor = "Blue";
			}
		}
		else
		{
			ScopeGuideColor = "Red";
		}
		// The guide sits 0.01 below ScopeTileDepth on z, keeping it on a separate layer from the
		// scope tiles.
		ScopeGuideObjectArray[RangeScopeTile_X, RangeScopeTile_Y] = (UnityEngine.Object.Instantiate(Resources.Load("Prefab/E_Tiles/Scope_GuideTile/Scope_GuideTile", typeof(GameObject)), new Vector3(RangeScopeTile_X, RangeScopeTile_Y, ScopeTileDepth - 0.01f), Quaternion.Euler(0f, -180f, 0f)) as GameObject);
		ScopeGuideTileScript = (ScopeTileGuide)ScopeGuideObjectArray[RangeScopeTile_X, RangeScopeTile_Y].transform.gameObject.GetComponent("ScopeTileGuide");
		ScopeGuideTileScript.Color = ScopeGuideColor;
		ScopeGuideTileScript.Draw_Scope_Line_Count = 0;
		ScopeGuideTileScript.Draw_Scope_Line = new bool[4];
		// Side 0 is +y, 1 is +x, 2 is -y and 3 is -x. A side is drawn when its neighbour is off
		// the board or not marked "true". For example, a tile at x 0 with an unmarked tile below
		// it gets sides 2 and 3, so the count is 2.
		if (RangeScopeTile_Y == tileMaxY - 1 || (RangeScopeTile_Y + 1 < tileMaxY && ScopeObjectArrayString[RangeScopeTile_X, RangeScopeTile_Y + 1] != "true"))
		{
			ScopeGuideTileScript.Draw_Scope_Line[0] = true;
			ScopeGuideTileScript.Draw_Scope_Line_Count++;
		}
		if (RangeScopeTile_X == tileMaxX - 1 || (RangeScopeTile_X + 1 < tileMaxX && ScopeObjectArrayString[RangeScopeTile_X + 1, RangeScopeTile_Y] != "true"))
		{
			ScopeGuideTileScript.Draw_Scope_Line_Count++;
			ScopeGuideTileScript.Draw_Scope_Line[1] = true;
		}
		if (RangeScopeTile_Y == 0 || (RangeScopeTile_Y > 0 && ScopeObjectArrayString[RangeScopeTile_X, RangeScopeTile_Y - 1] != "true"))
		{
			ScopeGuideTileScript.Draw_Scope_Line[2] = true;
			ScopeGuideTileScript.Draw_Scope_Line_Count++;
		}
		if (RangeScopeTile_X == 0 || (RangeScopeTile_X > 0 && ScopeObjectArrayString[RangeScopeTile_X - 1, RangeScopeTile_Y] != "true"))
		{
			ScopeGuideTileScript.Draw_Scope_Line_Count++;
			ScopeGuideTileScript.Draw_Scope_Line[3] = true;
		}
		// A tile surrounded on all four sides by scope tiles needs no line and is destroyed. Unity
		// defers Destroy to the end of the frame, so the script reference stays usable for the
		// Data_Cal write below.
		if (ScopeGuideTileScript.Draw_Scope_Line_Count == 0)
		{
			UnityEngine.Object.Destroy(ScopeGuideObjectArray[RangeScopeTile_X, RangeScopeTile_Y]);
		}
		else
		{
			ScopeGuideObjectArray[RangeScopeTile_X, RangeScopeTile_Y].SetActive(true);
		}
		ScopeGuideTileScript.Data_Cal = true;
	}
}

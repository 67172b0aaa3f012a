/*
 * Drives a selected unit's move on a tile grid, restores a hero to its pre-move tile, refreshes
 * the left and right face panels' HP/MP bars, and works out how far a push shifts a unit. The grid
 * is a flat StageTileSetArray read as rows from the top, so each (x, y) maps to index (tileMaxY -
 * y - 1) * tileMaxX + x, while StageTileCharArray is indexed directly by [x, y]. Hero rows in
 * StageHeroArray hold the current position and direction in columns 36–38 and a backup copy in
 * 42–44. GUI__DirectionOkButton advances through MoveOkPhase on repeated calls, and
 * GUI__MoveReturnButton swaps the hero back using that backup. Push_Move writes its result into
 * shared fields (Push_Move_On, Push_Position_X/Y, Push_MoveInt, Push_DamageCal) for other code to
 * read.
 */
using System;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Runs one step of the move-confirm sequence chosen by MoveOkPhase ("Start", "Move_Go",
	/// "Item_Insert_Aniamtion", "JumpWait", "End"); most steps either set the next phase or clear
	/// it to null, and "JumpWait" stays put until its timer expires, so the method has to be called
	/// again for each step.
	/// </summary>
	public virtual void GUI__DirectionOkButton()
	{
		// pasted is always true, so every "== pasted" test below just checks that the other flag
		// is true.
		bool pasted;
		pasted = true;
		string _switch285;
		_switch285 = MoveOkPhase;
		if (_switch285 == "Start")
		{
			FirstClik = null;
			StaticDataSheet.Insert_Touch_Ok = false;
			StaticData.CharacterMoveAnimation_End = false;
			Move_Get_Item = null;
			CharacterState_MoveScript = (CharacterState)StageHeroImgArray[ClickHeroCheckInt].transform.gameObject.GetComponent("CharacterState");
			// Flat grid index of the target tile, with y flipped; for example, with tileMaxX 10,
			// tileMaxY 8 and target (3, 2), it is (8 - 2 - 1) * 10 + 3 = 53. Move_Go reuses this
			// value.
			Move_tileSet = (tileMaxY - MoveTargetY - 1) * tileMaxX + MoveTargetX;
			// Confirming on the hero's own tile is a "stay" rather than a move: the facing is
			// settled, input is re-enabled and the phase is cleared without moving.
			if (ClickX == MoveTargetX && ClickY == MoveTargetY)
			{
				print("move false");
				// A negative DirectionBackup means no new facing was picked, so the live direction
				// column 44 is reset from column 38; otherwise the picked facing is applied to
				// both the sprite and column 44.
				if (DirectionBackup < 0)
				{
					StageHeroArray[ClickHeroCheckInt, 44] = StageHeroArray[ClickHeroCheckInt, 38];
				}
				else
				{
					CharacterState_MoveScript.in_direction = DirectionBackup;
					StageHeroArray[ClickHeroCheckInt, 44] = DirectionBackup.ToString();
				}
				DirectionBackup = -1;
				GameButtonClear();
				StaticData.CharacterMoveAnimation_End = true;
				StaticDataSheet.Insert_Touch_Ok = true;
				if (AutoSkillAction_On == pasted)
				{
					Character_Auto_Action = "Auto_Skill";
				}
				else
				{
					ClearMoveObjectArray();
					MoveButton_OnOff = false;
					MoveButton_Setting();
					HeroMenualSelect_InGame(ClickHeroCheckInt, false);
				}
				MoveOkPhase = null;
				GUI__DirectionOkButton_On = false;
			}
			else
			{
				print("move true");
				// An actual move defers all work to the next call, which runs the "Move_Go" step.
				MoveOkPhase = "Move_Go";
			}
		}
		else if (_switch285 == "Move_Go")
		{
			// Applies the facing picked during selection before the walk starts.
			if (DirectionBackup >= 0)
			{
				CharacterState_MoveScript.in_direction = DirectionBackup;
			}
			CharacterDummyCenter(MoveStartX, MoveStartY);
			print(StageTileSetArray[Move_tileSet]);
			// Tile code 5 makes the code look up an item in StageItemArray at the target
			// coordinates (columns 3 and 4).
			if (StageTileSetArray[Move_tileSet] == 5)
			{
				// Scans every item slot, counting stage items plus enemy drops, without breaking
				// early, so if several slots match the target tile the last one wins; rows with
				// null coordinates are skipped before int.Parse.
				for (Item_Insert_i = 0; Item_Insert_i < StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max; Item_Insert_i++)
				{
					if (StageItemArray[Item_Insert_i, 3] != null && StageItemArray[Item_Insert_i, 4] != null && MoveTargetX == int.Parse(StageItemArray[Item_Insert_i, 3]) && MoveTargetY == int.Parse(StageItemArray[Item_Insert_i, 4]))
					{
						Item_InsertArrayInt = Item_Insert_i;
						Item_InsertOriginal = StageItemArray[Item_Insert_i, 0];
						Item_ArrayType = StageItemArray[Item_Insert_i, 1];
						Item_InsertCount = int.Parse(StageItemArray[Item_Insert_i, 2]);
						Item_InsertGold = int.Parse(StageItemArray[Item_Insert_i, 5]);
						Item_InsertTargetX = int.Parse(StageItemArray[Item_Insert_i, 3]);
						Item_InsertTargetY = int.Parse(StageItemArray[Item_Insert_i, 4]);
					}
				}
				if (AutoSkillAction_On == pasted)
				{
					// In auto mode the item is only recorded as a "100:type:item:count" string,
					// with "Data" removed from the type name, instead of being inserted now.
					Move_Get_Item = "100:" + Item_ArrayType.Replace("Data", string.Empty) + ":" + Item_InsertOriginal + ":" + Item_InsertCount;
				}
				else
				{
					StaticFunction.ItemInsertOk(Item_InsertOriginal, Item_ArrayType, Item_InsertCount, Item_InsertGold, -1, false, false);
				}
				// ItemInsert_On records whether this move landed on an item tile; the "End" step
				// reads it to choose between the item and non-item outcomes.
				StaticData.ItemInsert_On = true;
			}
			else
			{
				StaticData.ItemInsert_On = false;
			}
			// Moving a hero whose column 68 is "true" onto a tile coded 10–13 meets a
			// "Move_Hero_Exit_Tile" victory condition; the flag is checked again in the "End"
			// step.
			if (StageVictoryQual[0] == "Move_Hero_Exit_Tile" && StageHeroArray[ClickHeroCheckInt, 68] == "true" && StageTileSetArray[Move_tileSet] >= 10 && StageTileSetArray[Move_tileSet] <= 13)
			{
				Victory_On = true;
			}
			CameraCenter(MoveStartX, MoveStartY);
			ClickHeroMoveCheckInt = ClickHeroCheckInt;
			// The phase is cleared before either move call. With FASTGAME "1" the unit is placed
			// without the walk animation; otherwise the animated move runs.
			if (StaticData.FASTGAME == "1")
			{
				MoveOkPhase = null;
				CharacterSkipMove(2, ClickHeroCheckInt, MoveTargetX, MoveTargetY);
			}
			else
			{
				MoveOkPhase = null;
				CharacterMove_Update(2, ClickHeroCheckInt, MoveTargetX, MoveTargetY);
			}
		}
		else if (_switch285 == "Item_Insert_Aniamtion")
		{
			// Copies the current position and direction (36–38) over the backup (42–44), so after
			// picking up an item the move can no longer be undone, then starts the item-get jump
			// on the character.
			StageHeroArray[ClickHeroCheckInt, 42] = StageHeroArray[ClickHeroCheckInt, 36];
			StageHeroArray[ClickHeroCheckInt, 43] = StageHeroArray[ClickHeroCheckInt, 37];
			StageHeroArray[ClickHeroCheckInt, 44] = StageHeroArray[ClickHeroCheckInt, 38];
			StageHeroArray[ClickHeroCheckInt, 39] = "false";
			StageHeroArray[ClickHeroCheckInt, 41] = "false";
			CharacterState_MoveScript.GameEmotionSelect = "GameItemInsert!";
			CharacterState_MoveScript.GameJump_Sound = true;
			CharacterState_MoveScript.Jump_X_BackUp = MoveTargetX;
			CharacterState_MoveScript.Jump_Y_BackUp = MoveTargetY;
			CharacterState_MoveScript.JumpStep = 0;
			CharacterState_MoveScript.Jump_WalkEnd = true;
			CharacterState_MoveScript.CharacterJump = true;
			CharacterState_MoveScript.CharacterAnimation_On = true;
			// Sets the jump to last one second; "JumpWait" compares this time against Time.time on
			// each later call.
			MoveOkPhase_Wait = Time.time + 1;
			MoveOkPhase = "JumpWait";
		}
		else if (_switch285 == "JumpWait")
		{
			// Until one second has passed this branch does nothing and the phase stays "JumpWait".
			// After that it plays the item sound, opens the item-get message and hands it the
			// type, item and count taken from the Move_Go scan.
			if (MoveOkPhase_Wait < Time.time)
			{
				StaticFunction.BGSClipSound(StaticSoundData.ItemGet_ClipSound);
				StaticData.Item_View_Get = true;
				StaticData.Touch_Message_Canvas = Instantiate((GameObject)Resources.Load("Prefab/UI/SystemGroup/ItemGet_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
				StaticData.Touch_Message_Canvas.SetActive(true);
				ItemGetMessage.Get_Item_Type = Item_ArrayType;
				ItemGetMessage.Get_Item_Data = Item_InsertOriginal;
				ItemGetMessage.Get_Item_Count = Item_InsertCount.ToString();
				MoveOkPhase = null;
			}
		}
		else if (_switch285 == "End")
		{
			// Final step after the move: closes the direction button and resets the move/skill
			// drag state before deciding what the hero does next.
			MoveOkPhase = null;
			GUI__DirectionOkButton_On = false;
			MoveSkillEXPDragSetting("Move_Off");
			// In auto mode the move is committed at once by copying 36–38 over 42–44 and clearing
			// flags 39 and 41.
			if (AutoSkillAction_On == pasted)
			{
				StageHeroArray[ClickHeroCheckInt, 42] = StageHeroArray[ClickHeroCheckInt, 36];
				StageHeroArray[ClickHeroCheckInt, 43] = StageHeroArray[ClickHeroCheckInt, 37];
				StageHeroArray[ClickHeroCheckInt, 44] = StageHeroArray[ClickHeroCheckInt, 38];
				StageHeroArray[ClickHeroCheckInt, 39] = "false";
				StageHeroArray[ClickHeroCheckInt, 41] = "false";
			}
			else
			{
				MoveButton_OnOff = false;
				MoveButton_Setting();
				StaticDataSheet.CameraTouch = true;
				// The keep-acting path applies only when hero columns 40 and 64 are both "true";
				// otherwise the move is committed and control moves on through
				// AliveCharacterSearch, unless a victory was flagged.
				if (StageHeroArray[ClickHeroCheckInt, 40] == "true" && StageHeroArray[ClickHeroCheckInt, 64] == "true")
				{
					// Without an item pickup, column 39 is set to "return" and 42–44 are left
					// alone, so the pre-move backup stays available to GUI__MoveReturnButton. An
					// item move clears flags 39 and 41 instead.
					if (!StaticData.ItemInsert_On)
					{
						StageHeroArray[ClickHeroCheckInt, 39] = "return";
						CharacterWACal("hero", ClickHeroCheckInt);
						if (!Victory_On)
						{
							HeroMenualSelect_InGame(ClickHeroCheckInt, true);
						}
						else
						{
							VictoryDefeat();
						}
					}
					else
					{
						StageHeroArray[ClickHeroCheckInt, 39] = "false";
						StageHeroArray[ClickHeroCheckInt, 41] = "false";
						HeroMenualSelect_InGame(ClickHeroCheckInt, true);
					}
				}
				else
				{
					StageHeroArray[ClickHeroCheckInt, 42] = StageHeroArray[ClickHeroCheckInt, 36];
					StageHeroArray[ClickHeroCheckInt, 43] = StageHeroArray[ClickHeroCheckInt, 37];
					StageHeroArray[ClickHeroCheckInt, 44] = StageHeroArray[ClickHeroCheckInt, 38];
					StageHeroArray[ClickHeroCheckInt, 39] = "false";
					StageHeroArray[ClickHeroCheckInt, 41] = "false";
					CharacterWACal("hero", ClickHeroCheckInt);
					if (!Victory_On)
					{
						AliveCharacterSearch();
					}
					else
					{
						VictoryDefeat();
					}
				}
			}
			// Help message 3 is drawn only while its ViewHelpMessage entry reads "false" and
			// UseHelpMessage is 0.
			if (StaticFunction.ViewHelpMessage[3] == "false" && StaticData.UseHelpMessage == 0)
			{
				StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
				StaticFunction.Draw_HelpMessage_On(3, true);
			}
		}
	}

	/// <summary>
	/// Undoes the selected hero's last move by swapping it from its current tile (36, 37) back to
	/// the backup tile (42, 43). The swap happens only when that backup tile's code is 1; otherwise
	/// a message box is shown. Nothing happens while SkillButton_On is set.
	/// </summary>
	public static void GUI__MoveReturnButton()
	{
		if (!SkillButton_On)
		{
			MoveButton_OnOff = false;
			Skill_Bar_Script.Data_Start = true;
			// Flat index of the backup tile, using the same y-flipped row layout as the move code.
			MoveReturn_tileSet = (tileMaxY - int.Parse(StageHeroArray[ClickHeroCheckInt, 43]) - 1) * tileMaxX + int.Parse(StageHeroArray[ClickHeroCheckInt, 42]);
			// The swap marks the backup tile 2 and the vacated tile 1, so the grid codes follow
			// the hero. The StageTileCharArray occupancy and the sprite position are moved to
			// match.
			if (StageTileSetArray[MoveReturn_tileSet] == 1)
			{
				StageTileSetArray[MoveReturn_tileSet] = 2;
				MoveReturn_tileSet = (tileMaxY - int.Parse(StageHeroArray[ClickHeroCheckInt, 37]) - 1) * tileMaxX + int.Parse(StageHeroArray[ClickHeroCheckInt, 36]);
				StageTileSetArray[MoveReturn_tileSet] = 1;
				StageHeroImgArray[ClickHeroCheckInt].transform.position = new Vector3(int.Parse(StageHeroArray[ClickHeroCheckInt, 42]), int.Parse(StageHeroArray[ClickHeroCheckInt, 43]), StaticData.characterDepth);
				CameraCenter(int.Parse(StageHeroArray[ClickHeroCheckInt, 42]), int.Parse(StageHeroArray[ClickHeroCheckInt, 43]));
				Move_CharacterStateScript = (CharacterState)StageHeroImgArray[ClickHeroCheckInt].transform.gameObject.GetComponent("CharacterState");
				Move_CharacterStateScript.in_direction = int.Parse(StageHeroArray[ClickHeroCheckInt, 44]);
				StageTileCharArray[int.Parse(StageHeroArray[ClickHeroCheckInt, 42]), int.Parse(StageHeroArray[ClickHeroCheckInt, 43])] = ClickHeroCheckInt.ToString();
				StageTileCharArray[int.Parse(StageHeroArray[ClickHeroCheckInt, 36]), int.Parse(StageHeroArray[ClickHeroCheckInt, 37])] = null;
				// After the swap the backup becomes the current position and direction, and column
				// 39 is set to "true".
				StageHeroArray[ClickHeroCheckInt, 36] = StageHeroArray[ClickHeroCheckInt, 42];
				StageHeroArray[ClickHeroCheckInt, 37] = StageHeroArray[ClickHeroCheckInt, 43];
				StageHeroArray[ClickHeroCheckInt, 38] = StageHeroArray[ClickHeroCheckInt, 44];
				StageHeroArray[ClickHeroCheckInt, 39] = "true";
				HeroMenualSelect_InGame(ClickHeroCheckInt, true);
			}
			else
			{
				// If the backup tile is not code 1, the hero stays put: message 4 is shown and
				// camera touch is disabled while the box is open.
				StaticFunction.UI_MessageBox = true;
				StaticData.Touch_Message_Canvas = Instantiate((GameObject)Resources.Load("Prefab/UI/Game/Message_0" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
				StaticData.Touch_Message_Canvas.SetActive(true);
				StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[4];
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				StaticDataSheet.CameraTouch = false;
			}
		}
	}

	/// <summary>
	/// Starts the HP recalculation on the unit's CharacterState, then fills the "Left" or "Right"
	/// face panel with HP and MP ratios and "current / max" text. The unit type may be given as a
	/// code or a word: "2"/"hero", "4"/"friend", "3"/"enemy". Any other Bar_CalculationTarget only
	/// starts the recalculation.
	/// </summary>
	public virtual void HP_MP_Bar_Calculation(string Bar_CalculationTarget, string Bar_CalculationArrayType, int Bar_CalculationCheckInt)
	{
		string _switch286;
		_switch286 = Bar_CalculationArrayType;
		if (_switch286 == "2" || _switch286 == "hero")
		{
			// The Unity object truth test skips units whose image object is missing or destroyed.
			if (StageHeroImgArray[Bar_CalculationCheckInt])
			{
				HP_Obect = (CharacterState)StageHeroImgArray[Bar_CalculationCheckInt].transform.gameObject.GetComponent("CharacterState");
				HP_Obect.HP_Cal_Start = true;
			}
		}
		else if (_switch286 == "4" || _switch286 == "friend")
		{
			if (StageFriendImgArray[Bar_CalculationCheckInt])
			{
				HP_Obect = (CharacterState)StageFriendImgArray[Bar_CalculationCheckInt].transform.gameObject.GetComponent("CharacterState");
				HP_Obect.HP_Cal_Start = true;
			}
		}
		else if (_switch286 == "3" || _switch286 == "enemy")
		{
			if (StageEnemyImgArray[Bar_CalculationCheckInt])
			{
				HP_Obect = (CharacterState)StageEnemyImgArray[Bar_CalculationCheckInt].transform.gameObject.GetComponent("CharacterState");
				HP_Obect.HP_Cal_Start = true;
			}
		}
		// Hero rows keep current HP/MP in columns 7/8 and maximums in 50/51; friend and enemy rows
		// use 47/48 for the maximums. A zero maximum gives a ratio of 0 instead of dividing by
		// zero. For example, HP 45 of 60 gives NextHP 0.75 and the text "45 / 60".
		if (Bar_CalculationTarget == "Left")
		{
			string _switch287;
			_switch287 = Bar_CalculationArrayType;
			if (_switch287 == "2" || _switch287 == "hero")
			{
				if (float.Parse(StageHeroArray[Bar_CalculationCheckInt, 50]) == 0)
				{
					LeftFace_Script.NextHP = 0;
				}
				else
				{
					LeftFace_Script.NextHP = float.Parse(StageHeroArray[Bar_CalculationCheckInt, 7]) / float.Parse(StageHeroArray[Bar_CalculationCheckInt, 50]);
				}
				if (float.Parse(StageHeroArray[Bar_CalculationCheckInt, 51]) == 0)
				{
					LeftFace_Script.NextMP = 0;
				}
				else
				{
					LeftFace_Script.NextMP = float.Parse(StageHeroArray[Bar_CalculationCheckInt, 8]) / float.Parse(StageHeroArray[Bar_CalculationCheckInt, 51]);
				}
				LeftFace_Script.HP_Text.text = StageHeroArray[Bar_CalculationCheckInt, 7] + " / " + StageHeroArray[Bar_CalculationCheckInt, 50];
				LeftFace_Script.MP_Text.text = StageHeroArray[Bar_CalculationCheckInt, 8] + " / " + StageHeroArray[Bar_CalculationCheckInt, 51];
			}
			else if (_switch287 == "4" || _switch287 == "friend")
			{
				if (float.Parse(StageFriendArray[Bar_CalculationCheckInt, 47]) == 0)
				{
					LeftFace_Script.NextHP = 0;
				}
				else
				{
					LeftFace_Script.NextHP = float.Parse(StageFriendArray[Bar_CalculationCheckInt, 7]) / float.Parse(StageFriendArray[Bar_CalculationCheckInt, 47]);
				}
				if (float.Parse(StageFriendArray[Bar_CalculationCheckInt, 48]) == 0)
				{
					LeftFace_Script.NextMP = 0;
				}
				else
				{
					LeftFace_Script.NextMP = float.Parse(StageFriendArray[Bar_CalculationCheckInt, 8]) / float.Parse(StageFriendArray[Bar_CalculationCheckInt, 48]);
				}
				LeftFace_Script.HP_Text.text = StageFriendArray[Bar_CalculationCheckInt, 7] + " / " + StageFriendArray[Bar_CalculationCheckInt, 47];
				LeftFace_Script.MP_Text.text = StageFriendArray[Bar_CalculationCheckInt, 8] + " / " + StageFriendArray[Bar_CalculationCheckInt, 48];
			}
			else if (_switch287 == "3" || _switch287 == "enemy")
			{
				if (float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 47]) == 0)
				{
					LeftFace_Script.NextHP = 0;
				}
				else
				{
					LeftFace_Script.NextHP = float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 7]) / float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 47]);
				}
				if (float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 48]) == 0)
				{
					LeftFace_Script.NextMP = 0;
				}
				else
				{
					LeftFace_Script.NextMP = float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 8]) / float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 48]);
				}
				LeftFace_Script.HP_Text.text = StageEnemyArray[Bar_CalculationCheckInt, 7] + " / " + StageEnemyArray[Bar_CalculationCheckInt, 47];
				LeftFace_Script.MP_Text.text = StageEnemyArray[Bar_CalculationCheckInt, 8] + " / " + StageEnemyArray[Bar_CalculationCheckInt, 48];
			}
			// The bar animation flags are set even when the type matched no branch, and then the
			// panel animates toward its previous targets.
			LeftFace_Script.HP_Bar_Ani = true;
			LeftFace_Script.MP_Bar_Ani = true;
		}
		else if (Bar_CalculationTarget == "Right")
		{
			string _switch288;
			_switch288 = Bar_CalculationArrayType;
			if (_switch288 == "2" || _switch288 == "hero")
			{
				if (float.Parse(StageHeroArray[Bar_CalculationCheckInt, 50]) == 0)
				{
					RightFace_Script.NextHP = 0;
				}
				else
				{
					RightFace_Script.NextHP = float.Parse(StageHeroArray[Bar_CalculationCheckInt, 7]) / float.Parse(StageHeroArray[Bar_CalculationCheckInt, 50]);
				}
				if (float.Parse(StageHeroArray[Bar_CalculationCheckInt, 51]) == 0)
				{
					RightFace_Script.NextMP = 0;
				}
				else
				{
					RightFace_Script.NextMP = float.Parse(StageHeroArray[Bar_CalculationCheckInt, 8]) / float.Parse(StageHeroArray[Bar_CalculationCheckInt, 51]);
				}
				RightFace_Script.HP_Text.text = StageHeroArray[Bar_CalculationCheckInt, 7] + " / " + StageHeroArray[Bar_CalculationCheckInt, 50];
				RightFace_Script.MP_Text.text = StageHeroArray[Bar_CalculationCheckInt, 8] + " / " + StageHeroArray[Bar_CalculationCheckInt, 51];
			}
			else if (_switch288 == "4" || _switch288 == "friend")
			{
				if (float.Parse(StageFriendArray[Bar_CalculationCheckInt, 47]) == 0)
				{
					RightFace_Script.NextHP = 0;
				}
				else
				{
					RightFace_Script.NextHP = float.Parse(StageFriendArray[Bar_CalculationCheckInt, 7]) / float.Parse(StageFriendArray[Bar_CalculationCheckInt, 47]);
				}
				if (float.Parse(StageFriendArray[Bar_CalculationCheckInt, 48]) == 0)
				{
					RightFace_Script.NextMP = 0;
				}
				else
				{
					RightFace_Script.NextMP = float.Parse(StageFriendArray[Bar_CalculationCheckInt, 8]) / float.Parse(StageFriendArray[Bar_CalculationCheckInt, 48]);
				}
				RightFace_Script.HP_Text.text = StageFriendArray[Bar_CalculationCheckInt, 7] + " / " + StageFriendArray[Bar_CalculationCheckInt, 47];
				RightFace_Script.MP_Text.text = StageFriendArray[Bar_CalculationCheckInt, 8] + " / " + StageFriendArray[Bar_CalculationCheckInt, 48];
			}
			else if (_switch288 == "3" || _switch288 == "enemy")
			{
				if (float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 47]) == 0)
				{
					RightFace_Script.NextHP = 0;
				}
				else
				{
					RightFace_Script.NextHP = float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 7]) / float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 47]);
				}
				if (float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 48]) == 0)
				{
					RightFace_Script.NextMP = 0;
				}
				else
				{
					RightFace_Script.NextMP = float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 8]) / float.Parse(StageEnemyArray[Bar_CalculationCheckInt, 48]);
				}
				RightFace_Script.HP_Text.text = StageEnemyArray[Bar_CalculationCheckInt, 7] + " / " + StageEnemyArray[Bar_CalculationCheckInt, 47];
				RightFace_Script.MP_Text.text = StageEnemyArray[Bar_CalculationCheckInt, 8] + " / " + StageEnemyArray[Bar_CalculationCheckInt, 48];
			}
			RightFace_Script.HP_Bar_Ani = true;
			RightFace_Script.MP_Bar_Ani = true;
		}
	}

	/// <summary>
	/// Finds where a unit pushed by an attacker at (Offense_X, Offense_Y) would come to rest,
	/// moving from (Deffense_X, Deffense_Y) up to PushMove tiles straight away from the attacker.
	/// It first checks whether the unit has a condition that blocks pushing, then walks the tiles
	/// and writes the landing tile and the push results into shared fields.
	/// </summary>
	public virtual void Push_Move(string PushCharacterType, int PushCharacterInt, bool Push_OnTo, int Offense_X, int Offense_Y, float Deffense_X, float Deffense_Y, float PushMove)
	{
		bool pasted;
		pasted = true;
		PushStop = false;
		// Checks every PushStopConditionArray entry except the last. Entries reading "false" are
		// skipped, and the others are parsed as a condition column; a "U" in that column of either
		// the passive or the active condition array sets PushStop. Nothing resets PushStop inside
		// the loop, so one match blocks the push.
		for (PushStop_i = 0; PushStop_i < StaticData.PushStopConditionArray.Length - 1; PushStop_i++)
		{
			string _switch289;
			_switch289 = PushCharacterType;
			if (_switch289 == "2" || _switch289 == "hero")
			{
				if (StaticData.PushStopConditionArray[PushStop_i] != "false")
				{
					if (PassiveStageHeroConditionArray[PushCharacterInt, int.Parse(StaticData.PushStopConditionArray[PushStop_i])] == "U" || StageHeroConditionArray[PushCharacterInt, int.Parse(StaticData.PushStopConditionArray[PushStop_i])] == "U")
					{
						PushStop = true;
					}
				}
			}
			else if (_switch289 == "3" || _switch289 == "enemy")
			{
				if (StaticData.PushStopConditionArray[PushStop_i] != "false")
				{
					if (PassiveStageEnemyConditionArray[PushCharacterInt, int.Parse(StaticData.PushStopConditionArray[PushStop_i])] == "U" || StageEnemyConditionArray[PushCharacterInt, int.Parse(StaticData.PushStopConditionArray[PushStop_i])] == "U")
					{
						PushStop = true;
					}
				}
			}
			else if (_switch289 == "4" || _switch289 == "friend")
			{
				if (StaticData.PushStopConditionArray[PushStop_i] != "false")
				{
					if (PassiveStageFriendConditionArray[PushCharacterInt, int.Parse(StaticData.PushStopConditionArray[PushStop_i])] == "U" || StageFriendConditionArray[PushCharacterInt, int.Parse(StaticData.PushStopConditionArray[PushStop_i])] == "U")
					{
						PushStop = true;
					}
				}
			}
		}
		// Defaults: no movement, and the tile walk may continue. If the push is off, blocked, or
		// the attacker is diagonal to or on the defender's tile, Push_Move_On stays false and the
		// position, distance and damage fields keep whatever values they had before.
		Push_Move_On = false;
		Push_Continue_On = true;
		Push_Tile = (int)((tileMaxY - Deffense_Y - 1) * tileMaxX + Deffense_X);
		if (Push_OnTo == pasted && !(PushStop))
		{
			// Same column with the attacker below pushes toward higher y. The order of the &&
			// checks means StageTileSetArray is read only after Push_i is known to be on the grid.
			if (Offense_X == Deffense_X && Offense_Y < Deffense_Y)
			{
				print("Push Top");
				Push_LastMove = Deffense_Y;
				// Walks outward one tile at a time, and Push_LastMove follows only code-1 tiles.
				// The first other tile or the edge clears Push_Continue_On, so every later step
				// falls into the else branch.
				for (Push_i = Deffense_Y + 1; Push_i <= Deffense_Y + PushMove; Push_i += 1)
				{
					Push_Tile = (int)((tileMaxY - Push_i - 1) * tileMaxX + Deffense_X);
					if (Push_Continue_On == pasted && !(Push_i < 0) && !(Push_i >= tileMaxY) && StageTileSetArray[Push_Tile] == 1)
					{
						Push_LastMove = Push_i;
					}
					else
					{
						// A blocking code-2 tile is looked up in StageTileCharArray, and if that
						// hero's column 39 is "return", it is changed to "false". This check also
						// runs for tiles past the first block.
						if (!(Push_i < 0) && !(Push_i >= tileMaxY) && StageTileSetArray[Push_Tile] == 2 && StageHeroArray[int.Parse(StageTileCharArray[(int)Deffense_X, (int)Push_i]), 39] == "return")
						{
							StageHeroArray[int.Parse(StageTileCharArray[(int)Deffense_X, (int)Push_i]), 39] = "false";
						}
						Push_Continue_On = false;
					}
				}
				if (Push_LastMove != Deffense_Y)
				{
					Push_Move_On = true;
				}
				// Push_MoveInt is the number of tiles actually moved, and Push_DamageCal is the
				// share of the push that was blocked. Example: defender at (4, 2), PushMove 3,
				// tiles at y = 3 and 4 are code 1 and y = 5 is not, so the unit lands at (4, 4),
				// moves 2, and Push_DamageCal = (3 - 2) / 3 ≈ 0.33.
				Push_MoveInt = (int)(Push_LastMove - Deffense_Y);
				Push_DamageCal = (PushMove - Push_MoveInt) / PushMove;
				Push_Position_X = (int)Deffense_X;
				Push_Position_Y = (int)Push_LastMove;
			}
			else if (Offense_X == Deffense_X && Offense_Y > Deffense_Y)
			{
				// Mirror of the case above: the attacker is above in the same column, so y
				// decreases and Push_i < 0 is the edge that stops the walk.
				print("Push Down");
				Push_LastMove = Deffense_Y;
				for (Push_i = Deffense_Y - 1; Push_i >= Deffense_Y - PushMove; Push_i -= 1)
				{
					Push_Tile = (int)((tileMaxY - Push_i - 1) * tileMaxX + Deffense_X);
					if (Push_Continue_On == pasted && !(Push_i < 0) && !(Push_i >= tileMaxY) && StageTileSetArray[Push_Tile] == 1)
					{
						Push_LastMove = Push_i;
					}
					else
					{
						if (!(Push_i < 0) && !(Push_i >= tileMaxY) && StageTileSetArray[Push_Tile] == 2 && StageHeroArray[int.Parse(StageTileCharArray[(int)Deffense_X, (int)Push_i]), 39] == "return")
						{
							StageHeroArray[int.Parse(StageTileCharArray[(int)Deffense_X, (int)Push_i]), 39] = "false";
						}
						Push_Continue_On = false;
					}
				}
				if (Push_LastMove != Deffense_Y)
				{
					Push_Move_On = true;
				}
				Push_MoveInt = (int)(Deffense_Y - Push_LastMove);
				Push_DamageCal = (PushMove - Push_MoveInt) / PushMove;
				Push_Position_X = (int)Deffense_X;
				Push_Position_Y = (int)Push_LastMove;
			}
			else if (Offense_X > Deffense_X && Offense_Y == Deffense_Y)
			{
				// Same row with the attacker to the right pushes toward lower x; here Push_i is
				// the column, so the bounds check uses tileMaxX and the flat index changes by
				// single steps.
				print("Push Left");
				Push_LastMove = Deffense_X;
				for (Push_i = Deffense_X - 1; Push_i >= Deffense_X - PushMove; Push_i -= 1)
				{
					Push_Tile = (int)((tileMaxY - Deffense_Y - 1) * tileMaxX + Push_i);
					if (Push_Continue_On == pasted && !(Push_i < 0) && !(Push_i >= tileMaxX) && StageTileSetArray[Push_Tile] == 1)
					{
						print(Push_i);
						Push_LastMove = Push_i;
					}
					else
					{
						if (!(Push_i < 0) && !(Push_i >= tileMaxX) && StageTileSetArray[Push_Tile] == 2 && StageHeroArray[int.Parse(StageTileCharArray[(int)Push_i, (int)Deffense_Y]), 39] == "return")
						{
							StageHeroArray[int.Parse(StageTileCharArray[(int)Push_i, (int)Deffense_Y]), 39] = "false";
						}
						Push_Continue_On = false;
					}
				}
				if (Push_LastMove != Deffense_X)
				{
					Push_Move_On = true;
				}
				Push_MoveInt = (int)(Deffense_X - Push_LastMove);
				Push_DamageCal = (PushMove - Push_MoveInt) / PushMove;
				Push_Position_X = (int)Push_LastMove;
				Push_Position_Y = (int)Deffense_Y;
			}
			else if (Offense_X < Deffense_X && Offense_Y == Deffense_Y)
			{
				// Same row with the attacker to the left pushes toward higher x, stopping at
				// tileMaxX.
				print("Push Right");
				Push_LastMove = Deffense_X;
				for (Push_i = Deffense_X + 1; Push_i <= Deffense_X + PushMove; Push_i += 1)
				{
					Push_Tile = (int)((tileMaxY - Deffense_Y - 1) * tileMaxX + Push_i);
					if (Push_Continue_On == pasted && !(Push_i < 0) && !(Push_i >= tileMaxX) && StageTileSetArray[Push_Tile] == 1)
					{
						Push_LastMove = Push_i;
					}
					else
					{
						if (!(Push_i < 0) && !(Push_i >= tileMaxX) && StageTileSetArray[Push_Tile] == 2 && StageHeroArray[int.Parse(StageTileCharArray[(int)Push_i, (int)Deffense_Y]), 39] == "return")
						{
							StageHeroArray[int.Parse(StageTileCharArray[(int)Push_i, (int)Deffense_Y]), 39] = "false";
						}
						Push_Continue_On = false;
					}
				}
				if (Push_LastMove != Deffense_X)
				{
					Push_Move_On = true;
				}
				Push_MoveInt = (int)(Push_LastMove - Deffense_X);
				Push_DamageCal = (PushMove - Push_MoveInt) / PushMove;
				Push_Position_X = (int)Push_LastMove;
				Push_Position_Y = (int)Deffense_Y;
			}
		}
		// The shared loop counter is reset to 0 after use.
		PushStop_i = 0;
	}
}

/*
 * Runs part of the battle flow inside GameManager: a timed, phase-driven momentum bonus that buffs
 * one random character once a side's gauge reaches 100, plus facing changes, help popups, AI
 * scratch resets, board removal of characters, AI direction scoring grids and enemy item drops.
 * Momentum_Buff_Go is meant to be called repeatedly, doing one phase per call, and shares
 * Mom_Phase, Mom_NextPhase and Mom_Buff_Wait between calls. Per-character data lives in the string
 * tables StageHeroArray, StageEnemyArray and StageFriendArray, where columns 36 and 37 hold the x
 * and y tile and column 38 the facing code. Table codes 2, 3 and 4 select the hero, enemy and
 * friend tables.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Advances a small state machine one step per call. Timed steps set Mom_Buff_Wait, store the
	/// following phase in Mom_NextPhase and switch to "Wait". Passing "AI_Turn" makes the message
	/// close by itself and returns control to AI_Phase; any other value returns control to
	/// SkillUsePlay_Phase.
	/// </summary>
	public virtual void Momentum_Buff_Go(string Mom_AITurn)
	{
		string text = Mom_Phase;
		if (text == "Wait")
		{
			// Leaves "Wait" only once Time.time is strictly greater than Mom_Buff_Wait; at exactly
			// equal times it keeps waiting.
			if (!(Mom_Buff_Wait >= Time.time))
			{
				Mom_Phase = Mom_NextPhase;
			}
		}
		else
		{
			if (text == "Start")
			{
				// Fires when either gauge is at 100 or more; otherwise it goes straight to "End",
				// which then only hands control back. If both gauges are full, the friend side
				// wins here and the search type becomes "Ally" (friend 100, enemy 120 gives
				// "Ally").
				if (Momentum_Enemy_Count >= 100f || !(Momentum_Friend_Count < 100f))
				{
					StaticFunction.ButtonClickSound(96);
					// The chosen buff index stays in Momentum_Bonuse_Buff_Int through the Action
					// and In phases and is set back to -1 at the end.
					Momentum_Bonuse_Buff_Int = UnityEngine.Random.Range(0, Momentum_Bonuse_BuffArray.Length);
					if (!(Momentum_Friend_Count < 100f))
					{
						Momentum_Chracter_SerachType = "Ally";
					}
					else
					{
						Momentum_Chracter_SerachType = "enemy";
					}
					View_Momentum_Message();
					// On a player turn, Mom_Phase becomes null. Later calls then fall through
					// every branch and do nothing until Mom_Phase is set again.
					if (Mom_AITurn == "AI_Turn")
					{
						Mom_Buff_Wait = Time.time + 2f;
						Mom_NextPhase = "Momentum_Bonuse_Buff_Message_Destroy";
						Mom_Phase = "Wait";
					}
					else
					{
						Mom_Phase = null;
					}
				}
				else
				{
					Mom_Phase = "End";
				}
				return;
			}
			if (text == "Momentum_Bonuse_Buff_Message_Destroy")
			{
				// The message is destroyed before the half-second pause, so the buff animation
				// plays with the popup gone.
				UnityEngine.Object.Destroy(StaticData.Momentum_Message);
				Mom_Buff_Wait = Time.time + 0.5f;
				Mom_NextPhase = "Momentum_Bonuse_Buff_Action";
				Mom_Phase = "Wait";
				return;
			}
			if (text == "Momentum_Bonuse_Buff_Action")
			{
				// The lines below read BombTargetCharacter rows 0 to BombCount_Max minus 1, with
				// column 0 a type string and column 1 a table index parsed as an int.
				Random_Character_BaseData(Momentum_Chracter_SerachType);
				if (Momentum_Chracter_SerachType == "enemy")
				{
					// An enemy target reads its tile from StageEnemyArray and is drawn on the
					// right face panel.
					Momentum_Bonuse_i = UnityEngine.Random.Range(0, BombCount_Max);
					Momentum_Bonuse_ChracterType = BombTargetCharacter[Momentum_Bonuse_i, 0];
					Momentum_Bonuse_ChracterInt = int.Parse(BombTargetCharacter[Momentum_Bonuse_i, 1]);
					Momentum_Bonuse_EffectX = int.Parse(StageEnemyArray[Momentum_Bonuse_ChracterInt, 36]);
					Momentum_Bonuse_EffectY = int.Parse(StageEnemyArray[Momentum_Bonuse_ChracterInt, 37]);
					GUI_Draw_RightFace(Momentum_Bonuse_ChracterType, Momentum_Bonuse_ChracterInt, false);
				}
				else
				{
					Momentum_Bonuse_i = UnityEngine.Random.Range(0, BombCount_Max);
					Momentum_Bonuse_ChracterType = BombTargetCharacter[Momentum_Bonuse_i, 0];
					Momentum_Bonuse_ChracterInt = int.Parse(BombTargetCharacter[Momentum_Bonuse_i, 1]);
					// An ally target is either "hero", read from StageHeroArray, or anything else,
					// read from StageFriendArray, and is drawn on the left face panel.
					if (Momentum_Bonuse_ChracterType == "hero")
					{
						Momentum_Bonuse_EffectX = int.Parse(StageHeroArray[Momentum_Bonuse_ChracterInt, 36]);
						Momentum_Bonuse_EffectY = int.Parse(StageHeroArray[Momentum_Bonuse_ChracterInt, 37]);
					}
					else
					{
						Momentum_Bonuse_EffectX = int.Parse(StageFriendArray[Momentum_Bonuse_ChracterInt, 36]);
						Momentum_Bonuse_EffectY = int.Parse(StageFriendArray[Momentum_Bonuse_ChracterInt, 37]);
					}
					GUI_Draw_LeftFace(Momentum_Bonuse_ChracterType, Momentum_Bonuse_ChracterInt, false);
				}
				// Centres the camera and cursor on the target tile, then plays the effect for the
				// condition row named by the buff string, using column 0 of
				// ConditionDataSheet.ConditionData. The 1.3 second wait gives the effect time to
				// show before the buff is applied.
				CameraCenter(Momentum_Bonuse_EffectX, Momentum_Bonuse_EffectY);
				SelectCursorCenter(Momentum_Bonuse_EffectX, Momentum_Bonuse_EffectY);
				Condition_In_Effect(ConditionDataSheet.ConditionData[int.Parse(Momentum_Bonuse_BuffArray[Momentum_Bonuse_Buff_Int]), 0], Momentum_Bonuse_EffectX, Momentum_Bonuse_EffectY);
				StaticFunction.ButtonClickSound(92);
				Mom_Buff_Wait = Time.time + 1.3f;
				Mom_NextPhase = "Momentum_Bonuse_Buff_In";
				Mom_Phase = "Wait";
				return;
			}
			if (text == "Momentum_Bonuse_Buff_In")
			{
				// The condition key is the buff string with "U" in front. The face panel is
				// redrawn after ConditionInsert so it shows the new condition.
				ConditionInsert(Momentum_Bonuse_ChracterType, Momentum_Bonuse_ChracterInt, RuntimeServices.op_Addition("U", Momentum_Bonuse_BuffArray[Momentum_Bonuse_Buff_Int]), "false");
				if (Momentum_Chracter_SerachType == "enemy")
				{
					GUI_Draw_RightFace(Momentum_Bonuse_ChracterType, Momentum_Bonuse_ChracterInt, false);
				}
				else
				{
					GUI_Draw_LeftFace(Momentum_Bonuse_ChracterType, Momentum_Bonuse_ChracterInt, false);
				}
				// Resets the buff index so a stale choice cannot be reused by a later round.
				Momentum_Bonuse_Buff_Int = -1;
				Mom_Phase = "End";
				return;
			}
			if (text == "End")
			{
				// Each full gauge is emptied and the other gauge is halved. Enemy is checked
				// first, so if both are 100 the enemy gauge becomes 0 and the friend gauge 50; the
				// friend check then fails and the friend gauge is kept at 50. With friend 100 and
				// enemy 60, the result is friend 0 and enemy 30.
				if (!(Momentum_Enemy_Count < 100f))
				{
					Momentum_Enemy_Count = 0f;
					Momentum_Friend_Count *= 0.5f;
				}
				if (!(Momentum_Friend_Count < 100f))
				{
					Momentum_Friend_Count = 0f;
					Momentum_Enemy_Count *= 0.5f;
				}
				// Hands Momentum_Buff_Next to whichever phase variable drove this call. Mom_Phase
				// is then cleared so further calls do nothing.
				if (Mom_AITurn == "AI_Turn")
				{
					AI_Phase = Momentum_Buff_Next;
				}
				else
				{
					SkillUsePlay_Phase = Momentum_Buff_Next;
				}
				Mom_Phase = null;
			}
			return;
		}
	}

	/// <summary>
	/// Turns a character toward a target along the axis with the larger distance. The codes are 1
	/// for a larger x, 2 for a smaller x, 0 for a larger y and 3 for a smaller y. A tie in distance
	/// uses the y axis: from (2,2) to (3,3) gives 0, and from (2,2) to (5,3) gives 1. A target on
	/// the same tile ends in the last else and gives 2.
	/// </summary>
	public virtual void MoveOnlyTargetDirection(string DirectionArray, int Direction_Int, int From_X, int From_Y, int Target_X, int Target_Y)
	{
		MOTD_DirectionCal_X = Mathf.Abs(From_X - Target_X);
		MOTD_DirectionCal_Y = Mathf.Abs(From_Y - Target_Y);
		if (MOTD_DirectionCal_X > MOTD_DirectionCal_Y)
		{
			if (From_X < Target_X)
			{
				MOTD_Direction = 1;
			}
			else if (From_X > Target_X)
			{
				MOTD_Direction = 2;
			}
			else if (From_Y > Target_Y)
			{
				MOTD_Direction = 3;
			}
			else
			{
				MOTD_Direction = 0;
			}
		}
		else if (From_Y < Target_Y)
		{
			MOTD_Direction = 0;
		}
		else if (From_Y > Target_Y)
		{
			MOTD_Direction = 3;
		}
		else if (From_X < Target_X)
		{
			MOTD_Direction = 1;
		}
		else
		{
			MOTD_Direction = 2;
		}
		// Only the friend ("4" or "friend") and enemy ("3" or "enemy") tables are written. Any
		// other value, such as a hero, still leaves the result in MOTD_Direction but stores it
		// nowhere else.
		if (DirectionArray == "4" || DirectionArray == "friend")
		{
			StageFriendArray[Direction_Int, 38] = MOTD_Direction.ToString();
			CharacterStateScript.in_direction = MOTD_Direction;
		}
		else if (DirectionArray == "3" || DirectionArray == "enemy")
		{
			StageEnemyArray[Direction_Int, 38] = MOTD_Direction.ToString();
			CharacterStateScript.in_direction = MOTD_Direction;
		}
	}

	/// <summary>
	/// Does nothing unless StaticDataSheet.Insert_Touch_Ok is true. The prefab path is
	/// "Prefab/UI/Game/Message_MomBuff" with StaticData.Canvas_Screen_Data appended, and the popup
	/// is created at the origin. The popup's text comes from static fields on MessageBox_MomBuff,
	/// set after it is created.
	/// </summary>
	public virtual void Momentum_Help(string MH_LR)
	{
		if (StaticDataSheet.Insert_Touch_Ok == true)
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
			StaticData.Touch_Message_Canvas = UnityEngine.Object.Instantiate((GameObject)Resources.Load(RuntimeServices.op_Addition("Prefab/UI/Game/Message_MomBuff", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			StaticData.Touch_Message_Canvas.SetActive(true);
			global::MessageBox_MomBuff.Discript_Icon = null;
			global::MessageBox_MomBuff.Discript_Name = StaticData.MessageBoxStringArray[456];
			global::MessageBox_MomBuff.Discript_Data = StaticData.MessageBoxStringArray[457];
			// Only "Left" gives the ally target; every other value gives the enemy target.
			if (MH_LR == "Left")
			{
				global::MessageBox_MomBuff.Discript_Target = "AllyTarget";
			}
			else
			{
				global::MessageBox_MomBuff.Discript_Target = "EnemyTarget";
			}
			global::MessageBox_MomBuff.MessageViewType = "View";
			global::MessageBox_MomBuff.MessageFaceData = true;
		}
	}

	/// <summary>
	/// Follows the same pattern as Momentum_Help with the Message_Turn prefab, and sets
	/// StaticFunction.UI_MessageBox before opening the popup.
	/// </summary>
	public virtual void Momentum_Turn()
	{
		if (StaticDataSheet.Insert_Touch_Ok == true)
		{
			StaticFunction.UI_MessageBox = true;
			StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
			StaticData.Touch_Message_Canvas = UnityEngine.Object.Instantiate((GameObject)Resources.Load(RuntimeServices.op_Addition("Prefab/UI/Game/Message_Turn", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			StaticData.Touch_Message_Canvas.SetActive(true);
		}
	}

	/// <summary>
	/// Zeroes the shared AI counters and loop indices, nulls the two string fields and sets the
	/// float to 0, so the next AI pass starts from a known state.
	/// </summary>
	public virtual void AI_Reset()
	{
		AI_Friend_x = 0;
		AI_Friend_y = 0;
		AI_ArrayCount_x1 = 0;
		AI_ArrayCount_y1 = 0;
		AI_Friend_iy = 0;
		AI_Friend_ix = 0;
		DN_F1 = 0;
		DN_F2 = 0;
		E_AI_SA_3x = 0;
		E_AI_SA_3y = 0;
		E_AI_SA_3i = 0;
		E_AI_SA_3j = 0;
		MessageCount_x = 0;
		MessageCount_y = 0;
		CISkill_i = 0;
		EnemyDropItem_AIi = 0;
		AI_WACI_i = 0;
		AI_HeroWeaponNum = null;
		AI_Counter_EquipPlus_Attak_Dummy = null;
		AI_EquipPlus_Attak = 0f;
		EN_E2 = 0;
		EN_E1 = 0;
		E_AI_SA_4y = 0;
		E_AI_SA_4x = 0;
		E_AI_SA_5y = 0;
		E_AI_SA_5x = 0;
		E_AI_SA_6y = 0;
		E_AI_SA_6x = 0;
		E_AI_SA_6i = 0;
		E_AI_SA_7y = 0;
		E_AI_SA_7x = 0;
		E_AI_SA_8i = 0;
		E_AI_SA_8y = 0;
		E_AI_SA_8x = 0;
		E_AI_SA_9i = 0;
		E_AI_SA_10i = 0;
		E_AI_SA_9x = 0;
		E_AI_SA_9y = 0;
	}

	/// <summary>
	/// Removes a character's image and board occupancy. Code 2 is hero, 3 enemy and 4 friend; other
	/// codes change nothing except zeroing the scratch fields at the end. Column 35 must be "1" in
	/// all three tables; enemy and friend rows must also have "false" in column 73.
	/// </summary>
	public virtual void DestroyCharacterCalculation(int DestroyImmediate_Array, int DestroyImmediate_SelectCheck)
	{
		if (DestroyImmediate_Array == 2)
		{
			// The double negation is a plain equality test: column 35 must equal "1".
			if (!(StageHeroArray[DestroyImmediate_SelectCheck, 35] != "1"))
			{
				DestroyCharacterCalculation_X = int.Parse(StageHeroArray[DestroyImmediate_SelectCheck, 36]);
				DestroyCharacterCalculation_Y = int.Parse(StageHeroArray[DestroyImmediate_SelectCheck, 37]);
				// StageTileSetArray is flat with y counted from the other end. With tileMaxX 10
				// and tileMaxY 8, tile (3,2) maps to (8-2-1)*10+3 = 53. A tile holding 5 keeps
				// that value; any other value is set to 1.
				DestroyCharacterCalculation_Tile = (tileMaxY - DestroyCharacterCalculation_Y - 1) * tileMaxX + DestroyCharacterCalculation_X;
				if (StageTileSetArray[DestroyCharacterCalculation_Tile] != 5)
				{
					StageTileSetArray[DestroyCharacterCalculation_Tile] = 1;
				}
				UnityEngine.Object.DestroyImmediate(StageHeroImgArray[DestroyImmediate_SelectCheck]);
				// StageTileCharArray is indexed by x and y directly, with no y flip.
				StageTileCharArray[DestroyCharacterCalculation_X, DestroyCharacterCalculation_Y] = null;
			}
		}
		else if (DestroyImmediate_Array == 3)
		{
			if (StageEnemyArray[DestroyImmediate_SelectCheck, 35] == "1" && !(StageEnemyArray[DestroyImmediate_SelectCheck, 73] != "false"))
			{
				DestroyCharacterCalculation_X = int.Parse(StageEnemyArray[DestroyImmediate_SelectCheck, 36]);
				DestroyCharacterCalculation_Y = int.Parse(StageEnemyArray[DestroyImmediate_SelectCheck, 37]);
				DestroyCharacterCalculation_Tile = (tileMaxY - DestroyCharacterCalculation_Y - 1) * tileMaxX + DestroyCharacterCalculation_X;
				if (StageTileSetArray[DestroyCharacterCalculation_Tile] != 5)
				{
					StageTileSetArray[DestroyCharacterCalculation_Tile] = 1;
				}
				UnityEngine.Object.DestroyImmediate(StageEnemyImgArray[DestroyImmediate_SelectCheck]);
				StageTileCharArray[DestroyCharacterCalculation_X, DestroyCharacterCalculation_Y] = null;
			}
		}
		else if (DestroyImmediate_Array == 4)
		{
			if (StageFriendArray[DestroyImmediate_SelectCheck, 35] == "1" && !(StageFriendArray[DestroyImmediate_SelectCheck, 73] != "false"))
			{
				DestroyCharacterCalculation_X = int.Parse(StageFriendArray[DestroyImmediate_SelectCheck, 36]);
				DestroyCharacterCalculation_Y = int.Parse(StageFriendArray[DestroyImmediate_SelectCheck, 37]);
				DestroyCharacterCalculation_Tile = (tileMaxY - DestroyCharacterCalculation_Y - 1) * tileMaxX + DestroyCharacterCalculation_X;
				if (StageTileSetArray[DestroyCharacterCalculation_Tile] != 5)
				{
					StageTileSetArray[DestroyCharacterCalculation_Tile] = 1;
				}
				UnityEngine.Object.DestroyImmediate(StageFriendImgArray[DestroyImmediate_SelectCheck]);
				StageTileCharArray[DestroyCharacterCalculation_X, DestroyCharacterCalculation_Y] = null;
			}
		}
		// The scratch fields are cleared on every path, including when nothing was removed.
		DestroyCharacterCalculation_X = 0;
		DestroyCharacterCalculation_Y = 0;
		DestroyCharacterCalculation_Tile = 0;
	}

	/// <summary>
	/// Builds two grids over the whole board for the AI, using the same facing codes as
	/// MoveOnlyTargetDirection. Each tile gets a category from 0 to 4 relative to the start tile
	/// and facing: 0 straight ahead on the same line, 1 ahead off that line, 2 level with the start
	/// (including the start tile), 3 behind off the line, and 4 straight behind.
	/// AI_Target_Search_DPoint stores AI_DPoint at that category.
	/// </summary>
	public virtual void CreatTargetDirectionPoint(int AI_TargetDirectionTo, int AI_DirectionSearchStartX, int AI_DirectionSearchStartY, string AI_Attack_Direction)
	{
		// "Back" scores tiles behind highest (category 4 gets 4), "Front" scores tiles ahead
		// highest, and "Random" draws each score from 0 to 9. Any other string keeps AI_DPoint
		// from the previous call.
		if (AI_Attack_Direction == "Back")
		{
			AI_DPoint[0] = 0;
			AI_DPoint[1] = 1;
			AI_DPoint[2] = 2;
			AI_DPoint[3] = 3;
			AI_DPoint[4] = 4;
		}
		else if (AI_Attack_Direction == "Random")
		{
			AI_DPoint[0] = UnityEngine.Random.Range(0, 10);
			AI_DPoint[1] = UnityEngine.Random.Range(0, 10);
			AI_DPoint[2] = UnityEngine.Random.Range(0, 10);
			AI_DPoint[3] = UnityEngine.Random.Range(0, 10);
			AI_DPoint[4] = UnityEngine.Random.Range(0, 10);
		}
		else if (AI_Attack_Direction == "Front")
		{
			AI_DPoint[0] = 4;
			AI_DPoint[1] = 3;
			AI_DPoint[2] = 2;
			AI_DPoint[3] = 1;
			AI_DPoint[4] = 0;
		}
		// Facing 0 is toward larger y. With the start at (3,3), tile (3,6) is category 0, scoring
		// 4 under "Front" and 0 under "Back", and tile (1,1) is category 3, scoring 1 under
		// "Front" and 3 under "Back".
		if (AI_TargetDirectionTo == 0)
		{
			AI_TargetDirection_Y = 0;
			while (AI_TargetDirection_Y < tileMaxY)
			{
				AI_TargetDirection_X = 0;
				while (AI_TargetDirection_X < tileMaxX)
				{
					if (AI_TargetDirection_X == AI_DirectionSearchStartX && AI_TargetDirection_Y > AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 0;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[0];
					}
					else if (AI_TargetDirection_X == AI_DirectionSearchStartX && AI_TargetDirection_Y < AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 4;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[4];
					}
					else if (AI_TargetDirection_X != AI_DirectionSearchStartX && AI_TargetDirection_Y > AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 1;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[1];
					}
					else if (AI_TargetDirection_X != AI_DirectionSearchStartX && AI_TargetDirection_Y < AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 3;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[3];
					}
					else if (AI_TargetDirection_Y == AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 2;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[2];
					}
					else
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 2;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[2];
					}
					AI_TargetDirection_X++;
				}
				AI_TargetDirection_Y++;
			}
		}
		else if (AI_TargetDirectionTo == 1)
		{
			AI_TargetDirection_Y = 0;
			while (AI_TargetDirection_Y < tileMaxY)
			{
				AI_TargetDirection_X = 0;
				while (AI_TargetDirection_X < tileMaxX)
				{
					if (AI_TargetDirection_Y == AI_DirectionSearchStartY && AI_TargetDirection_X > AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 0;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[0];
					}
					else if (AI_TargetDirection_Y == AI_DirectionSearchStartY && AI_TargetDirection_X < AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 4;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[4];
					}
					else if (AI_TargetDirection_Y != AI_DirectionSearchStartY && AI_TargetDirection_X > AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 1;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[1];
					}
					else if (AI_TargetDirection_Y != AI_DirectionSearchStartY && AI_TargetDirection_X < AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 3;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[3];
					}
					else if (AI_TargetDirection_X == AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 2;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[2];
					}
					else
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 2;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[2];
					}
					AI_TargetDirection_X++;
				}
				AI_TargetDirection_Y++;
			}
		}
		else if (AI_TargetDirectionTo == 2)
		{
			AI_TargetDirection_Y = 0;
			while (AI_TargetDirection_Y < tileMaxY)
			{
				AI_TargetDirection_X = 0;
				while (AI_TargetDirection_X < tileMaxX)
				{
					if (AI_TargetDirection_Y == AI_DirectionSearchStartY && AI_TargetDirection_X > AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 4;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[4];
					}
					else if (AI_TargetDirection_Y == AI_DirectionSearchStartY && AI_TargetDirection_X < AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 0;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[0];
					}
					else if (AI_TargetDirection_Y != AI_DirectionSearchStartY && AI_TargetDirection_X > AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 3;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[3];
					}
					else if (AI_TargetDirection_Y != AI_DirectionSearchStartY && AI_TargetDirection_X < AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 1;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[1];
					}
					else if (AI_TargetDirection_X == AI_DirectionSearchStartX)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 2;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[2];
					}
					else
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 2;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[2];
					}
					AI_TargetDirection_X++;
				}
				AI_TargetDirection_Y++;
			}
		}
		else if (AI_TargetDirectionTo == 3)
		{
			AI_TargetDirection_Y = 0;
			while (AI_TargetDirection_Y < tileMaxY)
			{
				AI_TargetDirection_X = 0;
				while (AI_TargetDirection_X < tileMaxX)
				{
					if (AI_TargetDirection_X == AI_DirectionSearchStartX && AI_TargetDirection_Y > AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 4;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[4];
					}
					else if (AI_TargetDirection_X == AI_DirectionSearchStartX && AI_TargetDirection_Y < AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 0;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[0];
					}
					else if (AI_TargetDirection_X != AI_DirectionSearchStartX && AI_TargetDirection_Y > AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 3;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[3];
					}
					else if (AI_TargetDirection_X != AI_DirectionSearchStartX && AI_TargetDirection_Y < AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 1;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[1];
					}
					else if (AI_TargetDirection_Y == AI_DirectionSearchStartY)
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 2;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[2];
					}
					else
					{
						AI_TargetSearchDirection[AI_TargetDirection_X, AI_TargetDirection_Y] = 2;
						AI_Target_Search_DPoint[AI_TargetDirection_X, AI_TargetDirection_Y] = AI_DPoint[2];
					}
					AI_TargetDirection_X++;
				}
				AI_TargetDirection_Y++;
			}
		}
	}

	/// <summary>
	/// Rolls 0 to 999 and gives the enemy's item when column 75 is not "false" and the threshold in
	/// column 74 is at least the roll. A threshold of 250 succeeds for rolls 0 to 250, which is 251
	/// in 1000.
	/// </summary>
	public virtual void EnemyGiftBombtoInventory(int GiveEnemy_Num)
	{
		GiveRandom = UnityEngine.Random.Range(0, 1000);
		// Because of short-circuit evaluation, column 74 is parsed only when column 75 holds an
		// item.
		if (StageEnemyArray[GiveEnemy_Num, 75] != "false" && int.Parse(StageEnemyArray[GiveEnemy_Num, 74]) >= GiveRandom)
		{
			// The item key passed to ItemInsertOk is the column 75 value with "_null" appended.
			StaticFunction.ItemInsertOk(RuntimeServices.op_Addition(StageEnemyArray[GiveEnemy_Num, 75], "_null"), "ItemData", 1, 0, -1, false, false);
		}
	}
}

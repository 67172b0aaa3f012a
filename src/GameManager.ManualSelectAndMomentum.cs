/*
 * Handles in-game selection of an enemy or a guide tile, plus setup and popups for the momentum
 * tallies. Enemy selection reads the target's tile from StageEnemyArray, moves the selection
 * cursor, can request camera centering, and redraws the right-side face and buttons. CameraCenter
 * only records a target and raises a flag; it moves nothing itself. MomentSetting must run before
 * View_Momentum_Message, which needs its buff-id list and a non-negative Momentum_Bonuse_Buff_Int.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{
	public static void EnemyMenualSelect_InGame(int ChracterMenualNum, bool ChracterMenualCenter)
	{
		CameraTouch.Camera_Move = false;
		Friend_TargetEnemyIcon = true;
		// Touch input is shut off while selection state changes and reopened at the end of the
		// method.
		StaticDataSheet.Insert_Touch_Ok = false;
		FirstClik = "true";
		ClickTargetCheckInt = ChracterMenualNum;
		// Columns 36 and 37 hold the enemy's tile X and Y as strings; int.Parse throws if a cell
		// is not numeric.
		TargetPositionX = int.Parse(StageEnemyArray[ClickTargetCheckInt, 36]);
		TargetPositionY = int.Parse(StageEnemyArray[ClickTargetCheckInt, 37]);
		FriendEnemyCalculation(3, ClickTargetCheckInt, false, false);
		// The state panel is repointed only while it is open.
		if (NowStateOn == true)
		{
			State_Script.State_Character_Num = ClickTargetCheckInt;
			State_Script.State_Character_Type = "enemy";
			State_Script.Data_Start = true;
		}
		ClickSelect = "enemy";
		TargetSelect = ClickSelect;
		// During the event phase the selection is still recorded, but the cursor and camera stay
		// where they are.
		if (TurnPhase != "event")
		{
			SelectCursorCenter(TargetPositionX, TargetPositionY);
			if (ChracterMenualCenter == true)
			{
				CameraCenter(TargetPositionX, TargetPositionY);
			}
		}
		Stage_Skill_Block = false;
		StaticDataSheet.CameraTouch = true;
		StaticDataSheet.Animation_Effect_ing = false;
		StaticData.CharacterMoveAnimation_End = true;
		StaticDataSheet.ButtonTouch = true;
		StaticDataSheet.Insert_Touch_Ok = true;
		Static_Face_Left_Object.SetActive(false);
		Static_Face_Left_Buff_Object.SetActive(false);
		L_Skill_UI_Ckeck = null;
		R_Skill_UI_Ckeck = null;
		GUI_Draw_RightFace("enemy", ClickTargetCheckInt, false);
		CreatPlayerButton("enemy", ClickTargetCheckInt, FirstClik);
	}

	/// <summary>
	/// Unlike enemy selection, this always centers the camera, hides both face panels and shows the
	/// system and next buttons.
	/// </summary>
	public virtual void guideTileMenualSelect_InGame(int guideTileMenualX, int guideTileMenualY)
	{
		CameraTouch.Camera_Move = true;
		Friend_TargetEnemyIcon = false;
		StaticDataSheet.Insert_Touch_Ok = false;
		FirstClik = "true";
		CameraCenter(guideTileMenualX, guideTileMenualY);
		ClickSelect = "guideTile";
		SelectCursorCenter(guideTileMenualX, guideTileMenualY);
		StaticDataSheet.CameraTouch = true;
		StaticDataSheet.Animation_Effect_ing = false;
		StaticData.CharacterMoveAnimation_End = true;
		StaticDataSheet.Insert_Touch_Ok = true;
		Static_Face_Right_Object.SetActive(false);
		Static_Face_Right_Buff_Object.SetActive(false);
		Static_Face_Left_Object.SetActive(false);
		Static_Face_Left_Buff_Object.SetActive(false);
		Static_System_Button.SetActive(true);
		Static_NextPlayer_Button.SetActive(true);
		Static_NextTurn_Button.SetActive(true);
	}

	public static void CameraCenter(float CameraCenterX, float CameraCenterY)
	{
		StaticDataSheet.CameraCenter_On = true;
		LateUpdate_CameraCenterX = CameraCenterX;
		LateUpdate_CameraCenterY = CameraCenterY;
	}

	/// <summary>
	/// Uses ClickHeroCheckInt, so a hero must already be selected for the index to be valid.
	/// </summary>
	public virtual void CharacterDummyCenter(int CharacterMoveDummyCenyerX, int CharacterMoveDummyCenyerY)
	{
		StageHeroImgArray[ClickHeroCheckInt].transform.position = new Vector3(CharacterMoveDummyCenyerX, CharacterMoveDummyCenyerY, StaticData.characterDepth);
	}

	public static void SelectCursorCenter(float SelectCursorCenterX, float SelectCursorCenterY)
	{
		// Unity's object truth test is false for a destroyed cursor too, so the cursor is
		// recreated on demand.
		if (StaticData.GameMouseCursor)
		{
			StaticData.GameMouseCursor.transform.position = new Vector3(SelectCursorCenterX, SelectCursorCenterY, StaticData.GameMouseCursorDepth);
		}
		else
		{
			StaticData.GameMouseCursor = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Effect/Character_Select_Cursor", typeof(GameObject)), new Vector3(SelectCursorCenterX, SelectCursorCenterY, StaticData.GameMouseCursorDepth), Quaternion.Euler(0f, -180f, 0f));
		}
	}

	public static void MomentSetting()
	{
		// -1 means no momentum buff is chosen; View_Momentum_Message would fail on that index.
		Momentum_Bonuse_Buff_Int = -1;
		Momentum_Script.AI_Part = false;
		Momentum_Data = new float[Momentum_Max];
		MOM_Data_Max = new float[Momentum_Max];
		// Indices 0 to 8 are written, so Momentum_Max must be at least 9.
		MOM_Data_Max[0] = 31;
		MOM_Data_Max[1] = 23;
		MOM_Data_Max[2] = 20;
		MOM_Data_Max[3] = 15;
		MOM_Data_Max[4] = 7;
		MOM_Data_Max[5] = 9;
		MOM_Data_Max[6] = 10;
		MOM_Data_Max[7] = 14;
		MOM_Data_Max[8] = 20;
		Momentum_Data[0] = 1;
		Momentum_Data[4] = 1;
		// "_"[0] is the char '_', giving nine id strings that are later parsed as rows of
		// ConditionData.
		Momentum_Bonuse_BuffArray = "157_158_159_160_161_162_163_164_165".Split("_"[0]);
	}

	public static void Momentum_Action(float L_Momentum_D, float R_Momentum_D)
	{
		// A new popup is created on each call, using a prefab path suffixed with the screen-layout
		// string.
		Momentun_ActionObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Momentum_ANI" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
		Momentun_ActionScript = (Momentum_ANI)Momentun_ActionObject.transform.gameObject.GetComponent("Momentum_ANI");
		// The tallies accumulate across calls and are never reset here.
		Momentum_Friend_Count += L_Momentum_D;
		Momentum_Enemy_Count += R_Momentum_D;
		// Mathf.Ceil rounds up, so 2.3 shows "+3%" while -2.7 shows "-2%"; the minus sign comes
		// from the number itself.
		if (L_Momentum_D > 0f)
		{
			Momentun_ActionScript.L_Score_Minus.text = null;
			Momentun_ActionScript.L_Score_Plus.text = "+" + Mathf.Ceil(L_Momentum_D) + "%";
		}
		else if (L_Momentum_D < 0f)
		{
			Momentun_ActionScript.L_Score_Plus.text = null;
			Momentun_ActionScript.L_Score_Minus.text = Mathf.Ceil(L_Momentum_D) + "%";
		}
		else
		{
			Momentun_ActionScript.L_Score_Plus.text = null;
			Momentun_ActionScript.L_Score_Minus.text = null;
		}
		if (R_Momentum_D > 0f)
		{
			Momentun_ActionScript.R_Score_Minus.text = null;
			Momentun_ActionScript.R_Score_Plus.text = "+" + Mathf.Ceil(R_Momentum_D) + "%";
		}
		else if (R_Momentum_D < 0f)
		{
			Momentun_ActionScript.R_Score_Plus.text = null;
			Momentun_ActionScript.R_Score_Minus.text = Mathf.Ceil(R_Momentum_D) + "%";
		}
		else
		{
			Momentun_ActionScript.R_Score_Plus.text = null;
			Momentun_ActionScript.R_Score_Minus.text = null;
		}
	}

	public static void View_Momentum_Message()
	{
		StaticData.Momentum_Message = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Message_MomBuff" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
		StaticData.Momentum_Message.SetActive(true);
		// The chosen buff id selects a ConditionData row: column 0 gives the icon suffix, and
		// column 2 indexes the string table, with the name at that index and the description at
		// the next.
		MessageBox_MomBuff.Discript_Icon = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Momentum_Bonuse_BuffArray[Momentum_Bonuse_Buff_Int]), 0];
		MessageBox_MomBuff.Discript_Name = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Momentum_Bonuse_BuffArray[Momentum_Bonuse_Buff_Int]), 2])];
		MessageBox_MomBuff.Discript_Data = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Momentum_Bonuse_BuffArray[Momentum_Bonuse_Buff_Int]), 2]) + 1];
		MessageBox_MomBuff.Discript_Target = Momentum_Chracter_SerachType;
		MessageBox_MomBuff.MessageViewType = "Get";
	}
}

/*
 * Handles the move button and the direction-picking drag for the hero row at
 * GameManager.Skill_Use_Int. ReturnDragStart records the start point, sets the clamp bounds and
 * spawns a direction marker. ReturnDrag moves the button under the pointer, clamps it and turns
 * the dominant drag axis into one of four direction codes. ReturnDragEnd snaps the button back and
 * destroys the marker. They share the state that ReturnDragStart sets, so they must run in that
 * order.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Move_Drag : MonoBehaviour
{
	[System.NonSerialized]
	public static int Drag_SkillButtonNum;

	private float MoveMax;

	private float Max_Position_X;

	private float Min_Position_X;

	private float Max_Position_Y;

	private float Min_Position_Y;

	private GameObject ReturnBeginDragged;

	public Vector3 StartPosition;

	public Transform startParent;

	private Vector3 Cal_Position;

	private float Move_Point_X;

	private float Move_Point_Y;

	private GameObject CharacterDirectionView;

	private int MousePositionView_R;

	private int MovePosition_X;

	private int MovePosition_Y;

	private CharacterState CharacterState_MoveScript;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void MoveDragStart()
	{
		var trueObject = true;
		// A drag begins only when no skill button is active, touch is allowed and the hero row
		// holds "true" in columns 39 and 63. Otherwise both drag flags are cleared.
		if (!GameManager.SkillButton_On && StaticDataSheet.Insert_Touch_Ok == trueObject && GameManager.Skill_Use_Array == "hero" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 39] == "true" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 63] == "true")
		{
			Inventory_View.Drag_Type = "MoveButton";
			GameManager.Skill_Item_Select = "Move";
			DragHandler.Start_Skill_DragCharacter = GameManager.StageHeroImgArray[GameManager.Skill_Use_Int];
			Inventory_View.Drag_On = true;
			DragHandler.SkillItemTurnActive = true;
			GameManager.MoveButton();
		}
		else
		{
			DragHandler.SkillItemTurnActive = false;
			Inventory_View.Drag_On = false;
		}
	}

	public virtual void MoveReturnButton()
	{
		// Columns 39 and 63 are checked as a pair. "return" with "true" triggers the GUI action,
		// and either one being "false" plays the error sound. Other combinations do nothing.
		if (GameManager.Skill_Use_Array == "hero")
		{
			if (GameManager.StageHeroArray[GameManager.Skill_Use_Int, 39] == "return" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 63] == "true")
			{
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				GameManager.GUI__MoveReturnButton();
			}
			else if (GameManager.StageHeroArray[GameManager.Skill_Use_Int, 39] == "false" || GameManager.StageHeroArray[GameManager.Skill_Use_Int, 63] == "false")
			{
				StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
			}
		}
	}

	public virtual void ReturnDragStart()
	{
		var trueObject = true;
		if (!GameManager.SkillButton_On && StaticDataSheet.Insert_Touch_Ok == trueObject && GameManager.Skill_Use_Array == "hero" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 39] == "return" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 63] == "true")
		{
			ReturnBeginDragged = this.gameObject;
			StartPosition = this.gameObject.transform.position;
			startParent = this.gameObject.transform.parent;
			// Turning off blocksRaycasts lets pointer events pass through this object while it is
			// dragged. ReturnDragEnd turns it back on.
			this.gameObject.GetComponent<CanvasGroup>().blocksRaycasts = false;
			CharacterDirection_Cal(GameManager.StageHeroArray[GameManager.Skill_Use_Int, 38], true);
			// MoveMax scales with screen height. For example, Screen_H 1024 gives 26 when
			// Screen_Cal is below 1.35, and 31.2 when it is at or above 1.35.
			if (!(StaticData.Screen_Cal >= 1.35f))
			{
				MoveMax = 0.025390625f * StaticData.Screen_H;
			}
			else
			{
				MoveMax = 0.03046875f * StaticData.Screen_H;
			}
			Max_Position_X = StartPosition.x + MoveMax;
			Max_Position_Y = StartPosition.y + MoveMax;
			Min_Position_X = StartPosition.x - MoveMax;
			Min_Position_Y = StartPosition.y - MoveMax;
		}
	}

	/// <summary>
	/// Clamps the dragged button into a square of half-width MoveMax around StartPosition, one
	/// bound at a time. With StartPosition.x 500 and MoveMax 26, x stays within 474 to 526.
	/// ReturnDragStart must have set ReturnBeginDragged and the bounds first.
	/// </summary>
	public virtual void Postion_MaxCal()
	{
		if (!(ReturnBeginDragged.transform.position.x <= Max_Position_X))
		{
			Cal_Position = ReturnBeginDragged.transform.position;
			Cal_Position.x = Max_Position_X;
			ReturnBeginDragged.transform.position = Cal_Position;
		}
		if (!(ReturnBeginDragged.transform.position.x >= Min_Position_X))
		{
			Cal_Position = ReturnBeginDragged.transform.position;
			Cal_Position.x = Min_Position_X;
			ReturnBeginDragged.transform.position = Cal_Position;
		}
		if (!(ReturnBeginDragged.transform.position.y <= Max_Position_Y))
		{
			Cal_Position = ReturnBeginDragged.transform.position;
			Cal_Position.y = Max_Position_Y;
			ReturnBeginDragged.transform.position = Cal_Position;
		}
		if (!(ReturnBeginDragged.transform.position.y >= Min_Position_Y))
		{
			Cal_Position = ReturnBeginDragged.transform.position;
			Cal_Position.y = Min_Position_Y;
			ReturnBeginDragged.transform.position = Cal_Position;
		}
		print("X = " + ReturnBeginDragged.transform.position.x.ToString());
		print("Y = " + ReturnBeginDragged.transform.position.y.ToString());
	}

	public virtual void ReturnDrag()
	{
		var trueObject = true;
		if (!GameManager.SkillButton_On && StaticDataSheet.Insert_Touch_Ok == trueObject && GameManager.Skill_Use_Array == "hero" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 39] == "return" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 63] == "true")
		{
			// Platform values 0 and 1 read the first touch, and any other value follows the mouse.
			if (StartStageSheet.Staic_Out_platform == 0 || StartStageSheet.Staic_Out_platform == 1)
			{
				ReturnBeginDragged.transform.position = Input.GetTouch(0).position;
			}
			else
			{
				ReturnBeginDragged.transform.position = Input.mousePosition;
			}
			Postion_MaxCal();
			// Offsets are start minus current, so a positive X means the pointer moved left and a
			// positive Y means it moved down.
			Move_Point_X = StartPosition.x - transform.position.x;
			Move_Point_Y = StartPosition.y - transform.position.y;
			// The larger absolute offset picks the axis. A start of (100,100) and a pointer at
			// (90,105) give X 10 and Y -5, so the horizontal branch chooses code "2". Equal
			// offsets, including no movement, leave the facing unchanged.
			if (!(Mathf.Abs(Move_Point_X) <= Mathf.Abs(Move_Point_Y)))
			{
				if (!(Move_Point_X <= 0))
				{
					// The click sound plays only when the new code differs from the stored facing
					// in column 38.
					if (GameManager.StageHeroArray[GameManager.Skill_Use_Int, 38] != "2")
					{
						StaticFunction.BGSClipSound(StaticSoundData.MenuListCilck);
					}
					CharacterDirection_Cal("2", false);
				}
				else
				{
					if (GameManager.StageHeroArray[GameManager.Skill_Use_Int, 38] != "1")
					{
						StaticFunction.BGSClipSound(StaticSoundData.MenuListCilck);
					}
					CharacterDirection_Cal("1", false);
				}
			}
			else if (!(Mathf.Abs(Move_Point_X) >= Mathf.Abs(Move_Point_Y)))
			{
				if (!(Move_Point_Y <= 0))
				{
					if (GameManager.StageHeroArray[GameManager.Skill_Use_Int, 38] != "3")
					{
						StaticFunction.BGSClipSound(StaticSoundData.MenuListCilck);
					}
					CharacterDirection_Cal("3", false);
				}
				else
				{
					if (GameManager.StageHeroArray[GameManager.Skill_Use_Int, 38] != "0")
					{
						StaticFunction.BGSClipSound(StaticSoundData.MenuListCilck);
					}
					CharacterDirection_Cal("0", false);
				}
			}
		}
	}

	/// <summary>
	/// Maps a direction code to a z rotation ("0" 0, "1" 90, "2" 270, "3" 180), then stores the
	/// code on the hero row, its CharacterState and the move button script. An unmatched code keeps
	/// the previous rotation, and a non-numeric one makes int.Parse throw.
	/// </summary>
	public virtual void CharacterDirection_Cal(string Direction_Dummy, bool Instantiate_Prefab)
	{
		var trueObject = true;
		switch (Direction_Dummy)
		{
		case "0":
			MousePositionView_R = 0;
			break;
		case "3":
			MousePositionView_R = 180;
			break;
		case "2":
			MousePositionView_R = 270;
			break;
		case "1":
			MousePositionView_R = 90;
			break;
		}
		// Columns 36 and 37 are parsed as the marker's x and y.
		MovePosition_X = int.Parse(GameManager.StageHeroArray[GameManager.Skill_Use_Int, 36]);
		MovePosition_Y = int.Parse(GameManager.StageHeroArray[GameManager.Skill_Use_Int, 37]);
		if (Instantiate_Prefab == trueObject)
		{
			CharacterDirectionView = Object.Instantiate((GameObject) Resources.Load("Prefab/E_Tiles/GamObjectTile_14", typeof(GameObject)), new Vector3(MovePosition_X, MovePosition_Y, StaticData.DirectionButtonDepth), Quaternion.Euler(0f, -180f, MousePositionView_R));
		}
		else
		{
			// This branch relies on the marker created by an earlier call with true.
			CharacterDirectionView.transform.rotation = Quaternion.Euler(0f, -180f, MousePositionView_R);
		}
		GameManager.StageHeroArray[GameManager.Skill_Use_Int, 38] = Direction_Dummy;
		CharacterState_MoveScript = (CharacterState) GameManager.StageHeroImgArray[GameManager.Skill_Use_Int].transform.gameObject.GetComponent("CharacterState");
		CharacterState_MoveScript.in_direction = int.Parse(Direction_Dummy);
		GameManager.MoveButton_Script.Button_Direction = Direction_Dummy;
	}

	public virtual void ReturnDragEnd()
	{
		var trueObject = true;
		if (!GameManager.SkillButton_On && StaticDataSheet.Insert_Touch_Ok == trueObject && GameManager.Skill_Use_Array == "hero" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 39] == "return" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 63] == "true")
		{
			// The reset runs only while the same guard as ReturnDragStart still holds. It snaps
			// the button to StartPosition and removes the marker.
			this.gameObject.GetComponent<CanvasGroup>().blocksRaycasts = true;
			this.gameObject.transform.position = StartPosition;
			Object.Destroy(CharacterDirectionView);
		}
	}
}

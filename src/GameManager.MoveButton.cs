/*
 * Handles the move command for a selected character on the stage and refreshes a character's
 * battle texture. CharacterWACal reads one row of the hero, friend or enemy string table and picks
 * a texture and a shader effect amount. MoveButton gates a click. GUI__MoveButton then reads the
 * start cell and move value, builds reachable tiles with CreatMoveSerchTile and places a direction
 * marker, while MoveSkillEXPDragSetting hides the turn HUD. GUI__MoveCancelButton undoes this,
 * putting the hero back on its stored cell and facing, and the pointer-down and pointer-exit
 * handlers show and remove the same range preview for a selected enemy or friend. Shared static
 * fields carry state between calls, among them PlayerButtonType, PlayerButtonInt,
 * CharacterDirectionView and the Stage*Array tables.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Refreshes the stage texture of one character from its table kind and row. Each kind accepts
	/// a word or a digit code: "hero" or "2", "friend" or "4", "enemy" or "3". Any other kind, or a
	/// row whose image object is missing or destroyed, changes nothing except the reset of HP_Cal
	/// and CharacterState_WACalScript at the end. Hero rows read HP from column 50 and the
	/// alternate texture from column 81; friend and enemy rows use columns 47 and 68.
	/// </summary>
	public static void CharacterWACal(string CharacterWACal_ArrayType, int CharacterWACal_ArrayNum)
	{
		// Cleared on each call so a "_B" suffix from a previous character never carries over; only
		// hero and friend rows can set it.
		BlackCharacter = null;
		if (CharacterWACal_ArrayType == "hero" || CharacterWACal_ArrayType == "2")
		{
			// Unity's bool conversion is false for a null or destroyed object, so empty slots are
			// skipped.
			if ((bool)StageHeroImgArray[CharacterWACal_ArrayNum])
			{
				if (StageHeroConditionArray[CharacterWACal_ArrayNum, 126] == "U")
				{
					BlackCharacter = "_B";
				}
				// Example: with BuffActiveImage_HPPercent 0.5 and column 50 holding "200", HP_Cal
				// is 100, which is later compared with column 7 to pick the texture. float.Parse
				// throws on a non-numeric cell.
				HP_Cal = StaticData.BuffActiveImage_HPPercent * float.Parse(StageHeroArray[CharacterWACal_ArrayNum, 50]);
				// These three CharacterState flags are raised for every existing row, whichever of
				// the three branches below then runs.
				CharacterState_WACalScript = (CharacterState)StageHeroImgArray[CharacterWACal_ArrayNum].transform.gameObject.GetComponent("CharacterState");
				CharacterState_WACalScript.NowCharacterConditionEffectArray_Cal = true;
				CharacterState_WACalScript.NowCharacterConditionEffectArray_Cal_1 = true;
				CharacterState_WACalScript.NowCharacterWACal = true;
				// Only this branch sets _EffectAmount to 1; the two branches below load the
				// texture the same way and both set it to 0.
				if (StageHeroArray[CharacterWACal_ArrayNum, 39] == "false" && StageHeroArray[CharacterWACal_ArrayNum, 40] == "false")
				{
					// The alternate texture is used only when column 81 is not "false" and HP_Cal
					// is strictly greater than column 7: with HP_Cal 100 and column 7 "80" it is
					// chosen, with column 7 "100" the column 5 texture is used. Column 7 is parsed
					// only when column 81 passes, because && short-circuits.
					if (StageHeroArray[CharacterWACal_ArrayNum, 81] != "false" && HP_Cal > int.Parse(StageHeroArray[CharacterWACal_ArrayNum, 7]))
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray[CharacterWACal_ArrayNum, 81] + BlackCharacter;
					}
					else
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray[CharacterWACal_ArrayNum, 5] + BlackCharacter;
					}
					// Renderer.material gives this renderer its own material instance, so the
					// texture and effect change affect only this character. The path is held in
					// StaticData just for this load and cleared right after.
					StageHeroImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
					StageHeroImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 1f);
					StaticData.GameCharacterTexture_Path = null;
				}
				else if (StageHeroArray[CharacterWACal_ArrayNum, 63] == "false" && StageHeroArray[CharacterWACal_ArrayNum, 64] == "false")
				{
					if (StageHeroArray[CharacterWACal_ArrayNum, 81] != "false" && HP_Cal > int.Parse(StageHeroArray[CharacterWACal_ArrayNum, 7]))
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray[CharacterWACal_ArrayNum, 81] + BlackCharacter;
					}
					else
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray[CharacterWACal_ArrayNum, 5] + BlackCharacter;
					}
					StageHeroImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
					StageHeroImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 0f);
					StaticData.GameCharacterTexture_Path = null;
				}
				else
				{
					if (StageHeroArray[CharacterWACal_ArrayNum, 81] != "false" && HP_Cal > int.Parse(StageHeroArray[CharacterWACal_ArrayNum, 7]))
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray[CharacterWACal_ArrayNum, 81] + BlackCharacter;
					}
					else
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray[CharacterWACal_ArrayNum, 5] + BlackCharacter;
					}
					StageHeroImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
					StageHeroImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 0f);
					StaticData.GameCharacterTexture_Path = null;
				}
			}
		}
		else if (CharacterWACal_ArrayType == "friend" || CharacterWACal_ArrayType == "4")
		{
			if ((bool)StageFriendImgArray[CharacterWACal_ArrayNum])
			{
				if (StageFriendConditionArray[CharacterWACal_ArrayNum, 126] == "U")
				{
					BlackCharacter = "_B";
				}
				// Friend rows use column 47 for HP and column 68 for the alternate texture, unlike
				// the hero columns 50 and 81.
				HP_Cal = StaticData.BuffActiveImage_HPPercent * float.Parse(StageFriendArray[CharacterWACal_ArrayNum, 47]);
				CharacterState_WACalScript = (CharacterState)StageFriendImgArray[CharacterWACal_ArrayNum].transform.gameObject.GetComponent("CharacterState");
				CharacterState_WACalScript.NowCharacterConditionEffectArray_Cal = true;
				CharacterState_WACalScript.NowCharacterConditionEffectArray_Cal_1 = true;
				CharacterState_WACalScript.NowCharacterWACal = true;
				if (StageFriendArray[CharacterWACal_ArrayNum, 39] == "false" && StageFriendArray[CharacterWACal_ArrayNum, 40] == "false")
				{
					if (StageFriendArray[CharacterWACal_ArrayNum, 68] != "false" && HP_Cal > int.Parse(StageFriendArray[CharacterWACal_ArrayNum, 7]))
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray[CharacterWACal_ArrayNum, 68] + BlackCharacter;
					}
					else
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray[CharacterWACal_ArrayNum, 5] + BlackCharacter;
					}
					StageFriendImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
					StageFriendImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 1f);
					StaticData.GameCharacterTexture_Path = null;
				}
				else if (StageFriendArray[CharacterWACal_ArrayNum, 45] == "false" && StageFriendArray[CharacterWACal_ArrayNum, 46] == "false")
				{
					if (StageFriendArray[CharacterWACal_ArrayNum, 68] != "false" && HP_Cal > int.Parse(StageFriendArray[CharacterWACal_ArrayNum, 7]))
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray[CharacterWACal_ArrayNum, 68] + BlackCharacter;
					}
					else
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray[CharacterWACal_ArrayNum, 5] + BlackCharacter;
					}
					StageFriendImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
					StageFriendImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 0f);
					StaticData.GameCharacterTexture_Path = null;
				}
				else
				{
					if (StageFriendArray[CharacterWACal_ArrayNum, 68] != "false" && HP_Cal > int.Parse(StageFriendArray[CharacterWACal_ArrayNum, 7]))
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray[CharacterWACal_ArrayNum, 68] + BlackCharacter;
					}
					else
					{
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray[CharacterWACal_ArrayNum, 5] + BlackCharacter;
					}
					StageFriendImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
					StageFriendImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 0f);
					StaticData.GameCharacterTexture_Path = null;
				}
			}
		}
		else if ((CharacterWACal_ArrayType == "enemy" || CharacterWACal_ArrayType == "3") && (bool)StageEnemyImgArray[CharacterWACal_ArrayNum])
		{
			// Enemy textures never get the "_B" suffix. The enemy image check is folded into the
			// branch condition above, so a missing enemy goes straight to the reset.
			HP_Cal = StaticData.BuffActiveImage_HPPercent * float.Parse(StageEnemyArray[CharacterWACal_ArrayNum, 47]);
			CharacterState_WACalScript = (CharacterState)StageEnemyImgArray[CharacterWACal_ArrayNum].transform.gameObject.GetComponent("CharacterState");
			CharacterState_WACalScript.NowCharacterConditionEffectArray_Cal = true;
			CharacterState_WACalScript.NowCharacterConditionEffectArray_Cal_1 = true;
			CharacterState_WACalScript.NowCharacterWACal = true;
			if (StageEnemyArray[CharacterWACal_ArrayNum, 39] == "false" && StageEnemyArray[CharacterWACal_ArrayNum, 40] == "false")
			{
				if (StageEnemyArray[CharacterWACal_ArrayNum, 68] != "false" && HP_Cal > int.Parse(StageEnemyArray[CharacterWACal_ArrayNum, 7]))
				{
					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[CharacterWACal_ArrayNum, 68];
				}
				else
				{
					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[CharacterWACal_ArrayNum, 5];
				}
				StageEnemyImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
				StageEnemyImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 1f);
				StaticData.GameCharacterTexture_Path = null;
			}
			else if (StageEnemyArray[CharacterWACal_ArrayNum, 45] == "false" && StageEnemyArray[CharacterWACal_ArrayNum, 46] == "false")
			{
				if (StageEnemyArray[CharacterWACal_ArrayNum, 68] != "false" && HP_Cal > int.Parse(StageEnemyArray[CharacterWACal_ArrayNum, 7]))
				{
					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[CharacterWACal_ArrayNum, 68];
				}
				else
				{
					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[CharacterWACal_ArrayNum, 5];
				}
				StageEnemyImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
				StageEnemyImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 0f);
				StaticData.GameCharacterTexture_Path = null;
			}
			else
			{
				if (StageEnemyArray[CharacterWACal_ArrayNum, 68] != "false" && HP_Cal > int.Parse(StageEnemyArray[CharacterWACal_ArrayNum, 7]))
				{
					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[CharacterWACal_ArrayNum, 68];
				}
				else
				{
					StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[CharacterWACal_ArrayNum, 5];
				}
				StageEnemyImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
				StageEnemyImgArray[CharacterWACal_ArrayNum].transform.GetComponent<Renderer>().material.SetFloat("_EffectAmount", 0f);
				StaticData.GameCharacterTexture_Path = null;
			}
		}
		// Reset after every call, including when no branch ran, so these statics hold nothing
		// between calls.
		HP_Cal = 0f;
		CharacterState_WACalScript = null;
	}

	/// <summary>
	/// During the hero turn, previews the move range of a selected enemy or friend when the pointer
	/// presses the move button; a selected hero does nothing here. It closes the item, inventory,
	/// shop and state panels, replaces the direction marker and draws reachable tiles from the move
	/// value in column 49 and the cell in columns 36 and 37.
	/// </summary>
	public void MoveButton_PointerDown()
	{
		string text;
		if (TurnPhase == "hero")
		{
			text = PlayerButtonType;
			if (text == "enemy")
			{
				NowStateOn = false;
				SystemButton_interactable(true);
				Item_View.CloseButton();
				Item_View_2.CloseButton();
				Inventory_UI.Inventory_On = false;
				Inventory_UI.Static_Inventory_UI.SetActive(false);
				Inventory_UI.Static_Shop_UI.SetActive(false);
				Inventory_UI.Static_State_UI.SetActive(false);
				Inventory_UI.Inven_Cursor("null", -1, -1);
				// Removes the marker left by an earlier preview before a new one is instantiated
				// below.
				Object.Destroy(CharacterDirectionView);
				StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
				// Cleared before the tile search, as GUI__MoveButton also does.
				MoveSearchAITarget = false;
				CreatMoveSerchTile(int.Parse(StageEnemyArray[PlayerButtonInt, 49]), int.Parse(StageEnemyArray[PlayerButtonInt, 36]), int.Parse(StageEnemyArray[PlayerButtonInt, 37]), true, 6);
				// Column 38 holds the facing code: "0" Up at 0 degrees, "1" Right at 90, "2" Left
				// at 270, "3" Down at 180. Any other value leaves the previous direction and angle
				// in place.
				switch (StageEnemyArray[PlayerButtonInt, 38])
				{
				case "0":
					Character_Now_Direction = "Up";
					EP_MousePositionView_R = 0;
					break;
				case "3":
					Character_Now_Direction = "Down";
					EP_MousePositionView_R = 180;
					break;
				case "2":
					Character_Now_Direction = "Left";
					EP_MousePositionView_R = 270;
					break;
				case "1":
					Character_Now_Direction = "Right";
					EP_MousePositionView_R = 90;
					break;
				}
				// The marker sits on the character's cell at StaticData.DirectionButtonDepth,
				// turned -180 degrees on Y and rotated on Z by the facing angle.
				CharacterDirectionView = (GameObject)Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_14", typeof(GameObject)), new Vector3(int.Parse(StageEnemyArray[PlayerButtonInt, 36]), int.Parse(StageEnemyArray[PlayerButtonInt, 37]), StaticData.DirectionButtonDepth), Quaternion.Euler(0f, -180f, EP_MousePositionView_R));
			}
			// text is read once, so at most one of these two blocks runs.
			if (text == "friend")
			{
				NowStateOn = false;
				SystemButton_interactable(true);
				Item_View.CloseButton();
				Item_View_2.CloseButton();
				Inventory_UI.Inventory_On = false;
				Inventory_UI.Static_Inventory_UI.SetActive(false);
				Inventory_UI.Static_Shop_UI.SetActive(false);
				Inventory_UI.Static_State_UI.SetActive(false);
				Inventory_UI.Inven_Cursor("null", -1, -1);
				Object.Destroy(CharacterDirectionView);
				StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
				MoveSearchAITarget = false;
				CreatMoveSerchTile(int.Parse(StageFriendArray[PlayerButtonInt, 49]), int.Parse(StageFriendArray[PlayerButtonInt, 36]), int.Parse(StageFriendArray[PlayerButtonInt, 37]), true, 6);
				switch (StageFriendArray[PlayerButtonInt, 38])
				{
				case "0":
					Character_Now_Direction = "Up";
					EP_MousePositionView_R = 0;
					break;
				case "3":
					Character_Now_Direction = "Down";
					EP_MousePositionView_R = 180;
					break;
				case "2":
					Character_Now_Direction = "Left";
					EP_MousePositionView_R = 270;
					break;
				case "1":
					Character_Now_Direction = "Right";
					EP_MousePositionView_R = 90;
					break;
				}
				CharacterDirectionView = (GameObject)Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_14", typeof(GameObject)), new Vector3(int.Parse(StageFriendArray[PlayerButtonInt, 36]), int.Parse(StageFriendArray[PlayerButtonInt, 37]), StaticData.DirectionButtonDepth), Quaternion.Euler(0f, -180f, EP_MousePositionView_R));
			}
		}
	}

	/// <summary>
	/// Removes the tiles and marker drawn by MoveButton_PointerDown when the pointer leaves. It
	/// runs for any selection type other than hero during the hero turn.
	/// </summary>
	public void MoveButton_PointerExit()
	{
		if (TurnPhase == "hero" && !(PlayerButtonType == "hero"))
		{
			ClearMoveObjectArray();
			Object.Destroy(CharacterDirectionView);
		}
	}

	/// <summary>
	/// Starts hero move mode from a click. Whenever both input gates are open, the click is
	/// consumed: Game_Click_On is cleared and Game_Click_Time moves Game_Click_Delay ahead, even if
	/// the hero checks below then fail.
	/// </summary>
	public static void MoveButton()
	{
		if (Game_Click_On == true && StaticDataSheet.Insert_Touch_Ok == true)
		{
			Game_Click_Time = Time.time + Game_Click_Delay;
			Game_Click_On = false;
			if (PlayerButtonType == "hero" && !Stage_Skill_Block)
			{
				EnemyTargetIcon = false;
				// Columns 39 and 63 of the hero row must both be exactly "true"; any other value
				// ignores the click.
				if (StageHeroArray[PlayerButtonInt, 39] == "true" && StageHeroArray[PlayerButtonInt, 63] == "true")
				{
					StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
					// Touch input is closed before GUI__MoveButton runs, and that method sets
					// Insert_Touch_Ok back to true at its end.
					StaticDataSheet.Insert_Touch_Ok = false;
					MoveButton_OnOff = true;
					Skill_Bar_Script.Data_Start = true;
					GUI__MoveButton();
					NowStateOn = false;
					Item_View.CloseButton();
					Item_View_2.CloseButton();
					SystemButton_interactable(true);
					Inventory_UI.Inventory_On = false;
					Inventory_UI.Static_Inventory_UI.SetActive(false);
					Inventory_UI.Static_Shop_UI.SetActive(false);
					Inventory_UI.Static_State_UI.SetActive(false);
					Inventory_UI.Inven_Cursor("null", -1, -1);
					// Hides the turn HUD but leaves the move button visible.
					MoveSkillEXPDragSetting("Move_On");
				}
			}
		}
	}

	/// <summary>
	/// Shows or hides HUD objects for move and skill modes. "Move_On" hides five objects and keeps
	/// the move button, "Skill_On" hides five and keeps the skill bar, and both off modes show all
	/// six. An unknown DragType does nothing.
	/// </summary>
	public static void MoveSkillEXPDragSetting(string DragType)
	{
		switch (DragType)
		{
		case "Move_On":
			Static_TurnObject.SetActive(false);
			Static_NextTurn_Button.SetActive(false);
			Static_System_Button.SetActive(false);
			Static_NextPlayer_Button.SetActive(false);
			Static_Skill_Bar.SetActive(false);
			break;
		case "Skill_On":
			Static_TurnObject.SetActive(false);
			Static_NextTurn_Button.SetActive(false);
			Static_System_Button.SetActive(false);
			Static_NextPlayer_Button.SetActive(false);
			Static_Move_Button.SetActive(false);
			break;
		case "Move_Off":
		case "Skill_Off":
			Static_TurnObject.SetActive(true);
			Static_NextTurn_Button.SetActive(true);
			Static_System_Button.SetActive(true);
			Static_NextPlayer_Button.SetActive(true);
			Static_Move_Button.SetActive(true);
			Static_Skill_Bar.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Enters move selection for the character at PlayerButtonInt in the table named by
	/// PlayerButtonType. Heroes take their move value from column 58, friends and enemies from
	/// column 49, and columns 36 and 37 give the start cell. If PlayerButtonType is none of the
	/// three kinds, the state script, move value and start cell keep their values from the previous
	/// call.
	/// </summary>
	public static void GUI__MoveButton()
	{
		FirstClik = "MovePart";
		GameButtonClear();
		string text = PlayerButtonType;
		if (!(text == "hero"))
		{
			if (!(text == "enemy"))
			{
				if (text == "friend")
				{
					CharacterState_MoveScript = (CharacterState)StageFriendImgArray[PlayerButtonInt].transform.gameObject.GetComponent("CharacterState");
					MoveCharacter = int.Parse(StageFriendArray[PlayerButtonInt, 49]);
					MoveStartX = int.Parse(StageFriendArray[PlayerButtonInt, 36]);
					MoveStartY = int.Parse(StageFriendArray[PlayerButtonInt, 37]);
				}
			}
			else
			{
				CharacterState_MoveScript = (CharacterState)StageEnemyImgArray[PlayerButtonInt].transform.gameObject.GetComponent("CharacterState");
				MoveCharacter = int.Parse(StageEnemyArray[PlayerButtonInt, 49]);
				MoveStartX = int.Parse(StageEnemyArray[PlayerButtonInt, 36]);
				MoveStartY = int.Parse(StageEnemyArray[PlayerButtonInt, 37]);
			}
		}
		else
		{
			CharacterState_MoveScript = (CharacterState)StageHeroImgArray[PlayerButtonInt].transform.gameObject.GetComponent("CharacterState");
			MoveCharacter = int.Parse(StageHeroArray[PlayerButtonInt, 58]);
			MoveStartX = int.Parse(StageHeroArray[PlayerButtonInt, 36]);
			MoveStartY = int.Parse(StageHeroArray[PlayerButtonInt, 37]);
		}
		// The target starts on the start cell, so GUI__MoveCancelButton sees no movement until
		// something changes MoveTargetX or MoveTargetY.
		MoveTargetX = MoveStartX;
		MoveTargetY = MoveStartY;
		MoveSearchAITarget = false;
		// The tiles are built before the marker, with the same flag and last argument as the
		// pointer-down preview.
		CreatMoveSerchTile(MoveCharacter, MoveStartX, MoveStartY, true, 6);
		text = PlayerButtonType;
		if (!(text == "hero"))
		{
			if (!(text == "enemy"))
			{
				if (text == "friend")
				{
					CreatDirection_Dummy = StageFriendArray[PlayerButtonInt, 38];
				}
			}
			else
			{
				CreatDirection_Dummy = StageEnemyArray[PlayerButtonInt, 38];
			}
		}
		else
		{
			CreatDirection_Dummy = StageHeroArray[PlayerButtonInt, 38];
		}
		// Same facing mapping as the preview, but it writes MousePositionView_R rather than
		// EP_MousePositionView_R.
		switch (CreatDirection_Dummy)
		{
		case "0":
			Character_Now_Direction = "Up";
			MousePositionView_R = 0;
			break;
		case "3":
			Character_Now_Direction = "Down";
			MousePositionView_R = 180;
			break;
		case "2":
			Character_Now_Direction = "Left";
			MousePositionView_R = 270;
			break;
		case "1":
			Character_Now_Direction = "Right";
			MousePositionView_R = 90;
			break;
		}
		CharacterDirectionView = (GameObject)Object.Instantiate(Resources.Load("Prefab/E_Tiles/GamObjectTile_14", typeof(GameObject)), new Vector3(MoveStartX, MoveStartY, StaticData.DirectionButtonDepth), Quaternion.Euler(0f, -180f, MousePositionView_R));
		// Reopens the touch input that MoveButton closed and marks the move animation as finished.
		StaticDataSheet.Insert_Touch_Ok = true;
		StaticData.CharacterMoveAnimation_End = true;
	}

	/// <summary>
	/// Plays the walk sound once per step, 0.2 seconds apart. With StepCount 3, sounds play at 0,
	/// 0.2 and 0.4 seconds and the coroutine ends at 0.6. A StepCount of zero or less plays
	/// nothing.
	/// </summary>
	public virtual System.Collections.IEnumerator WalkClipsound(int StepCount)
	{
		WalkClipsound_j = 0;
		int WalkClipsound_i = 0;
		while (WalkClipsound_i < StepCount)
		{
			StaticFunction.BGSClipSound(StaticSoundData.Walk_ClipSound);
			yield return new WaitForSeconds(0.2f);
			WalkClipsound_j++;
			// The step count lives in the field WalkClipsound_j and is copied into the local each
			// step, so a change to that field elsewhere changes how many steps remain.
			WalkClipsound_i = WalkClipsound_j;
		}
	}

	/// <summary>
	/// Leaves move mode for the hero at ClickHeroCheckInt rather than PlayerButtonInt. It writes
	/// the facing through CharacterState_MoveScript, which GUI__MoveButton sets.
	/// </summary>
	public static void GUI__MoveCancelButton()
	{
		MoveButton_OnOff = false;
		Skill_Bar_Script.Data_Start = true;
		Object.Destroy(CharacterDirectionView);
		ClearMoveObjectArray();
		// Runs only when the target cell differs from the stored cell in columns 36 and 37; the
		// image is then put back on the stored cell and its facing restored.
		if (MoveTargetX != int.Parse(StageHeroArray[ClickHeroCheckInt, 36]) || MoveTargetY != int.Parse(StageHeroArray[ClickHeroCheckInt, 37]))
		{
			// X is set first, then Y, and each step keeps the other coordinate and Z from the
			// current position.
			StageHeroImgArray[ClickHeroCheckInt].transform.position = new Vector3(int.Parse(StageHeroArray[ClickHeroCheckInt, 36]), StageHeroImgArray[ClickHeroCheckInt].transform.position.y, StageHeroImgArray[ClickHeroCheckInt].transform.position.z);
			int num = int.Parse(StageHeroArray[ClickHeroCheckInt, 37]);
			StageHeroImgArray[ClickHeroCheckInt].transform.position = new Vector3(StageHeroImgArray[ClickHeroCheckInt].transform.position.x, num, StageHeroImgArray[ClickHeroCheckInt].transform.position.z);
			// Column 44 supplies the restored facing, copied both into the state script and into
			// the current facing column 38.
			CharacterState_MoveScript.in_direction = int.Parse(StageHeroArray[ClickHeroCheckInt, 44]);
			StageHeroArray[ClickHeroCheckInt, 38] = StageHeroArray[ClickHeroCheckInt, 44];
		}
		// Called after any position reset; afterwards the HUD objects hidden by "Move_On" are
		// shown again.
		HeroMenualSelect_InGame(ClickHeroCheckInt, false);
		MoveSkillEXPDragSetting("Move_Off");
	}
}

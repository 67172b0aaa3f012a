/*
 * Runs a grid-based turn game frame by frame and decides when a stage is won or lost. Update polls
 * many flags and string phase fields that other code sets, and advances multi-frame flows one step
 * per frame: auto actions, saving, light fades, turn events and tap input. Start_CreatStageTiles
 * reads the stage settings into the victory and defeat rules and sizes the per-cell grids.
 * VictoryDefeat uses those rules to call GameOver or Victory, or otherwise moves the running phase
 * machines on. Victory sets TurnPhase to "event", so the event branch of Update picks the next
 * event row or shows the victory page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Linq;
using System;
	

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Called once per frame. Each *_On flag keeps its handler running every frame until that
	/// handler or another step clears it, so long actions stretch across frames.
	/// </summary>
	public virtual void Update()
	{
		if(AliveCharacterSearch_Do==true)AliveCharacterSearch_Update();
		// !(BombSoundNextTime>=Time.time) holds only once the current time is strictly past
		// BombSoundNextTime.
		if(TurnPhase=="hero" && Not_BombItem==false && !(BombSoundNextTime>=Time.time))InvenInBombPlaySound();
		Skill_Break_Message.SetActive(Stage_Skill_Block);
		if(Empty_ItemBomb_On==true)Item_Bomb("Empty_Message", PlayerButtonType, PlayerButtonInt);
		if(Hero_Dot_Play_On==true)Hero_Dot_Play(Hero_Dot_Start_End);
		if(NormalDefensButton_On==true)NormalDefenseWait();
		if(Insert_FirstBuff_On==true)Insert_FirstBuff();
		if(PlayerMessage_Close_On==true)PlayerMessage_Close();
		if(EnemyTrunButton_CancelButton==true)
		{
			// The flag is cleared first so the cancel runs only once. It removes the AI turn
			// message and reselects the hero in ClickHeroCheckInt.
			EnemyTrunButton_CancelButton=false;
			UnityEngine.Object.Destroy(StaticData.Message_AI_Turn);
			HeroMenualSelect_InGame(ClickHeroCheckInt, true);
		}
		if(GUI__DirectionOkButton_On==true)GUI__DirectionOkButton();
		if(GUI__SkillUseOkButton_On==true)GUI__SkillUseOkButton(Skill_Item_Select);
		if(AutoSkillAction_On==true)
		{
			// Each case clears Character_Auto_Action, so a given value fires once. "Auto_Move"
			// hands over to the direction-confirm flow and leaves AutoSkillAction_On set.
			// "Auto_Skill" hands over to the skill-use flow and ends the auto action.
			switch(Character_Auto_Action)
			{
				case "Start":
				{
					Character_Auto_Action=null;
					AoutoMove_Cal(Auto_Skill_From_Type,Auto_Skill_From_Num,Auto_Skill_Target_Type,Auto_Skill_Target_Num,Character_Mouse_Change_Direction);
					break;
				}
				case "Auto_Move":
				{
					FirstClik="MovePart";
					Character_Auto_Action=null;
					MoveOkPhase="Start";
					GUI__DirectionOkButton_On=true;
					break;
				}
				case "Auto_Skill":
				{
					FirstClik="SkillPart";
					Character_Auto_Action=null;
					SkillUsePlay_Phase="Start";
					GUI__SkillUseOkButton_On=true;
					AutoSkillAction_On=false;
					break;
				}
			}
		}
		// Clicks stay blocked until Time.time passes Game_Click_Time, and the double-click state
		// resets after Game_Double_Time. IsPointerOverUIObject sets both times.
		if(Game_Click_On==false && !(Game_Click_Time>=Time.time))Game_Click_On=true;
		if(Double_Click_On==1 && !(Game_Double_Time>=Time.time))Double_Click_On=0;
		// A save state machine that takes one step per frame. For "SaveGame_On", an occupied slot
		// shows an overwrite prompt and stops; a free slot goes on to "SaveData", which shows the
		// save animation, then "Data_Cal", "Save_Wait" and finally "Save_End".
		switch(Load_UI.Loadgo)
		{
			case "SaveGame_On":
			{
				if(StaticSystemFunction.SaveGameData_On[StaticData.SaveDataInt]==true)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
					StaticData.Select_Message_Canvas= Instantiate((GameObject)Resources.Load("Prefab/UI/SystemGroup/Overwrite_Message_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
					StaticData.Select_Message_Canvas.SetActive(true);
					Load_UI.Loadgo=null;
					StaticSystemFunction.StaticFunction_UI_MessageBox=true;
				}
				else
				{
					StaticFunction.ButtonClickSound(26);
					Load_UI.Loadgo="SaveData";
				}
				break;
			}
			case "SaveData":
			{
				StaticData.Save_Data_Animation= Instantiate((GameObject)Resources.Load("Prefab/UI/SystemGroup/SaveAnimationCanvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
				StaticData.Save_Data_Animation.SetActive(true);
				StaticSystemFunction.StaticFunction_UI_MessageBox=true;
				Load_UI.Loadgo="Data_Cal";
				break;
			}
			case "Data_Cal":
			{
				GameSaveFile(StaticData.SaveDataInt.ToString());
				// Holds the save animation for about one second after the file is written. For
				// example, a save at 10.0 stays in Save_Wait until the first frame after 11.0.
				LoadgoWait=Time.time+1 ;
				Load_UI.Loadgo="Save_Wait";
				break;
			}
			case "Save_Wait":
			{
				if(!(Time.time<=(LoadgoWait)))Load_UI.Loadgo="Save_End";
				break;
			}
			case "Save_End":
			{
				// Tears down the save UI, resets the slot to -1 and clears the scroll and list
				// state, then asks Load_UI to rebuild from "Make_Start".
				UnityEngine.Object.Destroy(StaticData.Save_Data_Animation);
				UnityEngine.Object.Destroy(StaticData.SystemSubCanvas);
				StaticSystemFunction.StaticFunction_UI_MessageBox=false;
				StaticData.X_Scroll=null;
				StaticData.Y_Scroll=null;
				StaticData.SaveDataInt=-1;
				StaticData.SystemListPart=null;
				Load_UI.Load_UI_Phase="Make_Start";
				Load_UI.Loadgo=null;
				break;
			}
		}
		if(AI_turn_Play==true)AI_turn_Update();
		if(HeroTurnReturn_On==true)HeroTurnReturn_Update();
		StaticData.f_nextTime=Time.time;
		// LightStrength is the target and NowLightChaging the current value that LightChanging
		// moves. When brightening (LightPM 1), the fade ends once the current value reaches the
		// target; when dimming (-1), it ends once the current value falls to or below it. The
		// camera light is then set exactly to the target. For example, dimming to 0.5: a step to
		// 0.48 ends the fade and snaps the light to 0.5.
		if(LightChangeOn==true)
		{
			LightChanging();
			if(LightChageTimeWait=="Wait")
			{
				// In "Wait" mode, finishing the fade also moves to the next event row and returns
				// to the event phase.
				if(LightPM==1 && LightStrength<=NowLightChaging || LightPM==-1 && !(LightStrength<NowLightChaging))
				{
					EventContInt=(EventContInt+1);
					TurnPhase="event";
					Camera.main.GetComponent<Light>().intensity=LightStrength;
					LightChangeOn=false;
				}
			}
			else
			{
				if(LightPM==1 && LightStrength<=NowLightChaging || LightPM==-1 && !(LightStrength<NowLightChaging))
				{
					Camera.main.GetComponent<Light>().intensity=LightStrength;
					LightChangeOn=false;
				}
			}
		}
		if(Event_waitOn==true)Event_wait();
		// Event rows are read only while no turn message object exists. Column 0 of row
		// EventContInt is matched against the current turn number or "Win_Continue" plus
		// Small_WinCount; for example, after one win the key is "Win_Continue1".
		if(TurnPhase=="event" && TurnMessageObjectType== null)
		{
			if(EventContInt<StageSettingData.TurnEventArrayMax)
			{
				if(Victory_On!=true)
				{
					if(StageSettingData.StageTurnEventArray[EventContInt, 0]==StageTurnInt.ToString())EventContFunction();
					else
					{
						if(StageSettingData.StageTurnEventArray[EventContInt, 0]=="Win_Continue"+Small_WinCount.ToString())
						{
							StaticFunction.UI_MessageBox=false;
							EventContFunction();
						}
						else
						{
							// No row matches, so turn 1 opens the stage start page and later turns
							// show the player turn message.
							if(StageTurnInt==1)
							{
								TurnPhase= null;
								StartStageWinPageOn=true;
								StartStageWinPage();
								StaticFunction.ButtonClickSound(StaticSoundData.Win_Page);
							}
							else
							{
								TurnPhase= null;
								TurnMessagePlayer();
							}
						}
					}
				}
				else
				{
					// For the exit-tile rule, the victory handling waits until the hero's move
					// animation has ended.
					if(StageVictoryQual[0]!="Move_Hero_Exit_Tile" || StageVictoryQual[0]=="Move_Hero_Exit_Tile" && StaticData.CharacterMoveAnimation_End==true)
					{
						// "Win_After" rows run events after the win. A "Win_Continue" row clears
						// Victory_On so the stage carries on. Any other row ends the stage with
						// the victory page.
						if(StageSettingData.StageTurnEventArray[EventContInt, 0]=="Win_After")
						{
							ClearGameButton();
							EventContFunction();
						}
						else
						{
							if(StageSettingData.StageTurnEventArray[EventContInt, 0]=="Win_Continue"+Small_WinCount.ToString())
							{
								ClearGameButton();
								StaticFunction.UI_MessageBox=false;
								EventContFunction();
								Victory_On=false;
							}
							else
							{
								TurnPhase= null;
								StaticDataSheet.Insert_Touch_Ok=false;
								StaticDataSheet.CameraTouch=false;
								VictoryPage_Object();
							}
						}
					}
				}
			}
			else if(Victory_On!=true)
			{
				if(StageTurnInt==1)
				{
					TurnPhase= null;
					StartStageWinPageOn=true;
					StartStageWinPage();
					StaticFunction.ButtonClickSound(StaticSoundData.Win_Page);
				}
				else
				{
					TurnPhase= null;
					TurnMessagePlayer();
				}
			}
			else
			{
				if(StageVictoryQual[0]!="Move_Hero_Exit_Tile" || StageVictoryQual[0]=="Move_Hero_Exit_Tile" && StaticData.CharacterMoveAnimation_End==true)
				{
					TurnPhase= null;
					StaticDataSheet.Insert_Touch_Ok=false;
					StaticDataSheet.CameraTouch=false;
					VictoryPage_Object();
				}
			}
		}
		// Clicks into the world are taken only in the hero phase, with no effect playing, touch
		// allowed and movement finished. Platform 2 uses the mouse button; other platforms use a
		// single touch at the moment it begins.
		if(TurnPhase=="hero" && StaticDataSheet.Animation_Effect_ing==false && StaticDataSheet.Insert_Touch_Ok==true && StaticData.CharacterMoveAnimation_End==true)
		{
			if(StartStageSheet.Staic_Out_platform==2)
			{
				if(Game_Click_On==true && Input.GetButtonDown("Fire1"))
				{
					IsPointerOverUIObject( new Vector2 (Input.mousePosition.x, Input.mousePosition.y), Input.mousePosition);
				}
			}
			else
			{
				if(Game_Click_On==true && Input.touchCount == 1)
				{
					if(Input.GetTouch(0).phase==TouchPhase.Began)
					{
						IsPointerOverUIObject( new Vector2 (Input.GetTouch(0).position.x, Input.GetTouch(0).position.y), (Vector3)Input.GetTouch(0).position);
					}
				}
			}
		}
		// Camera dragging stops on any mouse release or touch end, whatever the turn phase.
		if(StartStageSheet.Staic_Out_platform==2)
		{
			if(Input.GetButtonUp("Fire1"))
			{
				CameraTouch.Camera_Move=false;
				print("Camera_Stop");
			}
		}
		else
		{
			if(Input.touchCount > 0 && Input.GetTouch (0).phase ==TouchPhase.Ended)
			{
				CameraTouch.Camera_Move=false;
				print("Camera_Stop");
			}
		}
	}

	/// <summary>
	/// Raycasts the screen point against the main canvas and each overlay canvas that currently
	/// exists, collecting all hits in results. Unity treats a destroyed object as false in these
	/// checks. Only when no UI element is hit does the method start the click cooldown and cast a
	/// physics ray into the world, passing the hit object to ClickEvent.
	/// </summary>
	public virtual void IsPointerOverUIObject(Vector2 screenPosition, Vector3 T_screenPosition)
	{
		eventDataCurrentPosition = new PointerEventData(EventSystem.current);
		eventDataCurrentPosition.position = screenPosition;
		results = new List<RaycastResult>();
		uiRaycaster=Static_GameManager_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
		uiRaycaster.Raycast(eventDataCurrentPosition, results);
		if(Static_Inventory_Object)
		{
			uiRaycaster=Static_Inventory_Object.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticFunction.HelpMessageObject)
		{
			uiRaycaster=StaticFunction.HelpMessageObject.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticData.System_Canvas)
		{
			uiRaycaster=StaticData.System_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticData.SystemSubCanvas)
		{
			uiRaycaster=StaticData.SystemSubCanvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticData.Select_Message_Canvas)
		{
			uiRaycaster=StaticData.Select_Message_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticData.Touch_Message_Canvas)
		{
			uiRaycaster=StaticData.Touch_Message_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticData.Item_View_Canvas)
		{
			uiRaycaster=StaticData.Item_View_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticData.Item_View_Canvas2)
		{
			uiRaycaster=StaticData.Item_View_Canvas2.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticData.Item_Detail_View)
		{
			uiRaycaster=StaticData.Item_Detail_View.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(Talk_Canvas)
		{
			uiRaycaster=Talk_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(StaticData.Save_Data_Animation)
		{
			uiRaycaster=StaticData.Save_Data_Animation.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
			uiRaycaster.Raycast(eventDataCurrentPosition, results);
		}
		if(results.Count<=0)
		{
			Game_Click_On=false;
			Game_Click_Time=Time.time+Game_Click_Delay;
			// For example, a click at time 5 with Game_Click_Delay 0.2 and DoubleClickCheckTime
			// 0.3 re-enables clicks after 5.2 and resets the double-click state after 5.5.
			Game_Double_Time=Game_Click_Time+StaticData.DoubleClickCheckTime;
			ray1=Camera.main.ScreenPointToRay(T_screenPosition);
			if(Physics.Raycast(ray1, out hit, Mathf.Infinity))ClickEvent(hit.transform.gameObject);
		}
	}

	/// <summary>
	/// StageVictoryQual[0] and StageDefeatQual[0] choose the rules. Enemy rows are tested on column
	/// 35 ("0" or "1") and, for the boss rules, on column 62 being "true". Hero rows use column 68
	/// as their flag, and friend rows use column 62.
	/// </summary>
	public virtual void VictoryDefeat()
	{
		switch(StageVictoryQual[0])
		{
			case "Alive_Turn":
			{
				// Victory comes once the turn counter passes the limit; with StageMaxTurn 10, that
				// is turn 11.
				if(StageMaxTurn<StageTurnInt)Victory_On=true;
				break;
			}
			case "Kill_All_Enemy":
			{
				Victory_On=true;
				// Any enemy row with column 35 equal to "0" blocks victory.
				for(VD_i=0; VD_i<MaxEnemyCount; VD_i++)
				{
					if(StageEnemyArray[VD_i, 35]=="0")Victory_On=false;
				}
				break;
			}
			case "Kill_Boss":
			{
				// Only ever sets Victory_On; a flagged row with column 35 equal to "1" wins, and
				// nothing here sets it back to false.
				for(VD_i=0; VD_i<MaxEnemyCount; VD_i++)
				{
					if(StageEnemyArray[VD_i, 62]=="true" && StageEnemyArray[VD_i, 35]=="1")Victory_On=true;
				}
				break;
			}
			case "Kill_All_Boss":
			{
				Victory_On=true;
				for(VD_i=0; VD_i<MaxEnemyCount; VD_i++)
				{
					if(StageEnemyArray[VD_i, 62]=="true" && StageEnemyArray[VD_i, 35]=="0")Victory_On=false;
				}
				break;
			}
			case "Move_Hero_Exit_Tile":
			{
				// Checked only while Victory_On is false. If any enemy row is flagged in column
				// 62, every flagged row must be off "0"; otherwise every enemy row must be.
				Boss=false;
				for(VD_i=0; VD_i<MaxEnemyCount; VD_i++)
				{
					if(StageEnemyArray[VD_i, 62]=="true")Boss=true;
				}
				if(Victory_On==false)
				{
					Victory_On=true;
					if(Boss==true)
					{
						for(VD_i=0; VD_i<MaxEnemyCount; VD_i++)
						{
							if(StageEnemyArray[VD_i, 62]=="true" && StageEnemyArray[VD_i, 35]=="0")Victory_On=false;
						}
					}
					else
					{
						for(VD_i=0; VD_i<MaxEnemyCount; VD_i++)
						{
							if(StageEnemyArray[VD_i, 35]=="0")Victory_On=false;
						}
					}
				}
				break;
			}
		}
		switch(StageDefeatQual[0])
		{
			case "Death_All":
			{
				// Game over unless some hero row still has column 35 equal to "0".
				GameOver_On=true;
				for(VD_i=0; VD_i<MaxHeroCount; VD_i++)
				{
					if(StageHeroArray[VD_i, 35]=="0")GameOver_On=false;
				}
				break;
			}
			case "All_Boss_Death":
			{
				GameOver_On=true;
				for(VD_i=0; VD_i<MaxHeroCount; VD_i++)
				{
					if(StageHeroArray[VD_i, 68]=="true" && StageHeroArray[VD_i, 35]=="0")GameOver_On=false;
				}
				for(VD_i=0; VD_i<MaxFriendCount; VD_i++)
				{
					if(StageFriendArray[VD_i, 62]=="true" && StageFriendArray[VD_i, 35]=="0")GameOver_On=false;
				}
				break;
			}
			case "One_Boss_Death":
			{
				// Any flagged hero or friend row with column 35 equal to "1" ends the game.
				for(VD_i=0; VD_i<MaxHeroCount; VD_i++)
				{
					if(StageHeroArray[VD_i, 68]=="true" && StageHeroArray[VD_i, 35]=="1")GameOver_On=true;
				}
				for(VD_i=0; VD_i<MaxFriendCount; VD_i++)
				{
					if(StageFriendArray[VD_i, 62]=="true" && StageFriendArray[VD_i, 35]=="1")GameOver_On=true;
				}
				break;
			}
		}
		// A defeat wins over a victory when both hold. With neither, each phase machine that is
		// running is pushed to its next phase so play goes on.
		if(GameOver_On==true)GameOver();
		else if(Victory_On==true)
		{
			print("Victory?");
			StaticData.CharacterMoveAnimation_End=true;
			Victory();
		}
		else
		{
			if(Hero_Dot_Play_On==true && Hero_Dot_Phase=="Data_End_Victory")Hero_Dot_Phase="Hero_Dot_Play_Go_Next";
			if(AI_turn_Play==true)AI_Phase=AI_VictoryDefeat_Phase;
			if(GUI__SkillUseOkButton_On==true)SkillUsePlay_Phase="Last_Cal";
			if(HeroTurnReturn_On==true)HeroTurnReturn_Phase="TurnMessage";
		}
		// Boss is cleared so that only the exit-tile rule sees a value computed in this call.
		Boss=false;
	}

	/// <summary>
	/// Raising Small_WinCount makes the event branch of Update look for the next "Win_Continue"
	/// key. Setting TurnPhase to "event" hands control to that branch.
	/// </summary>
	public virtual void Victory()
	{
		Small_WinCount=(Small_WinCount+1);
		TurnPhase="event";
	}

	public virtual void ClearGameButton()
	{
		// Hides the inventory, item views, move and skill bars, shop, state panel and both
		// portrait groups, and turns the system buttons back on, ahead of post-victory events.
		Inventory_UI.Inventory_On=false;
		Inventory_UI.Static_Inventory_UI.SetActive(false);
		Inventory_UI.Inven_Cursor("null", -1, -1);
		Item_View.CloseButton();
		Item_View_2.CloseButton();
		Move_Button.SetActive(false);
		Skill_Bar.SetActive(false);
		Inventory_UI.Static_Shop_UI.SetActive(false);
		Inventory_UI.Static_State_UI.SetActive(false);
		SystemButton_interactable(true);
		NowStateOn=false;
		Face_Left_Object.SetActive(false);
		Face_Left_Buff_Object.SetActive(false);
		Face_Right_Object.SetActive(false);
		Face_Right_Buff_Object.SetActive(false);
	}

	public virtual void GameOver()
	{
		// Stops the music and background sound, marks a message box as open, and puts the
		// game-over canvas in System_Canvas. IsPointerOverUIObject then raycasts against it too.
		StaticFunction.Play_BGM(false, 0);
		StaticData.BGSSoundOff=true;
		StaticData.BGSSoundObject_Path=null;
		StaticSystemFunction.StaticFunction_UI_MessageBox=true;
		StaticData.System_Canvas= Instantiate((GameObject)Resources.Load("Prefab/UI/Game/GameOver" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		StaticData.System_Canvas.SetActive(true);
	}

	public virtual void GoToNextStage()
	{
		// Without an end-of-stage shop, it sets the shared next-stage target and flag; otherwise
		// it only raises StageEndShop_UI.
		if(StageEndShop==false)
		{
			StaticSystemFunction.GameNextStage_Target=NextStage;
			StaticSystemFunction.GameNextStage_On=true;
		}
		else StageEndShop_UI=true;
	}

	public virtual void Start_CreatStageTiles()
	{
		// Settings row 0 supplies the width (column 6), height (column 7) and turn limit (column
		// 3). int.Parse throws if any of these is not a whole number.
		tileMaxX=int.Parse(StageSettingData.BaseStageSetting[0, 6]);
		tileMaxY=int.Parse(StageSettingData.BaseStageSetting[0, 7]);
		StageMaxTurn=int.Parse(StageSettingData.BaseStageSetting[0, 3]);
		CharacterAutoSelect_Tile=new int[tileMaxX, tileMaxY];
		StageTurnMaxOnlyString=StageMaxTurn.ToString();
		// The rule strings are split on '/', and element 0 selects the rule in VictoryDefeat.
		StageVictoryQual=StageSettingData.BaseStageSetting[0, 4].Split('/');
		StageDefeatQual=StageSettingData.BaseStageSetting[0, 5].Split('/');
		StageTileSetArray=StageSettingData.StageTileSetting;
		StageTileVectorArray=new GameObject[tileMaxX, tileMaxY];
		for(Start_CreatStageTiles_y=0; Start_CreatStageTiles_y<tileMaxY; Start_CreatStageTiles_y++)
		{
			for(Start_CreatStageTiles_x=0; Start_CreatStageTiles_x<tileMaxX; Start_CreatStageTiles_x++)
			{
				// The flat tile list stores the top row first, so world row y maps to list row
				// H-y-1. For example, with W=5 and H=4, cell (2,0) is index 3*5+2=17.
				StageTileSetArray_ExitSearch=(tileMaxY-Start_CreatStageTiles_y-1)*tileMaxX+Start_CreatStageTiles_x;
				float exitRotation;
				bool exitTile=true;
				// Tile codes 10 to 13 add an exit marker turned 0, 180, -90 or 90 degrees. Every
				// cell also gets a base tile at z -1, kept in StageTileVectorArray.
				switch(StageTileSetArray[StageTileSetArray_ExitSearch])
				{
					case 10: exitRotation=0; break;
					case 11: exitRotation=180; break;
					case 12: exitRotation=-90; break;
					case 13: exitRotation=90; break;
					default: exitRotation=0; exitTile=false; break;
				}
				if(exitTile)
				{
					Instantiate((GameObject)Resources.Load("Prefab/E_Tiles/GamObjectTile_10", typeof(GameObject)),new Vector3(Start_CreatStageTiles_x,Start_CreatStageTiles_y,StaticData.ItemDepth ), Quaternion.Euler (0,-180,exitRotation) );
				}
				StageTileVectorArray[Start_CreatStageTiles_x, Start_CreatStageTiles_y]= Instantiate((GameObject)Resources.Load("Prefab/E_Tiles/GamObjectTile_8", typeof(GameObject)), new Vector3(Start_CreatStageTiles_x, Start_CreatStageTiles_y, -1), Quaternion.Euler(0, -180, 0));
			}
		}
		// The camera limits are the last valid cell indices.
		StaticDataSheet.Camera_X_Max=tileMaxX-1;
		StaticDataSheet.Camera_Y_Max=tileMaxY-1;
		// Every per-cell grid is W×H, indexed [x, y]. AI_SearchDummyArray has one row per cell,
		// with 3 columns.
		StageTileCharArray=new string[tileMaxX, tileMaxY];
		MoveObjectArray=new GameObject[tileMaxX, tileMaxY];
		MoveObjectArrayString=new string[tileMaxX, tileMaxY];
		MoveObjectArrayBoolean=new bool[tileMaxX, tileMaxY];
		TargetObjectArray=new GameObject[tileMaxX, tileMaxY];
		TargetObjectArrayString=new string[tileMaxX, tileMaxY];
		TargetObjectArrayBoolean=new bool[tileMaxX, tileMaxY];
		TargetEraseObjectArrayInt=new int[tileMaxX, tileMaxY];
		ScopeObjectArray=new GameObject[tileMaxX, tileMaxY];
		ScopeObjectArrayString=new string[tileMaxX, tileMaxY];
		ScopeObjectArrayBoolean=new bool[tileMaxX, tileMaxY];
		MoveGuidArrayCount=new int[tileMaxX, tileMaxY];
		AI_TargetSearchDirection=new int[tileMaxX, tileMaxY];
		AI_Target_Search_DPoint=new int[tileMaxX, tileMaxY];
		AI_SearchDummyArray=new string[tileMaxX*tileMaxY, 3];
	}
}

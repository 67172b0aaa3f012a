/*
 * Runs a scripted scene player and a save sequence once per frame. It first advances a save state
 * machine held in the shared string Load_UI.Loadgo. It then steps several running effects: a
 * full-image fade, a message button, a light change and a camera move; when one finishes it
 * increments NowSceneData and sets PlayEvent true. Last, while PlayEvent is true, it reads the
 * command name in column 0 of SceneArray at row NowSceneData and carries it out, parsing the later
 * columns as arguments. Many commands advance the row and keep PlayEvent true; others leave it
 * false until another path sets it again.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang.Runtime;

public partial class Game_SceneManager:MonoBehaviour
{
	// Update is called once per frame
	public virtual void Update()
	{
		// qs is a local constant equal to true, so every "== qs" is a plain truth test and every
		// "= qs" sets true.
		const bool qs = true;
		// Save steps run in this order: SaveGame_On, then SaveData, Data_Cal, Save_Wait and
		// Save_End, and finally null. Each Update runs one step of the save sequence, so a state
		// set here is acted on in a later frame.
		string _switch_1 = Load_UI.Loadgo;
		switch (_switch_1)
		{
			// Entry point of a save. The chosen slot index StaticData.SaveDataInt picks the
			// SaveGameData_On entry that decides whether the slot already holds data.
			case "SaveGame_On" /* constant expression */:
				// An occupied slot opens an overwrite confirmation instead of saving. Clearing
				// Loadgo stops the sequence at this point, so the save goes on only if Loadgo is
				// set again.
				if (StaticSystemFunction.SaveGameData_On[StaticData.SaveDataInt] == qs)
				{
					//덮어씌우기 물어보기
					StaticData.Select_Message_Canvas = (GameObject)Instantiate(Resources.Load(RuntimeServices.op_Addition("Prefab/UI/SystemGroup/Overwrite_Message_Canvas", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
					StaticData.Select_Message_Canvas.SetActive(true);
					// Without this reset the confirmation canvas would be instantiated again on
					// every following frame.
					Load_UI.Loadgo = null;
					StaticSystemFunction.StaticFunction_UI_MessageBox = qs;
				}
				else
				{
					// An empty slot skips the prompt and starts the save animation on the next
					// frame.
					Load_UI.Loadgo = "SaveData";
				}
				break;
			case "SaveData" /* constant expression */:
				// The prefab path is the base name with Canvas_Screen_Data appended, so each
				// screen setting loads its own canvas variant.
				StaticData.Save_Data_Animation = (GameObject)Instantiate(Resources.Load(RuntimeServices.op_Addition("Prefab/UI/SystemGroup/SaveAnimationCanvas", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
				StaticData.Save_Data_Animation.SetActive(qs);
				StaticSystemFunction.StaticFunction_UI_MessageBox = qs;
				// The animation is shown for one frame before the heavy save call in Data_Cal, so
				// it is already visible while the file is written.
				Load_UI.Loadgo = "Data_Cal";
				break;
			case "Data_Cal" /* constant expression */:
				// The slot number is passed as text; for example, SaveDataInt 2 becomes "2".
				GameSaveFile(StaticData.SaveDataInt.ToString());
				// Sets the earliest end time to one second after the save. For example, a save at
				// Time.time 10.3 moves to Save_End on the first frame after 11.3.
				LoadgoWait = Time.time + 1;
				Load_UI.Loadgo = "Save_Wait";
				break;
			case "Save_Wait" /* constant expression */:
				// !(Time.time <= LoadgoWait) is true only when the current time is strictly past
				// the deadline.
				if (!(Time.time <= LoadgoWait))
				{
					Load_UI.Loadgo = "Save_End";
				}
				break;
			case "Save_End" /* constant expression */:
				// Removes the save animation and the system sub-canvas together, and clears the
				// message box flag that input elsewhere reads.
				Destroy(StaticData.Save_Data_Animation);
				Destroy(StaticData.SystemSubCanvas);
				StaticSystemFunction.StaticFunction_UI_MessageBox = false;
				StaticData.X_Scroll = null;
				StaticData.Y_Scroll = null;
				// Resets the slot index to -1 and clears the scroll and list state, so the next
				// save has to pick a slot again.
				StaticData.SaveDataInt = -1;
				StaticData.SystemListPart = null;
				// Hands control back to the load UI by setting its phase to "Make_Start", then
				// ends the save sequence.
				Load_UI.Load_UI_Phase = "Make_Start";
				Load_UI.Loadgo = null;
				break;
		}
		// The full-image fade counter rises by 0.7 per second and is clamped to 0 to 1, so a fade
		// from 0 takes about 1/0.7 ≈ 1.43 seconds.
		if (Action_Image_On == qs)
		{
			FullImage_Action_alpha_Fade = FullImage_Action_alpha_Fade + (0.7f * Time.deltaTime);
			FullImage_Action_alpha_Fade = Mathf.Clamp01(FullImage_Action_alpha_Fade);
			// 페이드인
			if (Action_Image_AlphaAction == "FadeIn")
			{
				// FadeIn uses the counter as alpha. FadeOut, below, uses 1 minus the counter. Any
				// other mode leaves the colour alone, but the counter still rises.
				Scene_FullIllust_Object[Action_Image_Num].GetComponent<Image>().color = new Color(1, 1, 1, FullImage_Action_alpha_Fade);
			}
			else if (Action_Image_AlphaAction == "FadeOut")
			{
				Scene_FullIllust_Object[Action_Image_Num].GetComponent<Image>().color = new Color(1, 1, 1, 1 - FullImage_Action_alpha_Fade);
			}
			// Only an end mode of "End" hands control back to the script. With "Continue" the
			// dispatcher has already moved on, and the fade stays on at full value.
			if (!(FullImage_Action_alpha_Fade < 1) && Action_Image_End == "End")
			{
				Action_Image_On = false;
				NowSceneData++;
				PlayEvent = qs;
				// Resets the counter so the next S_FullImageAction starts from 0.
				FullImage_Action_alpha_Fade = 0;
			}
		}
		// The message button works in two frames. "Start" plays the click sound and switches to
		// "End". "End" closes the message on a later frame and advances the script.
		if (S_MessageButton_Click == qs)
		{
			string _switch_2 = S_MessageButton_String;
			switch (_switch_2)
			{
				case "Start" /* constant expression */:
					StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
					S_MessageButton_String = "End";
					break;
				case "End" /* constant expression */:
					// Closing the message and re-arming PlayEvent makes the dispatcher below run
					// the next row in this same frame.
					MessageOn = false;
					NowSceneData++;
					PlayEvent = qs;
					S_MessageButton_Click = false;
					S_MessageButton_String = null;
					break;
			}
		}
		// On the stage named Title_Album_SONG, each Fire1 press starts the NextPage coroutine. A
		// new press on a later frame starts another one.
		if (NextStage == "Title_Album_SONG")
		{
			if (Input.GetButtonDown("Fire1"))
			{
				StartCoroutine(NextPage());
			}
		}
		// Stamps the current time into shared data every frame.
		StaticData.f_nextTime = Time.time;
		// While an S_Wait is active, wait is called every frame with the duration that S_Wait
		// stored.
		if (Script_wait == qs)
		{
			wait(S_Wait_Time);
		}
		// One-shot camera snap. The target X and Y stored elsewhere are applied once at the main
		// camera depth, then the flag is cleared so the camera can move freely again.
		if (StaticDataSheet.CameraCenter_On == qs)
		{
			Camera.main.transform.position = new Vector3(LateUpdate_CameraCenterX, LateUpdate_CameraCenterY, StaticData.MainCameraDepth);
			StaticDataSheet.CameraCenter_On = false;
		}
		// delayCount is set to this frame's delta before TextTyping runs, every frame.
		delayCount = Time.deltaTime;
		TextTyping();
		// After LightChanging runs, the change is judged finished by comparing NowLightChaging
		// with the target LightStrength in the direction LightPM. For +1 (rising) it is finished
		// when the current value is at or above the target; for -1 (falling) when it is at or
		// below.
		if (LightChangeOn == qs)
		{
			LightChanging();
			// In "Wait" mode the script is blocked on the light change, so finishing it advances
			// NowSceneData and re-arms PlayEvent.
			if (LightChageTimeWait == "Wait")
			{
				// Fewer than four parts in LightColorChange means only intensity changes, so
				// reaching the target intensity is enough to finish.
				if (LightColorChange.Length < 4)
				{
					if (LightPM == 1 && LightStrength <= NowLightChaging)
					{
						NowSceneData++;
						PlayEvent = qs;
						// Sets the intensity exactly to the target, because the test above passes
						// once the value reaches or crosses it.
						Camera.main.GetComponent<Light>().intensity = LightStrength;
						LightChangeOn = false;
					}
					else if (LightPM == -1 && !(LightStrength < NowLightChaging))
					{
						NowSceneData++;
						PlayEvent = qs;
						Camera.main.GetComponent<Light>().intensity = LightStrength;
						LightChangeOn = false;
					}
				}
				else if (LightColorChange.Length == 4)
				{
					// With a four-part colour, the intensity target and also NowTime reaching 1
					// are both needed, so the colour blend must complete too.
					if (LightPM == 1 && LightStrength <= NowLightChaging)
					{
						if (!(NowTime < 1))
						{
							NowSceneData++;
							PlayEvent = qs;
							Camera.main.GetComponent<Light>().intensity = LightStrength;
							LightChangeOn = false;
							// Emptying the colour array stops later frames from treating a
							// finished change as a colour change.
							LightColorChange = new string[0];
						}
					}
					else if (LightPM == -1 && !(LightStrength < NowLightChaging))
					{
						if (!(NowTime < 1))
						{
							NowSceneData++;
							PlayEvent = qs;
							Camera.main.GetComponent<Light>().intensity = LightStrength;
							LightChangeOn = false;
							LightColorChange = new string[0];
						}
					}
				}
			}
			else
			{
				// Outside "Wait" mode, finishing only sets the final intensity and stops the
				// effect. The script index is not moved here, and NowTime is not checked.
				if (LightPM == 1 && LightStrength <= NowLightChaging)
				{
					Camera.main.GetComponent<Light>().intensity = LightStrength;
					LightChangeOn = false;
					LightColorChange = new string[0];
				}
				else if (LightPM == -1 && !(LightStrength < NowLightChaging))
				{
					Camera.main.GetComponent<Light>().intensity = LightStrength;
					LightChangeOn = false;
					LightColorChange = new string[0];
				}
			}
		}
		// Runs the camera move every frame while it is on. When the end mode is not "Wait", it
		// advances past the S_MoveCamera row.
		if (CameraMoveOn == qs)
		{
			CameraMove();
			if (CameraMove_EndWait != "Wait")
			{
				// Checking that the current row is still S_MoveCamera ensures the advance happens
				// once, because after the increment the row no longer matches.
				if (SceneArray[NowSceneData, 0] == "S_MoveCamera")
				{
					NowSceneData++;
					PlayEvent = qs;
				}
			}
		}
		// The dispatcher runs only while PlayEvent is true. The row must be above 0 and below
		// SceneArrayMax, so row 0 is never run and reaching the maximum stops the script.
		if (PlayEvent == qs)
		{
			if (SceneArrayMax > NowSceneData && NowSceneData > 0)
			{
				if (!MoveWait)
				{
					// 실질적으로 씬 데이터를 출력하는곳
					string _switch_3 = SceneArray[NowSceneData, 0];
					// Handles one row per Update call. Rows that leave PlayEvent true let the next
					// row run on the following frame.
					switch (_switch_3)
					{
						case "S_InsertTitleImage" /* constant expression */:
							// Column 1 becomes the current view, and column 2 only ever raises
							// SceneViewMax. For example, a maximum of 3 with column 2 "2" stays 3.
							// PlayEvent is not touched, so it stays true.
							StaticData.SceneView = Int32.Parse(SceneArray[NowSceneData, 1]);
							if (StaticData.SceneViewMax < Int32.Parse(SceneArray[NowSceneData, 2]))
							{
								StaticData.SceneViewMax = Int32.Parse(SceneArray[NowSceneData, 2]);
							}
							StaticSystemFunction.GameBaseSave_On();
							NowSceneData++;
							break;
						case "S_InsertHidenTitleImage" /* constant expression */:
							// The hidden title starts as unlocked and is turned off if any
							// Hard_Clear_i from 0 to Stage_Max-1 reads 0. PlayerPrefs returns 0
							// for a missing key, and with a Stage_Max of 0 the title stays
							// unlocked.
							HidenTitle = qs;
							LevelUpCal_i = 0;
							while (LevelUpCal_i < StaticSystemFunction.Stage_Max)
							{
								StaticData.Hard_Clear[LevelUpCal_i] = PlayerPrefs.GetInt(RuntimeServices.op_Addition("Hard_Clear_", LevelUpCal_i.ToString()));
								if (StaticData.Hard_Clear[LevelUpCal_i] == 0)
								{
									HidenTitle = false;
								}
								LevelUpCal_i++;
							}
							if (HidenTitle == qs)
							{
								// When every stage is cleared, both the current view and the
								// maximum view are forced to 4, then base save data is written.
								StaticData.SceneView = 4;
								StaticData.SceneViewMax = 4;
							}
							StaticSystemFunction.GameBaseSave_On();
							NowSceneData++;
							break;
						case "S_NextGamePreview" /* constant expression */:
							// Picks the preview sprite by the current language code. Codes other
							// than "Eng" and "Kor" leave the object unchanged, but the row still
							// advances.
							string _switch_4 = StaticData.Language[StaticDataSheet.LanguageInt];
							switch (_switch_4)
							{
								case "Eng" /* constant expression */:
									SceneMessage_Button.Static_Scene_54_NextStage.SetActive(qs);
									SceneMessage_Button.Static_Scene_54_NextStage.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Preview_Text_Eng", typeof(Sprite));
									break;
								case "Kor" /* constant expression */:
									SceneMessage_Button.Static_Scene_54_NextStage.SetActive(qs);
									SceneMessage_Button.Static_Scene_54_NextStage.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Preview_Text_Kor", typeof(Sprite));
									break;
							}
							NowSceneData++;
							break;
						case "S_EquipChange_On_Off" /* constant expression */:
							// PlayEvent is cleared and then set again in the same frame, so it
							// ends true and the next row runs on the next frame. Many commands
							// below follow this pattern.
							PlayEvent = false;
							// Column 2 is stored as text in field 29 of the hero row given by
							// column 1.
							CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 29] = SceneArray[NowSceneData, 2];
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_New_HeroParty" /* constant expression */:
							PlayEvent = false;
							// 데이터 만들기
							Hero_Party_Dummy = SceneArray[NowSceneData, 1];
							// Column 1 is a party list of hero ids joined by underscores. For
							// example, "3_7_12" becomes ["3","7","12"], and LevelUpCalculation
							// runs for each id.
							StaticData.VillageHeroArray = Hero_Party_Dummy.Split(new Char[] { '_' });
							LevelUpCal_i = 0;
							while (LevelUpCal_i < StaticData.VillageHeroArray.Length)
							{
								LevelUpCalculation(Int32.Parse(StaticData.VillageHeroArray[LevelUpCal_i]));
								LevelUpCal_i++;
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_Plus_HeroParty" /* constant expression */:
							PlayEvent = false;
							// 데이터 만들기
							Hero_Party_Dummy = null;
							// Rebuilds the joined string from the current party, with each id
							// followed by "_", then appends column 1. For example, ["3","7"] plus
							// "9" gives "3_7_9". A null party starts from column 1 alone.
							if (StaticData.VillageHeroArray != null)
							{
								Hero_Party_i = 0;
								while (Hero_Party_i < StaticData.VillageHeroArray.Length)
								{
									Hero_Party_Dummy = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Hero_Party_Dummy, StaticData.VillageHeroArray[Hero_Party_i]), "_");
									Hero_Party_i++;
								}
								Hero_Party_Dummy = RuntimeServices.op_Addition(Hero_Party_Dummy, SceneArray[NowSceneData, 1]);
							}
							else
							{
								Hero_Party_Dummy = SceneArray[NowSceneData, 1];
							}
							print(Hero_Party_Dummy);
							// Re-splits the joined string so VillageHeroArray holds the grown
							// party, then recalculates levels for every member.
							StaticData.VillageHeroArray = Hero_Party_Dummy.Split(new Char[] { '_' });
							LevelUpCal_i = 0;
							while (LevelUpCal_i < StaticData.VillageHeroArray.Length)
							{
								LevelUpCalculation(Int32.Parse(StaticData.VillageHeroArray[LevelUpCal_i]));
								LevelUpCal_i++;
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_Minus_HeroParty" /* constant expression */:
							PlayEvent = false;
							// Nulls every entry equal to column 1, so duplicates are removed as
							// well. Unlike S_Plus_HeroParty, this step needs VillageHeroArray to
							// be non-null.
							Hero_Party_i = 0;
							while (Hero_Party_i < StaticData.VillageHeroArray.Length)
							{
								if (StaticData.VillageHeroArray[Hero_Party_i] == SceneArray[NowSceneData, 1])
								{
									StaticData.VillageHeroArray[Hero_Party_i] = null;
								}
								Hero_Party_i++;
							}
							// 데이터 만들기
							Hero_Party_Dummy = null;
							// Joins the remaining non-null ids with "_", with no leading
							// separator. For example, ["3",null,"7"] gives "3_7".
							Hero_Party_i = 0;
							while (Hero_Party_i < StaticData.VillageHeroArray.Length)
							{
								// 만약 null 값이 아니라면 
								if (StaticData.VillageHeroArray[Hero_Party_i] != null)
								{
									if (Hero_Party_Dummy == null)
									{
										Hero_Party_Dummy = StaticData.VillageHeroArray[Hero_Party_i];
									}
									else
									{
										Hero_Party_Dummy = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Hero_Party_Dummy, "_"), StaticData.VillageHeroArray[Hero_Party_i]);

                                    }
								}
								Hero_Party_i++;
							}
							// If every hero was removed, the joined string is still null and the
							// party becomes an empty array instead of being split.
							StaticData.VillageHeroArray = Hero_Party_Dummy != null ? Hero_Party_Dummy.Split(new Char[] { '_' }) : new string[0];
							// The condition tables are recreated at the new party size, so all
							// earlier condition values are dropped.
							GameManager.PassiveStageHeroConditionArray = new string[StaticData.VillageHeroArray.Length, StaticData.ConditionSheet_Max];
							HeroConditionNum = new int[StaticData.VillageHeroArray.Length, StaticData.ConditionSheet_Max];
							LevelUpCal_i = 0;
							while (LevelUpCal_i < StaticData.VillageHeroArray.Length)
							{
								LevelUpCalculation(Int32.Parse(StaticData.VillageHeroArray[LevelUpCal_i]));
								LevelUpCal_i++;
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_NextScene_Switch" /* constant expression */:
							PlayEvent = false;
							// Opens a choice box and leaves PlayEvent false, so the script waits
							// until the choice UI resumes it.
							StaticData.Select_Message_Canvas = (GameObject)Instantiate(Resources.Load(RuntimeServices.op_Addition("Prefab/UI/SystemGroup/S_Select_Message", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
							if (SceneArray[NowSceneData, 5] == "Message")
							{
								// Column 5 chooses the text table: "Message" uses
								// MessageBoxStringArray, anything else uses TalkStringArray.
								// Column 6 is the index into the chosen table.
								Select_Message.MessageBoxString = StaticData.MessageBoxStringArray[Int32.Parse(SceneArray[NowSceneData, 6])];
								Select_Message.FoodIcon_On = false;
							}
							else
							{
								Select_Message.MessageBoxString = StaticData.TalkStringArray[Int32.Parse(SceneArray[NowSceneData, 6])];
								// The food icon is shown only when column 6 is exactly the string
								// "564".
								if (SceneArray[NowSceneData, 6] == "564")
								{
									Select_Message.FoodIcon_On = qs;
								}
								else
								{
									Select_Message.FoodIcon_On = false;
								}
							}
							Select_Message.ButtonGroup = SceneArray[NowSceneData, 1];
							StaticSystemFunction.StaticFunction_UI_MessageBox = qs;
							// Columns 2 to 4 each hold one button's data, split on '/'.
							Select_Message.Select_ButtonData_0 = SceneArray[NowSceneData, 2].Split(new Char[] { '/' });
							Select_Message.Select_ButtonData_1 = SceneArray[NowSceneData, 3].Split(new Char[] { '/' });
							Select_Message.Select_ButtonData_2 = SceneArray[NowSceneData, 4].Split(new Char[] { '/' });
							break;
						case "S_Village_Menu" /* constant expression */:
							PlayEvent = false;
							// Column 1 "true" shows the full or mini village menu (column 3 "mini"
							// picks the mini one) and records the mode. Otherwise "mini" only
							// shows the mini menu, and any other value hides the full one.
							if (SceneArray[NowSceneData, 1] == "true")
							{
								if (SceneArray[NowSceneData, 3] == "mini")
								{
									Inventory_UI.Static_Scene_Button_mini_UI.SetActive(qs);
									StaticData.EventVillageMenu_On = "mini";
								}
								else
								{
									Inventory_UI.Static_Scene_Button_UI.SetActive(qs);
									StaticData.EventVillageMenu_On = "true";
								}
							}
							else if (SceneArray[NowSceneData, 3] == "mini")
							{
								Inventory_UI.Static_Scene_Button_mini_UI.SetActive(qs);
							}
							else
							{
								// 불꺼
								Inventory_UI.Static_Scene_Button_UI.SetActive(false);
							}
							// The smith menu state is "false" for "false" or an empty column; any
							// other value is kept as written.
							if (SceneArray[NowSceneData, 2] == "false" || SceneArray[NowSceneData, 2] == String.Empty)
							{
								StaticData.EventSmithMenu_On = "false";
							}
							else
							{
								StaticData.EventSmithMenu_On = SceneArray[NowSceneData, 2];
								// The shop button is switched on only for the values "true" and
								// "EndShop".
								if (StaticData.EventSmithMenu_On == "true" || StaticData.EventSmithMenu_On == "EndShop")
								{
									Inventory_UI.Shop_Button_On = qs;
								}
							}
							S_Village_Menu_Now = "NowDraw";
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_CameraTouchMove" /* constant expression */:
							PlayEvent = false;
							if (SceneArray[NowSceneData, 1] == "true")
							{
								StaticDataSheet.CameraTouch = qs;
								// 중복 방지를 위해 백업함.
								CameraTouch_Backup = qs;
								// Touch camera on: columns 2 and 3 are parsed as float background
								// margins, and the CameraTouch component on the main camera is
								// enabled. Any value other than "true" turns it off.
								StaticData.BackgroundMarginX = Single.Parse(SceneArray[NowSceneData, 2]);
								StaticData.BackgroundMarginY = Single.Parse(SceneArray[NowSceneData, 3]);
								StaticDataSheet.Animation_Effect_ing = false;
								((CameraTouch)Camera.main.GetComponent(typeof(CameraTouch))).enabled = qs;
							}
							else
							{
								CameraTouch_Backup = false;
								StaticDataSheet.CameraTouch = false;
								((CameraTouch)Camera.main.GetComponent(typeof(CameraTouch))).enabled = false;
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_SceneTouch_On" /* constant expression */:
							PlayEvent = false;
							// This command only moves to the next row.
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_Switch" /* constant expression */:
							PlayEvent = false;
							// Sets the scene switch at integer index column 1 to the integer in
							// column 2.
							StaticData.Switch_Scene[Int32.Parse(SceneArray[NowSceneData, 1])] = Int32.Parse(SceneArray[NowSceneData, 2]);
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_CreatTouchShop" /* constant expression */:
							PlayEvent = false;
							// Creates a touch shop at X from column 1, Y from column 2 and the
							// shared touch depth, turned 180 degrees about Y. Column 3 becomes the
							// buy list and column 4 the smith setting.
							S_TouchShopObject[S_TouchShopCount] = (GameObject)Instantiate(Resources.Load("Prefab/Event/TouchShop", typeof(GameObject)), new Vector3((Single.Parse(SceneArray[NowSceneData, 1])), (Single.Parse(SceneArray[NowSceneData, 2])), StaticData.TouchObjectDepth), Quaternion.Euler(0, -180, 0));
							TouchShopObjectscript = (TouchShop)(((S_TouchShopObject[S_TouchShopCount].transform).gameObject).GetComponent("TouchShop"));
							TouchShopObjectscript.BuyList = Int32.Parse(SceneArray[NowSceneData, 3]);
							TouchShopObjectscript.SmithOpen = SceneArray[NowSceneData, 4];
							NowSceneData++;
							// The shop count moves to the next slot, so each S_CreatTouchShop
							// fills a new array entry; the array length limits how many can exist.
							S_TouchShopCount++;
							PlayEvent = qs;
							break;
						case "S_CreatTouchMoveScene" /* constant expression */:
							PlayEvent = false;
							// Column 6 holds "sceneIndex_messageKey". For example, "2_15" sets
							// LoadSceneArray to 2 and the message to "15". It needs at least two
							// parts.
							CreatTouchMoveSceneDummy = SceneArray[NowSceneData, 6].Split(new Char[] { '_' });
							S_TouchMoveObject[S_TouchMoveCount] = (GameObject)Instantiate(Resources.Load("Prefab/Event/TouchLoadScene", typeof(GameObject)), new Vector3((Single.Parse(SceneArray[NowSceneData, 1])), (Single.Parse(SceneArray[NowSceneData, 2])), StaticData.TouchObjectDepth), Quaternion.Euler(0, -180, 0));
							TouchLoadObjectscript = (TouchLoadScene)(((S_TouchMoveObject[S_TouchMoveCount].transform).gameObject).GetComponent("TouchLoadScene"));
							TouchLoadObjectscript.LoadSceneArray = Int32.Parse(CreatTouchMoveSceneDummy[0]);
							TouchLoadObjectscript.LoadScene0 = SceneArray[NowSceneData, 3];
							TouchLoadObjectscript.LoadScene1 = SceneArray[NowSceneData, 4];
							TouchLoadObjectscript.LoadScene2 = SceneArray[NowSceneData, 5];
							TouchLoadObjectscript.LoadSceneMessageString = CreatTouchMoveSceneDummy[1];
							NowSceneData++;
							S_TouchMoveCount++;
							PlayEvent = qs;
							break;
						case "S_LoopScript_Off" /* constant expression */:
							PlayEvent = false;
							// Clears the loop flag, then for loops 0 to 2 destroys that loop's
							// full image if it still exists. Other indexes only clear the flag.
							LoopScript[Int32.Parse(SceneArray[NowSceneData, 1])] = false;
							string _switch_5 = SceneArray[NowSceneData, 1];
							switch (_switch_5)
							{
								case "0" /* constant expression */:
									if (SceneManager_Loop.Loop_FullImage)
									{
										Destroy(SceneManager_Loop.Loop_FullImage);
                                    }
									break;
								case "1" /* constant expression */:
									if (SceneManager_Loop1.Loop_FullImage1)
									{
										Destroy(SceneManager_Loop1.Loop_FullImage1);
                                    }
									break;
								case "2" /* constant expression */:
									if (SceneManager_Loop2.Loop_FullImage2)
									{
										Destroy(SceneManager_Loop2.Loop_FullImage2);
                                    }
									break;
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_LoopScript_On" /* constant expression */:
							PlayEvent = false;
							LoopScript[Int32.Parse(SceneArray[NowSceneData, 1])] = qs;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_ChangeLight" /* constant expression */:
							PlayEvent = false;
							// Records the current intensity as the start value. Then it stores the
							// mode from column 3, the time from column 2 and the target intensity
							// from column 1.
							NowLightChaging = Camera.main.GetComponent<Light>().intensity;
							LightChageTimeWait = SceneArray[NowSceneData, 3];
							LightChageTime = Single.Parse(SceneArray[NowSceneData, 2]);
							LightStrength = Single.Parse(SceneArray[NowSceneData, 1]);
							LightColorChange = SceneArray[NowSceneData, 4].Split(new Char[] { '_' });
							// A four-part column 4 is read as colour channels divided by 255. For
							// example, "255_128_0_255" gives about 1, 0.502, 0 and 1.
							if (LightColorChange.Length == 4)
							{
								ChangeLightColorRed = Single.Parse(LightColorChange[0]) / 255;
								ChangeLightColorGreen = Single.Parse(LightColorChange[1]) / 255;
								ChangeLightColorBlue = Single.Parse(LightColorChange[2]) / 255;
								ChangeLightColorWhite = Single.Parse(LightColorChange[3]) / 255;
								ChangeLightColor[0] = Single.Parse(ChangeLightColorRed.ToString());
								ChangeLightColor[1] = Single.Parse(ChangeLightColorGreen.ToString());
								ChangeLightColor[2] = Single.Parse(ChangeLightColorBlue.ToString());
								ChangeLightColor[3] = Single.Parse(ChangeLightColorWhite.ToString());
								// Keeps the starting light colour and the start time so the blend
								// can be measured from this frame. PlayEvent stays false until the
								// light block above finishes.
								LightColor = Camera.main.GetComponent<Light>().color;
								StartTime = Time.time;
							}
							ChangeLight();
							break;
						case "S_Effect" /* constant expression */:
							PlayEvent = false;
							if (SceneArray[NowSceneData, 5] == "Critical")
							{
								// The critical effect flag is set only when column 5 is
								// "Critical", and cleared otherwise. The coroutine then gets an
								// integer, two floats and a text argument from columns 1 to 4.
								StaticData.CriticalEffect_On = "Scene_Critical";
							}
							else
							{
								StaticData.CriticalEffect_On = null;
							}
							StartCoroutine(EventEffect(Int32.Parse(SceneArray[NowSceneData, 1]), Single.Parse(SceneArray[NowSceneData, 2]), Single.Parse(SceneArray[NowSceneData, 3]), SceneArray[NowSceneData, 4]));
							break;
						case "S_DrawText" /* constant expression */:
							// The draw-text commands only set or clear the shared flag and
							// advance. S_DrawTextDel advances without changing anything.
							S_DrawTextStringOn = qs;
							NowSceneData++;
							break;
						case "S_DrawTextDel" /* constant expression */:
							NowSceneData++;
							break;
						case "S_DrawTextOff" /* constant expression */:
							S_DrawTextStringOn = false;
							NowSceneData++;
							break;
						case "S_TypingTextDel" /* constant expression */:
							PlayEvent = false;
							// Replaces the typing buffer with a new empty one, clears the text of
							// every typing Text object, and destroys the typing object before
							// advancing.
							Text_Play_DummyView = new string[Text_Play_DummyViewCountMax];
							S_DrawTextString_i = 0;
							while (S_DrawTextString_i < SceneMessage_Button.Scene_Typing_Text.Length)
							{
								SceneMessage_Button.Scene_Typing_Text[S_DrawTextString_i].GetComponent<Text>().text = null;
								S_DrawTextString_i++;
							}
							Destroy(StaticData.Typing_Text);
							Typing_TextOn = false;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_TypingText" /* constant expression */:
							PlayEvent = false;
							StaticData.Typing_Text = (GameObject)Instantiate(Resources.Load("Prefab/UI/Scene/Typing_Text_Button", typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
							// Starts typed text with a slot, three text arguments and a float
							// speed from columns 1 to 5. PlayEvent stays false while the text
							// types.
							Text_Play(Int32.Parse(SceneArray[NowSceneData, 1]), SceneArray[NowSceneData, 2], SceneArray[NowSceneData, 3], SceneArray[NowSceneData, 4], Single.Parse(SceneArray[NowSceneData, 5]));
							break;
						case "S_ScrollImage" /* constant expression */:
							PlayEvent = false;
							StaticData.Illust_Path = RuntimeServices.op_Addition("Illust/Illust_", SceneArray[NowSceneData, 1]);
							string _switch_6 = SceneArray[NowSceneData, 2];
							switch (_switch_6)
							{
								case "1" /* constant expression */:
									// The scroll speed comes from column 2: "1", "2" and "3" map
									// to 0.04, 0.05 and 0.06. Any other value keeps the previous
									// Scroll_Plus.
									Scroll_Plus = 0.04f;
									break;
								case "2" /* constant expression */:
									Scroll_Plus = 0.05f;
									break;
								case "3" /* constant expression */:
									Scroll_Plus = 0.06f;
									break;
							}
							ScrollImageOn = qs;
							ScrollImageCase = "Start";
							break;
						case "S_MoveCamera" /* constant expression */:
							PlayEvent = false;
							// The target and speed are given to the camera object script, and the
							// target is also copied here for CameraMove.
							S_CameraObjectScript.SceneCameraTarget_X = Single.Parse(SceneArray[NowSceneData, 1]);
							S_CameraObjectScript.SceneCameraTarget_Y = Single.Parse(SceneArray[NowSceneData, 2]);
							S_CameraObjectScript.CameraMove_Speed = Single.Parse(SceneArray[NowSceneData, 3]);
							S_CameraObjectScript.CameraMoveOn = qs;
							CameraMove_Targetx = Single.Parse(SceneArray[NowSceneData, 1]);
							CameraMove_Targety = Single.Parse(SceneArray[NowSceneData, 2]);
							// The end mode from column 4 decides whether the camera block above
							// advances the script while the camera is still moving.
							CameraMove_EndWait = SceneArray[NowSceneData, 4];
							CameraMoveOn = qs;
							break;
						case "S_MoveCursor" /* constant expression */:
							if (StaticData.GameMouseCursor)
							{
								// Cursor coordinates are parsed as Int32 here, so they must be
								// whole numbers, unlike the float coordinates that S_Talk accepts.
								// An existing cursor is moved rather than created again.
								StaticData.GameMouseCursor.transform.position = new Vector3(Int32.Parse(SceneArray[NowSceneData, 1]), Int32.Parse(SceneArray[NowSceneData, 2]), StaticData.GameMouseCursorDepth);
							}
							else
							{
								StaticData.GameMouseCursor = (GameObject)Instantiate(Resources.Load("Prefab/Effect/Character_Select_Cursor", typeof(GameObject)), new Vector3(Int32.Parse(SceneArray[NowSceneData, 1]), Int32.Parse(SceneArray[NowSceneData, 2]), StaticData.GameMouseCursorDepth), Quaternion.Euler(0, -180, 0));
							}
							NowSceneData++;
							break;
						case "S_DelCursor" /* constant expression */:
							if (StaticData.GameMouseCursor)
							{
								// DestroyImmediate removes the cursor at once, so later checks in
								// the same frame see it gone.
								DestroyImmediate(StaticData.GameMouseCursor);
							}
							NowSceneData++;
							break;
						case "S_CreatEvent" /* constant expression */:
						case "S_CreatEventBackground" /* constant expression */:
							PlayEvent = false;
							// Both event commands pass the current row index to CreatEvent and
							// leave PlayEvent false.
							CreatEvent(NowSceneData);
							break;
						case "S_ChangeEvent" /* constant expression */:
							PlayEvent = false;
							ChangeEvent();
							break;
						case "S_DelEvent" /* constant expression */:
							PlayEvent = false;
							// Removes the event object at the index in column 1 right away, then
							// advances.
							DestroyImmediate(S_Event[Int32.Parse(SceneArray[NowSceneData, 1])]);
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_Emotion" /* constant expression */:
							PlayEvent = false;
							// Column 2 is passed to Emotion, and PlayEvent stays false while it
							// plays.
							Emotion(SceneArray[NowSceneData, 2]);
							break;
						case "S_MoveCharacter" /* constant expression */:
						case "S_BackMoveCharacter" /* constant expression */:
							PlayEvent = false;
							// The first row of a move sequence sets up the character's
							// CharacterState; later rows skip this block until MoveArrayFirstCount
							// is true again.
							if (MoveArrayFirstCount == qs)
							{
								//프리팹의 스크립트 가져오기
								CharacterStateScript = (CharacterState)((GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])].transform).gameObject.GetComponent("CharacterState"));
								AddMoveArray_DummyArray = SceneArray[NowSceneData, 6].Split(new Char[] { '_' });
								// 시작 방향 지정해주기
								if (SceneArray[NowSceneData, 3] == "0")
								{
									//뒤로이동으로 나오는게 아니라는 뜻이고  뒤로도는것만 체크해주면됨
									if (SceneArray[NowSceneData, 0] == "S_MoveCharacter")
									{
										//방향이 Pl의 방향이 0으로 가려면 상단방향이다. 장면 캐릭터가 상단방향으로 바라보면서 시작
										if (SceneArray[NowSceneData, 2] == "Down")
										{
											// Start direction for a forward move: Down 3, Left 2,
											// Right 1, Up 0. It is set only when column 3 is "0".
											CharacterStateScript.SceneOnlyZeroDirection = 3;
										}
										else if (SceneArray[NowSceneData, 2] == "Left")
										{
											CharacterStateScript.SceneOnlyZeroDirection = 2;
										}
										else if (SceneArray[NowSceneData, 2] == "Right")
										{
											CharacterStateScript.SceneOnlyZeroDirection = 1;
										}
										else if (SceneArray[NowSceneData, 2] == "Up")
										{
											CharacterStateScript.SceneOnlyZeroDirection = 0;
										}
									}
									else
									{
										// back 일때 decode down 부터  0,1,2,3 계산해서 넣어줌
										if (SceneArray[NowSceneData, 2] == "Down")
										{
											// A back move uses the reversed mapping: Down 0, Left
											// 1, Right 2, Up 3.
											CharacterStateScript.SceneOnlyZeroDirection = 0;
										}
										else if (SceneArray[NowSceneData, 2] == "Left")
										{
											CharacterStateScript.SceneOnlyZeroDirection = 1;
										}
										else if (SceneArray[NowSceneData, 2] == "Right")
										{
											CharacterStateScript.SceneOnlyZeroDirection = 2;
										}
										else if (SceneArray[NowSceneData, 2] == "Up")
										{
											CharacterStateScript.SceneOnlyZeroDirection = 3;
										}
									}
								}
								else
								{
									// When column 3 is not "0", the start direction is set to -1.
									CharacterStateScript.SceneOnlyZeroDirection = -1;
								}
								CharacterStateScript.ScenethisCharacter_Move = qs;
								CharacterStateScript.SceneManagerType = "SceneManager";
								CharacterStateScript.ObjectCameraCenter = false;
								CharacterStateScript.SceneObjectLoopStop = qs;
								CharacterStateScript.SceneObject = qs;
								// 위치 지정해주기
								if (SceneArray[NowSceneData, 2] == "Right" || SceneArray[NowSceneData, 2] == "Left")
								{
									// ㄴ 오른쪽은 +로 되야한다, 왼쪽은 - 로 되야한다.
									CharacterStateScript.ANI_Move_Position_X = new Single[Int32.Parse(SceneArray[NowSceneData, 3]) + 1];
									// Left and Right moves give the X array column 3 plus one
									// entries and leave Y empty; Up and Down do the reverse. For
									// example, column 3 "4" gives 5 entries.
									CharacterStateScript.ANI_Move_Position_Y = new Single[0];
								}
								else
								{
									CharacterStateScript.ANI_Move_Position_X = new Single[0];
									CharacterStateScript.ANI_Move_Position_Y = new Single[Int32.Parse(SceneArray[NowSceneData, 3]) + 1];
								}
								if (SceneArray[NowSceneData, 0] == "S_BackMoveCharacter")
								{
									CharacterStateScript.Reverse = qs;
								}
								else
								{
									CharacterStateScript.Reverse = false;
								}
								// 움직일 숫자 지정해주기 0 에서 특정 수까지
								MoveCharacterCount = 0;
								MoveArrayFirstCount = false;
							}
							// 여기 움직이게 만들기, 배열에 넣었다가 움직이게
							if (SceneArray[NowSceneData, 5] == "MoveEnd")
							{
								// 배열에 넣고 다시 scene 합치게
								AddMoveArray();
							}
							else if (SceneArray[NowSceneData, 5] == "MoveEndWait")
							{
								// A row ending in "MoveEnd" or "MoveEndWait" passes the collected
								// steps to AddMoveArray without advancing here. Other rows count
								// one more step and move to the next row.
								AddMoveArray();
							}
							else
							{
								MoveCharacterCount++;
								NowSceneData++;
								PlayEvent = qs;
							}
							break;
						case "S_BlackScreenOn" /* constant expression */:
							PlayEvent = false;
							// The black screen commands only switch the shared flag and advance.
							BlackScreen = qs;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_BlackScreenOff" /* constant expression */:
							PlayEvent = false;
							BlackScreen = false;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_Character_Zmove" /* constant expression */:
							PlayEvent = false;
							// The new Z is the character depth minus column 2. For example, a
							// depth of 5 and "0.5" gives 4.5. X and Y stay the same.
							var Zmove = StaticData.characterDepth - Single.Parse(SceneArray[NowSceneData, 2]);
							//값을 가져와서
							Vector3 posZ = GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])].transform.position;
							var vecZ = posZ;
							vecZ.z = Zmove;
							//set 해주면됨
							GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])].transform.position = vecZ;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_CreatCharacter" /* constant expression */:
							PlayEvent = false;
							// Creates a scene character in the hero slot from column 1, at X and Y
							// from columns 3 and 4 and the character depth.
							GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])] = (GameObject)Instantiate(Resources.Load("Prefab/A_Character/3_SceneNormalPrefab", typeof(GameObject)), new Vector3((Single.Parse(SceneArray[NowSceneData, 3])), (Single.Parse(SceneArray[NowSceneData, 4])), StaticData.characterDepth), Quaternion.Euler(0, -180, 0));
							if (SceneArray[NowSceneData, 5] == "NPC")
							{
								// Column 5 "NPC" picks the NPC texture folder, and anything else
								// picks the game character folder. Column 6 is appended as the
								// texture name.
								StaticData.GameCharacterTexture_Path = RuntimeServices.op_Addition("Texture/A1_NPCTextureNormal/NPC_Normal_", SceneArray[NowSceneData, 6]);
							}
							else
							{
								StaticData.GameCharacterTexture_Path = RuntimeServices.op_Addition("Texture/A2_GameCharacterTexture/Game_Char_", SceneArray[NowSceneData, 6]);
							}
							((GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])].transform).GetComponent<Renderer>()).material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
							// The shared path is cleared after loading, so it does not carry over
							// to the next load.
							StaticData.GameCharacterTexture_Path = null;
							CharacterStateScript = (CharacterState)((GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])].transform).gameObject.GetComponent("CharacterState"));
							// Uses the same direction mapping as a forward move: Down 3, Left 2,
							// Right 1, Up 0. Any other text leaves in_direction as the prefab had
							// it.
							if (SceneArray[NowSceneData, 2] == "Down")
							{
								CharacterStateScript.in_direction = 3;
							}
							else if (SceneArray[NowSceneData, 2] == "Left")
							{
								CharacterStateScript.in_direction = 2;
							}
							else if (SceneArray[NowSceneData, 2] == "Right")
							{
								CharacterStateScript.in_direction = 1;
							}
							else if (SceneArray[NowSceneData, 2] == "Up")
							{
								CharacterStateScript.in_direction = 0;
							}
							//애니매이션 구간도 변경
							CharacterStateScript.Character_Walk = 1;
							GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])].GetComponent<Renderer>().enabled = qs;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_ItemInsert" /* constant expression */:
							PlayEvent = false;
							// The grant happens only when column 6 is empty or names the current
							// NextStage. Otherwise the row is skipped but still advances.
							if (SceneArray[NowSceneData, 6] == String.Empty || SceneArray[NowSceneData, 6] == NextStage)
							{
								string _switch_7 = SceneArray[NowSceneData, 1];
								switch (_switch_7)
								{
									case "Item" /* constant expression */:
										// Column 1 picks the data table and column 2 the entry.
										// Gold passes the amount from column 3 as the fourth
										// argument, with no item. Any other type does nothing.
										StaticFunction.ItemInsertOk(SceneArray[NowSceneData, 2], "ItemData", Int32.Parse(SceneArray[NowSceneData, 3]), 0, -1, false, false);
										break;
									case "Armor" /* constant expression */:
										StaticFunction.ItemInsertOk(SceneArray[NowSceneData, 2], "ArmorData", Int32.Parse(SceneArray[NowSceneData, 3]), 0, -1, false, false);
										break;
									case "Weapon" /* constant expression */:
										StaticFunction.ItemInsertOk(SceneArray[NowSceneData, 2], "WeaponData", Int32.Parse(SceneArray[NowSceneData, 3]), 0, -1, false, false);
										break;
									case "Gold" /* constant expression */:
										StaticFunction.ItemInsertOk(null, null, 0, Int32.Parse(SceneArray[NowSceneData, 3]), -1, false, false);
										break;
								}
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_ItemMinus_BuildUp" /* constant expression */:
							PlayEvent = false;
							if (SceneArray[NowSceneData, 6] == String.Empty || SceneArray[NowSceneData, 6] == NextStage)
							{
								string _switch_8 = SceneArray[NowSceneData, 1];
								switch (_switch_8)
								{
									case "Item" /* constant expression */:
										// Uses the same call as S_ItemInsert, but passes true as
										// the last argument for Item, Armor and Weapon. Gold uses
										// exactly the same call as a grant.
										StaticFunction.ItemInsertOk(SceneArray[NowSceneData, 2], "ItemData", Int32.Parse(SceneArray[NowSceneData, 3]), 0, -1, false, qs);
										break;
									case "Armor" /* constant expression */:
										StaticFunction.ItemInsertOk(SceneArray[NowSceneData, 2], "ArmorData", Int32.Parse(SceneArray[NowSceneData, 3]), 0, -1, false, qs);
										break;
									case "Weapon" /* constant expression */:
										StaticFunction.ItemInsertOk(SceneArray[NowSceneData, 2], "WeaponData", Int32.Parse(SceneArray[NowSceneData, 3]), 0, -1, false, qs);
										break;
									case "Gold" /* constant expression */:
										// 마이너스는 필요 없음
										StaticFunction.ItemInsertOk(null, null, 0, Int32.Parse(SceneArray[NowSceneData, 3]), -1, false, false);
										break;
								}
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_HeroEquipChange" /* constant expression */:
							PlayEvent = false;
							// After the forced equip change, a column 5 other than "false" is
							// written to both fields 19 and 20 of the hero row.
							StaticFunction.Compel_EquipChange(Int32.Parse(SceneArray[NowSceneData, 1]), Int32.Parse(SceneArray[NowSceneData, 2]), SceneArray[NowSceneData, 3], SceneArray[NowSceneData, 4]);
							if (SceneArray[NowSceneData, 5] != "false")
							{
								CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 19] = SceneArray[NowSceneData, 5];
								// 오른손과 동시에 들고있는 방법도 있기때문에 바꿔줌
								CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 20] = SceneArray[NowSceneData, 5];
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_EquipTransform" /* constant expression */:
							PlayEvent = false;
							// Passes columns 1 to 4 as text to EquipTransform, then advances.
							StaticFunction.EquipTransform(SceneArray[NowSceneData, 1], SceneArray[NowSceneData, 2], SceneArray[NowSceneData, 3], SceneArray[NowSceneData, 4]);
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_CharacterWalkLoop" /* constant expression */:
							PlayEvent = false;
							CharacterStateScript = (CharacterState)((GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])].transform).gameObject.GetComponent("CharacterState"));
							// A column 2 of "true" sets Character_Walk to 0; anything else sets it
							// to 1.
							if (SceneArray[NowSceneData, 2] == "true")
							{
								CharacterStateScript.Character_Walk = 0;
							}
							else
							{
								CharacterStateScript.Character_Walk = 1;
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_DelCharacter" /* constant expression */:
							PlayEvent = false;
							// The Unity object test skips a slot that is empty or already
							// destroyed.
							if (GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])])
							{
								DestroyImmediate(GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 1])]);
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_GameMessage" /* constant expression */:
							PlayEvent = false;
							// Removes the pointing cursor, then opens the item-get canvas.
							// PlayEvent stays false until the message is closed.
							if (StaticData.GameMouseCursor)
							{
								DestroyImmediate(StaticData.GameMouseCursor);
							}
							StaticData.Touch_Message_Canvas = (GameObject)Instantiate(Resources.Load(RuntimeServices.op_Addition("Prefab/UI/SystemGroup/ItemGet_Message", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
							string _switch_9 = SceneArray[NowSceneData, 2];
							switch (_switch_9)
							{
								case "Weapon" /* constant expression */:
									// A weapon icon comes from column 0 of its WeaponData row and
									// its grade frame from column 12. A column 6 value of "true"
									// marks the weapon as two-handed.
									ItemGetMessage.Get_Item_Data = RuntimeServices.op_Addition("Texture/B2_UI_Weapon_Ico/Weapon_Ico_", InventoryDataSheet.WeaponData[Int32.Parse(SceneArray[NowSceneData, 3]), 0]);
									ItemGetMessage.Get_Item_Type = RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.WeaponData[Int32.Parse(SceneArray[NowSceneData, 3]), 12]);
									if (InventoryDataSheet.WeaponData[Int32.Parse(SceneArray[NowSceneData, 3]), 6] == "true")
									{
										ItemGetMessage.Get_Item_Scene_DoubleHand = qs;
									}
									else
									{
										ItemGetMessage.Get_Item_Scene_DoubleHand = false;
									}
									break;
								case "Armor" /* constant expression */:
									ItemGetMessage.Get_Item_Data = RuntimeServices.op_Addition("Texture/B3_UI_Armor_Ico/Armor_Ico_", InventoryDataSheet.ArmorData[Int32.Parse(SceneArray[NowSceneData, 3]), 0]);
									// An armor grade frame comes from column 10 of its ArmorData
									// row. Skill, item and face entries have no grade frame.
									ItemGetMessage.Get_Item_Type = RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.ArmorData[Int32.Parse(SceneArray[NowSceneData, 3]), 10]);
									ItemGetMessage.Get_Item_Scene_DoubleHand = false;
									break;
								case "Skill" /* constant expression */:
									ItemGetMessage.Get_Item_Data = RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", SkillDataSheet.SkillData[Int32.Parse(SceneArray[NowSceneData, 3]), 0]);
									ItemGetMessage.Get_Item_Type = null;
									ItemGetMessage.Get_Item_Scene_DoubleHand = false;
									break;
								case "Item" /* constant expression */:
									ItemGetMessage.Get_Item_Data = RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", InventoryDataSheet.ItemData[Int32.Parse(SceneArray[NowSceneData, 3]), 0]);
									ItemGetMessage.Get_Item_Type = null;
									ItemGetMessage.Get_Item_Scene_DoubleHand = false;
									break;
								case "GameFace" /* constant expression */:
									// 배열에 파일 경로가 있음
									ItemGetMessage.Get_Item_Data = RuntimeServices.op_Addition("Texture/A1_FaceTexture/Game_Face_", SceneArray[NowSceneData, 3]);
									ItemGetMessage.Get_Item_Type = null;
									ItemGetMessage.Get_Item_Scene_DoubleHand = false;
									break;
							}
							// The count or caption text comes from TalkStringArray at the index in
							// column 1.
							ItemGetMessage.Get_Item_Count = StaticData.TalkStringArray[Int32.Parse(SceneArray[NowSceneData, 1])];
							StaticSystemFunction.StaticFunction_UI_MessageBox = qs;
							break;
						case "S_Message" /* constant expression */:
							PlayEvent = false;
							if (StaticData.GameMouseCursor)
							{
								DestroyImmediate(StaticData.GameMouseCursor);
							}
							StaticData.Scene_Middle_Message = (GameObject)Instantiate(Resources.Load(RuntimeServices.op_Addition("Prefab/UI/Scene/Middle_Message_Canvas", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
							// Column 1 indexes the talk text, and column 2 is the colour, stored
							// for the canvas and for this class.
							Middle_Message.Message_String = StaticData.TalkStringArray[Int32.Parse(SceneArray[NowSceneData, 1])];
							Middle_Message.Message_Color = SceneArray[NowSceneData, 2];
							S_Message_Text_Color = SceneArray[NowSceneData, 2];
							string _switch_10 = SceneArray[NowSceneData, 3];
							switch (_switch_10)
							{
								case "Small" /* constant expression */:
									// Text size from column 3: "Small" 32, "Normal" 48, "Big" 64.
									// Any other value leaves the previous size.
									Middle_Message.Message_TextSize = 32;
									break;
								case "Normal" /* constant expression */:
									Middle_Message.Message_TextSize = 48;
									break;
								case "Big" /* constant expression */:
									Middle_Message.Message_TextSize = 64;
									break;
							}
							StaticSystemFunction.StaticFunction_UI_MessageBox = qs;
							break;
						case "S_BaloonTalk" /* constant expression */:
							PlayEvent = false;
							StaticData.Baloon_Talk = (GameObject)Instantiate(Resources.Load(RuntimeServices.op_Addition("Prefab/UI/Scene/BaloonTalk_Canvas", StaticData.Canvas_Screen_Data), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
							// Gets the Baloon_Talk component of the new canvas, fills its text
							// from column 1, then places the balloon near the hero in column 2.
							Baloon_Talk_StateScript = (Baloon_Talk)(((StaticData.Baloon_Talk.transform).gameObject).GetComponent("Baloon_Talk"));
							Baloon_Talk_StateScript.BaloonText.text = StaticData.TalkStringArray[Int32.Parse(SceneArray[NowSceneData, 1])];
							// 캐릭터 위치 비교해서 밑에 만들기
							// 위치를 비교해서 만들면댐
							var charpositionx = Camera.main.WorldToScreenPoint(GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 2])].transform.position).x;
							Baloon_Talk_StateScript.Baloon_Talk_Group.transform.position = new Vector3(charpositionx, this.Baloon_Talk_StateScript.Baloon_Talk_Group.transform.position.y, this.Baloon_Talk_StateScript.Baloon_Talk_Group.transform.position.z); ;
							var charpositiony = Camera.main.WorldToScreenPoint(new Vector3(GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 2])].transform.position.x, GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 2])].transform.position.y + 0.4f, GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 2])].transform.position.z)).y;
							Baloon_Talk_StateScript.Baloon_Talk_Group.transform.position = new Vector3(Baloon_Talk_StateScript.Baloon_Talk_Group.transform.position.x, charpositiony, Baloon_Talk_StateScript.Baloon_Talk_Group.transform.position.z); ;
							// Logs hero slot 0's world and viewport positions. PlayEvent stays
							// false and the row is not advanced here.
							print(GameManager.StageHeroImgArray[0].transform.position);
							print(Camera.main.WorldToViewportPoint(GameManager.StageHeroImgArray[0].transform.position));
							break;
						case "S_AniTalk" /* constant expression */:
							PlayEvent = false;
							// "Off" closes the talk object. Otherwise the face number is parsed
							// from column 3, and any text that is not a number falls back to 0.
							if (SceneArray[NowSceneData, 1] == "Off")
							{
								StaticFunction.Scene_Talk_ObjectClose();
							}
							else
							{
								try
								{
									StaticFunction.ReverseDraw_FaceNum = Int32.Parse(SceneArray[NowSceneData, 3]);
								}
								catch (Exception)
								{
									StaticFunction.ReverseDraw_FaceNum = 0;
								}
								// Draws a middle talk box and advances at once, unlike S_Talk,
								// which waits.
								StaticFunction.Draw_TalkBox(SceneArray[NowSceneData, 3], SceneArray[NowSceneData, 4], SceneArray[NowSceneData, 2], (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/A0_TalkFace/Talk_Face_", SceneArray[NowSceneData, 3]), typeof(Sprite)), "Middle", false);
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_Talk" /* constant expression */:
							PlayEvent = false;
							// The talk runs only when column 6 is empty or names the current
							// NextStage. Otherwise the talk object is closed and the script
							// advances.
							if (SceneArray[NowSceneData, 6] == String.Empty || SceneArray[NowSceneData, 6] == NextStage)
							{
								// Column 4 controls the cursor. "x_y" places it at those float
								// coordinates, "false" removes it, and any other value is a hero
								// index whose position it follows.
								S_TalkCursorDummyArray = SceneArray[NowSceneData, 4].Split(new Char[] { '_' });
								if (S_TalkCursorDummyArray.Length > 1)
								{
									if (StaticData.GameMouseCursor)
									{
										StaticData.GameMouseCursor.transform.position = new Vector3(Single.Parse(S_TalkCursorDummyArray[0]), Single.Parse(S_TalkCursorDummyArray[1]), StaticData.GameMouseCursorDepth);
									}
									else
									{
										StaticData.GameMouseCursor = (GameObject)Instantiate(Resources.Load("Prefab/Effect/Character_Select_Cursor", typeof(GameObject)), new Vector3(Single.Parse(S_TalkCursorDummyArray[0]), Single.Parse(S_TalkCursorDummyArray[1]), StaticData.GameMouseCursorDepth), Quaternion.Euler(0, -180, 0));
									}
								}
								else if (S_TalkCursorDummyArray.Length <= 1 && SceneArray[NowSceneData, 4] == "false")
								{
									if (StaticData.GameMouseCursor)
									{
										DestroyImmediate(StaticData.GameMouseCursor);
									}
								}
								else
								{
									if (StaticData.GameMouseCursor)
									{
										StaticData.GameMouseCursor.transform.position = new Vector3(GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 4])].transform.position.x, GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 4])].transform.position.y, StaticData.GameMouseCursorDepth);
									}
									else
									{
										StaticData.GameMouseCursor = (GameObject)Instantiate(Resources.Load("Prefab/Effect/Character_Select_Cursor", typeof(GameObject)), new Vector3(GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 4])].transform.position.x, GameManager.StageHeroImgArray[Int32.Parse(SceneArray[NowSceneData, 4])].transform.position.y, StaticData.GameMouseCursorDepth), Quaternion.Euler(0, -180, 0));
									}
								}
								// "false" and "black" skip loading a face, so TalkFace keeps the
								// last sprite. A leading '-' is removed from the path only, so
								// "-3" loads Talk_Face_3.
								if (SceneArray[NowSceneData, 2] != "false" && SceneArray[NowSceneData, 2] != "black")
								{
									TalkFace_SearchNum = Int32.Parse(SceneArray[NowSceneData, 2]);
									TextureName = RuntimeServices.op_Addition("Texture/A0_TalkFace/Talk_Face_", SceneArray[NowSceneData, 2].Replace("-", null));
									TalkFace = (Sprite)Resources.Load(TextureName, typeof(Sprite));
								}
								try
								{
									// A face text that is not a number sets ReverseDraw_FaceNum to
									// 0 instead of throwing.
									StaticFunction.ReverseDraw_FaceNum = Int32.Parse(SceneArray[NowSceneData, 2]);
								}
								catch (Exception)
								{
									StaticFunction.ReverseDraw_FaceNum = 0;
								}
								TalkOn = qs;
								Scene_Talk_BG_On = SceneArray[NowSceneData, 5];
								// Draws the bottom talk box with face, text and name from columns
								// 2, 3 and 1. PlayEvent stays false until the talk is ended.
								StaticFunction.Draw_TalkBox(SceneArray[NowSceneData, 2], SceneArray[NowSceneData, 3], SceneArray[NowSceneData, 1], TalkFace, "Bottom", qs);
							}
							else
							{
								TalkOn = false;
								StaticFunction.Scene_Talk_ObjectClose();
								NowSceneData++;
								PlayEvent = qs;
							}
							break;
						case "S_Wait" /* constant expression */:
							// scene_Wait 쓸때 마다 처음 꺼에 저장안되서 이렇게
							S_Wait_Start = Time.time;
							// Column 1 is the wait in seconds as a float. The wait call near the
							// top of Update runs every frame while Script_wait is true.
							S_Wait_Time = Single.Parse(SceneArray[NowSceneData, 1]);
							PlayEvent = false;
							Script_wait = qs;
							break;
						case "S_FullImageView_45_Ani" /* constant expression */:
						case "S_FullImageView_FIT" /* constant expression */:
						case "S_FullImageView_TW" /* constant expression */:
						case "S_FullImageView_Lang" /* constant expression */:
						case "S_FullImageView" /* constant expression */:
							PlayEvent = false;
							// The _Lang variant adds the language code. For example, column 1 "12"
							// with "Eng" gives "Illust/Illust_12_Eng".
							if (SceneArray[NowSceneData, 0] == "S_FullImageView_Lang")
							{
								StaticData.Illust_Path = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Illust/Illust_", SceneArray[NowSceneData, 1]), "_"), StaticData.Language[StaticDataSheet.LanguageInt]);
								print(StaticData.Illust_Path);
							}
							else
							{
								StaticData.Illust_Path = RuntimeServices.op_Addition("Illust/Illust_", SceneArray[NowSceneData, 1]);
							}
							// 스타틱 scene 4.5 부분 추가 뒤집기
							if (SceneArray[NowSceneData, 0] == "S_FullImageView_45_Ani")
							{
								// The _45_Ani variant uses the fixed scroll objects. The other
								// variants take the next pool entry at SceneImageCount.
								@Scene_FullIllust_Object[Int32.Parse(SceneArray[NowSceneData, 2])] = SceneMessage_Button.Static_Scene_45_Scroll_Ani;
								@Scene_FullIllustBG_Object[Int32.Parse(SceneArray[NowSceneData, 2])] = SceneMessage_Button.Static_Scene_45_Scroll_Ani_BG;
							}
							else
							{
								@Scene_FullIllust_Object[Int32.Parse(SceneArray[NowSceneData, 2])] = SceneMessage_Button.Static_FullImage_Array[SceneImageCount];
								@Scene_FullIllustBG_Object[Int32.Parse(SceneArray[NowSceneData, 2])] = SceneMessage_Button.Static_FullImage_BG[SceneImageCount];
							}
							// Column 2 is the slot, and column 5 is the alpha as a percentage. For
							// example, "80" gives 0.8.
							@Scene_FullIllust_Object[Int32.Parse(SceneArray[NowSceneData, 2])].GetComponent<Image>().sprite = (Sprite)Resources.Load(StaticData.Illust_Path, typeof(Sprite));
							((@Scene_FullIllust_Object[Int32.Parse(SceneArray[NowSceneData, 2])].GetComponent<Image>())).color = new Color(1, 1, 1, (Single.Parse(SceneArray[NowSceneData, 5])) * 0.01f);
							@Scene_FullIllust_Object[Int32.Parse(SceneArray[NowSceneData, 2])].SetActive(qs);
							// Column 6 "BackGroundOff" hides the slot's background; any other
							// value shows it.
							if (SceneArray[NowSceneData, 6] == "BackGroundOff")
							{
								@Scene_FullIllustBG_Object[Int32.Parse(SceneArray[NowSceneData, 2])].SetActive(false);
							}
							else
							{
								@Scene_FullIllustBG_Object[Int32.Parse(SceneArray[NowSceneData, 2])].SetActive(qs);
							}
							// The pool counter rises with each view, so consecutive images use
							// different pool entries until S_ImageDel resets it to 0.
							SceneImageCount++;
							S_FullImageView_Alpha = SceneArray[NowSceneData, 5];
							Sprite_IllustOn = qs;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_HeroImageChange" /* constant expression */:
							PlayEvent = false;
							// Fields 4 and 5 of the hero row are changed only when their column is
							// not "false". S_CharacterImgChange below writes both without this
							// check.
							if (SceneArray[NowSceneData, 2] != "false")
							{
								CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 4] = SceneArray[NowSceneData, 2];
							}
							if (SceneArray[NowSceneData, 3] != "false")
							{
								CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 5] = SceneArray[NowSceneData, 3];
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_CharacterSkillChange" /* constant expression */:
							PlayEvent = false;
							// Field 18 is always set. Fields 45, 76 and 83 change only when their
							// column is not "false".
							CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 18] = SceneArray[NowSceneData, 2];
							if (SceneArray[NowSceneData, 3] != "false")
							{
								CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 45] = SceneArray[NowSceneData, 3];
							}
							if (SceneArray[NowSceneData, 4] != "false")
							{
								CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 76] = SceneArray[NowSceneData, 4];
							}
							if (SceneArray[NowSceneData, 5] != "false")
							{
								CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 83] = SceneArray[NowSceneData, 5];
							}
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_CharacterImgChange" /* constant expression */:
							PlayEvent = false;
							CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 4] = SceneArray[NowSceneData, 2];
							CharacterDataSheet.HeroArrayData[Int32.Parse(SceneArray[NowSceneData, 1]), 5] = SceneArray[NowSceneData, 3];
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_FullImageAction" /* constant expression */:
							// 이미지를 불러오고  페이드인 페이드아웃 해주는 함수제작 동작완료
							Action_Image_Num = Int32.Parse(SceneArray[NowSceneData, 1]);
							// Sets the slot, the fade mode and the end mode for the fade block at
							// the top of Update.
							Action_Image_AlphaAction = SceneArray[NowSceneData, 2];
							Action_Image_End = SceneArray[NowSceneData, 3];
							Action_Image_On = qs;
							// "Continue" advances at once and lets the fade run alongside the
							// script. Otherwise PlayEvent keeps its value, and while it is true
							// this row is read again each frame until the fade block moves the
							// index.
							if (Action_Image_End == "Continue")
							{
								NowSceneData++;
								PlayEvent = qs;
							}
							break;
						case "S_ImageDel" /* constant expression */:
							PlayEvent = false;
							// Resets the pool counter and hides slot column 1's image and
							// background when the index is in range and the object exists.
							SceneImageCount = 0;
							if (Int32.Parse(SceneArray[NowSceneData, 1]) < Scene_FullIllust_Object.Length)
							{
								if (@Scene_FullIllust_Object[Int32.Parse(SceneArray[NowSceneData, 1])])
								{
									@Scene_FullIllust_Object[Int32.Parse(SceneArray[NowSceneData, 1])].SetActive(false);
								}
							}
							if (Int32.Parse(SceneArray[NowSceneData, 1]) < Scene_FullIllustBG_Object.Length)
							{
								if (@Scene_FullIllustBG_Object[Int32.Parse(SceneArray[NowSceneData, 1])])
								{
									@Scene_FullIllustBG_Object[Int32.Parse(SceneArray[NowSceneData, 1])].SetActive(false);
								}
							}
							// Clears the scroll and illustration state and resets H_Positon to 0,
							// W_Size to 1 and W_Positon to 0 before advancing.
							Sprite_IllustOn = false;
							ScrollImageOn = false;
							StaticData.Illust_Path = null;
							Scene_IllustTexture[Int32.Parse(SceneArray[NowSceneData, 1])] = null;
							ScrollImageTexture = null;
							ScrollImageDummyOn = false;
							H_Positon = 0;
							W_Size = 1;
							W_Positon = 0;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_PlayBGM" /* constant expression */:
							PlayEvent = false;
							// Plays BGM number column 1 with the option in column 2, then
							// advances.
							StaticFunction.BGMSound(Int32.Parse(SceneArray[NowSceneData, 1]), SceneArray[NowSceneData, 2]);
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_StopBGM" /* constant expression */:
							PlayEvent = false;
							// "Stop" destroys both BGM objects at once. Any other value sets
							// BGM_SoundOff instead.
							if (SceneArray[NowSceneData, 1] == "Stop")
							{
								if (StaticData.BGM_SoundObject_Sub)
								{
									DestroyImmediate(StaticData.BGM_SoundObject_Sub);
								}
								if (StaticData.BGM_SoundObject)
								{
									DestroyImmediate(StaticData.BGM_SoundObject);
								}
							}
							else
							{
								StaticData.BGM_SoundOff = qs;
							}
							// 밑에 조건에서 전환되게 할려고
							StaticData.BGM_SoundObject_Path = null;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_PlayBGS" /* constant expression */:
							PlayEvent = false;
							// The BGS commands work like the BGM ones, using BGS objects and
							// flags.
							StaticFunction.BGSSound(Int32.Parse(SceneArray[NowSceneData, 1]));
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_StopBGS" /* constant expression */:
							PlayEvent = false;
							if (SceneArray[NowSceneData, 1] == "Stop")
							{
								if (StaticData.BGSSoundObject_Sub)
								{
									DestroyImmediate(StaticData.BGSSoundObject_Sub);
								}
								if (StaticData.BGSSoundObject)
								{
									DestroyImmediate(StaticData.BGSSoundObject);
								}
							}
							else
							{
								StaticData.BGSSoundOff = qs;
							}
							// 밑에 조건에서 전환되게 할려고
							StaticData.BGSSoundObject_Path = null;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_FadeIn" /* constant expression */:
							PlayEvent = false;
							// Column 1 names the fade image. PlayEvent stays false while the fade
							// runs.
							FadeImage = SceneArray[NowSceneData, 1];
							StartFadeIn = qs;
							break;
						case "S_FadeOut" /* constant expression */:
							PlayEvent = false;
							FadeImage = SceneArray[NowSceneData, 1];
							StartFadeOut = qs;
							break;
						case "S_Shop" /* constant expression */:
							PlayEvent = false;
							// Column 2 "true" opens the shop, with column 3 as the open option,
							// and sets SceneNextPlay. Any other value closes it.
							if (SceneArray[NowSceneData, 2] == "true")
							{
								if (SceneArray[NowSceneData, 3] == "true")
								{
									Inventory_UI.Static_Shop_Open_Button(qs);
								}
								else
								{
									Inventory_UI.Static_Shop_Open_Button(false);
								}
								SceneNextPlay = qs;
							}
							else
							{
								Inventory_UI.Static_Shop_Close_Button();
							}
							// "EndShop" builds the stage's own shop from StageShopNum. Any other
							// column 1 value is used as the shop id.
							if (SceneArray[NowSceneData, 1] == "EndShop")
							{
								print("EndShop");
								print(StaticData.StageShopNum);
								StaticSystemFunction.CreatBuyShop(StaticData.StageShopNum);
							}
							else
							{
								print("Village");
								print(SceneArray[NowSceneData, 1]);
								StaticSystemFunction.CreatBuyShop(SceneArray[NowSceneData, 1]);
							}
							// 배열 초기화 , 장면 넘어가는것 멈추게하고 하는 만드시 해야할것 선택한 아이템 백
							StaticData.ShopSelectItemNum = -1;
							// Resets the shop selection, list selection and cursor to -1 and the
							// list page to 0, so the shop opens with nothing selected.
							StaticData.SL_SystemSelect = -1;
							StaticData.SL_SystemListPage = 0;
							StaticData.ShopSelectCursorInt = -1;
							// 꺼주기 진짜로
							StaticData.EventVillageMenu_On = "false";
							// The smith menu state must be backed up before it is overwritten on
							// the next line. Touch camera is also turned off while the shop is
							// open.
							EventSmithMenu_OnBackup = StaticData.EventSmithMenu_On;
							StaticData.EventSmithMenu_On = "false";
							StaticDataSheet.CameraTouch = false;
							break;
						case "S_ClipSound" /* constant expression */:
							PlayEvent = false;
							try
							{
								// Volume from column 2; text that is not a number falls back to
								// 100.
								StaticFunction.ClipMenualvolume = Single.Parse(SceneArray[NowSceneData, 2]);
							}
							catch (Exception)
							{
								StaticFunction.ClipMenualvolume = 100;
							}
							StaticFunction.BGSClipSound(Int32.Parse(SceneArray[NowSceneData, 1]));
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_LoadingPage" /* constant expression */:
							// Sets the loading flag and advances.
							PageLoading = qs;
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_GoNextPage" /* constant expression */:
							// Marks BGM and BGS to stop and destroys the scene camera object.
							StaticData.BGM_SoundObject_Path = null;
							StaticData.BGM_SoundOff = qs;
							StaticData.BGSSoundOff = qs;
							if (S_CameraObject)
							{
								DestroyImmediate(S_CameraObject);
							}
							// Allocates a new loop flag array of LoopScriptMax length, so every
							// loop flag reads false, then unloads unused assets.
							LoopScript = new Boolean[LoopScriptMax];
							Resources.UnloadUnusedAssets();
							// "EndShop" switches the target stage to the shop's next scene before
							// the page change.
							if (SceneArray[NowSceneData, 1] == "EndShop")
							{
								NextStage = StaticData.ShopNextScene;
							}
							StartCoroutine(NextPage());
							break;
						case "S_CameraCenter" /* constant expression */:
							PlayEvent = false;
							// Columns 1 and 2 are the X and Y passed to CameraCenter.
							CameraCenter(Single.Parse(SceneArray[NowSceneData, 1]), Single.Parse(SceneArray[NowSceneData, 2]));
							NowSceneData++;
							PlayEvent = qs;
							break;
						case "S_Flash" /* constant expression */:
							PlayEvent = false;
							// "Red" and "White" pick a flash texture; any other value keeps the
							// previous texture.
							string _switch_11 = SceneArray[NowSceneData, 1];
							switch (_switch_11)
							{
								case "Red" /* constant expression */:
									FlashTexture = (Texture2D)Resources.Load("Texture/A4_Flash/Flash_Red", typeof(Texture2D));
									break;
								case "White" /* constant expression */:
									FlashTexture = (Texture2D)Resources.Load("Texture/A4_Flash/Flash_White", typeof(Texture2D));
									break;
							}
							// Column 2 is the flash wait in seconds. The direction is set to 1 and
							// alpha to 0, so the flash starts from invisible.
							S_Flash_WaitSec = Single.Parse(SceneArray[NowSceneData, 2]);
							Flash_Revers = 1;
							Flash_alpha = 0;
							S_Flash_On = qs;
							// Any column 3 other than "Wait" advances at once. "Wait" keeps the
							// script blocked until the flash ends.
							if (SceneArray[NowSceneData, 3] != "Wait")
							{
								NowSceneData++;
								PlayEvent = qs;
								S_Flash_On_Wait = false;
							}
							else
							{
								S_Flash_On_Wait = qs;
							}
							break;
						case "S_WalkSound" /* constant expression */:
							// Starts a walk sound coroutine with two integers and advances without
							// touching PlayEvent.
							StartCoroutine(WalkClipSound(Int32.Parse(SceneArray[NowSceneData, 1]), Int32.Parse(SceneArray[NowSceneData, 2])));
							NowSceneData++;
							break;
					}
				}
			}
		}
	}
}

/*
 * Shows a character's buff entries in the Buff_View_Group slots, one entry per slot, with element
 * 1 as the centred entry drawn with larger text and the other elements as its neighbours. Other
 * code picks the list through the static DetailBuff_CharacterType, DetailBuff_CharacterNum and
 * Buff_View_Num, then sets Data_Start. The next Update works out which page turns are allowed,
 * redraws every slot from GameManager's buff table for that character type, and clears the flag.
 * Buff_Next, Buff_Prev and horizontal drags shift Buff_View_Num by one and set Data_Start again,
 * so every redraw goes through Update.
 */
using UnityEngine;

[System.Serializable]
public class State_Buff_View : MonoBehaviour
{
				/// <summary>
				/// Fields of the entry currently being drawn, split on '/': [0] is a
				/// ConditionDataSheet row number, [1] the state keyword switched on below, [2] a
				/// value or the literal text "null". It is overwritten for each slot in turn.
				/// </summary>
				private string[] Buff_Data_Array;

				/// <summary>
				/// Static, so it is shared by every instance and survives this object's
				/// destruction; setting it to true asks for exactly one redraw on the next Update.
				/// </summary>
				public static bool Data_Start;
				private int View_i;

				/// <summary>
				/// Expected to be "hero", "friend" or "enemy"; any other value fails the check in
				/// ViewBuffData, so every slot is hidden.
				/// </summary>
				public static string DetailBuff_CharacterType;
				public static int	 DetailBuff_CharacterNum;
				/// <summary>
				/// Offset into the buff table: slot n shows entry Buff_View_Num + n. It may reach
				/// -1, which leaves slot 0 empty so that entry 0 can sit in the centre slot.
				/// </summary>
				public static int	 Buff_View_Num;

				/// <summary>
				/// Set by BuffDetailCal on each redraw; Buff_Next and Buff_Prev only move the page
				/// while the matching flag is true.
				/// </summary>
				private bool Next_On;
				private bool Prev_On;

				/// <summary>
				/// Red, green and blue picked by ChageTextColor, read immediately afterwards to
				/// colour the status text (child 5) with alpha 1.
				/// </summary>
				private float	 TextColor_0;
				private float	 TextColor_1;
				private float	 TextColor_2;

				/// <summary>
				/// Pointer x positions at drag start and drag end; only their difference is used.
				/// </summary>
				private float	 InvenPageStart_X;
				private float	 InvenPageEnd_X;

				public GameObject[] Buff_View_Group;

				public virtual void Awake()
				{

				}

				/// <summary>
				/// Caps the auto-sized text in children 3, 5 and 6 of each slot's first child,
				/// scaled by Screen_H / Text_Size_Scrren. If that ratio evaluates to 1.5, slot 1
				/// gets 45 and every other slot gets 39.
				/// </summary>
				public virtual void Start()
				{
								View_i = 0;
								while(View_i < Buff_View_Group.Length)
								{
												if(View_i==1)
												{
																Buff_View_Group[View_i].transform.GetChild (0).transform.GetChild(3).GetComponent<UnityEngine.UI.Text>().resizeTextMaxSize = (int)(30*(StaticData.Screen_H/StaticData.Text_Size_Scrren));
																Buff_View_Group[View_i].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().resizeTextMaxSize = (int)(30*(StaticData.Screen_H/StaticData.Text_Size_Scrren));
																Buff_View_Group[View_i].transform.GetChild (0).transform.GetChild(6).GetComponent<UnityEngine.UI.Text>().resizeTextMaxSize = (int)(30*(StaticData.Screen_H/StaticData.Text_Size_Scrren));
												}
												else
												{
																Buff_View_Group[View_i].transform.GetChild (0).transform.GetChild(3).GetComponent<UnityEngine.UI.Text>().resizeTextMaxSize = (int)(26*(StaticData.Screen_H/StaticData.Text_Size_Scrren));
																Buff_View_Group[View_i].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().resizeTextMaxSize = (int)(26*(StaticData.Screen_H/StaticData.Text_Size_Scrren));
																Buff_View_Group[View_i].transform.GetChild (0).transform.GetChild(6).GetComponent<UnityEngine.UI.Text>().resizeTextMaxSize = (int)(26*(StaticData.Screen_H/StaticData.Text_Size_Scrren));
												}
												View_i++;
								}
				}

				/// <summary>
				/// Redraws only while Data_Start is true, so after Data_Start is set the work
				/// happens once per change rather than every frame.
				/// </summary>
				public virtual void Update()
				{
								if(Data_Start==true)
								{
												// Buff_View_Num + 1 is the entry in the centre slot,
												// so the page-turn flags are computed around the
												// entry the user is looking at.
												BuffDetailCal(Buff_View_Num+1);

												View_i = 0;
												while(View_i < Buff_View_Group.Length)
												{
																ViewBuffData(View_i);
																View_i++;
												}

												// Cleared only after every slot is drawn; a later
												// Buff_Next or Buff_Prev sets it again.
												Data_Start = false;
								}
				}

				/// <summary>
				/// Fills slot ViewObj_Num with entry Buff_View_Num + ViewObj_Num of the selected
				/// character's buff table, or hides the slot when that index is out of range or the
				/// entry is null.
				/// </summary>
				public virtual void ViewBuffData(int ViewObj_Num)
				{
								// The range test comes first and && short-circuits, so the array
								// is never read at a negative index or at ConditionSheet_Max or
								// beyond; each type name is also compared before its table is
								// read.
								if(Buff_View_Num+ViewObj_Num>=0&&Buff_View_Num+ViewObj_Num<StaticData.ConditionSheet_Max&&(DetailBuff_CharacterType=="hero"&&GameManager.Hero_Buff_ViewData[DetailBuff_CharacterNum,Buff_View_Num+ViewObj_Num]!=null||DetailBuff_CharacterType=="friend"&&GameManager.Friend_Buff_ViewData[DetailBuff_CharacterNum,Buff_View_Num+ViewObj_Num]!=null||DetailBuff_CharacterType=="enemy"&&GameManager.Enemy_Buff_ViewData[DetailBuff_CharacterNum,Buff_View_Num+ViewObj_Num]!=null))
								{
												Buff_View_Group[ViewObj_Num].SetActive(true);

												switch(DetailBuff_CharacterType)
												{
																// ("/")[0] is the char '/', so this splits on
																// slashes. For example, "12/Active/3" gives ["12",
																// "Active", "3"].
																case "hero": { Buff_Data_Array = GameManager.Hero_Buff_ViewData[DetailBuff_CharacterNum,Buff_View_Num+ViewObj_Num].Split(("/")[0]); } break;
																case "enemy": { Buff_Data_Array = GameManager.Enemy_Buff_ViewData[DetailBuff_CharacterNum,Buff_View_Num+ViewObj_Num].Split(("/")[0]); } break;
																case "friend": { Buff_Data_Array = GameManager.Friend_Buff_ViewData[DetailBuff_CharacterNum,Buff_View_Num+ViewObj_Num].Split(("/")[0]); } break;
												}

												// int.Parse throws on a non-numeric first field.
												// Column 0 of the condition row supplies the icon
												// file suffix under Texture/B4_UI_Ico.
												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load ("Texture/B4_UI_Ico/Icon_"+ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]),0],typeof(Sprite)) as Sprite;

												// The keyword sets the frame sprite (child 2) and
												// the status line (child 5). The _IM and _Block
												// variants use the Block frames and append "(" +
												// message 204 + ")" to the status text in most of
												// their branches. An unmatched keyword leaves child
												// 2 and child 5 as they were from an earlier draw.
												switch(Buff_Data_Array[1])
												{
																case "Passive":
																{
																				ChageTextColor("White");

																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load ("Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow",typeof(Sprite)) as Sprite;
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = StaticData.MessageBoxStringArray[205];
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																}
																break;

																case "Active":
																{
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load ("Texture/B6_NewButton/Skill/Game_Buff_Normal_Blue",typeof(Sprite)) as Sprite;

																				// The third field is the literal text "null" when
																				// the entry carries no value; that case shows
																				// message 202.
																				if(Buff_Data_Array[2]!="null")
																				{
																								// A value equal to message 230 gets the same text as
																								// a Passive entry, so the checks below run only for
																								// other values.
																								if(StaticData.MessageBoxStringArray[230]==Buff_Data_Array[2])
																								{
																												ChageTextColor("White");

																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = StaticData.MessageBoxStringArray[205];
																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																								}
																								else if(ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]),24]=="false")
																								{
																												ChageTextColor("White");

																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = Buff_Data_Array[2]+StaticData.MessageBoxStringArray[206];
																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																								}
																								else
																								{
																												ChageTextColor("Yellow");

																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = Buff_Data_Array[2]+StaticData.MessageBoxStringArray[207];
																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																								}
																				}
																				else
																				{
																								ChageTextColor("White");
																								
																								Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = StaticData.MessageBoxStringArray[202];
																								Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																				}
																}
																break;

																case "Passive_IM":
																{
																				ChageTextColor("White");

																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load ("Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow",typeof(Sprite)) as Sprite;
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = StaticData.MessageBoxStringArray[205]+"("+StaticData.MessageBoxStringArray[204]+")";
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																}
																break;

																case "Active_IM":
																{
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load ("Texture/B6_NewButton/Skill/Game_Buff_Block_Blue",typeof(Sprite)) as Sprite;

																				// Same three-way choice as the Active case, but with
																				// the Block frame.
																				if(Buff_Data_Array[2]!="null")
																				{
																								if(StaticData.MessageBoxStringArray[230]==Buff_Data_Array[2])
																								{
																												ChageTextColor("White");

																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = StaticData.MessageBoxStringArray[205];
																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																								}
																								else if(ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]),24]=="false")
																								{
																												ChageTextColor("White");

																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = Buff_Data_Array[2]+StaticData.MessageBoxStringArray[206];
																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																								}
																								else
																								{
																												ChageTextColor("Yellow");

																												// Only this branch of Active_IM adds the "(" +
																												// message 204 + ")" suffix; the other branches show
																												// the same text as Active.
																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = Buff_Data_Array[2]+StaticData.MessageBoxStringArray[207]+"("+StaticData.MessageBoxStringArray[204]+")";
																												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																								}
																				}
																				else
																				{
																								ChageTextColor("White");
																								
																								Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = StaticData.MessageBoxStringArray[202];
																								Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																				}
																}
																break;

																// Broken entries use the red frames and message 203,
																// with no value shown.
																case "Broken":
																{
																				ChageTextColor("White");

																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load ("Texture/B6_NewButton/Skill/Game_Buff_Normal_Red",typeof(Sprite)) as Sprite;
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = StaticData.MessageBoxStringArray[203];
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																}
																break;

																case "Broken_Block":
																{
																				ChageTextColor("White");

																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load ("Texture/B6_NewButton/Skill/Game_Buff_Block_Red",typeof(Sprite)) as Sprite;
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text = StaticData.MessageBoxStringArray[203]+"("+StaticData.MessageBoxStringArray[204]+")";
																				Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
																}
																break;
												}

												// Column 2 of the condition row is an index into
												// ConditionStringArray: that index is the name
												// (child 3) and the next one is the description
												// (child 6). If column 2 is 40, strings 40 and 41
												// are shown.
												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(3).GetComponent<UnityEngine.UI.Text>().text = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]),2])];
												Buff_View_Group[ViewObj_Num].transform.GetChild (0).transform.GetChild(6).GetComponent<UnityEngine.UI.Text>().text = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]),2])+1];
								}
								else
								{
												// Hiding rather than clearing the slot leaves its
												// old contents in place until it is filled again.
												Buff_View_Group[ViewObj_Num].SetActive(false);
								}
				}

				/// <summary>
				/// Moves the view one entry forward when BuffDetailCal allowed it; otherwise it
				/// only plays the error sound.
				/// </summary>
				public virtual void Buff_Next()
				{
								if(Next_On==true)
								{
												StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);

												// Slot 2 is hidden at once; the redraw triggered by
												// Data_Start activates it again if its new entry
												// exists.
												Buff_View_Group[2].SetActive(false);

												Buff_View_Num++;
												Data_Start = true;
								}
								else
								{
												StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
								}
				}

				/// <summary>
				/// Mirror of Buff_Next: moves one entry back and hides slot 0 until the redraw.
				/// </summary>
				public virtual void Buff_Prev()
				{
								if(Prev_On==true)
								{
												StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);

												Buff_View_Group[0].SetActive(false);
												Buff_View_Num--;
												Data_Start = true;
								}
								else
								{
												StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
								}
				}

				/// <summary>
				/// Middle_Num is the index shown in the centre slot. Prev is allowed while it is
				/// above 0. Next is allowed only if the entry after it is inside the table and
				/// non-null. With Buff_View_Num = 2, Middle_Num is 3: Prev is on, and Next is on
				/// only if entry 4 exists.
				/// </summary>
				public virtual void BuffDetailCal(int Middle_Num)
				{
								if(Middle_Num<=0)
												Prev_On = false;
								else
												Prev_On = true;

								switch(DetailBuff_CharacterType)
								{
												case "hero":
																// Checking Middle_Num + 1 against ConditionSheet_Max
																// first keeps the array read in bounds. Only the
																// very next entry is tested, so a null entry ends
																// paging even if later entries are filled.
																if(Middle_Num+1<StaticData.ConditionSheet_Max&&GameManager.Hero_Buff_ViewData[DetailBuff_CharacterNum,Middle_Num+1]!=null)
																				Next_On = true;
																else
																				Next_On = false;
												break;

												case "enemy":
																if(Middle_Num+1<StaticData.ConditionSheet_Max&&GameManager.Enemy_Buff_ViewData[DetailBuff_CharacterNum,Middle_Num+1]!=null)
																				Next_On = true;
																else
																				Next_On = false;
												break;

												case "friend":
																if(Middle_Num+1<StaticData.ConditionSheet_Max&&GameManager.Friend_Buff_ViewData[DetailBuff_CharacterNum,Middle_Num+1]!=null)
																				Next_On = true;
																else
																				Next_On = false;
												break;
								}
				}

				/// <summary>
				/// Records where a drag begins and raises the shared UI_Scroll_On flag until the
				/// drag ends.
				/// </summary>
				public virtual void InvenPageBeginDrag()
				{
								StaticData.UI_Scroll_On = true;

								// Platform value 2 reads the mouse; any other value reads touch 0,
								// which needs at least one active touch or Input.GetTouch throws.
								if(StartStageSheet.Staic_Out_platform == 2)
								{
												InvenPageStart_X = Input.mousePosition.x;
								}
								else
								{
												InvenPageStart_X = Input.GetTouch(0).position.x;
								}
				}
					
				/// <summary>
				/// Compares the end x with the start x to turn a horizontal swipe into a page turn.
				/// </summary>
				public virtual void InvenPageEndDrag()
				{
								StaticData.UI_Scroll_On = false;

								if(StartStageSheet.Staic_Out_platform == 2)
								{
												InvenPageEnd_X = Input.mousePosition.x;
								}
								else
								{
												InvenPageEnd_X = Input.GetTouch(0).position.x;
								}

								// A leftward drag (negative difference) goes to the next entry and
								// a rightward drag goes to the previous one; zero movement does
								// nothing. Start 500 and end 300 give -200, so Buff_Next runs.
								if(0>InvenPageEnd_X-InvenPageStart_X)
								{
												Buff_Next ();
								}
								else if(0<InvenPageEnd_X-InvenPageStart_X)
								{
												Buff_Prev ();
								}

					// Writes a fixed message to the Unity console at the end of every drag.
					print("EndD rag");
				}

				/// <summary>
				/// Sets the RGB fields from a colour name. A name not listed leaves the previous
				/// colour in place, so the next text colour set reuses it.
				/// </summary>
				public virtual void ChageTextColor(string ChageColor)
				{
								switch(ChageColor)
								{
												case "Black":
												{
																TextColor_0 = 0;
																TextColor_1 = 0;
																TextColor_2 = 0;
												}
												break;

												case "Yellow":
												{
																TextColor_0 = 1;
																TextColor_1 = (float)0.94;
																TextColor_2 = (float)0.03;
												}
												break;

												case "Purple":
												{
																TextColor_0 = 1;
																TextColor_1 = 0;
																TextColor_2 = (float)0.89;
												}
												break;

												case "Blue":
												{
																TextColor_0 = (float)0.13;
																TextColor_1 = (float)0.5;
																TextColor_2 = 1;
												}
												break;

												case "Green":
												{
																TextColor_0 = (float)0.28;
																TextColor_1 = 1;
																TextColor_2 = (float)0.2;
												}
												break;

												case "White":
												{
																TextColor_0 = 1;
																TextColor_1 = 1;
																TextColor_2 = 1;
												}
												break;

												case "Red":
												{
																TextColor_0 = 1;
																TextColor_1 = 0;
																TextColor_2 = 0;
												}
												break;

												case "Gold":
												{
																TextColor_0 = 1;
																TextColor_1 = (float)0.7;
																TextColor_2 = 0;
												}
												break;

												case "Pink":
												{
																TextColor_0 = 1;
																TextColor_1 = (float)0.7;
																TextColor_2 = (float)0.95;
												}
												break;
								}
				}

				/// <summary>
				/// Plays the normal click and destroys this GameObject. The static fields keep
				/// their values, so the next opener must set them again and raise Data_Start.
				/// </summary>
				public virtual void CloseButton()
				{
								StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);

								GameObject.Destroy(gameObject);
				}

				public virtual void Main()
				{

				}
}

/*
 * Plays a scripted prologue: a full-screen texture fades away, then talk strings are typed out one
 * character at a time into UI Text blocks over illustrations, and at the end it fades to black and
 * loads another scene. Update drives the typing and two small state machines, one for adding a
 * text block under the same picture and one for fading out and swapping to a new picture.
 * Prolrogue_Button moves a counter from 1 to 14, and Next_Image uses that count to pick the next
 * talk index, sprite and Text block. OnGUI draws the opening and closing full-screen fades, and
 * both share alpha_FadeOut.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.Audio;
using System;

[Serializable]
public class Prologue_Scene_Script : MonoBehaviour {
	/// <summary>
	/// Scene loaded by Wait_N_GoNext once the closing fade reaches full opacity.
	/// </summary>
	string NextStage;
	string Prologue_Page;
	bool PageLoading;
	public string Prologue_TextString;
	string Prologue_TextStringTo;
	bool PrologueTextOn;
	/// <summary>
	/// Seconds between revealed characters, passed to Text_Play as TextWait.
	/// </summary>
	float PrologueTextSpeed = 0.12f;
	bool PrologueTextFullDisplay;
	int Prologue_Textlength;

	/// <summary>
	/// Next_Image indexes this array up to element 14, so it needs at least 15 entries.
	/// </summary>
	public Text[] Story_Text_Array;
	Text Story_Text;
	public Image Click_Icon;
	public Image BG;
	public Image Illust_Image;

	/// <summary>
	/// Advance counter: Next_Image receives 1 to 14, and a further advance after 14 sets GoNext.
	/// </summary>
	int Button_Count;
	string Next_Image_Num;
	/// <summary>
	/// Index into StaticData.TalkStringArray for the next Text_Play call.
	/// </summary>
	int Next_Text_Num;
	int Text_i;
	Sprite IllustTexture;
	string NextText_String;
	bool NextText;
	bool Start_FadeIn;
	/// <summary>
	/// Alpha of the illustration during a page swap: it runs from 1 down to 0, the content swaps,
	/// then it runs back up to 1.
	/// </summary>
	float Illust_FadeOut = 1f;
	int PrologueIllust;
	bool NextPage;
	string NextPage_String;
	/// <summary>
	/// Time.time after which clicks are accepted again, Game_Click_Delay seconds after the last
	/// accepted click.
	/// </summary>
	float Game_Click_Time;
	bool Game_Click_On;
	float Game_Click_Delay = 0.1f;
	/// <summary>
	/// Auto-advance delays after a line is fully shown, copied into Auto_Wait by Start and
	/// Next_Image.
	/// </summary>
	float Page_Wait = 0.5f;
	float String_Wait = 1.5f;
	/// <summary>
	/// Shared by both OnGUI fades: it falls from 1 to 0 on entry and rises from 0 back to 1 on
	/// exit.
	/// </summary>
	float alpha_FadeOut = 1;
	bool BlackScreen;

	bool GoNext;
	int Prologue_i;
	/// <summary>
	/// Typing timer: delayCount is this frame's delta, delayCountFrom accumulates time since the
	/// last revealed character, and delayCountNext is the threshold for the next one.
	/// </summary>
	float TextTyping_Wait;
	float delayCount;
	float delayCountNext;
	float delayCountFrom;
	float alpha_Title;

	// 자동 진행
	bool AutoWaitStart;
	/// <summary>
	/// Time.time at which Update calls Prolrogue_Button on its own.
	/// </summary>
	float AutoWaitStart_Wait;
	float Auto_Wait;

	/// <summary>
	/// Previous text block on the same page, kept so it fades out together with the current block.
	/// </summary>
	Text Dummy_Text;

	public void Awake () {
	} // Awake

	// Use this for initialization
	public void Start () {
		BlackScreen = true;
		Click_Icon.enabled = false;
		NextText_String = null;
		NextText = false;
		Story_Text = Story_Text_Array [0];
		Story_Text.text = null;
		Button_Count = 0;
		// First talk index; Next_Image sets each later one.
		Next_Text_Num = 1063;
		NextPage = false;

		StaticData.Illust_Path = "Illust/Illust_90";
		IllustTexture = (Sprite)Resources.Load (StaticData.Illust_Path , typeof(Sprite));

		NextStage = "48_Scene";
		StaticDataSheet.CameraTouch = false;
		PageLoading = false;
		StaticSystemFunction.GameNextStage_alpha_Title = 0;
		StaticSystemFunction.GameNextStage_On= false;
		StaticFunction.BGMSound (21, null);

		// Typing is set up here but Update does not run it until the OnGUI fade-in ends, and that
		// fade's end also clears Story_Text.text.
		Text_Play (Next_Text_Num , PrologueTextSpeed);
		Prologue_Page = "Prologue_Page_0";
		StaticSystemFunction.TouchClipSound = false;
		Illust_FadeOut = 1f;

		for (Text_i = 0 ; Text_i < Story_Text_Array.Length ; Text_i++) {
			// Max font size scales with screen height; if the ratio is 1.5, the size is 32 × 1.5 =
			// 48. Only element 0 starts enabled.
			Story_Text_Array [Text_i].resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			if (Text_i == 0) {
				Story_Text_Array [Text_i].enabled = true;
			} 
			else {
				Story_Text_Array [Text_i].enabled = false;
			}
		}
		Auto_Wait = Page_Wait;
		Start_FadeIn = true;
		BlackScreen = false;
	} // Start

	// Update is called once per frame
	public void Update () {
		#region 클릭 딜레이
		// Re-arms clicking once the debounce time has passed.
		if (Game_Click_On == false & Game_Click_Time < Time.time) {
			Game_Click_On = true;
		}
		#endregion

		// Nothing advances while the opening fade is running.
		if (Start_FadeIn == false) {
			delayCount = Time.deltaTime;
			TextTyping ();
			if (IllustTexture) 
			{
				Illust_Image.sprite = IllustTexture;
			}
			// Rewrites the visible text every frame with the current typed prefix, forced opaque.
			if (PrologueTextOn == true) {
				Story_Text.text = Prologue_TextStringTo;
				Story_Text.color = new Color(0, 0, 0, 1);
				if (Dummy_Text) {
					Dummy_Text.color = new Color(0, 0, 0, 1);
				}

				// The click icon shows at half alpha while typing and at full alpha once the whole
				// line is shown.
				if (NextPage == false && Prologue_TextStringTo != null) {
					if (PrologueTextFullDisplay == false) {
						Click_Icon.color = new Color (1, 1, 1, 0.5f);
					} 
					else {
						Click_Icon.color = new Color (1, 1, 1, 1);
					} // if
				} // if
			} // if
			// Spans two frames: "Start" switches to the next Text block and clears the typed text,
			// and "End" starts typing the new line on the following Update.
			if (NextText == true) {
				switch (NextText_String) {
				case "Start":
					Next_Image (Button_Count);
					Prologue_TextStringTo = null;

					NextText_String = "End";
					break;
				case "End":
					Text_Play (Next_Text_Num , PrologueTextSpeed);
					NextText_String = null;
					break;
				}
			}
			// Page swap: at 0.8 per second the fade out takes about 1.25 s, the content is swapped
			// at zero, then the illustration fades back in before typing starts.
			if (NextPage == true) {
				switch (NextPage_String) {
				case "Start":
					Illust_FadeOut-=0.8f*Time.deltaTime;
					Illust_FadeOut = Mathf.Clamp01(Illust_FadeOut);
					Illust_Image.color = new Color(1,1,1,Illust_FadeOut);
					// Runs after the opaque reset above, so the text fades along with the
					// illustration.
					Story_Text.color = new Color(0, 0, 0, Illust_FadeOut);
					if (Dummy_Text) {
						Dummy_Text.color = new Color(0, 0, 0, Illust_FadeOut);
					}
					Click_Icon.color = new Color(1, 1, 1, Illust_FadeOut);

					if (Illust_FadeOut <= 0) {
						NextPage_String = "End";
						Prologue_TextStringTo = null;
						// IllustTexture changes here, and the top of Update applies it while the
						// image is fully transparent.
						Next_Image (Button_Count);
						if (Dummy_Text) {
							Dummy_Text.text = null;
						}
					}
					break;
				case "End":
					Illust_FadeOut+=0.8f*Time.deltaTime;
					Illust_FadeOut = Mathf.Clamp01(Illust_FadeOut);
					Illust_Image.color = new Color(1,1,1,Illust_FadeOut);

					if (Illust_FadeOut >= 1) {
						NextPage = false;
						Text_Play (Next_Text_Num , PrologueTextSpeed);
						NextPage_String = null;
					}
					break;
				}
			}

			// 자동 진행
			if (AutoWaitStart == true && Time.time > AutoWaitStart_Wait) {
				AutoWaitStart = false;
				Prolrogue_Button();
			}
		}
	} // Update

	public void Prolrogue_Button () {
		#region 
		// Accepts at most one click per Game_Click_Delay (0.1 s).
		if(Game_Click_On == true)
		{
			Game_Click_Time = Time.time + Game_Click_Delay;
			Game_Click_On = false;
		#endregion
			// Because AutoWaitStart is set whenever a line is fully shown, a manual click can only
			// finish the typing; the actual advance comes from the auto-wait timer calling this
			// method.
			if (AutoWaitStart == false && GoNext == false && NextPage == false) {
				if (PrologueTextFullDisplay == false) {
					Prologue_Text_FullDisplay ();
				} else {
					if (GoNext == false) {
						// Counts 1, 3, 5, 6, 7, 9 and 11 swap the page with a fade; the other
						// counts add a text block under the current picture.
						if (Button_Count < 14) {
							Button_Count++;
							switch (Button_Count) {
							case 1:
							case 3:
							case 5:
							case 6:
							case 7:
							case 9:
							case 11:
								print (Button_Count);
								StaticFunction.ButtonClickSound (StaticSoundData.BookOpen_Click);
								NextPage_String = "Start";
								NextPage = true;
								break;
							case 2:
							case 4:
							case 8:
							case 10:
							case 12:
							case 13:
							case 14:
								print (Button_Count);
								NextText_String = "Start";
								NextText = true;
								break;
							}
						} else {
							//last button
							StaticFunction.ButtonClickSound (StaticSoundData.BookClose_Click);
							GoNext = true;
						} 
					}
				}
			} // if
		} // if
	}

	public void Next_Image (int Next_Image_Button_Count) {
		
		// Each case sets the talk index for the next Text_Play and clears and enables the next
		// Text block. Cases that load a new sprite disable the older blocks. The other cases keep
		// the previous block as Dummy_Text so it stays visible. Auto_Wait is chosen per line, and
		// case 14 waits 3 seconds.
		switch (Next_Image_Button_Count) {
		case 1:
                Next_Image_Num = "91";
                StaticData.Illust_Path = "Illust/Illust_" + Next_Image_Num.ToString();
                IllustTexture = (Sprite)Resources.Load (StaticData.Illust_Path, typeof(Sprite));

                Next_Text_Num = 1064;
			Story_Text_Array [0].enabled = false;
			Story_Text_Array [1].text = null;
			Story_Text_Array [1].enabled = true;
			Story_Text = Story_Text_Array [1];
			Auto_Wait = String_Wait;
			break;
		case 2:
			Next_Text_Num = 1065;
			Next_Image_Num = null;
			Dummy_Text = Story_Text;
			Story_Text_Array [2].text = null;
			Story_Text_Array [2].enabled = true;
			Story_Text = Story_Text_Array [2];
			Auto_Wait = Page_Wait;
			break;
		case 3:
                Next_Image_Num = "92";
                StaticData.Illust_Path = "Illust/Illust_" + Next_Image_Num.ToString();
                IllustTexture = (Sprite)Resources.Load (StaticData.Illust_Path, typeof(Sprite));

                Next_Text_Num = 1066;
			Story_Text_Array [1].enabled = false;
			Story_Text_Array [2].enabled = false;
			Story_Text_Array [3].text = null;
			Story_Text_Array [3].enabled = true;
			Story_Text = Story_Text_Array [3];
			Auto_Wait = String_Wait;
			break;
		case 4:
			Next_Text_Num = 1067;
			Next_Image_Num = null;
			Dummy_Text = Story_Text;
			Story_Text_Array [4].text = null;
			Story_Text_Array [4].enabled = true;
			Story_Text = Story_Text_Array [4];
			Auto_Wait = Page_Wait;
			break;
		case 5:
                Next_Image_Num = "94";
                StaticData.Illust_Path = "Illust/Illust_" + Next_Image_Num.ToString();
                IllustTexture = (Sprite)Resources.Load (StaticData.Illust_Path, typeof(Sprite));

                Next_Text_Num = 1068;
			Story_Text_Array [3].enabled = false;
			Story_Text_Array [4].enabled = false;
			Story_Text_Array [5].text = null;
			Story_Text_Array [5].enabled = true;
			Story_Text = Story_Text_Array [5];
			Auto_Wait = Page_Wait;
			break;
		case 6:
                Next_Image_Num = "93";
                StaticData.Illust_Path = "Illust/Illust_" + Next_Image_Num.ToString();
                IllustTexture = (Sprite)Resources.Load (StaticData.Illust_Path, typeof(Sprite));

                Next_Text_Num = 1069;
			Story_Text_Array [5].enabled = false;
			Story_Text_Array [6].text = null;
			Story_Text_Array [6].enabled = true;
			Story_Text = Story_Text_Array [6];
			Auto_Wait = Page_Wait;
			break;
		case 7:
                Next_Image_Num = "95";
                StaticData.Illust_Path = "Illust/Illust_" + Next_Image_Num.ToString();
                IllustTexture = (Sprite)Resources.Load (StaticData.Illust_Path, typeof(Sprite));

                Next_Text_Num = 1070;
			Story_Text_Array [5].enabled = false;
			Story_Text_Array [6].enabled = false;
			Story_Text_Array [7].text = null;
			Story_Text_Array [7].enabled = true;
			Story_Text = Story_Text_Array [7];
			Auto_Wait = String_Wait;
			break;
		case 8:
			Next_Text_Num = 1071;
			Next_Image_Num = null;
			Dummy_Text = Story_Text;
			Story_Text_Array [8].text = null;
			Story_Text_Array [8].enabled = true;
			Story_Text = Story_Text_Array [8];
			Auto_Wait = Page_Wait;
			break;
		case 9:
                Next_Image_Num = "96";
                StaticData.Illust_Path = "Illust/Illust_" + Next_Image_Num.ToString();
                IllustTexture = (Sprite)Resources.Load (StaticData.Illust_Path, typeof(Sprite));

                Next_Text_Num = 1072;
			Story_Text_Array [7].enabled = false;
			Story_Text_Array [8].enabled = false;
			Story_Text_Array [9].text = null;
			Story_Text_Array [9].enabled = true;
			Story_Text = Story_Text_Array [9];
			Auto_Wait = String_Wait;
			break;
		case 10:
			Next_Text_Num = 1073;
			Next_Image_Num = null;
			Dummy_Text = Story_Text;
			Story_Text_Array [10].text = null;
			Story_Text_Array [10].enabled = true;
			Story_Text = Story_Text_Array [10];
			Auto_Wait = Page_Wait;
			break;
		case 11:
                Next_Image_Num = "97";
                StaticData.Illust_Path = "Illust/Illust_" + Next_Image_Num.ToString();
                IllustTexture = (Sprite)Resources.Load (StaticData.Illust_Path, typeof(Sprite));

                Next_Text_Num = 1182;
			Story_Text_Array [9].enabled = false;
			Story_Text_Array [10].enabled = false;
			Story_Text_Array [11].text = null;
			Story_Text_Array [11].enabled = true;
			Story_Text = Story_Text_Array [11];
			Auto_Wait = String_Wait;
			break;
		case 12:
			Next_Text_Num = 1183;
			Next_Image_Num = null;
			Dummy_Text = Story_Text;
			Story_Text_Array [12].text = null;
			Story_Text_Array [12].enabled = true;
			Story_Text = Story_Text_Array [12];
			Auto_Wait = String_Wait;
			break;
		case 13:
			Next_Text_Num = 1074;
			Next_Image_Num = null;
			Dummy_Text = Story_Text;
			Story_Text_Array [13].text = null;
			Story_Text_Array [13].enabled = true;
			Story_Text = Story_Text_Array [13];
			Auto_Wait = Page_Wait;
			break;
		case 14:
			Next_Text_Num = 1184;
			Next_Image_Num = null;
			Dummy_Text = Story_Text;
			Story_Text_Array [14].text = null;
			Story_Text_Array [14].enabled = true;
			Story_Text = Story_Text_Array [14];
			Auto_Wait = 3;
			break;
		} // switch

		// Font size depends on the screen ratio and on how far the prologue has got. If Screen_Cal
		// is below 1.35, counts below 7 use base 30 and later ones use 28. Otherwise counts below
		// 11 use base 32 and later ones use 30.
		if (StaticData.Screen_Cal < 1.35f) {
			if (Next_Image_Button_Count < 7) {
				Story_Text.resizeTextMaxSize = (int)(30 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			} // if				
			else {
				Story_Text.resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			} // if
		} // if
		else {  
			if (Next_Image_Button_Count < 11) {
				Story_Text.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			} // if				
			else {
				Story_Text.resizeTextMaxSize = (int)(30 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			} // if
		}
	} // Next_Image


	public void OnGUI () {

		// The opening fade lowers alpha at 0.7 per second, about 1.43 s in total, and draws
		// through GUI.color. The texture is loaded on every call.
		if (Start_FadeIn == true) {
			alpha_FadeOut -= 0.7f*Time.deltaTime;
			alpha_FadeOut = Mathf.Clamp01(alpha_FadeOut);

			float a;
			a = alpha_FadeOut;
			UnityEngine.Color b = GUI.color;
			b.a = a;
			GUI.color = b;
			GUI.DrawTexture (RectNGUISkin.FullScreenRect , (Texture2D)Resources.Load ("Illust/Illust_11" , typeof(Texture2D)));

			// Reaching zero clears any text left from Start and unlocks Update.
			if (alpha_FadeOut <= 0) {
				Story_Text.text = null;
				Start_FadeIn = false;
			} // if
		} // if
		if (BlackScreen == true) {
			GUI.DrawTexture (RectNGUISkin.FullScreenRect , (Texture2D)Resources.Load ("Illust/Illust_11" , typeof(Texture2D)));
		}
		// The closing fade runs after the last advance: alpha climbs from 0 while the BGM-off flag
		// is held on.
		if (GoNext == true) {
			StaticData.BGM_SoundOff = true;
			alpha_FadeOut+=0.7f*Time.deltaTime;
			alpha_FadeOut = Mathf.Clamp01(alpha_FadeOut);

			float a;
			a = alpha_FadeOut;
			UnityEngine.Color b = GUI.color;
			b.a = a;
			GUI.color = b;
			GUI.DrawTexture (RectNGUISkin.FullScreenRect , (Texture2D)Resources.Load ("Illust/Illust_11" , typeof(Texture2D)));
		
			// Once the screen is fully covered, BlackScreen keeps it drawn while the next scene
			// loads.
			if (alpha_FadeOut >= 1) {
				BlackScreen = true;
				StaticData.IllustTexture = null;
				Wait_N_GoNext();
			} // if
		} // if
	} // OnGUI

	public void Wait_N_GoNext () {
		// Frees assets no longer referenced before the scene switch.
		Resources.UnloadUnusedAssets ();
		SceneManager.LoadScene (NextStage);
	} // Wait_N_GoNext

	// Text_Play
	public void Text_Play (int PrologueTextNum, float TextWait) {
		print ("TextPlay");
		TextTyping_Wait = TextWait;
		PrologueTextOn = false;

		// The whole line is stored; TextTyping reveals it by growing Prologue_i.
		Prologue_TextString = StaticData.TalkStringArray [PrologueTextNum];
		Prologue_Textlength = Prologue_TextString.Length;
		Prologue_Page = "Prologue_Page_" + PrologueTextNum;
		Prologue_i = 0;
		PrologueTextFullDisplay = false;
		// Restarts the character timer so the first character appears after TextWait seconds.
		delayCountFrom = delayCount;
		delayCountNext = delayCount + TextWait;
		PrologueTextOn = true;
	} // Text_Play

	// Function Name : TextTyping - 
	public void TextTyping () {
		print ("TextTyping");
		print (PrologueTextFullDisplay);
		print (Prologue_TextString);
		print (Prologue_i);
		print (Prologue_TextStringTo);
		print (delayCountNext);
		print (delayCountFrom);
		// Adds this frame's delta to the time since the last character.
		delayCountFrom += delayCount;
		if (PrologueTextFullDisplay == false) {
			Prologue_TextStringTo = Prologue_TextString.Substring (0, Prologue_i);
			// The check comes before the increment, so completion is flagged on the frame where
			// the whole string is showing. That arms auto-advance Auto_Wait seconds later.
			if (Prologue_i == Prologue_Textlength) {
				PrologueTextFullDisplay = true;
				AutoWaitStart = true;
				AutoWaitStart_Wait = Time.time + Auto_Wait;
			}
			// At most one character is revealed per frame. At 60 fps (delta ≈ 0.0167), after a
			// reset from ≈ 0.0167 and next ≈ 0.1367, so the next character comes after about eight
			// frames.
			if (delayCountNext <= delayCountFrom) {
				Prologue_i++;
				delayCountFrom = delayCount;
				delayCountNext = delayCountFrom + TextTyping_Wait;
			} // if
		}
	} // TextTyping

	// Function Name : Prologue_Text_FullDisplay - 
	public void Prologue_Text_FullDisplay () {
		// Shows the rest of the line at once and schedules auto-advance a fixed 1 second later
		// instead of Auto_Wait.
		Prologue_i = Prologue_Textlength;
		Prologue_TextStringTo = Prologue_TextString;
		PrologueTextFullDisplay = true;
		AutoWaitStart = true;
		AutoWaitStart_Wait = Time.time + 1;
	} // Prologue_Text_FullDisplay
}

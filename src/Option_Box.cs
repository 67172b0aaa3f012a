/*
 * Drives a paged options panel with four rows, each row having a left and a right button. Every
 * button handler reads the shared page index StaticSystemFunction.OptionPage to decide which
 * setting it changes. It writes the new value straight into static fields on StaticData and
 * StaticDataSheet, and for volumes and zoom it applies the value at once to the live audio sources
 * or the main camera. Update redraws every frame from those same statics, taking labels from
 * StaticData.MessageBoxStringArray and enabling the page arrows. Closing saves through
 * StaticSystemFunction.GameBaseSave_On and destroys the panel's canvas, and ResetButton restores
 * the defaults.
 */
using UnityEngine;
using UnityScript.Lang;
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class Option_Box : MonoBehaviour
{

	/// <summary>
	/// Object assigned in the inspector; Start copies it into the static Static_Option_Box so other
	/// code can reach the panel without a scene search.
	/// </summary>
	public GameObject cq;
	[NonSerialized]
	public static GameObject Static_Option_Box;
	/// <summary>
	/// Header text for the current page; Update sets its words, its colour and a font cap scaled to
	/// the screen height.
	/// </summary>
	public Text PageName;
	/// <summary>
	/// Row label texts, top to bottom; Update rewrites them every frame for the current page, so
	/// text set elsewhere does not last beyond one frame.
	/// </summary>
	public Text Option_Name_0;
	public Text Option_Name_1;
	public Text Option_Name_2;
	public Text Option_Name_3;
	/// <summary>
	/// Row value texts that pair with Option_Name_0 to Option_Name_3 and show the current setting
	/// for each row.
	/// </summary>
	public Text Option_Data_0;
	public Text Option_Data_1;
	public Text Option_Data_2;
	public Text Option_Data_3;
	/// <summary>
	/// Shows the page index plus one, so page 0 reads "1".
	/// </summary>
	public Text Page_Num;
	/// <summary>
	/// Arrow buttons whose interactable state PageButton_Enable sets every frame, so they are
	/// greyed out at the first and last page.
	/// </summary>
	public Button PagePrev_Button;
	public Button PageNext_Button;
	/// <summary>
	/// Backdrop tinted by Update: half transparent in the title scene, opaque everywhere else.
	/// </summary>
	public Image Black_BG;
	[NonSerialized]
	public static string nowAnmation;
	[NonSerialized]
	public static string NextAnimation;
	public Button Left_0_Button;
	public Button Right_0_Button;
	public Button Left_2_Button;
	public Button Right_2_Button;
	public Button Left_3_Button;
	public Button Right_3_Button;
	/// <summary>
	/// Scratch RGB components that ChageTextColor writes and the caller reads on the very next line
	/// to build a Color, so each ChageTextColor call must come directly before the colour
	/// assignment it feeds.
	/// </summary>
	private float TextColor_0;
	private float TextColor_1;
	private float TextColor_2;

	public Option_Box () {
	}

	/// <summary>
	/// Plays the click, saves through GameBaseSave_On, and then tears the panel down by destroying
	/// StaticData.SystemSubCanvas. OptionPage goes back to 0, so the next panel opens on the first
	/// page. The scroll references in StaticData are cleared after the destroy.
	/// </summary>
	public virtual void OptionCloseButton () {
		StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
		StaticSystemFunction.GameBaseSave_On();
		// Only in the title scene, Title_Page is set back to "TitlePage" so the title screen
		// returns to its main page once the options close.
		if (SceneManager.GetActiveScene().name == "00_Title"){
			TitleManager.Title_Page = "TitlePage";
		}
		Destroy(StaticData.SystemSubCanvas);
		StaticSystemFunction.OptionPage = 0;
		StaticData.X_Scroll = null;
		StaticData.Y_Scroll = null;
	}

	/// <summary>
	/// Restores every option to its default in one call. Values kept as strings are written first,
	/// and their float copies are parsed from them, so the two forms agree: for example SoundVolume
	/// "50" gives SoundVolumeFloat 50.
	/// </summary>
	public virtual void ResetButton () {
		StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);
		StaticData.FASTGAME = "0";
		StaticData.LangChange = "OFF";
		StaticData.SkipEventButton = "ON";
		StaticData.UseHelpMessage = 0;
		StaticDataSheet.GUI_Font_Num = 0;
		// Font path is "Gui_Skin/" followed by the entry for font index 0, and any newline
		// characters in that name are then removed.
		StaticDataSheet.GUI_Font_Path = RuntimeServices.op_Addition ("Gui_Skin/", StaticDataSheet.Font_Name [StaticDataSheet.GUI_Font_Num]);
		StaticDataSheet.GUI_Font_Path = StaticDataSheet.GUI_Font_Path.Replace ("\n", string.Empty);
		StaticData.SceneView = 0;
		// Default zoom depends on the device layout: 5 for "iPad", 4.5 otherwise. It is pushed
		// straight to the main camera's orthographic size.
		if (StaticData.FullImageSize == "iPad") {
			StaticData.CameraZoomReset = 5;
		} else {
			StaticData.CameraZoomReset = 4.5f;
			}
		Camera.main.orthographicSize = StaticData.CameraZoomReset;
		StaticDataSheet.Difficult_Num = 1;
		// Difficulty resets to index 1, and GoldPercent is taken from GoldPercent_Array at that
		// same index so the two stay in step.
		StaticData.GoldPercent = StaticData.GoldPercent_Array [StaticDataSheet.Difficult_Num];
		StaticDataSheet.LanguageInt = 0;
		StaticDataSheet.Insert_Multi_Touch_OK = "On";
		StaticData.DoubleClickCheckTimeString = "4";
		// Double-click window is Delay_Count_Data times the step count; the default step is 4, so
		// the window is four times Delay_Count_Data.
		StaticData.DoubleClickCheckTime = StaticData.Delay_Count_Data * float.Parse (StaticData.DoubleClickCheckTimeString);
		StaticData.QuikSkillUse = "On";
		StaticDataSheet.SoundVolume = "50";
		StaticDataSheet.SoundVolumeFloat = float.Parse (StaticDataSheet.SoundVolume);
		StaticDataSheet.BGM_SoundVolume = "60";
		StaticDataSheet.BGM_SoundVolumeFloat = float.Parse (StaticDataSheet.BGM_SoundVolume);
		StaticDataSheet.BGS_SoundVolume = "90";
		StaticDataSheet.BGS_SoundVolumeFloat = float.Parse (StaticDataSheet.BGS_SoundVolume);
		StaticDataSheet.Clip_SoundVolume = "100";
		StaticDataSheet.Clip_SoundVolumeFloat = float.Parse (StaticDataSheet.Clip_SoundVolume);
		// Each running audio source is given master times channel, both read as percentages. With
		// the defaults, background music plays at 0.5 × 0.6 = 0.3 and BGS at 0.5 × 0.9 = 0.45. A
		// source that does not exist is skipped.
		if (StaticData.BGSSoundObject) {
			StaticData.BGSSoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
		}
		if (StaticData.BGSSoundObject_Sub) {
			StaticData.BGSSoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
		}
		if (StaticData.BGM_SoundObject) {
			StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
		}
		if (StaticData.BGM_SoundObject_Sub) {
			StaticData.BGM_SoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
		}
		// Display strings append "%" to the stored number, so "50" shows as "50%".
		StaticDataSheet.SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.SoundVolume, "%");
		StaticDataSheet.BGM_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.BGM_SoundVolume, "%");
		StaticDataSheet.BGS_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.BGS_SoundVolume, "%");
		StaticDataSheet.Clip_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.Clip_SoundVolume, "%");
		// Text is reloaded for language index 0 before LanguageSelectView picks the display
		// strings, which is the same order Left_0 and Right_0 use.
		StaticSystemFunction.TextLoad (StaticData.Language [StaticDataSheet.LanguageInt]);
		LanguageSelectView ();
		StaticData.HP_BAR = "On";
	}

	/// <summary>
	/// Turns the current language code and the on/off settings into the display strings that the
	/// pages show. Only "Eng" and "Kor" set LanguageString; any other code leaves the previous
	/// value in place. For each on/off flag, entry 197 of MessageBoxStringArray is used when the
	/// flag is "On", and entry 198 is used otherwise.
	/// </summary>
	public static void LanguageSelectView () {
		string language = StaticData.Language [StaticDataSheet.LanguageInt];
		if (language == "Eng") {
			StaticDataSheet.LanguageString = StaticData.MessageBoxStringArray [78];
		} else if (language == "Kor") {
			StaticDataSheet.LanguageString = StaticData.MessageBoxStringArray [77];
		}
		if (StaticDataSheet.Insert_Multi_Touch_OK == "On") {
			StaticDataSheet.Insert_Multi_Touch_OKString = StaticData.MessageBoxStringArray [197];
		} else {
			StaticDataSheet.Insert_Multi_Touch_OKString = StaticData.MessageBoxStringArray [198];
		}
		if (StaticData.HP_BAR == "On") {
			StaticData.HP_BARString = StaticData.MessageBoxStringArray [197];
		} else {
			StaticData.HP_BARString = StaticData.MessageBoxStringArray [198];
		}
		if (StaticData.QuikSkillUse == "On") {
			StaticData.QuikSkillUseString = StaticData.MessageBoxStringArray [197];
		} else {
			StaticData.QuikSkillUseString = StaticData.MessageBoxStringArray [198];
		}
	}

	/// <summary>
	/// Left button of row 0. On page 0 it steps the language backward, on page 1 it toggles
	/// multi-touch, and on page 2 it lowers the background music volume by 10.
	/// </summary>
	public virtual void Left_0 () {
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			// Language index wraps around: stepping below 0 jumps to the last entry of
			// StaticData.Language.
			StaticDataSheet.LanguageInt--;
			if (StaticDataSheet.LanguageInt < 0) {
				StaticDataSheet.LanguageInt = StaticData.Language.Length - 1;
			}
			// Raises the language-change flag, then reloads the text and refreshes the display
			// strings in that order.
			StaticSystemFunction.Gamming_Change_Language = true;
			StaticSystemFunction.TextLoad (StaticData.Language [StaticDataSheet.LanguageInt]);
			LanguageSelectView ();
		} else if (page == 1) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			// Multi-touch simply flips between "On" and "Off", so the left and right buttons act
			// the same here.
			if (StaticDataSheet.Insert_Multi_Touch_OK == "On") {
				StaticDataSheet.Insert_Multi_Touch_OK = "Off";
				LanguageSelectView ();
			} else {
				StaticDataSheet.Insert_Multi_Touch_OK = "On";
				LanguageSelectView ();
			}
		} else if (page == 2) {
			// Lowers the volume only while it is above 0; at 0 the error click plays instead.
			// Steps of 10 therefore stop at 0, for example 60 → 50, shown as "50%".
			if (!(float.Parse (StaticDataSheet.BGM_SoundVolume) <= 0)) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				// New channel level is applied to both music sources against the current master
				// level, and only afterwards written back as a string, so the string and the float
				// agree again.
				StaticDataSheet.BGM_SoundVolumeFloat = float.Parse (StaticDataSheet.BGM_SoundVolume) - 10;
				if (StaticData.BGM_SoundObject) {
					StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGM_SoundObject_Sub) {
					StaticData.BGM_SoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
				}
				StaticDataSheet.BGM_SoundVolume = StaticDataSheet.BGM_SoundVolumeFloat.ToString ();
				StaticDataSheet.BGM_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.BGM_SoundVolume, "%");
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
			}
		}
	}

	/// <summary>
	/// Mirror of Left_0 for the right button: the language moves forward and wraps to 0 past the
	/// last entry, and the music volume rises by 10 up to a cap of 100.
	/// </summary>
	public virtual void Right_0 () {
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			StaticDataSheet.LanguageInt++;	//순환
			if (StaticDataSheet.LanguageInt >= StaticData.Language.Length) {
				StaticDataSheet.LanguageInt = 0;
			}
			StaticSystemFunction.Gamming_Change_Language = true;
			StaticSystemFunction.TextLoad (StaticData.Language [StaticDataSheet.LanguageInt]);
			LanguageSelectView ();
		} else if (page == 1) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			if (StaticDataSheet.Insert_Multi_Touch_OK == "On") {
				StaticDataSheet.Insert_Multi_Touch_OK = "Off";
				LanguageSelectView ();
			} else {
				StaticDataSheet.Insert_Multi_Touch_OK = "On";
				LanguageSelectView ();
			}
		} else if (page == 2) {
			// Rises only while the level is below 100, so from a multiple of 10 the top value
			// reached is exactly 100.
			if (!(float.Parse (StaticDataSheet.BGM_SoundVolume) >= 100)) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticDataSheet.BGM_SoundVolumeFloat = float.Parse (StaticDataSheet.BGM_SoundVolume) + 10;
				if (StaticData.BGM_SoundObject) {
					StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGM_SoundObject_Sub) {
					StaticData.BGM_SoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
				}
				StaticDataSheet.BGM_SoundVolume = StaticDataSheet.BGM_SoundVolumeFloat.ToString ();
				StaticDataSheet.BGM_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.BGM_SoundVolume, "%");
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
			}
		}
	}

	/// <summary>
	/// Row 1 handler: master volume on page 0, camera zoom on page 1, ambient (BGS) volume on page
	/// 2.
	/// </summary>
	public virtual void Left_1 () {
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			// Master volume feeds every channel, so a change here re-applies the volume to all
			// four BGS and music sources, each multiplied by its own channel level.
			if (!(float.Parse (StaticDataSheet.SoundVolume) <= 0)) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticDataSheet.SoundVolumeFloat = float.Parse (StaticDataSheet.SoundVolume) - 10;
				if (StaticData.BGSSoundObject) {
					StaticData.BGSSoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGSSoundObject_Sub) {
					StaticData.BGSSoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGM_SoundObject) {
					StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGM_SoundObject_Sub) {
					StaticData.BGM_SoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
				}
				StaticDataSheet.SoundVolume = StaticDataSheet.SoundVolumeFloat.ToString ();
				StaticDataSheet.SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.SoundVolume, "%");
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
			}
		} else if (page == 1) {
			// Zoom falls by 0.5 while it is above 1, so the smallest reachable size is 1; for
			// example 4.5 reaches 1.0 after seven presses.
			if (!(StaticData.CameraZoomReset <= 1)) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticData.CameraZoomReset -= 0.5f;
				Camera.main.orthographicSize = StaticData.CameraZoomReset;
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
				}
		} else if (page == 2) {
			if (!(float.Parse (StaticDataSheet.BGS_SoundVolume) <= 0)) {
				// BGS row plays its feedback through BGSClipSound rather than ButtonClickSound,
				// for both the accepted click and the error click.
				StaticFunction.BGSClipSound (StaticSoundData.OptionButton_ClipSound);
				StaticDataSheet.BGS_SoundVolumeFloat = float.Parse (StaticDataSheet.BGS_SoundVolume) - 10;
				if (StaticData.BGSSoundObject) {
					StaticData.BGSSoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGSSoundObject_Sub) {
					StaticData.BGSSoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
				}
				StaticDataSheet.BGS_SoundVolume = StaticDataSheet.BGS_SoundVolumeFloat.ToString ();
				StaticDataSheet.BGS_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.BGS_SoundVolume, "%");
			} else {
				StaticFunction.BGSClipSound (StaticSoundData.Error_Click);
				}
		}
	}

	/// <summary>
	/// Mirror of Left_1: master and BGS volumes rise by 10 up to 100, and zoom rises by 0.5.
	/// </summary>
	public virtual void Right_1 () {
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			if (!(float.Parse (StaticDataSheet.SoundVolume) >= 100)) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticDataSheet.SoundVolumeFloat = float.Parse (StaticDataSheet.SoundVolume) + 10;
				if (StaticData.BGSSoundObject) {
					StaticData.BGSSoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGSSoundObject_Sub) {
					StaticData.BGSSoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGM_SoundObject) {
					StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGM_SoundObject_Sub) {
					StaticData.BGM_SoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGM_SoundVolumeFloat * 0.01f);
				}
				StaticDataSheet.SoundVolume = StaticDataSheet.SoundVolumeFloat.ToString ();
				StaticDataSheet.SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.SoundVolume, "%");
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
			}
		} else if (page == 1) {
			// Test is "not above 9.5", so a press at exactly 9.5 is still accepted and the largest
			// zoom reached is 10.
			if (!(StaticData.CameraZoomReset > 9.5f)) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticData.CameraZoomReset += 0.5f;
				Camera.main.orthographicSize = StaticData.CameraZoomReset;
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
				}
		} else if (page == 2) {
			if (!(float.Parse (StaticDataSheet.BGS_SoundVolume) >= 100)) {
				StaticFunction.BGSClipSound (StaticSoundData.OptionButton_ClipSound);
				StaticDataSheet.BGS_SoundVolumeFloat = float.Parse (StaticDataSheet.BGS_SoundVolume) + 10;
				if (StaticData.BGSSoundObject) {
					StaticData.BGSSoundObject.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
				}
				if (StaticData.BGSSoundObject_Sub) {
					StaticData.BGSSoundObject_Sub.GetComponent<AudioSource>().volume = StaticDataSheet.SoundVolumeFloat * 0.01f * (StaticDataSheet.BGS_SoundVolumeFloat * 0.01f);
				}
				StaticDataSheet.BGS_SoundVolume = StaticDataSheet.BGS_SoundVolumeFloat.ToString ();
				StaticDataSheet.BGS_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.BGS_SoundVolume, "%");
			} else {
				StaticFunction.BGSClipSound (StaticSoundData.Error_Click);
				}
		}
	}

	/// <summary>
	/// Row 2 handler: on page 0 it toggles LangChange between "ON" and "OFF", on page 1 it flips
	/// UseHelpMessage between 0 and 1, and on page 2 it lowers the Clip volume.
	/// </summary>
	public virtual void Left_2 () {
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			if (StaticData.LangChange == "ON") {
				StaticData.LangChange = "OFF";
			} else {
				StaticData.LangChange = "ON";
			}
		} else if (page == 1) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			if (StaticData.UseHelpMessage == 0) {
				StaticData.UseHelpMessage = 1;
			} else {
				StaticData.UseHelpMessage = 0;
			}
		} else if (page == 2) {
			// Clip volume updates only the stored number and its "%" string; no audio source is
			// set here, so any use of the new level depends on code that reads
			// Clip_SoundVolumeFloat.
			if (!(float.Parse (StaticDataSheet.Clip_SoundVolume) <= 0)) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticDataSheet.Clip_SoundVolumeFloat = float.Parse (StaticDataSheet.Clip_SoundVolume) - 10;
				StaticDataSheet.Clip_SoundVolume = StaticDataSheet.Clip_SoundVolumeFloat.ToString ();
				StaticDataSheet.Clip_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.Clip_SoundVolume, "%");
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
				}
		}
	}

	/// <summary>
	/// Same as Left_2, except that on page 2 the Clip volume rises by 10 up to 100.
	/// </summary>
	public virtual void Right_2 () {
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			if (StaticData.LangChange == "ON") {
				StaticData.LangChange = "OFF";
			} else {
				StaticData.LangChange = "ON";
			}
		} else if (page == 1) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			if (StaticData.UseHelpMessage == 0) {
				StaticData.UseHelpMessage = 1;
			} else {
				StaticData.UseHelpMessage = 0;
			}
		} else if (page == 2) {
			if (!(float.Parse (StaticDataSheet.Clip_SoundVolume) >= 100)) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticDataSheet.Clip_SoundVolumeFloat = float.Parse (StaticDataSheet.Clip_SoundVolume) + 10;
				StaticDataSheet.Clip_SoundVolume = StaticDataSheet.Clip_SoundVolumeFloat.ToString ();
				StaticDataSheet.Clip_SoundVolumeString = RuntimeServices.op_Addition (StaticDataSheet.Clip_SoundVolume, "%");
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
				}
		}
	}

	/// <summary>
	/// Row 3 handler: on page 0 it toggles SkipEventButton, on page 1 it shortens the double-click
	/// step, and on page 2 it cycles FASTGAME backward.
	/// </summary>
	public virtual void Left_3 () {
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			if (StaticData.SkipEventButton == "ON") {
				StaticData.SkipEventButton = "OFF";
			} else {
				StaticData.SkipEventButton = "ON";
			}
		} else if (page == 1) {
			// Step count is kept at 1 or more; each accepted press also recomputes
			// DoubleClickCheckTime from the new count.
			if (int.Parse (StaticData.DoubleClickCheckTimeString) > 1) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticData.DoubleClickCheckTimeString = (int.Parse (StaticData.DoubleClickCheckTimeString) - 1).ToString ();
				StaticData.DoubleClickCheckTime = StaticData.Delay_Count_Data * float.Parse (StaticData.DoubleClickCheckTimeString);
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
				}
		} else if (page == 2) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			// Backward cycle over three modes: "0" wraps to "2", and otherwise the value falls by
			// one, giving 0 → 2 → 1 → 0.
			if (StaticData.FASTGAME == "0") {
				StaticData.FASTGAME = "2";
			} else {
				StaticData.FASTGAME = (int.Parse (StaticData.FASTGAME) - 1).ToString ();
			}
		}
	}

	/// <summary>
	/// Same as Left_3, but it moves the other way for the step count and for FASTGAME.
	/// </summary>
	public virtual void Right_3 () {
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			if (StaticData.SkipEventButton == "ON") {
				StaticData.SkipEventButton = "OFF";
			} else {
				StaticData.SkipEventButton = "ON";
			}
		} else if (page == 1) {
			// Step count is capped at 12, so together with Left_3 the range is 1 to 12.
			if (int.Parse (StaticData.DoubleClickCheckTimeString) < 12) {
				StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
				StaticData.DoubleClickCheckTimeString = (int.Parse (StaticData.DoubleClickCheckTimeString) + 1).ToString ();
				StaticData.DoubleClickCheckTime = StaticData.Delay_Count_Data * float.Parse (StaticData.DoubleClickCheckTimeString);
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Error_Click);
				}
		} else if (page == 2) {
			StaticFunction.ButtonClickSound (StaticSoundData.OptionButton_ClipSound);
			// Forward cycle: "2" wraps to "0", and otherwise the value rises by one, giving 0 → 1
			// → 2 → 0.
			if (StaticData.FASTGAME == "2") {
				StaticData.FASTGAME = "0";
			} else {
				StaticData.FASTGAME = (int.Parse (StaticData.FASTGAME) + 1).ToString ();
			}
		}
	}

	/// <summary>
	/// Page index never goes below 0; a press on the first page does nothing and plays no sound.
	/// </summary>
	public virtual void Page_Prev () {
		if (StaticSystemFunction.OptionPage > 0) {
			StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);
			StaticSystemFunction.OptionPage--;
		}
	}

	/// <summary>
	/// Page index never goes above OptionPageMax; a press on the last page does nothing and plays
	/// no sound.
	/// </summary>
	public virtual void Page_Next () {
		if (StaticSystemFunction.OptionPage < StaticSystemFunction.OptionPageMax) {
			StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);
			StaticSystemFunction.OptionPage++;
		}
	}

	/// <summary>
	/// Prev is disabled only on page 0, and Next only when the page equals OptionPageMax, so both
	/// arrows stay enabled on the pages between.
	/// </summary>
	public virtual void PageButton_Enable (int PageNum) {
		if (PageNum == 0) {
			PagePrev_Button.interactable = false;
		} else {
			PagePrev_Button.interactable = true;
		}
		if (PageNum == StaticSystemFunction.OptionPageMax) {
			PageNext_Button.interactable = false;
		} else {
			PageNext_Button.interactable = true;
		}
	}

	public virtual void Awake () {
	}

	/// <summary>
	/// Publishes the inspector-assigned object through the static Static_Option_Box.
	/// </summary>
	public virtual void Start () {
		Static_Option_Box = cq;
	}

	/// <summary>
	/// Rebuilds the whole panel every frame from static state, so a change made by a button handler
	/// shows on the next frame without any explicit refresh.
	/// </summary>
	public virtual void Update () {
		// Font caps scale with the screen: the base size (50 for the header, 40 for the rows) is
		// multiplied by Screen_H over Text_Size_Scrren, and the int cast truncates the result; a
		// ratio of 1.5 turns 40 into 60.
		PageName.resizeTextMaxSize = (int)(50 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Option_Name_0.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Option_Name_1.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Option_Name_2.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Option_Name_3.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Option_Data_0.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Option_Data_1.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Option_Data_2.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Option_Data_3.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Page_Num.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		if (SceneManager.GetActiveScene().name == "00_Title") {
			Black_BG.color = new Color (0, 0, 0, 0.5f);
		} else {
			Black_BG.color = new Color (0, 0, 0, 1);
		}
		// Arrow states and the page number are refreshed before the page body, using the same
		// OptionPage value that the handlers read.
		PageButton_Enable (StaticSystemFunction.OptionPage);
		Page_Num.text = (StaticSystemFunction.OptionPage + 1).ToString ();
		int page = (StaticSystemFunction.OptionPage);
		if (page == 0) {
			ChageTextColor ("Blue");
			// Header colour comes from the three scratch fields, so ChageTextColor must run just
			// before this line.
			PageName.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			PageName.text = StaticData.MessageBoxStringArray [219];
			Option_Name_0.text = "LANGUAGE";
			Option_Name_1.text = StaticData.MessageBoxStringArray [86];
			if (SceneManager.GetActiveScene().name == "Stage") {
				ChageTextColor ("Red");
			} else {
				ChageTextColor ("White");
			}
			Option_Name_2.text = StaticData.MessageBoxStringArray [366];
			Option_Name_3.text = StaticData.MessageBoxStringArray [371];
			// Page 0 shows language, master volume, the LangChange flag and the SkipEventButton
			// flag, in the same row order the row 0 to 3 handlers change them.
			Option_Data_0.text = StaticDataSheet.LanguageString;
			Option_Data_1.text = StaticDataSheet.SoundVolumeString;
			if (StaticData.LangChange == "ON") {
				Option_Data_2.text = StaticData.MessageBoxStringArray [197];
			} else {
				Option_Data_2.text = StaticData.MessageBoxStringArray [198];
			}
			ChageTextColor ("White");
			Option_Data_2.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			if (StaticData.SkipEventButton == "ON") {
				Option_Data_3.text = StaticData.MessageBoxStringArray [197];
			} else {
				Option_Data_3.text = StaticData.MessageBoxStringArray [198];
			}
			ChageTextColor ("White");
			Option_Data_3.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			ChageTextColor ("White");
			Option_Name_3.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
		} else if (page == 1) {
			ChageTextColor ("Purple");
			PageName.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			// Pages 1, 2 and 3 share the header entry 220, told apart by the suffixes " A", " B"
			// and " C".
			PageName.text = RuntimeServices.op_Addition (StaticData.MessageBoxStringArray [220], " A");
			Option_Name_0.text = StaticData.MessageBoxStringArray [149];
			Option_Name_1.text = StaticData.MessageBoxStringArray [290];
			Option_Name_2.text = StaticData.MessageBoxStringArray [362];
			Option_Name_3.text = StaticData.MessageBoxStringArray [191];
			Option_Data_0.text = StaticDataSheet.Insert_Multi_Touch_OKString;
			// Zoom is shown as its raw float text, for example "4.5".
			Option_Data_1.text = StaticData.CameraZoomReset.ToString ();
			ChageTextColor ("White");
			Option_Data_1.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			// UseHelpMessage 0 displays entry 197 and any other value displays 198.
			if (StaticData.UseHelpMessage == 0) {
				Option_Data_2.text = StaticData.MessageBoxStringArray [197];
			} else {
				Option_Data_2.text = StaticData.MessageBoxStringArray [198];
			}
			Option_Data_3.text = StaticData.DoubleClickCheckTimeString;
		} else if (page == 2) {
			ChageTextColor ("Purple");
			PageName.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			PageName.text = RuntimeServices.op_Addition (StaticData.MessageBoxStringArray [220], " B");
			Option_Name_0.text = StaticData.MessageBoxStringArray [213];
			Option_Name_1.text = StaticData.MessageBoxStringArray [214];
			Option_Name_2.text = StaticData.MessageBoxStringArray [215];
			Option_Name_3.text = StaticData.MessageBoxStringArray [368];
			// Page 2 shows music, BGS and Clip volumes as their "%" strings, followed by the
			// FASTGAME mode.
			Option_Data_0.text = StaticDataSheet.BGM_SoundVolumeString;
			Option_Data_1.text = StaticDataSheet.BGS_SoundVolumeString;
			ChageTextColor ("White");
			Option_Data_1.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			Option_Data_2.text = StaticDataSheet.Clip_SoundVolumeString;
			ChageTextColor ("White");
			Option_Data_2.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			ChageTextColor ("White");
			Option_Name_2.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			string fastGame = StaticData.FASTGAME;
			// Each FASTGAME value "0", "1" and "2" has its own label entry; any other value leaves
			// the row text unchanged.
			if (fastGame == "0") {
				Option_Data_3.text = StaticData.MessageBoxStringArray [198];
			} else if (fastGame == "1") {
				Option_Data_3.text = StaticData.MessageBoxStringArray [369];
			} else if (fastGame == "2") {
				Option_Data_3.text = StaticData.MessageBoxStringArray [370];
			}
		} else if (page == 3) {
			ChageTextColor ("Purple");
			PageName.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
			PageName.text = RuntimeServices.op_Addition (StaticData.MessageBoxStringArray [220], " C");
			Option_Name_3.text = StaticData.MessageBoxStringArray [368];
			string fastGame = StaticData.FASTGAME;
			if (fastGame == "0") {
				Option_Data_3.text = StaticData.MessageBoxStringArray [198];
			} else if (fastGame == "1") {
				Option_Data_3.text = StaticData.MessageBoxStringArray [369];
			} else if (fastGame == "2") {
				Option_Data_3.text = StaticData.MessageBoxStringArray [370];
			}
		}
	}

	/// <summary>
	/// Sets the three scratch colour fields from a fixed set of names. An unrecognised name changes
	/// nothing, so the previous colour would be reused by the caller.
	/// </summary>
	public virtual void ChageTextColor (string ChageColor) {
		string colorName = ChageColor;
		if (colorName == "Black") {
			TextColor_0 = 0;
			TextColor_1 = 0;
			TextColor_2 = 0;
		} else if (colorName == "Yellow") {
			TextColor_0 = 1;
			TextColor_1 = 0.94f;
			TextColor_2 = 0.03f;
		} else if (colorName == "Purple") {
			TextColor_0 = 1;
			TextColor_1 = 0;
			TextColor_2 = 0.89f;
		} else if (colorName == "Blue") {
			TextColor_0 = 0.13f;
			TextColor_1 = 0.5f;
			TextColor_2 = 1;
		} else if (colorName == "Green") {
			TextColor_0 = 0.28f;
			TextColor_1 = 1;
			TextColor_2 = 0.2f;
		} else if (colorName == "White") {
			TextColor_0 = 1;
			TextColor_1 = 1;
			TextColor_2 = 1;
		} else if (colorName == "Red") {
			TextColor_0 = 1;
			TextColor_1 = 0;
			TextColor_2 = 0;
		} else if (colorName == "Gold") {
			TextColor_0 = 1;
			TextColor_1 = 0.7f;
			TextColor_2 = 0;
		} else if (colorName == "Pink") {
			TextColor_0 = 1;
			TextColor_1 = 0.7f;
			TextColor_2 = 0.95f;
		}
	}

	public virtual void Main () {
	}
}

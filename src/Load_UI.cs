/*
 * Runs a paged save/load list screen. Button handlers change shared static state: the selected
 * index in StaticData.SaveDataInt, the page in StaticData.SL_SystemListPage, and the Load_UI_Phase
 * and Loadgo strings. Update reads that state every frame to refresh the detail panel, rebuild the
 * page's slot buttons and step through the load sequence. A click lock ignores presses until
 * GameManager.Game_Click_Delay has passed. Loading goes "Start" → "Wait" (a one second fade) →
 * "Go", which opens the loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Load_UI : MonoBehaviour//UIを更新する
{
	public Text Data_Title;
	public Text Data_Text;
	public Image Data_ScreenShoot;
	public Image Data_SelectLine;
	public Image Data_ClickIcon;
	public GameObject[] Load_Button;
	public Text PageNum;
	public Button Page_PrevButton;
	public Button Page_NextButton;
	public GameObject FadeOut;
	public GameObject HardLevelClear;
	public Button Load_Ok_Button_Obj;
	/// <summary>
	/// Set to "Make_Start" to rebuild the slot buttons. Update advances it one step per frame:
	/// Make_Start hides the buttons, Make_Button shows them, End sets it back to null.
	/// </summary>
	public static string Load_UI_Phase;
	private int Button_i;
	/// <summary>
	/// Static, so other scripts can set it. Update acts only on "Start", "Wait" and "Go" and leaves
	/// any other value as it is.
	/// </summary>
	public static string Loadgo;
	private float FadeOut_Wait;
	/// <summary>
	/// Click lock. Handlers clear it, and Update sets it again once Time.time passes
	/// Game_Click_Time.
	/// </summary>
	private bool Game_Click_On;
	private float Game_Click_Time;
	public virtual void Page_Prev()
	{
		if (Game_Click_On == true)
		{
			Game_Click_On = false;
			Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
			// The page changes before PageView and before the rebuild request, so the rebuilt
			// buttons use the new page.
			StaticData.SL_SystemListPage--;
			StaticSystemFunction.PageView(StaticData.SL_SystemListPage, 2);
			StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			Load_UI_Phase = "Make_Start";
		}
	}

	public virtual void Page_Next()
	{

		if (Game_Click_On == true)
		{
			Game_Click_On = false;
			Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
			StaticData.SL_SystemListPage++;
			StaticSystemFunction.PageView(StaticData.SL_SystemListPage, 2);
			StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			Load_UI_Phase = "Make_Start";
		}
	}

	/// <summary>
	/// For "LoadStage", Next stays enabled while the end of the current page is within
	/// SaveStageMaxInt. With 6 per page and a max of 12: page 0 gives 6 ≤ 12 (on), page 1 gives 12
	/// ≤ 12 (on), page 2 gives 18 &gt; 12 (off). Other list parts have two pages: page 0 allows
	/// only Next, and any other page allows only Prev.
	/// </summary>
	public virtual void PageMake_OnOff()
	{
		if (StaticData.SL_SystemListPage == 0)
		{
			Page_PrevButton.interactable = false;
			if (StaticData.SystemListPart == "LoadStage")
			{
				if (StaticData.SL_SystemListPage*StaticData.ItemInvetoryPageMaxInt + StaticData.ItemInvetoryPageMaxInt <= StaticData.SaveStageMaxInt) Page_NextButton.interactable = true;
				else Page_NextButton.interactable = false;
			}
			else Page_NextButton.interactable = true;
		}
		else
		{
			if (StaticData.SystemListPart == "LoadStage")
			{
				Page_PrevButton.interactable = true;
				if (StaticData.SL_SystemListPage*StaticData.ItemInvetoryPageMaxInt + StaticData.ItemInvetoryPageMaxInt <= StaticData.SaveStageMaxInt) Page_NextButton.interactable = true;
				else Page_NextButton.interactable = false;
			}
			else
			{
				Page_PrevButton.interactable = true;
				Page_NextButton.interactable = false;
			}
		}
	}

	/// <summary>
	/// Button_Num is the slot on the current page, and the absolute index is Button_Num + page ×
	/// per-page; for example 2 + 1 × 6 = 8. Pressing the slot that is already selected confirms it,
	/// like Load_Ok_Button. Pressing any other slot only selects it.
	/// </summary>
	public virtual void LoadButton(int Button_Num)
	{
		if (Game_Click_On == true)
		{
			Game_Click_On = false;
			Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
			// The >= 0 check stops index 0 from matching while nothing is selected (-1).
			if (StaticData.SaveDataInt >= 0 && Button_Num + StaticData.SL_SystemListPage*StaticData.ItemInvetoryPageMaxInt == StaticData.SaveDataInt)
			{
				switch (StaticData.SystemListPart)
				{
					case "LoadStage":
						StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
						// The Canvas_Screen_Data suffix picks which level select canvas prefab is
						// loaded.
						StaticData.Level_Select_Canvas = (GameObject)Instantiate(Resources.Load("Prefab/UI/Title/Level_Select_Canvas"+ StaticData.Canvas_Screen_Data), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
						StaticData.Level_Select_Canvas.SetActive(true);
						break;
					default:
						// This only sets the flag; the load itself runs in Update.
						Loadgo = "Start";
						break;
				}
			}

			else
			{
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				StaticData.SaveDataInt = Button_Num + StaticData.SL_SystemListPage*StaticData.ItemInvetoryPageMaxInt;
				switch (StaticData.SystemListPart)
				{
					case "LoadStage":
						// Shows or hides the hard clear marker for the newly selected stage.
						if (StaticSystemFunction.NowStageHardLeveClear[StaticData.SaveDataInt] == true) HardLevelClear.SetActive(true);
						else HardLevelClear.SetActive(false);
						break;
				}
			}
		}
	}

	/// <summary>
	/// Confirms the current selection. With nothing selected, only the error sound plays; Update
	/// also disables this button then.
	/// </summary>
	public virtual void Load_Ok_Button()
	{
		if (Game_Click_On == true)
		{
			Game_Click_On = false;
			Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
			if (StaticData.SaveDataInt >= 0)
			{
				switch (StaticData.SystemListPart)
				{
					case "LoadStage":
						StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
						StaticData.Level_Select_Canvas = (GameObject)Instantiate(Resources.Load("Prefab/UI/Title/Level_Select_Canvas"+ StaticData.Canvas_Screen_Data), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
						StaticData.Level_Select_Canvas.SetActive(true);
						break;
					default:
						Loadgo = "Start";
						break;
				}
			}

			else
			{
				StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
			}
		}
	}

	public virtual void Start()
	{
		// Slot buttons stay hidden until a Make_Button phase runs. Clearing Loadgo keeps an
		// earlier value from restarting a load.
		EraseButton();
		Loadgo = null;
		FadeOut.SetActive(false);
		// The font cap scales 40 by Screen_H / Text_Size_Scrren. It stays 40 when the two are
		// equal and becomes 80 when Screen_H is twice the reference.
		Data_Title.resizeTextMaxSize = (int)(40*(StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Data_Text.resizeTextMaxSize = (int)(40*(StaticData.Screen_H / StaticData.Text_Size_Scrren));
		PageNum.resizeTextMaxSize = (int)(40*(StaticData.Screen_H / StaticData.Text_Size_Scrren));
		if (StaticData.SystemListPart == "LoadStage") HardLevelClear.SetActive(false);
		Data_Title.color = new Color(1, (float)(0.7), 0, 1);
	}

	public virtual void EraseButton()
	{
		Button_i = 0;
		for (; Button_i < Load_Button.Length; Button_i++)
		{
			Load_Button[Button_i].SetActive(false);
		}
	}

	public virtual void Update()
	{
		if (!Game_Click_On)
		{
			// Releases the click lock once the delay set by the last handled press has passed.
			if(! (Game_Click_Time >= Time.time)) Game_Click_On = true;
		}
		// The page index starts at 0, so one is added for display.
		PageNum.text = (StaticData.SL_SystemListPage + 1).ToString();
		// With nothing selected, the panel shows a prompt: message 39 in SaveGame mode, message 37
		// otherwise.
		if (StaticData.SaveDataInt < 0)
		{
			Load_Ok_Button_Obj.interactable = false;
			Data_Title.enabled = false;
			if (StaticData.SystemListPart == "SaveGame") Data_Text.text = StaticData.MessageBoxStringArray[39];
			else Data_Text.text = StaticData.MessageBoxStringArray[37];
			Data_ScreenShoot.enabled = false;
			Data_ClickIcon.enabled = true;
			Data_SelectLine.enabled = false;
		}
		else
		{
			Load_Ok_Button_Obj.interactable = true;
			Data_Title.enabled = true;
			Data_SelectLine.enabled = true;
			switch (StaticData.SystemListPart)
			{
				case "LoadStage":
					Data_ClickIcon.enabled = false;
					Data_Title.text = StaticSystemFunction.StageLoad_NameStringArray[StaticData.SaveDataInt];
					Data_Text.text = StaticSystemFunction.StageSaveFile_EX[StaticData.SaveDataInt];
					Data_ScreenShoot.enabled = true;
					// Stage screenshots are numbered from 1, so index 0 loads Stage_Load_1. The
					// LoadGame and SaveGame cases use the stage number stored for the save
					// instead.
					Data_ScreenShoot.sprite = (Sprite)Resources.Load("Texture/A1_StageScreenShot/Stage_Load_" + (StaticData.SaveDataInt + 1).ToString(),
																		typeof(Sprite));
					break;
				case "LoadGame":
					Data_ClickIcon.enabled = false;
					Data_Title.text = StaticSystemFunction.Load_NameStringArray[StaticData.SaveDataInt];
					Data_Text.text = StaticSystemFunction.SaveFile_EX[StaticData.SaveDataInt];
					Data_ScreenShoot.enabled = true;
					Data_ScreenShoot.sprite = (Sprite)Resources.Load("Texture/A1_StageScreenShot/Stage_Load_" + StaticSystemFunction.Load_StageNum[StaticData.SaveDataInt],
																		typeof(Sprite));
					break;
				case "SaveGame":
					// An empty save slot shows the click icon and message 36 in place of save
					// details.
					if (StaticSystemFunction.SaveGameData_On[StaticData.SaveDataInt] == true)
					{
						Data_ClickIcon.enabled = false;
						Data_Title.text = StaticSystemFunction.Load_NameStringArray[StaticData.SaveDataInt];
						Data_Text.text = StaticSystemFunction.SaveFile_EX[StaticData.SaveDataInt];
						Data_ScreenShoot.enabled = true;
						Data_ScreenShoot.sprite = (Sprite)Resources.Load("Texture/A1_StageScreenShot/Stage_Load_" + StaticSystemFunction.Load_StageNum[StaticData.SaveDataInt],
																	typeof(Sprite));
					}
					else
					{
						Data_ClickIcon.enabled = true;
						Data_Title.text = null;
						Data_Text.text = StaticData.MessageBoxStringArray[36];
						Data_ScreenShoot.enabled = false;
					}
					break;
			}
		}
		switch (Load_UI_Phase)
		{
			case "Make_Start":
				EraseButton();
				Load_UI_Phase = "Make_Button";
				break;
			case "Make_Button":
				PageMake_OnOff();
				Button_i = 0;
				for (; Button_i < Load_Button.Length; Button_i++)
				{
					Load_Button[Button_i].SetActive(true);
				}
				Load_UI_Phase = "End";
				break;
			case "End":
				Load_UI_Phase = null;
				break;
		}

		switch (Loadgo)
		{
			case "Start":
				// In SaveGame mode, "Start" only becomes "SaveGame_On", which this switch does not
				// handle.
				if (StaticData.SystemListPart == "SaveGame") Loadgo = "SaveGame_On";
				else
				{
					// The save file is chosen by index as a string. SystemListPart is cleared, and
					// the fade runs for one second before "Go".
					StaticSystemFunction.GameLoadFile(StaticData.SaveDataInt.ToString());
					StaticData.SystemListPart = null;
					FadeOut.SetActive(true);
					FadeOut_Wait = Time.time + 1;
					Loadgo = "Wait";
					StaticFunction.ButtonClickSound(StaticSoundData.PlayGame);
				}
				break;
			case "Wait":
				if (!(FadeOut_Wait >= Time.time)) Loadgo = "Go";
				break;
			case "Go":
				print("Go");
				// LoadData_On is set before the scene change, and Loadgo is cleared so the load
				// runs once.
				Load_Data.LoadData_On = true;
				SceneManager.LoadScene("00_LoadingScene");
				Loadgo = null;
				break;
		}
	}

	/// <summary>
	/// Works without the click lock. It clears the selection to -1, the list part and the scroll
	/// values, returns the title page to "LoadSelect" when the title scene is active, and requests
	/// a button rebuild.
	/// </summary>
	public virtual void Cancel_Button()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
		if(StaticData.SystemListPart == "LoadStage") HardLevelClear.SetActive(false);
		if (StaticData.SystemSubCanvas) Destroy(StaticData.SystemSubCanvas);
		StaticData.SaveDataInt = -1;
		StaticData.SystemListPart = null;
		if (SceneManager.GetActiveScene().name == "00_Title") TitleManager.Title_Page = "LoadSelect";
		StaticData.X_Scroll = null;
		StaticData.Y_Scroll = null;
		Load_UI_Phase = "Make_Start";
	}

	public virtual void Main()
	{
	}
}

/*
 * Runs the difficulty selection screen. Difficult_Button records the chosen level and moves the X
 * markers. PlayButton either shows a prompt when nothing is chosen, or saves the difficulty,
 * starts the fade and arms a phase sequence. Update then waits one second and either starts the
 * prologue stage or loads the save through the loading scene. ExitButton destroys the screen's
 * canvas and sends the title back to its main page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 

[System.Serializable]
public class Level_Select : MonoBehaviour 
{
	public GameObject BlackBG;
	public GameObject[] Level_Button;
	public GameObject[] Level_Button_X;
	public GameObject Play_Button;
	public GameObject FadeOut;
	/// <summary>
	/// -1 means no difficulty picked yet, and PlayButton refuses to start in that state.
	/// Difficult_Button sets 3, 1 or 2.
	/// </summary>
	int New_game_Level;
	bool goGame;
	float FadeStartTime;
	/// <summary>
	/// Steps from null to "Wait" to "Go" and back to null, so the start-game branch in Update runs
	/// only once.
	/// </summary>
	string Phase;

	// Use this for initialization
	public void Awake ()
	{

	}

	public void Start () 
	{
		goGame = false;
		Phase = null;
		New_game_Level = -1;
		// All three X markers are shown, which matches New_game_Level being -1 (nothing chosen).
		Level_Button_X[0].SetActive(true);
		Level_Button_X[1].SetActive(true);
		Level_Button_X[2].SetActive(true);
		FadeOut.SetActive(false);
		// Color is a struct, so the alpha change only takes effect when the copy is assigned back.
		Color BlackBGColor = BlackBG.GetComponent<Image>().color;
		BlackBGColor.a = 1;
		BlackBG.GetComponent<Image>().color = BlackBGColor;
	}

	// Update is called once per frame
	public void Update () 
	{
		if(goGame == true)
		{
			var switchExp0 = Phase;
			switch (switchExp0)
			{ 
			case "Wait":
				{
					// Example: with FadeStartTime at 10.0, Phase becomes "Go" on the first frame
					// where Time.time exceeds 11.0.
					if(FadeStartTime + 1 < Time.time)
					{
						Phase = "Go";
					}						
					break; 
				}
			case "Go":
				{
					// Clearing Phase first means no case matches on later frames, even though
					// goGame stays true.
					Phase = null;
					print("GO");

					if(TitleManager.Title_Page == "WatchPrologue?")
					{
						StaticData.Draw_HelpMessage_Array =  new int[StaticData.HelpMessageStringArray.Length];

						StaticData.HeroGold = StartStageSheet.DummyGoldInt + StaticData.HeroGold;
						StaticSystemFunction.GameNextStage_Target = StaticData.Title_ProloguePageTo;
						StaticSystemFunction.GameNextStage_On = true;
						TitleManager.Title_Page = null;
					}else{
						// The save slot number is passed both as text and plus one.
						StaticSystemFunction.StageLoadFile(StaticData.SaveDataInt.ToString(), StaticData.SaveDataInt + 1);
						Load_Data.LoadData_On = true;
						SceneManager.LoadScene("00_LoadingScene");
					}

					break; 
				}
			}
		}			
	}


	/// <summary>
	/// Maps button index to stored level: 0→3, 1→1, 2→2. The chosen button's X is hidden and the
	/// other two are shown. Any other index only plays the sound.
	/// </summary>
	public void Difficult_Button(int Difficult_Level)
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Difficult_Select);

		var switchExp0 = Difficult_Level;
		switch (switchExp0)
		{
		case 0:
			{
				New_game_Level = 3;
				Level_Button_X[0].SetActive(false);
				Level_Button_X[1].SetActive(true);
				Level_Button_X[2].SetActive(true);
				break;
			}
		case 1:
			{
				New_game_Level = 1;
				Level_Button_X[0].SetActive(true);
				Level_Button_X[1].SetActive(false);
				Level_Button_X[2].SetActive(true);
				break;
			}
		case 2:
			{
				New_game_Level = 2;
				Level_Button_X[0].SetActive(true);
				Level_Button_X[1].SetActive(true);
				Level_Button_X[2].SetActive(false);
				break;
			}
		}
	}





	public void ExitButton()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

		if(SceneManager.GetActiveScene().name != "Stage")
		{
			StaticFunction.BGMSound(TitleManager.Title_BGM, null);
		}
		Destroy(StaticData.Level_Select_Canvas);
		TitleManager.Title_Page = "TitlePage";

	}


	public void PlayButton()
	{
		if(New_game_Level == -1)
		{
			StaticFunction.UI_MessageBox = true;
			StaticData.Touch_Message_Canvas = GameObject.Instantiate (Resources.Load("Prefab/UI/Game/Message_0" + StaticData.Canvas_Screen_Data) as GameObject, new Vector3(0 ,0 ,0), Quaternion.Euler (0, 0, 0));
			StaticData.Touch_Message_Canvas.SetActive(true);
			StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[460];
			StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		}else{
			StaticFunction.ButtonClickSound(StaticSoundData.PlayGame);

			FadeStartTime = Time.time;
			Phase = "Wait";
			goGame = true;

			FadeOut.SetActive(true);
			// The difficulty is then used as an index into GoldPercent_Array, which needs entries
			// up to index 3.
			StaticDataSheet.Difficult_Num = New_game_Level;
			PlayerPrefs.SetInt("Difficult_Num", StaticDataSheet.Difficult_Num);
			StaticData.GoldPercent = StaticData.GoldPercent_Array[StaticDataSheet.Difficult_Num];

		}



	}












}

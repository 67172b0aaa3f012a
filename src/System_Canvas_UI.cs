/*
 * Handles the system menu buttons. Each handler passes the request to a StaticSystemFunction
 * opener or to GameManager, while Update enables the load and stage-guide buttons only in certain
 * scenes. The help button creates two help prefabs and keeps them in static fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class System_Canvas_UI: MonoBehaviour {

	public Button S_LoadDataButton;

	public static bool System_Help_Button;
	
	public static GameObject DummyBG;

	public static GameObject HelpControlButton;

	public Button Stage_Guide_Button;
	 
	void  Start (){
		System_Help_Button = false;
	}
	
	void  Update (){
		
		// The stage guide button works only in the "Stage" scene.
		if (SceneManager.GetActiveScene().name == "Stage") Stage_Guide_Button.interactable = true;
		else Stage_Guide_Button.interactable = false;

		// The load button works only in Stage, Village_01 and Village_02.
		if ( SceneManager.GetActiveScene().name == "Stage" || SceneManager.GetActiveScene().name == "Village_01" || SceneManager.GetActiveScene().name == "Village_02") { 
			S_LoadDataButton.interactable = true;			
		}
		else 
		{ 
			S_LoadDataButton.interactable = false;
		}
	}
	
	public void  SaveDataButton (){
		
		
		// Saving repeats that scene check in code, so the save panel opens only in those scenes
		// whatever the button's state.
		if ( SceneManager.GetActiveScene().name == "Stage" || SceneManager.GetActiveScene().name == "Village_01" || SceneManager.GetActiveScene().name == "Village_02" ) { 
		StaticSystemFunction.SaveData_Open();	
		}
	}

	public void OptionButton()
	{
		StaticSystemFunction.Option_Open();				
	}

	public void LoadDataButton(){

		StaticSystemFunction.LoadData_Open();
	}

	public void  LoadStageButton (){


		StaticSystemFunction.LoadStage_Open();	
	}
	
	public void  ReturnToTitleButton (){


		StaticSystemFunction.ReturnToTitle_Open();
	}	
	
	public void  QuitGameButton (){

		StaticSystemFunction.QuitGame_Open();
	}
	
	public void  CloseButton (){
		StaticSystemFunction.SystemButton_Close();		
	}

	public void HelpButton()
	{
		
		// The flag is raised before the prefabs are created, and both instances are kept in static
		// fields so they can be reached without an instance of this class.
		System_Help_Button = true;
		StaticFunction.ButtonClickSound (StaticSoundData.Help_Click);
		DummyBG= Instantiate(Resources.Load ("Prefab/UI/Help/Help_Dummy_BG", typeof(GameObject)), new Vector3 (0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		DummyBG.SetActive(true);

		StaticFunction.Draw_HelpMessage_On(0, false);

		// The control prefab path ends with StaticData.Canvas_Screen_Data, which picks a variant
		// for each value.
		HelpControlButton= Instantiate(Resources.Load ("Prefab/UI/Help/Help_Control" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3 (0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		HelpControlButton.SetActive(true);

	}
	public void StageGuideButton()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
		GameManager.StartStageWinPage();
	}
 }

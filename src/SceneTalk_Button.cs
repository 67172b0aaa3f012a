/*
 * Relays the talk button to whichever scene logic is active, with a 0.2-second cooldown between
 * clicks. Awake copies the inspector objects into static fields so other classes can reach them.
 * Start arms the timer at the current time, and Update reopens clicking once Time.time passes
 * Game_Click_Time. SceneTalkButton then closes the gate, pushes the time forward by the delay and
 * plays the click sound. It calls GameManager.Talk_Button in the "Stage" scene and
 * Game_SceneManager.Talk_Button in any other scene.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public class SceneTalk_Button : MonoBehaviour 
{
	public GameObject Talk_Button_Object;
	public GameObject LangChangeButton;
	public GameObject EventSkipButton;

    [System.NonSerialized]
	public static GameObject Static_Talk_Button_Object;
	[System.NonSerialized]
	public static GameObject Static_LangChangeButton;
	[System.NonSerialized]
	public static GameObject Static_EventSkipButton;

	public GameObject Talk_BG_Object;
	public GameObject MidTalk_BG_Object;
	public GameObject DeadTalk_BG_Object;
	
	[System.NonSerialized]
	public static GameObject Static_Talk_BG_Object;
	[System.NonSerialized]
	public static GameObject Static_MidTalk_BG_Object;
	[System.NonSerialized]
	public static GameObject Static_DeadTalk_BG_Object;
	
	int Talk_BG_Object_i;

	float Game_Click_Time;
	float Game_Click_Delay;
	bool Game_Click_On;

	public void Awake () 
	{
		Static_MidTalk_BG_Object = MidTalk_BG_Object;
		Static_DeadTalk_BG_Object = DeadTalk_BG_Object;
		
		Static_Talk_Button_Object = Talk_Button_Object;
		Static_LangChangeButton = LangChangeButton;
		Static_EventSkipButton = EventSkipButton;
				
		Static_Talk_BG_Object = Talk_BG_Object;

		
	}
	// Use this for initialization
	public void Start () 
	{
		Game_Click_Delay = 0.2f;
		Game_Click_On = false;
		Game_Click_Time = Time.time;
	}
		
	// Update is called once per frame
	public void Update () 
	{
		if(Game_Click_On == false)
		{
			if(Game_Click_Time < Time.time)
			{
				Game_Click_On = true;
			}
		}
		
	}
	
	public void SceneTalkButton()
	{
		print(Game_Click_On);
		// Clicks made while the gate is closed are dropped, not queued; for example, a click at
		// 3.0 s blocks further clicks until Update sees a time past 3.2 s.
		if(Game_Click_On == true)
		{
			Game_Click_Time = Time.time + Game_Click_Delay;
			Game_Click_On = false;

			StaticFunction.ButtonClickSound(StaticSoundData.TalkButton_ClipSound);
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
			{
				GameManager.Talk_Button();
			}
			else
			{
				Game_SceneManager.Talk_Button();
			}
		}
	}
	
}

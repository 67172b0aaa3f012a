/*
 * Shows one entry of StaticData.MessageBoxStringArray, chosen by the static index
 * Single_Message_Text. The text is rewritten every frame, so a change to the index shows on the
 * next frame, and the index must lie within the array. ChageTextColor maps color names to RGB
 * components in the same way as SceneMessage_Button.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]

public class Single_Message_UI : MonoBehaviour 
{
[System.NonSerialized]
	public static int Single_Message_Text;
	public Text Message_Text;
	float TextColor_0;
	float TextColor_1;
	float TextColor_2;
	// Use this for initialization
	public void Awake () 
	{
		
	}
	public void Start () 
	{
		
	}

	public void Update () 
	{
		Message_Text.text = StaticData.MessageBoxStringArray[Single_Message_Text];
		// The size cap is 40 scaled by Screen_H / Text_Size_Scrren; if that ratio is 2, the cap is
		// 80.
		Message_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
	}
	public void ChageTextColor(string ChageColor)
	{
		// Names not listed keep the previous components.
		switch(ChageColor)
		{
			case "Black":
			TextColor_0 = 0;
			TextColor_1 = 0;
			TextColor_2 = 0;
			break;
			case "Yellow":
			TextColor_0 = 1;
			TextColor_1 = 0.94f;
			TextColor_2 = 0.03f;
			break;
			case "Purple":
			TextColor_0 = 1;
			TextColor_1 = 0;
			TextColor_2 = 0.89f;
			break;
			case "Blue":
			TextColor_0 = 0.13f;
			TextColor_1 = 0.5f;
			TextColor_2 = 1;
			break;
			case "Green":
			TextColor_0 = 0.28f;
			TextColor_1 = 1;
			TextColor_2 = 0.20f;
			break;
			case "White":
			TextColor_0 = 1;
			TextColor_1 = 1;
			TextColor_2 = 1;
			break;
			case "Red":
			TextColor_0 = 1;
			TextColor_1 = 0;
			TextColor_2 = 0;
			break;
			case "Gold":
			TextColor_0 = 1;
			TextColor_1 = 0.7f;
			TextColor_2 = 0;
			break;
			case "Pink":
			TextColor_0 = 1;
			TextColor_1 = 0.7f;
			TextColor_2 = 0.95f;
			break;
		}
	}

}

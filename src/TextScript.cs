/*
 * Fills a UI Text with the string at MessageBoxStringNum, taken from TalkStringArray or
 * MessageBoxStringArray, then applies a named color and a screen-scaled largest font size. It
 * loads once in Start and again every frame on the title scene or while the language-change flag
 * is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextScript: MonoBehaviour {
	
	public int MessageBoxStringNum;
	public string TextColor;
	public int TextMaxSize;
	public bool Talk_Text_On;
	float TextColor_0;
	float TextColor_1;
	float TextColor_2;
	
	public virtual void  Awake (){
	}
	
	public virtual void  Start (){

		TextLoad();
	
	}
	
	public virtual void  Update (){
		// Outside these two cases the text is set once, so a language switch shows only while the
		// flag is set or on the title scene.
		if ( SceneManager.GetActiveScene().name == "00_Title" || StaticSystemFunction.Gamming_Change_Language == true) { 
			TextLoad();
		}
	}

	public virtual void  TextLoad (){
			if ( Talk_Text_On == true) {
				GetComponent<Text>().text = StaticData.TalkStringArray[MessageBoxStringNum];
			} else GetComponent<Text>().text = StaticData.MessageBoxStringArray[MessageBoxStringNum];
		
		// The color name is turned into components first, then applied with alpha 1; a name not
		// listed keeps earlier values, which start as black.
		ChageTextColor(TextColor);
		GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
		// Uses the same scaling as the talk UI: a TextMaxSize of 30 with a ratio of 2 gives 60.
		GetComponent<Text>().resizeTextMaxSize = (int)(TextMaxSize * (StaticData.Screen_H/StaticData.Text_Size_Scrren));
	}
	

	/// <summary>
	/// Works the same way as TalkUI_Script.ChageTextColor, with the same names and RGB values, but
	/// stores them in this component's own fields.
	/// </summary>
	public virtual void  ChageTextColor (string ChageColor){
		switch (ChageColor) {
		case "Black":
			TextColor_0 = 0;
			TextColor_1 = 0;
			TextColor_2 = 0;
			break;
			
		case "Yellow":
			TextColor_0 = 1;
			TextColor_1 = (float)0.94;
			TextColor_2 = (float)0.03;
			break;
			
		case "Purple":
			TextColor_0 = 1;
			TextColor_1 = 0;
			TextColor_2 = (float)0.89;
			break;
			
		case "Blue":
			TextColor_0 = (float)0.13;
			TextColor_1 = (float)0.5;
			TextColor_2 = 1;
			break;
			
		case "Green":
			TextColor_0 = (float)0.28;
			TextColor_1 = 1;
			TextColor_2 = (float)0.2;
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
			TextColor_1 = (float)0.7;
			TextColor_2 = 0;
			break;

		case "Pink":
			TextColor_0 = 1;
			TextColor_1 = (float)0.7;
			TextColor_2 = (float)0.95;
			break;
		}
	}
 }

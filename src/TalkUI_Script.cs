/*
 * Copies the talk UI pieces assigned in the inspector, a main set and a "Mid" set, into static
 * fields in Awake so static code can reach them. Start then scales each text's largest auto-size
 * font to the screen height. ChageTextColor maps a color name to RGB values kept in three private
 * floats.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TalkUI_Script: MonoBehaviour {

	public  GameObject Big_Face;
	public  GameObject Small_Face;
	public  GameObject Small_Face_BG;
	public  GameObject Click_Icon;
	public  Text TalkText;
	public  Text TalkText_FaceNone;
	public  Text Talk_Name;

	public  GameObject MidBig_Face;
	public  GameObject MidSmall_Face;
	public  GameObject MidSmall_Face_BG;
	public  GameObject MidClick_Icon;
	public  Text MidTalkText;
	public  Text MidTalkText_FaceNone;
	public  Text MidTalk_Name;
	
	/// <summary>
	/// Static copies hold the references from the most recent Awake, so a second instance replaces
	/// the first one's.
	/// </summary>
	public static GameObject Static_Big_Face;
	public static GameObject Static_Small_Face;
	public static GameObject Static_Small_Face_BG;
	public static GameObject Static_Click_Icon;
	public static Text Static_TalkText;
	public static Text Static_TalkText_FaceNone;
	public static Text Static_Talk_Name;

	public static GameObject Static_MidBig_Face;
	public static GameObject Static_MidSmall_Face;
	public static GameObject Static_MidSmall_Face_BG;
	public static GameObject Static_MidClick_Icon;
	public static Text Static_MidTalkText;
	public static Text Static_MidTalkText_FaceNone;
	public static Text Static_MidTalk_Name;
	
	float TextColor_0;
	float TextColor_1;
	float TextColor_2;
	
	/// <summary>
	/// Awake runs before any Start, so other scripts can use these static fields from their own
	/// Start.
	/// </summary>
	public virtual void  Awake (){
		Static_Big_Face = Big_Face;
		Static_Small_Face = Small_Face;
		Static_Click_Icon = Click_Icon;
		Static_TalkText = TalkText;
		Static_TalkText_FaceNone= TalkText_FaceNone;
		Static_Talk_Name = Talk_Name;
		Static_MidBig_Face = MidBig_Face;
		Static_MidSmall_Face = MidSmall_Face;
		Static_MidClick_Icon = MidClick_Icon;
		Static_MidTalkText = MidTalkText;
		Static_MidTalkText_FaceNone = MidTalkText_FaceNone;
		Static_MidTalk_Name = MidTalk_Name;
		Static_Small_Face_BG = Small_Face_BG;
		Static_MidSmall_Face_BG = MidSmall_Face_BG;

	}
	
	public virtual void  Start (){
		// The base size is scaled by Screen_H / Text_Size_Scrren; with 1440 and 720 the ratio is
		// 2, so 32 becomes 64.
		Static_TalkText_FaceNone.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H/StaticData.Text_Size_Scrren));
		Static_TalkText.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H/StaticData.Text_Size_Scrren));
		Static_Talk_Name.resizeTextMaxSize = (int)(28 * (StaticData.Screen_H/StaticData.Text_Size_Scrren));
		// The Mid set uses 30 for all three texts, where the main set uses 32 for speech and 28
		// for the name.
		Static_MidTalkText_FaceNone.resizeTextMaxSize = (int)(30 * (StaticData.Screen_H/StaticData.Text_Size_Scrren));
		Static_MidTalkText.resizeTextMaxSize = (int)(30 * (StaticData.Screen_H/StaticData.Text_Size_Scrren));
		Static_MidTalk_Name.resizeTextMaxSize = (int)(30 * (StaticData.Screen_H/StaticData.Text_Size_Scrren));
	}
	
	public virtual void  Update (){
	}

	//폰트 색상변경
	public virtual void  ChageTextColor (string ChageColor){
		// A name not listed leaves the previous values, which start at 0 (black).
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

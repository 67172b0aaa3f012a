/*
 * Shows a turn banner, then hands control back when GameManager.TurnPlayerCloseTime has passed and
 * destroys StaticData.Stage_TurnMessage. Start chooses the title and its colour by side ("friend"
 * is blue with message 21, any other side red with message 22), then sets the turn number in white
 * and the turn maximum in yellow. Update passes a friend turn to the player message phase and any
 * other to the AI phase. ChageTextColor only fills three shared fields that the next Color
 * construction reads, so it must be called right before each use.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageTurnMessage : MonoBehaviour {

	public Text Turn_Title;
	public Text Turn_Num;
	public Text Turn_Max;

	void Start () {
			
		if (GameManager.TurnMessageObjectType == "friend") {
			
			ChageTextColor("Blue");		
			Turn_Title.text = StaticData.MessageBoxStringArray[21];
			
		} else {
			
			ChageTextColor("Red");
			Turn_Title.text = StaticData.MessageBoxStringArray[22];
			
		}
		
		Turn_Title.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
		// Text max size scales from 100 at a 768-pixel screen height with StaticData.Screen_H.
		Turn_Title.resizeTextMaxSize = (int)((100) * ( StaticData.Screen_H/768));
		
		ChageTextColor("White");		
		Turn_Num.text = GameManager.StageTurnString;
		Turn_Num.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
		Turn_Num.resizeTextMaxSize = (int)((100) * ( StaticData.Screen_H/768));
		
		ChageTextColor("Yellow");		
		Turn_Max.text = GameManager.StageTurnMaxString;
		Turn_Max.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
		Turn_Max.resizeTextMaxSize = (int)((100) * ( StaticData.Screen_H/768));

	}
	

	
	int ReturnHero_i;
	bool ReturnHero_Search = false;
	
	void Update () {
		// Both branches clear TurnMessageObjectType and destroy the banner object, so the handoff
		// is made when the close time passes.
		if ( Time.time > GameManager.TurnPlayerCloseTime) {
		    if (  GameManager.TurnMessageObjectType == "friend") {
				// Sets the player phase to "Start" and raises PlayerMessage_Close_On.
				GameManager.PlayerMessage_Phase = "Start";
				GameManager.PlayerMessage_Close_On = true;
				GameManager.TurnMessageObjectType = null;
				
				Destroy (StaticData.Stage_TurnMessage);
			} else {		
				// A non-friend turn resumes the AI at "Loop_End_Cal".
				GameManager.AI_Phase = "Loop_End_Cal";
				GameManager.TurnMessageObjectType = null;
				
				Destroy (StaticData.Stage_TurnMessage);
			}
		}

	}

	
	float TextColor_0;
	float TextColor_1;
	float TextColor_2;
	
	/// <summary>
	/// Sets RGB components in the 0 to 1 range; an unknown name leaves the previous values
	/// unchanged.
	/// </summary>
	public void ChageTextColor (string ChageColor) {
		
		if ( ChageColor == "Black") {
			TextColor_0 = 0;
			TextColor_1 = 0;
			TextColor_2 = 0;
		} else if (ChageColor == "Yellow") {
			TextColor_0 = 1f;
			TextColor_1 = 0.94f;
			TextColor_2 = 0.03f;
		} else if (ChageColor == "Purple") {
			TextColor_0 = 1f;
			TextColor_1 = 0;
			TextColor_2 = 0.89f;
		} else if (ChageColor == "Blue") {
			TextColor_0 = 0.13f;
			TextColor_1 = 0.5f;
			TextColor_2 = 1f;
		} else if (ChageColor == "Green") {
			TextColor_0 = 0.28f;
			TextColor_1 =	1f;
			TextColor_2 = 0.2f;
		} else if (ChageColor == "White") {
			TextColor_0 = 1;
			TextColor_1 = 1;
			TextColor_2 = 1;
		} else if (ChageColor == "Red") {
			TextColor_0 = 1;
			TextColor_1 = 0;
			TextColor_2 = 0;
		} else if (ChageColor == "Gold") {
			TextColor_0 = 1f;
			TextColor_1 = 0.7f;
			TextColor_2 = 0;
		} else if ( ChageColor == "Pink") {
			TextColor_0 = 1f;
			TextColor_1 = 0.7f;
			TextColor_2 = 0.95f;
		}
		
	}
}

/*
 * Shows the stage title, description and guide from GameManager, refreshed and scaled to screen
 * height every frame. A guide of "0" means no guide text. The close button plays a click, destroys
 * this panel and, on the first showing at stage start, opens the first card selection canvas.
 */
using UnityEngine;
using UnityEngine.UI;


public class StageWinMessage : MonoBehaviour {
	
	public Text Win_Title;
	public Text Win_Text;

	public Image Stage_Guide_Icon;
	public Text Stage_Guide_Text;
	
	public Image Stage_GuideBG;
	
	void Update () {

			Win_Title.text = GameManager.StageTitleText;
			Win_Text.text = GameManager.StageTitleText_String;
			
		    Win_Title.resizeTextMaxSize = (int)((100) * ( StaticData.Screen_H/768));
		    Win_Text.resizeTextMaxSize = (int)((36) * ( StaticData.Screen_H/768));
			
			// "0" blanks the guide and skips resizing it.
			if ( GameManager.Stage_Title_Guide == "0" ) {
				Stage_Guide_Text.text = null;

			} else {
				Stage_Guide_Text.text = GameManager.Stage_Title_Guide;
				Stage_Guide_Text.resizeTextMaxSize = (int)((32) * ( StaticData.Screen_H/768));
			}
			
	}
	
	public void Close_Button() {
		StaticFunction.ButtonClickSound (StaticSoundData.Normal_Click);
		
		Destroy (this.gameObject);
		
		// The flag is cleared so the card selection opens only once.
		if ( GameManager.StartStageWinPageOn == true ) {
			GameManager.StartStageWinPageOn = false;

			StaticData.Select_Message_Canvas = Instantiate (Resources.Load ("Prefab/UI/Game/First_Select_Card" + StaticData.Canvas_Screen_Data, typeof(GameObject)),new Vector3 (0, 0, 0),Quaternion.Euler (0, 0, 0)) as GameObject;
			StaticData.Select_Message_Canvas.SetActive(true);
		}
	}
}

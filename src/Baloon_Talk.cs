/*
 * Shows a speech balloon whose click icon flips between two sprites; on close it plays a click
 * sound, destroys the balloon held in StaticData.Baloon_Talk, advances the scene's event step and
 * lets the event play.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Baloon_Talk : MonoBehaviour{
	
	public GameObject Baloon_Talk_Group;

	public Image ClickIcon;
	public Text BaloonText;

	float Loading_ani_wait;
	float Loading_Ani_f;
	int Loading_Ani_cont;
	
	public void Start(){

		Loading_ani_wait = 0.25f;
		Loading_Ani_cont = 0;
		Loading_Ani_f = Loading_ani_wait + Time.time;
	}
	
	
	public void Update(){

		if( Time.time >= Loading_Ani_f ){
			Loading_Ani_cont+=1;
			Loading_Ani_f = Loading_ani_wait + Time.time;
		}
		// The counter alternates 0 and 1 every 0.25 seconds and picks the sprite suffix; the
		// sprite is reloaded from Resources every frame.
		if( Loading_Ani_cont > 1 ) Loading_Ani_cont = 0;


		ClickIcon.sprite = (Sprite)Resources.Load ("Texture/B8_UI_Ani/Touch_SmallIco_"+Loading_Ani_cont,typeof(Sprite));
		
	}
	public void CloseButton(){
		StaticFunction.ButtonClickSound (StaticSoundData.TalkButton_ClipSound);
		Object.Destroy (StaticData.Baloon_Talk);
        Game_SceneManager.NowSceneData++;//이벤트 변진 방법
        Game_SceneManager.PlayEvent = true;
    }
    
}

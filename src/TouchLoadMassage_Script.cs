/*
 * Confirmation dialog for a touch-triggered scene change, filled in by TouchLoadScene with its
 * text and target scene. No closes it and restores camera touch from the scene manager's backup.
 * Yes starts a fade to black drawn in OnGUI that ends in a scene load.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class TouchLoadMassage_Script : MonoBehaviour {
	public string Massage_String;
	public Text Message_Text;
	public string LoadScene;
	bool GoNextScene;
	float alpha_FadeOut;

	public virtual void Start () {
		GoNextScene = false;
	}

	public virtual void Update () {
		Message_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Message_Text.text = Massage_String;
	}

	public virtual void TouchLoad_No_Button () {
		// Once the fade has started both buttons do nothing, so the dialog can't be closed
		// mid-load.
		if (!GoNextScene) {
			StaticFunction.ButtonClickSound (StaticSoundData.Normal_Click);

			StaticSystemFunction.StaticFunction_UI_MessageBox = false;
			StaticDataSheet.CameraTouch = Game_SceneManager.CameraTouch_Backup;

			GameObject.Destroy (gameObject);
		}
	}

	public virtual void TouchLoad_Yes_Button () {
		if (!GoNextScene) {
			StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);

			StaticSystemFunction.StaticFunction_UI_MessageBox = false;

			alpha_FadeOut = 0;
			GoNextScene = true;
		}
	}

	public virtual void OnGUI () {
		if (GoNextScene == true) {
			Game_SceneManager.LoopScript = new bool [0];
			// Rises 0.7 per second, so the fade takes about 1.43 seconds before the load.
			alpha_FadeOut += 0.7f * Time.deltaTime;
			alpha_FadeOut = Mathf.Clamp01 (alpha_FadeOut);

			var Alpha_X = alpha_FadeOut;
			var Alpha_Z = GUI.color;
			Alpha_Z.a = Alpha_X;
			GUI.color = Alpha_Z;
			GUI.DrawTexture (RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load ("Illust/Illust_11", typeof(Texture2D)));

			if (alpha_FadeOut >= 1) {
				Resources.UnloadUnusedAssets ();

				print (LoadScene);
				// Scene names containing "Stage" go through the loading scene; "Stage3" stores "3"
				// as the target number.
				if (LoadScene.Contains ("Stage")) {
					StaticSystemFunction.GameNextStage_Target = "Stage";
					StaticSystemFunction.GameNextStage_Target_Num = LoadScene.Replace ("Stage", null);
					SceneManager.LoadScene ("00_LoadingScene");
				} else {
					SceneManager.LoadScene (LoadScene);
				}
			}
		}
	}

	public virtual void Main () {
	}
}

/*
 * Asks before quitting. Yes sets FadeOut, which blocks any further Yes or No. OnGUI then fades in
 * a full-screen illustration by raising alpha 0.5 per second, which takes about two seconds to
 * reach 1. At full alpha it calls GameBaseSave_On and then Application.Quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Message_Quit : MonoBehaviour//ゲームを終了させる前の確認メッセージ
{
	private float alpha_Logo;
	private bool FadeOut;
	public virtual void Start()
	{
		alpha_Logo = 0;
		FadeOut = false;
	}

	public virtual void Update()
	{
	}

	public virtual void Quit_Yes()
	{

		if (FadeOut == false)
		{
			StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			alpha_Logo = 0;
			FadeOut = true;
		}
	}

	public virtual void Quit_No()
	{

		if (FadeOut == false)
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
			Destroy(gameObject);
			StaticSystemFunction.StaticFunction_UI_MessageBox = false;
		}
	}

	public virtual void OnGUI()
	{
		if (FadeOut == true)
		{
			// OnGUI can run more than once per frame, and each call adds the same deltaTime step.
			alpha_Logo += (float)(0.5) * Time.deltaTime;
			alpha_Logo = Mathf.Clamp01(alpha_Logo);

			Color guiColor2;
			guiColor2 = GUI.color;
			guiColor2.a = alpha_Logo;
			GUI.color = guiColor2;
			GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));



			// Clamp01 caps alpha at 1, so this runs once alpha reaches exactly 1, on every OnGUI
			// call from then on.
			if (!(alpha_Logo < 1))
			{
				StaticSystemFunction.GameBaseSave_On();
				Application.Quit();
				
			}
		}
	}
	public virtual void Main()
	{
	}
}

/*
 * Asks before returning to the title during play. Yes sets FadeOut, which blocks Yes and No. OnGUI
 * fades in a full-screen illustration at 0.5 alpha per second. At full alpha it clears
 * StaticDataSheet.GameStart and loads the "00_Title" scene. No destroys the dialog and clears the
 * StaticFunction_UI_MessageBox flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Message_TitleGo : MonoBehaviour//ゲーム中にタイトルに戻るか確認メッセージ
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

	public virtual void RTT_Yes()
	{

		if (FadeOut == false)
		{
			StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			alpha_Logo = 0;
			FadeOut = true;
		}
	}

	public virtual void RTT_No()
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
			// Alpha rises by 0.5 × deltaTime on each OnGUI call, and Clamp01 keeps it within 0..1.
			alpha_Logo += (float)(0.5) * Time.deltaTime;
			alpha_Logo = Mathf.Clamp01(alpha_Logo);
			
			Color guiColor2;
			guiColor2 = GUI.color;
			guiColor2.a = alpha_Logo;
			GUI.color = guiColor2;
			GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));



			// Once alpha is clamped at 1, GameStart is cleared before the title scene loads.
			if (!(alpha_Logo < 1))
			{
				StaticDataSheet.GameStart = false;
				SceneManager.LoadScene("00_Title");
			}
		}
	}
	public virtual void Main()
	{
	}
}

/*
 * Fades in a full-screen illustration and then leaves the stage. It goes to the bonus victory
 * scene if bonus item data exists; otherwise it goes to the shop, the loading scene or the named
 * next stage. The object destroys itself once the scene load is issued.
 */
using UnityEngine; using UnityEngine.Events; using System.Collections; using System.Collections.Generic; using Boo.Lang.Runtime;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
[System.Serializable]
public class StageClose : MonoBehaviour{
	private float alpha_Continue;
	private bool BlackScreen;
	private bool Victory_Page_On;

	public  StageClose()
	{
	}

	public virtual void Start()
	{
		alpha_Continue = 0;
		BlackScreen = false;
		Victory_Page_On = true;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (Victory_Page_On == true)
		{
			// Alpha grows by 0.5 per second, which would reach 1 after two seconds. But OnGUI runs
			// once per GUI event and can run several times a frame, so the fade may finish sooner.
			alpha_Continue += 0.5f * Time.deltaTime;
			Color white = GUI.color;
			float alphaValue;
			white.a = alphaValue = alpha_Continue;
			Color appliedColor;
			GUI.color = appliedColor = white;
			GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
			if (!(alpha_Continue < 1))
			{
				BlackScreen = true;
				Victory_Page_On = false;
				if (StageSettingData.StageBonusItemData != null)
				{
					// Adds the screen-variant suffix to the scene name, for example "_43" gives
					// "Victory_Scene_43".
					SceneManager.LoadScene(RuntimeServices.op_Addition("Victory_Scene", StaticData.Canvas_Screen_Data));
				}
				else
				{
					GoNextStage();
				}
				Destroy(gameObject);
			}
		}
		if (BlackScreen == true)
		{
			GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
		}
	}

	public virtual void GoNextStage()
	{
		if (GameManager.StageEndShop == true)
		{
			SceneManager.LoadScene(StaticData.StageShopScene);
		}
		else if (GameManager.NextStage.Contains("Stage"))
		{
			StaticSystemFunction.GameNextStage_Target = "Stage";
			// Removes every "Stage" from the name, so "Stage12" becomes the string "12" for the
			// loading scene to read.
			StaticSystemFunction.GameNextStage_Target_Num = GameManager.NextStage.Replace("Stage", null);
			SceneManager.LoadScene("00_LoadingScene");
		}
		else
		{
			SceneManager.LoadScene(GameManager.NextStage);
		}
	}

	public virtual void Main()
	{
	}
}

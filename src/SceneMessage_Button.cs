/*
 * Sets up the typing-text layout for the scenes "45_Scene", "50_Scene" and "54_Scene", and each
 * frame drives message, fade and scroll-image effects from static flags on Game_SceneManager.
 * Start picks the _43 or _All variant of each layout by comparing StaticData.Screen_Cal with 1.35,
 * clears its Text components and publishes the chosen objects in static fields for other classes.
 * Update polls MessageOn, StartFadeIn, StartFadeOut, BlackScreen and ScrollImageOn. The fades and
 * the scroll sequence each finish by adding one to NowSceneData and setting PlayEvent, which
 * returns control to the scene sequence.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class SceneMessage_Button : MonoBehaviour
{
	/// <summary>
	/// Paired objects for scene 45: the _43 variant is used when StaticData.Screen_Cal is below
	/// 1.35, the _All variant otherwise; scenes 50 and 54 follow the same split.
	/// </summary>
	public GameObject Scene_45_Scroll_Ani_43_Obj;
	public GameObject Scene_45_Scroll_Ani_All_Obj;
	public GameObject Scene_45_Scroll_Ani_BG_Obj;

	public GameObject Scene_45_Typing_43_Obj;
	public GameObject Scene_45_Typing_All_Obj;

	public GameObject[] Scene_45_Typing_43;
	public GameObject[] Scene_45_Typing_All;

	public GameObject Scene_50_Typing_43_Obj;
	public GameObject Scene_50_Typing_All_Obj;

	public GameObject[] Scene_50_Typing_43;
	public GameObject[] Scene_50_Typing_All;

	public GameObject Scene_54_Typing_43_Obj;
	public GameObject Scene_54_Typing_All_Obj;

	public GameObject[] Scene_54_Typing_43;
	public GameObject[] Scene_54_Typing_All;

	public GameObject Scene_54_NextStage;

    /// <summary>
    /// Static copies filled in Awake and Start, so other classes can reach the chosen objects
    /// without a reference to this component; as statics they keep their last value across scene
    /// loads until reassigned.
    /// </summary>
    [System.NonSerialized]
	public static GameObject Static_Scene_54_NextStage;
	
    [System.NonSerialized]
    public static GameObject[] Scene_Typing_Text;
    [System.NonSerialized]
    public static GameObject Static_Scene_45_Scroll_Ani;
    [System.NonSerialized]
    public static GameObject Static_Scene_45_Scroll_Ani_BG;

	string Scene_Name;
	int Scene_Text_i;

	/// <summary>
	/// Scroll_alpha_Fade drives the scroll image's fade up from black; the width and height hold
	/// the loaded texture's pixel size for the tiling ratio.
	/// </summary>
	float Scroll_alpha_Fade;
	float width_Imagesize;
	float height_Imagesize;
	Texture Scroll_Image_Texture;
	
	/// <summary>
	/// Shared by the fade-in and fade-out ramps and reset to 0 when either one finishes.
	/// </summary>
	float alpha_Fade;
	/// <summary>
	/// Scroll_Tiling_Y is the fraction of the texture height that is visible; Scroll_Tiling_YP is
	/// the current vertical offset while scrolling.
	/// </summary>
	public float Scroll_Tiling_Y;
	public float Scroll_Tiling_YP;

	public GameObject[] FullImage_BG;
	public GameObject[] FullImage_Array;
    [System.NonSerialized]
    public static GameObject[] Static_FullImage_Array;
    [System.NonSerialized]
    public static GameObject[] Static_FullImage_BG;
	public GameObject Scroll_Image;
	public Text MessageText;
	public GameObject Message_Object;
	public GameObject Fade_In_Image;
	public GameObject Fade_Out_Image;
	public GameObject Black_Image;

	/// <summary>
	/// RGB components written by ChageTextColor and read in Update; they start at 0, so an unknown
	/// color name on first use gives black.
	/// </summary>
	float TextColor_0;
	float TextColor_1;
	float TextColor_2;
	// Use this for initialization
	public void Awake () 
	{
		// Hidden in Awake so it is already off before any Start or Update runs.
		Static_Scene_54_NextStage = Scene_54_NextStage;
		Static_Scene_54_NextStage.SetActive(false);
	}
	public void Start () 
	{
		alpha_Fade = 0;
		Scene_Name = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
		
		// Every layout container is hidden first, so a scene not named in the switch below ends
		// with all of them off and Scene_Typing_Text keeping whatever it last held.
		Scene_45_Typing_43_Obj.SetActive(false);
		Scene_45_Typing_All_Obj.SetActive(false);

		Scene_50_Typing_43_Obj.SetActive(false);
		Scene_50_Typing_All_Obj.SetActive(false);

        Scene_45_Scroll_Ani_43_Obj.SetActive(false);
        Scene_45_Scroll_Ani_All_Obj.SetActive(false);
        Scene_45_Scroll_Ani_BG_Obj.SetActive(false);

		Scene_54_Typing_43_Obj.SetActive(false);
		Scene_54_Typing_All_Obj.SetActive(false);
		
        switch(Scene_Name)
        {
            case "45_Scene":
            if(StaticData.Screen_Cal < 1.35f)
            {
                Static_Scene_45_Scroll_Ani = Scene_45_Scroll_Ani_43_Obj;
                Static_Scene_45_Scroll_Ani_BG = Scene_45_Scroll_Ani_BG_Obj;
                
                Scene_45_Typing_All_Obj.SetActive(false);
                Scene_45_Typing_43_Obj.SetActive(true);
                
                // Sized to the chosen layout, so its length follows that layout's inspector list.
                Scene_Typing_Text = new GameObject[Scene_45_Typing_43.Length];
                
                for(Scene_Text_i = 0; Scene_Text_i < Scene_45_Typing_43.Length; Scene_Text_i++)
                {
                    // Text is cleared and the font-size cap is scaled by Screen_H /
                    // Text_Size_Scrren; for example, if Screen_H is twice Text_Size_Scrren the cap
                    // is 28 * 2 = 56.
                    Scene_45_Typing_43[Scene_Text_i].GetComponent<Text>().text = null;
				    Scene_45_Typing_43[Scene_Text_i].GetComponent<Text>().resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

                    Scene_Typing_Text[Scene_Text_i] = Scene_45_Typing_43[Scene_Text_i];
                    Scene_45_Typing_43[Scene_Text_i].SetActive(true);
                }
            }
            else
            {
                Static_Scene_45_Scroll_Ani = Scene_45_Scroll_Ani_All_Obj;
                Static_Scene_45_Scroll_Ani_BG = Scene_45_Scroll_Ani_BG_Obj;
                
                Scene_45_Typing_43_Obj.SetActive(false);
                Scene_45_Typing_All_Obj.SetActive(true);

                Scene_Typing_Text = new GameObject[Scene_45_Typing_All.Length];

                for(Scene_Text_i = 0; Scene_Text_i < Scene_45_Typing_All.Length; Scene_Text_i++)
                {
                    Scene_45_Typing_All[Scene_Text_i].GetComponent<Text>().text = null;
				    Scene_45_Typing_All[Scene_Text_i].GetComponent<Text>().resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

                    Scene_Typing_Text[Scene_Text_i] = Scene_45_Typing_All[Scene_Text_i];
                    Scene_45_Typing_All[Scene_Text_i].SetActive(true);
                }
            }
            break;
            case "50_Scene":
            if(StaticData.Screen_Cal < 1.35f)
            {
                Scene_50_Typing_All_Obj.SetActive(false);
                Scene_50_Typing_43_Obj.SetActive(true);
                
                Scene_Typing_Text = new GameObject[Scene_50_Typing_43.Length];
                
                for(Scene_Text_i = 0; Scene_Text_i < Scene_50_Typing_43.Length; Scene_Text_i++)
                {
                    Scene_50_Typing_43[Scene_Text_i].GetComponent<Text>().text = null;
				    Scene_50_Typing_43[Scene_Text_i].GetComponent<Text>().resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

                    Scene_Typing_Text[Scene_Text_i] = Scene_50_Typing_43[Scene_Text_i];
                    Scene_50_Typing_43[Scene_Text_i].SetActive(true);
                } 
            }
            else
            {
                Scene_50_Typing_43_Obj.SetActive(false);
                Scene_50_Typing_All_Obj.SetActive(true);

                Scene_Typing_Text = new GameObject[Scene_50_Typing_All.Length];

                for(Scene_Text_i = 0; Scene_Text_i < Scene_50_Typing_All.Length; Scene_Text_i++)
                {
                    Scene_50_Typing_All[Scene_Text_i].GetComponent<Text>().text = null;
				    Scene_50_Typing_All[Scene_Text_i].GetComponent<Text>().resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

                    Scene_Typing_Text[Scene_Text_i] = Scene_50_Typing_All[Scene_Text_i];
                    Scene_50_Typing_All[Scene_Text_i].SetActive(true);
                } 
            }
            break;
            case "54_Scene":
            if(StaticData.Screen_Cal < 1.35f)
            {
                Scene_54_Typing_All_Obj.SetActive(false);
                Scene_54_Typing_43_Obj.SetActive(true);

                Scene_Typing_Text = new GameObject[Scene_54_Typing_43.Length];

                for(Scene_Text_i = 0; Scene_Text_i < Scene_54_Typing_43.Length; Scene_Text_i++)
                {
                    Scene_54_Typing_43[Scene_Text_i].GetComponent<Text>().text = null;
				    Scene_54_Typing_43[Scene_Text_i].GetComponent<Text>().resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

                    Scene_Typing_Text[Scene_Text_i] = Scene_54_Typing_43[Scene_Text_i];
                    Scene_54_Typing_43[Scene_Text_i].SetActive(true);
                }
            }
            else
            {
                Scene_54_Typing_43_Obj.SetActive(false);
                Scene_54_Typing_All_Obj.SetActive(true);

                Scene_Typing_Text = new GameObject[Scene_54_Typing_All.Length];

                for(Scene_Text_i = 0; Scene_Text_i < Scene_54_Typing_All.Length; Scene_Text_i++)
                {
                    Scene_54_Typing_All[Scene_Text_i].GetComponent<Text>().text = null;
				    Scene_54_Typing_All[Scene_Text_i].GetComponent<Text>().resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

                    Scene_Typing_Text[Scene_Text_i] = Scene_54_Typing_All[Scene_Text_i];
                    Scene_54_Typing_All[Scene_Text_i].SetActive(true);
                }
            }          
            break;
        }

        
        
        // The loop runs over FullImage_Array's length but also indexes FullImage_BG, so
        // FullImage_BG needs at least as many entries or an IndexOutOfRangeException is thrown.
        Static_FullImage_Array = new GameObject[FullImage_Array.Length];
        Static_FullImage_BG = new GameObject[FullImage_BG.Length];

        for(Scene_Text_i = 0; Scene_Text_i < FullImage_Array.Length; Scene_Text_i++)
       	{
            FullImage_BG[Scene_Text_i].SetActive(false);
       		FullImage_Array[Scene_Text_i].SetActive(false);
            Static_FullImage_Array[Scene_Text_i] = FullImage_Array[Scene_Text_i];
            Static_FullImage_BG[Scene_Text_i] = FullImage_BG[Scene_Text_i];
		}
	}
	
	// Update is called once per frame
	public void Update () 
	{	
		// Reapplied every frame while MessageOn holds, so changes to the message text, color name
		// or size show on the next frame.
		if(Game_SceneManager.MessageOn == true)
		{
			Message_Object.SetActive(true);
			ChageTextColor(Game_SceneManager.S_Message_Text_Color);
			MessageText.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
			MessageText.text = Game_SceneManager.S_Message_Text;
			MessageText.resizeTextMaxSize = (int)(Game_SceneManager.S_Message_Text_Size * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		}
		else if(Game_SceneManager.MessageOn == false)
		{
			Message_Object.SetActive(false);
		}

		if(Game_SceneManager.StartFadeIn == true)
		{
			// Alpha rises by 0.8 per second, so a fade lasts 1 / 0.8 = 1.25 seconds; the image
			// alpha is 1 - alpha_Fade, so the overlay goes from opaque to clear.
			alpha_Fade += 0.8f * Time.deltaTime;
			alpha_Fade = Mathf.Clamp01(alpha_Fade);
			
			Fade_In_Image.GetComponent<Image>().color = new Color(1, 1, 1, 1-alpha_Fade);
			Fade_In_Image.SetActive(true);
			Game_SceneManager.BlackScreen = false;
			Black_Image.SetActive(false);
			// When the fade completes it adds one to NowSceneData and sets PlayEvent, which hands
			// control to the next scene step.
			if(alpha_Fade >= 1)
			{
				alpha_Fade = 0;
				Game_SceneManager.StartFadeIn = false;
				Game_SceneManager.NowSceneData = Game_SceneManager.NowSceneData + 1;
				Game_SceneManager.PlayEvent = true;
				Game_SceneManager.FadeImage = null;
				Fade_In_Image.SetActive(false);
			}
		}
		if(Game_SceneManager.StartFadeOut == true)
		{
			// Same ramp, but the overlay alpha follows alpha_Fade directly, so it goes from clear
			// to opaque.
			alpha_Fade += 0.8f * Time.deltaTime; 
			alpha_Fade = Mathf.Clamp01(alpha_Fade);
			
			Fade_Out_Image.GetComponent<Image>().color = new Color(1, 1, 1, alpha_Fade);
			Fade_Out_Image.SetActive(true);

			// Once fully opaque, the black screen takes over from the fade image, so the screen
			// stays dark after Fade_Out_Image is hidden.
			if(alpha_Fade >= 1)
			{	
				Game_SceneManager.BlackScreen = true;	
				Black_Image.SetActive(true);
				Fade_Out_Image.SetActive(false);
				alpha_Fade = 0;
				Game_SceneManager.StartFadeOut = false;
				Game_SceneManager.NowSceneData = Game_SceneManager.NowSceneData + 1;
				Game_SceneManager.PlayEvent = true;
				Game_SceneManager.FadeImage = null;
			}
		}
		
		// This runs after both fades, so BlackScreen decides Black_Image's final state each frame.
		if(Game_SceneManager.BlackScreen == true)
		{
			Black_Image.SetActive(true);
		}
		else
		{
			Black_Image.SetActive(false);
		}
        
		if(Game_SceneManager.ScrollImageOn == true)
		{
			switch(Game_SceneManager.ScrollImageCase)
			{
				case "Start":				
                    // The same resource path is loaded twice: as a Sprite to display and as a
                    // Texture to read its pixel size.
                    Scroll_Image.GetComponent<Image>().sprite = Resources.Load(StaticData.Illust_Path, typeof(Sprite)) as Sprite;
					Scroll_Image_Texture = Resources.Load(StaticData.Illust_Path, typeof(Texture)) as Texture;

					width_Imagesize = Scroll_Image_Texture.width;
					height_Imagesize = Scroll_Image_Texture.height;

					// The tint starts black, and AlphaPhase brightens it to white, which fades the
					// image in.
					Scroll_Image.GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
					Scroll_alpha_Fade = 0;
					
					// Visible share of the texture height: for example, a screen 2000 high and
					// 1000 wide with an image 1000 wide and 4000 high gives 2000/1000 * 1000/4000
					// = 0.5, so half the image shows and scrolling stops at offset 0.5.
					Scroll_Tiling_Y = StaticData.Screen_H/ StaticData.Screen_W * width_Imagesize/height_Imagesize;
					Scroll_Image.GetComponent<Image>().material.mainTextureScale = new Vector2(1, Scroll_Tiling_Y);
					Scroll_Image.GetComponent<Image>().material.mainTextureOffset = new Vector2(0, 0);

                    // In scene 45 the scroll animation object gets the same scale and offset, so
                    // it moves in step with the image.
                    if(Scene_Name == "45_Scene")
                    {
						Static_Scene_45_Scroll_Ani.GetComponent<Image>().material.mainTextureScale = new Vector2(1, Scroll_Tiling_Y);
						Static_Scene_45_Scroll_Ani.GetComponent<Image>().material.mainTextureOffset = new Vector2(0, 0);
                    }
					Game_SceneManager.BlackScreen = false;
					
					Scroll_Image.SetActive(true);
					
					// Each case sets the next value of ScrollImageCase, so the steps run Start,
					// AlphaPhase, ImageScroll and End over successive frames.
					Game_SceneManager.ScrollImageCase = "AlphaPhase";
					break;
				case "AlphaPhase":
				// At 0.7 per second, full brightness takes about 1.43 seconds; Scroll_Tiling_YP is
				// reset only at that point, just before scrolling begins.
				Scroll_alpha_Fade += 0.7f * Time.deltaTime;
				Scroll_alpha_Fade = Mathf.Clamp01(Scroll_alpha_Fade);
				
				Scroll_Image.GetComponent<Image>().color = new Color(Scroll_alpha_Fade, Scroll_alpha_Fade, Scroll_alpha_Fade, 1);
				if(Scroll_alpha_Fade >= 1)
				{
					Scroll_Tiling_YP = 0;
					Game_SceneManager.ScrollImageCase = "ImageScroll";
				}
				break;
				case "ImageScroll":
				// The offset grows by Scroll_Plus per second and stops at 1 - Scroll_Tiling_Y,
				// where the visible window reaches the end of the texture.
				Scroll_Tiling_YP += Game_SceneManager.Scroll_Plus * Time.deltaTime;
				Scroll_Image.GetComponent<Image>().material.mainTextureOffset = new Vector2(0, Scroll_Tiling_YP);
				if(Scene_Name == "45_Scene")
				{
					Static_Scene_45_Scroll_Ani.GetComponent<Image>().material.mainTextureOffset = new Vector2(0, Scroll_Tiling_YP);
				}

				if(Scroll_Tiling_YP >= 1 - Scroll_Tiling_Y)
				{
					Game_SceneManager.ScrollImageCase = "End";
				}
				break;
				case "End":
				// A null case matches no branch, so later frames do nothing here while
				// ScrollImageOn stays true; the image stays shown until that flag goes false.
				Game_SceneManager.ScrollImageCase = null;
				Game_SceneManager.NowSceneData = Game_SceneManager.NowSceneData + 1;
				Game_SceneManager.PlayEvent = true;
				break;
			}
		}
		else
		{
			Scroll_Image.SetActive(false);
		}
	}
	
	public void MessageButton()
	{
		// A press is recorded only when no click is pending and the string is null; further
		// presses are ignored until both are cleared.
		if(Game_SceneManager.S_MessageButton_Click == false)
		{	
			if(Game_SceneManager.S_MessageButton_String == null)
			{
				Game_SceneManager.S_MessageButton_String = "Start";
				Game_SceneManager.S_MessageButton_Click = true;
			}
		}
	}
	public void ChageTextColor(string ChageColor)
	{
		// Names not listed leave the previous components unchanged.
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

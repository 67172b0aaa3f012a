/*
 * Runs the prologue as a picture book with two copies of the book canvas: the front page at
 * sorting order 3 and a back page at order 2, preloaded with the next illustration. Each frame,
 * TextTyping grows a visible prefix of the story string, and Update copies it to the front page.
 * Book's button calls the static Prolrogue_Button. The first press reveals the whole text. The
 * next press either starts a page turn, which Update runs through the NextPage_String states
 * Start, Wait and End, or sets GoNext. Once GoNext is set, OnGUI fades in a full-screen texture
 * and loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PrologueManager : MonoBehaviour{

	//------------SCENE IMAGE STORY TEXT PART-----------------
	[System.NonSerialized]
	public static string Prologue_TextString;
	[System.NonSerialized]
	public static string Prologue_TextStringTo;
	private string NextStage;
	private string Prologue_Page;

	bool PrologueTextOn = false;
	bool PageLoading=false;
	//텍스트 출현 스피드
	private float PrologueTextSpeed = 0.12f;
	[System.NonSerialized]
	public static  bool PrologueTextFullDisplay = false;
	[System.NonSerialized]
	public static  int Prologue_Textlength=0;
	
	private Text Story_Text;
	private Image Click_Icon;
	private GameObject Illust_Image;
	
	private GameObject BookPage_00;
	private GameObject BookPage_01;

	private Book BookPage_00_Script;
	private Book BookPage_01_Script;

	private int NowPageObject = 0;

	private float Aniamtion_Wait;
	private float Illust_FadeOut;
	
	[System.NonSerialized]
	public static int PrologueIllust = 0;
	[System.NonSerialized]
	public static bool NextPage=false;
	[System.NonSerialized]
	public static string NextPage_String;

	//블랙스크린
	private float alpha_FadeOut=0f;
	private bool BlackScreen=false;
	
	[System.NonSerialized]
	public static bool GoNext=false;
	public void Awake () {
		
	} 


	[System.NonSerialized]
	public static int Prologue_i = 0;
	private float TextTyping_Wait;
	private float delayCount;
	private float delayCountNext;
	private float delayCountFrom;
	private float alpha_Title;
    public void Start () {
		// These statics outlive scene loads and are shared with the static button handler, so each
		// start of the prologue resets them before the pages are built.
		GoNext = false;
		Prologue_i = 0;
		NextPage = false;
		PrologueTextFullDisplay = false;
		Prologue_TextString = null;
		Prologue_TextStringTo = null;
		Prologue_Textlength = 0;
		PrologueIllust = 0;
		StaticData.Illust_Path = "Illust/Illust_0";
	
		//-------------------페이지 0 설정------------------
		NowPageObject = 0;
		// Page 0 is the first front page: order 3 keeps it above page 1, its button is live, and
		// the shared Illust_Image, Click_Icon and Story_Text references point at its parts.
		BookPage_00 = (GameObject)Instantiate (Resources.Load ("Prefab/UI/Scene/Book_Canvas"+StaticData.Canvas_Screen_Data,typeof(GameObject)),new Vector3 (0, 0, 0),Quaternion.Euler (0, 0, 0));
		BookPage_00.SetActive (true);
		
		BookPage_00.GetComponent<Canvas> ().sortingOrder = 3;//페이지 순서 조절
		BookPage_00_Script = (Book)BookPage_00.transform.gameObject.GetComponent("Book");
		BookPage_00_Script.Click_Button.interactable = true;
		BookPage_00_Script.Story_Text.text = null ;
		
		Illust_Image = BookPage_00_Script.Book_Image;
		Click_Icon = BookPage_00_Script.Click_Icon;
		Story_Text = BookPage_00_Script.Story_Text;
		Illust_Image.GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Illust/Illust_0",typeof(Sprite));
		//-------------------페이지 1 설정------------------
		BookPage_01 = (GameObject)Instantiate (Resources.Load ("Prefab/UI/Scene/Book_Canvas"+StaticData.Canvas_Screen_Data,typeof(GameObject)),new Vector3 (0, 0, 0),Quaternion.Euler (0, 0, 0));
		BookPage_01.SetActive (true);
		
		BookPage_01.GetComponent<Canvas> ().sortingOrder = 2;//페이지 순서 조절
		BookPage_01_Script = (Book)BookPage_01.transform.gameObject.GetComponent("Book");
		BookPage_01_Script.Click_Button.interactable = false;

		BookPage_01_Script.Story_Text.text = null ;
		BookPage_01_Script.Click_Icon.enabled = false;
		BookPage_01_Script.Book_Image.GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Illust/Illust_1",typeof(Sprite));


		NextStage = "02_Scene";
		StaticDataSheet.CameraTouch=false;

		PageLoading = false;
		StaticSystemFunction.GameNextStage_alpha_Title = 0;
		StaticSystemFunction.GameNextStage_On=false;


		StaticFunction.BGMSound (2,null);
		 // Starts typing story entry 0 at roughly one character per 0.12 seconds.
		 Text_Play (0, PrologueTextSpeed);
		Prologue_Page = "Prologue_Page_0";


		StaticSystemFunction.TouchClipSound = false;
		Illust_FadeOut = 1;
	}


	public void Update () {

		delayCount = Time.deltaTime;
        TextTyping();

        if (PrologueTextOn == true) {
		
			Story_Text.text = Prologue_TextStringTo;
			Story_Text.color = new Color(0,0,0,1);

			// Scales a base maximum font size of 32 by the ratio of StaticData.Screen_H to
			// StaticData.Text_Size_Scrren.
			Story_Text.resizeTextMaxSize = (int)(32*(StaticData.Screen_H/StaticData.Text_Size_Scrren));


			//클릭 아이콘
			if(!NextPage && Prologue_TextStringTo != null ){
				if(PrologueTextFullDisplay != true){
					Click_Icon.enabled = true;
					Click_Icon.color = new Color(1,1,1,0.5f);
				}else{
					Click_Icon.enabled = true;
					Click_Icon.color = new Color(1,1,1,1);
				}
			}
		}  


		//---------------------------------------------
		if (NextPage == true) {
            switch( NextPage_String ){

                case "Start":{
                    // Start state: triggers the page's BookOpen animation and allows 1.5 seconds
                    // for it before the pages are swapped.
                    Illust_Image.transform.GetComponent<Animator>().SetBool("BookOpen",true);
				    Aniamtion_Wait = Time.time+1.5f;
				    NextPage_String = "Wait";
                    break;
                }

                
                case "Wait":{
                    if (Aniamtion_Wait < Time.time) {
					    Prologue_TextStringTo = null;
					    PrologueIllust += 1;
					    // Wait state: the front page is destroyed, and the back page rises to
					    // order 3 and takes over the shared references. A new back page is built
					    // only while PrologueIllust is below 7, and it loads illustration
					    // PrologueIllust + 1. For example, after the first turn page 1 is in front
					    // and the new page 0 shows Illust_2.
					    if (NowPageObject == 0) {
						    NowPageObject = 1;
						    Object.Destroy (BookPage_00);
						    BookPage_01.GetComponent<Canvas> ().sortingOrder = 3;//페이지 순서 조절
						    Illust_Image = BookPage_01_Script.Book_Image;
						    Click_Icon = BookPage_01_Script.Click_Icon;
						    Story_Text = BookPage_01_Script.Story_Text;
						    BookPage_01_Script.Click_Button.interactable = true;

						    if (PrologueIllust < 7) {
							    BookPage_00 = (GameObject)Instantiate (Resources.Load ("Prefab/UI/Scene/Book_Canvas"+StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
							    BookPage_00.SetActive (true);
							    BookPage_00.GetComponent<Canvas> ().sortingOrder = 2;//페이지 순서 조절
							    BookPage_00_Script = (Book)BookPage_00.transform.gameObject.GetComponent ("Book");
							    BookPage_00_Script.Click_Button.interactable = false;
							    BookPage_00_Script.Story_Text.text = null;
							    BookPage_00_Script.Click_Icon.enabled = false;
							    BookPage_00_Script.Book_Image.GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Illust/Illust_" + (PrologueIllust + 1),
								    typeof(Sprite));
						    }
					    } else {
						    // Same steps as the branch above, with the two page objects swapped.
						    NowPageObject = 0;
						    Object.Destroy (BookPage_01);
						    BookPage_00.GetComponent<Canvas> ().sortingOrder = 3;//페이지 순서 조절
						    Illust_Image = BookPage_00_Script.Book_Image;
						    Click_Icon = BookPage_00_Script.Click_Icon;

						    Story_Text = BookPage_00_Script.Story_Text;
						    BookPage_00_Script.Click_Button.interactable = true;

						    if (PrologueIllust < 7) {
							    BookPage_01 = (GameObject)Instantiate (Resources.Load ("Prefab/UI/Scene/Book_Canvas"+StaticData.Canvas_Screen_Data, typeof(GameObject)),new Vector3 (0, 0, 0),Quaternion.Euler (0, 0, 0));
							    BookPage_01.SetActive (true);
							    BookPage_01.GetComponent<Canvas> ().sortingOrder = 2;//페이지 순서 조절
							    BookPage_01_Script = (Book)BookPage_01.transform.gameObject.GetComponent ("Book");
							    BookPage_01_Script.Click_Button.interactable = false;
							    BookPage_01_Script.Story_Text.text = null;
							    BookPage_01_Script.Click_Icon.enabled = false;
							    BookPage_01_Script.Book_Image.GetComponent<Image> ().sprite = (Sprite)Resources.Load (
								    "Illust/Illust_" + (PrologueIllust + 1), typeof(Sprite));
						    }
					    }
					    NextPage_String = "End";
				    }
                    break;
                }

				case "End":{
                    // End state: story entries and illustrations share an index, so the text for
                    // PrologueIllust belongs to the page now in front.
                    NextPage = false;
 				    Text_Play (PrologueIllust, PrologueTextSpeed);
				    NextPage_String = null;
                    break;
                }
            }
		}
	}
	
	//-----------------------------
	
	
	public static void Prolrogue_Button(){
		// Presses are ignored during a page turn or once the exit has begun.
		if (GoNext == false && NextPage == false) {
			if (PrologueTextFullDisplay != true){// false 텍스트가 풀이 다 안돼 있을때 
				// First press while typing: the prefix jumps to the full string, and setting
				// PrologueTextFullDisplay stops TextTyping from advancing.
				Prologue_i = Prologue_Textlength;
				Prologue_TextStringTo = Prologue_TextString;
				PrologueTextFullDisplay = true;

			} else {// true 텍스트가 풀이 돼 있음.
                if (GoNext == false){
					// Next press: turns the page while PrologueIllust is below 7; at 7 no back
					// page was prepared, so the press starts the exit instead.
					if (PrologueIllust < 7) {
						StaticFunction.BGSClipSound (StaticSoundData.BookOpen_Click);
						NextPage_String = "Start";
						NextPage = true;
					} else {
						StaticFunction.BGSClipSound (StaticSoundData.BookClose_Click);
						GoNext = true;
					}
				}
			}
		}
	}

    public void OnGUI () {

		if (BlackScreen == true) {			
			GUI.DrawTexture (RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load ("Illust/Illust_11",typeof(Texture2D)));
		}


		if (GoNext == true) {
			StaticData.BGM_SoundOff = true;



			// Alpha rises by 0.7 times deltaTime on each OnGUI call and is clamped to 0..1;
			// GUI.color's alpha tints the drawn texture. At full opacity BlackScreen is set and
			// the scene change begins.
			alpha_FadeOut += 0.7f * Time.deltaTime;
			alpha_FadeOut = Mathf.Clamp01 (alpha_FadeOut);
			Color guiColor = GUI.color;
			guiColor.a = alpha_FadeOut;
			GUI.color = guiColor;

			GUI.DrawTexture (RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load ("Illust/Illust_11",typeof(Texture2D)));
			if (alpha_FadeOut >= 1f) {//페이드 아웃
				BlackScreen = true;
				Wait_N_GoNext ();
			}
		}
	}
	
	/// <summary>
	/// Frees assets that are no longer referenced, then loads the scene in NextStage, which Start
	/// sets to "02_Scene".
	/// </summary>
	public void Wait_N_GoNext(){
		Resources.UnloadUnusedAssets ();
		SceneManager.LoadScene (NextStage);
	}
	

	
	/// <summary>
	/// PrologueTextNum must index a non-null entry of StaticData.TalkStringArray, or reading its
	/// Length throws. Typing restarts from an empty prefix with TextWait seconds per character.
	/// </summary>
	public void Text_Play (int PrologueTextNum,float TextWait) {//TextWait 글자의 출현 스피드
		TextTyping_Wait = TextWait;
		PrologueTextOn = false;
		Prologue_TextString = StaticData.TalkStringArray [PrologueTextNum];
		Prologue_Textlength = Prologue_TextString.Length;
		Prologue_Page = "Prologue_Page_" + PrologueTextNum;
		Prologue_i = 0;
		PrologueTextFullDisplay = false;
		delayCountFrom = delayCount;
		delayCountNext = delayCount + TextWait;
		
		PrologueTextOn = true;
	}
	
	public void TextTyping(){
		// delayCountFrom sums frame times since the last character; when it reaches
		// delayCountNext, one more character is shown and the timer restarts. At 60 fps with a
		// 0.12 second wait this takes 8 frames, about 0.13 seconds per character, since steps come
		// in whole frames.
		delayCountFrom += delayCount;
		if (PrologueTextFullDisplay == false) {
			Prologue_TextStringTo = Prologue_TextString.Substring(0,Prologue_i);
			if(Prologue_i == Prologue_Textlength){
				PrologueTextFullDisplay = true;
			}
			if (delayCountNext <= delayCountFrom) {
				Prologue_i++;
				delayCountFrom = delayCount;
				delayCountNext  = delayCountFrom + TextTyping_Wait;
			}
		}
	}
}

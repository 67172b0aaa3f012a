using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime.InteropServices;
using UnityEngine.Networking;

/// <summary>
/// The ending sequence runs as a string-keyed state machine: Scene_Play runs every frame and each
/// case names the next one. Image cases swap art while the screen is black and then fade in; Case
/// cases hold the page and then fade out.
/// </summary>
[System.Serializable]
public class Ending_Scene_Script : MonoBehaviour
{

	/// <summary> 장면 텍스트 게임오브젝트 </summary>
	public GameObject[] Scene_48_Text;

	public Text[] Solo_Text;

	/// <summary> 다음 스테이지 </summary>
	string NextStage;

	/// <summary> 프롤로그 문구출력 시작 </summary>
	string Prologue_Page;

	/// <summary> 페이지 넘어가기 모드 </summary>
	bool PageLoading;

	/// <summary> 대사 타이핑 </summary>
	public string Prologue_TextString;

	/// <summary> 대사 타이핑 To </summary>
	string Prologue_TextStringTo;

	/// <summary> 타이핑중 </summary>
	bool PrologueTextOn;

	/// <summary> 문구 변화 얼마나 빨리 변하는지 수치 작을수록 빠름 </summary>
	float PrologueTextSpeed = 0.12f;

	/// <summary> 전체 텍스트 출력 </summary>
	bool PrologueTextFullDisplay;

	/// <summary> 텍스트 스트링 수 </summary>
	int Prologue_Textlength;

	/// <summary> 텍스트 표시 </summary>
	Text Story_Text;

	/// <summary> 페이드용 이미지 </summary>
	public Image Fade_Image;

	/// <summary> 스토리 화면 일러스트 </summary>
	public Image Illust_Image;

	/// <summary> 스크롤 이미지 오브젝트 </summary>
	public GameObject Scroll_Image;

	/// <summary> 페이드 진행 </summary>
	string Fade_Image_String;

	/// <summary> 스위치 카운트 </summary>
	int Button_Count;

	/// <summary> 일러스트 번호 </summary>
	string Next_Image_Num;

	/// <summary> 텍스트 번호 </summary>
	int Next_Text_Num;

	/// <summary> 텍스트 진행 </summary>
	int Text_i;

	/// <summary> 일러스트 로드 </summary>
	Sprite IllustTexture;

	/// <summary> 다음 변수에 다음 글 대입 </summary>
	string NextText_String;

	bool NextText;

	/// <summary> 장면재생 </summary>
	bool Scene_Play_On;

	/// <summary> 장면 케이스 현재 : 타겟  /   터치 대기  / 페이드 다 끝나고 넘어갈 케이스 </summary>
	string Scene_Play_Now;
	string Scene_Play_Wait_Next;
	string Scene_Play_Fade_Next;

	/// <summary> 대기시간 대기시간 재실행 </summary>
	float Wait_Time;

	/// <summary> 알파 값 </summary>
	float alpha_Fade;

	/// <summary> 타이밍 설정용 </summary>
	float Bgm_Setting = 1.42f;


	/// <summary> 연속적으로 터치방지 </summary>
	bool Tuoch_On;
	string Touch_Next_Case;


	/// <summary>  한 이미지 페이지당  출력 시간 </summary>
	float Image_View_Time = 4;
	bool ScrollImageOn;

	/// <summary> Switch 카운터 </summary>
	string ScrollImageCase;


	/// <summary> 스크롤 이미지 </summary>
	Texture Scroll_Image_Texture;

	float width_Imagesize;
	float height_Imagesize;

	float Scroll_Tiling_Y;
	float Scroll_Tiling_YP;
	float Screen_W;
	float Screen_H;


	float Illust_FadeOut;

	int PrologueIllust;


	/// <summary> 이펙트 재생 여부 </summary>
	bool NextPage;
	string NextPage_String;

	float Page_Wait = 0.5f;
	float String_Wait = 1.5f;
	float alpha_FadeOut;
	bool BlackScreen;
	bool GoNext;

	/// <summary> 숫자 카운팅 </summary>
	int Prologue_i;

	/// <summary> 타이핑 대기시간 </summary>
	float TextTyping_Wait;

	float delayCount;
	float delayCountNext;
	float delayCountFrom;

	/// <summary> 타이틀로 돌아가기 </summary>
	float alpha_Title;

	/// <summary> 자동으로 넘어가기 진행 </summary>
	bool AutoWaitStart;

	/// <summary> 자동으로 넘어가기 대기시간 </summary>
	float AutoWaitStart_Wait;

	/// <summary> 자동으로 넘어가기 넘어간 뒤  자동으로 넘어가기 대사 입력시 다음대사까지 대기시간 </summary>
	float Auto_Wait;

	Text Dummy_Text;

	void Awake()
	{

		// Keeps Update from calling Scene_Play before Start has set the first state.
		Scene_Play_On = false;
		Fade_Image_String = null;
	}

	void Start()
	{

		Tuoch_On = false;

		Scroll_Image.SetActive(false);

		Screen_W = Screen.width;
		Screen_H = Screen.height;

		/// <summary> BGM 볼륨 세팅 0 ~ 200 </summary>
		StaticDataSheet.SoundVolume = "50";

		/// <summary> 다음 변수에 다음 글 대입 </summary>
		NextText_String = null;

		NextText = false;
		/// <summary> 스위치 카운트 </summary>
		Button_Count = 0;
		Next_Text_Num = 1063;

		NextPage = false;


		StaticData.Illust_Path = "Illust/Illust_90";
		IllustTexture = (Sprite)Resources.Load(StaticData.Illust_Path, typeof(Sprite));


		// Outside 48_Scene, touch is on from the start and leaves for the title at once. In
		// 48_Scene, touch is on only while a line is typing.
		if (SceneManager.GetActiveScene().name == "48_Scene")
		{
			NextStage = "49_Scene";
		}
		else
		{

			NextStage = "Title_Album_SONG";
			Tuoch_On = true;
		}


		StaticDataSheet.CameraTouch = false;
		PageLoading = false;

		StaticSystemFunction.GameNextStage_alpha_Title = 0;
		StaticSystemFunction.GameNextStage_On = false;
		Prologue_Page = "Prologue_Page_0";
		StaticSystemFunction.TouchClipSound = false;

		Illust_FadeOut = 1;


		/// <summary> 타이핑 대사출력 클리어 </summary>

		for (Text_i = 0; Text_i < Solo_Text.Length; Text_i++)
		{
			Solo_Text[Text_i].text = null;
			Solo_Text[Text_i].enabled = true;
			// The maximum font size scales with screen height against StaticData.Text_Size_Scrren;
			// a screen twice that height gets 60.
			Solo_Text[Text_i].resizeTextMaxSize = (int)(30 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		}


		// Hold after a typed line finishes before the next case runs: 0.5 s.
		Auto_Wait = Page_Wait;


		/// <summary> 현재장면  </summary>
		Scene_Play_Now = "Start";
		Scene_Play_On = true;

	}

	void Scene_Play()
	{
		switch (Scene_Play_Now)
		{
			/// <summary> 대기 </summary>
			case "Wait":
				// Wait_Time is an absolute Time.time. A hold that works out below zero (see
				// Case_28) therefore passes on the next frame.
				if (Time.time >= Wait_Time)
				{
					Scene_Play_Now = Scene_Play_Wait_Next;
				}
				break;

			/// <summary> 페이드 인 설정  </summary>
			case "Fade_In":
				// Fades run at 0.7 alpha per second, about 1.43 s in full, so the next case starts
				// after 1.4 s while alpha is near 0.98.
				alpha_Fade = 0;
				Fade_Image_String = "In";

				/// <summary> 텍스트 진행전에 페이드 인 준비  </summary>
				Wait_Time = Time.time + 1.4f;
				Scene_Play_Now = "Wait";
				Scene_Play_Wait_Next = Scene_Play_Fade_Next;
				break;

			/// <summary> 페이드 아웃 설정 </summary>
			case "Fade_Out":
				alpha_Fade = 0;
				Fade_Image_String = "Out";

				/// <summary> 텍스트 진행전에 페이드 아웃 준비  </summary>
				Wait_Time = Time.time + 1.4f;
				Scene_Play_Now = "Wait";
				Scene_Play_Wait_Next = Scene_Play_Fade_Next;
				break;

			/// <summary> 사건의 시작  </summary>
			case "Start":

				///<summary> 일러스트 시작 </summary>
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_11", typeof(Sprite));
				/// <summary> 일러스트 이미지 대입 </summary>
				Fade_Image.color = new Color(0, 0, 0, 1);
				Scene_48_Text[0].SetActive(true);
				Scene_48_Text[1].SetActive(true);
				Scene_48_Text[2].SetActive(true);

				// Fade_Image starts fully black, so the first Fade_In reveals the art from black.
				Scene_Play_Fade_Next = "Case_0";
				Scene_Play_Now = "Fade_In";

				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_0":
				// Holds are counted from the Fade_In start plus 1.4 s; this page stays 3.5 s
				// before fading out.
				Wait_Time = Time.time + (3.5f);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_13";
				Scene_Play_Now = "Wait";
				break;

			/// <summary> 일러스트 진행  :: 일러스트 변경 </summary>
			case "Image_13":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_13", typeof(Sprite));
				Scene_48_Text[0].SetActive(false);
				Scene_48_Text[1].SetActive(false);
				Scene_48_Text[2].SetActive(false);
				StaticFunction.BGMSound(2, null);
				Scene_Play_Fade_Next = "Case_1";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_1":
				Wait_Time = Time.time + (3.5f + 1);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_14";
				Scene_Play_Now = "Wait";
				break;
			case "Image_14":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_14", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_2";
				Scene_Play_Now = "Fade_In";

				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_2":
				Wait_Time = Time.time + (3.5f + 1);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_15";
				Scene_Play_Now = "Wait";
				break;

			case "Image_15":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_15", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_3";
				Scene_Play_Now = "Fade_In";

				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_3":
				Wait_Time = Time.time + (3.5f + 1);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_16";
				Scene_Play_Now = "Wait";
				break;

			case "Image_16":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_16", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_4";
				Scene_Play_Now = "Fade_In";
				break;

			case "Case_4":
				Wait_Time = Time.time + (3.5f + 0.5f);
				// Routed through BGM_Stop so StaticData.BGM_SoundOff is set as this fade-out
				// begins.
				Scene_Play_Wait_Next = "BGM_Stop";
				Scene_Play_Now = "Wait";
				break;

			/// <summary>  BGM Off </summary>
			case "BGM_Stop":
				StaticData.BGM_SoundOff = true;
				Scene_Play_Fade_Next = "Image_17";
				Scene_Play_Now = "Fade_Out";
				break;

			case "Image_17":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_17", typeof(Sprite));
				StaticFunction.BGMSound(29, null);
				Scene_48_Text[3].SetActive(true);
				// Image_17 has no Fade_In. Fade_Image stays fully black for 6 s while
				// Scene_48_Text[3] is active, and then Case_4.5 fades in.
				Wait_Time = Time.time + (6);
				Scene_Play_Wait_Next = "Case_4.5";
				Scene_Play_Now = "Wait";
				break;

			case "Case_4.5":
				Scene_Play_Fade_Next = "Case_5";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_5":
				// Bgm_Setting (1.42 s) is taken off most holds. Here 7.7 - 1.42 = 6.28 s, so the
				// page lasts about 1.4 + 6.28 + 1.4 ≈ 9.1 s from fade-in start to the next art
				// swap.
				Wait_Time = Time.time + (7.7f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_18";
				Scene_Play_Now = "Wait";
				break;

			case "Image_18":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_18", typeof(Sprite));
				Scene_48_Text[3].SetActive(false);
				// Each text object is switched on with its page and off with the next, so
				// Scene_48_Text needs at least 16 entries (indices 0 to 15).
				Scene_48_Text[4].SetActive(true);
				Scene_Play_Fade_Next = "Case_6";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_6":
				Wait_Time = Time.time + (7.9f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_19";
				Scene_Play_Now = "Wait";
				break;

			case "Image_19":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_19", typeof(Sprite));
				Scene_48_Text[4].SetActive(false);
				Scene_48_Text[5].SetActive(true);
				Scene_Play_Fade_Next = "Case_7";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_7":
				Wait_Time = Time.time + (7.9f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_20";
				Scene_Play_Now = "Wait";
				break;

			case "Image_20":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_20", typeof(Sprite));
				Scene_48_Text[5].SetActive(false);
				Scene_48_Text[6].SetActive(true);
				Scene_Play_Fade_Next = "Case_8";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_8":
				Wait_Time = Time.time + (7.9f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_21";
				Scene_Play_Now = "Wait";
				break;

			case "Image_21":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_21", typeof(Sprite));
				Scene_48_Text[6].SetActive(false);
				Scene_48_Text[7].SetActive(true);
				Scene_Play_Fade_Next = "Case_9";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_9":
				Wait_Time = Time.time + (7.8f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_22";
				Scene_Play_Now = "Wait";
				break;

			case "Image_22":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_22", typeof(Sprite));
				Scene_48_Text[7].SetActive(false);
				Scene_48_Text[8].SetActive(true);
				Scene_Play_Fade_Next = "Case_10";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_10":
				Wait_Time = Time.time + (7.8f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_23";
				Scene_Play_Now = "Wait";
				break;

			case "Image_23":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_23", typeof(Sprite));
				Scene_48_Text[8].SetActive(false);
				Scene_48_Text[9].SetActive(true);
				Scene_Play_Fade_Next = "Case_11";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_11":
				Wait_Time = Time.time + (7.8f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_24";
				Scene_Play_Now = "Wait";
				break;

			case "Image_24":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_24", typeof(Sprite));
				Scene_48_Text[9].SetActive(false);
				Scene_48_Text[10].SetActive(true);
				Scene_Play_Fade_Next = "Case_12";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_12":
				Wait_Time = Time.time + (7.7f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_25";
				Scene_Play_Now = "Wait";
				break;

			case "Image_25":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_25", typeof(Sprite));
				Scene_48_Text[10].SetActive(false);
				Scene_48_Text[11].SetActive(true);
				Scene_Play_Fade_Next = "Case_13";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_13":
				Wait_Time = Time.time + (7.7f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_26";
				Scene_Play_Now = "Wait";
				break;

			case "Image_26":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_26", typeof(Sprite));
				Scene_48_Text[11].SetActive(false);
				Scene_48_Text[12].SetActive(true);
				Scene_Play_Fade_Next = "Case_14";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_14":
				Wait_Time = Time.time + (7.6f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_27";
				Scene_Play_Now = "Wait";
				break;

			case "Image_27":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_27", typeof(Sprite));
				Scene_48_Text[12].SetActive(false);
				Scene_48_Text[13].SetActive(true);
				Scene_Play_Fade_Next = "Case_15";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_15":
				Wait_Time = Time.time + (7.5f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_28";
				Scene_Play_Now = "Wait";
				break;

			case "Image_28":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_28", typeof(Sprite));
				Scene_48_Text[13].SetActive(false);
				Scene_Play_Fade_Next = "Case_16";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary>   페이드인 * 0.5 </summary>
			case "Case_16":
				// Unlike its neighbours, this hold does not subtract Bgm_Setting.
				Wait_Time = Time.time + (7.5f);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_29";
				Scene_Play_Now = "Wait";
				break;

			case "Image_29":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_29", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_17";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_17":
				Wait_Time = Time.time + (7f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_30";
				Scene_Play_Now = "Wait";
				break;

			case "Image_30":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_30", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_18";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_18":
				Wait_Time = Time.time + (7f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_31";
				Scene_Play_Now = "Wait";
				break;

			case "Image_31":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_31", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_19";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_19":
				Wait_Time = Time.time + (7f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_32";
				Scene_Play_Now = "Wait";
				break;

			case "Image_32":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_32", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_20";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_20":
				Wait_Time = Time.time + (7f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_33";
				Scene_Play_Now = "Wait";
				break;

			case "Image_33":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_33", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_21";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_21":
				Wait_Time = Time.time + (10.4f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_34";
				Scene_Play_Now = "Wait";
				break;

			case "Image_34":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_34", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_22";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_22":
				Wait_Time = Time.time + (10.7f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_35";
				Scene_Play_Now = "Wait";
				break;

			case "Image_35":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_35", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_23";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_23":
				Wait_Time = Time.time + (6f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_36";
				Scene_Play_Now = "Wait";
				break;

			case "Image_36":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_36", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_24";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_24":
				Wait_Time = Time.time + (5 - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_37";
				Scene_Play_Now = "Wait";
				break;

			case "Image_37":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_37", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_25";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_25":
				Wait_Time = Time.time + (5f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_38";
				Scene_Play_Now = "Wait";
				break;

			case "Image_38":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_38", typeof(Sprite));
				Scene_Play_Fade_Next = "Case_26";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_26":
				Wait_Time = Time.time + (4.5f - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_39_Scroll";
				Scene_Play_Now = "Wait";
				break;

			case "Image_39_Scroll":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_11", typeof(Sprite));
				Scroll_Image.GetComponent<Image>().sprite = (Sprite)Resources.Load("Illust/Illust_39", typeof(Sprite));
				Scroll_Image_Texture = (Texture)Resources.Load("Illust/Illust_39", typeof(Texture));
				width_Imagesize = Scroll_Image_Texture.width;
				height_Imagesize = Scroll_Image_Texture.height;
				// The fraction of the texture height that shows when the texture is fitted to
				// screen width. For a 1920x1080 screen and a 1000x4000 image: 1080/1920 * 0.25 ≈
				// 0.14. Screen_W and Screen_H are read only once, in Start.
				Scroll_Tiling_Y = (Screen_H) / (Screen_W) * (width_Imagesize / height_Imagesize);
				/// <summary> 특정 수치만큼 텍스쳐 늘리기 </summary>
				Scroll_Image.GetComponent<Image>().material.mainTextureScale = new Vector2(1, Scroll_Tiling_Y);
				/// <summary> 지정 : x축 , y축 특정한 수치만큼 텍스쳐 이동하기 </summary>
				Scroll_Image.GetComponent<Image>().material.mainTextureOffset = new Vector2(0, 0);
				Scroll_Image.SetActive(true);
				Scroll_Tiling_YP = 0;
				Scene_Play_Fade_Next = "Case_27";
				Scene_Play_Now = "Fade_In";
				break;

			case "Case_27":
				// Scrolls 0.05 of the texture height per second, independent of frame rate. With a
				// tiling of 0.14, reaching 1 - 0.14 takes about 17 s. If Scroll_Tiling_Y is 1 or
				// more, the test passes on the first frame.
				Scroll_Tiling_YP += 0.05f * Time.deltaTime;
				Scroll_Image.GetComponent<Image>().material.mainTextureOffset = new Vector2(0, Scroll_Tiling_YP);

				if (Scroll_Tiling_YP >= 1 - Scroll_Tiling_Y)
				{
					Scene_Play_Now = "Case_28";
				}
				break;

			case "Case_28":
				// 1 - 1.42 is negative, so this hold is already over and Fade_Out starts on the
				// next frame.
				Wait_Time = Time.time + (1 - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_40";
				Scene_Play_Now = "Wait";
				break;

			case "Image_40":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_40", typeof(Sprite));
				Scroll_Image.SetActive(false);
				Scene_48_Text[14].SetActive(true);
				Scene_Play_Fade_Next = "Case_29";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_29":
				Wait_Time = Time.time + (4 - Bgm_Setting);
				Scene_Play_Wait_Next = "Fade_Out";
				Scene_Play_Fade_Next = "Image_41";
				Scene_Play_Now = "Wait";
				break;

			case "Image_41":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_41", typeof(Sprite));
				Scene_48_Text[14].SetActive(false);
				Scene_48_Text[15].SetActive(true);
				Scene_Play_Fade_Next = "Case_30";
				Scene_Play_Now = "Fade_In";
				break;
			///<summary>   페이드인 * 0.5 </summary>
			case "Case_30":
				Wait_Time = Time.time + (7 - Bgm_Setting);
				// Goes to Case_31 without a fade so BGM_SoundOff is set just before Fade_Out, as
				// in BGM_Stop.
				Scene_Play_Wait_Next = "Case_31";
				Scene_Play_Now = "Wait";
				break;

			/// <summary>  BGM Off </summary>
			case "Case_31":
				StaticData.BGM_SoundOff = true;
				Scene_Play_Fade_Next = "Image_42";
				Scene_Play_Now = "Fade_Out";
				break;

			case "Image_42":
				Illust_Image.sprite = (Sprite)Resources.Load("Illust/Illust_42", typeof(Sprite));
				Scene_48_Text[15].SetActive(false);
				Scene_Play_Fade_Next = "Case_32";
				Scene_Play_Now = "Fade_In";
				break;

			///<summary> 마지막 텍스트 진행 전 BGM ON </summary>
			case "Case_32":
				Scene_Play_Now = null;
				StaticFunction.BGMSound(7, null);
				Text_Play(1113, PrologueTextSpeed, "Case_Text_Play_0", 0);
				break;

			/// <summary> 텍스트진행  ::  타이핑 진행 </summary>
			case "Case_Text_Play_0":
				// Runs every frame until the line is fully shown; its argument becomes the case
				// after the Auto_Wait hold.
				TextTyping("Case_33");
				break;

			/// <summary> 텍스트 다음 진행  :::  페이드인  재설정  wait 페이드 인 진행</summary>
			case "Case_33":
				Scene_Play_Now = null;
				Text_Play(1114, PrologueTextSpeed, "Case_Text_Play_1", 1);
				break;

			/// <summary> 텍스트진행  ::  타이핑 진행 </summary>
			case "Case_Text_Play_1":
				TextTyping("Case_34");
				break;

			/// <summary> 텍스트 다음 진행  :::  페이드인  재설정  wait 페이드 인 진행</summary>
			case "Case_34":
				Scene_Play_Now = null;
				Text_Play(1115, PrologueTextSpeed, "Case_Text_Play_2", 2);
				break;

			/// <summary> 텍스트진행  ::  타이핑 진행 </summary>
			case "Case_Text_Play_2":
				TextTyping("Case_35");
				break;

			/// <summary> 텍스트 다음 진행  :::  페이드인  재설정  wait 페이드 인 진행</summary>
			case "Case_35":
				Scene_Play_Now = null;
				Text_Play(1116, PrologueTextSpeed, "Case_Text_Play_3", 3);
				break;

			/// <summary> 텍스트진행  ::  타이핑 진행 </summary>
			case "Case_Text_Play_3":
				TextTyping("Case_36");
				break;

			/// <summary> 텍스트 다음 진행  :::  페이드인  재설정  wait 페이드 인 진행</summary>
			case "Case_36":
				Text_Play(1117, PrologueTextSpeed, "Case_Text_Play_4", 4);
				break;

			/// <summary> 텍스트진행  ::  타이핑 진행 </summary>
			case "Case_Text_Play_4":
				TextTyping("Case_37");
				break;

			/// <summary> 텍스트 다음 진행  :::  페이드인  재설정  wait 페이드 인 진행</summary>
			case "Case_37":
				Scene_Play_Now = null;
				Text_Play(1118, PrologueTextSpeed, "Case_Text_Play_5", 5);
				break;

			/// <summary> 텍스트진행  ::  타이핑 진행 </summary>
			case "Case_Text_Play_5":
				TextTyping("Case_38");
				break;

			/// <summary> 텍스트 다음 진행  :::  페이드인  재설정  wait 페이드 인 진행</summary>
			case "Case_38":
				Scene_Play_Now = null;
				Text_Play(1119, PrologueTextSpeed, "Case_Text_Play_6", 6);
				break;

			/// <summary> 텍스트진행  ::  타이핑 진행 </summary>
			case "Case_Text_Play_6":
				// The last line passes Fade_Out, which TextTyping and Touch_Button treat as the
				// end: a 2.5 s hold, a fade out, then TypingEnd and NextStage.
				TextTyping("Fade_Out");
				break;

			/// <summary>  대사진행  ::  타이핑 완료 </summary>
			case "TypingEnd":
				Scene_Play_Now = "NextStage";
				break;

			/// <summary> 다음 스테이지 연결 </summary>
			case "NextStage":
				Resources.UnloadUnusedAssets();

				// From 48_Scene this goes to 49_Scene; from any other scene it returns to 00_Title
				// with Title_ALBUM_SONG set.
				if (NextStage == "49_Scene")
				{
					SceneManager.LoadScene(NextStage);
				}
				else
				{
					StaticData.Title_ALBUM_SONG = true;
					SceneManager.LoadScene("00_Title");
				}
				break;


		}
		print(Scene_Play_Now);
	}



	/// <summary>
	/// Loads one line and resets the typing counters. Scene_Play_Now is set last, so the typing
	/// case runs from the next frame. The string must not be null because its Length is read; an
	/// empty string completes on the first TextTyping call.
	/// </summary>
	void Text_Play(int PrologueTextNum, float TextWait, String Next_Case, int SoloTextNum)
	{


		TextTyping_Wait = TextWait;
		PrologueTextOn = false;

		/// <summary> 가져온 배열을 대사에 대입</summary>
		Prologue_TextString = StaticData.TalkStringArray[PrologueTextNum];

		/// <summary> 대사 총 숫자  </summary>
		Prologue_Textlength = Prologue_TextString.Length;

		/// <summary> 숫자 카운팅  </summary>
		Prologue_i = 0;

		PrologueTextFullDisplay = false;


		/// <summary> 딜레이 카운팅은 0부터 시작 </summary>
		delayCountFrom = delayCount;

		/// <summary> 텍스트 진행 속도 조절 </summary>
		delayCountNext = delayCount + TextWait;



		/// <summary> 문구 재설정 </summary>
		Story_Text = Solo_Text[SoloTextNum];
		Scene_Play_Now = Next_Case;
	}
	public void Touch_Button()
	{
		// Cleared at once so one touch acts only once. TextTyping sets it again each frame while
		// the line is still typing, so after a skip no further touch is taken for this line.
		if (Tuoch_On == true)
		{
			Tuoch_On = false;

			if (NextStage == "49_Scene")
			{
				// Mirrors the completion branch in TextTyping, so keep both in step. Story_Text is
				// set here, since in 48_Scene Tuoch_On only becomes true after Text_Play has
				// assigned it.
				PrologueTextFullDisplay = true;
				Prologue_i = Prologue_Textlength;
				Prologue_TextStringTo = Prologue_TextString;
				Story_Text.text = Prologue_TextStringTo;
				Dummy_Text = Story_Text;


				/// <summary> 대기시간 다음 단계까지 대기시간 Auto_Wait </summary>
				Scene_Play_Wait_Next = Touch_Next_Case;
				if (Touch_Next_Case == "Fade_Out")
				{
					Scene_Play_Fade_Next = "TypingEnd";
					Wait_Time = Time.time + 2.5f;
				}
				else
				Wait_Time = Time.time + Auto_Wait;
				Scene_Play_Now = "Wait";
			}
			else
			{

				StaticData.Title_ALBUM_SONG = true;
				SceneManager.LoadScene("00_Title");
			}

		}
	}

	/// <summary> 문구 타이핑 후 케이스 이동</summary>
	public void TextTyping(string Next_Case)
	{
		print("TextTyping");
		print(PrologueTextFullDisplay);
		print(Prologue_TextString);
		print(Prologue_i);
		print(Prologue_TextStringTo);
		print(delayCountNext);
		print(delayCountFrom);
		/// <summary> 시간 카운트 </summary>
		delayCountFrom += delayCount;
		Touch_Next_Case = Next_Case;

		if (PrologueTextFullDisplay == false)
		{
			Tuoch_On = true;
			// Prologue_i never exceeds Prologue_Textlength, because the increment below is skipped
			// once they match.
			Prologue_TextStringTo = Prologue_TextString.Substring(0, Prologue_i);
			Story_Text.text = Prologue_TextStringTo;

			/// <summary> 배틀로그 마지막 칸  또는 마지막 숫자도되면 즉시 출력 ( Prologue_Textlength : 문구의 총합 ) </summary>
			if (Prologue_i == Prologue_Textlength)
			{
				/// <summary> 마지막 텍스트 Dummy저장하기 </summary>
				Dummy_Text = Story_Text;

				PrologueTextFullDisplay = true;

				/// <summary> 대기시간 다음 단계까지 대기시간 Auto_Wait </summary>
				Scene_Play_Wait_Next = Next_Case;
				// Fade_Out marks the last line: it gets a longer 2.5 s hold, and
				// Scene_Play_Fade_Next is set so the fade ends in TypingEnd.
				if (Next_Case == "Fade_Out")
				{
					Scene_Play_Fade_Next = "TypingEnd";
					Wait_Time = Time.time + 2.5f;
				}
				else
				Wait_Time = Time.time + Auto_Wait;
				Scene_Play_Now = "Wait";
			}

			/// <summary> 시간 카운트 delayCountNext 다음 변수의 숫자가 높아지면 문구 재출력  </summary>
			else if (delayCountNext <= delayCountFrom )
			{
				// Shows at most one character per frame, about every 0.12 s. A 30-character line
				// takes about 3.6 s plus the hold. The count restarts from this frame's delta, so
				// leftover time is dropped.
				Prologue_i++;
				delayCountFrom = delayCount;
				delayCountNext = delayCountFrom + TextTyping_Wait;
			}
		}

	}


	/// <summary>
	/// Scene_Play runs before the fade step, so a case that starts a fade sees it advance in the
	/// same frame.
	/// </summary>
	void Update()
	{

		/// <summary> 시간 카운트 </summary>
		delayCount = Time.deltaTime;

		/// <summary> Case 재생</summary>
		if (Scene_Play_On == true)
		Scene_Play();



		/// <summary> 페이드인 </summary>
		if (Fade_Image_String == "In")
		{
			// At 0.7 per second, a fade from 0 to 1 takes about 1.43 s. alpha_Fade returns to 0
			// when done, so the next fade starts from zero.
			alpha_Fade = alpha_Fade + 0.7f * Time.deltaTime;
			alpha_Fade = Mathf.Clamp01(alpha_Fade);
			Fade_Image.GetComponent<Image>().color = new Color(0, 0, 0, 1 - alpha_Fade);
			if (alpha_Fade >= 1)
			{
				Fade_Image_String = null;
				alpha_Fade = 0;
			}
		}
		else if (Fade_Image_String == "Out")
		{
			alpha_Fade = alpha_Fade + 0.7f * Time.deltaTime;
			alpha_Fade = Mathf.Clamp01(alpha_Fade);
			Fade_Image.GetComponent<Image>().color = new Color(0, 0, 0, alpha_Fade);
			if (alpha_Fade >= 1)
			{
				Fade_Image_String = null;
				alpha_Fade = 0;
				// Only the final fade-out, flagged by TypingEnd, silences the BGM and blanks every
				// typed line.
				if (Scene_Play_Fade_Next == "TypingEnd")
				{
					StaticData.BGM_SoundOff = true;

					/// <summary> 타이핑 대사출력 클리어 </summary>
					for (Text_i = 0; Text_i < Solo_Text.Length; Text_i++)
					{
						Solo_Text[Text_i].text = null;
					}
				}
			}
		}

		/// <summary> 타이핑 진행 중에 안보이게  끊지 못하게</summary>
		if (PrologueTextOn == true)
		{
			Story_Text.text = Prologue_TextStringTo;
			Story_Text.color = new Color(1, 1, 1, 1);
			if (Dummy_Text)
				Dummy_Text.color = new Color(1, 1, 1, 1);
		}
	}



	void OnGUI()
	{

		if (GoNext == true)
		{
			StaticData.BGM_SoundOff = true;
			alpha_FadeOut = alpha_FadeOut + 0.7f * Time.deltaTime;
			alpha_FadeOut = Mathf.Clamp01(alpha_FadeOut);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha_FadeOut);
			GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
			/// <summary> 페이드 아웃 끝</summary>
			if (alpha_FadeOut >= 1)
			{
				BlackScreen = true;
				StaticData.IllustTexture = null;
				Wait_N_GoNext();
			}
		}

	}



	/// <summary> 대기 시간 </summary>
	public void Wait_N_GoNext()
	{
		Resources.UnloadUnusedAssets();
		SceneManager.LoadScene(NextStage);
	}
}

/*
 * Reads a scene's comma-separated data sheet into a grid and carries out some of its rows,
 * alongside the scene manager's shared fields. SceneDataLoad turns Scene_Data into SceneArray with
 * eight cells per row. NowSceneData points at the row being played, and Emotion, wait and
 * CreatEvent move it on and set PlayEvent back to true once their row is done. Start creates the
 * inventory and talk canvases before handing Unity its coroutine enumerator. SkipNextStage takes
 * the sheet's first cell as the jump target, and LevelUpCalculation recomputes a hero's level from
 * experience and mirrors it into GameManager.StageHeroArray.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

// 씬 매니저의 변수 선언, Start 코루틴, 씬 데이터 로드와 그 밖의 함수 (SceneManager_Loop 참고)
public partial class Game_SceneManager : MonoBehaviour
{
	public TextAsset Scene_Data; // 씬마다 인스펙터에서 지정하는 씬 데이터 시트

	[NonSerialized]public static string NextStage = null;
	[NonSerialized]public static bool TalkOn = false; // 일반 대화
	[NonSerialized]public static bool PageLoading = false; // 로딩화면 나타내게 하는 bool
	[NonSerialized]public static bool MainScriptOn;
	[NonSerialized]public static int LoopScriptMax = 3; // 루프 스크립트 0, 1, 2
	/// <summary>
	/// Sized from LoopScriptMax once, when the static fields are initialized, so changing
	/// LoopScriptMax afterwards does not resize this array.
	/// </summary>
	[NonSerialized]public static bool[] LoopScript = new bool[LoopScriptMax];
	private int LoopScript_i;

	private int TalkFace_SearchNum;
	private Sprite TalkFace;
	private string TextureName;
	[NonSerialized]public static string Scene_Talk_BG_On;
	[NonSerialized]public static GameObject Scene_Talk_Object;
	[NonSerialized]public static GameObject InventoryObject;
	private string[] S_TalkCursorDummyArray;
	private Baloon_Talk Baloon_Talk_StateScript;

	private string SceneDataLoad1;
	private string SceneDataLoad2;
	private string SceneDataLoad3;
	private string SceneDataLoad4;
	private string[] SceneDataLoad5;

	private int SceneDataLoad_i;
	private int SceneDataLoad_j;
	private int SceneArrayCount;
	private int SceneArrayMaxLength;
	private int SceneArrayMax;
	/// <summary>
	/// Cells per row of the scene sheet. SceneDataLoad regroups its flat token list in blocks of
	/// this size rather than by line, so a row with a missing or extra field shifts every row after
	/// it.
	/// </summary>
	private int MaxSceneArrayCount = 8; // 씬 데이터 값의 갯수 지정

	/// <summary>
	/// One row per sheet row and one column per cell. It is static, so the last loaded sheet stays
	/// readable by other scripts until SceneDataLoad replaces it.
	/// </summary>
	[NonSerialized]public static string[,] SceneArray; // 텍스트 전체 대화 내용만큼 배열 갯수 늘림
	/// <summary>
	/// Current row of SceneArray. Emotion and wait move it forward by one, and CreatEvent does so
	/// only when it was handed this same row.
	/// </summary>
	[NonSerialized]public static int NowSceneData = 0; // 입력해야될 현재 텍스트 지정

	private int SceneCreat_i;
	private int SceneCreat_x;
	private int tileMaxX;
	private int tileMaxY;
	private int Scene_Hero_i;
	private int Scene_Hero_j;

	private string Skip_NextStageDummy;
	[NonSerialized]public static string Skip_NextStage;
	[NonSerialized]public static bool Skip_NextStage_On;

	/// <summary>
	/// Slots are chosen by column 1 of event rows, so the array has to be allocated with enough
	/// slots before CreatEvent writes into it.
	/// </summary>
	private GameObject[] S_Event; // 엑셀에서 이벤트 오브젝트 생성숫자 받아오는 스트링에 담아주는 곳
	private GameObject[] S_TouchMoveObject;
	private GameObject[] S_TouchShopObject;
	private TouchLoadScene TouchLoadObjectscript;
	private TouchShop TouchShopObjectscript;
	private string[] CreatTouchMoveSceneDummy;
	[NonSerialized]public static GameObject S_CameraObject;
	private SceneCamera_Object S_CameraObjectScript;

	private CharacterState CharacterStateScript;
	private CharacterEmotion EmotionScript;
	[NonSerialized]public static float LateUpdate_CameraCenterX;
	[NonSerialized]public static float LateUpdate_CameraCenterY;

	private int MoveCharacterCount = 0;
	private bool MoveArrayFirstCount = false;
	private int MoveAniCount_i = 0;

	[NonSerialized]public static bool PlayEvent = true;
	/// <summary>
	/// True while wait is still counting; wait clears it in the same step that advances
	/// NowSceneData.
	/// </summary>
	[NonSerialized]public static bool MoveWait = false;
	[NonSerialized]public static bool BlackScreen;
	[NonSerialized]public static int Select_Hero;
	[NonSerialized]public static bool SceneNextPlay;

	private int S_CharacterArrayCount = 0;
	private int S_EventArrayCount = 0;
	private int S_FullImageViewCount = 0;
	private int S_TouchMoveCount;
	private int S_TouchShopCount;

	private string FileLoadSecenBGM;
	private string FileLoadSecenBGM_FadeIn;
	private string FileLoadSecenBGS;
	private string LoadFileDummy;
	private int File_x;
	private int File_y;
	private float File_Load_CameraX;
	private float File_Load_CameraY;
	private string[] Save_StageHeroArray;
	private string[] Save_StageItemArray;
	private string[] Save_StageHeroArray_D;
	private string[] Save_StageItemArray_D;
	private float LoadgoWait;

	private int LevelUpCal_i;
	private int LevelUp_i;
	private int LevelUpHeroExpCheck;
	private int LevelUpHeroLevelCheck;
	[NonSerialized]public static int[,] HeroConditionNum;
	private string Hero_Party_Dummy;
	private int Hero_Party_i;
	private bool HidenTitle;

	[NonSerialized]public static string S_Village_Menu_Now;
	[NonSerialized]public static string EventSmithMenu_OnBackup;
	[NonSerialized]public static bool CameraTouch_Backup;
	[NonSerialized]public static bool S_NextScene_Switch_On;

	private float Now_Wait_Time;
	private bool Script_wait;
	private float S_Wait_Time;
	/// <summary>
	/// Start time that wait measures against. It has to be set before the first wait call of a row.
	/// </summary>
	private float S_Wait_Start;

	private int EmotionCount = 0;
	/// <summary>
	/// Number appended to the emotion texture path. Because it is a field, it keeps the previous
	/// choice when Emotion gets a name that no case matches.
	/// </summary>
	private string EmotionPrefabSelect;
	private GameObject EmotionObject;

	private EventState EventStateScript;
	private string[] S_EventDummyArray;
	private GameObject S_EventObject;

	private float H_Positon;
	private int W_Positon;
	private int W_Size;
	private Texture2D ScrollImageTexture; // 스크롤 이미지를 보여주기 위한 텍스쳐
	private Material ScrollFade_mat;

	private float StartTime;
	private float NowTime;
	private Color LightColor;
	private Color ChangeLightColor;
	private float ChangeLightColorRed;
	private float ChangeLightColorGreen;
	private float ChangeLightColorBlue;
	private float ChangeLightColorWhite;
	private string[] LightColorChange;
	private float LightStrength;
	private int LightPM = 0;
	private bool LightChangeOn = false;
	private float NowLightChaging;
	private float LightChageTime;
	private string LightChageTimeWait;

	private bool CameraMoveOn;
	private float CameraMove_Targetx;
	private float CameraMove_Targety;
	private string CameraMove_EndWait;

	private int Scene_Illust_j;
	private Texture2D[] Scene_FullIllust_BlackBackGround;
	private string[] Scene_FullIllust_BlackBackGround_String;
	private Texture2D[] Scene_IllustTexture;
	private float[] Scene_FullIllust_Alpha;
	private float[] Scene_FullIllust_Alpha_Speed;
	private bool[] Scene_FullIllust_FIT;
	private Rect[] Scene_FullIllustRect;
	private string[] Scene_FullIllust_Action;
	private GameObject[] Scene_FullIllust_Object;
	private GameObject[] Scene_FullIllustBG_Object;
	private int SceneImageCount;
	private string S_FullImageView_Alpha;
	[NonSerialized]public static bool Sprite_IllustOn;

	[NonSerialized]public static bool Action_Image_On;
	private int Action_Image_Num;
	private string Action_Image_AlphaAction;
	private string Action_Image_End;
	private float FullImage_Action_alpha_Fade;

	[NonSerialized]public static bool StartFadeIn = false;
	private bool DummyStartFadeIn = false;
	[NonSerialized]public static bool StartFadeOut = false;
	[NonSerialized]public static float alpha_FadeIn;
	[NonSerialized]public static float alpha_FadeOut;

	[NonSerialized]public static bool ScrollImageOn = false;
	private bool ScrollImageDummyOn = false;
	[NonSerialized]public static string ScrollImageCase;
	[NonSerialized]public static float Scroll_Plus;

	[NonSerialized]public static string FadeImage;

	private bool S_Flash_On;
	private bool S_Flash_On_Wait;
	private float S_Flash_WaitSec;
	private float Flash_alpha;
	private int Flash_Revers;
	private Texture2D FlashTexture;

	private int WalkClipSound_i;
	private int WalkClipSound_j;

	[NonSerialized]public static string Typing_TextString;
	[NonSerialized]public static bool Typing_TextOn; // 타이핑 텍스트가 나타나고 있는지 판단
	[NonSerialized]public static bool Text_EndClickIcon = false;
	[NonSerialized]public static string Text_EndClick_Sound;
	[NonSerialized]public static string Typing_TextStringTo;
	[NonSerialized]public static int Typing_Text_i;
	private int NowTypingText;
	private bool NowTextTypingView;

	private string[] Text_Play_ArrayDummy;
	[NonSerialized]public static string[] Text_Play_DummyView;
	private string[] Text_Play_DummyViewFont;
	private string[] Text_Play_DummyViewFontDummy;
	private int Text_Play_DummyViewCountMax;
	[NonSerialized]public static int Text_Play_DummyViewCount;
	private string Text_Play_ColorStyle;
	private string Text_Play_FontSize;
	private string Text_Play_AlignmentTo;
	private int Text_Play_X;
	private bool Text_Play_Reset;
	private float Text_Play_delay;
	private float delayCount;
	private float delayCountFrom;
	private float delayCountNext;

	private int DrawTextMax;
	private int DrawText_i;
	private string[] DTextString;
	private string[] DTextView;
	private string[] DTextViewDummy;
	private string[] DTextFont;
	private Rect[] DTextRect;
	private GameObject[] DText_String_Object;
	private bool S_DrawTextStringOn;
	private int S_DrawTextString_i;

	[NonSerialized]public static bool MessageOn = false;
	[NonSerialized]public static string S_Message_Text;
	[NonSerialized]public static string S_Message_Text_Color;
	[NonSerialized]public static float S_Message_Text_Size;
	[NonSerialized]public static bool S_MessageButton_Click;
	[NonSerialized]public static string S_MessageButton_String;

	private float SceneCameraCenterMarginX;
	private float SceneCameraCenterMarginY;
	private string[] AddMoveArray_DummyArray;

	internal sealed partial class StartGenerator : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		internal sealed partial class StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			internal Game_SceneManager self;

			public StartEnumerator(Game_SceneManager self_)
			{
				self = self_;
			}
		}

		internal Game_SceneManager self;

		public StartGenerator(Game_SceneManager self_)
		{
			self = self_;
		}

		/// <summary>
		/// Each call returns a new enumerator over the same manager, with its _state at the default
		/// of 0.
		/// </summary>
		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new StartEnumerator(self);
		}
	}

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine. The two canvases are instantiated before the
	/// enumerator is returned, so they exist before its first step. StaticData.Canvas_Screen_Data
	/// is appended to both prefab names, and both are placed at the origin without rotation.
	/// </summary>
	public virtual IEnumerator Start()
	{
		InventoryObject = (GameObject)Instantiate(Resources.Load("Prefab/UI/Inventory_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		Scene_Talk_Object = (GameObject)Instantiate(Resources.Load("Prefab/UI/Scene_Talk_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		return new StartGenerator(this).GetEnumerator();
	}

	/// <summary>
	/// Precondition: after spaces and tabs are stripped, the sheet must contain a cell exactly
	/// equal to END, or the search below runs past the end of the token array and throws. Example:
	/// "a,b,c,d,e,f,g,h\ni,j,k,l,m,n,o,p\nEND" splits into 3 lines and 17 tokens. END is at index
	/// 16, so SceneArrayMax is 16 / 8 = 2, rows 0 and 1 are filled, and the grid is 3 by 8.
	/// </summary>
	public virtual void SceneDataLoad() // 씬 데이터 시트 불러오는 함수
	{
		SceneDataLoad1 = Scene_Data.text;
		// Splitting on newlines only counts lines; that count sets how many grid rows are
		// allocated, not how many are filled.
		SceneDataLoad5 = SceneDataLoad1.Split('\n');
		SceneArrayMaxLength = SceneDataLoad5.Length;
		// Turning newlines into commas makes the whole sheet one flat list, so the last cell of a
		// line and the first cell of the next become neighbouring tokens.
		SceneDataLoad2 = SceneDataLoad1.Replace("\n", ",");//\n엔터 기준으로 텍스트 자르기
		SceneDataLoad3 = SceneDataLoad2.Replace(" ", string.Empty);//  공백 없애기
		SceneDataLoad4 = SceneDataLoad3.Replace("\t", string.Empty);//  공백 없애기
		SceneDataLoad5 = SceneDataLoad4.Split(','); //,로 텍스트 데이터 나누기
		SceneArrayCount = 0;
		while (SceneDataLoad5[SceneArrayCount] != "END")
		{
			SceneArrayCount++;
		}
		// Integer division drops a partial last row whose tokens are not a multiple of eight.
		SceneArrayMax = SceneArrayCount / MaxSceneArrayCount;
		// Allocated with the line count, which can exceed SceneArrayMax; rows past the filled ones
		// stay null.
		SceneArray = new string[SceneArrayMaxLength, MaxSceneArrayCount];
		for (SceneDataLoad_i = 0; SceneDataLoad_i < SceneArrayMax; SceneDataLoad_i++)
		{
			for (SceneDataLoad_j = 0; SceneDataLoad_j < MaxSceneArrayCount; SceneDataLoad_j++)
			{
				// Row i, column j comes from flat token i*8 + j; for example, row 1, column 2 is
				// token 10.
				SceneArray[SceneDataLoad_i, SceneDataLoad_j] = SceneDataLoad5[SceneDataLoad_j + MaxSceneArrayCount * SceneDataLoad_i];
			}
		}
	}

	/// <summary>
	/// Skips only when SkipSceneNum differs from the active scene's name. Otherwise
	/// Skip_NextStage_On is left false and no target is written.
	/// </summary>
	public virtual void SkipNextStage(string SkipSceneNum) // 이벤트 스킵 : 번호가 있는 이벤트 씬만 씬 데이터 첫칸의 다음 스테이지로 건너뛴다
	{
		Skip_NextStage_On = SkipSceneNum != SceneManager.GetActiveScene().name;
		if (Skip_NextStage_On)
		{
			// Applies the same cleanup as SceneDataLoad, then keeps only token 0, which is the
			// first cell of the sheet.
			Skip_NextStage = Scene_Data.text.Replace("\n", ",").Replace(" ", string.Empty).Replace("\t", string.Empty).Split(',')[0];
			// A first cell such as Stage3 becomes target Stage with number 3, because passing null
			// to Replace removes every occurrence of Stage. Any other cell is used whole as the
			// target.
			if (Skip_NextStage.Contains("Stage"))
			{
				StaticSystemFunction.GameNextStage_Target = "Stage";
				StaticSystemFunction.GameNextStage_Target_Num = Skip_NextStage.Replace("Stage", null);
			}
			else
			{
				StaticSystemFunction.GameNextStage_Target = Skip_NextStage;
			}
		}
	}

	/// <summary>
	/// Only records the request: it raises StaticDataSheet.CameraCenter_On and stores the
	/// coordinates in the two static fields for code that reads them later. Nothing moves here.
	/// </summary>
	public static void CameraCenter(float CameraCenterX, float CameraCenterY)
	{
		StaticDataSheet.CameraCenter_On = true;
		LateUpdate_CameraCenterX = CameraCenterX;
		LateUpdate_CameraCenterY = CameraCenterY;
	}

	/// <summary>
	/// Does not block; it has to be called repeatedly until the time has passed. Example: with
	/// S_Wait_Start at 10 and waitSec 1.5, calls before Time.time reaches 11.5 only keep MoveWait
	/// true, and the first call at or after 11.5 advances to the next row.
	/// </summary>
	public virtual void wait(float waitSec) // 중단 시간 조절하기 위함
	{
		MoveWait = true;
		Now_Wait_Time = Time.time - S_Wait_Start;

		// Clearing Script_wait ends waiting for this row. wait does not reset S_Wait_Start, so the
		// next wait row needs it set again.
		if (Now_Wait_Time >= waitSec)
		{
			Script_wait = false;
			NowSceneData++;
			MoveWait = false;
			PlayEvent = true;
		}
	}

	/// <summary>
	/// Reads the current row: column 1 is a hero slot or false, columns 3 and 4 give a fallback
	/// position, and column 5 says whether sound plays. It spawns the icon just left of and above
	/// the target, picks texture settings by name, then moves on to the next row.
	/// </summary>
	public virtual void Emotion(string EmotionSelect) // 넘겨받은 변수에 맞는 감정을 표현하는 함수
	{
		// With no hero, columns 3 and 4 go through int.Parse, so they must be whole numbers; for
		// example, 5 and 2 put the icon at (4.8, 2.7).
		if (SceneArray[NowSceneData, 1] == "false")
		{
			EmotionObject = Instantiate(Resources.Load("Prefab/Effect/CharacterEmotion", typeof(GameObject)), new Vector3(int.Parse(SceneArray[NowSceneData, 3]) - 0.2f, int.Parse(SceneArray[NowSceneData, 4]) + 0.7f, StaticData.GameEmotionObjectDepth), Quaternion.Euler(0, -180, 0)) as GameObject;
		}
		else
		{
			// Otherwise column 1 is an index into GameManager.StageHeroImgArray, and the icon is
			// placed from that hero's current position with the same offset.
			EmotionObject = Instantiate(Resources.Load("Prefab/Effect/CharacterEmotion", typeof(GameObject)),
			new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.x - 0.2f,
						GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.y + 0.7f, StaticData.GameEmotionObjectDepth),
						Quaternion.Euler(0, -180, 0)) as GameObject;
		}

		EmotionScript = EmotionObject.transform.gameObject.GetComponent("CharacterEmotion") as CharacterEmotion;
		// Only the exact text true turns sound on; Silence and Sleep below force it off
		// regardless.
		if (SceneArray[NowSceneData, 5] == "true")
		{
			EmotionScript.ClipSoundOn = true;
		}
		else
		{
			EmotionScript.ClipSoundOn = false;
		}
		// Silence and Sleep use tiling 0.25 with texture animation and DestroyWait 1.8. Every
		// other case shows the full texture with DestroyWait 1 and a clip array from
		// StaticSoundData; ? and ! share the same clip.
		switch (EmotionSelect)
		{
			case "Silence":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 0.25f;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1.8f;
				EmotionPrefabSelect = "0";
				EmotionScript.EmotionTextureAnimationOn = true;
				EmotionScript.f_timePercent = 0.5f;
				EmotionScript.ClipSoundOn = false;
				break;
			case "@":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1f;
				EmotionScript.ClipSoundArray = StaticSoundData.Wrong_ClipSound;
				EmotionPrefabSelect = "8";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "Angry":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1f;
				EmotionScript.ClipSoundArray = StaticSoundData.Angry_ClipSound;
				EmotionPrefabSelect = "1";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case ";":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1f;
				EmotionScript.ClipSoundArray = StaticSoundData.Sweat_ClipSound;
				EmotionPrefabSelect = "2";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "Idea":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1f;
				EmotionScript.ClipSoundArray = StaticSoundData.Idea_ClipSound;
				EmotionPrefabSelect = "5";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "?":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1f;
				EmotionScript.ClipSoundArray = StaticSoundData.Jump_ClipSound;
				EmotionPrefabSelect = "3";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "!":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1f;
				EmotionScript.ClipSoundArray = StaticSoundData.Jump_ClipSound;
				EmotionPrefabSelect = "4";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "Heart":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 1;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1f;
				EmotionScript.ClipSoundArray = StaticSoundData.Heart_ClipSound;
				EmotionPrefabSelect = "6";
				EmotionScript.EmotionTextureAnimationOn = false;
				break;
			case "Sleep":
				EmotionScript.TextureOffset_x = 0;
				EmotionScript.TextureOffset_y = 0;
				EmotionScript.TextureTilling_x = 0.25f;
				EmotionScript.TextureTilling_y = 1;
				EmotionScript.DestroyWait = 1.8f;
				EmotionPrefabSelect = "7";
				EmotionScript.EmotionTextureAnimationOn = true;
				EmotionScript.f_timePercent = 0.5f;
				EmotionScript.ClipSoundOn = false;
				break;
		}
		StaticData.Emotion_Path = "Texture/A0_Emotion_Icon/Emotion_" + EmotionPrefabSelect;
		EmotionObject.transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.Emotion_Path, typeof(Texture2D)) as Texture2D;

		// The exclamation also makes the hero jump. Its current position is truncated to int as
		// the jump backup, and rows without a hero skip this step.
		if (EmotionSelect == "!")
		{
			if (SceneArray[NowSceneData, 1] != "false")
			{
				CharacterStateScript = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("CharacterState") as CharacterState;
				CharacterStateScript.SceneObject = true;
				CharacterStateScript.ObjectCameraCenter = false;
				CharacterStateScript.Jump_X_BackUp = (int)GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.x;
				CharacterStateScript.Jump_Y_BackUp = (int)GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.y;
				CharacterStateScript.CharacterAnimation_On = true;
				CharacterStateScript.Jump_WalkEnd = true;
				CharacterStateScript.JumpStep = 0;
				CharacterStateScript.CharacterJump = true;
			}
		}
		// EmotionCount counts every icon made. The row pointer moves on right away, without
		// waiting for the icon to finish.
		EmotionCount++;
		NowSceneData++;
		PlayEvent = true;
	}

	/// <summary>
	/// Row layout: column 0 picks the prefab (S_CreatEvent gives the plain one, anything else the
	/// background one), column 1 the slot in S_Event, columns 2 and 3 the texture offset and tiling
	/// written as x_y, columns 4 and 5 the position, and column 6 the texture suffix.
	/// </summary>
	public virtual void CreatEvent(int C_EventSceneData) // 이벤트 생성함수 (세이브 로드 때는 지난 줄을 다시 만들기만 한다)
	{
		if (SceneArray[C_EventSceneData, 0] == "S_CreatEvent")
		{
			S_EventObject = Resources.Load("Prefab/Event/EventPrefab", typeof(GameObject)) as GameObject;
		}
		else
		{
			S_EventObject = Resources.Load("Prefab/Event/EventPrefabBackGround", typeof(GameObject)) as GameObject;
		}
		S_Event[int.Parse(SceneArray[C_EventSceneData, 1])] = Instantiate(S_EventObject, new Vector3(float.Parse(SceneArray[C_EventSceneData, 4]), float.Parse(SceneArray[C_EventSceneData, 5]), StaticData.EventDepth), Quaternion.Euler(0, -180, 0)) as GameObject;
		EventStateScript = S_Event[int.Parse(SceneArray[C_EventSceneData, 1])].transform.gameObject.GetComponent("EventState") as EventState;
		// Tiling also sets the scale: 2_1 gives tiling (2, 1) and localScale (2, 1, 1).
		S_EventDummyArray = SceneArray[C_EventSceneData, 3].Split('_');
		EventStateScript.TextureTiling_x = float.Parse(S_EventDummyArray[0]);
		EventStateScript.TextureTiling_y = float.Parse(S_EventDummyArray[1]);
		S_Event[int.Parse(SceneArray[C_EventSceneData, 1])].transform.localScale = new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), 1);
		S_EventDummyArray = SceneArray[C_EventSceneData, 2].Split('_');
		EventStateScript.TextureOffset_x = float.Parse(S_EventDummyArray[0]);
		EventStateScript.TextureOffset_y = float.Parse(S_EventDummyArray[1]);
		StaticData.GameCharacterTexture_Path = "Texture/A0_Event/Event_" + SceneArray[C_EventSceneData, 6];
		S_Event[int.Parse(SceneArray[C_EventSceneData, 1])].transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D)) as Texture2D;
		StaticData.GameCharacterTexture_Path = null;
		// Replaying an earlier row leaves the pointer where it is; only the row being played
		// advances it.
		if (C_EventSceneData == NowSceneData)
		{
			NowSceneData++;
			PlayEvent = true;
		}
	}

	/// <summary>
	/// For HeroArrayData row LevelUpCalculationCheckIntTo, column 12 is experience, column 6 the
	/// level and column 59 the next threshold. The results are then copied into the same row of
	/// GameManager.StageHeroArray.
	/// </summary>
	public virtual void LevelUpCalculation(int LevelUpCalculationCheckIntTo) // 레벨업 계산 (씬에서는 영웅 시트 번호로 HeroArrayData 를 직접 계산)
	{
		// Both values are read once. When the floor check below raises the stored experience to
		// ExpArray[level], the level-up check still compares the value read here.
		LevelUpHeroExpCheck = int.Parse(CharacterDataSheet.HeroArrayData[LevelUpCalculationCheckIntTo, 12]);
		LevelUpHeroLevelCheck = int.Parse(CharacterDataSheet.HeroArrayData[LevelUpCalculationCheckIntTo, 6]);

		// 레벨업 액수가 기존 값보다 작을 경우
		if (LevelUpHeroLevelCheck < CharacterDataSheet.ExpArray.Length)
			if (CharacterDataSheet.ExpArray[LevelUpHeroLevelCheck] > LevelUpHeroExpCheck)
				CharacterDataSheet.HeroArrayData[LevelUpCalculationCheckIntTo, 12] = CharacterDataSheet.ExpArray[LevelUpHeroLevelCheck].ToString();

		// 획득경험치가 다음 레벨 경험치 이상일 경우
		if (LevelUpHeroLevelCheck + 1 < CharacterDataSheet.ExpArray.Length)
			if (LevelUpHeroExpCheck >= CharacterDataSheet.ExpArray[LevelUpHeroLevelCheck + 1])
			{
				// 경험치 값을 확인해서 레벨업 값을 체크해준다 (최대치 검색 방식)
				for (LevelUp_i = 0; LevelUp_i < CharacterDataSheet.MaxLevel; LevelUp_i++)
				{
					// ExpArray must be ascending, since the loop keeps the highest index whose
					// threshold is at most the experience. Example with MaxLevel 4 and ExpArray 0,
					// 10, 30, 60: level 1 with experience 35 passes the first check (35 >= 30),
					// the scan ends at 2, and column 59 becomes 60.
					if (LevelUpHeroExpCheck >= CharacterDataSheet.ExpArray[LevelUp_i])
						LevelUpHeroLevelCheck = LevelUp_i;
				}
				CharacterDataSheet.HeroArrayData[LevelUpCalculationCheckIntTo, 6] = LevelUpHeroLevelCheck.ToString();
				// ExpArray[level + 1] must exist for the new level as well; the bounds checks
				// above only cover the old level.
				CharacterDataSheet.HeroArrayData[LevelUpCalculationCheckIntTo, 59] = CharacterDataSheet.ExpArray[LevelUpHeroLevelCheck + 1].ToString();
			}

		// 씬의 영웅 배열(상태창)에도 같은 값을 넣어준다
		GameManager.StageHeroArray[LevelUpCalculationCheckIntTo, 6] = CharacterDataSheet.HeroArrayData[LevelUpCalculationCheckIntTo, 6];
		GameManager.StageHeroArray[LevelUpCalculationCheckIntTo, 12] = CharacterDataSheet.HeroArrayData[LevelUpCalculationCheckIntTo, 12];
		GameManager.StageHeroArray[LevelUpCalculationCheckIntTo, 59] = CharacterDataSheet.HeroArrayData[LevelUpCalculationCheckIntTo, 59];
		LevelUpHeroExpCheck = 0;
		LevelUpHeroLevelCheck = 0;
		LevelUp_i = 0;
	}
}

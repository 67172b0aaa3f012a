/*
 * Plays a looping scripted scene from a text asset. Start parses the asset into a table of
 * eight-column command rows, sizes the event and image arrays from that table, and then allows
 * playback. While the main script is on and LoopScript slot 1 is true, Update runs one row at a
 * time. It picks a handler from the command name in column 0 and goes back to row 0 after the last
 * complete row. Commands that finish at once advance NowSceneData and set PlayEvent back to true.
 * The rest leave PlayEvent false and set a flag, so that wait, the light update, OnGUI, a
 * coroutine or a click finishes them later. Consecutive character-move rows are collected and
 * handed to a CharacterState as a single path.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// NowSceneData, PlayEvent, MoveWait, LFA and Loop_FullImage1 are static, so every instance of this
/// component reads and writes the same playback position and flags.
/// </summary>
[Serializable]
public class SceneManager_Loop1 : MonoBehaviour
{
	/// <summary>
	/// Scene name read from Game_SceneManager when an S_GoNextPage row runs; it may be rewritten to
	/// the loading scene before it is loaded.
	/// </summary>
	private string NextStage;

	/// <summary>
	/// Command source. Cells are separated by commas, rows by newlines, and a cell reading END
	/// marks where parsing stops.
	/// </summary>
	public TextAsset LoopScene_Data;

	/// <summary>
	/// Set by S_Talk. While true, OnGUI draws the talk box and waits for a click.
	/// </summary>
	private bool TalkOn;

	/// <summary>
	/// Set by S_LoadingPage and not cleared anywhere in this class, so OnGUI calls the loading-page
	/// routine on every pass after that.
	/// </summary>
	private bool PageLoading;

	private string Scene_TextString;

	private int TalkFace_SearchNum;

	private string SceneDataLoad1;

	private string SceneDataLoad2;

	private string SceneDataLoad3;

	private string SceneDataLoad4;

	/// <summary>
	/// Holds the raw text lines first, then the flat list of cleaned cells.
	/// </summary>
	private string[] SceneDataLoad5;

	private int SceneDataLoad_i;

	private int SceneDataLoad_j;

	/// <summary>
	/// Index of the END cell, which is the number of cells before it.
	/// </summary>
	private int SceneArrayCount;

	/// <summary>
	/// Number of newline-separated lines in the raw text. It sets the row capacity of SceneArray
	/// and the bound of the scan in Start.
	/// </summary>
	private int SceneArrayMaxLength;

	/// <summary>
	/// Number of complete eight-cell rows before END. Update goes back to row 0 when NowSceneData
	/// reaches this value.
	/// </summary>
	private int SceneArrayMax;

	/// <summary>
	/// Cells per command row. The constructor fixes it at 8, and parsing depends on every row
	/// having exactly that many cells.
	/// </summary>
	private int MaxSceneArrayCount;

	/// <summary>
	/// Parsed command table, indexed [row, column]. Rows at or past SceneArrayMax stay null.
	/// </summary>
	private string[,] SceneArray;

	[NonSerialized]
	public static int NowSceneData;

	private GameObject[,] StageTileVectorArray;

	private int tileMax_i;

	private int tileMax_j;

	private int tileMaxX;

	private int tileMaxY;

	private bool FirstFadeIn;

	[NonSerialized]
	public static bool PlayEvent = true;

	/// <summary>
	/// Event objects created by S_CreatEvent rows, indexed by the id in column 1. Start sizes the
	/// array to the highest id plus one.
	/// </summary>
	private GameObject[] S_Event;

	private CharacterState CharacterStateScript;

	private CharacterEmotion EmotionScript;

	private float CameraCenterX;

	private float CameraCenterY;

	/// <summary>
	/// Number of move rows already passed in the current move sequence. Subtracting it from
	/// NowSceneData gives the sequence's first row.
	/// </summary>
	private int MoveCharacterCount;

	/// <summary>
	/// True when the next move row starts a new sequence and the character has to be set up again.
	/// </summary>
	private bool MoveArrayFirstCount;

	private int MoveAniCount_i;

	private GameObject DoNotTouch;

	[NonSerialized]
	public static bool MoveWait;

	private int S_CharacterArrayCount;

	private int S_EventArrayCount;

	private int S_FullImageViewCount;

	private float Now_Wait_Time;

	private bool Script_wait;

	/// <summary>
	/// Counts emotion icons spawned by this component.
	/// </summary>
	private int EmotionCount;

	private string EmotionPrefabSelect;

	private GameObject EmotionObject;

	private EventState EventStateScript;

	private string[] S_EventDummyArray;

	private GameObject S_EventObject;

	/// <summary>
	/// Height of the scroll image's visible window as a fraction of the texture's height, in UV
	/// units.
	/// </summary>
	private float H_Size;

	/// <summary>
	/// Vertical UV offset of the scroll window. It grows from 0 until the window reaches the top
	/// edge of the texture.
	/// </summary>
	private float H_Positon;

	private int width_Imagesize;

	private int height_Imagesize;

	private float TimerReset;

	private Texture2D ScrollImageTexture;

	private float ScrollImage_Speed;

	/// <summary>
	/// Time.time when a colour change began. The colour blend is measured from here.
	/// </summary>
	private float StartTime;

	/// <summary>
	/// Colour blend fraction. It is elapsed time multiplied by LightChageTime, and a value of 1 or
	/// more means the target colour has been reached.
	/// </summary>
	private float NowTime;

	private Color LightColor;

	private Color ChangeLightColor;

	private float ChangeLightColorRed;

	private float ChangeLightColorGreen;

	private float ChangeLightColorBlue;

	private float ChangeLightColorWhite;

	private float NowLightColorChagingTime;

	/// <summary>
	/// The "_"-split colour cell of an S_ChangeLight row. A length of exactly 4 means an RGBA
	/// change was given. It is reset to empty once a change finishes.
	/// </summary>
	private string[] LightColorChange;

	private float LightStrength;

	/// <summary>
	/// +1 when the target intensity is at or above the current one, -1 when it is below. It sets
	/// the direction of the stepping and of the end tests.
	/// </summary>
	private int LightPM;

	private bool LightChangeOn;

	/// <summary>
	/// Intensity as it is being stepped toward LightStrength. It is written to the light on every
	/// step.
	/// </summary>
	private float NowLightChaging;

	/// <summary>
	/// Rate factor for the light change. 0 applies the change at once, and higher values make it
	/// faster.
	/// </summary>
	private float LightChageTime;

	/// <summary>
	/// The text "Wait" holds the script until the light change ends. Any other value lets the
	/// script continue while the light keeps changing.
	/// </summary>
	private string LightChageTimeWait;

	private float CameraMove_Targetx;

	private float CameraMove_Targety;

	private float CameraMove_Speed;

	private string CameraMove_EndWait;

	private float S_Wait_Start;

	[NonSerialized]
	public static float LFA;

	[NonSerialized]
	public static GameObject Loop_FullImage1;

	private int Scene_Illust_i;

	private int Scene_Illust_j;

	private Texture2D[] Scene_FullIllust_BlackBackGround;

	private string[] Scene_FullIllust_BlackBackGround_String;

	private Texture2D[] Scene_IllustTexture;

	private int Scene_FullImage_x;

	private int Scene_FullImage_y;

	private int Scene_FullImage_w;

	private int Scene_FullImage_h;

	private float[] Scene_FullIllust_Alpha;

	private Rect[] Scene_FullIllustRect;

	private string[] Scene_FullIllust_Action;

	private bool StartFadeIn;

	private bool DummyStartFadeIn;

	private bool AudioFadeOut;

	private float Audio_FadeOut;

	private bool StartFadeOut;

	private float alpha_Title;

	/// <summary>
	/// Overlay alpha for fade-in. It starts at the float default of 0, so the first fade-in ends on
	/// its first pass. After that it is reset to 1, and each later fade-in lasts about 1/0.7 ≈ 1.43
	/// s.
	/// </summary>
	private float alpha_FadeIn;

	/// <summary>
	/// Overlay alpha for fade-out. It rises from 0 to 1 at 0.7 per second and is then reset to 0.
	/// </summary>
	private float alpha_FadeOut;

	private bool SceneReady;

	private bool ScrollImageOn;

	/// <summary>
	/// After a scroll ends, this keeps drawing the final window until an S_ImageDel row clears it.
	/// </summary>
	private bool ScrollImageDummyOn;

	private string FadeImage;

	private string Typing_TextString;

	private bool Typing_TextOn;

	private bool Text_EndClickIcon;

	private string Typing_TextStringTo;

	private string[] Text_Play_ArrayDummy;

	private string[] Text_Play_DummyView;

	private Rect[] Text_Play_DummyViewRect;

	private int Text_Play_Box_RectX;

	private int Text_Play_Box_RectY;

	private int Text_Play_Box_RectW;

	private int Text_Play_Box_RectH;

	private Rect Text_Play_Box_Rect;

	private string Typing_TextWaitSearch;

	private int Text_Play_DummyViewCountMax;

	private int Text_Play_DummyViewCount;

	private string Text_Play_ColorStyle;

	private string Text_Play_FontSize;

	private string Text_Play_AlignmentTo;

	private int Text_Play_X;

	private bool MessageOn;

	/// <summary>
	/// Offset of the moving character from the camera at the start of a move sequence, passed to
	/// its CharacterState.
	/// </summary>
	private float SceneCameraCenterMarginX;

	private float SceneCameraCenterMarginY;

	private string[] AddMoveArray_DummyArray;

	private Sprite TalkFace;

	public SceneManager_Loop1()
	{
		// Must be set before LoopSceneDataLoad runs, because the row width and all row indexing
		// depend on it.
		MaxSceneArrayCount = 8;
	}

	public virtual void Awake()
	{
	}

	/// <summary>
	/// Builds SceneArray from LoopScene_Data. Example: the lines "S_Wait,1,a,b,c,d,e,f" and
	/// "S_DelCursor,0,a,b,c,d,e,f" followed by "END" become 16 cells before END. That gives
	/// SceneArrayMax = 2, with one row per line. A row with fewer or more than eight cells shifts
	/// every later row.
	/// </summary>
	public virtual void LoopSceneDataLoad()
	{
		SceneDataLoad1 = LoopScene_Data.text;
		// The first split only counts lines, to size the table's row dimension.
		SceneDataLoad5 = SceneDataLoad1.Split("\n"[0]);
		SceneArrayMaxLength = SceneDataLoad5.Length;
		// Newlines are turned into commas so the whole text becomes one flat cell list. Only "\n",
		// spaces and tabs are removed, so any other characters remain inside the cells.
		SceneDataLoad2 = SceneDataLoad1.Replace("\n", ",");
		SceneDataLoad3 = SceneDataLoad2.Replace(" ", string.Empty);
		SceneDataLoad4 = SceneDataLoad3.Replace("\t", string.Empty);
		SceneDataLoad5 = SceneDataLoad4.Split(","[0]);
		SceneArrayCount = 0;
		// If no cell reads END, this scan runs past the end of the cell list and throws.
		while (SceneDataLoad5[SceneArrayCount] != "END")
		{
			SceneArrayCount++;
		}
		// Integer division drops any partial row at the end. For example, 19 cells give 2 rows and
		// the last 3 cells are ignored.
		SceneArrayMax = SceneArrayCount / MaxSceneArrayCount;
		SceneArray = (string[,])System.Array.CreateInstance(typeof(string), new int[2] { SceneArrayMaxLength, MaxSceneArrayCount });
		SceneDataLoad_i = 0;
		while (SceneDataLoad_i < SceneArrayMax)
		{
			SceneDataLoad_j = 0;
			for (; SceneDataLoad_j < MaxSceneArrayCount; SceneDataLoad_j++)
			{
				// Cell j of row i is flat cell i*8 + j. For example, row 1, column 2 is flat cell
				// 10.
				SceneArray[SceneDataLoad_i, SceneDataLoad_j] = SceneDataLoad5[SceneDataLoad_j + MaxSceneArrayCount * SceneDataLoad_i];
			}
			SceneDataLoad_i++;
		}
	}

	/// <summary>
	/// Coroutine entry point. It keeps dispatch off, loads the table, sizes arrays from the highest
	/// ids the table uses, and then resets the shared playback state and turns dispatch on.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// Off first, so Update does not read SceneArray before it exists.
		PlayEvent = false;
		MoveArrayFirstCount = true;
		// The parse has to finish before the scan below reads SceneArray.
		yield return StartCoroutine("LoopSceneDataLoad");
		S_EventArrayCount = 0;
		S_FullImageViewCount = 0;
		// Scans every row up to the line count. Null rows beyond SceneArrayMax match no command
		// and are skipped.
		for (int SceneCreat_i = 0; SceneCreat_i < SceneArrayMaxLength; SceneCreat_i++)
		{
			// The && order means column 1 is parsed only on event-creation rows. For example, rows
			// with ids 0 and 3 leave S_EventArrayCount at 4.
			if ((SceneArray[SceneCreat_i, 0] == "S_CreatEvent" || SceneArray[SceneCreat_i, 0] == "S_CreatEventBackground") && S_EventArrayCount <= int.Parse(SceneArray[SceneCreat_i, 1]))
			{
				S_EventArrayCount = int.Parse(SceneArray[SceneCreat_i, 1]) + 1;
			}
			// Keeps the largest image slot from column 2. The arrays below get one extra element,
			// so that slot number is a valid index.
			if (SceneArray[SceneCreat_i, 0] == "S_FullImageView" && S_FullImageViewCount < int.Parse(SceneArray[SceneCreat_i, 2]))
			{
				S_FullImageViewCount = int.Parse(SceneArray[SceneCreat_i, 2]);
			}
		}
		Scene_FullIllustRect = new Rect[S_FullImageViewCount + 1];
		Scene_FullIllust_Action = new string[S_FullImageViewCount + 1];
		Scene_IllustTexture = new Texture2D[S_FullImageViewCount + 1];
		Scene_FullIllust_Alpha = new float[S_FullImageViewCount + 1];
		Scene_FullIllust_BlackBackGround = new Texture2D[S_FullImageViewCount + 1];
		Scene_FullIllust_BlackBackGround_String = new string[S_FullImageViewCount + 1];
		Text_Play_DummyViewCount = 0;
		Text_Play_DummyView = new string[Text_Play_DummyViewCountMax];
		Text_Play_DummyViewRect = new Rect[Text_Play_DummyViewCountMax];
		S_Event = new GameObject[S_EventArrayCount];
		// The static playback state is reset here, so starting any instance rewinds the shared
		// script to row 0.
		NowSceneData = 0;
		EmotionCount = 0;
		MoveWait = false;
		// Dispatch is enabled only after every array it needs has been allocated.
		PlayEvent = true;
	}

	public virtual void LateUpdate()
	{
	}

	/// <summary>
	/// Called every frame from Update while Script_wait is set, with the duration parsed again each
	/// time from the current row's column 1. Example: an S_Wait row with 1.5 that starts at t = 10
	/// advances on the first frame where t ≥ 11.5.
	/// </summary>
	public virtual void wait(float waitSec)
	{
		// Holds dispatch for as long as the wait lasts.
		MoveWait = true;
		Now_Wait_Time = Time.time - S_Wait_Start;
		if (!(Now_Wait_Time < waitSec))
		{
			Script_wait = false;
			NowSceneData++;
			MoveWait = false;
			PlayEvent = true;
		}
	}

	/// <summary>
	/// Spawns an emotion icon and sets its texture, tiling, lifetime and sound from the emotion
	/// name in column 2, then advances. Column 1 is a character index, or "false" to place the icon
	/// at the coordinates in columns 3 and 4.
	/// </summary>
	public virtual void Emotion(string EmotionSelect)
	{
		if (SceneArray[NowSceneData, 1] == "false")
		{
			// With no character given, the position comes from columns 3 and 4, shifted by -0.2 on
			// x and +0.7 on y. The same offset is used for characters below.
			EmotionObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/CharacterEmotion", typeof(GameObject)), new Vector3(int.Parse(SceneArray[NowSceneData, 3]) - 0.2f, int.Parse(SceneArray[NowSceneData, 4]) + 0.7f, StaticData.GameEmotionObjectDepth), Quaternion.Euler(0f, -180f, 0f));
		}
		else
		{
			EmotionObject = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/CharacterEmotion", typeof(GameObject)), new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.x - 0.2f, GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.y + 0.7f, StaticData.GameEmotionObjectDepth), Quaternion.Euler(0f, -180f, 0f));
		}
		EmotionScript = (CharacterEmotion)(EmotionObject.transform.gameObject).GetComponent("CharacterEmotion");
		// Column 5 "true" turns on the emotion's sound, but Silence and Sleep set it back to false
		// in the switch.
		if (SceneArray[NowSceneData, 5] == "true")
		{
			EmotionScript.ClipSoundOn = true;
		}
		else
		{
			EmotionScript.ClipSoundOn = false;
		}
		switch (EmotionSelect)
		{
		// Silence and Sleep show a quarter of the texture width, animate it and live 1.8 s. The
		// other emotions show the whole texture for 1 s.
		case "Silence":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 0.25f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1.8f;
			EmotionPrefabSelect = "0";
			EmotionScript.EmotionTextureAnimationOn = true;
			EmotionScript.f_timePercent = 0.5f;
			EmotionScript.ClipSoundOn = false;
			break;
		case "@":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 1f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1f;
			EmotionScript.ClipSoundArray = StaticSoundData.Wrong_ClipSound;
			EmotionPrefabSelect = "8";
			EmotionScript.EmotionTextureAnimationOn = false;
			break;
		case "Angry":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 1f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1f;
			EmotionScript.ClipSoundArray = StaticSoundData.Angry_ClipSound;
			EmotionPrefabSelect = "1";
			EmotionScript.EmotionTextureAnimationOn = false;
			break;
		case ";":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 1f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1f;
			EmotionScript.ClipSoundArray = StaticSoundData.Sweat_ClipSound;
			EmotionPrefabSelect = "2";
			EmotionScript.EmotionTextureAnimationOn = false;
			break;
		case "Idea":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 1f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1f;
			EmotionScript.ClipSoundArray = StaticSoundData.Idea_ClipSound;
			EmotionPrefabSelect = "5";
			EmotionScript.EmotionTextureAnimationOn = false;
			break;
		case "?":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 1f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1f;
			EmotionScript.ClipSoundArray = StaticSoundData.Jump_ClipSound;
			EmotionPrefabSelect = "3";
			EmotionScript.EmotionTextureAnimationOn = false;
			break;
		case "!":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 1f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1f;
			EmotionScript.ClipSoundArray = StaticSoundData.Jump_ClipSound;
			EmotionPrefabSelect = "4";
			EmotionScript.EmotionTextureAnimationOn = false;
			break;
		case "Heart":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 1f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1f;
			EmotionScript.ClipSoundArray = StaticSoundData.Heart_ClipSound;
			EmotionPrefabSelect = "6";
			EmotionScript.EmotionTextureAnimationOn = false;
			break;
		case "Sleep":
			EmotionScript.TextureOffset_x = 0;
			EmotionScript.TextureOffset_y = 0;
			EmotionScript.TextureTilling_x = 0.25f;
			EmotionScript.TextureTilling_y = 1f;
			EmotionScript.DestroyWait = 1.8f;
			EmotionPrefabSelect = "7";
			EmotionScript.EmotionTextureAnimationOn = true;
			EmotionScript.f_timePercent = 0.5f;
			EmotionScript.ClipSoundOn = false;
			break;
		}
		// An emotion name that matches no case keeps EmotionPrefabSelect from the previous call.
		// On the first call it is null, so the path ends in "Emotion_".
		StaticData.Emotion_Path = "Texture/A0_Emotion_Icon/Emotion_" + EmotionPrefabSelect;
		EmotionObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.Emotion_Path, typeof(Texture2D));
		// On a character, "!" also starts a jump. The character's current position is saved as the
		// jump's return point, truncated to whole units by the int casts.
		if (EmotionSelect == "!" && SceneArray[NowSceneData, 1] != "false")
		{
			CharacterStateScript = (CharacterState)(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject).GetComponent("CharacterState");
			CharacterStateScript.SceneObject = true;
			CharacterStateScript.ObjectCameraCenter = false;
			CharacterStateScript.Jump_X_BackUp = (int)GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.x;
			CharacterStateScript.Jump_Y_BackUp = (int)GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.y;
			CharacterStateScript.CharacterAnimation_On = true;
			CharacterStateScript.Jump_WalkEnd = true;
			CharacterStateScript.JumpStep = 0;
			CharacterStateScript.CharacterJump = true;
		}
		EmotionCount++;
		NowSceneData++;
		PlayEvent = true;
	}

	/// <summary>
	/// Instantiates an event object into slot column 1 and places it at columns 4 and 5. Column 2
	/// gives the texture offset and column 3 the tiling (both "x_y"), column 3 also sets the scale,
	/// and column 6 selects the texture.
	/// </summary>
	public virtual void CreatEvent()
	{
		// S_CreatEventBackground takes the other branch and uses a different prefab.
		if (SceneArray[NowSceneData, 0] == "S_CreatEvent")
		{
			S_EventObject = (GameObject)Resources.Load("Prefab/Event/EventPrefab", typeof(GameObject));
		}
		else
		{
			S_EventObject = (GameObject)Resources.Load("Prefab/Event/EventPrefabBackGround", typeof(GameObject));
		}
		// The id is always below S_Event.Length, because Start sized the array from these same
		// rows.
		S_Event[int.Parse(SceneArray[NowSceneData, 1])] = UnityEngine.Object.Instantiate(S_EventObject, new Vector3(float.Parse(SceneArray[NowSceneData, 4]), float.Parse(SceneArray[NowSceneData, 5]), StaticData.EventDepth), Quaternion.Euler(0f, -180f, 0f));
		EventStateScript = (EventState)(S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject).GetComponent("EventState");
		S_EventDummyArray = SceneArray[NowSceneData, 3].Split("_"[0]);
		EventStateScript.TextureTiling_x = float.Parse(S_EventDummyArray[0]);
		EventStateScript.TextureTiling_y = float.Parse(S_EventDummyArray[1]);
		// The tiling values also set the object's x and y scale, so an event tiled 2_1 is twice as
		// wide as it is tall.
		S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.localScale = new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), 1f);
		S_EventDummyArray = SceneArray[NowSceneData, 2].Split("_"[0]);
		EventStateScript.TextureOffset_x = float.Parse(S_EventDummyArray[0]);
		EventStateScript.TextureOffset_y = float.Parse(S_EventDummyArray[1]);
		StaticData.GameCharacterTexture_Path = "Texture/A0_Event/Event_" + SceneArray[NowSceneData, 6];
		S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
		// The shared texture path is cleared after use so it is not carried into another load.
		StaticData.GameCharacterTexture_Path = null;
		NowSceneData++;
		PlayEvent = true;
	}

	/// <summary>
	/// Updates an existing event in slot column 1. Columns 2 (offset), 3 (tiling and scale) and 4
	/// (position as "x_y") are each applied only if they are not "false". The slot must already
	/// hold an object from S_CreatEvent.
	/// </summary>
	public virtual void ChangeEvent()
	{
		EventStateScript = (EventState)(S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject).GetComponent("EventState");
		if (SceneArray[NowSceneData, 2] != "false")
		{
			S_EventDummyArray = SceneArray[NowSceneData, 2].Split("_"[0]);
			EventStateScript.TextureOffset_x = float.Parse(S_EventDummyArray[0]);
			EventStateScript.TextureOffset_y = float.Parse(S_EventDummyArray[1]);
		}
		if (SceneArray[NowSceneData, 3] != "false")
		{
			S_EventDummyArray = SceneArray[NowSceneData, 3].Split("_"[0]);
			EventStateScript.TextureTiling_x = float.Parse(S_EventDummyArray[0]);
			EventStateScript.TextureTiling_y = float.Parse(S_EventDummyArray[1]);
			S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.localScale = new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), 1f);
		}
		if (SceneArray[NowSceneData, 4] != "false")
		{
			S_EventDummyArray = SceneArray[NowSceneData, 4].Split("_"[0]);
			S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.position = new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), StaticData.EventDepth);
		}
		NowSceneData++;
		PlayEvent = true;
	}

	public virtual void ScrollImage()
	{
		width_Imagesize = ScrollImageTexture.width;
		height_Imagesize = ScrollImageTexture.height;
		// Visible window height = (Screen_H / Screen_W) × (texture width / texture height). This
		// is the fraction of the texture's height that fills the screen when the width is
		// stretched to fit.
		H_Size = StaticData.Screen_H / StaticData.Screen_W * width_Imagesize / height_Imagesize;
		ScrollImageOn = true;
		// If the screen is currently black, a fade-in overlay is started that does not advance the
		// script.
		if (Game_SceneManager.BlackScreen == true)
		{
			DummyStartFadeIn = true;
		}
	}

	/// <summary>
	/// Plays an effect at the given position. With "End" the script waits PlayEffectWaitFromSec
	/// before advancing; any other value advances at once. Update has already cleared PlayEvent, so
	/// nothing else runs until this coroutine advances.
	/// </summary>
	public virtual IEnumerator EventEffect(int EventEffect_Num, int EventEffect_Position_X, int EventEffect_Position_Y, string EventEffect_End)
	{
		StaticFunction.PlayEffect(EventEffect_Num, EventEffect_Position_X, EventEffect_Position_Y, false);
		if (EventEffect_End == "End")
		{
			yield return new WaitForSeconds(StaticData.PlayEffectWaitFromSec);
			NowSceneData++;
			PlayEvent = true;
		}
		else
		{
			NowSceneData++;
			PlayEvent = true;
		}
	}

	/// <summary>
	/// Starts the light change that S_ChangeLight set up. A rate of 0 applies it at once; otherwise
	/// LightChanging runs it on each frame.
	/// </summary>
	public virtual void ChangeLight()
	{
		// LightPM is +1 when the target is at or above the current intensity, and -1 when it is
		// below.
		if (!(LightStrength < Camera.main.GetComponent<Light>().intensity))
		{
			LightPM = 1;
		}
		else
		{
			LightPM = -1;
		}
		if (LightChageTime == 0f)
		{
			Camera.main.GetComponent<Light>().intensity = LightStrength;
			// The colour is applied only when exactly four components were given.
			if (LightColorChange.Length == 4)
			{
				Camera.main.GetComponent<Light>().color = ChangeLightColor;
			}
			NowSceneData++;
			PlayEvent = true;
			LightChangeOn = false;
		}
		else
		{
			LightChangeOn = true;
			// Without "Wait" the script moves on now, and Update ends the light change in the
			// background later.
			if (LightChageTimeWait != "Wait")
			{
				NowSceneData++;
				PlayEvent = true;
			}
		}
	}

	/// <summary>
	/// Moves the intensity toward LightStrength at 0.3 × LightChageTime per second. Example: from
	/// 1.0 to 0.4 with a rate of 2 steps at 0.6 per second and arrives in about 1 s. The last step
	/// can overshoot, and Update then sets the exact target.
	/// </summary>
	public virtual void LightChanging()
	{
		if ((LightPM == 1 && LightStrength > NowLightChaging) || (LightPM == -1 && !(LightStrength >= NowLightChaging)))
		{
			NowLightChaging += LightPM * (0.3f * LightChageTime) * Time.deltaTime;
			Camera.main.GetComponent<Light>().intensity = NowLightChaging;
		}
		if (LightColorChange.Length == 4)
		{
			// Color.Lerp clamps t to 0–1. With a rate of 2 the colour arrives after 0.5 s, and
			// afterwards it stays at the target.
			NowTime = (Time.time - StartTime) * LightChageTime;
			Camera.main.GetComponent<Light>().color = Color.Lerp(LightColor, ChangeLightColor, NowTime);
		}
	}

	/// <summary>
	/// Runs the S_Wait timer, then, when loop slot 1 is enabled, carries on any light change and
	/// dispatches the current row if PlayEvent allows it.
	/// </summary>
	public virtual void Update()
	{
		// The wait timer runs before the loop-slot check, so a wait keeps counting even while this
		// loop is switched off.
		if (Script_wait == true)
		{
			wait(float.Parse(SceneArray[NowSceneData, 1]));
		}
		// Loop 1 runs only while the main script is on and LoopScript has a slot 1 that is set.
		if (Game_SceneManager.MainScriptOn == true && Game_SceneManager.LoopScript.Length > 1 && Game_SceneManager.LoopScript[1] == true)
		{
			if (LightChangeOn == true)
			{
				LightChanging();
				if (LightChageTimeWait == "Wait")
				{
					// In wait mode without a colour change, the script advances once the intensity
					// reaches or passes the target in the current direction.
					if (LightColorChange.Length < 4 && ((LightPM == 1 && LightStrength <= NowLightChaging) || (LightPM == -1 && !(LightStrength < NowLightChaging))))
					{
						NowSceneData++;
						PlayEvent = true;
						Camera.main.GetComponent<Light>().intensity = LightStrength;
						LightChangeOn = false;
					}
					// With a colour change, the colour blend must also be complete (NowTime ≥ 1).
					// Emptying LightColorChange keeps later checks from treating the finished
					// change as still running.
					if (LightColorChange.Length == 4 && ((LightPM == 1 && LightStrength <= NowLightChaging) || (LightPM == -1 && !(LightStrength < NowLightChaging))) && !(NowTime < 1f))
					{
						NowSceneData++;
						PlayEvent = true;
						Camera.main.GetComponent<Light>().intensity = LightStrength;
						LightChangeOn = false;
						LightColorChange = new string[0];
					}
				}
				else
				{
					// In non-wait mode the row has already advanced, so this branch only sets the
					// exact target and stops the change.
					if ((LightPM == 1 && LightStrength <= NowLightChaging) || (LightPM == -1 && !(LightStrength < NowLightChaging)))
					{
						Camera.main.GetComponent<Light>().intensity = LightStrength;
						LightChangeOn = false;
						LightColorChange = new string[0];
					}
				}
			}
			if (PlayEvent == true)
			{
				// Past the last complete row, playback starts again from row 0. This is what makes
				// the scene loop.
				if (SceneArrayMax <= NowSceneData)
				{
					NowSceneData = 0;
				}
				if (SceneArrayMax > NowSceneData && NowSceneData >= 0 && !MoveWait)
				{
					switch (SceneArray[NowSceneData, 0])
					{
					// Turns off the loop slot in column 1 and destroys that loop's full-screen
					// image: 0, 1 or 2 select the three loop managers' images. Turning off slot 1
					// stops this component's own dispatch, and it resumes at the next row if the
					// slot is turned on again.
					case "S_LoopScript_Off":
						PlayEvent = false;
						Game_SceneManager.LoopScript[int.Parse(SceneArray[NowSceneData, 1])] = false;
						switch (SceneArray[NowSceneData, 1])
						{
						case "0":
							if ((bool)SceneManager_Loop.Loop_FullImage)
							{
								UnityEngine.Object.Destroy(SceneManager_Loop.Loop_FullImage);
							}
							break;
						case "1":
							if ((bool)Loop_FullImage1)
							{
								UnityEngine.Object.Destroy(Loop_FullImage1);
							}
							break;
						case "2":
							if ((bool)SceneManager_Loop2.Loop_FullImage2)
							{
								UnityEngine.Object.Destroy(SceneManager_Loop2.Loop_FullImage2);
							}
							break;
						}
						NowSceneData++;
						PlayEvent = true;
						break;
					case "S_LoopScript_On":
						PlayEvent = false;
						Game_SceneManager.LoopScript[int.Parse(SceneArray[NowSceneData, 1])] = true;
						NowSceneData++;
						PlayEvent = true;
						break;
					// Columns: 1 target intensity, 2 rate, 3 "Wait" or not, 4 optional "r_g_b_a"
					// in 0–255. Example: 255_128_0_255 gives a target colour of about (1, 0.502,
					// 0, 1).
					case "S_ChangeLight":
						PlayEvent = false;
						NowLightChaging = Camera.main.GetComponent<Light>().intensity;
						LightChageTimeWait = SceneArray[NowSceneData, 3];
						LightChageTime = float.Parse(SceneArray[NowSceneData, 2]);
						LightStrength = float.Parse(SceneArray[NowSceneData, 1]);
						LightColorChange = SceneArray[NowSceneData, 4].Split("_"[0]);
						if (LightColorChange.Length == 4)
						{
							ChangeLightColorRed = float.Parse(LightColorChange[0]) / 255f;
							ChangeLightColorGreen = float.Parse(LightColorChange[1]) / 255f;
							ChangeLightColorBlue = float.Parse(LightColorChange[2]) / 255f;
							ChangeLightColorWhite = float.Parse(LightColorChange[3]) / 255f;
							// The Color indexer maps 0–3 to r, g, b and a.
							ChangeLightColor[0] = float.Parse(ChangeLightColorRed.ToString());
							ChangeLightColor[1] = float.Parse(ChangeLightColorGreen.ToString());
							ChangeLightColor[2] = float.Parse(ChangeLightColorBlue.ToString());
							ChangeLightColor[3] = float.Parse(ChangeLightColorWhite.ToString());
							// The current colour and the start time are captured here as the
							// blend's starting point.
							LightColor = Camera.main.GetComponent<Light>().color;
							StartTime = Time.time;
						}
						ChangeLight();
						break;
					// Columns: 1 effect number, 2 and 3 position, 4 "End" to wait for the effect
					// before continuing.
					case "S_Effect":
						PlayEvent = false;
						StartCoroutine(EventEffect(int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2]), int.Parse(SceneArray[NowSceneData, 3]), SceneArray[NowSceneData, 4]));
						break;
					// Column 1 selects the illustration and column 2 the scroll speed. OnGUI
					// advances the script when the window reaches the top of the image.
					case "S_ScrollImage":
						PlayEvent = false;
						ScrollImageDummyOn = false;
						ScrollImage_Speed = float.Parse(SceneArray[NowSceneData, 2]);
						StaticData.Illust_Path = "Illust/Illust_" + SceneArray[NowSceneData, 1];
						ScrollImageTexture = (Texture2D)Resources.Load(StaticData.Illust_Path, typeof(Texture2D));
						ScrollImage();
						break;
					// Moves the shared selection cursor to columns 1 and 2, creating it if it does
					// not exist. PlayEvent stays true, so the next row runs on the next frame.
					case "S_MoveCursor":
						if ((bool)StaticData.GameMouseCursor)
						{
							StaticData.GameMouseCursor.transform.position = new Vector3(int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2]), StaticData.GameMouseCursorDepth);
						}
						else
						{
							StaticData.GameMouseCursor = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Character_Select_Cursor", typeof(GameObject)), new Vector3(int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2]), StaticData.GameMouseCursorDepth), Quaternion.Euler(0f, -180f, 0f));
						}
						NowSceneData++;
						break;
					case "S_DelCursor":
						if ((bool)StaticData.GameMouseCursor)
						{
							UnityEngine.Object.DestroyImmediate(StaticData.GameMouseCursor);
						}
						NowSceneData++;
						break;
					// Both event-creation commands share one handler. The prefab is chosen inside
					// CreatEvent.
					case "S_CreatEvent":
					case "S_CreatEventBackground":
						PlayEvent = false;
						CreatEvent();
						break;
					case "S_ChangeEvent":
						PlayEvent = false;
						ChangeEvent();
						break;
					case "S_DelEvent":
						PlayEvent = false;
						UnityEngine.Object.DestroyImmediate(S_Event[int.Parse(SceneArray[NowSceneData, 1])]);
						NowSceneData++;
						PlayEvent = true;
						break;
					case "S_Emotion":
						PlayEvent = false;
						Emotion(SceneArray[NowSceneData, 2]);
						break;
					// Move rows: 1 character index, 2 direction, 3 distance, 4 speed 1–4, 5
					// "MoveEnd" or "MoveEndWait" on the last row, 6 "cursor_camera" On flags taken
					// from the first row. Each row before the last adds one step. Example: three
					// rows Right 2, Up 1, Left 3 MoveEnd give MoveCharacterCount = 2 when the last
					// row is reached.
					case "S_MoveCharacter":
					case "S_BackMoveCharacter":
					{
						PlayEvent = false;
						// Only the first row of a sequence sets up the character. Later rows just
						// add to the count.
						if (MoveArrayFirstCount == true)
						{
							CharacterStateScript = (CharacterState)(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject).GetComponent("CharacterState");
							// A distance of 0 on the first row means turn only, and the facing is
							// taken from the direction. A back move uses the opposite code; for
							// example, Down is 3 going forward and 0 going back.
							if (SceneArray[NowSceneData, 3] == "0")
							{
								if (SceneArray[NowSceneData, 0] == "S_MoveCharacter")
								{
									if (SceneArray[NowSceneData, 2] == "Down")
									{
										CharacterStateScript.SceneOnlyZeroDirection = 3;
									}
									else if (SceneArray[NowSceneData, 2] == "Left")
									{
										CharacterStateScript.SceneOnlyZeroDirection = 2;
									}
									else if (SceneArray[NowSceneData, 2] == "Right")
									{
										CharacterStateScript.SceneOnlyZeroDirection = 1;
									}
									else if (SceneArray[NowSceneData, 2] == "Up")
									{
										CharacterStateScript.SceneOnlyZeroDirection = 0;
									}
								}
								else if (SceneArray[NowSceneData, 2] == "Down")
								{
									CharacterStateScript.SceneOnlyZeroDirection = 0;
								}
								else if (SceneArray[NowSceneData, 2] == "Left")
								{
									CharacterStateScript.SceneOnlyZeroDirection = 1;
								}
								else if (SceneArray[NowSceneData, 2] == "Right")
								{
									CharacterStateScript.SceneOnlyZeroDirection = 2;
								}
								else if (SceneArray[NowSceneData, 2] == "Up")
								{
									CharacterStateScript.SceneOnlyZeroDirection = 3;
								}
							}
							else
							{
								CharacterStateScript.SceneOnlyZeroDirection = -1;
							}
							CharacterStateScript.SceneManagerType = "SceneManager_Loop";
							CharacterStateScript.ObjectCameraCenter = false;
							CharacterStateScript.SceneObjectLoopStop = true;
							CharacterStateScript.SceneObject = true;
							// Provisional arrays sized from the first row's distance. AddMoveArray
							// replaces them with arrays sized to the step count.
							if (SceneArray[NowSceneData, 2] == "Right" || SceneArray[NowSceneData, 2] == "Left")
							{
								CharacterStateScript.ANI_Move_Position_X = new float[int.Parse(SceneArray[NowSceneData, 3]) + 1];
								CharacterStateScript.ANI_Move_Position_Y = new float[0];
							}
							else
							{
								CharacterStateScript.ANI_Move_Position_X = new float[0];
								CharacterStateScript.ANI_Move_Position_Y = new float[int.Parse(SceneArray[NowSceneData, 3]) + 1];
							}
							if (SceneArray[NowSceneData, 0] == "S_BackMoveCharacter")
							{
								CharacterStateScript.Reverse = true;
							}
							else
							{
								CharacterStateScript.Reverse = false;
							}
							MoveCharacterCount = 0;
							MoveArrayFirstCount = false;
						}
						// The last row builds the whole path. MoveEnd then advances, while
						// MoveEndWait keeps the script on this row with MoveWait set.
						if (SceneArray[NowSceneData, 5] == "MoveEnd" || SceneArray[NowSceneData, 5] == "MoveEndWait")
						{
							AddMoveArray();
							break;
						}
						// Moving to the next row with PlayEvent true means the next step is read
						// on the next frame.
						MoveCharacterCount++;
						NowSceneData++;
						PlayEvent = true;
						break;
					}
					case "S_BlackScreenOn":
						PlayEvent = false;
						Game_SceneManager.BlackScreen = true;
						NowSceneData++;
						PlayEvent = true;
						break;
					case "S_BlackScreenOff":
						PlayEvent = false;
						Game_SceneManager.BlackScreen = false;
						NowSceneData++;
						PlayEvent = true;
						break;
					// Columns: 1 slot in StageHeroImgArray, 2 facing, 3 and 4 position, 5 "NPC" or
					// not (chooses the texture folder), 6 texture suffix. The slot is overwritten
					// with the new object.
					case "S_CreatCharacter":
						PlayEvent = false;
						GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])] = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/A_Character/3_SceneNormalPrefab", typeof(GameObject)), new Vector3(int.Parse(SceneArray[NowSceneData, 3]), int.Parse(SceneArray[NowSceneData, 4]), StaticData.characterDepth), Quaternion.Euler(0f, -180f, 0f));
						if (SceneArray[NowSceneData, 5] == "NPC")
						{
							StaticData.GameCharacterTexture_Path = "Texture/A1_NPCTextureNormal/NPC_Normal_" + SceneArray[NowSceneData, 6];
						}
						else
						{
							StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + SceneArray[NowSceneData, 6];
						}
						GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
						StaticData.GameCharacterTexture_Path = null;
						CharacterStateScript = (CharacterState)(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject).GetComponent("CharacterState");
						if (SceneArray[NowSceneData, 2] == "Down")
						{
							CharacterStateScript.in_direction = 3;
						}
						else if (SceneArray[NowSceneData, 2] == "Left")
						{
							CharacterStateScript.in_direction = 2;
						}
						else if (SceneArray[NowSceneData, 2] == "Right")
						{
							CharacterStateScript.in_direction = 1;
						}
						else if (SceneArray[NowSceneData, 2] == "Up")
						{
							CharacterStateScript.in_direction = 0;
						}
						// Character_Walk 1 here, while S_CharacterWalkLoop "true" sets 0. So 0
						// corresponds to the walking loop in that command.
						CharacterStateScript.Character_Walk = 1;
						GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].GetComponent<Renderer>().enabled = true;
						NowSceneData++;
						PlayEvent = true;
						break;
					case "S_CharacterWalkLoop":
						PlayEvent = false;
						CharacterStateScript = (CharacterState)(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject).GetComponent("CharacterState");
						if (SceneArray[NowSceneData, 2] == "true")
						{
							CharacterStateScript.Character_Walk = 0;
						}
						else
						{
							CharacterStateScript.Character_Walk = 1;
						}
						NowSceneData++;
						PlayEvent = true;
						break;
					case "S_DelCharacter":
						PlayEvent = false;
						UnityEngine.Object.DestroyImmediate(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])]);
						NowSceneData++;
						PlayEvent = true;
						break;
					// Shows the message box drawn in OnGUI and waits there for a click. Any
					// selection cursor is removed first.
					case "S_Message":
						PlayEvent = false;
						if ((bool)StaticData.GameMouseCursor)
						{
							UnityEngine.Object.DestroyImmediate(StaticData.GameMouseCursor);
						}
						MessageOn = true;
						break;
					// Columns: 1 talk string index, 2 face number or "false", 3 speaker name index
					// or "false", 4 character index to point the cursor at, or "false" to remove
					// the cursor. OnGUI shows the box and advances on click.
					case "S_Talk":
						PlayEvent = false;
						if (SceneArray[NowSceneData, 4] == "false")
						{
							if ((bool)StaticData.GameMouseCursor)
							{
								UnityEngine.Object.DestroyImmediate(StaticData.GameMouseCursor);
							}
						}
						else if ((bool)StaticData.GameMouseCursor)
						{
							StaticData.GameMouseCursor.transform.position = new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.x, GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.y, StaticData.GameMouseCursorDepth);
						}
						else
						{
							StaticData.GameMouseCursor = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/Effect/Character_Select_Cursor", typeof(GameObject)), new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.x, GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.y, StaticData.GameMouseCursorDepth), Quaternion.Euler(0f, -180f, 0f));
						}
						TalkOn = true;
						if (SceneArray[NowSceneData, 2] != "false")
						{
							TalkFace_SearchNum = int.Parse(SceneArray[NowSceneData, 2]);
						}
						// With a name index the line is shown as "name : text"; otherwise only the
						// text.
						if (SceneArray[NowSceneData, 3] != "false")
						{
							Scene_TextString = StaticData.NameStringArray[int.Parse(SceneArray[NowSceneData, 3])] + " : " + StaticData.TalkStringArray[int.Parse(SceneArray[NowSceneData, 1])];
						}
						else
						{
							Scene_TextString = StaticData.TalkStringArray[int.Parse(SceneArray[NowSceneData, 1])];
						}
						break;
					// Records the start time. From then on Update calls wait every frame until the
					// duration in column 1 has passed.
					case "S_Wait":
						S_Wait_Start = Time.time;
						PlayEvent = false;
						Script_wait = true;
						break;
					// Shows illustration column 1 on loop 1's full-screen image, creating the
					// image if needed. Column 5 is an alpha percentage, so "50" gives 0.5. A
					// missing or unparsable value makes it fully opaque. PlayEvent ends true, so
					// the script continues at once.
					case "S_FullImageView":
						if ((bool)Loop_FullImage1)
						{
							Loop_FullImage1.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Illust/Illust_" + SceneArray[NowSceneData, 1], typeof(Sprite));
							try
							{
								LFA = float.Parse(SceneArray[NowSceneData, 5]) * 0.01f;
								Loop_FullImage1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, LFA);
							}
							catch (Exception)
							{
								Loop_FullImage1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						}
						else
						{
							Loop_FullImage1 = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/UI/Scene/Scene_LoopFull_Image", typeof(GameObject)), new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
							Loop_FullImage1.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Illust/Illust_" + SceneArray[NowSceneData, 1], typeof(Sprite));
							try
							{
								LFA = float.Parse(SceneArray[NowSceneData, 5]) * 0.01f;
								Loop_FullImage1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, LFA);
							}
							catch (Exception)
							{
								Loop_FullImage1.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
							Loop_FullImage1.transform.GetChild(0).GetComponent<Image>().enabled = true;
						}
						NowSceneData++;
						PlayEvent = true;
						break;
					// Stops the held final scroll frame and rewinds the scroll offset, so the next
					// scroll starts from the bottom of its texture.
					case "S_ImageDel":
						PlayEvent = false;
						StaticData.IllustTexture = null;
						ScrollImageDummyOn = false;
						H_Positon = 0f;
						NowSceneData++;
						PlayEvent = true;
						break;
					// The fade runs in OnGUI, which advances the script when the overlay alpha
					// reaches its end value.
					case "S_FadeIn":
						PlayEvent = false;
						FadeImage = SceneArray[NowSceneData, 1];
						StartFadeIn = true;
						break;
					case "S_FadeOut":
						PlayEvent = false;
						FadeImage = SceneArray[NowSceneData, 1];
						StartFadeOut = true;
						break;
					// Plays sound clip column 1 at the volume in column 2. A missing or unparsable
					// volume falls back to 100.
					case "S_ClipSound":
						PlayEvent = false;
						try
						{
							StaticFunction.ClipMenualvolume = float.Parse(SceneArray[NowSceneData, 2]);
						}
						catch (Exception)
						{
							StaticFunction.ClipMenualvolume = 100f;
						}
						StaticFunction.BGSClipSound(int.Parse(SceneArray[NowSceneData, 1]));
						NowSceneData++;
						PlayEvent = true;
						break;
					case "S_LoadingPage":
						PlayEvent = false;
						PageLoading = true;
						NowSceneData++;
						PlayEvent = true;
						break;
					// Stops this object's audio and loads the next scene. A name containing
					// "Stage" is sent through "00_LoadingScene" with the rest of the name stored
					// as the target number; for example, "Stage12" stores "12". The row does not
					// advance because the scene is replaced.
					case "S_GoNextPage":
						((Component)this).GetComponent<AudioSource>().Stop();
						NextStage = Game_SceneManager.NextStage;
						if (NextStage.Contains("Stage"))
						{
							StaticSystemFunction.GameNextStage_Target = "Stage";
							StaticSystemFunction.GameNextStage_Target_Num = NextStage.Replace("Stage", null);
							NextStage = "00_LoadingScene";
						}
						SceneManager.LoadScene(NextStage);
						Resources.UnloadUnusedAssets();
						break;
					// Starts the footstep coroutine with count column 1 and speed column 2.
					// PlayEvent stays true, so the script continues without waiting for the
					// footsteps.
					case "S_WalkSound":
						StartCoroutine(WalkClipSound(int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2])));
						NowSceneData++;
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Plays footstep sound 22 the given number of times. Speeds 1–4 wait 0.45, 0.35, 0.25 or 0.2 s
	/// after each sound, and any other speed plays all of them in the same frame. Example: count 4
	/// at speed 2 plays at 0, 0.35, 0.7 and 1.05 s.
	/// </summary>
	public virtual IEnumerator WalkClipSound(int WalkClipSound_Count, int WalkClipSound_Speed)
	{
		int WalkClipSound_j = 0;
		for (int WalkClipSound_i = 0; WalkClipSound_i < WalkClipSound_Count; WalkClipSound_i = WalkClipSound_j)
		{
			StaticFunction.ButtonClickSound(22);
			switch (WalkClipSound_Speed)
			{
			case 1:
				yield return new WaitForSeconds(0.45f);
				break;
			case 2:
				yield return new WaitForSeconds(0.35f);
				break;
			case 3:
				yield return new WaitForSeconds(0.25f);
				break;
			case 4:
				yield return new WaitForSeconds(0.2f);
				break;
			}
			WalkClipSound_j++;
		}
	}

	/// <summary>
	/// Fades each full-illustration slot at 0.4 alpha per second, so a full fade from 1 to 0 takes
	/// 2.5 s. Only the "End" actions advance the script when they finish; a finished slot's action
	/// is cleared to null.
	/// </summary>
	public virtual void Scene_IllustTexture_Action()
	{
		Scene_Illust_j = 0;
		while (Scene_Illust_j < Scene_IllustTexture.Length)
		{
			if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutContinue" || Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutEnd")
			{
				Scene_FullIllust_Alpha[Scene_Illust_j] += -0.4f * Time.deltaTime;
				if (!(Scene_FullIllust_Alpha[Scene_Illust_j] > 0f))
				{
					if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutEnd")
					{
						NowSceneData++;
						PlayEvent = true;
					}
					Scene_FullIllust_Action[Scene_Illust_j] = null;
				}
			}
			if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeInContinue" || Scene_FullIllust_Action[Scene_Illust_j] == "FadeInEnd")
			{
				Scene_FullIllust_Alpha[Scene_Illust_j] += 0.4f * Time.deltaTime;
				if (!(Scene_FullIllust_Alpha[Scene_Illust_j] < 1f))
				{
					if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeInEnd")
					{
						NowSceneData++;
						PlayEvent = true;
					}
					Scene_FullIllust_Action[Scene_Illust_j] = null;
				}
			}
			Scene_Illust_j++;
		}
	}

	/// <summary>
	/// Draws the scroll image, overlays and text boxes, and handles the clicks that finish
	/// commands. It runs behind the same loop-slot check as Update. OnGUI can run more than once
	/// per frame, and each pass adds its Time.deltaTime step.
	/// </summary>
	public virtual void OnGUI()
	{
		if (Game_SceneManager.MainScriptOn == true && Game_SceneManager.LoopScript.Length > 1 && Game_SceneManager.LoopScript[1] == true)
		{
			if (ScrollImageOn == true)
			{
				// The scroll offset grows by 0.015 × speed per second. Example: with speed 2 and
				// H_Size 0.25, the window reaches the top after 0.75 / 0.03 = 25 s.
				if (!(H_Positon + H_Size > 1f))
				{
					H_Positon += 0.015f * Time.deltaTime * ScrollImage_Speed;
				}
				// Graphics.DrawTexture's source rectangle is in normalized texture coordinates, so
				// this draws a full-width band of height H_Size starting at H_Positon.
				Graphics.DrawTexture(RectNGUISkin.FullScreenRect, ScrollImageTexture, new Rect(0f, H_Positon, 1f, H_Size), 0, 0, 0, 0);
				// At the top the scroll stops, switches to drawing a still frame, and advances the
				// script once.
				if (!(H_Positon + H_Size < 1f))
				{
					ScrollImageDummyOn = true;
					ScrollImageOn = false;
					NowSceneData++;
					PlayEvent = true;
				}
			}
			if (ScrollImageDummyOn == true)
			{
				Graphics.DrawTexture(RectNGUISkin.FullScreenRect, ScrollImageTexture, new Rect(0f, H_Positon, 1f, H_Size), 0, 0, 0, 0);
			}
			if (PageLoading == true)
			{
				StaticSystemFunction.St_LoadingPage();
				Game_SceneManager.BlackScreen = false;
			}
			// Lowers the audio volume by 0.7 per second. At zero it stops playback, clears the
			// shared BGM and sets the volume back to the SoundVolume percentage, so the next clip
			// plays at normal volume.
			if (AudioFadeOut == true)
			{
				Audio_FadeOut += -0.7f * Time.deltaTime;
				Audio_FadeOut = Mathf.Clamp01(Audio_FadeOut);
				((Component)this).GetComponent<AudioSource>().volume = Audio_FadeOut;
				if (!(Audio_FadeOut > 0f))
				{
					((Component)this).GetComponent<AudioSource>().Stop();
					StaticData.BGM = null;
					((Component)this).GetComponent<AudioSource>().volume = float.Parse(StaticDataSheet.SoundVolume) / 100f;
					Audio_FadeOut = float.Parse(StaticDataSheet.SoundVolume) / 100f;
					AudioFadeOut = false;
				}
			}
			// Same fade as S_FadeIn but without advancing the script. ScrollImage starts it when
			// the screen was black.
			if (DummyStartFadeIn == true)
			{
				alpha_FadeIn += -0.7f * Time.deltaTime;
				alpha_FadeIn = Mathf.Clamp01(alpha_FadeIn);
				Color color = GUI.color;
				color.a = alpha_FadeIn;
				GUI.color = color;
				GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
				Game_SceneManager.BlackScreen = false;
				if (!(alpha_FadeIn > 0f))
				{
					alpha_FadeIn = 1f;
					DummyStartFadeIn = false;
				}
			}
			// An empty full-screen button catches a click anywhere, ends the typed text and
			// advances.
			if (Text_EndClickIcon == true)
			{
				GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[5], StaticData.Click_Guide_Ico);
				if (GUI.Button(RectNGUISkin.FullScreenRect, string.Empty))
				{
					StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
					PlayEvent = false;
					Text_EndClickIcon = false;
					Typing_TextOn = false;
					Text_Play_DummyView = new string[Text_Play_DummyViewCountMax];
					NowSceneData++;
					PlayEvent = true;
				}
			}
			if (StartFadeIn == true)
			{
				alpha_FadeIn += -0.7f * Time.deltaTime;
				alpha_FadeIn = Mathf.Clamp01(alpha_FadeIn);
				Color color4 = GUI.color;
				color4.a = alpha_FadeIn;
				GUI.color = color4;
				GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
				Game_SceneManager.BlackScreen = false;
				if (!(alpha_FadeIn > 0f))
				{
					alpha_FadeIn = 1f;
					StartFadeIn = false;
					NowSceneData++;
					PlayEvent = true;
					FadeImage = null;
				}
			}
			// When the overlay is fully opaque, the black-screen flag is set, so the screen stays
			// black after the overlay is gone.
			if (StartFadeOut == true)
			{
				alpha_FadeOut += 0.7f * Time.deltaTime;
				alpha_FadeOut = Mathf.Clamp01(alpha_FadeOut);
				Color color7 = GUI.color;
				color7.a = alpha_FadeOut;
				GUI.color = color7;
				GUI.DrawTexture(RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
				if (!(alpha_FadeOut < 1f))
				{
					Game_SceneManager.BlackScreen = true;
					alpha_FadeOut = 0f;
					StartFadeOut = false;
					NowSceneData++;
					PlayEvent = true;
					FadeImage = null;
				}
			}
			if (TalkOn == true)
			{
				// Columns 2, 3 and 1 of the S_Talk row are passed straight to the talk-box drawer.
				StaticFunction.Draw_TalkBox(SceneArray[NowSceneData, 2], SceneArray[NowSceneData, 3], SceneArray[NowSceneData, 1], TalkFace, "Bottom", true);
				if (GUI.Button(RectNGUISkin.FullScreenRect, string.Empty))
				{
					StaticFunction.ButtonClickSound(StaticSoundData.TalkButton_ClipSound);
					// SceneArray.Length is the total number of cells (rows × 8), not the number of
					// rows. TalkOn is cleared unless the next row's column 5 reads "S_Talk".
					if (NowSceneData + 1 < SceneArray.Length && SceneArray[NowSceneData + 1, 5] != "S_Talk")
					{
						TalkOn = false;
					}
					NowSceneData++;
					PlayEvent = true;
				}
			}
			if (MessageOn == true)
			{
				// Background box at 0.6 alpha, the next two boxes at full alpha, then the click
				// guide icon.
				float num4 = 0.6f;
				Color color10 = GUI.color;
				color10.a = num4;
				GUI.color = color10;
				GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[2], (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
				float num6 = 1f;
				Color color13 = GUI.color;
				color13.a = num6;
				GUI.color = color13;
				GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[3], (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
				float num8 = 1f;
				Color color16 = GUI.color;
				color16.a = num8;
				GUI.color = color16;
				GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[4], (Texture2D)Resources.Load("Illust/Illust_11", typeof(Texture2D)));
				GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[5], StaticData.Click_Guide_Ico);
				// Column 3 selects the font size: Small 32, Normal 48, Big 64. The text is drawn
				// first in black in one rectangle, then in column 2's colour in another.
				switch (SceneArray[NowSceneData, 3])
				{
				case "Small":
					StaticFunction.ChangeLabel(32, "Black");
					break;
				case "Normal":
					StaticFunction.ChangeLabel(48, "Black");
					break;
				case "Big":
					StaticFunction.ChangeLabel(64, "Black");
					break;
				}
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.Label(StaticTalkBoxRect.TalkBoxRect[6], StaticData.TalkStringArray[int.Parse(SceneArray[NowSceneData, 1])]);
				switch (SceneArray[NowSceneData, 3])
				{
				case "Small":
					StaticFunction.ChangeLabel(32, SceneArray[NowSceneData, 2]);
					break;
				case "Normal":
					StaticFunction.ChangeLabel(48, SceneArray[NowSceneData, 2]);
					break;
				case "Big":
					StaticFunction.ChangeLabel(64, SceneArray[NowSceneData, 2]);
					break;
				}
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.Label(StaticTalkBoxRect.TalkBoxRect[7], StaticData.TalkStringArray[int.Parse(SceneArray[NowSceneData, 1])]);
				if (GUI.Button(RectNGUISkin.FullScreenRect, string.Empty))
				{
					StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
					MessageOn = false;
					NowSceneData++;
					PlayEvent = true;
				}
			}
		}
	}

	/// <summary>
	/// Types the talk string one character per Text_Play_Wait into a box given as "x_y_w_h" screen
	/// percentages, with style "colour_size". When typing ends, "EndClick" shows the click icon;
	/// any other value stores the finished string and rectangle in the next view slot and advances.
	/// Example: "Hi" with a wait of 0.05 shows "", "H", "Hi" and finishes after 0.1 s.
	/// </summary>
	public virtual IEnumerator Text_Play(int TextNum, string Text_Play_Alignment, string Text_Play_Style, string Text_Play_Box, float Text_Play_Wait, string Text_Play_End)
	{
		Text_Play_ArrayDummy = Text_Play_Box.Split("_"[0]);
		Text_Play_Box_RectX = int.Parse(Text_Play_ArrayDummy[0]);
		Text_Play_Box_RectY = int.Parse(Text_Play_ArrayDummy[1]);
		Text_Play_Box_RectW = int.Parse(Text_Play_ArrayDummy[2]);
		Text_Play_Box_RectH = int.Parse(Text_Play_ArrayDummy[3]);
		// The percentages are scaled by the screen size. For example, 10_70_80_20 covers 80% of
		// the width from 10% in, and 20% of the height from 70% down.
		Text_Play_Box_Rect = new Rect(StaticData.Screen_W * Text_Play_Box_RectX * 0.01f, StaticData.Screen_H * Text_Play_Box_RectY * 0.01f, StaticData.Screen_W * Text_Play_Box_RectW * 0.01f, StaticData.Screen_H * Text_Play_Box_RectH * 0.01f);
		Text_Play_ArrayDummy = Text_Play_Style.Split("_"[0]);
		Text_Play_ColorStyle = Text_Play_ArrayDummy[0];
		Text_Play_FontSize = Text_Play_ArrayDummy[1];
		Text_Play_AlignmentTo = Text_Play_Alignment;
		Typing_TextString = StaticData.TalkStringArray[TextNum];
		Typing_TextOn = true;
		int Typing_Text_i = 0;
		// The loop runs Length + 1 times, because it starts with the empty substring. The end case
		// is reached on the last pass.
		while (Typing_Text_i <= Typing_TextString.Length)
		{
			Typing_TextStringTo = Typing_TextString.Substring(0, Typing_Text_i);
			if (Typing_Text_i == Typing_TextString.Length)
			{
				print(Text_Play_End);
				if (Text_Play_End == "EndClick")
				{
					Text_EndClickIcon = true;
				}
				else if (Text_Play_End == "Continue")
				{
					Text_Play_DummyView[Text_Play_DummyViewCount] = Typing_TextStringTo;
					Text_Play_DummyViewRect[Text_Play_DummyViewCount] = Text_Play_Box_Rect;
					Text_Play_DummyViewCount++;
					NowSceneData++;
					PlayEvent = true;
				}
				else
				{
					Text_Play_DummyView[Text_Play_DummyViewCount] = Typing_TextStringTo;
					Text_Play_DummyViewRect[Text_Play_DummyViewCount] = Text_Play_Box_Rect;
					Text_Play_DummyViewCount++;
					NowSceneData++;
					PlayEvent = true;
				}
			}
			yield return new WaitForSeconds(Text_Play_Wait);
			Typing_Text_i++;
		}
	}

	/// <summary>
	/// Turns the rows from NowSceneData − MoveCharacterCount to NowSceneData into the character's
	/// step arrays: direction, speed, turn-only flag and cumulative target positions. Then it
	/// starts the animation.
	/// </summary>
	public virtual void AddMoveArray()
	{
		// The offset from the camera is measured before the character starts moving.
		SceneCameraCenterMarginX = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.position.x - Camera.main.transform.position.x;
		SceneCameraCenterMarginY = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.position.y - Camera.main.transform.position.y;
		CharacterStateScript = (CharacterState)(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.gameObject).GetComponent("CharacterState");
		CharacterStateScript.SceneContinue = false;
		CharacterStateScript.ANI_Count_MAX = MoveCharacterCount + 1;
		CharacterStateScript.ANI_Move_Position_X = new float[MoveCharacterCount + 1];
		CharacterStateScript.ANI_Move_Position_Y = new float[MoveCharacterCount + 1];
		CharacterStateScript.ANI_Move_Direction = new int[MoveCharacterCount + 1];
		CharacterStateScript.SceneObjectDirectionOnly = new bool[MoveCharacterCount + 1];
		CharacterStateScript.SceneCharacterSpeed = new float[MoveCharacterCount + 1];
		CharacterStateScript.Animation_Count_i = 0;
		CharacterStateScript.SceneCameraCenterMarginX = SceneCameraCenterMarginX;
		CharacterStateScript.SceneCameraCenterMarginY = SceneCameraCenterMarginY;
		// The first row's column 6 is "cursor_camera". "On" in the first part centres on the
		// cursor, and "On" in the second part centres the camera. A single part leaves camera
		// centring off.
		AddMoveArray_DummyArray = SceneArray[NowSceneData - MoveCharacterCount, 6].Split("_"[0]);
		if (AddMoveArray_DummyArray.Length > 1 && AddMoveArray_DummyArray[1] == "On")
		{
			CharacterStateScript.ObjectCameraCenter = true;
		}
		else
		{
			CharacterStateScript.ObjectCameraCenter = false;
		}
		if (AddMoveArray_DummyArray[0] == "On")
		{
			CharacterStateScript.ObjectCursorCenter = true;
		}
		else
		{
			CharacterStateScript.ObjectCursorCenter = false;
		}
		MoveAniCount_i = 0;
		// Uses <= so that all MoveCharacterCount + 1 rows are included, including the final
		// MoveEnd row.
		while (MoveAniCount_i <= MoveCharacterCount)
		{
			if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] == "0")
			{
				CharacterStateScript.SceneObjectDirectionOnly[MoveAniCount_i] = true;
			}
			else
			{
				CharacterStateScript.SceneObjectDirectionOnly[MoveAniCount_i] = false;
			}
			// Speeds 1–4 map to 1.25, 2.5, 5 and 6.5. f_timePercent is shared across steps, so it
			// ends up with the value for the last row's speed.
			switch (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 4])
			{
			case "4":
				CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 6.5f;
				CharacterStateScript.f_timePercent = 0.07f;
				break;
			case "3":
				CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 5f;
				CharacterStateScript.f_timePercent = 0.1f;
				break;
			case "2":
				CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 2.5f;
				CharacterStateScript.f_timePercent = 0.15f;
				break;
			case "1":
				CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 1.25f;
				CharacterStateScript.f_timePercent = 0.24f;
				break;
			}
			// Each target builds on the previous one, starting from the current position. Example:
			// from (0,0), Right 2, Up 1, Left 3 give X 2, 2, −1 and Y 0, 1, 1. A direction other
			// than the four leaves that step's entries at 0.
			if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Up")
			{
				// Back moves use the opposite direction code while still moving toward the same
				// target, so the character faces the other way as it moves.
				if (!CharacterStateScript.Reverse)
				{
					CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 0;
				}
				else
				{
					CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 3;
				}
				if (MoveAniCount_i == 0)
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.transform.position.x;
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.transform.position.y + int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
				}
				else
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1];
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1] + int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
				}
			}
			else if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Right")
			{
				if (!CharacterStateScript.Reverse)
				{
					CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 1;
				}
				else
				{
					CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 2;
				}
				if (MoveAniCount_i == 0)
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.transform.position.x + int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.transform.position.y;
				}
				else
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1] + int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1];
				}
			}
			else if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Left")
			{
				if (!CharacterStateScript.Reverse)
				{
					CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 2;
				}
				else
				{
					CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 1;
				}
				if (MoveAniCount_i == 0)
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.transform.position.x - int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.transform.position.y;
				}
				else
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1] - int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1];
				}
			}
			else if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Down")
			{
				if (!CharacterStateScript.Reverse)
				{
					CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 3;
				}
				else
				{
					CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 0;
				}
				if (MoveAniCount_i == 0)
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.transform.position.x;
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.transform.position.y - int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
				}
				else
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1];
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1] - int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
				}
			}
			MoveAniCount_i++;
		}
		CharacterStateScript.CharacterAnimation_On = true;
		CharacterStateScript.Character_Walk = 0;
		// MoveEnd advances at once. MoveEndWait marks the character with SceneContinue and sets
		// MoveWait, so NowSceneData stays on this row and dispatch is blocked.
		if (SceneArray[NowSceneData, 5] == "MoveEnd")
		{
			MoveArrayFirstCount = true;
			NowSceneData++;
			PlayEvent = true;
		}
		else if (SceneArray[NowSceneData, 5] == "MoveEndWait")
		{
			MoveArrayFirstCount = true;
			CharacterStateScript.SceneContinue = true;
			MoveWait = true;
		}
	}

	public virtual void Main()
	{
	}
}

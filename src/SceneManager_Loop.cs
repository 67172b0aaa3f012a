/*
 * Plays a looping scripted scene read from a comma-separated sheet. The TextAsset is flattened
 * into 8-column command rows, and Update dispatches the row at NowSceneData by its first column,
 * wrapping to row 0 after the last row. Dispatch is gated by the static PlayEvent and MoveWait
 * flags and by Game_SceneManager.MainScriptOn and LoopScript[0]. A command clears PlayEvent, and
 * the code that finishes it increments NowSceneData and sets PlayEvent again. That code may be the
 * same call, a coroutine, wait(), the light code in Update, or the fade, scroll, talk and message
 * handlers in OnGUI. Start holds PlayEvent false until parsing and array sizing are done.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

/// <summary>
/// Keeps all script state in instance fields that are reused from command to command, so only one
/// command of a kind can be in progress at a time. The static NowSceneData, PlayEvent, MoveWait,
/// LFA and Loop_FullImage are shared by every instance of this class.
/// </summary>
[System.Serializable]
public class SceneManager_Loop : MonoBehaviour
{
    /// <summary>
    /// Scene name to load. S_GoNextPage copies it from Game_SceneManager.NextStage and rewrites it
    /// to the loading scene when it names a stage.
    /// </summary>
    private string NextStage = null;

    /// <summary>
    /// Sheet source set in the Inspector. After spaces and tabs are removed, its text must contain
    /// a cell reading END, or LoopSceneDataLoad scans past the end of its token array.
    /// </summary>
    public TextAsset LoopScene_Data;

    private bool TalkOn = false; // 일반 대화
    private bool PageLoading = false; // 로딩화면 나타내게 하는 bool

    private string Scene_TextString;
    private int TalkFace_SearchNum;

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
    /// Cells per command row. Tokens are grouped into rows of this many with no regard to line
    /// breaks, so a sheet line with a different cell count shifts every later row.
    /// </summary>
    private int MaxSceneArrayCount = 8; // 씬 데이터 값의 갯수 지정

    /// <summary>
    /// Command table indexed [row, column]. Column 0 is the command name and columns 1 to 7 are raw
    /// string arguments, parsed where they are used. It has one row per sheet line, but only the
    /// first SceneArrayMax rows are filled; the rest hold null.
    /// </summary>
    private string[,] SceneArray; // 텍스트 전체 대화 내용만큼 배열 갯수 늘림
    /// <summary>
    /// Row cursor of the script. Each finished command moves it on by one, and Update resets it to
    /// 0 once it reaches SceneArrayMax, which makes the script repeat.
    /// </summary>
    [System.NonSerialized]public static int NowSceneData = 0; // 입력해야될 현재 텍스트 지정

    private GameObject[,] StageTileVectorArray; //MAP 전체 배열화
    private int tileMax_i;
    private int tileMax_j;
    private int tileMaxX;
    private int tileMaxY;

    private bool FirstFadeIn = false;
    /// <summary>
    /// Event objects indexed by the slot number in column 1 of their creation row. Start sizes the
    /// array to one more than the largest such slot found in the sheet.
    /// </summary>
    private GameObject[] S_Event; // 엑셀에서 이벤트 오브젝트 생성숫자 받아오는 스트링에 담아주는 곳

    private CharacterState CharacterStateScript;
    private CharacterEmotion EmotionScript;
    private float CameraCenterX;
    private float CameraCenterY;

    /// <summary>
    /// Number of move rows already passed in the current move group. AddMoveArray steps back this
    /// many rows to find the group's first row.
    /// </summary>
    private int MoveCharacterCount = 0;
    /// <summary>
    /// True when the next move row starts a new group, so the character is set up before counting
    /// begins. It is set again after a group's MoveEnd or MoveEndWait row.
    /// </summary>
    private bool MoveArrayFirstCount = false;
    private int MoveAniCount_i = 0;
    
    private GameObject DoNotTouch;

    /// <summary>
    /// Dispatch gate: Update runs a row only while this is true. A command clears it when it
    /// starts, and the code that completes the command sets it again after advancing NowSceneData.
    /// </summary>
    [System.NonSerialized]public static bool PlayEvent = true;
    /// <summary>
    /// Also blocks dispatch while true. It is held during S_Wait timing and set by a MoveEndWait
    /// move row, which leaves the advance to other code.
    /// </summary>
    [System.NonSerialized]public static bool MoveWait = false;

    private int S_CharacterArrayCount = 0;
    private int S_EventArrayCount = 0;
    private int S_FullImageViewCount = 0;

    private float Now_Wait_Time;
    private bool Script_wait;

    private int EmotionCount = 0;
    private string EmotionPrefabSelect;
    private GameObject EmotionObject;

    private EventState EventStateScript;
    private string[] S_EventDummyArray;
    private GameObject S_EventObject;

    private float H_Size;
    private float H_Positon;
    private int width_Imagesize;
    private int height_Imagesize;
    private float ScrollImage_Speed; // ScrollImage_Speed 변수유지를 위해 사용
    private float TimerReset;
    private Texture2D ScrollImageTexture; // 스크롤 이미지를 보여주기 위한 텍스쳐

    private float StartTime;
    private float NowTime;
    private Color LightColor;
    private Color ChangeLightColor;
    private float ChangeLightColorRed;
    private float ChangeLightColorGreen;
    private float ChangeLightColorBlue;
    private float ChangeLightColorWhite;
    private float NowLightColorChagingTime;
    private string[] LightColorChange;
    private float LightStrength;
    /// <summary>
    /// Direction of the light change: 1 when the target is at or above the current intensity, -1
    /// when it is below. It is used both to step the intensity and to detect arrival.
    /// </summary>
    private int LightPM = 0;
    private bool LightChangeOn = false;
    private float NowLightChaging;
    private float LightChageTime;
    private string LightChageTimeWait;

    private float CameraMove_Targetx;
    private float CameraMove_Targety;
    private float CameraMove_Speed;
    private string CameraMove_EndWait;

    private float S_Wait_Start;

    /// <summary>
    /// Alpha for the full image: the percent in column 5 times 0.01, so 40 gives 0.4.
    /// </summary>
    [System.NonSerialized]public static float LFA;

    /// <summary>
    /// Full-screen image instance, created on first use by S_FullImageView and destroyed when
    /// S_LoopScript_Off targets script 0. Being static, it is shared by all instances.
    /// </summary>
    [System.NonSerialized]public static GameObject Loop_FullImage;
    private float Illust_Width;
    private float Illust_Height;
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

    private bool StartFadeIn = false;
    private bool DummyStartFadeIn = false;

    private bool AudioFadeOut = false;
    private float Audio_FadeOut;

    private bool StartFadeOut = false;

    private float alpha_Title;
    private float alpha_FadeIn;
    private float alpha_FadeOut;

    private bool SceneReady;
    private bool ScrollImageOn = false;
    private bool ScrollImageDummyOn = false;

    private string FadeImage;

    private string Typing_TextString;
    private bool Typing_TextOn; // 타이핑 텍스트가 나타나고 있는지 판단
    private bool Text_EndClickIcon = false;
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

    private bool MessageOn = false;

    private float SceneCameraCenterMarginX;
    private float SceneCameraCenterMarginY;
    private string[] AddMoveArray_DummyArray;

    private Sprite TalkFace;
    public virtual void Awake()
    {
    }

    /// <summary>
    /// Flattens the sheet into SceneArray. Line breaks become commas and spaces and tabs are
    /// stripped, leaving one comma-separated token list; tokens before the first END are counted
    /// and grouped into rows. Example: the lines S_Wait,1,,,,,, and S_Wait,2,,,,,, followed by END
    /// give 16 tokens before END. That makes SceneArrayMax 2, and row 1 becomes S_Wait and 2 with
    /// empty strings in columns 2 to 7. Because every space is removed, no argument can keep a
    /// space.
    /// </summary>
    public virtual void LoopSceneDataLoad() // 씬 데이터 시트 불러오는 함수
    {
        SceneDataLoad1 = LoopScene_Data.text;
        SceneDataLoad5 = SceneDataLoad1.Split('\n');
        // This is the number of sheet lines, not the number of commands. It sizes the first
        // dimension of SceneArray and the scan in Start.
        SceneArrayMaxLength = SceneDataLoad5.Length;
        SceneDataLoad2 = SceneDataLoad1.Replace("\n", ",");//\n엔터 기준으로 텍스트 자르기
        SceneDataLoad3 = SceneDataLoad2.Replace(" ", string.Empty);//  공백 없애기
        SceneDataLoad4 = SceneDataLoad3.Replace("\t", string.Empty);//  공백 없애기
        SceneDataLoad5 = SceneDataLoad4.Split(','); //,로 텍스트 데이터 나누기
        SceneArrayCount = 0;
        // Counts tokens up to the first END. If there is none, the index runs past the array end
        // and an IndexOutOfRangeException is thrown.
        while (SceneDataLoad5[SceneArrayCount] != "END") 
        {
            SceneArrayCount++;
        }
        // Integer division: 21 tokens give 2 rows, and the last 5 tokens are never copied.
        SceneArrayMax = SceneArrayCount / MaxSceneArrayCount;
        SceneArray = new string[SceneArrayMaxLength, MaxSceneArrayCount];
        for (SceneDataLoad_i = 0; SceneDataLoad_i < SceneArrayMax; SceneDataLoad_i++)
        {
            for (SceneDataLoad_j = 0; SceneDataLoad_j < MaxSceneArrayCount; SceneDataLoad_j++)
            {
                // Token j of row i sits at position j + 8*i in the flat list, so row 2 column 3
                // reads token 19.
                SceneArray[SceneDataLoad_i, SceneDataLoad_j] = SceneDataLoad5[SceneDataLoad_j + MaxSceneArrayCount * SceneDataLoad_i];
            }
        }
    }

    /// <summary>
    /// Parses the sheet, then scans it to size the per-slot arrays before opening dispatch.
    /// PlayEvent stays false throughout, so Update runs no command until the last line sets it
    /// true.
    /// </summary>
    public virtual IEnumerator Start()
    {
        PlayEvent = false;
        MoveArrayFirstCount = true;
        // The sizing loops below read SceneArray, so they depend on LoopSceneDataLoad having
        // filled it first.
        yield return StartCoroutine("LoopSceneDataLoad");

        S_EventArrayCount = 0;
        S_FullImageViewCount = 0;
        // Runs over every sheet line. Rows past SceneArrayMax are null and match no command name,
        // so they are skipped. Column 1 of an event creation row is parsed as an int here, so a
        // non-numeric slot throws during Start.
        for (int SceneCreat_i = 0; SceneCreat_i < SceneArrayMaxLength; SceneCreat_i++)
        {
            // Keeps the largest event slot plus one: rows creating slots 0 and 3 give S_Event a
            // length of 4.
            if ((SceneArray[SceneCreat_i, 0] == "S_CreatEvent" || SceneArray[SceneCreat_i, 0] == "S_CreatEventBackground") && S_EventArrayCount < int.Parse(SceneArray[SceneCreat_i, 1]) + 1)
            {
                S_EventArrayCount = int.Parse(SceneArray[SceneCreat_i, 1]) + 1;
            }
            // For full images the number comes from column 2. The arrays below get one extra
            // element, so slot numbers from 0 up to that maximum all fit.
            if (SceneArray[SceneCreat_i, 0] == "S_FullImageView" && S_FullImageViewCount < int.Parse(SceneArray[SceneCreat_i, 2]))
            {
                S_FullImageViewCount = int.Parse(SceneArray[SceneCreat_i, 2]);
            }
        }
        Scene_FullIllustRect = new Rect[(S_FullImageViewCount + 1)];
        Scene_FullIllust_Action = new string[(S_FullImageViewCount + 1)];
        Scene_IllustTexture = new Texture2D[(S_FullImageViewCount + 1)];
        Scene_FullIllust_Alpha = new float[(S_FullImageViewCount + 1)];
        Scene_FullIllust_BlackBackGround = new Texture2D[(S_FullImageViewCount + 1)];
        Scene_FullIllust_BlackBackGround_String = new string[(S_FullImageViewCount + 1)];

        // The text history arrays take their length from Text_Play_DummyViewCountMax as it stands
        // at this point. Text_Play fills one entry per non-EndClick finish, so
        // Text_Play_DummyViewCount must stay below that length.
        Text_Play_DummyViewCount = 0;
        Text_Play_DummyView = new string[Text_Play_DummyViewCountMax];
        Text_Play_DummyViewRect = new Rect[Text_Play_DummyViewCountMax];

        S_Event = new GameObject[S_EventArrayCount];

        // Static fields keep their values across scene loads, so the cursor and flags are reset
        // here. Setting PlayEvent to true last opens dispatch.
        NowSceneData = 0;
        EmotionCount = 0;
        MoveWait = false;
        PlayEvent = true;
    }


    public virtual void LateUpdate()
    {
    }

    /// <summary>
    /// Called from Update on each frame while Script_wait is set. MoveWait is held true so the
    /// dispatcher stays closed. Once the seconds since S_Wait_Start reach waitSec, the wait ends,
    /// the row advances and dispatch reopens. Example: an S_Wait of 1.5 started at time 10 finishes
    /// on the first frame at or after time 11.5.
    /// </summary>
    public virtual void wait(float waitSec) // 중단 시간 조절하기 위함
    {
        MoveWait = true;
        Now_Wait_Time = Time.time - S_Wait_Start;

        if (Now_Wait_Time >= waitSec)
        {
            Script_wait = false;
            NowSceneData++;
            MoveWait = false;
            PlayEvent = true;
        }
    }

    /// <summary>
    /// Spawns an emotion icon for the current S_Emotion row, configures its CharacterEmotion
    /// component and advances at once. Column 1 is a hero slot or false, columns 3 and 4 give the
    /// position used when it is false, and column 5 reading true turns the sound on. EmotionSelect
    /// comes from column 2.
    /// </summary>
    public virtual void Emotion(string EmotionSelect) // 넘겨받은 변수에 맞는 감정을 표현하는 함수
    {
        if (SceneArray[NowSceneData, 1] == "false")
        {
            // With no hero, the icon goes to the grid point from columns 3 and 4, shifted 0.2 left
            // and 0.7 up; 5 and 2 give (4.8, 2.7).
            EmotionObject = Instantiate(Resources.Load("Prefab/Effect/CharacterEmotion", typeof(GameObject)), new Vector3(int.Parse(SceneArray[NowSceneData, 3]) - 0.2f, int.Parse(SceneArray[NowSceneData, 4]) + 0.7f, StaticData.GameEmotionObjectDepth), Quaternion.Euler(0, -180, 0)) as GameObject;
        }
        else
        {
            // With a hero slot, the same offset is applied to that hero's current position.
            EmotionObject = Instantiate(Resources.Load("Prefab/Effect/CharacterEmotion", typeof(GameObject)),
            new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.x - 0.2f,
                        GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.y + 0.7f, StaticData.GameEmotionObjectDepth),
                        Quaternion.Euler(0, -180, 0)) as GameObject;
        }

        EmotionScript = EmotionObject.transform.gameObject.GetComponent("CharacterEmotion") as CharacterEmotion;
        if (SceneArray[NowSceneData, 5] == "true")
        {
            EmotionScript.ClipSoundOn = true;
        }
        else
        {
            EmotionScript.ClipSoundOn = false;
        }
        // Silence and Sleep use a four-frame strip (tiling 0.25) with texture animation, and they
        // turn the sound off whatever column 5 said. The other cases show a single frame and set a
        // clip array. An unmatched name sets nothing here, so EmotionPrefabSelect keeps its value
        // from the previous call.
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
        // The chosen number is appended to the icon path to pick the texture, so Angry loads
        // Texture/A0_Emotion_Icon/Emotion_1.
        StaticData.Emotion_Path = "Texture/A0_Emotion_Icon/Emotion_" + EmotionPrefabSelect;
        EmotionObject.transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.Emotion_Path, typeof(Texture2D)) as Texture2D;

        // For ! with a hero, the hero also jumps. Its current position, truncated to ints, is
        // stored as the jump's return point, and the jump flags are set starting from JumpStep 0.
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
        EmotionCount++;
        NowSceneData++;
        PlayEvent = true;
    }

    /// <summary>
    /// Instantiates an event object into S_Event at the slot in column 1, then advances. Column 0
    /// picks the normal or background prefab, columns 4 and 5 give the position, and column 6 gives
    /// the texture number. Column 3 is the tiling as x_y, also used as the object's scale, and
    /// column 2 is the texture offset as x_y. Example: 0.5_1 in column 3 sets tiling (0.5, 1) and
    /// scale (0.5, 1, 1). The slot must be below the S_Event length computed in Start.
    /// </summary>
    public virtual void CreatEvent() // 이벤트 생성함수
    {
        if (SceneArray[NowSceneData, 0] == "S_CreatEvent")
        {
            S_EventObject = Resources.Load("Prefab/Event/EventPrefab", typeof(GameObject)) as GameObject;
        }
        else
        {
            S_EventObject = Resources.Load("Prefab/Event/EventPrefabBackGround", typeof(GameObject)) as GameObject;
        }
        S_Event[int.Parse(SceneArray[NowSceneData, 1])] = Instantiate(S_EventObject, new Vector3(float.Parse(SceneArray[NowSceneData, 4]), float.Parse(SceneArray[NowSceneData, 5]), StaticData.EventDepth), Quaternion.Euler(0, -180, 0)) as GameObject;
        EventStateScript = S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("EventState") as EventState;
        S_EventDummyArray = SceneArray[NowSceneData, 3].Split('_');
        EventStateScript.TextureTiling_x = float.Parse(S_EventDummyArray[0]);
        EventStateScript.TextureTiling_y = float.Parse(S_EventDummyArray[1]);
        S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.localScale = new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), 1);
        S_EventDummyArray = SceneArray[NowSceneData, 2].Split('_');
        EventStateScript.TextureOffset_x = float.Parse(S_EventDummyArray[0]);
        EventStateScript.TextureOffset_y = float.Parse(S_EventDummyArray[1]);
        StaticData.GameCharacterTexture_Path = "Texture/A0_Event/Event_" + SceneArray[NowSceneData, 6];
        S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D)) as Texture2D;
        StaticData.GameCharacterTexture_Path = null;
        NowSceneData++;
        PlayEvent = true;
    }

    /// <summary>
    /// Updates the existing event in the slot from column 1, then advances at once. Column 2 sets
    /// the offset (x_y), column 3 the tiling and scale (x_y) and column 4 the position (x_y); a
    /// column reading false is left unchanged.
    /// </summary>
    public virtual void ChangeEvent()
    {
        EventStateScript = S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("EventState") as EventState;
        if (SceneArray[NowSceneData, 2] != "false")
        {
            S_EventDummyArray = SceneArray[NowSceneData, 2].Split('_');
            EventStateScript.TextureOffset_x = float.Parse(S_EventDummyArray[0]);
            EventStateScript.TextureOffset_y = float.Parse(S_EventDummyArray[1]);
        }
        if (SceneArray[NowSceneData, 3] != "false")
        {
            S_EventDummyArray = SceneArray[NowSceneData, 3].Split('_');
            EventStateScript.TextureTiling_x = float.Parse(S_EventDummyArray[0]);
            EventStateScript.TextureTiling_y = float.Parse(S_EventDummyArray[1]);
            S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.localScale = new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), 1);
        }
        if (SceneArray[NowSceneData, 4] != "false")
        {
            S_EventDummyArray = SceneArray[NowSceneData, 4].Split('_');
            S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.position = new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), StaticData.EventDepth);
        }
        NowSceneData++;
        PlayEvent = true;
    }

    /// <summary>
    /// Prepares a vertical scroll of ScrollImageTexture, which the caller must have loaded. H_Size
    /// is the fraction of the texture height visible when the texture is stretched across the
    /// screen: screen height over width, times texture width over height. Setting ScrollImageOn
    /// hands the animation to OnGUI, which advances the script at the end. If the black screen is
    /// on, DummyStartFadeIn also starts a fade that does not hold the script.
    /// </summary>
    public virtual void ScrollImage() // 스크롤 이미지 함수
    {
        var a = true;
        width_Imagesize = ScrollImageTexture.width;
        height_Imagesize = ScrollImageTexture.height; //높이 구하기
        H_Size = StaticData.Screen_H / StaticData.Screen_W * width_Imagesize / height_Imagesize;
        ScrollImageOn = true;
        if(Game_SceneManager.BlackScreen == a)
        {
            DummyStartFadeIn = true;
        }

    }

    /// <summary>
    /// Plays an effect at the given grid position and advances the script. With End, the advance
    /// waits StaticData.PlayEffectWaitFromSec seconds. Otherwise it happens inside the
    /// StartCoroutine call itself, because a coroutine runs synchronously up to its first yield.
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
    /// Starts an S_ChangeLight once Update has loaded the target. A LightChageTime of 0 sets the
    /// intensity (and the color, when four components were given) at once and advances. Otherwise
    /// LightChanging runs from Update. With Wait in column 3, the script is held until Update sees
    /// the target reached; without it, the script advances now while the light keeps changing.
    /// </summary>
    public virtual void ChangeLight()
    {
        if (LightStrength >= Camera.main.GetComponent<Light>().intensity)
        {
            LightPM = 1;
        }
        else
        {
            LightPM = -1;
        }
        
        if (LightChageTime == 0)
        {
            Camera.main.GetComponent<Light>().intensity = LightStrength;
            if(LightColorChange.Length == 4)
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
            if (LightChageTimeWait != "Wait")
            {
                NowSceneData++;
                PlayEvent = true;
            }
        }
    }

    /// <summary>
    /// Moves the intensity toward LightStrength by 0.3 × LightChageTime per second in the LightPM
    /// direction, and stops stepping once the target is reached or passed. Example: going from 1 to
    /// 2 with time 2 steps 0.6 per second, taking about 1.7 s. The color blends with t = seconds
    /// since start × LightChageTime, so with 2 it reaches the new color after 0.5 s; Color.Lerp
    /// clamps t above 1.
    /// </summary>
    public virtual void LightChanging()
    {
        if ((LightPM == 1 && LightStrength > NowLightChaging) 
        || (LightPM == -1 && LightStrength < NowLightChaging))
        {
            NowLightChaging = NowLightChaging + (LightPM * (0.3f * LightChageTime) * Time.deltaTime);
            Camera.main.GetComponent<Light>().intensity = NowLightChaging;
        }

        if (LightColorChange.Length == 4)
        {
            NowTime = (Time.time - StartTime) * LightChageTime;
            Camera.main.GetComponent<Light>().color = Color.Lerp(LightColor, ChangeLightColor, NowTime);
        }
    }

    /// <summary>
    /// Runs the wait timer first. Then, while the main script and loop script 0 are on, it advances
    /// any light change and dispatches at most one row per frame. After a row that finishes in the
    /// same call, or that never clears PlayEvent, the next row runs on the next frame.
    /// </summary>
    public virtual void Update()
    {
        var tr = true;
        if (Script_wait == tr)
        {
            // The wait length is read from the current row, which stays the S_Wait row because the
            // cursor does not move until the wait ends. This step runs even while the main or loop
            // script is off.
            wait(float.Parse(SceneArray[NowSceneData, 1]));
        }
        if (Game_SceneManager.MainScriptOn == tr)
        {
            if (Game_SceneManager.LoopScript.Length > 0 && Game_SceneManager.LoopScript[0] == tr)
            {
                // LightChanging is called before the arrival checks, so a step that overshoots is
                // snapped back to LightStrength in the same frame.
                if (LightChangeOn == tr)
                {
                    LightChanging();
                    if (LightChageTimeWait == "Wait")
                    {
                        // Intensity-only change with Wait: the script advances as soon as the
                        // target is reached.
                        if (LightColorChange.Length < 4)
                        {
                            if ((LightPM == 1 && LightStrength <= NowLightChaging)
                            || (LightPM == -1 && LightStrength >= NowLightChaging))
                            {
                                NowSceneData++;
                                PlayEvent = true;
                                Camera.main.GetComponent<Light>().intensity = LightStrength;
                                LightChangeOn = false;
                            }
                        }
                        // Color change with Wait: NowTime must also reach 1, so the slower of
                        // intensity and color decides when the script moves on. Clearing
                        // LightColorChange stops further color blending.
                        if (LightColorChange.Length == 4)
                        {
                            if ((LightPM == 1 && LightStrength <= NowLightChaging)
                                || (LightPM == -1 && LightStrength >= NowLightChaging))
                            {
                                if (NowTime >= 1f)
                                {
                                    NowSceneData++;
                                    PlayEvent = true;
                                    Camera.main.GetComponent<Light>().intensity = LightStrength;
                                    LightChangeOn = false;
                                    LightColorChange = new string[0];
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without Wait, ChangeLight has already advanced the script, so arrival
                        // only snaps the intensity and ends the change.
                        if ((LightPM == 1 && LightStrength <= NowLightChaging)
                           || (LightPM == -1 && LightStrength >= NowLightChaging))
                        {
                            Camera.main.GetComponent<Light>().intensity = LightStrength;
                            LightChangeOn = false;
                            LightColorChange = new string[0];
                        }
                    }
                }
                if (PlayEvent == tr)
                {
                    // Past the last row the cursor wraps to 0, which makes the script loop.
                    if (SceneArrayMax <= NowSceneData)
                    {
                        NowSceneData = 0;
                    }
                    // MoveWait must be false, so a timed wait or a MoveEndWait move keeps the
                    // current row from being dispatched.
                    if (SceneArrayMax > NowSceneData && NowSceneData >= 0 && MoveWait == false) // SceneArray 데이터 숫자만큼 반복한다.
                    {
                        switch (SceneArray[NowSceneData, 0])
                        {
                            // Switches off the loop script numbered in column 1. Number 0 is the
                            // script gating this dispatcher, so no further row runs here after
                            // this one. The matching full image, from this class or from
                            // SceneManager_Loop1 or SceneManager_Loop2, is destroyed.
                            case "S_LoopScript_Off":
                                PlayEvent = false; 
                                Game_SceneManager.LoopScript[int.Parse(SceneArray[NowSceneData, 1])] = false;
                                switch (SceneArray[NowSceneData, 1])
                                {
                                    case "0":
                                        if (Loop_FullImage)
                                        {
                                            Destroy(Loop_FullImage);
                                        }
                                        break;
                                    case "1":
                                        if (SceneManager_Loop1.Loop_FullImage1)
                                        {
                                            Destroy(SceneManager_Loop1.Loop_FullImage1);
                                        }
                                        break;
                                    case "2":
                                        if (SceneManager_Loop2.Loop_FullImage2)
                                        {
                                            Destroy(SceneManager_Loop2.Loop_FullImage2);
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

                            // Column 1 is the target intensity, column 2 the speed factor and
                            // column 3 Wait or not. Column 4 is an optional color R_G_B_A in the 0
                            // to 255 range; a value that does not split into four parts, such as
                            // false, leaves the color alone.
                            case "S_ChangeLight":
                                PlayEvent = false; //시작
                                NowLightChaging = Camera.main.GetComponent<Light>().intensity;
                                LightChageTimeWait = SceneArray[NowSceneData, 3];
                                LightChageTime = float.Parse(SceneArray[NowSceneData, 2]);
                                LightStrength = float.Parse(SceneArray[NowSceneData, 1]);
                                LightColorChange = SceneArray[NowSceneData, 4].Split('_');
                                if (LightColorChange.Length == 4)
                                {
                                    // Each component is divided by 255, so 255_128_0_255 becomes
                                    // (1, about 0.502, 0, 1). The current color and time are saved
                                    // as the start of the blend.
                                    ChangeLightColorRed = float.Parse(LightColorChange[0])/255;
                                    ChangeLightColorGreen = float.Parse(LightColorChange[1]) / 255;
                                    ChangeLightColorBlue = float.Parse(LightColorChange[2]) / 255;
                                    ChangeLightColorWhite = float.Parse(LightColorChange[3]) / 255;
                                    ChangeLightColor[0] = float.Parse(ChangeLightColorRed.ToString());
                                    ChangeLightColor[1] = float.Parse(ChangeLightColorGreen.ToString());
                                    ChangeLightColor[2] = float.Parse(ChangeLightColorBlue.ToString());
                                    ChangeLightColor[3] = float.Parse(ChangeLightColorWhite.ToString());
                                    LightColor = Camera.main.GetComponent<Light>().color;
                                    StartTime = Time.time;
                                }
                                ChangeLight();
                                break;

                            // Column 5 reading Critical sets the shared critical flag before the
                            // effect plays; any other value clears it. Columns 1 to 3 are the
                            // effect number and position, and End in column 4 makes the script
                            // wait for the effect.
                            case "S_Effect":
                                PlayEvent = false; //시작
                                if (SceneArray[NowSceneData, 5] == "Critical")
                                {
                                    StaticData.CriticalEffect_On = "Scene_Critical";
                                }
                                else
                                {
                                    StaticData.CriticalEffect_On = null;
                                }
                                StartCoroutine(EventEffect(int.Parse(SceneArray[NowSceneData, 1]),int.Parse(SceneArray[NowSceneData, 2]),int.Parse(SceneArray[NowSceneData, 3]), SceneArray[NowSceneData, 4]));
                                break;

                            // Column 1 is the illustration number and column 2 the scroll speed.
                            // ScrollImageDummyOn is cleared so that OnGUI does not also draw a
                            // held frame from an earlier scroll.
                            case "S_ScrollImage": //스크롤 이벤드 발생시
                                PlayEvent = false; //시작
                                ScrollImageDummyOn = false;
                                ScrollImage_Speed = float.Parse(SceneArray[NowSceneData, 2]);
                                StaticData.Illust_Path = "Illust/Illust_" + SceneArray[NowSceneData, 1]; // IllustTexture 폴더 안에 있는 일러스트 가져오기 위한 경로 지정
                                ScrollImageTexture = Resources.Load(StaticData.Illust_Path, typeof(Texture2D)) as Texture2D; // 원하는 일러스트 가져오기
                                ScrollImage();
                                break;

                            // Moves the shared cursor to the point in columns 1 and 2, creating
                            // the cursor first if it is absent. PlayEvent is left true, so the
                            // next row runs on the next frame.
                            case "S_MoveCursor": // 커서 움직임
                                if (StaticData.GameMouseCursor)
                                {
                                    StaticData.GameMouseCursor.transform.position = new Vector3(int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2]), StaticData.GameMouseCursorDepth);
                                }
                                else
                                {
                                    StaticData.GameMouseCursor = Instantiate(Resources.Load("Prefab/Effect/Character_Select_Cursor", typeof(GameObject)), new Vector3(int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2]), StaticData.GameMouseCursorDepth), Quaternion.Euler(0, -180, 0)) as GameObject; //커서찍기
                                }
                                NowSceneData++;
                                break;

                            case "S_DelCursor":
                                if (StaticData.GameMouseCursor)
                                {
                                    DestroyImmediate(StaticData.GameMouseCursor);
                                }
                                NowSceneData++;
                                break;

                                case "S_CreatEvent":
                            case "S_CreatEventBackground":
                                PlayEvent = false; //시작
                                CreatEvent();
                                break;
                            case "S_ChangeEvent":
                                PlayEvent = false; //시작
                                ChangeEvent();
                                break;
                            // The destroyed entry stays in the array, and a later creation row
                            // with the same slot overwrites it.
                            case "S_DelEvent":
                                PlayEvent = false; //끝
                                DestroyImmediate(S_Event[int.Parse(SceneArray[NowSceneData, 1])]);
                                NowSceneData++;
                                PlayEvent = true; 
                                break;

                            case "S_Emotion": //표정발생
                                PlayEvent = false; //시작
                                Emotion(SceneArray[NowSceneData, 2]);
                                break;

                            // Consecutive move rows for one character form a group. Column 1 is
                            // the hero slot, column 2 the direction, column 3 the distance and
                            // column 4 the speed. Column 5 holds MoveEnd or MoveEndWait on the
                            // group's last row, and column 6 sets cursor and camera centring. Only
                            // the group's first row sets up the character here.
                            case "S_MoveCharacter":
                            case "S_BackMoveCharacter":
                                PlayEvent = false; //시작
                                if (MoveArrayFirstCount == true)
                                {
                                    CharacterStateScript = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("CharacterState") as CharacterState;
                                    // A distance of 0 means turning in place.
                                    // SceneOnlyZeroDirection takes a direction code (Up 0, Right
                                    // 1, Left 2, Down 3), and the back-move variant uses the
                                    // opposite code, so Down gives 3 going forward and 0 going
                                    // back. Other distances use -1.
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
                                        else
                                        {
                                            if (SceneArray[NowSceneData, 2] == "Down")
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
                                    }
                                    else
                                    {
                                        CharacterStateScript.SceneOnlyZeroDirection = -1;
                                    }
                                    CharacterStateScript.SceneManagerType = "SceneManager_Loop";
                                    CharacterStateScript.ObjectCameraCenter = false;
                                    CharacterStateScript.SceneObjectLoopStop = true;
                                    CharacterStateScript.SceneObject = true;
                                    // These arrays are sized from the first row alone;
                                    // AddMoveArray replaces them with arrays covering the whole
                                    // group.
                                    if (SceneArray[NowSceneData, 2] == "Right" || SceneArray[NowSceneData, 2] == "Left")
                                    {
                                        CharacterStateScript.ANI_Move_Position_X = new float[(int.Parse(SceneArray[NowSceneData, 3]) + 1)];
                                        CharacterStateScript.ANI_Move_Position_Y = new float[0];
                                    }
                                    else
                                    {
                                        CharacterStateScript.ANI_Move_Position_X = new float[0];
                                        CharacterStateScript.ANI_Move_Position_Y = new float[(int.Parse(SceneArray[NowSceneData, 3]) + 1)];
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
                                // Rows before the group's last only count and advance, one per
                                // frame, and the last row hands the whole group to AddMoveArray.
                                // Example: Right 2, Up 1 and Left 3 with MoveEnd on the third row
                                // leave MoveCharacterCount at 2 when AddMoveArray runs.
                                if (SceneArray[NowSceneData, 5] == "MoveEnd" || SceneArray[NowSceneData, 5] == "MoveEndWait")
                                {
                                    AddMoveArray();
                                }
                                else
                                {
                                    MoveCharacterCount++;
                                    NowSceneData++;
                                    PlayEvent = true;
                                }
                                break;

                            case "S_BlackScreenOn": // 검은 화면 켜기
                                PlayEvent = false; //시작
                                Game_SceneManager.BlackScreen = true;
                                NowSceneData++;
                                PlayEvent = true;
                                break;

                            case "S_BlackScreenOff": // 검은 화면 끄기
                                PlayEvent = false; //시작
                                Game_SceneManager.BlackScreen = false;
                                NowSceneData++;
                                PlayEvent = true;
                                break;

                            // Column 1 is the hero slot, columns 3 and 4 the integer position and
                            // column 6 the texture number. Column 5 reading NPC selects the NPC
                            // texture folder, and anything else selects the game character folder.
                            // Column 2 is the facing, coded as in the move rows. An object already
                            // in the slot is replaced in the array, not destroyed.
                            case "S_CreatCharacter": // 캐릭터 생성
                                PlayEvent = false; //시작
                                GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])] = Instantiate(Resources.Load("Prefab/A_Character/3_SceneNormalPrefab", typeof(GameObject)), new Vector3(int.Parse(SceneArray[NowSceneData, 3]), int.Parse(SceneArray[NowSceneData, 4]), StaticData.characterDepth), Quaternion.Euler(0, -180, 0)) as GameObject;
                                if (SceneArray[NowSceneData, 5] == "NPC")
                                {
                                    StaticData.GameCharacterTexture_Path = "Texture/A1_NPCTextureNormal/NPC_Normal_" + SceneArray[NowSceneData, 6];
                                }
                                else
                                {
                                    StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + SceneArray[NowSceneData, 6];
                                }
                                GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.GetComponent<Renderer>().material.mainTexture = Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D)) as Texture2D;
                                StaticData.GameCharacterTexture_Path = null;
                                CharacterStateScript = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("CharacterState") as CharacterState;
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
                                CharacterStateScript.Character_Walk = 1;
                                GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].GetComponent<Renderer>().enabled = true;
                                NowSceneData++;
                                PlayEvent = true;
                                break;

                            case "S_CharacterWalkLoop":
                                PlayEvent = false; //시작
                                CharacterStateScript = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("CharacterState") as CharacterState;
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

                            case "S_DelCharacter": // 캐릭터 삭제
                                PlayEvent = false; //시작
                                DestroyImmediate(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])]);
                                NowSceneData++;
                                PlayEvent = true;
                                break;

                            // Removes the cursor and leaves the row current; OnGUI draws the
                            // message from this row and advances on a click.
                            case "S_Message":
                                PlayEvent = false; //시작
                                if (StaticData.GameMouseCursor)
                                {
                                    DestroyImmediate(StaticData.GameMouseCursor);
                                }
                                MessageOn = true;
                                break;
                                
                            // Column 4 is the hero whose position gets the cursor, or false to
                            // remove the cursor. Column 3 is a name index or false, and column 1
                            // is the talk text index. The row stays current while OnGUI shows the
                            // box, and a click advances it.
                            case "S_Talk":
                                PlayEvent = false; //시작
                                if (SceneArray[NowSceneData, 4] == "false")
                                {
                                    if (StaticData.GameMouseCursor)
                                    {
                                        DestroyImmediate(StaticData.GameMouseCursor);
                                    }
                                }
                                else
                                {
                                    if (StaticData.GameMouseCursor)
                                    {
                                        StaticData.GameMouseCursor.transform.position = new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.x,
                                                                                                    GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.y, StaticData.GameMouseCursorDepth);
                                    }
                                    else
                                    {
                                        StaticData.GameMouseCursor = Instantiate(Resources.Load("Prefab/Effect/Character_Select_Cursor", typeof(GameObject)),
                                        new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.x, GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.y, StaticData.GameMouseCursorDepth),
                                                        Quaternion.Euler(0, -180, 0)) as GameObject;
                                    }
                                }
                                TalkOn = true; //시작
                                if (SceneArray[NowSceneData, 2] != "false")
                                {
                                    TalkFace_SearchNum = int.Parse(SceneArray[NowSceneData, 2]);
                                }
                                if (SceneArray[NowSceneData, 3] != "false")
                                {
                                    Scene_TextString = StaticData.NameStringArray[int.Parse(SceneArray[NowSceneData, 3])] + " : " + StaticData.TalkStringArray[int.Parse(SceneArray[NowSceneData, 1])];
                                }
                                else
                                {
                                    Scene_TextString = StaticData.TalkStringArray[int.Parse(SceneArray[NowSceneData, 1])];
                                }

                                break;

                            // The timing is done by wait(), which Update calls with column 1 as
                            // seconds.
                            case "S_Wait": // 대기시간 조절할 수 있는 함수 불러오기 (wait 함수)
                                S_Wait_Start = Time.time;
                                PlayEvent = false;
                                Script_wait = true;
                                break;

                            // Reuses the shared full-image instance if it exists and creates it
                            // otherwise. Column 1 selects the illustration sprite and column 5 its
                            // opacity in percent. A value that fails to parse, including an empty
                            // or null cell, falls back to fully opaque.
                            case "S_FullImageView":
                                if (Loop_FullImage)
                                {
                                    Loop_FullImage.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("Illust/Illust_" + SceneArray[NowSceneData, 1], typeof(Sprite)) as Sprite;
                                    try
                                    {
                                        print(SceneArray[NowSceneData, 5]);
                                        LFA = float.Parse(SceneArray[NowSceneData, 5]) * 0.01f;
                                        Loop_FullImage.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, LFA);
                                    }
                                    catch
                                    {
                                        Loop_FullImage.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    }
                                }
                                else
                                {
                                    Loop_FullImage = Instantiate(Resources.Load("Prefab/UI/Scene/Scene_LoopFull_Image", typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
                                    Loop_FullImage.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("Illust/Illust_" + SceneArray[NowSceneData, 1], typeof(Sprite)) as Sprite;
                                    try
                                    {
                                        print(SceneArray[NowSceneData, 5]);
                                        LFA = float.Parse(SceneArray[NowSceneData, 5]) * 0.01f;
                                        Loop_FullImage.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, LFA);
                                    }
                                    catch
                                    {
                                        Loop_FullImage.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    }
                                    Loop_FullImage.transform.GetChild(0).GetComponent<Image>().enabled = true;
                                }
                                NowSceneData++;
                                PlayEvent = true;
                                break;
                            // Stops drawing the held last frame of a scroll and resets the scroll
                            // position, so a later scroll starts from its beginning.
                            case "S_ImageDel":
                                PlayEvent = false;
                                StaticData.IllustTexture = null;
                                ScrollImageDummyOn = false;
                                H_Positon = 0;
                                NowSceneData++;
                                PlayEvent = true;
                                break;

                            // The fade runs in OnGUI, which advances the row when the fade
                            // completes.
                            case "S_FadeIn":
                                PlayEvent = false; //시작
                                FadeImage = SceneArray[NowSceneData, 1];
                                StartFadeIn = true;
                                break;
                            case "S_FadeOut":
                                PlayEvent = false; //시작
                                FadeImage = SceneArray[NowSceneData, 1];
                                StartFadeOut = true;
                                break;
                            // Column 2 sets the clip volume, falling back to 100 when the value is
                            // missing or not a number. Column 1 is the sound number.
                            case "S_ClipSound":
                                PlayEvent = false;
                                try
                                {
                                    StaticFunction.ClipMenualvolume = float.Parse(SceneArray[NowSceneData, 2]);
                                }
                                catch
                                {
                                    StaticFunction.ClipMenualvolume = 100;
                                }
                                StaticFunction.BGSClipSound(int.Parse(SceneArray[NowSceneData, 1]));
                                NowSceneData++;
                                PlayEvent = true;
                                break;

                            // Sets PageLoading, after which OnGUI draws the loading page on each
                            // call; the script itself moves on at once.
                            case "S_LoadingPage": // 페이지 로딩 시트 보여주는 함수
                                PlayEvent = false;
                                PageLoading = true;
                                NowSceneData++;
                                PlayEvent = true;
                                break;
                            // Leaves the scene. A target containing Stage goes through
                            // 00_LoadingScene, with the rest of the name stored as the stage
                            // number; Stage12 stores 12. Any other target is loaded directly by
                            // name.
                            case "S_GoNextPage": // 다음 페이지 이동하는 함수
                                GetComponent<AudioSource>().Stop();
                                NextStage = Game_SceneManager.NextStage;
                                if (NextStage.Contains("Stage"))
                                {
                                    StaticSystemFunction.GameNextStage_Target = "Stage";
                                    StaticSystemFunction.GameNextStage_Target_Num = NextStage.Replace("Stage", null);
                                    NextStage = "00_LoadingScene";
                                }
                                SceneManager.LoadScene(NextStage);
                                Resources.UnloadUnusedAssets(); // 사용하지 않는 에셋 자동 지우기
                                break;
                            // The row advances without clearing PlayEvent, so the script does not
                            // wait for the steps to finish.
                            case "S_WalkSound": // 걸을 때 영역에 맞는 소리 재생
                                StartCoroutine(WalkClipSound(int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2])));
                                NowSceneData++;
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays the step sound WalkClipSound_Count times, waiting between steps according to speed: 1
    /// is 0.45 s, 2 is 0.35 s, 3 is 0.25 s and 4 is 0.2 s. Example: 4 steps at speed 2 make the
    /// coroutine last 1.4 s. Any other speed never yields, so every step plays in the same frame.
    /// </summary>
    public virtual IEnumerator WalkClipSound(int WalkClipSound_Count, int WalkClipSound_Speed)
    {
        int WalkClipSound_j;
        WalkClipSound_j = 0;
        for(int WalkClipSound_i = 0; WalkClipSound_i < WalkClipSound_Count; WalkClipSound_i = WalkClipSound_j)
        {
            StaticFunction.ButtonClickSound(22);
            switch(WalkClipSound_Speed)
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
    /// Steps each full-illustration slot's alpha by 0.4 per second of deltaTime, in the direction
    /// named by its action. The End actions advance the script when the slot reaches 0 or 1, while
    /// the Continue actions finish without advancing. The action is then set to null so the slot
    /// stops changing, which can leave the alpha slightly past 0 or 1.
    /// </summary>
    public virtual void Scene_IllustTexture_Action()
    {
        for (Scene_Illust_j = 0; Scene_Illust_j < Scene_IllustTexture.Length; Scene_Illust_j++)
        {
            if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutContinue" || Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutEnd")
            {
                Scene_FullIllust_Alpha[Scene_Illust_j] = Scene_FullIllust_Alpha[Scene_Illust_j] - 0.4f * Time.deltaTime;
                if (Scene_FullIllust_Alpha[Scene_Illust_j] <= 0)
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
                Scene_FullIllust_Alpha[Scene_Illust_j] = Scene_FullIllust_Alpha[Scene_Illust_j] + 0.4f * Time.deltaTime;
                if (Scene_FullIllust_Alpha[Scene_Illust_j] >= 1)
                {
                    if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeInEnd")
                    {
                        NowSceneData++;
                        PlayEvent = true;
                    }
                    Scene_FullIllust_Action[Scene_Illust_j] = null;
                }
            }
        }
    }

    /// <summary>
    /// Draws the parts of commands that wait for time or input, and completes those commands. OnGUI
    /// can run more than once per frame, and each call applies its deltaTime step and can take a
    /// click, so fades and scrolling advance per call rather than strictly per second. Everything
    /// here is gated by the same main script and loop script 0 flags as dispatch.
    /// </summary>
    public virtual void OnGUI()
    {
        var tr = true;
        if (Game_SceneManager.MainScriptOn == tr)
        {
            if (Game_SceneManager.LoopScript.Length > 0 && Game_SceneManager.LoopScript[0] == tr)
            {
                if (ScrollImageOn == tr)
                {
                    // The band moves by 0.015 × speed per unit of deltaTime. With speed 10 and
                    // H_Size 0.25, it must travel 0.75, which takes 5 seconds' worth of summed
                    // steps.
                    if (H_Positon + H_Size <= 1)
                    {
                        H_Positon += 0.015f * Time.deltaTime * ScrollImage_Speed;
                    }
                    // The source rect uses normalized texture coordinates: the full width and a
                    // band H_Size tall, starting at H_Positon.
                    Graphics.DrawTexture(RectNGUISkin.FullScreenRect, ScrollImageTexture, new Rect(0, H_Positon, 1, H_Size), 0, 0, 0, 0);
                    if (H_Positon + H_Size >= 1)
                    {
                        // At the end, drawing switches to the held frame, which stays until
                        // S_ImageDel or the next S_ScrollImage clears it.
                        ScrollImageDummyOn = true;
                        ScrollImageOn = false;
                        NowSceneData++;
                        PlayEvent = true;
                    }
                }
                if (ScrollImageDummyOn == tr)
                {
                    Graphics.DrawTexture(RectNGUISkin.FullScreenRect, ScrollImageTexture, new Rect(0, H_Positon, 1, H_Size), 0, 0, 0, 0);
                }

                if (PageLoading == tr)
                {
                    StaticSystemFunction.St_LoadingPage();
                    Game_SceneManager.BlackScreen = false;
                }
                // Lowers the volume by 0.7 per second of deltaTime down to 0. It then stops the
                // source, clears StaticData.BGM and restores the volume from the settings percent,
                // so 80 gives 0.8.
                if (AudioFadeOut == tr)
                {
                    Audio_FadeOut += -0.7f * Time.deltaTime;
                    Audio_FadeOut = Mathf.Clamp01(Audio_FadeOut);
                    GetComponent<AudioSource>().volume = Audio_FadeOut;
                    if (Audio_FadeOut <= 0)
                    {
                        GetComponent<AudioSource>().Stop();
                        StaticData.BGM = null;
                        GetComponent<AudioSource>().volume = (float.Parse(StaticDataSheet.SoundVolume) / 100);
                        Audio_FadeOut = (float.Parse(StaticDataSheet.SoundVolume) / 100);
                        AudioFadeOut = false;
                    }
                }
                // A fade from black that does not hold the script, started by ScrollImage. It
                // shares alpha_FadeIn with S_FadeIn and resets it to 1 when done.
                if (DummyStartFadeIn == tr)
                {
                    alpha_FadeIn += -0.7f * Time.deltaTime;
                    alpha_FadeIn = Mathf.Clamp01(alpha_FadeIn);
                    GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha_FadeIn);
                    GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                    Game_SceneManager.BlackScreen = false;
                    if (alpha_FadeIn <= 0)
                    {
                        alpha_FadeIn = 1f;
                        DummyStartFadeIn = false;
                    }
                }
                // Completes a Text_Play that ended with EndClick. A full-screen invisible button
                // takes the click, clears the typed-text state and advances.
                if (Text_EndClickIcon == tr)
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
                // Fade-in: the overlay's alpha falls by 0.7 per second of deltaTime, and the black
                // screen flag is cleared. At 0 the alpha is set back to 1 for the next fade, and
                // the row advances.
                if (StartFadeIn == tr)
                {
                    alpha_FadeIn += -0.7f * Time.deltaTime;
                    alpha_FadeIn = Mathf.Clamp01(alpha_FadeIn);
                    GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha_FadeIn);
                    GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                    Game_SceneManager.BlackScreen = false;

                    if (alpha_FadeIn <= 0)
                    {
                        alpha_FadeIn = 1f;
                        StartFadeIn = false;
                        NowSceneData++;
                        PlayEvent = true;
                        FadeImage = null;
                    }
                }
                // Fade-out: the alpha rises from 0 to 1, then the black screen flag is set, the
                // alpha returns to 0 and the row advances.
                if (StartFadeOut == true)
                {
                    alpha_FadeOut += 0.7f * Time.deltaTime;
                    alpha_FadeOut = Mathf.Clamp01(alpha_FadeOut);
                    GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha_FadeOut);
                    GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                    if (alpha_FadeOut >= 1f)
                    {
                        Game_SceneManager.BlackScreen = true;
                        alpha_FadeOut = 0;
                        StartFadeOut = false;
                        NowSceneData++;
                        PlayEvent = true;
                        FadeImage = null;
                    }
                }
                // Draws the talk box from columns 2, 3 and 1 of the current S_Talk row. On a click
                // the row advances, and the box stays open only when column 5 of the next row
                // holds S_Talk.
                if (TalkOn == tr)
                {
                    StaticFunction.Draw_TalkBox(SceneArray[NowSceneData, 2], SceneArray[NowSceneData, 3], SceneArray[NowSceneData, 1], TalkFace, "Bottom",true);
                    if (GUI.Button(RectNGUISkin.FullScreenRect, string.Empty)) 
                    {
                        StaticFunction.ButtonClickSound(StaticSoundData.TalkButton_ClipSound);
                        if (NowSceneData + 1 < SceneArray.Length)
                        {
                            if (SceneArray[NowSceneData + 1, 5] != "S_Talk")
                            {
                                TalkOn = false;
                            }
                        }
                        NowSceneData++;
                        PlayEvent = true;
                    }
                }

                // Draws the message box: a 0.6-alpha backing and two opaque panels, then the text
                // from column 1 twice, first in black and then in the column 2 color. Column 3
                // sets the size: Small, Normal or Big give 32, 48 or 64, and any other value
                // leaves the label style as it was.
                if(MessageOn == tr)
                {
                    GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.6f);
                    GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[2], Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                    GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
                    GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[3], Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                    GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
                    GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[4], Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                    GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[5], StaticData.Click_Guide_Ico);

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
    }

    /// <summary>
    /// Types a talk string into a box one character per step and finishes the current row. The box
    /// is x_y_w_h in percent of the screen, so 10_70_80_20 on 1920×1080 gives Rect(192, 756, 1536,
    /// 216); the style is color_size. The loop runs up to Length inclusive, so the last step holds
    /// the whole string. EndClick then waits for a click in OnGUI, while any other ending stores
    /// the text and box in the next history slot and advances.
    /// </summary>
    public virtual IEnumerator Text_Play(int TextNum, string Text_Play_Alignment, string Text_Play_Style, string Text_Play_Box, float Text_Play_Wait, string Text_Play_End) // 한글 한글자씩 출력하는 함수
    {
        Text_Play_ArrayDummy = Text_Play_Box.Split('_');
        Text_Play_Box_RectX = int.Parse(Text_Play_ArrayDummy[0]);
        Text_Play_Box_RectY = int.Parse(Text_Play_ArrayDummy[1]);
        Text_Play_Box_RectW = int.Parse(Text_Play_ArrayDummy[2]);
        Text_Play_Box_RectH = int.Parse(Text_Play_ArrayDummy[3]);
        Text_Play_Box_Rect = new Rect((StaticData.Screen_W * Text_Play_Box_RectX) * 0.01f,(StaticData.Screen_H * Text_Play_Box_RectY) * 0.01f, (StaticData.Screen_W * Text_Play_Box_RectW) * 0.01f, (StaticData.Screen_H * Text_Play_Box_RectH) * 0.01f);
        Text_Play_ArrayDummy = Text_Play_Style.Split('_');
        Text_Play_ColorStyle = Text_Play_ArrayDummy[0];
        Text_Play_FontSize = Text_Play_ArrayDummy[1];
        Text_Play_AlignmentTo = Text_Play_Alignment;
        Typing_TextString = StaticData.TalkStringArray[TextNum];
        Typing_TextOn = true;
        for (int Typing_Text_i = 0; Typing_Text_i <= Typing_TextString.Length; Typing_Text_i++)
        {
            Typing_TextStringTo = Typing_TextString.Substring(0, Typing_Text_i);
            if(Typing_Text_i == Typing_TextString.Length)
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
            // The wait also follows the final step, so the coroutine ends one interval after the
            // row is finished.
            yield return new WaitForSeconds(Text_Play_Wait);
        }
    }

    /// <summary>
    /// Builds a move path for the character of the group's first row, found at NowSceneData -
    /// MoveCharacterCount, and starts its walk. Each row adds one waypoint at its distance from the
    /// previous one, so positions accumulate from the character's current position.
    /// </summary>
    public virtual void AddMoveArray()
    {
        // The character's offset from the camera at the start is passed along as
        // SceneCameraCenterMargin.
        SceneCameraCenterMarginX = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.position.x - Camera.main.transform.position.x;
        SceneCameraCenterMarginY = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.position.y - Camera.main.transform.position.y;
        CharacterStateScript = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.gameObject.GetComponent("CharacterState") as CharacterState;
        CharacterStateScript.SceneContinue = false;
        CharacterStateScript.ANI_Count_MAX = MoveCharacterCount + 1;
        CharacterStateScript.ANI_Move_Position_X = new float[(MoveCharacterCount + 1)];
        CharacterStateScript.ANI_Move_Position_Y = new float[(MoveCharacterCount + 1)];
        CharacterStateScript.ANI_Move_Direction = new int[(MoveCharacterCount + 1)];
        CharacterStateScript.SceneObjectDirectionOnly = new bool[(MoveCharacterCount + 1)];
        CharacterStateScript.SceneCharacterSpeed = new float[(MoveCharacterCount + 1)];
        CharacterStateScript.Animation_Count_i = 0;
        CharacterStateScript.SceneCameraCenterMarginX = SceneCameraCenterMarginX;
        CharacterStateScript.SceneCameraCenterMarginY = SceneCameraCenterMarginY;
        // Column 6 of the first row reads cursor_camera. On in the first part centres on the
        // cursor and On in the second part centres the camera, so a single On turns on cursor
        // centring alone.
        AddMoveArray_DummyArray = SceneArray[NowSceneData - MoveCharacterCount, 6].Split('_');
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
        while (MoveAniCount_i <= MoveCharacterCount)
        {
            // A distance of 0 marks a segment that only turns the character.
            if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] == "0")
            {
                CharacterStateScript.SceneObjectDirectionOnly[MoveAniCount_i] = true;
            }
            else
            {
                CharacterStateScript.SceneObjectDirectionOnly[MoveAniCount_i] = false;
            }
            // Speed codes 4, 3, 2 and 1 map to 6.5, 5, 2.5 and 1.25 for that segment.
            // f_timePercent is a single value, so the last row with a known code sets it. Any
            // other code leaves that segment's speed at 0.
            switch (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 4])
            {
                case "4":
                    CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 6.50f;
                    CharacterStateScript.f_timePercent = 0.07f;
                    break;
                case "3":
                    CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 5f;
                    CharacterStateScript.f_timePercent = 0.10f;
                    break;
                case "2":
                    CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 2.50f;
                    CharacterStateScript.f_timePercent = 0.15f;
                    break;
                case "1":
                    CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 1.25f;
                    CharacterStateScript.f_timePercent = 0.24f;
                    break;
            }
            // Direction codes are Up 0, Right 1, Left 2 and Down 3, swapped to the opposite code
            // when Reverse is set. Example starting from (4, 4): Right 2, then Up 1, then Left 3
            // give (6, 4), (6, 5) and (3, 5).
            if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Up")
            {
                if (CharacterStateScript.Reverse == false)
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
                if (CharacterStateScript.Reverse == false)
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
                if (CharacterStateScript.Reverse == false)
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
                if (CharacterStateScript.Reverse == false)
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
        // MoveEnd advances at once while the character walks. MoveEndWait sets MoveWait and leaves
        // the row current, so dispatch stays closed until other code clears MoveWait and moves the
        // script on.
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
}

/*
 * Runs a looping cutscene script that is read from a text asset. Each row holds a command name and
 * up to seven arguments, and Update runs the row at NowSceneData whenever PlayEvent is true and
 * slot 2 of Game_SceneManager.LoopScript is on. Instant commands move to the next row and set
 * PlayEvent again in the same call. Timed commands clear PlayEvent and move on later from wait,
 * OnGUI, a coroutine or Update's light step. MoveWait stops dispatch while a wait or a waited walk
 * runs. Past the last row the index wraps to 0, so the script repeats.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All script state lives in instance and static fields shared across Start, Update, OnGUI and the
/// coroutines. Start keeps PlayEvent false until SceneArray and the slot arrays exist, so Update
/// cannot run rows from an empty table.
/// </summary>
[System.Serializable]
public class SceneManager_Loop2 : MonoBehaviour
{
    /// <summary>
    /// Set by an S_Wait row. While it is true, Update calls wait every frame, even when the
    /// LoopScript gate is off, until column 1's seconds have passed.
    /// </summary>
    bool Script_wait;
    int EmotionCount;
    /// <summary>
    /// Icon number picked by Emotion's switch. An emotion name that no case matches leaves the
    /// previous value here, so the last icon texture is loaded again.
    /// </summary>
    string EmotionPrefabSelect;
    /// <summary>
    /// Index of the script row to run next. It is static and public, so it is one value shared by
    /// every instance, and other classes can read or change it. Update wraps it to 0 once it
    /// reaches SceneArrayMax.
    /// </summary>
    static public int NowSceneData;
    /// <summary>
    /// Dispatch gate. Update runs the current row only while this is true. Each handler clears it
    /// while busy and sets it again after moving NowSceneData on. Start holds it false until its
    /// arrays are built.
    /// </summary>
    public static bool PlayEvent = true;
    /// <summary>
    /// While true, Update skips dispatch even if PlayEvent is set. wait() raises it for the length
    /// of a delay, and AddMoveArray leaves it raised for a MoveEndWait walk.
    /// </summary>
    public static bool MoveWait;
    GameObject[,] StageTileVectorArray;
    int tileMax_i, tileMax_j;
    int tileMaxX;
    int tileMaxY;

    #region Variable Setting 0

    #region  Text Setting
    string NextStage;
    #endregion
    #region  Load Setting
    bool FirstFadeIn;
    GameObject EmotionObject;
    /// <summary>
    /// Event objects indexed by the slot number in column 1 of the event rows. Start sizes it to
    /// one more than the highest slot that any create row names.
    /// </summary>
    GameObject[] S_Event;
    #endregion
    #region  Character Setting
    CharacterState CharacterStateScript;
    CharacterEmotion EmotionScript;
    #endregion
    #region  Camera Setting
    float CameraCenterX;
    float CameraCenterY;
    int MoveCharacterCount;
    bool MoveArrayFirstCount;
    int MoveAniCount_i;
    GameObject DoNotTouch;
    #endregion
    #region  Event Setting
    /// <summary>
    /// Scratch array holding the two halves of an "a_b" argument, such as a tiling, an offset or a
    /// position pair.
    /// </summary>
    string[] S_EventDummyArray;
    GameObject S_EventObject;
    EventState EventStateScript;
    #endregion
    #endregion

    #region Variable Setting 1

    #region  Array Count
    int S_CharacterArrayCount;
    int S_EventArrayCount;
    int S_FullImageViewCount;

    float Now_Wait_Time;
    #endregion
    #region  Scene Image
    /// <summary>
    /// Script source. It has one command per line, eight comma-separated fields per line, and ends
    /// with an END token. LoopSceneDataLoad turns it into SceneArray.
    /// </summary>
    public UnityEngine.TextAsset LoopScene_Data;

    /// <summary>
    /// Height of the scroll image's source window in texture UV units (0 to 1), worked out by
    /// ScrollImage from the screen and texture proportions.
    /// </summary>
    float H_Size;
    /// <summary>
    /// Top of that source window in UV units. OnGUI moves it down until H_Positon + H_Size reaches
    /// 1, and S_ImageDel sets it back to 0.
    /// </summary>
    float H_Positon;

    int width_Imagesize;
    int height_Imagesize;

    float TimerReset;

    Texture2D ScrollImageTexture;
    #endregion
    #region  Continue
    /// <summary>
    /// Multiplier for the scroll rate, taken from column 2 of S_ScrollImage. With H_Size 0.25 and
    /// speed 1, reaching the end (0.75) takes 0.75 / 0.015 = 50 seconds; with speed 10 it takes 5
    /// seconds.
    /// </summary>
    float ScrollImage_Speed;

    /// <summary>
    /// Time.time at which an S_ChangeLight color blend began. LightChanging measures blend progress
    /// from this moment.
    /// </summary>
    float StartTime;
    /// <summary>
    /// Blend fraction for the light color, elapsed time multiplied by LightChageTime. Update treats
    /// a value of 1 or more as a finished blend.
    /// </summary>
    float NowTime;
    #endregion
    #region  Scene Fog
    /// <summary>
    /// Light color captured when the blend starts. It is the "from" value for Color.Lerp.
    /// </summary>
    private Color LightColor;
    /// <summary>
    /// Target light color. Its four channels are written one by one through Color's indexer from
    /// column 4 of S_ChangeLight.
    /// </summary>
    private Color ChangeLightColor;

    float ChangeLightColorRed;
    float ChangeLightColorGreen;
    float ChangeLightColorBlue;
    /// <summary>
    /// Fourth channel of the target, written to Color index 3, which is alpha.
    /// </summary>
    float ChangeLightColorWhite;

    float NowLightColorChagingTime;
    /// <summary>
    /// Column 4 of S_ChangeLight split on '_'. Exactly four parts turns on the color blend. It is
    /// replaced by an empty array once a blended or unwaited change finishes, so later length
    /// checks skip the blend.
    /// </summary>
    string[] LightColorChange;
    #endregion
    #region  Scene Lighting
    /// <summary>
    /// Target light intensity from column 1 of S_ChangeLight.
    /// </summary>
    float LightStrength;
    /// <summary>
    /// Direction of the intensity change: +1 when the target is at or above the current intensity,
    /// -1 when it is below.
    /// </summary>
    int LightPM;

    /// <summary>
    /// True while Update should keep stepping the light toward LightStrength.
    /// </summary>
    bool LightChangeOn;
    /// <summary>
    /// Running intensity. It starts from the camera light's current value and changes a little each
    /// frame in LightChanging.
    /// </summary>
    float NowLightChaging;
    /// <summary>
    /// Rate factor from column 2, not a duration. Larger values finish sooner, and 0 applies the
    /// change at once.
    /// </summary>
    float LightChageTime;
    /// <summary>
    /// Column 3 of S_ChangeLight. "Wait" holds the script on this row until the change completes;
    /// any other value lets the script continue at once.
    /// </summary>
    string LightChageTimeWait;
    #endregion
    #region  Scene Camera Move
    float CameraMove_Targetx;
    float CameraMove_Targety;
    float CameraMove_Speed;
    string CameraMove_EndWait;
    #endregion
    #endregion
    #region Variable Setting 3

    #region  Scene FullImage DLSite
    /// <summary>
    /// Alpha given to the full-screen illustration: column 5 of S_FullImageView divided by 100, or
    /// 1 when that column does not parse.
    /// </summary>
    [System.NonSerialized]
    public static float LFA;
    #endregion
    #endregion

    #region Variable Setting 2

    #region  FullImage Texture2D
    /// <summary>
    /// Instance of the full-screen illustration UI prefab for this loop. The first S_FullImageView
    /// row creates it, later rows reuse it, and S_LoopScript_Off with argument 2 destroys it.
    /// </summary>
    [System.NonSerialized]
    public static GameObject Loop_FullImage2;
    int Scene_Illust_i;
    int Scene_Illust_j;
    /// <summary>
    /// The illustration slot arrays that follow are each sized S_FullImageViewCount + 1 in Start,
    /// so any slot number up to the highest column 2 value of S_FullImageView is a valid index.
    /// </summary>
    Texture2D[] Scene_FullIllust_BlackBackGround;
    string[] Scene_FullIllust_BlackBackGround_String;
    Texture2D[] Scene_IllustTexture;

    int Scene_FullImage_x;
    int Scene_FullImage_y;
    int Scene_FullImage_w;
    int Scene_FullImage_h;

    /// <summary>
    /// Per-slot alpha, changed by 0.4 per second in Scene_IllustTexture_Action.
    /// </summary>
    float[] Scene_FullIllust_Alpha;

    Rect[] Scene_FullIllustRect;
    /// <summary>
    /// Per-slot fade command ("FadeInEnd", "FadeInContinue", "FadeOutEnd", "FadeOutContinue"). It
    /// is set to null once that fade reaches its limit.
    /// </summary>
    string[] Scene_FullIllust_Action;
    #endregion
    #endregion
    #region Variable Setting 4

    #region  Scene StartFade
    /// <summary>
    /// Set by S_FadeIn. OnGUI then thins a black overlay and moves to the next row when it is gone.
    /// </summary>
    bool StartFadeIn;
    /// <summary>
    /// Same overlay fade as StartFadeIn, but it does not move to another row. ScrollImage starts it
    /// when the screen was black.
    /// </summary>
    bool DummyStartFadeIn;
    #endregion
    #region  Scene FadeOut
    /// <summary>
    /// While true, OnGUI lowers the AudioSource volume by 0.7 per second and stops playback at
    /// zero.
    /// </summary>
    bool AudioFadeOut;
    float Audio_FadeOut;
    bool StartFadeOut;
    /// <summary>
    /// Set by S_LoadingPage. OnGUI calls StaticSystemFunction.St_LoadingPage on every GUI call
    /// while it is set, and nothing in this class clears it.
    /// </summary>
    bool PageLoading;
    #endregion
    #region  TextView Data
    /// <summary>
    /// Time.time at which the current S_Wait row started.
    /// </summary>
    float S_Wait_Start;

    //Alpha
    float alpha_Title;
    /// <summary>
    /// Alpha of the fade-in overlay, falling toward 0. It is reset to 1 after each finished fade
    /// in.
    /// </summary>
    float alpha_FadeIn;
    /// <summary>
    /// Alpha of the fade-out overlay, rising toward 1. It is reset to 0 after each finished fade
    /// out.
    /// </summary>
    float alpha_FadeOut;
    bool SceneReady;

    /// <summary>
    /// True while the scroll image is still moving.
    /// </summary>
    bool ScrollImageOn;
    /// <summary>
    /// True while the scroll image is held at its end position. It keeps being drawn until
    /// S_ImageDel or a new S_ScrollImage clears it.
    /// </summary>
    bool ScrollImageDummyOn;

    string FadeImage;

    string Typing_TextString;

    bool Typing_TextOn;

    /// <summary>
    /// Set by Text_Play when an "EndClick" text finishes. OnGUI then shows the click icon and waits
    /// for a click before moving on.
    /// </summary>
    bool Text_EndClickIcon;

    /// <summary>
    /// Prefix of the typed text shown so far. Text_Play lengthens it by one character per step.
    /// </summary>
    string Typing_TextStringTo;

    string[] Text_Play_ArrayDummy;
    string[] Text_Play_DummyView;
    Rect[] Text_Play_DummyViewRect;

    int Text_Play_Box_RectX;
    int Text_Play_Box_RectY;
    int Text_Play_Box_RectW;
    int Text_Play_Box_RectH;

    Rect Text_Play_Box_Rect;

    string Typing_TextWaitSearch;

    /// <summary>
    /// Capacity of the finished-text arrays that Start allocates and the click handler reallocates.
    /// </summary>
    int Text_Play_DummyViewCountMax;
    /// <summary>
    /// Next free slot in those finished-text arrays. Text_Play increases it after storing a
    /// completed "Continue" or other non-click text.
    /// </summary>
    int Text_Play_DummyViewCount;

    string Text_Play_ColorStyle;
    string Text_Play_FontSize;
    string Text_Play_AlignmentTo;

    int Text_Play_X;
    #endregion
    #region  Map MoveEnd
    bool MessageOn;

    /// <summary>
    /// Distance of the moving character from the camera when a walk path is built, handed to
    /// CharacterState.
    /// </summary>
    float SceneCameraCenterMarginX;
    float SceneCameraCenterMarginY;
    string[] AddMoveArray_DummyArray;
    #endregion
    #region  Map Data
    /// <summary>
    /// Number of complete eight-field rows before the END token. Dispatch wraps at this count.
    /// </summary>
    int SceneArrayMax;
    string SceneDataLoad1;
    string SceneDataLoad2;
    string SceneDataLoad3;
    string SceneDataLoad4;
    /// <summary>
    /// Flat token list of the whole script after the join and strip steps in LoopSceneDataLoad.
    /// </summary>
    string[] SceneDataLoad5;
    int SceneDataLoad_i;
    int SceneDataLoad_j;
    int SceneArrayCount;
    /// <summary>
    /// Number of text lines in the asset, used as SceneArray's row count. It can exceed
    /// SceneArrayMax, and rows beyond SceneArrayMax stay null.
    /// </summary>
    int SceneArrayMaxLength;

    int MaxSceneArrayCount = 8;//스테이지 항목 8개
    /// <summary>
    /// Script table [row, column]. Column 0 is the command name and columns 1 to 7 are its
    /// arguments as raw strings, parsed where each command uses them.
    /// </summary>
    string[,] SceneArray;

    #endregion
    #region  TalkBox Setting
    /// <summary>
    /// True while a talk box is shown. OnGUI draws it and moves on when the full-screen button is
    /// clicked.
    /// </summary>
    bool TalkOn;
    string Scene_TextString;
    /// <summary>
    /// Face number from column 2 of S_Talk. A "false" column keeps the previous value.
    /// </summary>
    int TalkFace_SearchNum;
    Sprite TalkFace;
    #endregion
    #endregion

    #region Awake Start Update LoopSceneDataLoad
    public void Awake()
    {

    }

    /// <summary>
    /// Parses LoopScene_Data into SceneArray, rows of MaxSceneArrayCount fields. Start depends on
    /// SceneArray and SceneArrayMaxLength being set here before it sizes its own arrays.
    /// </summary>
    public void LoopSceneDataLoad()
    {
        SceneDataLoad1 = LoopScene_Data.text;
        // This first split is used only to count lines for the row dimension. SceneDataLoad5 is
        // overwritten a few lines below.
        SceneDataLoad5 = SceneDataLoad1.Split('\n');
        SceneArrayMaxLength = SceneDataLoad5.Length;
        // Turning line breaks into commas makes the whole file one comma-separated stream, so rows
        // are recovered purely by counting eight tokens each, not from the line layout.
        SceneDataLoad2 = SceneDataLoad1.Replace("\n", ",");
        // Spaces and tabs are removed from every token, so "S_Wait, 2" and "S_Wait,2" read the
        // same, and no argument can contain a space.
        SceneDataLoad3 = SceneDataLoad2.Replace(" ", string.Empty);
        SceneDataLoad4 = SceneDataLoad3.Replace("\t", string.Empty);
        SceneDataLoad5 = SceneDataLoad4.Split(',');
        SceneArrayCount = 0;
        // Counts tokens up to the first one that equals END exactly. Without such a token this
        // loop runs past the end of the array and throws.
        while (SceneDataLoad5[SceneArrayCount] != "END") { SceneArrayCount++; }

        // Integer division drops a partial last row. For example, 17 tokens before END give 2
        // rows, and the 17th token is ignored.
        SceneArrayMax = (SceneArrayCount / MaxSceneArrayCount);

        SceneArray = new string[SceneArrayMaxLength, MaxSceneArrayCount];
        SceneDataLoad_i = 0;

        while (SceneDataLoad_i < SceneArrayMax)
        {
            for (SceneDataLoad_j = 0; SceneDataLoad_j < MaxSceneArrayCount; SceneDataLoad_j++)
            {
                // Token index is column + 8 × row. For example, row 2, column 3 reads token 19.
                SceneArray[SceneDataLoad_i, SceneDataLoad_j] = SceneDataLoad5[SceneDataLoad_j + (MaxSceneArrayCount * SceneDataLoad_i)];

            }
            SceneDataLoad_i++;
        }
    }

    /// <summary>
    /// Runs as a coroutine. It keeps PlayEvent false while the script loads, sizes every slot array
    /// from the parsed rows, resets the row pointer, then opens the dispatch gate.
    /// </summary>
    public IEnumerator Start()
    {
        PlayEvent = false;
        // Marks the next move row as the first of a walk, so the character is set up when a move
        // run begins.
        MoveArrayFirstCount = true;

        yield return StartCoroutine("LoopSceneDataLoad");

        #region SceneTileCount
        S_EventArrayCount = 0;
        S_FullImageViewCount = 0;

        // Scans every line-count row. Rows past SceneArrayMax are null and fail the string
        // comparisons, and the && means int.Parse only runs on rows whose command matches.
        for (int SceneCreat_i = 0; SceneCreat_i < SceneArrayMaxLength; SceneCreat_i++)
        {
            // Keeps the highest slot number from column 2 of any S_FullImageView row. For rows
            // numbered 1 and 3 the count becomes 3, and the arrays below get 4 entries.
            if (SceneArray[SceneCreat_i, 0] == "S_FullImageView"
                && S_FullImageViewCount < int.Parse(SceneArray[SceneCreat_i, 2]))
                S_FullImageViewCount = int.Parse(SceneArray[SceneCreat_i, 2]);
            // Keeps one more than the highest event slot from column 1 of create rows. Slots 0 and
            // 3 give a size of 4, so every slot a create row names fits in S_Event.
            if ((SceneArray[SceneCreat_i, 0] == "S_CreatEvent" || SceneArray[SceneCreat_i, 0] == "S_CreatEventBackground")
                && S_EventArrayCount < int.Parse(SceneArray[SceneCreat_i, 1]) + 1)
                S_EventArrayCount = int.Parse(SceneArray[SceneCreat_i, 1]) + 1;
        }
        #endregion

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


        // Sets dispatch back to the first row before PlayEvent is opened below.
        NowSceneData = 0;

        EmotionCount = 0;
        MoveWait = false;
        PlayEvent = true;
    }
    #endregion

    #region LateUpDate Update wait Emotion CreatEvent ChngeEvent
    public void LateUpdate()
    {

    }

    /// <summary>
    /// Called every frame by Update while Script_wait is set. It keeps MoveWait raised so no row is
    /// dispatched, then releases the script one row on once waitSec has passed since S_Wait_Start.
    /// </summary>
    public void wait(float waitSec)
    {
        MoveWait = true;
        // Elapsed time since the S_Wait row ran. For example, a row started at 10.0 with waitSec 2
        // finishes on the first frame at or after 12.0.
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
    /// Spawns an emotion icon for an S_Emotion row. Column 1 holds a character slot or "false",
    /// columns 3 and 4 a free position, and column 5 a sound flag. After configuring the icon it
    /// moves to the next row at once.
    /// </summary>
    public void Emotion(string EmotionSelect)
    {
        // With "false" in column 1 the icon goes at integer columns 3 and 4, shifted 0.2 left and
        // 0.7 up: "5" and "2" place it at (4.8, 2.7). Otherwise it is placed above that slot's
        // character in GameManager.StageHeroImgArray.
        if (SceneArray[NowSceneData, 1] == "false")
            EmotionObject = Instantiate(Resources.Load("Prefab/Effect/CharacterEmotion")
                as GameObject, new Vector3(int.Parse(SceneArray[NowSceneData, 3]) - 0.2f, int.Parse(SceneArray[NowSceneData, 4]) + 0.7f, StaticData.GameEmotionObjectDepth),
            Quaternion.Euler(0, -180f, 0));
        else
            EmotionObject = Instantiate(Resources.Load("Prefab/Effect/CharacterEmotion")
                as GameObject, new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.x - 0.2f
                , GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.y + 0.7f
                , StaticData.GameEmotionObjectDepth),
            Quaternion.Euler(0, -180f, 0));

        EmotionScript = EmotionObject.transform.gameObject.GetComponent("CharacterEmotion")
            as CharacterEmotion;

        // Only the exact string "true" enables the clip sound. The Silence and Sleep cases below
        // turn it off again whatever this column says.
        if (SceneArray[NowSceneData, 5] == "true")
        {
            EmotionScript.ClipSoundOn = true;
        }
        else
        {
            EmotionScript.ClipSoundOn = false;
        }
        // Each case sets UV offset and tiling, lifetime, sound and icon number on the
        // CharacterEmotion component. Silence and Sleep use a 0.25 horizontal tiling with texture
        // animation on and a 1.8 second lifetime; the other cases use full tiling, no animation
        // and 1 second.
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

                EmotionScript.DestroyWait = 1;

                EmotionScript.ClipSoundArray = StaticSoundData.Wrong_ClipSound;

                EmotionPrefabSelect = "8";
                EmotionScript.EmotionTextureAnimationOn = false;
                break;
            case "Angry":

                EmotionScript.TextureOffset_x = 0;
                EmotionScript.TextureOffset_y = 0;

                EmotionScript.TextureTilling_x = 1;
                EmotionScript.TextureTilling_y = 1;

                EmotionScript.DestroyWait = 1;

                EmotionScript.ClipSoundArray = StaticSoundData.Angry_ClipSound;

                EmotionPrefabSelect = "1";
                EmotionScript.EmotionTextureAnimationOn = false;
                break;
            case ";":

                EmotionScript.TextureOffset_x = 0;
                EmotionScript.TextureOffset_y = 0;

                EmotionScript.TextureTilling_x = 1;
                EmotionScript.TextureTilling_y = 1;

                EmotionScript.DestroyWait = 1;

                EmotionScript.ClipSoundArray = StaticSoundData.Sweat_ClipSound;

                EmotionPrefabSelect = "2";
                EmotionScript.EmotionTextureAnimationOn = false;
                break;
            case "Idea":

                EmotionScript.TextureOffset_x = 0;
                EmotionScript.TextureOffset_y = 0;

                EmotionScript.TextureTilling_x = 1;
                EmotionScript.TextureTilling_y = 1;

                EmotionScript.DestroyWait = 1;

                EmotionScript.ClipSoundArray = StaticSoundData.Idea_ClipSound;

                EmotionPrefabSelect = "5";
                EmotionScript.EmotionTextureAnimationOn = false;
                break;
            case "?":

                EmotionScript.TextureOffset_x = 0;
                EmotionScript.TextureOffset_y = 0;

                EmotionScript.TextureTilling_x = 1;
                EmotionScript.TextureTilling_y = 1;

                EmotionScript.DestroyWait = 1;

                EmotionScript.ClipSoundArray = StaticSoundData.Jump_ClipSound;

                EmotionPrefabSelect = "3";
                EmotionScript.EmotionTextureAnimationOn = false;
                break;
            case "!":

                EmotionScript.TextureOffset_x = 0;
                EmotionScript.TextureOffset_y = 0;

                EmotionScript.TextureTilling_x = 1;
                EmotionScript.TextureTilling_y = 1;

                EmotionScript.DestroyWait = 1;

                EmotionScript.ClipSoundArray = StaticSoundData.Jump_ClipSound;

                EmotionPrefabSelect = "4";
                EmotionScript.EmotionTextureAnimationOn = false;
                break;
            case "Heart":

                EmotionScript.TextureOffset_x = 0;
                EmotionScript.TextureOffset_y = 0;

                EmotionScript.TextureTilling_x = 1;
                EmotionScript.TextureTilling_y = 1;

                EmotionScript.DestroyWait = 1;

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

        // The icon texture path comes from the number the switch picked, for example "Angry" gives
        // Texture/A0_Emotion_Icon/Emotion_1.
        StaticData.Emotion_Path = "Texture/A0_Emotion_Icon/Emotion_" + EmotionPrefabSelect;
        EmotionObject.transform.GetComponent<Renderer>().material.mainTexture
            = Resources.Load(StaticData.Emotion_Path, typeof(Texture2D)) as Texture2D;

        // A "!" on a character also makes that character jump. The flags set below hand the jump
        // to its CharacterState component.
        if (EmotionSelect == "!" && SceneArray[NowSceneData, 1] != "false")
        {
            CharacterStateScript = GameManager.StageHeroImgArray[
                    int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("CharacterState")
                        as CharacterState;

            CharacterStateScript.SceneObject = true;
            CharacterStateScript.ObjectCameraCenter = false;

            // The position backups are cast to int, which truncates toward zero, so x 3.7 is
            // stored as 3 and -0.5 as 0.
            CharacterStateScript.Jump_X_BackUp
                = (int)GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.position.x;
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
    /// Builds an event object for S_CreatEvent or S_CreatEventBackground rows. Column 1 is the
    /// slot, column 2 is the offset "x_y", column 3 is the tiling "x_y", columns 4 and 5 are the
    /// position, and column 6 is the texture number. It moves to the next row at once.
    /// </summary>
    public void CreatEvent()
    {
        // Any command other than S_CreatEvent, which in practice means S_CreatEventBackground,
        // loads the background prefab.
        if (SceneArray[NowSceneData, 0] == "S_CreatEvent")
            S_EventObject =
                (GameObject)Resources.Load("Prefab/Event/EventPrefab");
        else
            S_EventObject =
                (GameObject)Resources.Load("Prefab/Event/EventPrefabBackGround");

        // Stores the instance in the slot from column 1, replacing any earlier object reference in
        // that slot without destroying it.
        S_Event[int.Parse(SceneArray[NowSceneData, 1])] =
            Instantiate(
                S_EventObject,
                new Vector3(float.Parse(SceneArray[NowSceneData, 4]), float.Parse(SceneArray[NowSceneData, 5]), StaticData.EventDepth),
                Quaternion.Euler(0, -180f, 0));
        EventStateScript =
            S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("EventState")
                as EventState;


        // Column 3 sets both UV tiling and world scale. "2_1" gives tiling (2, 1) and localScale
        // (2, 1, 1), so the texture repeats as often as the quad is stretched.
        S_EventDummyArray = SceneArray[NowSceneData, 3].Split('_');
        EventStateScript.TextureTiling_x = float.Parse(S_EventDummyArray[0]);
        EventStateScript.TextureTiling_y = float.Parse(S_EventDummyArray[1]);

        S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.localScale =
            new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), 1);

        S_EventDummyArray = SceneArray[NowSceneData, 2].Split('_');
        EventStateScript.TextureOffset_x = float.Parse(S_EventDummyArray[0]);
        EventStateScript.TextureOffset_y = float.Parse(S_EventDummyArray[1]);

        // The path goes through StaticData.GameCharacterTexture_Path and is set to null right
        // after the texture is loaded.
        StaticData.GameCharacterTexture_Path = "Texture/A0_Event/Event_" + SceneArray[NowSceneData, 6];
        S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.GetComponent<Renderer>().material.mainTexture
             = Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D)) as Texture2D;
        StaticData.GameCharacterTexture_Path = null;

        NowSceneData++;
        PlayEvent = true;
    }

    /// <summary>
    /// Changes an existing event slot. Columns 2 (offset), 3 (tiling and scale) and 4 (position)
    /// are each "x_y" pairs, and "false" in any of them leaves that property as it is. The slot in
    /// column 1 must hold a live object.
    /// </summary>
    public void ChangeEvent()
    {
        EventStateScript =
            S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("EventState")
                as EventState;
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

            S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.localScale =
                new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), 1);
        }

        // A new position keeps StaticData.EventDepth as z, so only x and y come from the row.
        if (SceneArray[NowSceneData, 4] != "false")
        {
            S_EventDummyArray = SceneArray[NowSceneData, 4].Split('_');
            S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.position =
                new Vector3(float.Parse(S_EventDummyArray[0]), float.Parse(S_EventDummyArray[1]), StaticData.EventDepth);
        }

        NowSceneData++;
        PlayEvent = true;
    }
    #endregion

    #region ScrollImage EventEffect ChangeLight LightChanging
    /// <summary>
    /// Prepares a vertical scroll of ScrollImageTexture. H_Size is the screen's height-to-width
    /// ratio times the texture's width-to-height ratio, the slice of texture height that fits when
    /// its width spans the screen. Setting ScrollImageOn hands the scrolling to OnGUI, which moves
    /// to the next row at the end.
    /// </summary>
    public void ScrollImage()
    {

        width_Imagesize = ScrollImageTexture.width;
        height_Imagesize = ScrollImageTexture.height;

        H_Size = StaticData.Screen_H / StaticData.Screen_W
            * width_Imagesize / height_Imagesize;
        ScrollImageOn = true;

        // When the screen is black as the scroll starts, the fade-in overlay runs alongside it
        // without changing the row.
        if (Game_SceneManager.BlackScreen == true)
        {
            DummyStartFadeIn = true;
        }
    }

    /// <summary>
    /// Plays an effect for an S_Effect row. With "End" in column 4 the row advances only after
    /// StaticData.PlayEffectWaitFromSec; any other value advances in the same frame the coroutine
    /// starts.
    /// </summary>
    public IEnumerator EventEffect(int EventEffect_Num,
        int EventEffect_Position_X, int EventEffect_Position_Y, string EventEffect_End)
    {
        StaticFunction.PlayEffect(EventEffect_Num, EventEffect_Position_X, EventEffect_Position_Y,false);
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
    /// Starts an S_ChangeLight row after Update has loaded the target values. A rate of 0 applies
    /// intensity, and the color if four parts were given, at once and moves on. Otherwise it hands
    /// the stepping to LightChanging, and moves on now unless column 3 is "Wait".
    /// </summary>
    public void ChangeLight()
    {
        // Compares against the light's current intensity. With current 1 and target 0.5, LightPM
        // is -1 and the steps below subtract.
        if (LightStrength >= Camera.main.GetComponent<Light>().intensity)
            LightPM = 1;
        else
            LightPM = -1;
        if (LightChageTime == 0)
        {
            Camera.main.GetComponent<Light>().intensity = LightStrength;
            if (LightColorChange.Length == 4)
                Camera.main.GetComponent<Light>().color = ChangeLightColor;
            NowSceneData++;
            PlayEvent = true;

            LightChangeOn = false;
        }
        else
        {
            // Update now calls LightChanging each frame and watches for the target. In "Wait" mode
            // that check is what moves the script to the next row.
            LightChangeOn = true;
            if (LightChageTimeWait != "Wait")
            {
                NowSceneData++;
                PlayEvent = true;
            }
        }
    }

    /// <summary>
    /// One frame of an animated light change. Intensity moves toward LightStrength and stops
    /// stepping once it passes, and the color blends when four color parts were given. Update
    /// handles completion and snaps the intensity to the exact target.
    /// </summary>
    public void LightChanging()
    {
        if (LightPM == 1) //더하기
        {
            if (LightStrength > NowLightChaging)
            {
                // Step is 0.3 × LightChageTime per second. Going from 1 to 2 with a rate of 2
                // moves 0.6 per second and takes about 1.67 seconds. The last step can overshoot,
                // which Update corrects.
                NowLightChaging += (LightPM * (0.3f * LightChageTime)) * Time.deltaTime;
                Camera.main.GetComponent<Light>().intensity = NowLightChaging;
            }

        }
        else//빼기
        {
            if (LightStrength < NowLightChaging)
            {
                NowLightChaging += (LightPM * (0.3f * LightChageTime)) * Time.deltaTime;
                Camera.main.GetComponent<Light>().intensity = NowLightChaging;
            }
        }

        if (LightColorChange.Length == 4)
        {
            // The color finishes after 1 / LightChageTime seconds, 0.5 seconds at a rate of 2.
            // Color.Lerp clamps the fraction, so later frames keep the target color.
            NowTime = (Time.time - StartTime) * LightChageTime;
            Camera.main.GetComponent<Light>().color = Color.Lerp(LightColor, ChangeLightColor, NowTime);
        }

    }
    #endregion

    #region Update OnGUI WalkClipSound
    /// <summary>
    /// Per frame, it first advances any running S_Wait, then, while slot 2 of the loop gate is on,
    /// steps the light change and dispatches the current row by its column 0 command.
    /// </summary>
    public void Update()
    {

        #region Flow Wait
        if (Script_wait == true)
        {
            wait(float.Parse(SceneArray[NowSceneData, 1]));
        }
        #endregion

        // Slot 2 of Game_SceneManager.LoopScript is this manager's switch. S_LoopScript_Off/On
        // rows, from this script or another, turn it off and on, and everything below, including
        // light stepping, pauses while it is off.
        if (Game_SceneManager.MainScriptOn == true)
            if (Game_SceneManager.LoopScript.Length > 2)
                if (Game_SceneManager.LoopScript[2] == true)
                {
                    #region Flow LightChage
                    if (LightChangeOn == true)
                    {
                        LightChanging();
                        if (LightChageTimeWait == "Wait")
                        {
                            // Without a color blend only the intensity must reach the target. The
                            // comparison accepts overshoot in either direction before snapping to
                            // LightStrength.
                            if (LightColorChange.Length < 4)
                                if ((LightPM == 1 && LightStrength <= NowLightChaging) || (LightPM == -1 && LightStrength >= NowLightChaging))
                                {
                                    NowSceneData++;
                                    PlayEvent = true;
                                    Camera.main.GetComponent<Light>().intensity = LightStrength;
                                    LightChangeOn = false;
                                }
                            // With a color blend, the intensity must reach the target and NowTime
                            // must reach 1 before the waited row moves on.
                            if (LightColorChange.Length == 4)
                                if ((LightPM == 1 && LightStrength <= NowLightChaging) || (LightPM == -1 && LightStrength >= NowLightChaging))
                                    if (NowTime >= 1)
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
                            // In non-wait mode the row has already moved on in ChangeLight, so
                            // this only ends the stepping and snaps the intensity.
                            if ((LightPM == 1 && LightStrength <= NowLightChaging) || (LightPM == -1 && LightStrength >= NowLightChaging))
                            {
                                Camera.main.GetComponent<Light>().intensity = LightStrength;
                                LightChangeOn = false;
                                LightColorChange = new string[0];
                            }
                        }
                    }
                    #endregion


                    #region Flow SceneArray NowSceneData
                    if (PlayEvent == true)
                    {
                        // Wrapping here makes the script loop. After the last of, say, 12 rows,
                        // index 12 becomes 0 before anything is dispatched.
                        if (NowSceneData >= SceneArrayMax)
                            NowSceneData = 0;

                        // Also rejects a negative index, and skips dispatch while MoveWait is
                        // raised by a wait or a waited walk.
                        if (SceneArrayMax > NowSceneData && NowSceneData >= 0)
                            if (MoveWait != true)
                            {
                                switch (SceneArray[NowSceneData, 0])
                                {
                                    #region Scene_Loop_Control
                                    // Column 1 is a LoopScript slot number. Besides turning that
                                    // slot off, slots 0, 1 and 2 also destroy the matching loop
                                    // manager's full-screen illustration if one exists.
                                    case "S_LoopScript_Off":
                                        PlayEvent = false;
                                        // Turning off slot 2 stops this class's own dispatch and
                                        // drawing from the next call on. The row pointer has
                                        // already moved past this row when the slot is turned back
                                        // on.
                                        Game_SceneManager.LoopScript[int.Parse(SceneArray[NowSceneData, 1])] = false;

                                        switch (SceneArray[NowSceneData, 1])
                                        {
                                            case "0":
                                                if (SceneManager_Loop.Loop_FullImage)
                                                    Destroy(SceneManager_Loop.Loop_FullImage);
                                                break;

                                            case "1":
                                                if (SceneManager_Loop1.Loop_FullImage1)
                                                    Destroy(SceneManager_Loop1.Loop_FullImage1);
                                                break;
                                            case "2":
                                                if (Loop_FullImage2)
                                                    Destroy(Loop_FullImage2);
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
                                    #endregion

                                    #region Scene Environment
                                    // Loads target intensity, rate, wait flag and optional color
                                    // from columns 1 to 4, then ChangeLight decides whether to
                                    // apply them at once or animate them.
                                    case "S_ChangeLight":
                                        PlayEvent = false;
                                        //라이트값 받아오기 : 강도 세기 LightStrength
                                        //라이트변화 속도 : LightChageTime
                                        //끝나고 기다림? 아님? 설정 : LightChageTimeWait

                                        NowLightChaging = Camera.main.GetComponent<Light>().intensity;
                                        LightChageTimeWait = SceneArray[NowSceneData, 3];
                                        LightChageTime = float.Parse(SceneArray[NowSceneData, 2]);

                                        LightStrength = float.Parse(SceneArray[NowSceneData, 1]);

                                        LightColorChange = SceneArray[NowSceneData, 4].Split('_');

                                        if (LightColorChange.Length == 4)
                                        {
                                            // Color parts are 0 to 255 values scaled to 0 to 1.
                                            // "255_128_0_255" gives (1, about 0.502, 0, 1).
                                            ChangeLightColorRed = float.Parse(LightColorChange[0]) / 255;
                                            ChangeLightColorGreen = float.Parse(LightColorChange[1]) / 255;
                                            ChangeLightColorBlue = float.Parse(LightColorChange[2]) / 255;
                                            ChangeLightColorWhite = float.Parse(LightColorChange[3]) / 255;

                                            // Writes channels through Color's indexer (0 red, 1
                                            // green, 2 blue, 3 alpha) straight into the field.
                                            // Rows without four parts leave the previous target
                                            // color in place.
                                            ChangeLightColor[0] = float.Parse(ChangeLightColorRed.ToString());
                                            ChangeLightColor[1] = float.Parse(ChangeLightColorGreen.ToString());
                                            ChangeLightColor[2] = float.Parse(ChangeLightColorBlue.ToString());
                                            ChangeLightColor[3] = float.Parse(ChangeLightColorWhite.ToString());

                                            // The blend starts from the light's present color and
                                            // from this moment.
                                            LightColor = Camera.main.GetComponent<Light>().color;
                                            StartTime = Time.time;
                                        }

                                        ChangeLight();

                                        break;
                                    #endregion

                                    #region Scene_MoveCursor
                                    case "S_Effect":
                                        PlayEvent = false;
                                        // The row moves on inside EventEffect, at once or after a
                                        // delay, so PlayEvent stays false here.
                                        StartCoroutine(EventEffect(int.Parse(SceneArray[NowSceneData, 1])
                                            , int.Parse(SceneArray[NowSceneData, 2])
                                            , int.Parse(SceneArray[NowSceneData, 3])
                                            , SceneArray[NowSceneData, 4]));
                                        break;
                                    #endregion

                                    #region Scene ImageView
                                    case "S_ScrollImage":
                                        PlayEvent = false;
                                        ScrollImageDummyOn = false;

                                        // Column 2 is the scroll speed and column 1 the
                                        // illustration number, loaded from Resources as
                                        // Illust/Illust_<number>.
                                        ScrollImage_Speed = float.Parse(SceneArray[NowSceneData, 2]);
                                        StaticData.Illust_Path = "Illust/Illust_" + SceneArray[NowSceneData, 1];
                                        ScrollImageTexture =
                                            Resources.Load(StaticData.Illust_Path,
                                            typeof(Texture2D)) as Texture2D;
                                        ScrollImage();
                                        break;
                                    #endregion

                                    #region Scene MoveCursor
                                    // Places or creates the selection cursor at integer columns 1
                                    // and 2. PlayEvent is never cleared, so the next row is
                                    // dispatched on the following frame.
                                    case "S_MoveCursor":

                                        if (StaticData.GameMouseCursor)
                                            StaticData.GameMouseCursor.transform.position
                                         = new Vector3(int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2]), StaticData.GameMouseCursorDepth);
                                        else
                                            StaticData.GameMouseCursor = Instantiate(
                                                        Resources.Load("Prefab/Effect/Character_Select_Cursor")
                                                            as GameObject, new Vector3(
                                                                int.Parse(SceneArray[NowSceneData, 1]), int.Parse(SceneArray[NowSceneData, 2]), StaticData.GameMouseCursorDepth),
                                                    Quaternion.Euler(0, -180, 0));

                                        NowSceneData++;
                                        break;
                                    // Removes the cursor, if one exists, and moves on the same way
                                    // as S_MoveCursor, without touching PlayEvent.
                                    case "S_DelCursor":
                                        if (StaticData.GameMouseCursor)
                                            DestroyImmediate(StaticData.GameMouseCursor);
                                        NowSceneData++;
                                        break;
                                    #endregion

                                    #region Scene ObjectCreate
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

                                        // Destroys the object in the slot from column 1 at once.
                                        // The slot keeps a destroyed reference that Unity compares
                                        // as null.
                                        DestroyImmediate(S_Event[int.Parse(SceneArray[NowSceneData, 1])]);

                                        NowSceneData++;
                                        PlayEvent = true;
                                        break;
                                    #endregion
                                    #region Scene Emotion
                                    // Column 2 is the emotion name passed to Emotion, which moves
                                    // to the next row itself.
                                    case "S_Emotion":
                                        PlayEvent = false;
                                        Emotion(SceneArray[NowSceneData, 2]);
                                        break;
                                    #endregion
                                    #region Scene Character Move
                                    // Consecutive move rows form one path for the character named
                                    // in the first row's column 1. Column 2 is the direction, 3
                                    // the step count, 4 the speed 1 to 4, 5 the end mark and 6 the
                                    // "cursor_camera" On flags. Rows without an end mark are only
                                    // counted, and the path is built from all of them at the end
                                    // mark.
                                    case "S_MoveCharacter":
                                    case "S_BackMoveCharacter":
                                        PlayEvent = false;

                                        // Runs only for the first row of a path. Later rows skip
                                        // this setup and read their own columns only inside
                                        // AddMoveArray.
                                        if (MoveArrayFirstCount == true)
                                        {
                                            CharacterStateScript = GameManager.StageHeroImgArray[
                                                    int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("CharacterState")
                                                        as CharacterState;

                                            // A step count of "0" means turn without moving.
                                            // SceneOnlyZeroDirection gets the facing, and a
                                            // backward move stores the opposite code (Down 0
                                            // instead of 3, Up 3 instead of 0).
                                            if (SceneArray[NowSceneData, 3] == "0")
                                            {
                                                if (SceneArray[NowSceneData, 0] == "S_MoveCharacter")
                                                {
                                                    if (SceneArray[NowSceneData, 2] == "Down")
                                                        CharacterStateScript.SceneOnlyZeroDirection = 3;
                                                    if (SceneArray[NowSceneData, 2] == "Left")
                                                        CharacterStateScript.SceneOnlyZeroDirection = 2;
                                                    if (SceneArray[NowSceneData, 2] == "Right")
                                                        CharacterStateScript.SceneOnlyZeroDirection = 1;
                                                    if (SceneArray[NowSceneData, 2] == "Up")
                                                        CharacterStateScript.SceneOnlyZeroDirection = 0;
                                                }
                                                else
                                                {
                                                    if (SceneArray[NowSceneData, 2] == "Down")
                                                        CharacterStateScript.SceneOnlyZeroDirection = 0;
                                                    if (SceneArray[NowSceneData, 2] == "Left")
                                                        CharacterStateScript.SceneOnlyZeroDirection = 1;
                                                    if (SceneArray[NowSceneData, 2] == "Right")
                                                        CharacterStateScript.SceneOnlyZeroDirection = 2;
                                                    if (SceneArray[NowSceneData, 2] == "Up")
                                                        CharacterStateScript.SceneOnlyZeroDirection = 3;
                                                }

                                            }
                                            else
                                                CharacterStateScript.SceneOnlyZeroDirection = -1;

                                            // Puts the character under script control for the
                                            // walk. AddMoveArray later replaces the path arrays
                                            // allocated below with full-length ones.
                                            CharacterStateScript.SceneManagerType = "SceneManager_Loop";
                                            CharacterStateScript.ObjectCameraCenter = false;
                                            CharacterStateScript.SceneObjectLoopStop = true;
                                            CharacterStateScript.SceneObject = true;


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

                                            // Reverse makes AddMoveArray store the opposite facing
                                            // code for each step, while the positions still move
                                            // in the stated direction.
                                            if (SceneArray[NowSceneData, 0] == "S_BackMoveCharacter")
                                                CharacterStateScript.Reverse = true;
                                            else
                                                CharacterStateScript.Reverse = false;

                                            MoveCharacterCount = 0;
                                            MoveArrayFirstCount = false;
                                        }

                                        // An end mark on this row finishes the path. Otherwise the
                                        // row is counted and the next row, which should be another
                                        // move row, is dispatched next frame.
                                        if (SceneArray[NowSceneData, 5] == "MoveEnd"
                                            || SceneArray[NowSceneData, 5] == "MoveEndWait")
                                            AddMoveArray();
                                        else
                                        {
                                            // MoveCharacterCount is how many rows back the first
                                            // path row lies. AddMoveArray reads rows NowSceneData
                                            // - MoveCharacterCount through NowSceneData.
                                            MoveCharacterCount++;
                                            NowSceneData++;
                                            PlayEvent = true;
                                        }
                                        break;
                                    #endregion

                                    #region Scene BackGround
                                    // Only sets the shared black-screen flag. OnGUI's fades and
                                    // ScrollImage read and change it.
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
                                    #endregion

                                    #region Scene Chracter Create Delete
                                    // Creates a scene character in the
                                    // GameManager.StageHeroImgArray slot from column 1, at integer
                                    // columns 3 and 4. Column 5 "NPC" picks the NPC texture
                                    // folder, column 6 the texture number, and column 2 the
                                    // facing.
                                    case "S_CreatCharacter":
                                        PlayEvent = false;

                                        GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])] =
                                                        Instantiate(
                                                            Resources.Load("Prefab/A_Character/3_SceneNormalPrefab")
                                                                as GameObject,
                                                            new Vector3(int.Parse(SceneArray[NowSceneData, 3]), int.Parse(SceneArray[NowSceneData, 4]), StaticData.characterDepth),
                                                            Quaternion.Euler(0, -180f, 0));

                                        if (SceneArray[NowSceneData, 5] == "NPC")
                                            StaticData.GameCharacterTexture_Path = "Texture/A1_NPCTextureNormal/NPC_Normal_" + SceneArray[NowSceneData, 6];
                                        else
                                            StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + SceneArray[NowSceneData, 6];

                                        GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.GetComponent<Renderer>().material.mainTexture =
                                        Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D)) as Texture2D;
                                        StaticData.GameCharacterTexture_Path = null;

                                        CharacterStateScript = GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("CharacterState") as CharacterState;

                                        // Facing codes are Up 0, Right 1, Left 2, Down 3. An
                                        // unmatched name leaves the prefab's default.
                                        if (SceneArray[NowSceneData, 2] == "Down")
                                            CharacterStateScript.in_direction = 3;
                                        if (SceneArray[NowSceneData, 2] == "Left")
                                            CharacterStateScript.in_direction = 2;
                                        if (SceneArray[NowSceneData, 2] == "Right")
                                            CharacterStateScript.in_direction = 1;
                                        if (SceneArray[NowSceneData, 2] == "Up")
                                            CharacterStateScript.in_direction = 0;

                                        // S_CharacterWalkLoop sets Character_Walk to 1 for
                                        // "false", and AddMoveArray sets it to 0 when a walk
                                        // starts.
                                        CharacterStateScript.Character_Walk = 1;

                                        GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])].GetComponent<Renderer>().enabled = true;

                                        NowSceneData++;
                                        PlayEvent = true;
                                        break;
                                    case "S_CharacterWalkLoop":
                                        PlayEvent = false;
                                        CharacterStateScript =
                                            GameManager.StageHeroImgArray[
                                                int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("CharacterState")
                                                    as CharacterState;
                                        // Only the exact string "true" selects 0; any other value
                                        // gives 1.
                                        if (SceneArray[NowSceneData, 2] == "true")
                                            CharacterStateScript.Character_Walk = 0;
                                        else
                                            CharacterStateScript.Character_Walk = 1;
                                        NowSceneData++;
                                        PlayEvent = true;
                                        break;

                                    case "S_DelCharacter":
                                        PlayEvent = false;
                                        DestroyImmediate(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 1])]);

                                        NowSceneData++;
                                        PlayEvent = true;
                                        break;
                                    #endregion

                                    #region Scene TalkTextView
                                    // Removes the cursor and raises MessageOn, leaving PlayEvent
                                    // false. This row does not move the script on by itself.
                                    case "S_Message":
                                        PlayEvent = false;
                                        if (StaticData.GameMouseCursor)
                                            DestroyImmediate(StaticData.GameMouseCursor);
                                        MessageOn = true;
                                        break;
                                    #endregion
                                    #region Scene TalkBox
                                    case "S_Talk":
                                        // Column 4 names the character the cursor should mark, or
                                        // "false" to remove the cursor. An existing cursor is
                                        // moved, otherwise a new one is created.
                                        PlayEvent = false;
                                        //상대방이 누군지 커서
                                        if (SceneArray[NowSceneData, 4] == "false")
                                        {
                                            if (StaticData.GameMouseCursor)
                                                DestroyImmediate(StaticData.GameMouseCursor);
                                        }
                                        else
                                        {
                                            if (StaticData.GameMouseCursor)
                                                StaticData.GameMouseCursor.transform.position
                                                 = new Vector3(GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.x
                                                 , GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.y, StaticData.GameMouseCursorDepth);
                                            else
                                                StaticData.GameMouseCursor = Instantiate(
                                                            Resources.Load("Prefab/Effect/Character_Select_Cursor")
                                                                as GameObject, new Vector3(
                                                            GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.x
                                                            , GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData, 4])].transform.position.y,
                                                            StaticData.GameMouseCursorDepth),
                                                            Quaternion.Euler(0, -180, 0));
                                        }

                                        // From here OnGUI draws the talk box and moves on when the
                                        // screen is clicked, so the row stays current until then.
                                        TalkOn = true;

                                        if (SceneArray[NowSceneData, 2] != "false")
                                            TalkFace_SearchNum = int.Parse(SceneArray[NowSceneData, 2]);


                                        // With a name index in column 3, the text reads "Name :
                                        // Text" from StaticData.NameStringArray and
                                        // TalkStringArray. With "false", only the line from
                                        // TalkStringArray at column 1 is used.
                                        if (SceneArray[NowSceneData, 3] != "false")
                                            Scene_TextString = StaticData.NameStringArray[int.Parse(SceneArray[NowSceneData, 3])]
                                            + " : " + StaticData.TalkStringArray[int.Parse(SceneArray[NowSceneData, 1])];
                                        else
                                            Scene_TextString = StaticData.TalkStringArray[int.Parse(SceneArray[NowSceneData, 1])];

                                        break;
                                    #endregion
                                    #region Scene Wait
                                    // Records the start time and hands control to wait(), which
                                    // reads column 1 as seconds every frame until the delay
                                    // passes.
                                    case "S_Wait":
                                        S_Wait_Start = Time.time;
                                        PlayEvent = false;
                                        Script_wait = true;
                                        break;
                                    #endregion
                                    #region Scene Full Image DLSite
                                    // Column 1 picks Illust/Illust_<number> as the sprite and
                                    // column 5 a percentage alpha. The prefab is created once and
                                    // its child Image is reused by later rows, and the row moves
                                    // on at once.
                                    case "S_FullImageView":
                                        if (Loop_FullImage2)
                                        {
                                            Loop_FullImage2.transform.GetChild(0).GetComponent<Image>().sprite
                                      = Resources.Load<Sprite>("Illust/Illust_" + SceneArray[NowSceneData, 1]);

                                            // "50" gives alpha 0.5. A missing or non-numeric
                                            // column makes float.Parse throw, and the catch falls
                                            // back to fully opaque.
                                            try
                                            { LFA = (float.Parse(SceneArray[NowSceneData, 5]) * 0.01f); }
                                            catch (System.Exception)
                                            {
                                                LFA = 1;
                                            }

                                            Loop_FullImage2.transform.GetChild(0).GetComponent<Image>().color
                                                = new Color(1, 1, 1, LFA);
                                        }
                                        else
                                        {
                                            Loop_FullImage2 =
                                                Instantiate(Resources.Load("Prefab/UI/Scene/Scene_LoopFull_Image") as GameObject,
                                                new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)
                                                );

                                            Loop_FullImage2.transform.GetChild(0).GetComponent<Image>().sprite
                                                = Resources.Load<Sprite>("Illust/Illust_" + SceneArray[NowSceneData, 1]);

                                            try
                                            { LFA = (float.Parse(SceneArray[NowSceneData, 5]) * 0.01f); }
                                            catch (System.Exception)
                                            {
                                                LFA = 1;
                                            }
                                            Loop_FullImage2.transform.GetChild(0).GetComponent<Image>().color
                                        = new Color(1, 1, 1, LFA);

                                            // The child Image is enabled only when the prefab is
                                            // first created; the reuse branch leaves its enabled
                                            // state as it is.
                                            Loop_FullImage2.transform.GetChild(0).GetComponent<Image>().enabled = true;
                                        }
                                        NowSceneData++;
                                        PlayEvent = true;
                                        break;
                                    #endregion


                                    #region Scene FullImage Delete
                                    // Stops drawing the held scroll image and puts the scroll
                                    // window back at the top, so the next scroll starts from the
                                    // texture's top.
                                    case "S_ImageDel":
                                        PlayEvent = false;
                                        StaticData.IllustTexture = null;
                                        ScrollImageDummyOn = false;
                                        H_Positon = 0;
                                        NowSceneData++;
                                        PlayEvent = true;
                                        break;
                                    #endregion

                                    #region Scene FadeIn FadeOut
                                    // Column 1 is stored in FadeImage, but the overlay OnGUI draws
                                    // is Illust_11 whatever FadeImage holds. OnGUI moves to the
                                    // next row when the fade ends.
                                    case "S_FadeIn":
                                        PlayEvent = false;
                                        FadeImage = SceneArray[NowSceneData, 1];
                                        StartFadeIn = true;
                                        break;

                                    // The fade out ends with Game_SceneManager.BlackScreen set
                                    // true and then moves to the next row.
                                    case "S_FadeOut":
                                        PlayEvent = false;
                                        FadeImage = SceneArray[NowSceneData, 1];
                                        StartFadeOut = true;
                                        break;
                                    #endregion

                                    #region Scene SoundPlay
                                    case "S_ClipSound":
                                        PlayEvent = false;

                                        // Column 2 is a volume. If it does not parse, the catch
                                        // sets 100, so "false" plays at that value.
                                        try { StaticFunction.ClipMenualvolume = float.Parse(SceneArray[NowSceneData, 2]); }
                                        catch (System.Exception)
                                        { StaticFunction.ClipMenualvolume = 100; }
                                        StaticFunction.ButtonClickSound(int.Parse(SceneArray[NowSceneData, 1]));
                                        NowSceneData++;
                                        PlayEvent = true;
                                        break;

                                    #endregion

                                    #region Scene Next Page
                                    case "S_LoadingPage":
                                        PlayEvent = false;
                                        PageLoading = true;
                                        NowSceneData++;
                                        PlayEvent = true;
                                        break;

                                    // Leaves this scene. A target containing "Stage" goes through
                                    // 00_LoadingScene, with the rest of the name kept as the
                                    // target number: "Stage12" stores "12".
                                    case "S_GoNextPage":
                                        GetComponent<AudioSource>().Stop();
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
                                        #endregion

                                        #region Scene WalkClipSound
                                    // Starts the footstep coroutine and moves on without clearing
                                    // PlayEvent, so the sounds play while later rows run.
                                    case "S_WalkSound":
                                        StartCoroutine(WalkClipSound(int.Parse(SceneArray[NowSceneData, 1])
                                            , int.Parse(SceneArray[NowSceneData, 2])));
                                        NowSceneData++;
                                        break;
                                        #endregion
                                }
                            }
                    }
                    #endregion
                }
    }


    /// <summary>
    /// Plays sound 22 WalkClipSound_Count times with a gap set by the speed. Count 4 at speed 2
    /// plays four steps 0.35 seconds apart, about 1.4 seconds in all including the final wait.
    /// </summary>
    public IEnumerator WalkClipSound(int WalkClipSound_Count, int WalkClipSound_Speed)
    {
        int WalkClipSound_j = 0;
        // WalkClipSound_j rises by one per pass and is copied into the loop index, so each pass
        // moves the index on by one.
        for (int WalkClipSound_i = 0; WalkClipSound_i < WalkClipSound_Count; WalkClipSound_i = WalkClipSound_j)
        {
            StaticFunction.ButtonClickSound(22);
            // A speed outside 1 to 4 matches no case and yields nothing, so every step sound plays
            // in the same frame.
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
    #endregion



    #region FullImage Texture2D
    /// <summary>
    /// Steps each illustration slot's fade. Alpha moves 0.4 per second, so a full fade takes 2.5
    /// seconds. The "End" variants move the script on when they finish, and the "Continue" variants
    /// only stop.
    /// </summary>
    public void Scene_IllustTexture_Action()
    {
        for (Scene_Illust_j = 0;
            Scene_Illust_j < Scene_IllustTexture.Length; Scene_Illust_j++)
        {
            if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutContinue" ||
                Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutEnd")
            {
                Scene_FullIllust_Alpha[Scene_Illust_j] += -0.4f * Time.deltaTime;
                if (Scene_FullIllust_Alpha[Scene_Illust_j] <= 0)
                {
                    // Only "FadeOutEnd" resumes the script. Clearing the action stops further
                    // changes to this slot's alpha.
                    if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutEnd")
                    {
                        NowSceneData++;
                        PlayEvent = true;
                    }
                    Scene_FullIllust_Action[Scene_Illust_j] = null;
                }
            }

            if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeInContinue" ||
                Scene_FullIllust_Action[Scene_Illust_j] == "FadeInEnd")
            {
                Scene_FullIllust_Alpha[Scene_Illust_j] += 0.4f * Time.deltaTime;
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
    #endregion

    #region OnGUI
    /// <summary>
    /// Draws this loop's screen-space layers while slot 2 of the loop gate is on: the scroll image,
    /// loading page, audio fade, fade overlays, the click-to-continue icon and the talk box.
    /// Several of these move the script on when their animation ends or when the screen is clicked.
    /// </summary>
    public void OnGUI()
    {
        if (Game_SceneManager.MainScriptOn == true)
            if (Game_SceneManager.LoopScript.Length > 2)
                if (Game_SceneManager.LoopScript[2] == true)
                {
                    #region Scene PlayView

                    if (ScrollImageOn == true)
                    {
                        // The window moves only while it still fits, 0.015 × ScrollImage_Speed per
                        // second, so the source rect never runs past the texture's bottom by more
                        // than one step.
                        if (H_Positon + H_Size <= 1)
                            H_Positon += 0.015f * Time.deltaTime * ScrollImage_Speed;

                        // The source rect is in normalized UV: full width, from H_Positon down
                        // H_Size of the height, stretched over the whole screen.
                        Graphics.DrawTexture(RectNGUISkin.FullScreenRect, ScrollImageTexture, new Rect(0, H_Positon, 1, H_Size), 0, 0, 0, 0);
                        // Reaching the bottom ends the scroll, keeps the last frame on screen
                        // through ScrollImageDummyOn and resumes the script.
                        if (H_Positon + H_Size >= 1)
                        {
                            ScrollImageDummyOn = true;
                            ScrollImageOn = false;
                            NowSceneData++;
                            PlayEvent = true;
                        }

                    }

                    if (ScrollImageDummyOn == true)
                    {
                        Graphics.DrawTexture(RectNGUISkin.FullScreenRect, ScrollImageTexture, new Rect(0, H_Positon, 1, H_Size), 0, 0, 0, 0);

                    }

                    // Also clears the black-screen flag on every call, so a black screen set
                    // elsewhere does not remain while the loading page is shown.
                    if (PageLoading == true)
                    {
                        StaticSystemFunction.St_LoadingPage();
                        Game_SceneManager.BlackScreen = false;
                    }

                    if (AudioFadeOut == true)
                    {
                        Audio_FadeOut += -0.7f * Time.deltaTime;
                        Audio_FadeOut = Mathf.Clamp01(Audio_FadeOut);
                        GetComponent<AudioSource>().volume = Audio_FadeOut;
                        if (Audio_FadeOut <= 0)
                        {
                            GetComponent<AudioSource>().Stop();
                            StaticData.BGM = null;
                            // After stopping, the volume goes back to the saved setting, a
                            // percentage divided by 100, so the next clip plays at normal level
                            // and the next fade starts from there.
                            GetComponent<AudioSource>().volume = float.Parse(StaticDataSheet.SoundVolume) / 100;
                            Audio_FadeOut = float.Parse(StaticDataSheet.SoundVolume) / 100;
                            AudioFadeOut = false;
                        }
                    }

                    // Fades the black overlay from the current alpha_FadeIn to 0 at 0.7 per
                    // second, about 1.4 seconds from 1, without moving the script.
                    if (DummyStartFadeIn == true)
                    {
                        alpha_FadeIn += -0.7f * Time.deltaTime;
                        alpha_FadeIn = Mathf.Clamp01(alpha_FadeIn);
                        Color b = GUI.color;
                        GUI.color = b = new Color(b.r, b.g, b.b, alpha_FadeIn);
                        GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                        Game_SceneManager.BlackScreen = false;
                        if (alpha_FadeIn <= 0)
                        {
                            alpha_FadeIn = 1;
                            DummyStartFadeIn = false;
                        }
                    }

                    if (Text_EndClickIcon == true)
                    {
                        GUI.DrawTexture(StaticTalkBoxRect.TalkBoxRect[5], StaticData.Click_Guide_Ico);
                        // An empty-text button covering the screen catches a click anywhere. The
                        // click clears the typed text views and moves to the next row.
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

                    #region 화면 나타나기 사라지기
                    if (StartFadeIn == true)
                    {
                        // Same fade as DummyStartFadeIn, but when alpha reaches 0 the script moves
                        // to the next row and alpha is reset to 1 for the next fade in.
                        alpha_FadeIn += -0.7f * Time.deltaTime;
                        alpha_FadeIn = Mathf.Clamp01(alpha_FadeIn);
                        Color b = GUI.color;
                        GUI.color = b = new Color(b.r, b.g, b.b, alpha_FadeIn);
                        GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                        Game_SceneManager.BlackScreen = false;
                        if (alpha_FadeIn <= 0)
                        {
                            alpha_FadeIn = 1;
                            StartFadeIn = false;
                            NowSceneData++;
                            PlayEvent = true;
                            FadeImage = null;
                        }
                    }

                    // Raises the overlay alpha at 0.7 per second, about 1.4 seconds from 0 to 1,
                    // then marks the screen black and moves on.
                    if (StartFadeOut == true)
                    {
                        alpha_FadeOut += 0.7f * Time.deltaTime;
                        alpha_FadeOut = Mathf.Clamp01(alpha_FadeOut);
                        Color b = GUI.color;
                        GUI.color = b = new Color(b.r, b.g, b.b, alpha_FadeOut);

                        GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
                        if (alpha_FadeOut >= 1)
                        {
                            Game_SceneManager.BlackScreen = true;
                            alpha_FadeOut = 0;
                            StartFadeOut = false;
                            NowSceneData++;
                            PlayEvent = true;
                            FadeImage = null;
                        }

                    }
                    #endregion

                    #endregion
                    #region Scene TalkBox
                    // Draws from the current row's columns: 2 is the face, 3 the name and 1 the
                    // text index. The row pointer stays on the S_Talk row until the click below.
                    if (TalkOn == true)
                    {
                        StaticFunction.Draw_TalkBox(SceneArray[NowSceneData, 2], SceneArray[NowSceneData, 3], SceneArray[NowSceneData, 1],TalkFace, "Bottom", true);


                        if (GUI.Button(RectNGUISkin.FullScreenRect, string.Empty))
                        {
                            StaticFunction.ButtonClickSound(StaticSoundData.TalkButton_ClipSound);
                            // The box stays open only when the next row's column 5 reads "S_Talk".
                            // Otherwise it closes, and the next row is dispatched either way.
                            if (NowSceneData + 1 < SceneArray.Length && SceneArray[NowSceneData + 1, 5] != "S_Talk")
                                TalkOn = false;
                            NowSceneData++;
                            PlayEvent = true;
                        }
                    }
                    #endregion
                }
    }
    #endregion

    #region TextPlay
    //Aling과 윈도우 위치 정하기
    //그 뒤 텍스트 나타나기
    //라벨을 바로 나타내기 전에 i를 위한 점검 땜에 새로운 변수 사용
    public IEnumerator Text_Play(int TextNum,
        string Text_Play_Alignment, string Text_Play_Style, string Text_Play_Box, float Text_Play_Wait, string Text_Play_End)
    {
        // Types a text from StaticData.TalkStringArray into a box one character per step. The box
        // is "x_y_w_h" in screen percent, "10_70_80_20" on a 1280 × 720 screen giving Rect(128,
        // 504, 1024, 144). The style is "color_size". Text_Play_End picks what happens after the
        // last character.
        Text_Play_ArrayDummy = Text_Play_Box.Split('_');
        Text_Play_Box_RectX = int.Parse(Text_Play_ArrayDummy[0]);
        Text_Play_Box_RectY = int.Parse(Text_Play_ArrayDummy[1]);
        Text_Play_Box_RectW = int.Parse(Text_Play_ArrayDummy[2]);
        Text_Play_Box_RectH = int.Parse(Text_Play_ArrayDummy[3]);


        Text_Play_Box_Rect =
           new Rect(StaticData.Screen_W * Text_Play_Box_RectX * 0.01f, StaticData.Screen_H * Text_Play_Box_RectY * 0.01f
           , StaticData.Screen_W * Text_Play_Box_RectW * 0.01f, StaticData.Screen_H * Text_Play_Box_RectH * 0.01f);


        Text_Play_ArrayDummy = Text_Play_Style.Split('_');
        Text_Play_ColorStyle = Text_Play_ArrayDummy[0];
        Text_Play_FontSize = Text_Play_ArrayDummy[1];
        Text_Play_AlignmentTo = Text_Play_Alignment;

        // TextNum indexes StaticData.TalkStringArray, the same table S_Talk rows read.
        Typing_TextString = StaticData.TalkStringArray[TextNum];
        Typing_TextOn = true;
        // Runs Length + 1 times so the prefix goes from empty to the full text. "Hi" at a 0.05
        // second wait shows "", "H", "Hi" at 0, 0.05 and 0.1 seconds.
        for (int Typing_Text_i = 0; Typing_Text_i <= Typing_TextString.Length; Typing_Text_i++)
        {
            Typing_TextStringTo = Typing_TextString.Substring(0, Typing_Text_i);
            if (Typing_Text_i == Typing_TextString.Length)
            {
                print(Text_Play_End);
                // "EndClick" only shows the click icon, and OnGUI's click handler moves to the
                // next row. "Continue" and every other value store the finished text and box, then
                // move on at once.
                if (Text_Play_End == "EndClick")
                    Text_EndClickIcon = true;
                else if (Text_Play_End == "Continue")
                {
                    // Keeps the finished text and its rectangle in the next free view slot. The
                    // count must stay below Text_Play_DummyViewCountMax for the slot to exist.
                    Text_Play_DummyView[Text_Play_DummyViewCount] = Typing_TextStringTo; Text_Play_DummyViewRect[Text_Play_DummyViewCount] = Text_Play_Box_Rect;
                    Text_Play_DummyViewCount++;
                    NowSceneData++;
                    PlayEvent = true;
                }
                else
                {
                    Text_Play_DummyView[Text_Play_DummyViewCount] = Typing_TextStringTo; Text_Play_DummyViewRect[Text_Play_DummyViewCount] = Text_Play_Box_Rect;
                    Text_Play_DummyViewCount++;
                    NowSceneData++;
                    PlayEvent = true;
                }
            }

            // The wait also follows the last character, so the coroutine ends one Text_Play_Wait
            // after the text completes.
            yield return new WaitForSeconds(Text_Play_Wait);
        }
    }
    #endregion

    #region  Character Move Add
    /// <summary>
    /// Builds the whole walk path when a move row with an end mark is reached. It reads the
    /// MoveCharacterCount + 1 rows ending at NowSceneData and fills the character's per-step target
    /// positions, facing codes, speeds and turn-only flags. Then it starts the animation and either
    /// moves on (MoveEnd) or holds dispatch (MoveEndWait).
    /// </summary>
    public void AddMoveArray()
    {
        // Offset of the character from the camera at the start of the path, so CharacterState can
        // keep that spacing if it centers the camera.
        SceneCameraCenterMarginX =
        GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.position.x
        - Camera.main.transform.position.x;
        SceneCameraCenterMarginY =
            GameManager.StageHeroImgArray[int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.position.y
            - Camera.main.transform.position.y;

        // The character always comes from the first path row's column 1; column 1 of later path
        // rows is ignored.
        CharacterStateScript =
           GameManager.StageHeroImgArray[
               int.Parse(SceneArray[NowSceneData - MoveCharacterCount, 1])].transform.gameObject.GetComponent("CharacterState")
                   as CharacterState;
        CharacterStateScript.SceneContinue = false;
        // Every per-step array has one entry per path row, so a three-row path gives length 3.
        CharacterStateScript.ANI_Count_MAX = MoveCharacterCount + 1;
        CharacterStateScript.ANI_Move_Position_X = new float[MoveCharacterCount + 1];
        CharacterStateScript.ANI_Move_Position_Y = new float[MoveCharacterCount + 1];
        CharacterStateScript.ANI_Move_Direction = new int[MoveCharacterCount + 1];
        CharacterStateScript.SceneObjectDirectionOnly = new bool[MoveCharacterCount + 1];

        CharacterStateScript.SceneCharacterSpeed = new float[MoveCharacterCount + 1];

        CharacterStateScript.Animation_Count_i = 0;
        CharacterStateScript.SceneCameraCenterMarginX = SceneCameraCenterMarginX;
        CharacterStateScript.SceneCameraCenterMarginY = SceneCameraCenterMarginY;

        AddMoveArray_DummyArray =
            SceneArray[NowSceneData - MoveCharacterCount, 6].Split('_');

        // Column 6 is "cursor_camera". "On_On" turns both on, "On_Off" only the cursor, and a
        // single "On" with no underscore turns on only the cursor.
        if (AddMoveArray_DummyArray.Length > 1 && AddMoveArray_DummyArray[1] == "On")
            CharacterStateScript.ObjectCameraCenter = true;
        else
            CharacterStateScript.ObjectCameraCenter = false;

        if (AddMoveArray_DummyArray[0] == "On")
            CharacterStateScript.ObjectCursorCenter = true;
        else
            CharacterStateScript.ObjectCursorCenter = false;

        MoveAniCount_i = 0;
        while (MoveAniCount_i <= MoveCharacterCount)
        {
            // A step count of "0" marks a turn-only step, and its target position equals the
            // previous one because zero is added.
            if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] == "0")
                CharacterStateScript.SceneObjectDirectionOnly[MoveAniCount_i] = true;
            else
                CharacterStateScript.SceneObjectDirectionOnly[MoveAniCount_i] = false;
            // Speeds 4, 3, 2 and 1 give 6.5, 5, 2.5 and 1.25 per step. f_timePercent is a single
            // value, so the last step with a listed speed decides it. An unlisted speed leaves
            // that step's speed at 0 from the new array.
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

            if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Up")
            {
                // Facing codes follow the S_CreatCharacter mapping, Up 0, Right 1, Left 2, Down 3.
                // With Reverse set each step stores the opposite code.
                if (CharacterStateScript.Reverse == false)
                    CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 0;
                else
                    CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 3;
                //위쪽 이동
                if (MoveAniCount_i == 0)
                {
                    // The first step is measured from the character's current position, and each
                    // later step from the previous target. Right 2 then Up 1 from (5, 3) gives
                    // targets (7, 3) then (7, 4).
                    CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i]
                        = CharacterStateScript.transform.position.x;
                    CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i]
                        = CharacterStateScript.transform.position.y + int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
                }
                else
                {
                    CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i]
                        = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1];
                    CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i]
                        = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1] + int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
                }
            }

            if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Right")
            {
                if (CharacterStateScript.Reverse == false)
                    CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 1;
                else
                    CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 2;
                //오른쪽 이동
                if (MoveAniCount_i == 0)
                {
                    CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i]
                        = CharacterStateScript.transform.position.x + int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
                    CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i]
                        = CharacterStateScript.transform.position.y;
                }
                else
                {
                    CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i]
                        = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1] + int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
                    CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i]
                        = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1];
                }

            }

            if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Left")
            {
                if (CharacterStateScript.Reverse == false)
                    CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 2;
                else
                    CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 1;
                //왼쪽 이동
                if (MoveAniCount_i == 0)
                {
                    CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i]
                        = CharacterStateScript.transform.position.x - int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
                    CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i]
                        = CharacterStateScript.transform.position.y;
                }
                else
                {
                    CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i]
                        = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1] - int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
                    CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i]
                        = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1];
                }
            }

            if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Down")
            {
                if (CharacterStateScript.Reverse == false)
                    CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 3;
                else
                    CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 0;
                //아래쪽 이동
                if (MoveAniCount_i == 0)
                {
                    CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i]
                        = CharacterStateScript.transform.position.x;
                    CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i]
                        = CharacterStateScript.transform.position.y - int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
                }
                else
                {
                    CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i]
                        = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1];
                    CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i]
                        = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1] - int.Parse(SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3]);
                }
            }
            MoveAniCount_i++;
        }
        // Turns on the character's animation with Character_Walk 0 now that the path arrays are
        // complete.
        CharacterStateScript.CharacterAnimation_On = true;
        CharacterStateScript.Character_Walk = 0;
        // With MoveEnd the path plays while the script continues, and MoveArrayFirstCount is reset
        // so the next move row starts a new path.
        if (SceneArray[NowSceneData, 5] == "MoveEnd")
        {
            MoveArrayFirstCount = true;
            NowSceneData++;
            PlayEvent = true;
        }
        else if (SceneArray[NowSceneData, 5] == "MoveEndWait")
        {
            // With MoveEndWait, SceneContinue is set and MoveWait is left raised. Neither
            // NowSceneData nor MoveWait is reset in this method, so Update's dispatch stays
            // stopped on this row.
            MoveArrayFirstCount = true;
            CharacterStateScript.SceneContinue = true;
            MoveWait = true;
        }
    }
    #endregion
}

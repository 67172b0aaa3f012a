/*
 * Holds game-wide settings and flags in static fields, so scripts in any scene share one copy
 * without a reference to this component. These cover stage and save values, timing constants,
 * language, per-channel sound volumes, font, difficulty, camera limits and touch switches. Statics
 * keep their values across scene loads, and the Unity hooks here are empty.
 */
using UnityEngine;

[System.Serializable]
public class StaticDataSheet : MonoBehaviour{
	//------------------------------------ 게임 정보 파일 
	[System.NonSerialized]
	public static bool LoadDataFileOn;
	[System.NonSerialized]
	public static bool GameStart=true;
	/// <summary>
	/// Starts at stage 1 rather than 0.
	/// </summary>
	[System.NonSerialized]
	public static int SaveStageNumber = 1;
	//Game_Sprit
	[System.NonSerialized]
	public static float TurnMessageWait=1f;  //스테이지 3번째 턴부터 출연하는 메세지 대기횟수=턴수 //턴 메세지
	[System.NonSerialized]
	public static float EffectDestroyCount=0.8f;
    //이동 블럭 애니메이션
    [System.NonSerialized]
    public static float Character_Animation_Move_Block_Speed=8;
    //AI 대기 애니메이션
    [System.NonSerialized]
    public static float AI_Move_Animation_Wait=1;
    //--------------------------------------- 게임 정보 파일
    [System.NonSerialized]
	public static string BonusGame_On;
	/// <summary>
	/// LanguageString and LanguageInt are separate fields; nothing here derives one from the other.
	/// </summary>
	[System.NonSerialized]
	public static string LanguageString;
	[System.NonSerialized]
	public static int LanguageInt;


	//소리 볼륨
	[System.NonSerialized]
	public static string SoundVolume;
	[System.NonSerialized]
	public static string SoundVolumeString;
	[System.NonSerialized]
	public static float SoundVolumeFloat;
	
	//BGM 소리 볼륨 
	[System.NonSerialized]
	public static string BGM_SoundVolume;
	[System.NonSerialized]
	public static string BGM_SoundVolumeString;
	[System.NonSerialized]
	public static float BGM_SoundVolumeFloat;
	
	//BGS 소리 볼륨
	[System.NonSerialized]
	public static string BGS_SoundVolume;
	[System.NonSerialized]
	public static string BGS_SoundVolumeString;
	[System.NonSerialized]
	public static float BGS_SoundVolumeFloat;
	//Clip 소리 볼륨
	[System.NonSerialized]
	public static string Clip_SoundVolume;
	[System.NonSerialized]
	public static string Clip_SoundVolumeString;
	[System.NonSerialized]
	public static float Clip_SoundVolumeFloat;
	//폰트 경로 및 이름
	[System.NonSerialized]
	public static string Font_Name;
	[System.NonSerialized]
	public static Font GUI_Font;
	[System.NonSerialized]
	public static string GUI_Font_Path;
	[System.NonSerialized]
	public static int GUI_Font_Num;

	[System.NonSerialized]
	public static string Difficult_String;
	[System.NonSerialized]
	public static int Difficult_Num;
	
	//------------------------------------- 카메라 움직임--강제이벤트 전용
	[System.NonSerialized]
	public static int Camera_X_Max;
	[System.NonSerialized]
	public static int Camera_Y_Max;
	/// <summary>
	/// PrologueManager.Start sets this to false when the prologue begins.
	/// </summary>
	[System.NonSerialized]
	public static bool CameraTouch;
	[System.NonSerialized]
	public static bool ButtonTouch;
    //------------------------------------- 카메라 중심 이동
    [System.NonSerialized]
    public static bool CameraCenter_On;

	//---------------------------------------- 백그라운드 밝기
	//배경 밝기 ---------------------
	[System.NonSerialized]
	public static bool Animation_Effect_ing;



	[System.NonSerialized]
	public static bool Insert_Touch_Ok;
	/// <summary>
	/// A string flag rather than a bool, starting as the text "On".
	/// </summary>
	[System.NonSerialized]
	public static string Insert_Multi_Touch_OK="On";
	[System.NonSerialized]
	public static string Insert_Multi_Touch_OKString;

	public void Awake () {



	}
    
    public void Start () {
		
		
	}

    public void Update () {

	}
}

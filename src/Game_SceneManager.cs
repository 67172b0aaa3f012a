/*
 * Runs a scripted scene from the table SceneArray: NowSceneData selects the current row, and each
 * finished step advances it and sets PlayEvent so the next row can be played. Text lines are
 * prepared by Text_Play, revealed one character at a time by TextTyping, and pushed into UI Text
 * objects by Typing_TextOnFuntion, which OnGUI calls. OnGUI also draws immediate-mode labels, a
 * start-up fade and a full-screen flash. Scene_IllustTexture_Action fades illustrations in and
 * out, and AddMoveArray turns a run of movement rows into a waypoint path for a character.
 * NextPage and SkipNextPage pick which scene to load next.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Game_SceneManager : MonoBehaviour
{
	/// <summary>
	/// Plays sound 22 WalkClipSound_Count times, pausing between plays by speed code: 1 waits
	/// 0.45s, 2 waits 0.35s, 3 waits 0.25s and 4 waits 0.2s. Any other code yields nothing, so all
	/// the plays happen within one frame.
	/// </summary>
	public virtual IEnumerator WalkClipSound( int WalkClipSound_Count, int WalkClipSound_Speed )
	{
		WalkClipSound_j = 0;
		WalkClipSound_i = 0;
		while (WalkClipSound_i < WalkClipSound_Count)
		{
			StaticFunction.BGSClipSound( 22 );
			int switchExpressionValue = WalkClipSound_Speed;
			if (switchExpressionValue == 1)
			{
				yield return new WaitForSeconds( 0.45f );
			}
			else if (switchExpressionValue == 2)
			{
				yield return new WaitForSeconds( 0.35f );
			}
			else if (switchExpressionValue == 3)
			{
				yield return new WaitForSeconds( 0.25f );
			}
			else if (switchExpressionValue == 4)
			{
				yield return new WaitForSeconds( 0.2f );
			}
			// The counters are fields, not locals, so their values stay readable by other members
			// between yields.
			WalkClipSound_j++;
			WalkClipSound_i = WalkClipSound_j;
		}
	}

	/// <summary>
	/// "Title_Album_SONG" loads the title scene at once with the album flag set. Any other target
	/// waits 0.1s first. Stage targets always go through the loading scene. Other targets go
	/// through it only when PageLoading is set, and are loaded directly otherwise.
	/// </summary>
	public virtual IEnumerator NextPage()
	{
		bool isTrueCondition;
		isTrueCondition = true;
		if (NextStage == "Title_Album_SONG".ToString())
		{
			// Replaces the loop flags with a fresh all-false array of LoopScriptMax entries.
			LoopScript = new bool[LoopScriptMax];
			StaticData.Title_ALBUM_SONG = isTrueCondition;
			SceneManager.LoadScene( "00_Title" );
		}
		else
		{
			LoopScript = new bool[LoopScriptMax];
			yield return new WaitForSeconds( 0.1f );
			MoveWait = false;
			if (PageLoading == isTrueCondition)
			{
				if (NextStage.ToString().Contains( "Stage".ToString() ))
				{
					StaticSystemFunction.GameNextStage_Target = "Stage";
					// Replace with a null new value deletes every "Stage" in the name, so
					// "Stage12" stores target "Stage" and number "12".
					StaticSystemFunction.GameNextStage_Target_Num = NextStage.Replace( "Stage".ToString(), null );
				}
				else
				{
					StaticSystemFunction.GameNextStage_Target = NextStage;
				}
				SceneManager.LoadScene( "00_LoadingScene" );
			}
			else
			{
				if (NextStage.ToString().Contains( "Stage".ToString() ))
				{
					StaticSystemFunction.GameNextStage_Target = "Stage";
					StaticSystemFunction.GameNextStage_Target_Num = NextStage.Replace( "Stage".ToString(), null );
					SceneManager.LoadScene( "00_LoadingScene" );
				}
				else
				{
					SceneManager.LoadScene( NextStage );
					// LoadScene finishes on a later frame, so clearing the number after the call
					// still happens before the new scene runs.
					StaticSystemFunction.GameNextStage_Target_Num = null;
				}
			}
		}
	}

	/// <summary>
	/// Meant to be called every frame, it steps each illustration slot's fade. The Action, Alpha
	/// and Alpha_Speed arrays must be at least as long as Scene_IllustTexture. The rate is 0.4 ×
	/// speed per second, so at speed 1 a fade from 1 to 0 takes 2.5s. Alpha is not clamped and can
	/// end slightly past 0 or 1.
	/// </summary>
	public virtual void Scene_IllustTexture_Action()
	{
		Scene_Illust_j = 0;
		while (Scene_Illust_j < Scene_IllustTexture.Length)
		{
			if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutContinue" || Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutEnd")
			{
				Scene_FullIllust_Alpha[Scene_Illust_j] += (-0.4f * Time.deltaTime * Scene_FullIllust_Alpha_Speed[Scene_Illust_j]);
				// The negated test also catches values that overshoot below zero, not just an
				// exact 0.
				if (!(Scene_FullIllust_Alpha[Scene_Illust_j] > 0))
				{
					// Only the "End" variants advance the script; the "Continue" variants just
					// stop the fade and let the scene go on.
					if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeOutEnd")
					{
						NowSceneData++;
						PlayEvent = true;
					}
					// A null action stops further updates for this slot. It also makes the fade-in
					// check below skip the slot in the same pass.
					Scene_FullIllust_Action[Scene_Illust_j] = null;
				}
			}
			if (Scene_FullIllust_Action[Scene_Illust_j] == "FadeInContinue" || Scene_FullIllust_Action[Scene_Illust_j] == "FadeInEnd")
			{
				Scene_FullIllust_Alpha[Scene_Illust_j] += ((0.4f * Time.deltaTime * Scene_FullIllust_Alpha_Speed[Scene_Illust_j]));
				if (!(Scene_FullIllust_Alpha[Scene_Illust_j] < 1))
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
	/// Draws a GUI label for every slot whose string is non-null. The font entry is split on '_'
	/// and its parts are passed in swapped order: for "A_24", ChangeLabel gets 24 and then "A". A
	/// second part that is not an integer makes int.Parse throw.
	/// </summary>
	public virtual void Draw_TextOnFuntion()
	{
		DrawText_i = 0;
		for (; DrawText_i < DrawTextMax; DrawText_i++)
		{
			if (DTextString[DrawText_i] != null)
			{
				DTextViewDummy = DTextFont[DrawText_i].Split( '_' );
				StaticFunction.ChangeLabel( int.Parse( DTextViewDummy[1] ), DTextViewDummy[0] );
				string switchExpressionValue = DTextView[DrawText_i];
				if (switchExpressionValue == "UpperLeft")
				{
					// GUI.skin.label is shared, so an unrecognised alignment string leaves
					// whatever alignment the previous label set.
					GUI.skin.label.alignment = TextAnchor.UpperLeft;
				}
				else if (switchExpressionValue == "UpperCenter")
				{
					GUI.skin.label.alignment = TextAnchor.UpperCenter;
				}
				else if (switchExpressionValue == "UpperRight")
				{
					GUI.skin.label.alignment = TextAnchor.UpperRight;
				}
				else if (switchExpressionValue == "MiddleLeft")
				{
					GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				}
				else if (switchExpressionValue == "MiddleCenter")
				{
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				}
				else if (switchExpressionValue == "MiddleRight")
				{
					GUI.skin.label.alignment = TextAnchor.MiddleRight;
				}
				else if (switchExpressionValue == "LowerLeft")
				{
					GUI.skin.label.alignment = TextAnchor.LowerLeft;
				}
				else if (switchExpressionValue == "LowerCenter")
				{
					GUI.skin.label.alignment = TextAnchor.LowerCenter;
				}
				else if (switchExpressionValue == "LowerRight")
				{
					GUI.skin.label.alignment = TextAnchor.LowerRight;
				}
				GUI.Label( DTextRect[DrawText_i], DTextString[DrawText_i] );
			}
		}
	}

	/// <summary>
	/// Unity can call OnGUI more than once per frame, once per GUI event. Each call adds
	/// Time.deltaTime to the fade and flash values below.
	/// </summary>
	public virtual void OnGUI()
	{
		bool isTrueCondition;
		isTrueCondition = true;
		if (DummyStartFadeIn == isTrueCondition)
		{
			// Here alpha_FadeIn is only a countdown and is not applied to the texture. At 0.7 per
			// second it goes from 1 to 0 in about 1.43s, then resets to 1 and turns the start
			// image off.
			alpha_FadeIn += (-0.7f * Time.deltaTime);
			alpha_FadeIn = Mathf.Clamp01( alpha_FadeIn );
			GUI.DrawTexture( RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load( "Illust/Illust_11", typeof( Texture2D ) ));
			BlackScreen = false;
			if (!(alpha_FadeIn > 0))
			{
				alpha_FadeIn = 1;
				DummyStartFadeIn = false;
			}
		}
		if (Typing_TextOn == isTrueCondition)
		{
			Typing_TextOnFuntion();
		}
		if (S_DrawTextStringOn == isTrueCondition)
		{
			Draw_TextOnFuntion();
		}
		if (S_Flash_On == isTrueCondition)
		{
			// Flash_Revers gives the direction and S_Flash_WaitSec the rate. At rate 2 the flash
			// takes 0.5s to rise and 0.5s to fall.
			Flash_alpha += (Flash_Revers * S_Flash_WaitSec * Time.deltaTime);
			Flash_alpha = Mathf.Clamp01( Flash_alpha );
			// GUI.color alpha follows Flash_alpha only while the flash is falling; during the rise
			// the texture is drawn with the current GUI.color.
			if (Flash_Revers < 0)
			{
				Color _color;
				_color = GUI.color;
				_color.a = Flash_alpha;
				GUI.color = _color;
			}
			GUI.DrawTexture( RectNGUISkin.FullScreenRect, FlashTexture );
			if (!(Flash_alpha < 1))
			{
				Flash_Revers = -1;
			}
			// When the fall reaches 0, the direction resets to rising for the next flash. The
			// script advances only if the flash was started with S_Flash_On_Wait.
			if (!(Flash_alpha > 0))
			{
				Flash_Revers = 1;
				S_Flash_On = false;
				FlashTexture = null;
				if (S_Flash_On_Wait == isTrueCondition)
				{
					NowSceneData++;
					PlayEvent = true;
				}
			}
		}
		if (StaticSystemFunction.GameNextStage_On == isTrueCondition)
		{
			// A new coroutine starts on every OnGUI call for as long as GameNextStage_On stays
			// true.
			StartCoroutine( StaticSystemFunction.GameNextStage( -1 ) );
		}
	}

	/// <summary>
	/// Unlike NextPage, this always goes through the loading scene and sets PageLoading with no
	/// delay. Being static, it touches only static state.
	/// </summary>
	public static void SkipNextPage()
	{
		StaticSystemFunction.LoadingHelp_ImageSelect();
		PageLoading = true;
		LoopScript = new bool[LoopScriptMax];
		SceneManager.LoadScene( "00_LoadingScene" );
	}

	/// <summary>
	/// NowTypingText is incremented so that NowTypingText − 1 is the UI slot for this line. The
	/// style splits into colour part [0] and size part [1]. These are stored as
	/// size_colour_alignment, so style "C_20" with "UpperLeft" becomes "20_C_UpperLeft".
	/// Text_Play_Wait is the per-character delay, and Text_Play_Reset is cleared so that the
	/// end-of-line handling can run again.
	/// </summary>
	public virtual void Text_Play( int TextNum, string Text_Play_Alignment, string Text_Play_Style, string Text_Play_Box, float Text_Play_Wait )
	{
		NowTypingText++;
		Typing_Text_i = 0;
		Typing_TextString = StaticData.TalkStringArray[TextNum];
		Text_Play_Reset = false;
		Text_Play_ArrayDummy = Text_Play_Style.Split( '_' );
		Text_Play_ColorStyle = Text_Play_ArrayDummy[0];
		Text_Play_FontSize = Text_Play_ArrayDummy[1];
		Text_Play_AlignmentTo = Text_Play_Alignment;
		Text_Play_DummyViewFont[Text_Play_DummyViewCount] = ((Text_Play_FontSize + "_") + Text_Play_ColorStyle + "_") + Text_Play_AlignmentTo;
		Typing_TextOn = true;
		delayCountFrom = delayCount;
		delayCountNext = delayCount + Text_Play_Wait;
		Text_Play_delay = Text_Play_Wait;
	}

	/// <summary>
	/// Each call adds delayCount to delayCountFrom, and a character is revealed once it reaches
	/// delayCountNext. Trace with wait = 2·delayCount: Text_Play sets From = d and Next = 3d. The
	/// first call makes From = 2d, which is too small. The second makes From = 3d, so one character
	/// appears and From = d, Next = 3d again. That gives one character every two calls.
	/// </summary>
	public virtual void TextTyping()
	{
		bool isTrueCondition;
		isTrueCondition = true;
		delayCountFrom += delayCount;
		if (Typing_TextOn == isTrueCondition)
		{
			//【ダミー】文字連続更新型文章表示
			if (Typing_Text_i == 0)
			{
				NowTextTypingView = true;
			}
			// Substring(0, i) shows the first i characters; when i is 0 it is empty.
			Typing_TextStringTo = Typing_TextString.Substring( 0, Typing_Text_i );
			if (Typing_Text_i == Typing_TextString.Length)
			{
				// Text_Play_Reset makes the end handling run only once per line, even though this
				// method keeps being called.
				if (!Text_Play_Reset)
					//"EndClick":最終行。クリックマーカーを出す。
					if (SceneArray[NowSceneData, 6] == "EndClick".ToString() || SceneArray[NowSceneData, 6] == "EndPage".ToString())
					{
						Text_Play_Reset = true;
						Text_EndClickIcon = true;
						// The script is not advanced here: the line stays visible with the click
						// marker, and the end type is recorded for the sound.
						Text_EndClick_Sound = SceneArray[NowSceneData, 6];
					}
					//"Continue":最終行だがクリックせず続けて会話。
					else if (SceneArray[NowSceneData, 6] == "Continue".ToString())
					{
						Text_Play_Reset = true;
						// The finished line is committed to the next history slot so
						// Typing_TextOnFuntion keeps drawing it after the live text is cleared.
						Text_Play_DummyView[Text_Play_DummyViewCount] = Typing_TextStringTo;
						NowTextTypingView = false;
						Typing_TextStringTo = null;
						Text_Play_DummyViewCount++;
						NowSceneData++;
						PlayEvent = true;
						Destroy( StaticData.Typing_Text );
					}
					//通常の途中文章改行の場合
					else
					{
						Text_Play_Reset = true;
						// This branch does the same steps as the "Continue" branch, so the script
						// moves on without waiting for a click.
						Text_Play_DummyView[Text_Play_DummyViewCount] = Typing_TextStringTo;
						Typing_TextStringTo = null;
						NowTextTypingView = false;
						Text_Play_DummyViewCount++;
						NowSceneData++;
						PlayEvent = true;
						Destroy( StaticData.Typing_Text );
					}
			}
			//1文字ずつ表示
			else if (!(delayCountNext > delayCountFrom))
			{
				Typing_Text_i++;
				delayCountFrom = delayCount;
				delayCountNext = delayCountFrom + Text_Play_delay;
			}
		}
	}

	/// <summary>
	/// Rewrites every committed line into its UI Text slot each call, then writes the partly typed
	/// line into slot NowTypingText − 1. Scene_Typing_Text needs at least
	/// Text_Play_DummyViewCountMax entries, and NowTypingText must be at least 1 while typing is
	/// shown.
	/// </summary>
	public virtual void Typing_TextOnFuntion()
	{
		bool isTrueCondition;
		isTrueCondition = true;
		Text_Play_X = 0;
		for (; Text_Play_X < Text_Play_DummyViewCountMax; Text_Play_X++)
		{
			if (Text_Play_DummyView[Text_Play_X] != null)
			{
				Text_Play_DummyViewFontDummy = Text_Play_DummyViewFont[Text_Play_X].Split( '_' );
				SceneMessage_Button.Scene_Typing_Text[Text_Play_X].GetComponent<Text>().text = Text_Play_DummyView[Text_Play_X];
			}
		}
		if (NowTextTypingView == isTrueCondition)
		{
			SceneMessage_Button.Scene_Typing_Text[NowTypingText - 1].GetComponent<Text>().text = Typing_TextStringTo;
		}
	}

	/// <summary>
	/// Expects NowSceneData to sit on the last of MoveCharacterCount + 1 consecutive movement rows.
	/// The first row gives the character index (column 1) and the camera flags (column 6). Each row
	/// gives a direction (column 2), an integer distance (column 3) and a speed code (column 4).
	/// Waypoints accumulate from the current position: at (2,5), rows Right 3 then Up 2 give (5,5)
	/// and then (5,7).
	/// </summary>
	public virtual void AddMoveArray()
	{
		// Records the character's offset from the main camera so CharacterState can keep that
		// margin while moving.
		SceneCameraCenterMarginX = GameManager.StageHeroImgArray[int.Parse( SceneArray[NowSceneData - MoveCharacterCount, 1] )].transform.position.x - Camera.main.transform.position.x;
		SceneCameraCenterMarginY = GameManager.StageHeroImgArray[int.Parse( SceneArray[NowSceneData - MoveCharacterCount, 1] )].transform.position.y - Camera.main.transform.position.y;
		CharacterStateScript = (CharacterState)GameManager.StageHeroImgArray[int.Parse( SceneArray[NowSceneData - MoveCharacterCount, 1] )].transform.gameObject.GetComponent( "CharacterState" );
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
		// Column 6 is split on '_': part 0 equal to "On" turns on cursor centring, and part 1
		// equal to "On" turns on camera centring. For example, "On" alone sets only the cursor
		// flag.
		AddMoveArray_DummyArray = SceneArray[NowSceneData - MoveCharacterCount, 6].Split( '_' );
		//カメラ中心補正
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
		string switchExpressionValue;
		while (MoveAniCount_i <= MoveCharacterCount)
		{
			// 「.SceneObjectDirectionOnly」 → 方向の入れ替えだけに使う。
			if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] == "0")
			{
				CharacterStateScript.SceneObjectDirectionOnly[MoveAniCount_i] = true;
			}
			else
			{
				CharacterStateScript.SceneObjectDirectionOnly[MoveAniCount_i] = false;
			}
			//歩行&ダッシュ速度
			switchExpressionValue = SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 4];
			// f_timePercent is a single field, so the speed code of the last row decides it. An
			// unmatched code leaves that step's speed at 0 and keeps the earlier f_timePercent.
			if (switchExpressionValue == "4")
			{
				CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 6.5f;
				CharacterStateScript.f_timePercent = 0.07f;
			}
			else if (switchExpressionValue == "3")
			{
				CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 5;
				CharacterStateScript.f_timePercent = 0.1f;
			}
			else if (switchExpressionValue == "2")
			{
				CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 2.5f;
				CharacterStateScript.f_timePercent = 0.15f;
			}
			else if (switchExpressionValue == "1")
			{
				CharacterStateScript.SceneCharacterSpeed[MoveAniCount_i] = 1.25f;
				CharacterStateScript.f_timePercent = 0.24f;
			}
			//第一地点は現在の位置取得
			//動きの始点 [Up]:上移動 [Right]:右移動 [Left]:左移動 [Down]:下移動
			if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Up".ToString())
			{
				// When Reverse is set, direction codes are swapped: 0↔3 and 1↔2.
				if (!CharacterStateScript.Reverse) { CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 0; } else { CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 3; }
				if (MoveAniCount_i == 0)
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.transform.position.x;
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.transform.position.y + int.Parse( SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] );
				}
				else
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1];
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1] + int.Parse( SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] );
				}
			}
			else if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Right".ToString())
			{
				if (!CharacterStateScript.Reverse) { CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 1; } else { CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 2; }
				if (MoveAniCount_i == 0)
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.transform.position.x + int.Parse( SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] );
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.transform.position.y;
				}
				else
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1] + int.Parse( SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] );
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1];
				}
			}
			else if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Left".ToString())
			{
				if (!CharacterStateScript.Reverse) { CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 2; } else { CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 1; }
				if (MoveAniCount_i == 0)
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.transform.position.x - int.Parse( SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] );
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.transform.position.y;
				}
				else
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1] - int.Parse( SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] );
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1];
				}
			}
			else if (SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 2] == "Down".ToString())
			{
				if (!CharacterStateScript.Reverse) { CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 3; } else { CharacterStateScript.ANI_Move_Direction[MoveAniCount_i] = 0; }
				if (MoveAniCount_i == 0)
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.transform.position.x;
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.transform.position.y - int.Parse( SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] );
				}
				else
				{
					CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_X[MoveAniCount_i - 1];
					CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i] = CharacterStateScript.ANI_Move_Position_Y[MoveAniCount_i - 1] - int.Parse( SceneArray[NowSceneData - MoveCharacterCount + MoveAniCount_i, 3] );
				}
			}
			MoveAniCount_i++;
		}
		CharacterStateScript.CharacterAnimation_On = true;
		CharacterStateScript.Character_Walk = 0;
		//終了時にページ進行
		if (SceneArray[NowSceneData, 5] == "MoveEnd".ToString())
		{
			MoveArrayFirstCount = true;
			NowSceneData++;
			PlayEvent = true;
		}
		//終了時に他キャラ待機
		else if (SceneArray[NowSceneData, 5] == "MoveEndWait".ToString())
		{
			MoveArrayFirstCount = true;
			CharacterStateScript.SceneContinue = true;
			MoveWait = true;
		}
	}
}

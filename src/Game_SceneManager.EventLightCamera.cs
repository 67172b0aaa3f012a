/*
 * Runs a scene script stored in SceneArray, a table of string rows indexed by NowSceneData,
 * through event, camera, effect, light and talk commands. Handlers apply their row's values, then
 * increment NowSceneData and set PlayEvent so the next row runs. The increment happens either at
 * once or after a per-frame check (CameraMove), a timed coroutine wait or the end of a light fade.
 * ChangeLight sets LightPM and LightChangeOn, which drive LightChanging.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Game_SceneManager : MonoBehaviour {

	public virtual void ChangeEvent() {

		//選んだイベントクリップの、GameObject配列の番号のテキストスクリプトを開く
		EventStateScript = (EventState)S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.gameObject.GetComponent("EventState");
		//テクスチャのオフセット
		if (SceneArray[NowSceneData, 2] != "false") {
			// For example, "0.5_0.25" becomes an x offset of 0.5 and a y offset of 0.25.
			S_EventDummyArray = SceneArray[NowSceneData, 2].Split("_"[0]);
			EventStateScript.TextureOffset_x = float.Parse(S_EventDummyArray [0]);
			EventStateScript.TextureOffset_y = float.Parse(S_EventDummyArray [1]);
		}
		//テクスチャのタイリング
		if (SceneArray[NowSceneData, 3] != "false") {
			S_EventDummyArray = SceneArray[NowSceneData, 3].Split("_"[0]);
			EventStateScript.TextureTiling_x = float.Parse(S_EventDummyArray [0]);
			EventStateScript.TextureTiling_y = float.Parse(S_EventDummyArray [1]);

			// Tiling also sets the scale, so "2_1" makes the object twice as wide.
			S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.localScale = new Vector3 (float.Parse(S_EventDummyArray [0]), float.Parse(S_EventDummyArray [1]), 1);
		}
		//イベント表示座標
		if (SceneArray[NowSceneData, 4] != "false") {
			S_EventDummyArray = SceneArray[NowSceneData, 4].Split("_"[0]);
			S_Event[int.Parse(SceneArray[NowSceneData, 1])].transform.position = new Vector3 (float.Parse(S_EventDummyArray [0]), float.Parse(S_EventDummyArray [1]), StaticData.EventDepth);
		}

		NowSceneData++;
		PlayEvent = true;

	}


	public virtual void CameraMove() {

		// Exact float equality, so the camera must land exactly on the target.
		if (Camera.main.transform.position.x == CameraMove_Targetx)
			if (Camera.main.transform.position.y == CameraMove_Targety) {
				// Arrival advances the script only when the move was set to wait.
				if (CameraMove_EndWait == "Wait") {
					NowSceneData++;
					PlayEvent = true;
				}
				CameraMoveOn = false;
			}
	}


	public virtual IEnumerator EventEffect(int EventEffect_Num, float EventEffect_Position_X, float EventEffect_Position_Y, string EventEffect_End) {

		StaticFunction.PlayEffect (EventEffect_Num, EventEffect_Position_X, EventEffect_Position_Y, false);

		// With "End", the next row starts only after the effect wait time.
		if (EventEffect_End == "End") {
			yield return new WaitForSeconds (StaticData.PlayEffectWaitFromSec);
			NowSceneData++;
			PlayEvent = true;
		} else {
			NowSceneData++;
			PlayEvent = true;
		}
	}


	public virtual void ChangeLight() {

		if (LightStrength < Camera.main.GetComponent<Light>().intensity) {
			// LightPM is the fade direction, -1 to dim and 1 to brighten.
			LightPM = -1;
		} else {
			LightPM = 1;
		}
		// A change time of zero snaps the light at once.
		if (LightChageTime == 0) {
			Camera.main.GetComponent<Light>().intensity = LightStrength;
			if (LightColorChange.Length == 4) {
				Camera.main.GetComponent<Light>().color = ChangeLightColor;
			}
			NowSceneData++;
			PlayEvent = true;
			LightChangeOn = false;
		} else {
			LightChangeOn = true;
			// Without "Wait", the script continues while the fade runs.
			if (LightChageTimeWait != "Wait") {
				NowSceneData++;
				PlayEvent = true;
			}
		}
	}


	public virtual void LightChanging() {

		// Steps stop once the target is passed, so the last step can overshoot it.
		if ((LightPM == 1 && LightStrength > NowLightChaging) || (LightPM == -1 && LightStrength < NowLightChaging)) {
			// The rate is 0.3 × LightChageTime per second, e.g. a time of 2 gives 0.6 per second.
			NowLightChaging += LightPM * (0.3f * LightChageTime) * Time.deltaTime;
			Camera.main.GetComponent<Light>().intensity = NowLightChaging;
		}
		if (LightColorChange.Length == 4) {
			NowTime = (Time.time - StartTime) * LightChageTime;
			// Lerp clamps at 1, so the color arrives after 1/LightChageTime seconds.
			Camera.main.GetComponent<Light>().color = Color.Lerp (LightColor, ChangeLightColor, NowTime);
		}
	}


	public static void Talk_Button() {
		// A bounds check guards the next-row peek, and the talk UI closes unless the next command
		// is S_Talk.
		if (NowSceneData + 1 < SceneArray.GetLength(0)) {
			if(SceneArray[NowSceneData + 1, 0] != "S_Talk") {
				TalkOn = false;
				StaticFunction.Scene_Talk_ObjectClose ();
			}
		}
		NowSceneData++;
		PlayEvent = true;
	}
}

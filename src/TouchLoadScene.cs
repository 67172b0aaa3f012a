/*
 * Makes a 3D object a tap target that changes scene. Update reads the mouse when the platform
 * value is 2 and the first touch otherwise. A press counts only if no listed UI canvas is under
 * it, no fade is running, a physics ray from the main camera hits this object, and the village
 * menu state is "NotUse" or "NowDraw". The scene name is chosen from three fields through
 * StaticData.Switch_Scene, then either loaded after an OnGUI fade or handed to a
 * TouchLoadMassage_Script confirmation dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[Serializable]
public class TouchLoadScene : MonoBehaviour {
	/// <summary>
	/// Negative uses LoadScene0 directly; otherwise Switch_Scene at this index selects the scene
	/// field.
	/// </summary>
	public int LoadSceneArray;
	public string LoadScene0;
	public string LoadScene1;
	public string LoadScene2;
	public string LoadScene;
	/// <summary>
	/// "false" skips the dialog; any other value is parsed as an index into MessageBoxStringArray.
	/// </summary>
	public string LoadSceneMessageString;
	[NonSerialized]
	public static bool CameraTouchBackup;
	bool EventVillageMenu_OnBackup;
	Ray ray2;
	RaycastHit hit2;
	bool UI_Block;
	PointerEventData eventDataCurrentPosition;
	GraphicRaycaster uiRaycaster;
	GraphicRaycaster uiRaycaster_Inven;
	System.Collections.Generic.List<RaycastResult> results;
	TouchLoadMassage_Script TouchLoadMassageScript;
	bool S_TouchMoveSceneObject_OnBackup;
	bool Message_On;
	bool GoNextScene;
	float alpha_FadeOut;

	public virtual void Awake () {
	}

	public virtual void Start () {
		Message_On = false;
		GoNextScene = false;
	}

	public virtual void Update () {
		if (StartStageSheet.Staic_Out_platform == 2) {
			if (Input.GetButtonDown ("Fire1")) {
				// Must run first, since it recomputes UI_Block for this press.
				IsPointerOverUIObject (new Vector2 (Input.mousePosition.x, Input.mousePosition.y), Input.mousePosition);

				if (UI_Block == false && GoNextScene == false) {
					ray2 = Camera.main.ScreenPointToRay (Input.mousePosition);

					if (Physics.Raycast (ray2, out hit2, Mathf.Infinity)) {
						// Compares against this object itself, so a hit on a collider of a child
						// object does not count.
						if (gameObject == hit2.transform.gameObject) {
							if (Game_SceneManager.S_Village_Menu_Now == "NotUse" || Game_SceneManager.S_Village_Menu_Now == "NowDraw") {
								StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);

								if (LoadSceneArray < 0) {
									LoadScene = LoadScene0;
								} else {
									// Switch_Scene value 1 picks LoadScene1; a value outside 0 to
									// 2 keeps the previous LoadScene.
									switch (StaticData.Switch_Scene [LoadSceneArray])
									{
										case 0:
											LoadScene = LoadScene0;
											break;
										case 1:
											LoadScene = LoadScene1;
											break;
										case 2:
											LoadScene = LoadScene2;
											break;
									}
								}

								if (LoadSceneMessageString == "false") {
									Game_SceneManager.LoopScript=new bool[0];
									alpha_FadeOut = 0;
									GoNextScene = true;
								} else {
									// Taps on the camera stay off while the dialog is open; its No
									// button restores them.
									StaticDataSheet.CameraTouch = false;
									StaticData.TouchLoadMessage = GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/UI/SystemGroup/TouchLoad_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
									StaticData.TouchLoadMessage.SetActive (true);
									// Storing the dialog in StaticData.TouchLoadMessage lets
									// IsPointerOverUIObject treat it as blocking UI, so taps don't
									// pass through it.
									TouchLoadMassageScript = (TouchLoadMassage_Script)StaticData.TouchLoadMessage.transform.gameObject.GetComponent ("TouchLoadMassage_Script");
									TouchLoadMassageScript.Massage_String = StaticData.MessageBoxStringArray [int.Parse (LoadSceneMessageString)];
									TouchLoadMassageScript.LoadScene = LoadScene;
								}
							}
						}
					}
				}
			}
		} else {
			// Mirrors the mouse branch, using only the first touch at its Began phase.
			if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began) {
				IsPointerOverUIObject (new UnityEngine.Vector2 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y), Input.GetTouch (0).position);

				if (UI_Block == false && GoNextScene == false) {
					ray2 = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);

					if (Physics.Raycast (ray2, out hit2, Mathf.Infinity)) {
						if (gameObject == hit2.transform.gameObject) {
							if (Game_SceneManager.S_Village_Menu_Now == "NotUse" || Game_SceneManager.S_Village_Menu_Now == "NowDraw") {
								StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);

								if (LoadSceneArray < 0) {
									LoadScene = LoadScene0;
								} else {
									switch (StaticData.Switch_Scene [LoadSceneArray])
										{
											case 0:
											LoadScene = LoadScene0;
											break;
											case 1:
											LoadScene = LoadScene1;
											break;
											case 2:
											LoadScene = LoadScene2;
											break;
										}
								}

								if (LoadSceneMessageString == "false") {
									Game_SceneManager.LoopScript=new bool[0];
									alpha_FadeOut = 0;
									GoNextScene = true;
								} else {
									StaticDataSheet.CameraTouch = false;
									StaticData.TouchLoadMessage = GameObject.Instantiate ((GameObject)Resources.Load ("Prefab/UI/SystemGroup/TouchLoad_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
									StaticData.TouchLoadMessage.SetActive (true);
									TouchLoadMassageScript = (TouchLoadMassage_Script)StaticData.TouchLoadMessage.transform.gameObject.GetComponent ("TouchLoadMassage_Script");
									TouchLoadMassageScript.Massage_String = StaticData.MessageBoxStringArray [int.Parse (LoadSceneMessageString)];
									TouchLoadMassageScript.LoadScene = LoadScene;
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Raycasts the screen point against the inventory canvas and against each other listed canvas
	/// that currently exists, all into one result list. Any hit marks the press as blocked.
	/// </summary>
	public virtual void IsPointerOverUIObject (Vector2 screenPosition, Vector3 T_screenPosition) {
		eventDataCurrentPosition = new PointerEventData (EventSystem.current);
		eventDataCurrentPosition.position = screenPosition;
		results = new System.Collections.Generic.List<RaycastResult> ();

		// Checked without a presence test, so Game_SceneManager.InventoryObject has to exist.
		uiRaycaster = Game_SceneManager.InventoryObject.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
		uiRaycaster.Raycast (eventDataCurrentPosition, results);
		if (StaticData.TouchLoadMessage) {
			uiRaycaster = StaticData.TouchLoadMessage.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (Game_SceneManager.Scene_Talk_Object) {
			uiRaycaster = Game_SceneManager.Scene_Talk_Object.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticFunction.HelpMessageObject) {
			uiRaycaster = StaticFunction.HelpMessageObject.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticData.System_Canvas) {
			uiRaycaster = StaticData.System_Canvas.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticData.SystemSubCanvas) {
			uiRaycaster = StaticData.SystemSubCanvas.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticData.Select_Message_Canvas) {
			uiRaycaster = StaticData.Select_Message_Canvas.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticData.Touch_Message_Canvas) {
			uiRaycaster = StaticData.Touch_Message_Canvas.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticData.Item_View_Canvas) {
			uiRaycaster = StaticData.Item_View_Canvas.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticData.Item_View_Canvas2) {
			uiRaycaster = StaticData.Item_View_Canvas2.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticData.Item_Detail_View) {
			uiRaycaster = StaticData.Item_Detail_View.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}
		if (StaticData.Save_Data_Animation) {
			uiRaycaster = StaticData.Save_Data_Animation.GetComponent<Canvas> ().gameObject.GetComponent<GraphicRaycaster> ();
			uiRaycaster.Raycast (eventDataCurrentPosition, results);
		}

		// No UI hit leaves the press free for the physics raycast.
		if (results.Count <= 0) {
			UI_Block = false;
		} else {
			UI_Block = true ;
		}
	}

	public virtual void OnGUI () {
		if (GoNextScene == true) {
			Game_SceneManager.LoopScript = new bool [0];
			alpha_FadeOut += 0.7f * Time.deltaTime;
			alpha_FadeOut = Mathf.Clamp01 (alpha_FadeOut);

			var Alpha_X = alpha_FadeOut;
			var Alpha_Z = GUI.color;
			Alpha_Z.a = Alpha_X;
			GUI.color = Alpha_Z;
			GUI.DrawTexture (RectNGUISkin.FullScreenRect, (Texture2D)Resources.Load ("Illust/Illust_11", typeof(Texture2D)));

			if (alpha_FadeOut >= 1) {
				Resources.UnloadUnusedAssets ();
				// Unlike the dialog, names containing "Stage" are loaded directly here, without
				// the loading scene.
				SceneManager.LoadScene (LoadScene);
			}
		}
	}

	public virtual void Main () {
	}
}

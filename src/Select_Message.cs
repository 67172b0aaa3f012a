/*
 * Drives a selection message box: each frame it copies the shared static MessageBoxString into
 * either the food-style text, with its icon shown, or the plain message text, depending on
 * FoodIcon_On. It also shows just one of three button groups, picked by the static ButtonGroup
 * string. Awake publishes the error-message object and text through statics, hidden, so
 * Select_Message_Button can show errors; Awake must run before any button uses them.
 * ErrorMessageClose dismisses the box and moves the scene manager on.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Select_Message : MonoBehaviour {
	/// <summary>
	/// Shared switch read every frame by Update; flipping it swaps the visible text and icon on the
	/// next frame.
	/// </summary>
	[NonSerialized]
	public static bool FoodIcon_On = false;
	public Text FoodString;
	public GameObject FoodIcon;
	public Text Message_String;
	public GameObject ButtonGroup_1;
	public GameObject ButtonGroup_2;
	public GameObject ButtonGroup_3;
	[NonSerialized]
	public static string MessageBoxString;
	[NonSerialized]
	public static string ButtonGroup;
	/// <summary>
	/// Button definitions read by Select_Message_Button: element 0 indexes the label text, element
	/// 2 names the colour.
	/// </summary>
	[NonSerialized]
	public static string[] Select_ButtonData_0;
	[NonSerialized]
	public static string[] Select_ButtonData_1;
	[NonSerialized]
	public static string[] Select_ButtonData_2;
	public GameObject ErrorMessageObject;
	public Text ErrorMessageText;
	[NonSerialized]
	public static GameObject Static_ErrorMessageObject;
	[NonSerialized]
	public static Text Static_ErrorMessageText;

	public Select_Message () {
	}

	public virtual void Awake () {
		// Stored before being hidden so other scripts can reach the error box without a scene
		// lookup.
		Static_ErrorMessageObject = ErrorMessageObject;
		Static_ErrorMessageObject.SetActive (false);
		Static_ErrorMessageText = ErrorMessageText;
	}

	public virtual void Start () {
		ButtonGroup_1.SetActive (false);
		ButtonGroup_2.SetActive (false);
		ButtonGroup_3.SetActive (false);
	}

	public virtual void Update () {
		if (FoodIcon_On == true) {
			Message_String.enabled = false;
			FoodString.enabled = true;
			// Font limit is 32 scaled by the ratio of Screen_H to Text_Size_Scrren, truncated by
			// the int cast; a ratio of 1.5 gives 48.
			FoodString.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			FoodString.text = MessageBoxString;
			FoodIcon.SetActive (true);
		} else {
			Message_String.enabled = true;
			Message_String.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			Message_String.text = MessageBoxString;
			FoodString.enabled = false;
			FoodIcon.SetActive (false);
		}

		Static_ErrorMessageText.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		// Any value other than "1", "2" or "3" leaves the groups as they are; Start hid all three.
		switch (ButtonGroup)
		{
			case "1":
				ButtonGroup_1.SetActive (true);
				ButtonGroup_2.SetActive (false);
				ButtonGroup_3.SetActive (false);
				break;
			case "2":
				ButtonGroup_1.SetActive (false);
				ButtonGroup_2.SetActive (true);
				ButtonGroup_3.SetActive (false);
				break;
			case "3":
				ButtonGroup_1.SetActive (false);
				ButtonGroup_2.SetActive (false);
				ButtonGroup_3.SetActive (true);
				break;
		}
	}

	public virtual void ErrorMessageClose () {
		StaticFunction.ButtonClickSound (StaticSoundData.Normal_Click);

		StaticSystemFunction.StaticFunction_UI_MessageBox = false;

		// Advancing NowSceneData with PlayEvent set lets the scene manager continue; the stage to
		// use was already set by the button that raised the error.
		Game_SceneManager.NowSceneData++;
		Game_SceneManager.PlayEvent = true;

		GameObject.Destroy (gameObject);
	}

	public virtual void Main () {
	}
}

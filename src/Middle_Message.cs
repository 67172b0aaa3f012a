/*
 * Shows a message box whose text, colour and size come from static fields set elsewhere. Update
 * reapplies all three every frame. CloseButton destroys the box and advances the scene script past
 * the message row.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
[Serializable]
public class Middle_Message : MonoBehaviour
{
[NonSerialized]
public static int Message_TextSize;
[NonSerialized]
public static string Message_String;
[NonSerialized]
public static string Message_Color;
public Text Message_Text;
private float TextColor_0;
private float TextColor_1;
private float TextColor_2;

public virtual  void Start() {
}

public virtual  void Update() {
// Colour names that match none of the cases keep the previous RGB values, which start at 0, 0, 0.
this.ChageTextColor(Message_Color);
Message_Text.color = new UnityEngine.Color(this.TextColor_0,this.TextColor_1,this.TextColor_2,1);
Message_Text.text = Message_String;
// The size scales with screen height; for example, 30 * (1080 / 720) gives 45.
Message_Text.resizeTextMaxSize = (int)(Message_TextSize * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
}

public virtual  void CloseButton() {
StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
UnityEngine.Object.Destroy(StaticData.Scene_Middle_Message);
// Advancing NowSceneData and setting PlayEvent resumes the script at the row after this message.
Game_SceneManager.NowSceneData += 1;
Game_SceneManager.PlayEvent = true;
StaticSystemFunction.StaticFunction_UI_MessageBox = false;
}

/// <summary>
/// Only the RGB fields are set here; Update always uses an alpha of 1.
/// </summary>
public virtual  void ChageTextColor(string ChageColor) {
string colorName = ChageColor;
if (colorName == "Black") {
this.TextColor_0 = 0;
this.TextColor_1 = 0;
this.TextColor_2 = 0;
}
else if (colorName == "Yellow") {
this.TextColor_0 = 1;
this.TextColor_1 = 0.94f;
this.TextColor_2 = 0.03f;
}
else if (colorName == "Purple") {
this.TextColor_0 = 1;
this.TextColor_1 = 0;
this.TextColor_2 = 0.89f;
}
else if (colorName == "Blue") {
this.TextColor_0 = 0.13f;
this.TextColor_1 = 0.5f;
this.TextColor_2 = 1;
}
else if (colorName == "Green") {
this.TextColor_0 = 0.28f;
this.TextColor_1 = 1;
this.TextColor_2 = 0.2f;
}
else if (colorName == "White") {
this.TextColor_0 = 1;
this.TextColor_1 = 1;
this.TextColor_2 = 1;
}
else if (colorName == "Red") {
this.TextColor_0 = 1;
this.TextColor_1 = 0;
this.TextColor_2 = 0;
}
else if (colorName == "Gold") {
this.TextColor_0 = 1;
this.TextColor_1 = 0.7f;
this.TextColor_2 = 0;
}
else if (colorName == "Pink") {
this.TextColor_0 = 1;
this.TextColor_1 = 0.7f;
this.TextColor_2 = 0.95f;
}
}
}

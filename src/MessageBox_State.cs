/*
 * Fills a status-help message box with a title, description and icon picked by number. A caller
 * sets the static State_Data_Num and then raises the static Data_Start; the next Update scales the
 * text cap to the screen, loads the matching strings from StaticData and sprite from Resources,
 * and clears the flag so each request runs once. MessageClose removes the box; ChageTextColor only
 * stores an RGB triple in fields.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
/// <summary>
/// The public UI references come from the Inspector; Update writes to Data_Name, Data_Text and
/// Data_Icon without null checks.
/// </summary>
[Serializable]
public class MessageBox_State : MonoBehaviour
{public Image Data_Icon;
public Image Data_Icon_BG;
public Image Data_Icon_Guide;
public Text Data_Name;
public Text Data_Text;
/// <summary>
/// Static, so every instance shares it; values 0 to 14 select a case, and others leave name, text
/// and icon unchanged.
/// </summary>
[NonSerialized]
public static int State_Data_Num;
/// <summary>
/// Static one-shot flag: set it after State_Data_Num, and the first instance whose Update sees it
/// true fills itself and clears it.
/// </summary>
[NonSerialized]
public static bool Data_Start;
private string Defense_Dummy;
private string[] StrongWeakMessage_EngDummy;
private float TextColor_0;
private float TextColor_1;
private float TextColor_2;
public virtual void Start()
{
}
/// <summary>
/// Polls every frame and does nothing until the flag is raised.
/// </summary>
public virtual void Update()
{
var dummy = true;
if (Data_Start == dummy)
{
// Caps best-fit size at 32 times the screen-height ratio; a ratio of 2 gives 64, and the int cast
// drops fractions.
Data_Name.resizeTextMaxSize = (int) (32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
Data_Text.resizeTextMaxSize = (int) (32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
switch (State_Data_Num)
{case 0:
Data_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[65], " ("), StaticData.MessageBoxStringArray[471]), ")");
Data_Text.text = StaticData.HelpMessageStringArray[98];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_0", typeof(Sprite));
break;
case 1:
Data_Name.text = StaticData.MessageBoxStringArray[66];
Data_Text.text = StaticData.HelpMessageStringArray[99];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_4", typeof(Sprite));
break;
case 2:
Data_Name.text = StaticData.MessageBoxStringArray[62];
Data_Text.text = StaticData.HelpMessageStringArray[100];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_2", typeof(Sprite));
break;
case 3:
Data_Name.text = StaticData.MessageBoxStringArray[67];
Data_Text.text = StaticData.HelpMessageStringArray[101];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_8", typeof(Sprite));
break;
case 4:
Data_Name.text = StaticData.MessageBoxStringArray[72];
Data_Text.text = StaticData.HelpMessageStringArray[102];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_3", typeof(Sprite));
break;
case 5:
Data_Name.text = StaticData.MessageBoxStringArray[69];
Data_Text.text = StaticData.HelpMessageStringArray[103];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_1", typeof(Sprite));
break;
case 6:
Data_Name.text = StaticData.MessageBoxStringArray[70];
Data_Text.text = StaticData.HelpMessageStringArray[104];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_5", typeof(Sprite));
break;
case 7:
Data_Name.text = StaticData.MessageBoxStringArray[68];
Data_Text.text = StaticData.HelpMessageStringArray[105];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_13", typeof(Sprite));
break;
case 8:
Data_Name.text = StaticData.MessageBoxStringArray[71];
Data_Text.text = StaticData.HelpMessageStringArray[106];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_9", typeof(Sprite));
break;
case 9:
Data_Name.text = StaticData.MessageBoxStringArray[289];
Data_Text.text = StaticData.HelpMessageStringArray[107];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_10", typeof(Sprite));
break;
case 10:
Data_Name.text = StaticData.MessageBoxStringArray[61];
Data_Text.text = StaticData.HelpMessageStringArray[108];
// Cases 10 and 13 take the icon from the skill folder instead of the inventory icons.
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B6_NewButton/Skill/MoveMark", typeof(Sprite));
break;
case 11:
Data_Name.text = StaticData.MessageBoxStringArray[63];
// From case 11 on, the description comes from MessageBoxStringArray, not HelpMessageStringArray.
Data_Text.text = StaticData.MessageBoxStringArray[341];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_11", typeof(Sprite));
break;
case 12:
Data_Name.text = StaticData.MessageBoxStringArray[64];
Data_Text.text = StaticData.MessageBoxStringArray[342];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_15", typeof(Sprite));
break;
case 13:
Data_Name.text = StaticData.MessageBoxStringArray[85];
Data_Text.text = StaticData.MessageBoxStringArray[343];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B6_NewButton/Skill/TP_Mark", typeof(Sprite));
break;
case 14:
Data_Name.text = StaticData.MessageBoxStringArray[446];
Data_Text.text = StaticData.MessageBoxStringArray[447];
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_State_Icon_22", typeof(Sprite));
break;
}
// Cleared after the switch, so an unmatched number still consumes the request.
Data_Start = false;
}
}
/// <summary>
/// Destroys the GameObject this component is on, removing the whole box.
/// </summary>
public virtual void MessageClose()
{Object.Destroy(gameObject);
}
/// <summary>
/// Stores a named color as RGB in 0 to 1, for example Gold as 1, 0.7, 0; unknown or differently
/// cased names keep the previous values.
/// </summary>
public virtual void ChageTextColor(string ChageColor)
{switch (ChageColor)
{case "Black":
TextColor_0 = 0f;
TextColor_1 = 0f;
TextColor_2 = 0f;
break;
case "Yellow":
TextColor_0 = 1f;
TextColor_1 = 0.94f;
TextColor_2 = 0.03f;
break;
case "Purple":
TextColor_0 = 1f;
TextColor_1 = 0f;
TextColor_2 = 0.89f;
break;
case "Blue":
TextColor_0 = 0.13f;
TextColor_1 = 0.5f;
TextColor_2 = 1f;
break;
case "Green":
TextColor_0 = 0.28f;
TextColor_1 = 1f;
TextColor_2 = 0.2f;
break;
case "White":
TextColor_0 = 1f;
TextColor_1 = 1f;
TextColor_2 = 1f;
break;
case "Red":
TextColor_0 = 1f;
TextColor_1 = 0f;
TextColor_2 = 0f;
break;
case "Gold":
TextColor_0 = 1f;
TextColor_1 = 0.7f;
TextColor_2 = 0f;
break;
case "Pink":
TextColor_0 = 1f;
TextColor_1 = 0.7f;
TextColor_2 = 0.95f;
break;
case "Gray":
TextColor_0 = 0.5f;
TextColor_1 = 0.5f;
TextColor_2 = 0.5f;
break;
}
}
public virtual void Main()
{}
public MessageBox_State()
{}
}

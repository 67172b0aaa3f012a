/*
 * Builds the touch-help message box for a defense type, evasion value, offense type or defense
 * matchup, chosen by the static string Discript_Name. A caller fills the static inputs
 * (Discript_Data, DefensType_Num, DefensType_Power) and then sets Data_Start; the next Update
 * reads them, fills the title, text, main icon, guide icon and background color, and clears the
 * flag. ChageTextColor writes the RGB fields that the branches then copy into Data_Icon_BG's
 * color, so within a branch it must run before that Color is built. MessageClose destroys the box.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
/// <summary>
/// Public UI references are set in the Inspector; the branches of Update write through them without
/// checks.
/// </summary>
[Serializable]
public class MessageBox_Touch : MonoBehaviour
{public Image Data_Icon;
public Image Data_Icon_BG;
public Image Data_Icon_Guide;
public Text Data_Name;
public Text Data_Text;
/// <summary>
/// Selects the Update branch: "DefensType", "Evasion", "OffenseType" or "DefenseType", matched
/// case-sensitively; any other value changes nothing but still clears Data_Start.
/// </summary>
[NonSerialized]
public static string Discript_Name;
/// <summary>
/// Payload for the branch: a number shown as a percentage for Evasion, or two parts joined by an
/// underscore for OffenseType and DefenseType, such as "Normal_3" or "2_0".
/// </summary>
[NonSerialized]
public static string Discript_Data;
/// <summary>
/// Used only by the DefensType branch; 0 to 5 pick the description string, and any value is
/// appended to the icon path.
/// </summary>
[NonSerialized]
public static int DefensType_Num;
/// <summary>
/// String "0" to "3" choosing the DefensType background color, suffix text and guide icon; other
/// values skip all three.
/// </summary>
[NonSerialized]
public static string DefensType_Power;
private string DefensType_Discript_Dummy;
private string[] Data_Dummy;
/// <summary>
/// Static one-shot flag shared by all instances; set the inputs first, then this, and the first
/// Update to see it consumes the request.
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
public virtual void Update()
{
var dummy = true;
if (Data_Start == dummy)
{
// Caps best-fit text at 40 times the screen-height ratio; a ratio of 2 gives 80, and the int cast
// drops fractions.
Data_Name.resizeTextMaxSize = (int) (40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
Data_Text.resizeTextMaxSize = (int) (40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
switch (Discript_Name)
{case "DefensType":
switch (DefensType_Num)
{case 0:
DefensType_Discript_Dummy = StaticData.MessageBoxStringArray[164];
break;
case 1:
DefensType_Discript_Dummy = StaticData.MessageBoxStringArray[166];
break;
case 2:
DefensType_Discript_Dummy = StaticData.MessageBoxStringArray[167];
break;
case 3:
DefensType_Discript_Dummy = StaticData.MessageBoxStringArray[168];
break;
case 4:
DefensType_Discript_Dummy = StaticData.MessageBoxStringArray[169];
break;
case 5:
DefensType_Discript_Dummy = StaticData.MessageBoxStringArray[170];
break;
}
// Each power case sets a color name, copies the resulting RGB into the background at full alpha,
// then appends its own suffix string after " : " to the description.
switch (DefensType_Power)
{case "0":
ChageTextColor("Red");
Data_Icon_BG.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(DefensType_Discript_Dummy, " : "), StaticData.MessageBoxStringArray[386]);
Data_Icon_Guide.sprite = (Sprite) Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_31", typeof(Sprite));
break;
case "1":
ChageTextColor("Gray");
Data_Icon_BG.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(DefensType_Discript_Dummy, " : "), StaticData.MessageBoxStringArray[387]);
Data_Icon_Guide.sprite = (Sprite) Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_32", typeof(Sprite));
break;
case "2":
ChageTextColor("Blue");
Data_Icon_BG.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(DefensType_Discript_Dummy, " : "), StaticData.MessageBoxStringArray[388]);
Data_Icon_Guide.sprite = (Sprite) Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_30", typeof(Sprite));
break;
case "3":
ChageTextColor("Gold");
Data_Icon_BG.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(DefensType_Discript_Dummy, " : "), StaticData.MessageBoxStringArray[389]);
Data_Icon_Guide.sprite = (Sprite) Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_29", typeof(Sprite));
break;
}
Data_Name.text = StaticData.MessageBoxStringArray[74];
// Path built from the number, so DefensType_Num 4 loads
// Texture/B6_NewButton/Skill/AttackTypeIcon_4.
Data_Icon.sprite = (Sprite) Resources.Load(RuntimeServices.op_Addition("Texture/B6_NewButton/Skill/AttackTypeIcon_", DefensType_Num.ToString()), typeof(Sprite));
break;
// Shows Discript_Data as a percent followed by a space and a fixed string; with "25" the text
// begins "25% ".
case "Evasion":Data_Icon.sprite = (Sprite) Resources.Load("Texture/B6_NewButton/Skill/Evasion_Mark", typeof(Sprite));
Data_Icon_Guide.sprite = (Sprite) Resources.Load("Texture/B6_NewButton/Icon_Guide_0", typeof(Sprite));
Data_Name.text = StaticData.MessageBoxStringArray[71];
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Discript_Data, "%"), " "), StaticData.MessageBoxStringArray[350]);
break;
case "OffenseType":Data_Icon_Guide.sprite = (Sprite) Resources.Load("Texture/B6_NewButton/Icon_Guide_1", typeof(Sprite));
// Splits "Kind_Index"; "Normal_3" gives Normal and 3. Data without an underscore leaves one
// element, and reading element 1 then throws IndexOutOfRangeException.
Data_Dummy = Discript_Data.Split(new []{ '_' });
// Only the exact kind "Normal" gets black and a single-string text; every other kind gets red and
// a two-part text.
if (Data_Dummy[0] == "Normal")
{
ChageTextColor("Black");
Defense_Dummy = StaticData.MessageBoxStringArray[275];
}
else
{
ChageTextColor("Red");
Defense_Dummy = RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[76], " "), StaticData.MessageBoxStringArray[211]);
}
// int.Parse throws FormatException on a non-numeric index; a negative one such as -1 falls back to
// the None icon.
if (int.Parse(Data_Dummy[1]) >= 0)
{
Data_Icon.sprite = (Sprite) Resources.Load(RuntimeServices.op_Addition("Texture/B6_NewButton/Skill/AttackTypeIcon_", Data_Dummy[1]), typeof(Sprite));
}
else
{
Data_Icon.sprite = (Sprite) Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_None", typeof(Sprite));
}
Data_Icon_BG.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
// Title by index; 6 and any value other than -1 to 5 and 7 leave the title from an earlier fill.
switch (Data_Dummy[1])
{
case "-1":Data_Name.text = StaticData.MessageBoxStringArray[201];
break;
case "0":Data_Name.text = StaticData.MessageBoxStringArray[164];
break;
case "1":Data_Name.text = StaticData.MessageBoxStringArray[166];
break;
case "2":Data_Name.text = StaticData.MessageBoxStringArray[167];
break;
case "3":Data_Name.text = StaticData.MessageBoxStringArray[168];
break;
case "4":Data_Name.text = StaticData.MessageBoxStringArray[169];
break;
case "5":Data_Name.text = StaticData.MessageBoxStringArray[170];
break;
case "7":Data_Name.text = StaticData.MessageBoxStringArray[474];
break;
}
Data_Text.text = Defense_Dummy;
break;
// Expects "TypeIndex_Strength", for example "2_0": icon AttackTypeIcon_2, the type's string plus
// another in parentheses as title, and the strength's message in red.
case "DefenseType":Data_Icon_Guide.sprite = (Sprite) Resources.Load("Texture/B6_NewButton/Icon_Guide_2", typeof(Sprite));
// Default title, kept when the type index is outside 0 to 5.
Data_Name.text = StaticData.MessageBoxStringArray[211];
Data_Dummy = Discript_Data.Split(new []{ '_' });
Data_Icon.sprite = (Sprite) Resources.Load(RuntimeServices.op_Addition("Texture/B6_NewButton/Skill/AttackTypeIcon_", Data_Dummy[0]), typeof(Sprite));
switch (Data_Dummy[0])
{case "0":
Defense_Dummy = StaticData.MessageBoxStringArray[164];
Data_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Defense_Dummy, " ("), StaticData.MessageBoxStringArray[74]), ")");
break;
case "1":
Defense_Dummy = StaticData.MessageBoxStringArray[166];
Data_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Defense_Dummy, " ("), StaticData.MessageBoxStringArray[74]), ")");
break;
case "2":
Defense_Dummy = StaticData.MessageBoxStringArray[167];
Data_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Defense_Dummy, " ("), StaticData.MessageBoxStringArray[74]), ")");
break;
case "3":
Defense_Dummy = StaticData.MessageBoxStringArray[168];
Data_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Defense_Dummy, " ("), StaticData.MessageBoxStringArray[74]), ")");
break;
case "4":Defense_Dummy = StaticData.MessageBoxStringArray[169];
Data_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Defense_Dummy, " ("), StaticData.MessageBoxStringArray[74]), ")");
break;
case "5":Defense_Dummy = StaticData.MessageBoxStringArray[170];
Data_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Defense_Dummy, " ("), StaticData.MessageBoxStringArray[74]), ")");
break;
}
// Strengths 0 to 3 pick a message and the colors Red, Gray, Blue and Yellow; any other value keeps
// the previous text and RGB.
switch (Data_Dummy[1])
{
case "0":
// English places the quoted type name inside the message; other languages put it before the
// message, followed by a space.
if (StaticData.Language[StaticDataSheet.LanguageInt] == "Eng")
{
// Splitting on '(' drops that character and keeps the parts before and after it; the string must
// contain '(' or element 1 throws, and only the first two parts are used.
StrongWeakMessage_EngDummy = StaticData.MessageBoxStringArray[195].Split(new []{ '(' });
// Char 34 is the double quote: parts A and B with type X give A"X"B.
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StrongWeakMessage_EngDummy[0], Convert.ToChar(34)), Defense_Dummy), Convert.ToChar(34)), StrongWeakMessage_EngDummy[1]);
}
else
{
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Convert.ToChar(34), Defense_Dummy), Convert.ToChar(34)), " "), StaticData.MessageBoxStringArray[195]);
}
ChageTextColor("Red");
break;
case "1":
if (StaticData.Language[StaticDataSheet.LanguageInt] == "Eng")
{
StrongWeakMessage_EngDummy = StaticData.MessageBoxStringArray[193].Split(new []{ '(' });
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StrongWeakMessage_EngDummy[0], Convert.ToChar(34)), Defense_Dummy), Convert.ToChar(34)), StrongWeakMessage_EngDummy[1]);
}
else
{
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Convert.ToChar(34), Defense_Dummy), Convert.ToChar(34)), " "), StaticData.MessageBoxStringArray[193]);
}
ChageTextColor("Gray");
break;
case "2":
if (StaticData.Language[StaticDataSheet.LanguageInt] == "Eng")
{
StrongWeakMessage_EngDummy = StaticData.MessageBoxStringArray[194].Split(new []{ '(' });
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StrongWeakMessage_EngDummy[0], Convert.ToChar(34)), Defense_Dummy), Convert.ToChar(34)), StrongWeakMessage_EngDummy[1]);
}
else
{
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Convert.ToChar(34), Defense_Dummy), Convert.ToChar(34)), " "), StaticData.MessageBoxStringArray[194]);
}
ChageTextColor("Blue");
break;
case "3":
if (StaticData.Language[StaticDataSheet.LanguageInt] == "Eng")
{
StrongWeakMessage_EngDummy = StaticData.MessageBoxStringArray[196].Split(new []{ '(' });
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StrongWeakMessage_EngDummy[0], Convert.ToChar(34)), Defense_Dummy), Convert.ToChar(34)), StrongWeakMessage_EngDummy[1]);
}
else
{
Data_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Convert.ToChar(34), Defense_Dummy), Convert.ToChar(34)), " "), StaticData.MessageBoxStringArray[196]);
}
ChageTextColor("Yellow");
break;
}
// Set after the strength switch so the background shows the strength color, not a leftover from an
// earlier call.
Data_Icon_BG.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1f);
break;
}
// Cleared for any Discript_Name, matched or not.
Data_Start = false;
}
}
/// <summary>
/// Destroys this component's GameObject, closing the box.
/// </summary>
public virtual void MessageClose()
{Object.Destroy(gameObject);
}
/// <summary>
/// Name-to-RGB table filled into the three fields, for example Blue gives 0.13, 0.5, 1; unknown or
/// differently cased names change nothing.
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
public MessageBox_Touch()
{}
}

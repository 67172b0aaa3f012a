/*
 * Drives a Unity build-up panel in which the player picks one of several option buttons, pays gold
 * and watches an animated sequence apply the chosen code to an item slot. BuilUp_SelectButton
 * records the choice and checks gold. PlayBuildUp_Button deducts the cost shown on the button,
 * fills the result cover and sets Go_BuildUp to "Start". Update then steps that string state
 * machine one state per frame, redraws the buttons when BuildUp_Button_Draw is set, and animates
 * the hint icon and the select covers. Most coordination goes through public static string fields
 * that other scripts also read and write, and Start must run before Update because Update indexes
 * the static cover array it fills.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[Serializable]

public class Build_Up_UI_Script : MonoBehaviour
{

	/**
	* BUTTON DATAS
	*/
public GameObject Shop_Go_Button;
public GameObject Shop_Close;
/// <summary>
/// Scratch copy of an option's data code with every P, A and U removed; it is used to tell
/// "P"-prefixed codes from all others.
/// </summary>
private string Buff_Dummy;
[NonSerialized]
public static bool BuildUp_Button_Draw;
/// <summary>
/// Cost string for the button being drawn; it becomes that button's cost text, which
/// BuilUp_SelectButton and PlayBuildUp_Button later parse back as the price.
/// </summary>
private string Build_Cost;
/// <summary>
/// Reused by several purchase states: Cover_Ani and Cal store an absolute Time.time deadline here,
/// while Loading and Animation store a 0..1 fill fraction.
/// </summary>
private float Bar_Timmer;
/// <summary>
/// Data code chosen at purchase; the Cal state copies it into item slot 4 and then clears it.
/// </summary>
private string BuildUp_Final_Data;
[NonSerialized]
public static int BuildUp_Select_Num;
[NonSerialized]
public static string Select_Cover_Action;
private int Cover_i;
public GameObject[] BuildUp_Select_Button;
public GameObject[] BuildUp_Select_Cover;
[NonSerialized]
public static GameObject[] Static_BuildUp_Select_Cover;
[NonSerialized]
public static float Open_Timmer;

public Text Contents_Text;
[NonSerialized]
public static string Contents_Text_String;
public GameObject Contents_Ani;
/// <summary>
/// Time.time at which the hint icon next flips frame; at its start value of 0 the first Update
/// flips immediately.
/// </summary>
private float NextTime;
/// <summary>
/// "0" or "1", appended to the sprite path to alternate between two animation frames.
/// </summary>
private string Contents_Ani_frame;
[NonSerialized]
public static string Contents_Ani_String;
public string Buff_String_Data;
/// <summary>
/// Colour name passed to ChageTextColor on every frame for the contents text.
/// </summary>
private string Contents_Text_Color;

public GameObject NotGold;

public Button PlayBuildUp;
public GameObject BuildUp_Bar;
[NonSerialized]
public static GameObject Static_BuildUp_Bar;
[NonSerialized]
public static string PlayBuildUp_Now;
[NonSerialized]
public static string Go_BuildUp;
/// <summary>
/// Numeric part of BuildUp_Final_Data after its letters are removed.
/// </summary>
private string BuildUp_Final_Data_Dummy;

public Image Cover_Icon;
public Text Cover_Contents;
public Text Cover_Buff_Name;
public Image Cover_IconClose;
public Image Cover_Close;
public Button Ok_Button;
/// <summary>
/// RGB output of ChageTextColor. These fields are shared, so each colour use has to call
/// ChageTextColor just before reading them.
/// </summary>
private float TextColor_0;
private float TextColor_1;
private float TextColor_2;

	// Use this for initialization
	public virtual void Start ()
	{
		// The static state outlives this component, so it is reset here to keep a purchase
		// sequence from resuming on a fresh panel.
		Go_BuildUp = null;
		// Update addresses covers 0 to 3 directly, so at least four covers must be assigned in the
		// inspector.
		Static_BuildUp_Select_Cover = new GameObject[BuildUp_Select_Cover.Length];
		Cover_i = 0;
		while(Cover_i < BuildUp_Select_Cover.Length)
		{
			Static_BuildUp_Select_Cover[Cover_i] = BuildUp_Select_Cover[Cover_i];
			Cover_i++;
		}

		Cover_i = 0;
		while(Cover_i < BuildUp_Select_Button.Length)
		{
			// Child 3 of each option button holds its cost text. Its maximum font size scales with
			// screen height; for example, a Screen_H twice Text_Size_Scrren gives 32 * 2 = 64.
			BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().resizeTextMaxSize = ((int)((32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren))));
			Cover_i++;
		}
		Static_BuildUp_Bar = BuildUp_Bar;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{

		// Recomputed on every frame, so text sizes follow changes in screen height.
		Contents_Text.resizeTextMaxSize = ((int)((28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren))));
		Cover_Buff_Name.resizeTextMaxSize = ((int)((32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren))));
		Cover_Contents.resizeTextMaxSize = ((int)((28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren))));

		// Shows either the shop button or the close button, depending on a flag owned by the shop
		// UI.
		if(Shop_UI_Script.Buildup_Go_On == true){
			Shop_Go_Button.SetActive(true);
			Shop_Close.SetActive(false);
		}
		else {
			Shop_Go_Button.SetActive(false);
			Shop_Close.SetActive(true);
		}

		// The switch below runs only on frames when the 0.2-second timer expires, so a new
		// Contents_Ani_String takes effect within 0.2 s.
		if(!(NextTime >= Time.time))
		{
			if(Contents_Ani_frame ==  "1")
			{
				Contents_Ani_frame = "0";
				NextTime = Time.time + 0.2f;
			}
			else
			{
				Contents_Ani_frame = "1";
				NextTime = Time.time + 0.2f;
			}

			// Each case loads the sprite for the current frame and, except for "Select" and
			// "Select_Ok", also sets the message and colour and hides NotGold.
			switch (Contents_Ani_String)
			{
				case "Loading":
				Contents_Ani.GetComponent<Image>().sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B9_BuildUp/Build_Up_BG_IngAni_", Contents_Ani_frame), typeof(Sprite)) as Sprite;
				Contents_Text_String = StaticData.MessageBoxStringArray[291];
				Contents_Text_Color = "White";
				NotGold.SetActive(false);
				break;
				case "OK":
				Contents_Ani.GetComponent<Image>().sprite = Resources.Load("Texture/B9_BuildUp/Build_Up_OK", typeof(Sprite)) as Sprite;
				Contents_Text_String = StaticData.MessageBoxStringArray[292];
				Contents_Text_Color = "White";
				NotGold.SetActive(false);
				break;
				case "Left":
				Contents_Ani.GetComponent<Image>().sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B9_BuildUp/Build_Up_L_Arraw_", Contents_Ani_frame), typeof(Sprite)) as Sprite;
				// On difficulty 2 a second line in parentheses is appended to the message.
				if(StaticDataSheet.Difficult_Num == (2))Contents_Text_String = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[412], "\n"), "("), StaticData.MessageBoxStringArray[459]), ")");
				else Contents_Text_String = StaticData.MessageBoxStringArray[412];
				Contents_Text_Color = "White";
				NotGold.SetActive(false);
				break;
				case "Down":
				Contents_Ani.GetComponent<Image>().sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B9_BuildUp/Build_Up_D_Arraw_", Contents_Ani_frame), typeof(Sprite)) as Sprite;
				Contents_Text_String = StaticData.MessageBoxStringArray[269];
				Contents_Text_Color = "White";
				NotGold.SetActive(false);
				break;
				case "Down+Change":
				Contents_Ani.GetComponent<Image>().sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B9_BuildUp/Build_Up_D_Arraw_", Contents_Ani_frame), typeof(Sprite)) as Sprite;
				Contents_Text_String = RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[269], "\n\n"), StaticData.MessageBoxStringArray[429]);
				Contents_Text_Color = "White";
				NotGold.SetActive(false);
				break;
				// "Select" and "Select_Ok" leave the text and colour written by
				// BuilUp_SelectButton alone; only "Select" (not enough gold) shows NotGold.
				case "Select":
				Contents_Ani.GetComponent<Image>().sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B9_BuildUp/Build_Up_D_Arraw_", Contents_Ani_frame), typeof(Sprite)) as Sprite;
				NotGold.SetActive(true);
				break;
				case "Select_Ok":
				Contents_Ani.GetComponent<Image>().sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B9_BuildUp/Build_Up_L_Arraw_", Contents_Ani_frame), typeof(Sprite)) as Sprite;
				NotGold.SetActive(false);
				break;
				default:
				break;
			}
		}
		
		// Applied outside the timed switch, so text written by other methods appears on the very
		// next frame.
		Contents_Text.text = Contents_Text_String;
		ChageTextColor(Contents_Text_Color);
		Contents_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);

		// Purchase sequence, one state per frame: Start, Cover_Ani, Bar, Loading, Cal, Animation,
		// End, then back to null.
		switch (Go_BuildUp)
		{
			// Shows the inventory cover and waits one second before the bar starts.
			case "Start":
			Inventory_UI.Static_BuildUp_IngCover.SetActive(true);
			Bar_Timmer = Time.time + 1;
			Go_BuildUp = "Cover_Ani";
			break;
			case "Cover_Ani":
			if(Bar_Timmer <= Time.time) Go_BuildUp = "Bar";
			break;
			case "Bar":
			Go_BuildUp = "Loading";
			StaticFunction.ButtonClickSound(91);
			// Bar_Timmer switches here from a deadline to a fill fraction starting at 0.
			Bar_Timmer = 0;
			break;
			case "Loading":
			// At 0.25 per second the bar takes about 4 seconds to fill; clamping keeps the fill
			// amount at or below 1.
			Bar_Timmer += 0.25f * Time.deltaTime;
			
			Bar_Timmer = Mathf.Clamp01(Bar_Timmer);
			BuildUp_Bar.GetComponent<Image>().fillAmount = Bar_Timmer;
			Contents_Ani_String = "Loading";
			if(Bar_Timmer >= 1)
			{
				// When the bar is full, shows the "OK" hint and waits another 0.7 s, with
				// Bar_Timmer used as a deadline again.
				Contents_Ani_String = "OK";
				Go_BuildUp = "Cal";
				Bar_Timmer = Time.time + 0.7f;
			}
			break;
			case "Cal":
			if(Bar_Timmer < Time.time)
			{
				// The chosen code is written into item slot 4 only here, after the bar and the
				// wait have finished.
				Build_Up_Slot.BuildUp_Item_Slot[4] = BuildUp_Final_Data;
				BuildUp_Final_Data = null;
				Go_BuildUp = "Animation";
				// Starts the reveal: both close images drain from 1 at 4 per second, which takes
				// about 0.25 s.
				Bar_Timmer = 1;
				StaticFunction.ButtonClickSound(28);
			}
			break;
			case "Animation":
			Bar_Timmer -= 4 * Time.deltaTime;
			Bar_Timmer = Mathf.Clamp01(Bar_Timmer);
			Cover_IconClose.fillAmount = Mathf.Clamp01(Bar_Timmer);
			Cover_Close.fillAmount = Mathf.Clamp01(Bar_Timmer);
			if(Bar_Timmer <= 0) Go_BuildUp = "End";
			break;
			case "End":
			// Only for the "State_Inven" target is the hero data updated. The hero row is
			// BuildUp_Item_Inventory_Slot_Num and the column is parsed from slot 0. The stored
			// value is slot 2, "_", slot 4; for example, "7" and "U12" give "7_U12". It is
			// recalculated, then mirrored into HeroArrayData under the id held in column 0 of the
			// hero row.
			if(Build_Up_Slot.BuildUp_Target == "State_Inven")
			{
				GameManager.StageHeroArray[Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num, int.Parse(Build_Up_Slot.BuildUp_Item_Slot[0])] = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Build_Up_Slot.BuildUp_Item_Slot[2], "_"), Build_Up_Slot.BuildUp_Item_Slot[4]);
				GameManager.HeroCalculation(Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num, true, true, null);
CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num, 0]), int.Parse(Build_Up_Slot.BuildUp_Item_Slot[0])] = GameManager.StageHeroArray[Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num, int.Parse(Build_Up_Slot.BuildUp_Item_Slot[0])];

			}

			// Re-enables the OK button that PlayBuildUp_Button disabled, and ends the sequence.
			Ok_Button.interactable = true;
			Go_BuildUp = null;
			break;
			default:
			break;
		}


		// The literal string "null" marks an empty item slot: the bar empties and all four covers
		// close and block clicks.
		if(Build_Up_Slot.BuildUp_Item_Slot[0] ==  "null")
		{
			Static_BuildUp_Bar.GetComponent<Image>().fillAmount = 0;
			Static_BuildUp_Select_Cover[0].GetComponent<Image>().fillAmount = 1;
			Static_BuildUp_Select_Cover[1].GetComponent<Image>().fillAmount = 1;
			Static_BuildUp_Select_Cover[2].GetComponent<Image>().fillAmount = 1;
			Static_BuildUp_Select_Cover[3].GetComponent<Image>().fillAmount = 1;
			Static_BuildUp_Select_Cover[0].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[1].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[2].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[3].GetComponent<Image>().raycastTarget = true;
		}

		// The play button is enabled only when an item is present, an option is selected and the
		// gold check did not return "false".
		if(Build_Up_Slot.BuildUp_Item_Slot[0] ==  "null" || BuildUp_Select_Num < 0 || PlayBuildUp_Now == "false") PlayBuildUp.interactable = false;
		else PlayBuildUp.interactable = true;

		if(BuildUp_Button_Draw == true)
		{
			Cover_i = 0;
			while(Cover_i < BuildUp_Select_Button.Length)
			{
				// Child 1 shows the lit sprite only for the selected button, and only when it is
				// affordable.
				if(BuildUp_Select_Num == Cover_i && PlayBuildUp_Now == "true") BuildUp_Select_Button[Cover_i].transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load("Texture/B9_BuildUp/BuildUp_Purple", typeof(Sprite)) as Sprite;
				else BuildUp_Select_Button[Cover_i].transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load("Texture/B9_BuildUp/BuildUp_Purple_Off", typeof(Sprite)) as Sprite;
				// Null buff entries skip all drawing below, because the whole else-if chain
				// belongs to this unbraced if.
				if(Build_Up_Slot.BuildUp_Buff[Cover_i] != null)
				if(Build_Up_Slot.BuildUp_Buff[Cover_i] == "Random" && !Build_Up_Slot.Open_BuidUp_Hide){
					BuildUp_Select_Button[Cover_i].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("Texture/B9_BuildUp/BuildUp_RandomIcon", typeof(Sprite)) as Sprite;
					Build_Cost = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3];
					BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().text = Build_Cost;
					// The cost shows red when the hero cannot pay and yellow when they can.
					if(StaticData.HeroGold < int.Parse(Build_Cost)) ChageTextColor("Red");
					else ChageTextColor("Yellow");
					BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				}
				else if(Build_Up_Slot.BuildUp_Buff[Cover_i] == "W_Random" && !Build_Up_Slot.Open_BuidUp_Hide)
				{
					BuildUp_Select_Button[Cover_i].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("Texture/B9_BuildUp/BuildUp_W_RandomIcon", typeof(Sprite)) as Sprite;
					Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 200)).ToString();
					BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().text = Build_Cost;
					if(StaticData.HeroGold < int.Parse(Build_Cost)) ChageTextColor("Red");
					else ChageTextColor("Yellow");
					BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				}
				else if(Build_Up_Slot.BuildUp_Buff[Cover_i] == "A_Random" && !Build_Up_Slot.Open_BuidUp_Hide)
				{
					BuildUp_Select_Button[Cover_i].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("Texture/B9_BuildUp/BuildUp_A_RandomIcon", typeof(Sprite)) as Sprite;
					Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 300)).ToString();
					BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().text = Build_Cost;
					if(StaticData.HeroGold < int.Parse(Build_Cost)) ChageTextColor("Red");
					else ChageTextColor("Yellow");
					BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				}
				else if(Build_Up_Slot.BuildUp_Buff[Cover_i] == "AllRandom" && !Build_Up_Slot.Open_BuidUp_Hide)
				{
					BuildUp_Select_Button[Cover_i].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("Texture/B9_BuildUp/BuildUp_AllRandomIcon", typeof(Sprite)) as Sprite;
					Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 100)).ToString();
					BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().text = Build_Cost;

					if(StaticData.HeroGold < int.Parse(Build_Cost)) ChageTextColor("Red");
					else ChageTextColor("Yellow");
					BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				}
				else
				{
					// Reached for non-random buffs, and for random ones while Open_BuidUp_Hide is
					// set: the icon comes from the original data code in column 2 of its BuildUp
					// row.
					Buff_Dummy = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Origin_Data[Cover_i]), 2];
					Buff_Dummy = Buff_Dummy.Replace("P", string.Empty);
					Buff_Dummy = Buff_Dummy.Replace("A", string.Empty);
					Buff_Dummy = Buff_Dummy.Replace("U", string.Empty);
					// After P, A and U are removed, rebuilding "P" + rest matches only codes
					// written as P plus the rest: "P12" becomes "12", and "P12" matches, so the
					// icon comes from EquipConditionData. "U12" also becomes "12", but "P12"
					// differs from "U12", so ConditionData is used.
					if(RuntimeServices.op_Addition("P", Buff_Dummy) == InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Origin_Data[Cover_i]), 2])
					{
						BuildUp_Select_Button[Cover_i].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", ConditionDataSheet.EquipConditionData[int.Parse(Buff_Dummy), 0]), typeof(Sprite)) as Sprite;
						// A non-random cost is column 3 of the original row; random kinds reaching
						// here use the same surcharges as above.
						if(Build_Up_Slot.BuildUp_Buff[Cover_i].Contains("Random") == false)Build_Cost = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Origin_Data[Cover_i]), 3];
						else
						{
							switch (Build_Up_Slot.BuildUp_Buff[Cover_i])
							{
								case "Random":
								Build_Cost = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3];
								break;
								case "AllRandom":
								Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 100)).ToString();
								break;
								case "W_Random":
								Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 200)).ToString();
								break;
								case "A_Random":
								Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 300)).ToString();
								break;
								default:
								break;
							}
						}
						BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().text = Build_Cost;

						if(StaticData.HeroGold < int.Parse(Build_Cost)) ChageTextColor("Red");
						else ChageTextColor("Yellow");
						BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
					}
					else
					{
						// Non-P codes take their icon name from ConditionData column 0 instead of
						// EquipConditionData.
						BuildUp_Select_Button[Cover_i].transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy), 0]), typeof(Sprite)) as Sprite;
						if(Build_Up_Slot.BuildUp_Buff[Cover_i].Contains("Random") == false)Build_Cost = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Origin_Data[Cover_i]), 3];
						else
						{
							switch (Build_Up_Slot.BuildUp_Buff[Cover_i])
							{
								case "Random":
								Build_Cost = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3];
								break;
								case "AllRandom":
								Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 100)).ToString();
								break;
								case "W_Random":
								Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 200)).ToString();
								break;
								case "A_Random":
								Build_Cost = ((int.Parse(InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff_Random[0]), 3]) + 300)).ToString();
								break;
								default:
								break;
							}
						}
						BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().text = Build_Cost;

						if(StaticData.HeroGold < int.Parse(Build_Cost)) ChageTextColor("Red");
						else ChageTextColor("Yellow");
						BuildUp_Select_Button[Cover_i].transform.GetChild(3).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
					}
				}
				Cover_i++;
			}
			// Cleared so the redraw happens once per request, except while "Open" keeps setting
			// it.
			BuildUp_Button_Draw = false;
		}
		switch (Select_Cover_Action)
		{
			case "Open":
			// Opening drains the covers at 2 per second (about 0.5 s from full). At 0 they stop
			// blocking clicks and the action ends.
			BuildUp_Button_Draw = true;
			Open_Timmer -= 2 * Time.deltaTime;
			Open_Timmer = Mathf.Clamp01(Open_Timmer);
			Static_BuildUp_Select_Cover[0].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[1].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[2].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[3].GetComponent<Image>().fillAmount = Open_Timmer;
			if(Open_Timmer <= 0)
			{
				Static_BuildUp_Select_Cover[0].GetComponent<Image>().raycastTarget = false;
				Static_BuildUp_Select_Cover[1].GetComponent<Image>().raycastTarget = false;
				Static_BuildUp_Select_Cover[2].GetComponent<Image>().raycastTarget = false;
				Static_BuildUp_Select_Cover[3].GetComponent<Image>().raycastTarget = false;
				Open_Timmer = 0;
				Select_Cover_Action = null;
			}
			break;
			// Covers block clicks and refill at 4 per second (about 0.25 s), then hand over to
			// "Open", so the buttons close and reopen with a redraw.
			case "ReOpen":
			Static_BuildUp_Select_Cover[0].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[1].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[2].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[3].GetComponent<Image>().raycastTarget = true;
			Open_Timmer += 4 * Time.deltaTime;
			Open_Timmer = Mathf.Clamp01(Open_Timmer);
			Static_BuildUp_Select_Cover[0].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[1].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[2].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[3].GetComponent<Image>().fillAmount = Open_Timmer;
			if(Open_Timmer >= 1) Select_Cover_Action = "Open";
			break;
			// Covers block clicks and fill at 3 per second (about 0.33 s). The string "null"
			// matches no case, so the animation stops.
			case "Close":
			Static_BuildUp_Select_Cover[0].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[1].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[2].GetComponent<Image>().raycastTarget = true;
			Static_BuildUp_Select_Cover[3].GetComponent<Image>().raycastTarget = true;
			Open_Timmer += 3 * Time.deltaTime;
			Open_Timmer = Mathf.Clamp01(Open_Timmer);
			Static_BuildUp_Select_Cover[0].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[1].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[2].GetComponent<Image>().fillAmount = Open_Timmer;
			Static_BuildUp_Select_Cover[3].GetComponent<Image>().fillAmount = Open_Timmer;
			if(Open_Timmer >= 1) Select_Cover_Action = "null";
			break;

			default:
			break;
		}
	}

/// <summary>
/// Called with an option index. It stores the selection, builds the description text, checks gold
/// against the cost text already on that button, and requests a redraw so the highlight follows the
/// selection.
/// </summary>
public virtual void BuilUp_SelectButton(int Select_Num)
{
	StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
	BuildUp_Select_Num = Select_Num;
	Contents_Ani_String = "Select";
	// While the hide flag is off, random kinds show a fixed message per kind instead of a buff
	// description.
	if(Build_Up_Slot.BuildUp_Buff[BuildUp_Select_Num].Contains("Random") && !Build_Up_Slot.Open_BuidUp_Hide){
		switch (Build_Up_Slot.BuildUp_Buff[BuildUp_Select_Num])
		{
			case "Random":
			Contents_Text_String = StaticData.MessageBoxStringArray[430];
			break;
			case "W_Random":
			Contents_Text_String = StaticData.MessageBoxStringArray[431];
			break;
			case "A_Random":
			Contents_Text_String = StaticData.MessageBoxStringArray[432];
			break;
			case "AllRandom":
			Contents_Text_String = StaticData.MessageBoxStringArray[433];
			break;
			default:
			break;
		}
	}
	else{
		// A non-random buff entry is itself parsed as the BuildUp row; for a random entry the
		// original data row is used instead.
		if(Build_Up_Slot.BuildUp_Buff[BuildUp_Select_Num].Contains("Random") == false) Buff_String_Data = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Buff[BuildUp_Select_Num]), 2];
		else {
			Buff_String_Data = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Origin_Data[BuildUp_Select_Num]), 2];
			print(Build_Up_Slot.BuildUp_Origin_Data[BuildUp_Select_Num]);
		}
		// The letter in the code chooses the lookup. U, A and B read ConditionData column 2; P
		// reads EquipConditionData column 1. The tag message differs per letter. The index found
		// gives the name, and index + 1 gives the description with its newlines turned into
		// spaces. U is tested first, then A, P and B.
		if(Buff_String_Data.Contains("U"))
		{
			Buff_String_Data = Buff_String_Data.Replace("U", string.Empty);
			Contents_Text_String = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_String_Data), 2])], " ["), StaticData.MessageBoxStringArray[205].Replace(" BUFF", null)), "]"), "\n"), StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_String_Data), 2]) + 1].Replace("\n", " "));
		}
		else if(Buff_String_Data.Contains("A"))
		{
			Buff_String_Data = Buff_String_Data.Replace("A", string.Empty);
			Contents_Text_String = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_String_Data), 2])], " ["), StaticData.MessageBoxStringArray[271].Replace(" BUFF", null)), "]"), "\n"), StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_String_Data), 2]) + 1].Replace("\n", " "));
		}
		else if(Buff_String_Data.Contains("P"))
		{
			Buff_String_Data = Buff_String_Data.Replace("P", string.Empty);
			Contents_Text_String = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(Buff_String_Data), 1])], " ["), StaticData.MessageBoxStringArray[205].Replace(" BUFF", null)), "]"), "\n"), StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(Buff_String_Data), 1]) + 1].Replace("\n", " "));
		}
		else if(Buff_String_Data.Contains("B"))
		{
			Buff_String_Data = Buff_String_Data.Replace("B", string.Empty);
			Contents_Text_String = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_String_Data), 2])], " : "), " ["), StaticData.MessageBoxStringArray[204].Replace(" BUFF", null)), "]"), "\n"), StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_String_Data), 2]) + 1].Replace("\n", " "));
		}
	}
	// Affordability is judged from the displayed cost text, so the buttons must have been drawn
	// before a selection can be judged correctly.
	if(StaticData.HeroGold >= int.Parse(BuildUp_Select_Button[Select_Num].transform.GetChild(3).GetComponent<Text>().text))
	{
		PlayBuildUp_Now = "true";
		Contents_Text_Color = "White";
		Contents_Ani_String = "Select_Ok";
	}
	else
	{
		PlayBuildUp_Now = "false";
		Contents_Text_Color = "Red";
		Contents_Ani_String = "Select";
	}
	BuildUp_Button_Draw = true;
}

public virtual void PlayBuildUp_Button()
{
	// Same guard as the play button's interactable state, so a stale click does nothing.
	if(BuildUp_Select_Num >= 0 && PlayBuildUp_Now == "true")
	{
		// The result is always read from BuildUp_Origin_Data column 2, even when the selected buff
		// is a random kind.
		BuildUp_Final_Data = InventoryDataSheet.BuildUpData[int.Parse(Build_Up_Slot.BuildUp_Origin_Data[BuildUp_Select_Num]), 2];

		// Gold is deducted by the parsed button text, so the price charged equals the price
		// displayed.
		StaticData.HeroGold -= int.Parse(BuildUp_Select_Button[BuildUp_Select_Num].transform.GetChild(3).GetComponent<Text>().text);
		BuildUp_Final_Data_Dummy = BuildUp_Final_Data;
		BuildUp_Final_Data_Dummy = BuildUp_Final_Data_Dummy.Replace("P", string.Empty);
		BuildUp_Final_Data_Dummy = BuildUp_Final_Data_Dummy.Replace("U", string.Empty);
		BuildUp_Final_Data_Dummy = BuildUp_Final_Data_Dummy.Replace("A", string.Empty);
		// Same "P" + rest test as in the redraw: P codes fill the cover from EquipConditionData,
		// and all others from ConditionData.
		if(RuntimeServices.op_Addition("P", BuildUp_Final_Data_Dummy) == BuildUp_Final_Data)
		{
			Cover_Buff_Name.text = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(BuildUp_Final_Data_Dummy), 1])];
			Cover_Contents.text = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(BuildUp_Final_Data_Dummy), 1])+1].Replace("\n", " ");
			Cover_Icon.sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", ConditionDataSheet.EquipConditionData[int.Parse(BuildUp_Final_Data_Dummy), 0]), typeof(Sprite)) as Sprite;
		}
		else {
			Cover_Buff_Name.text = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(BuildUp_Final_Data_Dummy), 2])];
			Cover_Contents.text = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(BuildUp_Final_Data_Dummy), 2])+1].Replace("\n", " ");
			Cover_Icon.sprite = Resources.Load(RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", ConditionDataSheet.ConditionData[int.Parse(BuildUp_Final_Data_Dummy), 0]), typeof(Sprite)) as Sprite;
		}

		// The OK button stays disabled until the End state. Setting the close images to 1 gives
		// the Animation state something to drain.
		Ok_Button.interactable = false;
		Cover_IconClose.fillAmount = 1;
		Cover_Close.fillAmount = 1;
		Inventory_UI.Inven_Cursor("BuildUp", -1, -1);
		// Hands over to Update's state machine, which runs from the next frame.
		Go_BuildUp = "Start";
		StaticFunction.ButtonClickSound(26);
		// A detail view opened from the build-up panel is closed so it does not show stale data.
		if(Inventory_UI.Now_Detail_View_Source == "BuildUp"){
			Inventory_UI.Now_Detail_View_Source = null;
			Item_View.CloseButton();
		}
	}
}
/// <summary>
/// Maps a colour name to RGB values in TextColor_0..2, and callers add alpha 1. An unknown name
/// changes nothing, so the previous colour remains.
/// </summary>
public virtual void ChageTextColor(string ChageColor)
{
	switch (ChageColor)
	{
		case "Black":
		TextColor_0 = 0;
		TextColor_1 = 0;
		TextColor_2 = 0;
		break;
		case "Yellow":
		TextColor_0 = 1;
		TextColor_1 = 0.94f;
		TextColor_2 = 0.03f;
		break;
		case "Purple":
		TextColor_0 = 1;
		TextColor_1 = 0;
		TextColor_2 = 0.89f;
		break;
		case "Blue":
		TextColor_0 = 0.13f;
		TextColor_1 = 0.5f;
		TextColor_2 = 1;
		break;
		case "Green":
		TextColor_0 = 0.28f;
		TextColor_1 = 1;
		TextColor_2 = 0.2f;
		break;
		case "White":
		TextColor_0 = 1;
		TextColor_1 = 1;
		TextColor_2 = 1;
		break;
		case "Red":
		TextColor_0 = 1;
		TextColor_1 = 0;
		TextColor_2 = 0;
		break;
		case "Gold":
		TextColor_0 = 1;
		TextColor_1 = 0.7f;
		TextColor_2 = 0;
		break;
		case "Pink":
		TextColor_0 = 1;
		TextColor_1 = 0.7f;
		TextColor_2 = 0.95f;
		break;
		default:
		break;
	}
}
}

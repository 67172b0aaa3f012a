/*
 * Runs a gift slot beside the build-up slot: an item dropped here while a build-up item is present
 * is moved, one unit at a time, into the static Gift_Item_Slot row and then used up by a timed
 * animation sequence. Update draws the slot from that row and shows the BuildUpGift_Ani guide only
 * while the gift slot is empty and the build-up slot is filled. It also steps the sequence through
 * its phases, and the End phase hands control back to Build_Up_Slot and Build_Up_UI_Script through
 * their static flags.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Gift_Slot : MonoBehaviour
{
	private BuildUpGift_Ani Gift_Guide_Ani_Script;

	/// <summary>
	/// Makes the guide restart from its first sheet only once each time it becomes visible; cleared
	/// whenever the guide is hidden.
	/// </summary>
	private bool Reset_First;

	/// <summary>
	/// Shared by the phases: a colour fraction falling from 1 toward 0.3 in Start, then an absolute
	/// Time.time deadline in Lock_Wait and Wait.
	/// </summary>
	private float Bar_Timmer;

	public GameObject Gift_Item_Object;

	public Image Gift_Item;

	public Image Gift_Item_Level;

	public GameObject Gift_Lock;

	public Image Gift_BuildUp_Mark;

	public Image Gift_DHW;

	public GameObject Gift_Guide_Ani;

	[NonSerialized]
	public static int Gift_Item_Inventory_Slot_Num;

	private bool Gift_Plus_Action;

	private int Drop_i;

	private bool Gift_Ok;

	/// <summary>
	/// Current step of the gift sequence; it is read only while Gift_Get_On is true, and End sets
	/// it back to null.
	/// </summary>
	private string Gift_Get_Phase;

	private bool Gift_Get_On;

	private int Buff_i;

	private int Buff_Count;

	private int Buff_Count_2;

	/// <summary>
	/// Copy of one inventory row: column 1 is the data table name, 2 the row index in that table, 3
	/// the count and 4 the build-up value; column 0 holding "null" or null means the slot is empty.
	/// </summary>
	[NonSerialized]
	public static string[] Gift_Item_Slot = new string[InventoryDataSheet.AllInventoryCountMax];

	public virtual void Start()
	{
		Gift_Guide_Ani_Script = (BuildUpGift_Ani)Gift_Guide_Ani.transform.gameObject.GetComponent("BuildUpGift_Ani");
		Drop_i = 0;
		while (Drop_i < InventoryDataSheet.AllInventoryCountMax)
		{
			Gift_Item_Slot[Drop_i] = "null";
			Drop_i++;
		}
		Gift_Lock.SetActive(false);
		Gift_Item_Object.SetActive(false);
	}

	public virtual void Update()
	{
		if (Gift_Item_Slot[0] != "null" && Gift_Item_Slot[0] != null)
		{
			Gift_Item_Object.SetActive(true);
			string text = Gift_Item_Slot[1];
			if (text == "WeaponData")
			{
				Gift_Item.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B2_UI_Weapon_Ico/Weapon_Ico_", InventoryDataSheet.WeaponData[int.Parse(Gift_Item_Slot[2]), 0]), typeof(Sprite));
				Gift_Item_Level.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.WeaponData[int.Parse(Gift_Item_Slot[2]), 12]), typeof(Sprite));
				if (InventoryDataSheet.WeaponData[int.Parse(Gift_Item_Slot[2]), 6] == "true")
				{
					Gift_DHW.enabled = true;
				}
				else
				{
					Gift_DHW.enabled = false;
				}
				if (Gift_Item_Slot[4] == "null")
				{
					Gift_BuildUp_Mark.enabled = false;
				}
				else
				{
					Gift_BuildUp_Mark.enabled = true;
				}
			}
			else if (text == "ArmorData")
			{
				Gift_Item.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B3_UI_Armor_Ico/Armor_Ico_", InventoryDataSheet.ArmorData[int.Parse(Gift_Item_Slot[2]), 0]), typeof(Sprite));
				Gift_Item_Level.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.ArmorData[int.Parse(Gift_Item_Slot[2]), 10]), typeof(Sprite));
				Gift_DHW.enabled = false;
				if (Gift_Item_Slot[4] == "null")
				{
					Gift_BuildUp_Mark.enabled = false;
				}
				else
				{
					Gift_BuildUp_Mark.enabled = true;
				}
			}
			else if (text == "ItemData")
			{
				Gift_Item.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", InventoryDataSheet.ItemData[int.Parse(Gift_Item_Slot[2]), 0]), typeof(Sprite));
				Gift_Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_0", typeof(Sprite));
				Gift_DHW.enabled = false;
				Gift_BuildUp_Mark.enabled = false;
			}
		}
		else
		{
			Gift_Item_Object.SetActive(false);
			if (Build_Up_Slot.BuildUp_Item_Slot[0] == "null")
			{
				Gift_Guide_Ani.SetActive(false);
				Reset_First = false;
			}
			else
			{
				if (!Reset_First)
				{
					Gift_Guide_Ani_Script.Reset = true;
					Reset_First = true;
				}
				Gift_Guide_Ani.SetActive(true);
			}
		}
		if (Gift_Get_On != true)
		{
			return;
		}
		string text2 = Gift_Get_Phase;
		if (text2 == "Start")
		{
			// Green and blue fall at 0.4 per second, tinting the slot red; starting from 1, the
			// value reaches 0.3 after about 1.75 seconds.
			Bar_Timmer -= 0.4f * Time.deltaTime;
			Bar_Timmer = Mathf.Clamp01(Bar_Timmer);
			GetComponent<Image>().color = new Color(1f, Bar_Timmer, Bar_Timmer);
			Gift_Guide_Ani.SetActive(false);
			Reset_First = false;
			Gift_Lock.SetActive(true);
			if (!(Bar_Timmer > 0.3f))
			{
				Gift_Get_Phase = "Animation";
			}
		}
		else if (text2 == "Lock")
		{
			Bar_Timmer = Time.time + 0.7f;
			Gift_Get_Phase = "Lock_Wait";
		}
		else if (text2 == "Lock_Wait")
		{
			if (!(Bar_Timmer >= Time.time))
			{
				Bar_Timmer = 0;
				Gift_Get_Phase = "Animation";
			}
		}
		else if (text2 == "Animation")
		{
			Bar_Timmer = Time.time + 0.5f;
			transform.GetComponent<Animator>().SetBool("Gift_Get", true);
			StaticFunction.ButtonClickSound(88);
			Gift_Get_Phase = "Wait";
		}
		else if (text2 == "Wait")
		{
			// With the deadline 0.5 s after Animation, the gift row is cleared and colours
			// restored from 0.3 s on; once the full 0.5 s has passed, the Animator switches from
			// Gift_Get to Gift_Start.
			if (!(Bar_Timmer - 0.2f >= Time.time))
			{
				Gift_Lock.GetComponent<Image>().color = new Color(1f, 1f, 1f);
				Gift_Lock.SetActive(false);
				GetComponent<Image>().color = new Color(1f, 1f, 1f);
				Drop_i = 0;
				while (Drop_i < InventoryDataSheet.AllInventoryCountMax)
				{
					Gift_Item_Slot[Drop_i] = "null";
					Drop_i++;
				}
			}
			if (!(Bar_Timmer >= Time.time))
			{
				Gift_Get_Phase = "End";
				transform.GetComponent<Animator>().SetBool("Gift_Get", false);
				transform.GetComponent<Animator>().SetBool("Gift_Start", true);
			}
		}
		else if (text2 == "End")
		{
			transform.GetComponent<Animator>().SetBool("Gift_Start", false);
			Gift_Get_Phase = null;
			Gift_Get_On = false;
			StaticFunction.ButtonClickSound(7);
			// RandomBuff_Origin_Cal runs only if the build-up view was already hidden before this
			// gift; the flag is then forced to true.
			if (Build_Up_Slot.Open_BuidUp_Hide == true)
			{
				Build_Up_Slot.RandomBuff_Origin_Cal();
			}
			Build_Up_Slot.Open_BuidUp_Hide = true;
			Build_Up_UI_Script.BuildUp_Button_Draw = true;
			// Difficulty 2, or a build-up item whose column 4 is "null", selects "Down"; otherwise
			// "Down+Change" is chosen.
			if (StaticDataSheet.Difficult_Num == 2)
			{
				Build_Up_UI_Script.Contents_Ani_String = "Down";
			}
			else if (Build_Up_Slot.BuildUp_Item_Slot[4] == "null")
			{
				Build_Up_UI_Script.Contents_Ani_String = "Down";
			}
			else
			{
				Build_Up_UI_Script.Contents_Ani_String = "Down+Change";
			}
			Build_Up_UI_Script.BuildUp_Select_Num = -1;
			if (!Reset_First)
			{
				Gift_Guide_Ani_Script.Reset = true;
				Reset_First = true;
			}
			Gift_Guide_Ani.SetActive(true);
		}
	}

	public virtual void Gift_Item_Drop()
	{
		// Drops are ignored while a gift sequence is running.
		if (Gift_Get_On)
		{
			return;
		}
		Gift_Ok = false;
		string text = InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 1];
		if (text == "ItemData")
		{
			// An item qualifies as a gift when column 2 of its data table row is anything other
			// than "false".
			if (InventoryDataSheet.ItemData[int.Parse(InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 2]), 2] != "false")
			{
				Gift_Ok = true;
			}
		}
		else if (text == "ArmorData")
		{
			if ((InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 2]), 2] != "false") ? true : false)
			{
				Gift_Ok = true;
			}
		}
		else if (text == "WeaponData" && InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 2]), 2] != "false")
		{
			Gift_Ok = true;
		}
		// The drop is accepted only when it did not come from the build-up slot, the item
		// qualifies, a build-up item is in place and the gift slot is empty.
		if (Inventory_View.Drag_Type != "BuildUp" && Gift_Ok == true && Build_Up_Slot.BuildUp_Item_Slot[0] != "null" && Build_Up_Slot.BuildUp_Item_Slot[0] != null && (Gift_Item_Slot[0] == "null" || Gift_Item_Slot[0] == null))
		{
			Inventory_UI.Inven_Cursor("Inventory", -1, -1);
			StaticFunction.ButtonClickSound(90);
			StaticFunction.ButtonClickSound(89);
			Drop_i = 0;
			while (Drop_i < InventoryDataSheet.AllInventoryCountMax)
			{
				Gift_Item_Slot[Drop_i] = InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, Drop_i];
				Drop_i++;
			}
			// Only one unit moves: the copied row gets count 1, the inventory stack loses one, and
			// a stack that reaches "0" has every column set to "null".
			Gift_Item_Slot[3] = "1";
			InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 3] = (int.Parse(InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 3]) - 1).ToString();
			if (InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 3] == "0")
			{
				Drop_i = 0;
				while (Drop_i < InventoryDataSheet.AllInventoryCountMax)
				{
					InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, Drop_i] = "null";
					Drop_i++;
				}
			}
			// Starting at 1 makes the Start phase fade from full colour.
			Bar_Timmer = 1;
			Gift_Get_On = true;
			Gift_Get_Phase = "Start";
		}
	}

	public virtual void Gift_Item_Button_Click()
	{
		// Opens the detail view for the gift slot's item, with the cursor placed on this slot and
		// Item_View's static fields filled before Cal_Start is set.
		Inventory_UI.Inven_Cursor("BuildUp", transform.position.x, transform.position.y);
		Inventory_UI.Now_Detail_View_Source = "BuildUp";
		Item_View.CloseButton();
		Inventory_UI.Item_View_On();
		Item_View.View_Item_Type = Gift_Item_Slot[1];
		Item_View.View_Item_Num = Gift_Item_Slot[2];
		Item_View.View_Item_Build_Up = Gift_Item_Slot[4];
		Item_View.Cal_Start = true;
	}

	public virtual void Main()
	{
	}
}

/*
 * Each frame, this redraws a sell slot from the shared string array Shop_UI_Script.SellItemArray.
 * Element 1 picks the InventoryDataSheet table, element 2 is parsed as a row index into it, and
 * element 3 becomes the count text. Sprites are loaded from Resources by joining a folder prefix
 * with a table cell. If element 1 matches no branch, the previous display stays unchanged.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Sell_Item_Object : MonoBehaviour
{
	#region Fields

	public Image Level;

	public Image BuildUp;

	public Image Item_Icon;

	public Text Count;

	public Image DW;

	#endregion

	public Sell_Item_Object()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// While element 0 is null nothing is touched, so the slot keeps whatever it last showed.
		if (Shop_UI_Script.SellItemArray[0] != null)
		{
			var objectRef = Shop_UI_Script.SellItemArray[1];

			// int.Parse on element 2 throws if that element is not an integer string.
			if (objectRef == "ItemData")
			{
				DW.enabled = false;
				Level.enabled = true;
				// Item rows always get the level 0 sprite, while weapon and armor rows read their
				// level from column 12 or 10 of their table.
				Level.sprite =
					(Sprite) Resources.Load("Texture/B5_State_Inventory/Item_Level_0", typeof(Sprite));
				Item_Icon.sprite =
					(Sprite) Resources.Load(
						RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_",
							InventoryDataSheet.ItemData[int.Parse(Shop_UI_Script.SellItemArray[2]), 0]), typeof(Sprite));
				BuildUp.enabled = false;
				Count.text = Shop_UI_Script.SellItemArray[3];
				// Caps the font at 40 scaled by StaticData.Screen_H relative to Text_Size_Scrren,
				// truncated to int.
				this.Count.resizeTextMaxSize =
					(int) (40f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			}
			else if (objectRef == "WeaponData")
			{
				// DW is shown only when column 6 of the weapon row is exactly the string "true".
				if (InventoryDataSheet.WeaponData[int.Parse(Shop_UI_Script.SellItemArray[2]), 6] == "true")
					DW.enabled = true;
				else
					DW.enabled = false;
				// Element 4 is compared with the text "null", not a null reference.
				if (Shop_UI_Script.SellItemArray[4] != "null")
					BuildUp.enabled = true;
				else
					BuildUp.enabled = false;
				Level.enabled = true;
				Level.sprite = (Sprite) Resources.Load(
					RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_",
						InventoryDataSheet.WeaponData[int.Parse(Shop_UI_Script.SellItemArray[2]), 12]), typeof(Sprite));
				Item_Icon.sprite = (Sprite) Resources.Load(
					RuntimeServices.op_Addition("Texture/B2_UI_Weapon_Ico/Weapon_Ico_",
						InventoryDataSheet.WeaponData[int.Parse(Shop_UI_Script.SellItemArray[2]), 0]), typeof(Sprite));
				Count.text = Shop_UI_Script.SellItemArray[3];
				this.Count.resizeTextMaxSize =
					(int) (40f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			}
			else if (objectRef == "ArmorData")
			{
				DW.enabled = false;
				Level.enabled = true;
				Level.sprite = (Sprite) Resources.Load(
					RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_",
						InventoryDataSheet.ArmorData[int.Parse(Shop_UI_Script.SellItemArray[2]), 10]), typeof(Sprite));
				Item_Icon.sprite = (Sprite) Resources.Load(
					RuntimeServices.op_Addition("Texture/B3_UI_Armor_Ico/Armor_Ico_",
						InventoryDataSheet.ArmorData[int.Parse(Shop_UI_Script.SellItemArray[2]), 0]), typeof(Sprite));
				if (Shop_UI_Script.SellItemArray[4] != "null")
					BuildUp.enabled = true;
				else
					BuildUp.enabled = false;
				Count.text = Shop_UI_Script.SellItemArray[3];
				this.Count.resizeTextMaxSize =
					(int) (40f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			}
		}
	}

	public virtual void Main()
	{
	}
}

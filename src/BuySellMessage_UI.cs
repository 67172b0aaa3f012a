/*
 * Drives a buy-or-sell confirmation dialog whose content comes from static fields filled before it
 * appears: the mode, item table and index, build-up value, unit cost and count limit. Awake
 * publishes the count and Yes buttons through static fields, and Update redraws name, icon, count
 * and total price every frame from that static state. The plus and minus handlers change the count
 * and keep button states in line with the limit or the hero's gold. Yes settles gold and
 * inventory, updates the selected character in the Stage scene and destroys the dialog; Close
 * destroys it without changes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class BuySellMessage_UI : MonoBehaviour
{
	/// <summary>
	/// Compared against "Buy" and "Sell"; Item_Plus_Button and BuySellMessageYes treat every value
	/// other than "Sell" as a purchase.
	/// </summary>
	[NonSerialized]
	public static string Buy_Sell_Choice;

	[NonSerialized]
	public static string BuySell_Item_Num;

	[NonSerialized]
	public static string Item_Type;

	[NonSerialized]
	public static string Item_Num;

	/// <summary>
	/// Holds the string "null" when the item has no build-up; any other value shows the build-up
	/// mark and a bracketed label after the name.
	/// </summary>
	[NonSerialized]
	public static string Item_BuildUp;

	[NonSerialized]
	public static int Item_MaxCount;

	[NonSerialized]
	public static int Item_CalCount;

	/// <summary>
	/// Unit price as text: "false" or "0" hides the cost bar, and any other value must parse as an
	/// integer.
	/// </summary>
	[NonSerialized]
	public static string Item_Cost;

	public Image Item_Level_Image;

	public Image Item_Icon_Image;

	public Image Item_BuildUp_Mark;

	public Text Item_Count;

	public Text Item_Message;

	public Text Item_Name;

	public GameObject Cost_Bar;

	public Image DoubleHand;

	public GameObject Empty_Yes_Button;

	[NonSerialized]
	public static GameObject Static_SellBuy_Yes_Button;

	public GameObject Item_Count_Plus;

	public GameObject Item_Count_Minus;

	[NonSerialized]
	public static GameObject Static_Item_Count_Minus;

	[NonSerialized]
	public static GameObject Static_Item_Count_Plus;

	private int DE_i;

	public virtual void Awake()
	{
		Static_Item_Count_Minus = Item_Count_Minus;
		Static_Item_Count_Plus = Item_Count_Plus;
		// Both count buttons start disabled; each count handler enables the opposite button when
		// it moves the count.
		Item_Count_Minus.GetComponent<Button>().interactable = false;
		Static_Item_Count_Plus.GetComponent<Button>().interactable = false;
		Static_SellBuy_Yes_Button = Empty_Yes_Button;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Item_Num == null)
		{
			return;
		}
		// Maximum font sizes scale with screen height relative to StaticData.Text_Size_Scrren.
		Item_Message.resizeTextMaxSize = (int)(40f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Item_Name.resizeTextMaxSize = (int)(40f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Item_Count.resizeTextMaxSize = (int)(50f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Cost_Bar.transform.GetChild(2).GetComponent<Text>().resizeTextMaxSize = (int)(46f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Cost_Bar.transform.GetChild(3).GetComponent<Text>().resizeTextMaxSize = (int)(32f * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		if (Item_Cost == "false" || Item_Cost == "0")
		{
			Cost_Bar.SetActive(false);
			Item_Message.enabled = true;
			Item_Message.text = StaticData.MessageBoxStringArray[248];
		}
		else
		{
			Cost_Bar.SetActive(true);
			Item_Message.enabled = false;
			// Total is unit cost times count: cost "30" and count 3 shows 90, and when buying with
			// 80 gold the figure turns red because 90 exceeds it.
			Cost_Bar.transform.GetChild(2).GetComponent<Text>().text = (int.Parse(Item_Cost) * Item_CalCount).ToString();
			if (Buy_Sell_Choice == "Buy" && int.Parse(Item_Cost) * Item_CalCount > StaticData.HeroGold)
			{
				Cost_Bar.transform.GetChild(2).GetComponent<Text>().color = new Color(1f, 0f, 0f, 1f);
			}
			else
			{
				Cost_Bar.transform.GetChild(2).GetComponent<Text>().color = new Color(1f, 0.7f, 0f, 1f);
			}
		}
		if (Buy_Sell_Choice == "Sell")
		{
			Cost_Bar.transform.GetChild(3).GetComponent<Text>().text = RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[242], " :");
		}
		else if (Buy_Sell_Choice == "Buy")
		{
			Cost_Bar.transform.GetChild(3).GetComponent<Text>().text = RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[243], " :");
		}
		// Armor and weapon rows supply a level sprite (column 10 for armor, 12 for weapons),
		// column 0 names the icon and column 1 indexes the localized name; plain items get a black
		// level image and no build-up mark. Any other type leaves the item part untouched.
		if (!(Item_Type == "ArmorData"))
		{
			if (!(Item_Type == "WeaponData"))
			{
				if (!(Item_Type == "ItemData"))
				{
					return;
				}
				Item_Level_Image.sprite = null;
				Item_Level_Image.color = new Color(0f, 0f, 0f, 1f);
				Item_Icon_Image.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", InventoryDataSheet.ItemData[int.Parse(Item_Num), 0]), typeof(Sprite));
				Item_Name.text = StaticData.ItemStringArray[int.Parse(InventoryDataSheet.ItemData[int.Parse(Item_Num), 1])].Replace("\n", " ");
				Item_BuildUp_Mark.enabled = false;
				Item_Count.text = Item_CalCount.ToString();
				DoubleHand.enabled = false;
			}
			else
			{
				Item_Level_Image.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.WeaponData[int.Parse(Item_Num), 12]), typeof(Sprite));
				Item_Level_Image.color = new Color(1f, 1f, 1f, 1f);
				Item_Icon_Image.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B2_UI_Weapon_Ico/Weapon_Ico_", InventoryDataSheet.WeaponData[int.Parse(Item_Num), 0]), typeof(Sprite));
				Item_Name.text = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_Num), 1])].Replace("\n", " ");
				if (Item_BuildUp == "null")
				{
					Item_BuildUp_Mark.enabled = false;
				}
				else
				{
					Item_BuildUp_Mark.enabled = true;
					Item_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Item_Name.text, " ["), StaticData.MessageBoxStringArray[186]), "]");
				}
				Item_Count.text = Item_CalCount.ToString();
				if (InventoryDataSheet.WeaponData[int.Parse(Item_Num), 6] == "true")
				{
					DoubleHand.enabled = true;
				}
				else
				{
					DoubleHand.enabled = false;
				}
			}
		}
		else
		{
			Item_Level_Image.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.ArmorData[int.Parse(Item_Num), 10]), typeof(Sprite));
			Item_Level_Image.color = new Color(1f, 1f, 1f, 1f);
			Item_Name.text = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_Num), 1])].Replace("\n", " ");
			Item_Icon_Image.sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B3_UI_Armor_Ico/Armor_Ico_", InventoryDataSheet.ArmorData[int.Parse(Item_Num), 0]), typeof(Sprite));
			if (Item_BuildUp == "null")
			{
				Item_BuildUp_Mark.enabled = false;
			}
			else
			{
				Item_BuildUp_Mark.enabled = true;
				Item_Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Item_Name.text, " ["), StaticData.MessageBoxStringArray[186]), "]");
			}
			Item_Count.text = Item_CalCount.ToString();
			DoubleHand.enabled = false;
		}
	}

	public virtual void Item_Minus_Button()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		Item_CalCount--;
		Item_Count_Plus.GetComponent<Button>().interactable = true;
		// Minus is disabled once the count reaches 1, so this button cannot take it lower.
		if (Item_CalCount <= 1)
		{
			Item_Count_Minus.GetComponent<Button>().interactable = false;
		}
		// When buying, Yes follows affordability: with cost 30 and gold 80, going from 3 to 2
		// gives 60, which re-enables it.
		if (Buy_Sell_Choice == "Buy")
		{
			if (int.Parse(Item_Cost) * Item_CalCount > StaticData.HeroGold)
			{
				Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = false;
			}
			else
			{
				Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = true;
			}
		}
	}

	public virtual void Item_Plus_Button()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		Item_CalCount++;
		Item_Count_Minus.GetComponent<Button>().interactable = true;
		// Selling caps the count at Item_MaxCount by disabling plus; buying instead disables Yes
		// once the total exceeds the hero's gold, while plus stays enabled.
		if (Buy_Sell_Choice == "Sell")
		{
			if (Item_CalCount == Item_MaxCount)
			{
				Item_Count_Plus.GetComponent<Button>().interactable = false;
			}
		}
		else if (int.Parse(Item_Cost) * Item_CalCount > StaticData.HeroGold)
		{
			Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = false;
		}
	}

	public virtual void BuySellMessageClose()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
		Shop_UI_Script.SellItemDrop = false;
		// Cancelling clears the sell-drop flag and gives Shop_UI_Script a fresh empty array sized
		// like DragInventory.
		Shop_UI_Script.SellItemArray = new string[InventoryDataSheet.DragInventory.Length];
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void BuySellMessageYes()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.CasherClipSound);
		if (Buy_Sell_Choice == "Sell")
		{
			Shop_UI_Script.SellItemDrop = false;
			Shop_UI_Script.SellItemArray = new string[InventoryDataSheet.DragInventory.Length];
			StaticData.HeroGold += int.Parse(Item_Cost) * Item_CalCount;
			// The sold amount comes off column 3, the stack count, of the inventory row indexed by
			// DragInventory[0]; a row that reaches "0" has every column set to the string "null".
			InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3] = (int.Parse(InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3]) - Item_CalCount).ToString();
			if (InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3] == "0")
			{
				DE_i = 0;
				while (DE_i < InventoryDataSheet.AllInventoryCountMax)
				{
					InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), DE_i] = "null";
					DE_i++;
				}
			}
			// Selling the maximum count resets the inventory cursor with -1 coordinates.
			if (Item_CalCount == Item_MaxCount)
			{
				Inventory_UI.Inven_Cursor("Inventory", -1, -1);
			}
		}
		else
		{
			StaticData.HeroGold -= int.Parse(Item_Cost) * Item_CalCount;
			// The bought item is inserted under its table index joined with "_null", with the
			// chosen count; afterwards the shop's buy button is disabled if the remaining gold
			// cannot cover even one unit.
			StaticFunction.ItemInsertOk(RuntimeServices.op_Addition(Item_Num.ToString(), "_null"), Item_Type, Item_CalCount, 0, -1, false, false);
			if (StaticData.HeroGold < int.Parse(Item_Cost))
			{
				Shop_UI_Script.Static_BuyButton.interactable = false;
			}
		}
		// In the Stage scene, column 40 of the selected hero or friend row becomes "false", a
		// hero's column 39 changes from "return" to "false", and CharacterWACal then runs for that
		// character.
		if (SceneManager.GetActiveScene().name == "Stage")
		{
			if (GameManager.PlayerButtonType == "hero")
			{
				GameManager.StageHeroArray[GameManager.PlayerButtonInt, 40] = "false";
				if (GameManager.StageHeroArray[GameManager.PlayerButtonInt, 39] == "return")
				{
					GameManager.StageHeroArray[GameManager.PlayerButtonInt, 39] = "false";
				}
			}
			else if (GameManager.PlayerButtonType == "friend")
			{
				GameManager.StageFriendArray[GameManager.PlayerButtonInt, 40] = "false";
			}
			GameManager.CharacterWACal(GameManager.PlayerButtonType, GameManager.PlayerButtonInt);
		}
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}

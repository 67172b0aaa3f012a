/*
 * Drives the shop window through static fields shared with other UI scripts. Those scripts set the
 * shop data and raise Data_Start. Update then redraws the labels, cost and visible slots for the
 * current page once and clears the flag. Every frame it also places the selection guide and
 * toggles the sell and build-up objects. PageButton changes page and raises Data_Start again.
 * Buy_Button and Sell_Drop spawn the buy/sell message prefab and fill BuySellMessage_UI's statics
 * from the selected row or the dragged item. ChangeTextColor turns a colour name into the RGB
 * fields that callers read right after calling it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Shop_UI_Script : MonoBehaviour 
{


	public Button BuyButton;
	[System.NonSerializedAttribute]
	public static Button Static_BuyButton;

	[System.NonSerializedAttribute]
	public static string[,] BuyShopArray;
	[System.NonSerializedAttribute]
	public static int BuyShopArrayMax = 0;
	[System.NonSerializedAttribute]
	public static int Shop_Num;

	int IC_i;
	[System.NonSerializedAttribute]
	public static float BuyShop_Commission;
	int Shop_i, Shop_i_Dummy;
	[System.NonSerializedAttribute]
	public static bool Data_Start;
	[System.NonSerializedAttribute]
	public static string Scene_Shop_Face;
	[System.NonSerializedAttribute]
	public static int Scene_Shop_Name;
	[System.NonSerializedAttribute]
	public static string Item_Cost;
	[System.NonSerializedAttribute]
	public static string Item_Cost_Color;
	/// <summary>
	/// Slot index on the current page. -1 hides the selection guide.
	/// </summary>
	[System.NonSerializedAttribute]
	public static int Select_Slot_Num = 0;
	[System.NonSerializedAttribute]
	public static bool SellItemDrop;
	[System.NonSerializedAttribute]
	public static int Shop_Slot_Length = 0;
	public GameObject[] Shop_Slot;
	public GameObject Sell_Item_Object;

	[System.NonSerializedAttribute]
	public static int Shop_PageNum;
	/// <summary>
	/// Rows per page, used as the page offset in Update and Buy_Button.
	/// </summary>
	[System.NonSerializedAttribute]
	public static int Shop_PageMax = 30;

	public Text Shop_Name;
	public Image Shop_Face;
	public Text Cost_Text;
	public Text Shop_Commission_Text;
	public Text Not_Money_Text;
	public Text PageNum;
	public GameObject Buildup_Go_Button, Buildup_Close;
	public GameObject BuySelectGuide;

	[System.NonSerializedAttribute]
	public static bool Buildup_Go_On;

	public Button PagePrevButton, PageNextButton;
	[System.NonSerializedAttribute]
	public static Button Static_PagePrevButton;
	[System.NonSerializedAttribute]
	public static Button Static_PageNextButton;

	[System.NonSerializedAttribute]
	public static string[,] EquipUseCharacter;



	int Sell_i;
	[System.NonSerializedAttribute]
	public static string[] SellItemArray;


	/// <summary>
	/// Copies the instance buttons into statics so other scripts and static code can reach them.
	/// The buy button stays disabled until a slot is chosen.
	/// </summary>
	public void Awake()
	{
		Static_BuyButton = BuyButton;
		Static_BuyButton.interactable = false;

		Shop_Slot_Length = Shop_Slot.Length;
		Static_PagePrevButton = PagePrevButton;
		Static_PageNextButton = PageNextButton;

	}


	public void Start () 
	{
		SellItemDrop = false;

	}

	float Sell_Cost_Dummy;
	float TextColor_0, TextColor_1, TextColor_2;
	public void Update () 
	{
		// The guide takes the slot's x and y but keeps its own z. Select_Slot_Num must be below
		// Shop_Slot.Length.
		if(Select_Slot_Num >= 0)
		{
			BuySelectGuide.SetActive(true);
			Vector3 GuidePosition = BuySelectGuide.transform.position;
			GuidePosition.x = Shop_Slot[Select_Slot_Num].transform.position.x;
			GuidePosition.y = Shop_Slot[Select_Slot_Num].transform.position.y;
			BuySelectGuide.transform.position = GuidePosition;
		}
		else
		{
			BuySelectGuide.SetActive(false);
		}


		// A one-shot redraw flag, cleared at the end of this block.
		if(Data_Start == true)
		{
			// Text sizes scale with Screen_H relative to Text_Size_Scrren.
			Shop_Name.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H /StaticData.Text_Size_Scrren));
			Cost_Text.resizeTextMaxSize = (int)(64 * (StaticData.Screen_H /StaticData.Text_Size_Scrren));
			PageNum.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H /StaticData.Text_Size_Scrren));
			// ChangeTextColor writes shared fields, so each colour must be read before the next
			// call overwrites them.
			ChangeTextColor("Gold");
			Shop_Commission_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
			Shop_Commission_Text.resizeTextMaxSize = (int)(28 * (StaticData.Screen_H /StaticData.Text_Size_Scrren));

			Shop_Name.text = StaticData.NameStringArray[Scene_Shop_Name];
			Shop_Face.sprite = (Sprite)Resources.Load(Scene_Shop_Face, typeof(Sprite));
			Shop_Commission_Text.text = StaticData.MessageBoxStringArray[451] + " : " + BuyShop_Commission + "%";


			// A "Red" cost also shows the not-enough-money text.
			if(Item_Cost_Color == "Red")
			{
				Cost_Text.text = Item_Cost;
				Not_Money_Text.enabled = true;
			}
			else
			{
				Cost_Text.text = Item_Cost;	
				Not_Money_Text.enabled = false;		
			}
			ChangeTextColor(Item_Cost_Color);	
			Cost_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);

			PageNum.text = (Shop_PageNum + 1).ToString();
			// Example: with page 1 and Shop_PageMax 30, slot i shows row 30+i, but only if that
			// row is below BuyShopArrayMax and its column 0 is non-null.
			Shop_i_Dummy = Shop_PageNum * Shop_PageMax;
			for (Shop_i = 0; Shop_i < Shop_Slot.Length; Shop_i++)
			{
				if((Shop_i_Dummy + Shop_i < BuyShopArrayMax) && (BuyShopArray[Shop_i_Dummy + Shop_i, 0] != null))
				{	Shop_Slot[Shop_i].SetActive(true);}else{Shop_Slot[Shop_i].SetActive(false);}
			}	
			Data_Start = false;
		}

		//-----Sell Move----------
		if(SellItemDrop == true)
		{
			Sell_Item_Object.SetActive(true);

		}else{
			Sell_Item_Object.SetActive(false);

		}


		//-----Buildup----------
		if(Buildup_Go_On == true)
		{
			Buildup_Go_Button.SetActive(true);
			Buildup_Close.SetActive(false);
		}else{
			Buildup_Go_Button.SetActive(false);
			Buildup_Close.SetActive(true);
		}
	}



	/// <summary>
	/// Clears the selection (the guide hides on the next frame), disables buying, resets
	/// Item_View's statics, closes the view and resets the inventory cursor.
	/// </summary>
	public void ItemViewClose()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		Static_BuyButton.interactable = false;
		Select_Slot_Num = -1;
		Item_View.View_Item_Type = null;
		Item_View.View_Item_Num = null;
		Item_View.View_Item_Build_Up = null;

		Item_View.CloseButton();
		Inventory_UI.Inven_Cursor("null", -1, -1);
		Inventory_UI.Static_UseCharacterGroup.SetActive(false);
	}

	/// <summary>
	/// "Prev" disables itself on reaching page 0. Any other value advances the page and keeps Next
	/// enabled only if the next page's first row exists. Example: with 10 slots and BuyShopArrayMax
	/// 25, arriving on page 1 checks row 20 (20 &lt; 25, so Next stays on if the row is filled).
	/// Arriving on page 2 checks row 30, which is not below 25, so Next is disabled.
	/// </summary>
	public void PageButton(string ButtonType)
	{
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		if(ButtonType == "Prev")
		{
			Static_PageNextButton.interactable = true;
			Shop_PageNum--;
			if(Shop_PageNum == 0)
			{
				Static_PagePrevButton.interactable = false;
			}
			Data_Start = true;

		}else{
			Static_PagePrevButton.interactable = true;
			Shop_PageNum++;
			if(((Shop_PageNum + 1) * Shop_Slot_Length < BuyShopArrayMax)&&(BuyShopArray[(Shop_PageNum + 1) * Shop_Slot_Length, 0] != null))
			{
				Static_PageNextButton.interactable = true;
			}else{
				Static_PageNextButton.interactable = false;
			}
			Data_Start = true;

		}
	}

	public void Buy_Button()
	{
		StaticData.Select_Message_Canvas = GameObject.Instantiate (Resources.Load("Prefab/UI/SystemGroup/BuySell_Message" + StaticData.Canvas_Screen_Data) as GameObject, new Vector3(0 ,0 ,0), Quaternion.Euler (0, 0, 0));
		StaticData.Select_Message_Canvas.SetActive(true);

		StaticFunction.ButtonClickSound(StaticSoundData.CasherClipSound);
		BuySellMessage_UI.Buy_Sell_Choice = "Buy";
		// Row index is slot + Shop_PageMax × page, so slot 4 on page 1 gives 34. It is stored as
		// text and parsed back below.
		BuySellMessage_UI.BuySell_Item_Num = (Select_Slot_Num + (Shop_PageMax * Shop_PageNum)).ToString();
		// The count starts at 1, so minus is disabled and plus enabled.
		BuySellMessage_UI.Item_CalCount = 1;
		BuySellMessage_UI.Item_Num = BuyShopArray[int.Parse(BuySellMessage_UI.BuySell_Item_Num), 2];
		BuySellMessage_UI.Item_Type = BuyShopArray[int.Parse(BuySellMessage_UI.BuySell_Item_Num), 1];
		BuySellMessage_UI.Static_Item_Count_Minus.GetComponent<Button>().interactable = false;
		BuySellMessage_UI.Static_Item_Count_Plus.GetComponent<Button>().interactable = true;
		BuySellMessage_UI.Item_Cost = Item_Cost;
		BuySellMessage_UI.Item_BuildUp = "null";

		BuySellMessage_UI.Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = true;
	}

	public void Sell_Drop()
	{
		// Needs a dragged entry that came from "Inven" and is neither null nor the text "null".
		if((InventoryDataSheet.DragInventory[0] != null) && (InventoryDataSheet.DragInventory[0] != "null") && (Inventory_View.Drag_Type == "Inven"))
		{
			StaticData.Select_Message_Canvas = GameObject.Instantiate (Resources.Load("Prefab/UI/SystemGroup/BuySell_Message" + StaticData.Canvas_Screen_Data) as GameObject, new Vector3(0 ,0 ,0), Quaternion.Euler (0, 0, 0));
			StaticData.Select_Message_Canvas.SetActive(true);

			BuySellMessage_UI.Buy_Sell_Choice = "Sell";
			// The copy is read as: 0 item slot id, 1 type, 2 item number, 3 count, 4 build-up.
			SellItemArray = new string[InventoryDataSheet.DragInventory.Length];
			for (Sell_i = 0; Sell_i < InventoryDataSheet.DragInventory.Length; Sell_i++)
			{
				SellItemArray[Sell_i] = InventoryDataSheet.DragInventory[Sell_i];
			}

			StaticFunction.ButtonClickSound(StaticSoundData.CasherClipSound);
			BuySellMessage_UI.BuySell_Item_Num = SellItemArray[0];
			// The whole stack is both the starting and the maximum count, so plus is disabled and
			// minus is enabled only above 1.
			BuySellMessage_UI.Item_CalCount = int.Parse(SellItemArray[3]);
			BuySellMessage_UI.Item_MaxCount = int.Parse(SellItemArray[3]);
			BuySellMessage_UI.Item_Num = SellItemArray[2];
			BuySellMessage_UI.Item_Type = SellItemArray[1];
			BuySellMessage_UI.Item_BuildUp = SellItemArray[4];
		

			SellItemDrop = true;
			BuySellMessage_UI.Static_Item_Count_Plus.GetComponent<Button>().interactable = false;

			if(BuySellMessage_UI.Item_CalCount > 1)
			{
				BuySellMessage_UI.Static_Item_Count_Minus.GetComponent<Button>().interactable = true;
			}else{
				BuySellMessage_UI.Static_Item_Count_Minus.GetComponent<Button>().interactable = false;
			}

			var switchExp0 = BuySellMessage_UI.Item_Type;
			switch (switchExp0)
			{ 
				case "ItemData": 
				{
					// A price column of "false" marks the item unsellable: that text becomes the
					// cost and Yes is disabled. Otherwise the price is half the list price,
					// rounded. For example, 25 gives 12.5, which becomes 12 because Mathf.Round
					// sends .5 to the even number.
					if(InventoryDataSheet.ItemData[int.Parse(SellItemArray[2]), 2] == "false")
					{
						BuySellMessage_UI.Item_Cost = InventoryDataSheet.ItemData[int.Parse(SellItemArray[2]), 2];
						BuySellMessage_UI.Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = false;

					}else{
						Sell_Cost_Dummy = Mathf.Round(float.Parse(InventoryDataSheet.ItemData[int.Parse(SellItemArray[2]), 2]) * 0.5f);
						BuySellMessage_UI.Item_Cost = Sell_Cost_Dummy.ToString();
						BuySellMessage_UI.Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = true;
					}
					break;
				}
				// Same price rule, read from the weapon table.
				case "WeaponData": 
				{
					if(InventoryDataSheet.WeaponData[int.Parse(SellItemArray[2]), 2] == "false")
					{
						BuySellMessage_UI.Item_Cost = InventoryDataSheet.WeaponData[int.Parse(SellItemArray[2]), 2];
						BuySellMessage_UI.Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = false;

					}else{
						Sell_Cost_Dummy = Mathf.Round(float.Parse(InventoryDataSheet.WeaponData[int.Parse(SellItemArray[2]), 2]) * 0.5f);
						BuySellMessage_UI.Item_Cost = Sell_Cost_Dummy.ToString();
						BuySellMessage_UI.Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = true;
					}
					break;
				}
				// Same price rule, read from the armor table.
				case "ArmorData": 
				{
					if(InventoryDataSheet.ArmorData[int.Parse(SellItemArray[2]), 2] == "false")
					{
						BuySellMessage_UI.Item_Cost = InventoryDataSheet.ArmorData[int.Parse(SellItemArray[2]), 2];
						BuySellMessage_UI.Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = false;

					}else{
						Sell_Cost_Dummy = Mathf.Round(float.Parse(InventoryDataSheet.ArmorData[int.Parse(SellItemArray[2]), 2]) * 0.5f);
						BuySellMessage_UI.Item_Cost = Sell_Cost_Dummy.ToString();
						BuySellMessage_UI.Static_SellBuy_Yes_Button.GetComponent<Button>().interactable = true;
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// An unknown name leaves the previous RGB values in place.
	/// </summary>
	public void ChangeTextColor(string ChageColor)
	{
		var switchExp1 = ChageColor;
		switch (switchExp1)
		{ 
		case "Black":																				//Black
			{
				TextColor_0 = 0f;
				TextColor_1 = 0f;
				TextColor_2 = 0f;
				break; 
			}
		case "Yellow":																				//Yellow
			{
				TextColor_0 = 1f;
				TextColor_1 = 0.94f;
				TextColor_2 = 0.03f;
				break; 
			}
		case "Purple":
			{
				TextColor_0 = 1f;
				TextColor_1 = 0f;
				TextColor_2 = 0.89f;
				break; 
			}
		case "Blue":																				//Blue
			{
				TextColor_0 = 0.13f;
				TextColor_1 = 0.5f;
				TextColor_2 = 1f;
				break; 
			}
		case "Green":																				//Green
			{
				TextColor_0 = 0.28f;
				TextColor_1 = 1f;
				TextColor_2 = 0.2f;
				break; 
			}
		case "White":																				//White
			{
				TextColor_0 = 1f;
				TextColor_1 = 1f;
				TextColor_2 = 1f;
				break; 
			}
		case "Red":																					//Red
			{
				TextColor_0 = 1f;
				TextColor_1 = 0f;
				TextColor_2 = 0f;
				break; 
			}
		case "Gold":																					//Gold
			{
				TextColor_0 = 1f;
				TextColor_1 = 0.7f;
				TextColor_2 = 0f;
				break; 
			}
		case "Pink":																					//Pink
			{
				TextColor_0 = 1f;
				TextColor_1 = 0.7f;
				TextColor_2 = 0.95f;
				break; 
			}
		}
	}	


}

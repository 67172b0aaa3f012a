/*
 * Shop buttons: each looks up the price in column 2 of the item, weapon or armor table. Buying
 * refuses when the price exceeds the hero's gold; otherwise it takes the gold and adds one item.
 * Selling refuses items priced "false" and adds -1 of the item with half the price.
 */
using UnityEngine;

public class SelfShopItem_Script : MonoBehaviour {
	private string Item_Cost;
	public void Buy_ItemButton_On (string Button_Type, int Shop_ItemNum)
	{
		if(Button_Type == "ItemData")
			Item_Cost = InventoryDataSheet.ItemData[Shop_ItemNum, 2];
		else if(Button_Type == "WeaponData")
			Item_Cost = InventoryDataSheet.WeaponData[Shop_ItemNum, 2];
		else if(Button_Type == "ArmorData")
			Item_Cost = InventoryDataSheet.ArmorData[Shop_ItemNum, 2];
		// Gold equal to the price is enough; only a higher price brings message 246.
		if(int.Parse(Item_Cost) > StaticData.HeroGold)
		{
			Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[246]);
			return;
		}
		StaticFunction.ButtonClickSound(StaticSoundData.CasherClipSound);
		StaticData.HeroGold -= int.Parse(Item_Cost);
		StaticFunction.ItemInsertOk(Shop_ItemNum + "_null", Button_Type, 1, 0, -1, false, false);
	}
	public void Sale_ItemButton_On (string Button_Type, int Shop_ItemNum)
	{
		if(Button_Type == "ItemData")
			Item_Cost = InventoryDataSheet.ItemData[Shop_ItemNum, 2];
		else if(Button_Type == "WeaponData")
			Item_Cost = InventoryDataSheet.WeaponData[Shop_ItemNum, 2];
		else if(Button_Type == "ArmorData")
			Item_Cost = InventoryDataSheet.ArmorData[Shop_ItemNum, 2];
		if(Item_Cost == "false")
		{
			Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[248]);
			return;
		}
		StaticFunction.ButtonClickSound(StaticSoundData.CasherClipSound);
		// Mathf.Round sends halves to the even number, e.g. a price of 25 gives 12.5 and then 12,
		// while 75 gives 37.5 and then 38.
		StaticFunction.ItemInsertOk(Shop_ItemNum + "_null", Button_Type, -1, (int)Mathf.Round(float.Parse(Item_Cost) * 0.5f), -1, false, false);
	}
}

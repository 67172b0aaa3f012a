// The host's scene table and prefab table for the stage's end shop (jobs.md J13 continue, J19 shop, J20 build-up): the
// shop scene and the shop and build-up pages of the inventory canvas, with the dialogs they open.
using System;
using StandIn;
using UnityEngine;

public static partial class Scenes
{
	static partial void RegisterShop()
	{
		// The stage's end shop (BaseStageSetting column 12), a story scene: its script (_txt/Scene/00_EndShop) shows the
		// village menu with the shop button; Game_SceneManager makes the shop of StaticData.StageShopNum
		// (StaticSystemFunction.CreatBuyShop), and the Continue button (Inventory_UI) leads on to StaticData.ShopNextScene.
		Engine.Scenes["00_EndShop"] = () => Story("00_EndShop");

		// The inventory canvas (BattleScenes.cs) with its shop page (Shop_UI_Script: six item slots Slot_<n> and the
		// sold item), its build-up page and the hero buttons of the equip and build-up pages.
		Action<GameObject> inventory = Engine.Prefabs["Prefab/UI/Inventory_Canvas_All"];
		Engine.Prefabs["Prefab/UI/Inventory_Canvas_All"] = p =>
		{
			inventory(p);
			Inventory_UI ui = p.GetComponent<Inventory_UI>();
			ui.UseCharacter_Button = Children(p, "UseCharacter_Button", Inventory_UI.UseCharacterGroup_Max);
			Carry<Shop_UI_Script>(ui.Shop_UI, s =>
			{
				s.Shop_Slot = Children(ui.Shop_UI, "Slot", 6);
				foreach (GameObject slot in s.Shop_Slot)
				{
					Carry<Shop_Item_View>(slot);
				}
				s.Sell_Item_Object = Engine.NewObject("Sell_Item_Object", ui.Shop_UI);
				Carry<Sell_Item_Object>(s.Sell_Item_Object);
			});
			// The build-up page (Build_Up_UI_Script): four build-up buttons (the price in child 3) and their covers, the
			// smith slot (Build_Up_Slot) and the gift slot (Gift_Slot) with its guide animation.
			Carry<Build_Up_UI_Script>(ui.Build_Up_UI, b =>
			{
				b.BuildUp_Select_Button = Children(ui.Build_Up_UI, "BuildUp_Select_Button", 4);
				b.BuildUp_Select_Cover = Children(ui.Build_Up_UI, "BuildUp_Select_Cover", 4);
			});
			Carry<Build_Up_Slot>(Engine.NewObject("Build_Up_Slot", ui.Build_Up_UI));
			Gift_Slot gift = Carry<Gift_Slot>(Engine.NewObject("Gift_Slot", ui.Build_Up_UI));
			Carry<BuildUpGift_Ani>(gift.Gift_Guide_Ani);
		};
		// The buy and sell dialog, opened by Shop_UI_Script.Buy_Button and Sell_Drop.
		Engine.Prefabs["Prefab/UI/SystemGroup/BuySell_Message_All"] = p => Carry<BuySellMessage_UI>(p);
	}
}

// The host's scene table and prefab table for the stage's end shop: the
// shop scene and the shop and build-up pages of the inventory canvas, with the dialogs they open; the canvas's status page
// and the item detail.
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
		// The battle entry is read into inventory before this assignment replaces it. Swapping the
		// order would make the wrapper call itself.
		Engine.Prefabs["Prefab/UI/Inventory_Canvas_All"] = p =>
		{
			// The battle part runs first so that Inventory_UI exists for GetComponent on the next
			// line.
			inventory(p);
			Inventory_UI ui = p.GetComponent<Inventory_UI>();
			ui.UseCharacter_Button = Children(p, "UseCharacter_Button", Inventory_UI.UseCharacterGroup_Max);
			// Shop_UI, Build_Up_UI and State_UI are read from Inventory_UI. The pages are filled
			// only after the battle part has run.
			Carry<Shop_UI_Script>(ui.Shop_UI, s =>
			{
				// These Slot_0..5 are children of Shop_UI, not p, so they are separate objects
				// from the inventory cells of the same name.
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
			// Carry returns the component, and Gift_Guide_Ani is read from it. That field must
			// already be set when Carry returns.
			Gift_Slot gift = Carry<Gift_Slot>(Engine.NewObject("Gift_Slot", ui.Build_Up_UI));
			Carry<BuildUpGift_Ani>(gift.Gift_Guide_Ani);
			// The status page (State_Script): the five equipment slots Slot_<n> (State_Item_View: 0 right hand,
			// 1 left hand, 2 headgear, 3 armour, 4 accessory), their stand-ins and covers, the defence colours and weapon types.
			Carry<State_Script>(ui.State_UI, st =>
			{
				st.Equip_Slot = Children(ui.State_UI, "Slot", 5);
				foreach (GameObject slot in st.Equip_Slot)
				{
					Carry<State_Item_View>(slot);
				}
				st.Equip_Dummy_Slot = Children(ui.State_UI, "Dummy", 5);
				st.Equip_Slot_Block = Children(ui.State_UI, "Equip_Slot_Block", 5);
				// Six defence-type images, DefenseType_0..5. Weapon types come in sets of three,
				// 0..2.
				st.DefenseType = Images(ui.State_UI, "DefenseType", 6);
				st.Use_Weapon = Images(ui.State_UI, "Use_Weapon", 3);
				st.Select_Use_Weapon = Images(ui.State_UI, "Select_Use_Weapon", 3);
			});
		};
		// The item detail (Item_View), opened by a tap on an inventory cell or an equipment slot.
		Engine.Prefabs["Prefab/UI/Game/Item_View_UI_All"] = p => Carry<Item_View>(p, v =>
		{
			// Buff icons and weapon lines come in fives, armour lines and sub-icons in fours, and
			// armour defence types in sixes.
			v.Buff_Icon = Children(p, "Buff_Icon", 5);
			v.Item_Buff_Icon = Children(p, "Item_Buff_Icon", 5);
			v.Weapon_Text = Children(p, "Weapon_Text", 5);
			v.Armor_Text = Children(p, "Armor_Text", 4);
			v.Weapon_SubIcon = Children(p, "Weapon_SubIcon", 5);
			v.Armor_SubIcon = Children(p, "Armor_SubIcon", 4);
			v.Armor_DefenseType = Children(p, "Armor_DefenseType", 6);
		});
		// The buy and sell dialog, opened by Shop_UI_Script.Buy_Button and Sell_Drop.
		Engine.Prefabs["Prefab/UI/SystemGroup/BuySell_Message_All"] = p => Carry<BuySellMessage_UI>(p);
	}
}

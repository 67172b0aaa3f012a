using StandIn;
using UnityEngine;
using Xunit;

// The stage's end shop: buy, sell, build-up and Continue, from the shop page of the
// inventory canvas.
public class ShopTests
{
	// A new game up to the first talk of 03_Scene (its script makes the party), then the end shop of stage 1 loaded as StageClose.GoNextStage loads it after a won
	// stage, with the shop statics as the stage set them (BaseStageSetting columns 2, 11, 12).
	static Session AtEndShop(int gold)
	{
		// FirstHelpButton on the title goes to 03_Scene without the difficulty page. The 120
		// frames let its script build the party.
		var s = new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 1", "frames 80", "press TitleManager.FirstHelpButton").Until("03_Scene", 200).Do("frames 120");
		StaticData.StageShopNum = "1";
		StaticData.StageShopScene = "00_EndShop";
		StaticData.ShopNextScene = "Stage2";
		StaticData.HeroGold = gold;
		// The load is expected within 5 frames. The 60 frames let the shop set up from the statics
		// above.
		s.Do("press SceneManager.LoadScene 00_EndShop").Until("00_EndShop", 5).Do("frames 60");
		return s;
	}

	[Fact]
	public void BuyingTakesThePriceTimesTheCountAndPutsTheItemInTheInventory()
	{
		var s = AtEndShop(1000);
		// The stage 1 shop sells six items.
		Assert.Equal(6, Shop_UI_Script.BuyShopArrayMax);
		s.Do("press Inventory_UI.Shop_Open_Button", "frames 2");
		Assert.True(Inventory_UI.Static_Shop_UI.activeSelf);

		// The first slot: Potion (ItemData 0, 50 gold), at half price when it is the shop's sale item (column 3 "-50").
		int price = (int)Mathf.Round(50f * (1 + 0.01f * float.Parse(Shop_UI_Script.BuyShopArray[0, 3])));
		s.Do("press Shop_Item_View.BuyShopButton", "frames 1");
		Assert.Equal(0, Shop_UI_Script.Select_Slot_Num);
		Assert.Equal(price.ToString(), Shop_UI_Script.Item_Cost);
		// The count starts at 1, so two plus presses and one minus leave 2 to buy.
		s.Do("press Shop_UI_Script.Buy_Button", "frames 1", "press BuySellMessage_UI.Item_Plus_Button", "press BuySellMessage_UI.Item_Plus_Button",
			"press BuySellMessage_UI.Item_Minus_Button", "press BuySellMessage_UI.BuySellMessageYes", "frames 1");

		Assert.Equal(1000 - price * 2, StaticData.HeroGold);
		// Inventory columns 1 to 3 are the sheet, the item number and the count.
		Assert.Equal(new[] { "ItemData", "0", "2" }, new[] { InventoryDataSheet.Inventory[0, 1], InventoryDataSheet.Inventory[0, 2], InventoryDataSheet.Inventory[0, 3] });
		// Yes closes the buy message.
		Assert.Null(Engine.FindLive(typeof(BuySellMessage_UI)));
		s.NoExceptions();
	}

	[Fact]
	public void SellingADraggedItemPaysHalfItsPriceForEachOneSold()
	{
		var s = AtEndShop(0);
		// Three Potions in cell 0 and three Ethers in cell 1. The start gold is 0, so all gold
		// afterwards comes from the sale.
		StaticFunction.ItemInsertOk("0_null", "ItemData", 3, 0, -1, false, false);
		StaticFunction.ItemInsertOk("1_null", "ItemData", 3, 0, -1, false, false);
		s.Do("press Inventory_UI.Shop_Open_Button", "frames 2");

		// Ether (60 gold) dragged from its cell, the second (Slot_1), onto the shop's sell place: 30 gold each; the Potion
		// in the first cell stays.
		s.Do("press Inventory_View.ItemDragStart Slot_1", "press Shop_UI_Script.Sell_Drop", "frames 1");
		Assert.Equal("Sell", BuySellMessage_UI.Buy_Sell_Choice);
		Assert.Equal("30", BuySellMessage_UI.Item_Cost);
		// The sell count starts at the whole stack. One minus sells 2: 2 × 30 = 60, leaving 1
		// Ether.
		Assert.Equal(3, BuySellMessage_UI.Item_CalCount);
		s.Do("press BuySellMessage_UI.Item_Minus_Button", "press BuySellMessage_UI.BuySellMessageYes", "frames 1");

		Assert.Equal(60, StaticData.HeroGold);
		Assert.Equal(new[] { "ItemData", "1", "1" }, new[] { InventoryDataSheet.Inventory[1, 1], InventoryDataSheet.Inventory[1, 2], InventoryDataSheet.Inventory[1, 3] });
		Assert.Equal("3", InventoryDataSheet.Inventory[0, 3]);
		// The drop flag is cleared after the sale, so a later drop is handled as a new one.
		Assert.False(Shop_UI_Script.SellItemDrop);
		s.NoExceptions();
	}

	[Fact]
	public void BuildUpOfADraggedWeaponTakesItsPriceAndGivesItBackBuiltUp()
	{
		var s = AtEndShop(1000);
		StaticFunction.ItemInsertOk("0_null", "WeaponData", 1, 0, -1, false, false);
		s.Do("press Inventory_UI.Build_Up_Open_Button", "frames 2");
		Assert.True(Inventory_UI.Static_Build_Up_UI.activeSelf);

		// Sword (WeaponData 0, no build-up yet) dragged from the first inventory cell onto the smith slot; the four
		// build-up buttons open and show their prices (BuildUp sheet column 3).
		s.Do("press Inventory_View.ItemDragStart", "press Build_Up_Slot.BuildUp_Item_Drop", "frames 20");
		// Column 4 "null" means no build-up yet. The weapon is moved out of its cell, not copied
		// (next line).
		Assert.Equal(new[] { "WeaponData", "0", "null" }, new[] { Build_Up_Slot.BuildUp_Item_Slot[1], Build_Up_Slot.BuildUp_Item_Slot[2], Build_Up_Slot.BuildUp_Item_Slot[4] });
		Assert.Equal("null", InventoryDataSheet.Inventory[0, 1]);
		// BuildUp_Origin_Data[0] is the BuildUp sheet row. In that row, column 0 is the kind, 2
		// the build-up and 3 the price.
		int row = int.Parse(Build_Up_Slot.BuildUp_Origin_Data[0]);
		Assert.Equal("Weapon", InventoryDataSheet.BuildUpData[row, 0]);

		// The first build-up, played: the price is paid, and after its animation the slot's item has the build-up.
		s.Do("press Build_Up_UI_Script.BuilUp_SelectButton 0", "press Build_Up_UI_Script.PlayBuildUp_Button");
		// The price is taken when Play is pressed, before the animation.
		Assert.Equal(1000 - int.Parse(InventoryDataSheet.BuildUpData[row, 3]), StaticData.HeroGold);
		s.Do("frames 140");
		// 140 frames cover the animation; Go_BuildUp is cleared at its end.
		Assert.Null(Build_Up_UI_Script.Go_BuildUp);
		Assert.Equal(InventoryDataSheet.BuildUpData[row, 2], Build_Up_Slot.BuildUp_Item_Slot[4]);

		// OK puts it back in the inventory with its build-up.
		s.Do("press Inventory_UI.Build_Up_OkEnd_Button", "frames 1");
		// The weapon comes back to the first cell with count 1 and carries the build-up in column
		// 4.
		Assert.Equal(new[] { "WeaponData", "0", "1", InventoryDataSheet.BuildUpData[row, 2] },
			new[] { InventoryDataSheet.Inventory[0, 1], InventoryDataSheet.Inventory[0, 2], InventoryDataSheet.Inventory[0, 3], InventoryDataSheet.Inventory[0, 4] });
		Assert.False(Inventory_UI.Static_Build_Up_UI.activeSelf);
		s.NoExceptions();
	}

	[Fact]
	public void OpeningTheShopFromBuildUpGivesTheSmithSlotsWeaponBackOnce()
	{
		var s = AtEndShop(1000);
		StaticFunction.ItemInsertOk("0_null", "WeaponData", 1, 0, -1, false, false);
		s.Do("press Inventory_UI.Build_Up_Open_Button", "frames 2", "press Inventory_View.ItemDragStart", "press Build_Up_Slot.BuildUp_Item_Drop", "frames 20");

		// The shop page, opened twice, puts the Sword back in the inventory and empties the smith slot.
		s.Do("press Inventory_UI.Shop_Open_Button", "frames 2", "press Inventory_UI.Shop_Open_Button", "frames 2");
		Assert.Equal(new[] { "WeaponData", "0", "1" }, new[] { InventoryDataSheet.Inventory[0, 1], InventoryDataSheet.Inventory[0, 2], InventoryDataSheet.Inventory[0, 3] });
		Assert.Equal("null", InventoryDataSheet.Inventory[1, 1]);
		s.NoExceptions();
	}

	[Fact]
	public void ContinueFadesOutAndGoesThroughTheLoadingSceneToTheNextStage()
	{
		var s = AtEndShop(0);
		s.Do("press Inventory_UI.Continue_Button", "frames 30");
		// 30 frames into the fade the shop is still active; the loading scene follows within 20
		// frames.
		Assert.Equal("00_EndShop", Engine.ActiveScene);
		s.Until("00_LoadingScene", 20);
		// ShopNextScene "Stage2" is split into the target "Stage" and the number "2".
		Assert.Equal("Stage", StaticSystemFunction.GameNextStage_Target);
		Assert.Equal("2", StaticSystemFunction.GameNextStage_Target_Num);
		s.Until("Stage", 200);
		s.NoExceptions();
	}
}

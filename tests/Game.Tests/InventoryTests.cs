using StandIn;
using Xunit;

// Inventory in a story scene: an item dragged from its cell onto the bin and the throw-away dialog
// (Empty_Message_UI), the item detail of a cell (Item_View) and a weapon dragged onto an equipment slot of the status page.
public class InventoryTests
{
	[Fact]
	public void ThrowingAwayTakesTheChosenCountOutOfTheInventory()
	{
		var s = new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 1", "frames 80", "press TitleManager.FirstHelpButton").Until("03_Scene", 200).Do("frames 5");
		// Puts 3 of ItemData 0 in cell 0; column 3 of a cell is its count as a string.
		StaticFunction.ItemInsertOk("0_null", "ItemData", 3, 0, -1, false, false);
		Assert.Equal("3", InventoryDataSheet.Inventory[0, 3]);

		// The bin's dialog starts with the whole count of the dragged cell, 3.
		s.Do("press Inventory_View.ItemDragStart", "press Empty_Script.Empty_On", "frames 1");
		Assert.Equal("Inven", Empty_Message_UI.Erase_Target);
		Assert.Equal(3, Empty_Message_UI.Item_CalCount);

		// One minus lowers the count to throw away from 3 to 2, so Yes leaves 3 - 2 = 1 in the
		// cell.
		s.Do("press Empty_Message_UI.Item_Minus_Button", "press Empty_Message_UI.EmptyMessageYes", "frames 1");
		Assert.Equal("1", InventoryDataSheet.Inventory[0, 3]);
		// Yes also closes the dialog.
		Assert.Null(Engine.FindLive(typeof(Empty_Message_UI)));
		s.NoExceptions();
	}

	// A new game up to the first talk of 03_Scene, whose script has made the party (StaticData.VillageHeroArray).
	static Session AtFirstTalk()
	{
		return new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 1", "frames 80", "press TitleManager.FirstHelpButton").Until("03_Scene", 200).Do("frames 120");
	}

	[Fact]
	public void TappingACellShowsTheItemDetailWithItsName()
	{
		var s = AtFirstTalk();
		// Shield (WeaponData 2) in the first cell.
		StaticFunction.ItemInsertOk("2_null", "WeaponData", 1, 0, -1, false, false);
		s.Do("press Inventory_UI.Inven_Open_Button", "frames 1", "press Inventory_View.Item_Button_Click", "frames 2");

		Assert.True(Inventory_UI.Inventory_On);
		Assert.Equal("Inventory", Inventory_UI.Now_Detail_View_Source);
		var view = (Item_View)Engine.FindLive(typeof(Item_View));
		// The name shown comes from the weapon sheet's row 2, column 1, used as an index into
		// WeaponStringArray; with language 1 that reads "Shield".
		Assert.Equal(StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[2, 1])], view.Name_Text.text);
		Assert.Equal("Shield", view.Name_Text.text);
		s.NoExceptions();
	}

	[Fact]
	public void AWeaponDroppedOnTheRightHandSlotIsEquippedAndTheOldOneComesBack()
	{
		var s = AtFirstTalk();
		// Hero 0 holds the Sword (WeaponData 0) in the right hand; a Shield (WeaponData 2, a weapon type it may use) in the first cell.
		Assert.Equal("0_null", GameManager.StageHeroArray[0, 24]);
		StaticFunction.ItemInsertOk("2_null", "WeaponData", 1, 0, -1, false, false);
		s.Do("press Inventory_UI.Inven_Open_Button", "press Inventory_UI.State_Open_Button", "frames 2");
		Assert.True(Inventory_UI.Static_State_UI.activeSelf);
		Assert.Equal("hero", State_Script.State_Character_Type);
		// Outside a battle the page shows the hero's own defence.
		Assert.Equal(GameManager.StageHeroArray[0, 53], ((State_Script)Engine.FindLive(typeof(State_Script))).Defense_Text.text);

		// Dragged from the cell onto the right-hand slot (State_Item_View Slot_0).
		s.Do("press Inventory_View.ItemDragStart", "press State_Item_View.Equip_Drop", "frames 1");
		// Equipping writes the slot both to the stage's hero row and to the hero data sheet.
		Assert.Equal("2_null", GameManager.StageHeroArray[0, 24]);
		Assert.Equal("2_null", CharacterDataSheet.HeroArrayData[0, 24]);
		// The Sword comes back into cell 0 with count 1, where the Shield was; columns 1 and 2 are
		// the sheet and its row.
		Assert.Equal(new[] { "WeaponData", "0", "1" }, new[] { InventoryDataSheet.Inventory[0, 1], InventoryDataSheet.Inventory[0, 2], InventoryDataSheet.Inventory[0, 3] });
		// No cell may still hold the Shield after it is equipped.
		for (int i = 0; i < InventoryDataSheet.AllInventoryMax; i++)
		{
			Assert.False(InventoryDataSheet.Inventory[i, 1] == "WeaponData" && InventoryDataSheet.Inventory[i, 2] == "2");
		}

		// A weapon (WeaponData 5, past the armour sheet's rows) dropped on the headgear slot (Slot_2) is refused.
		string headgear = GameManager.StageHeroArray[0, 26];
		// Cell 0 now holds the Sword, so this weapon is in the next cell, which the drag names
		// Slot_1.
		StaticFunction.ItemInsertOk("5_null", "WeaponData", 1, 0, -1, false, false);
		s.Do("press Inventory_View.ItemDragStart Slot_1", "press State_Item_View.Equip_Drop Slot_2", "frames 1");
		// A refused drop shows message 419 and leaves the headgear slot as it was.
		Assert.Equal(StaticData.MessageBoxStringArray[419], StaticFunction.MessageBoxString);
		Assert.Equal(headgear, GameManager.StageHeroArray[0, 26]);
		s.NoExceptions();
	}
}

using StandIn;
using Xunit;

// Inventory: an item dragged from its cell onto the bin, and the throw-away dialog (Empty_Message_UI).
public class InventoryTests
{
	[Fact]
	public void ThrowingAwayTakesTheChosenCountOutOfTheInventory()
	{
		var s = new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 1", "frames 80", "press TitleManager.FirstHelpButton").Until("03_Scene", 200).Do("frames 5");
		StaticFunction.ItemInsertOk("0_null", "ItemData", 3, 0, -1, false, false);
		Assert.Equal("3", InventoryDataSheet.Inventory[0, 3]);

		s.Do("press Inventory_View.ItemDragStart", "press Empty_Script.Empty_On", "frames 1");
		Assert.Equal("Inven", Empty_Message_UI.Erase_Target);
		Assert.Equal(3, Empty_Message_UI.Item_CalCount);

		s.Do("press Empty_Message_UI.Item_Minus_Button", "press Empty_Message_UI.EmptyMessageYes", "frames 1");
		Assert.Equal("1", InventoryDataSheet.Inventory[0, 3]);
		Assert.Null(Engine.FindLive(typeof(Empty_Message_UI)));
		s.NoExceptions();
	}
}

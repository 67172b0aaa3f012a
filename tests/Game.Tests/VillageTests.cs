using StandIn;
using UnityEngine;
using Xunit;

// The village: Village_01, a story scene whose script's first row is Village, with its menu, a shopkeeper
// standing on a TouchShop and a move point (TouchLoadScene); and a save there, loaded from the title.
public class VillageTests
{
	// The village by a test build's --StartTestVillage Village_01 (its party: TitleManager's test heroes).
	static Session AtVillage()
	{
		return StoryTests.NewGame("Village_01", "--StartTestVillage", "Village_01").Do("frames 40");
	}

	// A tap on the screen point of a world position.
	static string TapAt(float x, float y)
	{
		// The screen point depends on where the camera is now, so call this only once the scene
		// has placed it.
		Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f));
		return "tap " + p.x + " " + p.y;
	}

	[Fact]
	public void TheVillageLoadsWithItsMenuItsShopkeeperAndItsMovePoint()
	{
		var s = AtVillage();
		Assert.Equal("Village", StaticData.GamePart);
		Assert.Equal("Village", Game_SceneManager.NextStage);
		Assert.Equal(1, StaticData.TitleStringNum);
		Assert.Equal("NowDraw", Game_SceneManager.S_Village_Menu_Now);
		Assert.True(Inventory_UI.Static_Scene_Button_UI.activeSelf);
		Assert.True(Inventory_UI.Shop_Button_On);
		Assert.Equal("true", StaticData.EventVillageMenu_On);
		// Tile 6,4 is where the tap in the shop test opens the shop.
		Assert.Equal(new Vector3(6f, 4f, StaticData.characterDepth), GameManager.StageHeroImgArray[0].transform.position);
		// Shop list 2, which sells two items (see the next test).
		Assert.Equal(2, ((TouchShop)Engine.FindLive(typeof(TouchShop))).BuyList);
		Assert.Equal("Stage2", ((TouchLoadScene)Engine.FindLive(typeof(TouchLoadScene))).LoadScene0);
		s.NoExceptions();
	}

	[Fact]
	public void TouchingTheShopkeeperOpensTheShop()
	{
		var s = AtVillage();
		s.Do(TapAt(6f, 4f), "frames 2");
		Assert.True(Inventory_UI.Static_Shop_UI.activeSelf);
		Assert.Equal(2, Shop_UI_Script.BuyShopArrayMax);
		// The touch cover is on while the shop is open.
		Assert.True(StaticData.S_Touch_Cover);
		s.NoExceptions();
	}

	[Fact]
	public void TouchingTheMovePointAsksThenGoesToItsTargetScene()
	{
		var s = AtVillage();
		// Tile 12,4 is the move point.
		s.Do(TapAt(12f, 4f), "frames 1");
		var message = (TouchLoadMassage_Script)Engine.FindLive(typeof(TouchLoadMassage_Script));
		Assert.Equal(StaticData.MessageBoxStringArray[480], message.Message_Text.text);
		Assert.Equal("Stage2", message.LoadScene);

		s.Do("press TouchLoadMassage_Script.TouchLoad_Yes_Button").Until("00_LoadingScene", 60);
		Assert.Equal("Stage", StaticSystemFunction.GameNextStage_Target);
		Assert.Equal("2", StaticSystemFunction.GameNextStage_Target_Num);
		s.NoExceptions();
	}

	// The village's script switches CameraTouch on (S_CameraTouchMove). Two touches moving apart zoom in, together zoom out,
	// each frame a little faster, and the zoom stops once the size passes 3 or 10; with the option Insert_Multi_Touch_OK
	// "Off" (options page 1, row 0) a pinch does nothing.
	[Fact]
	public void APinchZoomsTheCameraWithinItsBoundsWhileTheOptionIsOn()
	{
		var s = AtVillage();
		Assert.Equal("On", StaticDataSheet.Insert_Multi_Touch_OK);
		// Touches moving apart (100 to 300) lower the size, which zooms in.
		s.Do("pinch 568 320 100 300 4");
		Assert.Equal("4.5", s.Show("Camera.main.orthographicSize"));
		s.Do("pinch 568 320 100 400 20");
		// The zoom stops only after the size has passed 3, so it lands between 2 and 3.
		Assert.InRange(Camera.main.orthographicSize, 2f, 3f);
		s.Do("pinch 568 320 400 100 40");
		float far = Camera.main.orthographicSize;
		// Moving together grows the size, which stops just past 10.
		Assert.InRange(far, 10f, 11f);

		// Page_Next goes to options page 1; Right_0 turns Insert_Multi_Touch_OK Off.
		s.Do("press Inventory_UI.SystemButton", "press System_Canvas_UI.OptionButton", "press Option_Box.Page_Next", "press Option_Box.Right_0",
			"press Option_Box.OptionCloseButton", "press System_Canvas_UI.CloseButton", "pinch 568 320 100 400 20");
		Assert.Equal("Off", StaticDataSheet.Insert_Multi_Touch_OK);
		Assert.Equal(far, Camera.main.orthographicSize);
		s.NoExceptions();
	}

	// Save slot 0 from the system menu's save page (Load_UI): the slot chosen, then OK; Game_SceneManager.Update writes it.
	static Session SaveInSlot0(Session s)
	{
		return s.Do("press Inventory_UI.SystemButton", "frames 1", "press System_Canvas_UI.SaveDataButton", "frames 10", "press Load_UI.LoadButton 0", "frames 10", "press Load_UI.Load_Ok_Button", "frames 40");
	}

	// The slot keeps the scene and its row; saved again, the used slot asks first (Message_Overwrite).
	[Fact]
	public void SavingInTheVillageFromTheSystemMenuKeepsTheVillageInTheSlot()
	{
		var s = SaveInSlot0(AtVillage());
		// Save keys carry the slot number as a suffix, "_0" here.
		Assert.Equal("Village_01", PlayerPrefs.GetString("Game_StageFileName_0"));
		Assert.Equal(8, PlayerPrefs.GetInt("Scene_NowSceneData_0"));
		Assert.Equal("true", PlayerPrefs.GetString("EventVillageMenu_On_0"));
		Assert.Null(Load_UI.Loadgo);
		// After the write the save page is gone and the chosen slot is reset to -1.
		Assert.Equal(-1, StaticData.SaveDataInt);

		// An older row in the slot, kept until the question is answered.
		PlayerPrefs.SetInt("Scene_NowSceneData_0", 1);
		SaveInSlot0(s);
		Assert.NotNull(Engine.FindLive(typeof(Message_Overwrite)));
		// The older row stays until the question is answered.
		Assert.Equal(1, PlayerPrefs.GetInt("Scene_NowSceneData_0"));
		s.Do("press Message_Overwrite.Overwrite_Yes", "frames 40");
		Assert.Equal(8, PlayerPrefs.GetInt("Scene_NowSceneData_0"));
		s.NoExceptions();
	}

	// At the next start (a released build) the title's load page goes through the loading screen back to the village at
	// the saved row, with its menu, shopkeeper and move point made again.
	[Fact]
	public void LoadingTheVillageSaveFromTheTitleResumesTheVillageAtItsRow()
	{
		var saved = SaveInSlot0(AtVillage());
		// Start with no options, as a released build, so nothing forces the test village.
		var s = new Session(saved.Prefs).Start().Until("00_Title", 400).Do("frames 80");
		s.Do("press TitleManager.LoadGameButton", "press TitleManager.LoadDataButton", "frames 10", "press Load_UI.LoadButton 0", "frames 10", "press Load_UI.Load_Ok_Button", "frames 1");
		Assert.Equal("Village_01", StaticSystemFunction.GameNextStage_Target);
		s.Until("00_LoadingScene", 100).Until("Village_01", 200).Do("frames 40");
		Assert.Equal(8, Game_SceneManager.NowSceneData);
		Assert.Equal("Village", StaticData.GamePart);
		Assert.Equal("NowDraw", Game_SceneManager.S_Village_Menu_Now);
		// The party is the one from the save: heroes 0 to 5 and 8.
		Assert.Equal("0_1_2_3_4_5_8", string.Join("_", StaticData.VillageHeroArray));
		s.Do(TapAt(6f, 4f), "frames 2");
		// The shopkeeper is made again with its list of two.
		Assert.Equal(2, Shop_UI_Script.BuyShopArrayMax);
		s.NoExceptions();
	}
}

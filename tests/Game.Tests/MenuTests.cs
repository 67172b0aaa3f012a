using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The options, the language change in them, the in-game system menu back to the title, the
// title's album and the replay of a stage from its stage-start save ("Load stage").
public class MenuTests
{
	/// <summary>
	/// Runs up to 400 frames to the title, answers the first-run language question with the given
	/// index and lets 80 frames pass. Index 1 is the language StaticData.Language names "Eng"; with
	/// 0 the texts keep their "[Kor]" mark.
	/// </summary>
	static Session AtTitle(int language = 1)
	{
		return new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage " + language, "frames 80");
	}

	[Fact]
	public void OptionsFromTheTitleChangeTheBgmVolumeResetAndSaveOnClose()
	{
		var s = AtTitle().Do("press TitleManager.OptionButton", "frames 1");
		Assert.Equal("Option", TitleManager.Title_Page);
		// The box is kept so its text can be read after the presses; once the options close it is
		// no longer live.
		var box = (Option_Box)Engine.FindLive(typeof(Option_Box));

		// Two Page_Next presses reach page 2, where row 0 is the BGM volume. Two Right presses and
		// one Left leave it at the asserted 70.
		s.Do("press Option_Box.Page_Next", "press Option_Box.Page_Next", "press Option_Box.Right_0", "press Option_Box.Right_0", "press Option_Box.Left_0", "frames 1");
		Assert.Equal(2, StaticSystemFunction.OptionPage);
		Assert.Equal("70", StaticDataSheet.BGM_SoundVolume);
		Assert.Equal("70%", box.Option_Data_0.text);
		// The live BGM source is compared with 0.5 times the 70 percent, to three decimal places,
		// so the volume takes effect before the box closes.
		Assert.Equal(0.5f * 0.7f, StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume, 3);

		s.Do("press Option_Box.OptionCloseButton", "frames 1");
		// Closing writes the volume to PlayerPrefs and takes the title back to its main page.
		Assert.Equal("70", PlayerPrefs.GetString("BGM_SoundVolume"));
		Assert.Equal("TitlePage", TitleManager.Title_Page);
		Assert.Null(Engine.FindLive(typeof(Option_Box)));

		// Reset then close stores "60" and language 0, although language 1 was chosen at the
		// title, so Reset covers the language as well.
		s.Do("press TitleManager.OptionButton", "frames 1", "press Option_Box.ResetButton", "press Option_Box.OptionCloseButton", "frames 1");
		Assert.Equal("60", PlayerPrefs.GetString("BGM_SoundVolume"));
		Assert.Equal(0, PlayerPrefs.GetInt("LanguageInt"));
		s.NoExceptions();
	}

	[Fact]
	public void TheLanguageRowOfTheOptionsReloadsTheTextsInTheOtherLanguage()
	{
		var s = AtTitle(0).Do("press TitleManager.OptionButton", "frames 1");
		// With language 0, both the message and the talk texts carry the "[Kor]" mark before the
		// change.
		Assert.StartsWith("[Kor]", StaticData.MessageBoxStringArray[460]);
		Assert.StartsWith("[Kor]", StaticData.TalkStringArray[30]);

		// On page 0, Right on row 0 moves the language from 0 to 1 and reloads both text arrays at
		// once. The row then shows message 78 from the reloaded set.
		s.Do("press Option_Box.Right_0", "frames 1");
		Assert.Equal("Eng", StaticData.Language[StaticDataSheet.LanguageInt]);
		Assert.True(StaticSystemFunction.Gamming_Change_Language);
		Assert.DoesNotContain("[Kor]", StaticData.MessageBoxStringArray[460]);
		Assert.DoesNotContain("[Kor]", StaticData.TalkStringArray[30]);
		Assert.Equal(StaticData.MessageBoxStringArray[78], ((Option_Box)Engine.FindLive(typeof(Option_Box))).Option_Data_0.text);

		s.Do("press Option_Box.OptionCloseButton", "frames 1");
		// The new language is stored in PlayerPrefs when the box closes.
		Assert.Equal(1, PlayerPrefs.GetInt("LanguageInt"));
		s.NoExceptions();
	}

	[Fact]
	public void TheSystemMenuOfAStorySceneShowsHelpAndReturnsToTheTitle()
	{
		// FirstHelpButton on the title reaches 03_Scene within 200 frames. Five more frames let
		// the scene's UI come up before the system button is pressed.
		var s = AtTitle().Do("press TitleManager.FirstHelpButton").Until("03_Scene", 200).Do("frames 5");
		s.Do("press Inventory_UI.SystemButton", "frames 1");
		Assert.NotNull(Engine.FindLive(typeof(System_Canvas_UI)));
		// While the system menu is open, camera touch is off.
		Assert.False(StaticDataSheet.CameraTouch);

		s.Do("press System_Canvas_UI.HelpButton", "frames 1");
		// Help marks its first entry as viewed and puts up the Help_0_All copy.
		Assert.Equal("true", StaticFunction.ViewHelpMessage[0]);
		Assert.Equal("Help_0_All(Clone)", StaticFunction.HelpMessageObject.name);

		// Return to title asks first; Yes brings back the title within 100 frames and clears
		// GameStart.
		s.Do("press System_Canvas_UI.ReturnToTitleButton", "frames 1", "press Message_TitleGo.RTT_Yes").Until("00_Title", 100);
		Assert.False(StaticDataSheet.GameStart);
		s.NoExceptions();
	}

	[Fact]
	public void TheAlbumShowsConceptArtAndOpensTheEventPicturesOfTheStagesReached()
	{
		var s = AtTitle();
		// A stage-start save of stage slot 1 from an earlier game: the pictures listed for 1 in Album_Open open.
		PlayerPrefs.SetString("Stage_TitleString1", "2");
		// The save is set before the album opens, so it is in place when the album reads it.
		// Twenty frames let the page build; it starts on concept art.
		s.Do("press TitleManager.AlbumButton", "frames 20");
		Assert.Equal("Album", TitleManager.Title_Page);
		Assert.Equal("Concept", TitleManager.AlbumPage);
		var title = (TitleManager)Engine.FindLive(typeof(TitleManager));
		// On the concept page icon 2 is shown and icon 3 is hidden.
		Assert.True(title.Album_Icon_Obj[2].activeSelf);
		Assert.False(title.Album_Icon_Obj[3].activeSelf);

		// The first icon opens the full view at Concept_0, and Next steps to Concept_1.
		s.Do("press Album_Icon.IconClick", "frames 1");
		Assert.True(title.Album_Full_BG.activeSelf);
		Assert.Equal("Concept_0", title.Album_Full_Image.sprite.name);
		s.Do("press TitleManager.Album_Full_Next");
		Assert.Equal("Concept_1", title.Album_Full_Image.sprite.name);

		// With slot 1 holding "2", the event page opens the first two art groups and keeps the
		// third and the end movie closed. Icon 1's photo button works and icon 2's does not.
		s.Do("press TitleManager.Album_Full_Close", "press TitleManager.Album_Event", "frames 20");
		Assert.Equal(new[] { true, true, false }, StaticSystemFunction.AlbumEventArtOpen);
		Assert.True(title.Album_Icon_Obj[1].GetComponent<Album_Icon>().PhotoButton.GetComponent<Button>().interactable);
		Assert.False(title.Album_Icon_Obj[2].GetComponent<Album_Icon>().PhotoButton.GetComponent<Button>().interactable);
		Assert.False(StaticSystemFunction.EndMovieOpen);

		// An event icon shows the illustration and the talk line that Album_image_Array[0]
		// indexes.
		s.Do("press Album_Icon.IconClick", "frames 1");
		Assert.Equal("Illust_" + StaticData.Album_image_Array[0], title.Album_Full_Image_Prologue.sprite.name);
		Assert.Equal(StaticData.TalkStringArray[StaticData.Album_image_Array[0]], title.Album_Full_Prologue_Text.GetComponent<Text>().text);

		// The last stage reached opens everything.
		PlayerPrefs.SetString("Stage_TitleString25", "26");
		// The album is left and opened again so it reads the new save. With slot 25 holding "26",
		// all three groups and the end movie open.
		s.Do("press TitleManager.Album_Full_Close", "press TitleManager.Album_Exit", "press TitleManager.AlbumButton", "frames 20");
		Assert.Equal(new[] { true, true, true }, StaticSystemFunction.AlbumEventArtOpen);
		Assert.True(StaticSystemFunction.EndMovieOpen);
		s.Do("press TitleManager.Album_Exit");
		Assert.Equal("TitlePage", TitleManager.Title_Page);
		s.NoExceptions();
	}

	// The first battle of a test build as BattleTests start it, with --DummyGold 250 (StartStageSheet gives it and the start
	// of the game adds it again: 500) and the test build's inventory: the stage start saves them (slot 0). Later changes
	// are not in that save; at the next start the title's stage list loads it, the difficulty choice's Go goes through the
	// loading screen to stage 1 with the saved gold and inventory.
	[Fact]
	public void ReplayingAStageFromTheTitleStartsItWithTheGoldAndInventoryOfItsStart()
	{
		var first = BattleTests.AtStage("1", "--DummyGold", "250");
		Assert.Equal(500, PlayerPrefs.GetInt("Stage_HeroGoldInt0"));
		// Gold and the inventory are changed after the stage-start save. The replay must bring
		// back 500 and the count "8" instead.
		StaticData.HeroGold = 120;
		InventoryDataSheet.Inventory[0, 3] = "1";
		first.NoExceptions();
		Host.Run(new System.IO.StringReader(""));

		// This session shares first.Prefs, and Start resets the statics, so the save is the only
		// source of the values checked below.
		var s = new Session(first.Prefs).Start().Until("00_Title", 400).Do("frames 80");
		s.Do("press TitleManager.LoadGameButton", "press TitleManager.LoadStageButton", "frames 10");
		// The stage list marks slot 0 as holding a stage-start save.
		Assert.Equal("LoadStage", StaticData.SystemListPart);
		Assert.True(StaticSystemFunction.StageSaveData_On[0]);
		// Loading slot 0 and confirming opens the difficulty choice rather than the stage; Go with
		// difficulty 1 then heads for the loading scene.
		s.Do("press Load_UI.LoadButton 0", "frames 10", "press Load_UI.Load_Ok_Button", "frames 2");
		Assert.NotNull(StaticData.Level_Select_Canvas.GetComponent<Level_Select>());
		s.Do("press Level_Select.Difficult_Button 1", "press Level_Select.PlayButton").Until("00_LoadingScene", 60);
		Assert.Equal("Stage", StaticSystemFunction.GameNextStage_Target);
		Assert.Equal("1", StaticSystemFunction.GameNextStage_Target_Num);
		// Gold is 500 again, not the 120 set after the save, and the weapon's count is "8", not
		// "1".
		Assert.Equal(500, StaticData.HeroGold);
		Assert.Equal(new[] { "WeaponData", "0", "8" }, new[] { InventoryDataSheet.Inventory[0, 1], InventoryDataSheet.Inventory[0, 2], InventoryDataSheet.Inventory[0, 3] });

		// The test waits up to 200 frames for Stage, then 100 more. Turn 1, the gold and the
		// hero's columns 36 and 37 hold after the scene loads.
		s.Until("Stage", 200).Do("frames 100");
		Assert.Equal(1, GameManager.stageNumber);
		Assert.Equal(1, GameManager.StageTurnInt);
		Assert.Equal(500, StaticData.HeroGold);
		Assert.Equal("1,2", GameManager.StageHeroArray[0, 36] + "," + GameManager.StageHeroArray[0, 37]);
		s.NoExceptions();
	}

	// A battle saved in slot 0 from the system menu of Stage after the first enemy turn, loaded at the next
	// start from the title: GameManager.GameLoadFile_ING brings back the turn and the units where they stood.
	[Fact]
	public void ABattleSavedFromTheSystemMenuLoadsFromTheTitleAtItsTurnWithItsUnits()
	{
		var first = BattleTests.AtHeroTurn();
		// Two rounds of ending the hero turn and confirming the defence message, then the AI-turn
		// message and 400 frames, bring the battle to turn 2.
		first.Do("press GameManager.EnemyTurnButton", "frames 5", "press NormalDefenseMessage.Message_Yes", "frames 60",
			"press GameManager.EnemyTurnButton", "frames 5", "press NormalDefenseMessage.Message_Yes", "frames 60", "press Message_AITurn.Message_Yes", "frames 400");
		Assert.Equal(2, GameManager.StageTurnInt);
		// Columns 36 and 37 of friend 0 and enemy 1, and column 7 of friend 0, are kept for
		// comparison after the load.
		string[] units = { GameManager.StageFriendArray[0, 36] + "," + GameManager.StageFriendArray[0, 37], GameManager.StageEnemyArray[1, 36] + "," + GameManager.StageEnemyArray[1, 37], GameManager.StageFriendArray[0, 7] };

		// The save goes to slot 0 from the stage's system menu; the keys it writes end in _0.
		first.Do("press GameManager.Game_SystemButton", "frames 1", "press System_Canvas_UI.SaveDataButton", "frames 10", "press Load_UI.LoadButton 0", "frames 10", "press Load_UI.Load_Ok_Button", "frames 60");
		Assert.Equal("Stage", PlayerPrefs.GetString("Game_StageFileName_0"));
		Assert.Equal(2, PlayerPrefs.GetInt("Game_StageTurnInt_0"));
		first.NoExceptions();
		Host.Run(new System.IO.StringReader(""));

		// With the statics reset by Start, the turn and the units below can only come from the
		// slot-0 save.
		var s = new Session(first.Prefs).Start().Until("00_Title", 400).Do("frames 80");
		s.Do("press TitleManager.LoadGameButton", "press TitleManager.LoadDataButton", "frames 10", "press Load_UI.LoadButton 0", "frames 10", "press Load_UI.Load_Ok_Button");
		// Loading a data slot goes through the loading scene to Stage with no difficulty choice.
		s.Until("00_LoadingScene", 100).Until("Stage", 200).Do("frames 100");
		Assert.Equal(1, GameManager.stageNumber);
		Assert.Equal(2, GameManager.StageTurnInt);
		Assert.Equal(units, new[] { GameManager.StageFriendArray[0, 36] + "," + GameManager.StageFriendArray[0, 37], GameManager.StageEnemyArray[1, 36] + "," + GameManager.StageEnemyArray[1, 37], GameManager.StageFriendArray[0, 7] });
		Assert.Equal(1, GameManager.BonusItemGet_Amount);
		s.NoExceptions();
	}
}

using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The options (jobs.md J16), the language change in them (J17), the in-game system menu back to the title (J21) and the
// title's album (J22).
public class MenuTests
{
	static Session AtTitle(int language = 1)
	{
		return new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage " + language, "frames 80");
	}

	[Fact]
	public void OptionsFromTheTitleChangeTheBgmVolumeResetAndSaveOnClose()
	{
		var s = AtTitle().Do("press TitleManager.OptionButton", "frames 1");
		Assert.Equal("Option", TitleManager.Title_Page);
		var box = (Option_Box)Engine.FindLive(typeof(Option_Box));

		s.Do("press Option_Box.Page_Next", "press Option_Box.Page_Next", "press Option_Box.Right_0", "press Option_Box.Right_0", "press Option_Box.Left_0", "frames 1");
		Assert.Equal(2, StaticSystemFunction.OptionPage);
		Assert.Equal("70", StaticDataSheet.BGM_SoundVolume);
		Assert.Equal("70%", box.Option_Data_0.text);
		Assert.Equal(0.5f * 0.7f, StaticData.BGM_SoundObject.GetComponent<AudioSource>().volume, 3);

		s.Do("press Option_Box.OptionCloseButton", "frames 1");
		Assert.Equal("70", PlayerPrefs.GetString("BGM_SoundVolume"));
		Assert.Equal("TitlePage", TitleManager.Title_Page);
		Assert.Null(Engine.FindLive(typeof(Option_Box)));

		s.Do("press TitleManager.OptionButton", "frames 1", "press Option_Box.ResetButton", "press Option_Box.OptionCloseButton", "frames 1");
		Assert.Equal("60", PlayerPrefs.GetString("BGM_SoundVolume"));
		Assert.Equal(0, PlayerPrefs.GetInt("LanguageInt"));
		s.NoExceptions();
	}

	[Fact]
	public void TheLanguageRowOfTheOptionsReloadsTheTextsInTheOtherLanguage()
	{
		var s = AtTitle(0).Do("press TitleManager.OptionButton", "frames 1");
		Assert.StartsWith("[Kor]", StaticData.MessageBoxStringArray[460]);
		Assert.StartsWith("[Kor]", StaticData.TalkStringArray[30]);

		s.Do("press Option_Box.Right_0", "frames 1");
		Assert.Equal("Eng", StaticData.Language[StaticDataSheet.LanguageInt]);
		Assert.True(StaticSystemFunction.Gamming_Change_Language);
		Assert.DoesNotContain("[Kor]", StaticData.MessageBoxStringArray[460]);
		Assert.DoesNotContain("[Kor]", StaticData.TalkStringArray[30]);
		Assert.Equal(StaticData.MessageBoxStringArray[78], ((Option_Box)Engine.FindLive(typeof(Option_Box))).Option_Data_0.text);

		s.Do("press Option_Box.OptionCloseButton", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("LanguageInt"));
		s.NoExceptions();
	}

	[Fact]
	public void TheSystemMenuOfAStorySceneShowsHelpAndReturnsToTheTitle()
	{
		var s = AtTitle().Do("press TitleManager.FirstHelpButton").Until("03_Scene", 200).Do("frames 5");
		s.Do("press Inventory_UI.SystemButton", "frames 1");
		Assert.NotNull(Engine.FindLive(typeof(System_Canvas_UI)));
		Assert.False(StaticDataSheet.CameraTouch);

		s.Do("press System_Canvas_UI.HelpButton", "frames 1");
		Assert.Equal("true", StaticFunction.ViewHelpMessage[0]);
		Assert.Equal("Help_0_All(Clone)", StaticFunction.HelpMessageObject.name);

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
		s.Do("press TitleManager.AlbumButton", "frames 20");
		Assert.Equal("Album", TitleManager.Title_Page);
		Assert.Equal("Concept", TitleManager.AlbumPage);
		var title = (TitleManager)Engine.FindLive(typeof(TitleManager));
		Assert.True(title.Album_Icon_Obj[2].activeSelf);
		Assert.False(title.Album_Icon_Obj[3].activeSelf);

		s.Do("press Album_Icon.IconClick", "frames 1");
		Assert.True(title.Album_Full_BG.activeSelf);
		Assert.Equal("Concept_0", title.Album_Full_Image.sprite.name);
		s.Do("press TitleManager.Album_Full_Next");
		Assert.Equal("Concept_1", title.Album_Full_Image.sprite.name);

		s.Do("press TitleManager.Album_Full_Close", "press TitleManager.Album_Event", "frames 20");
		Assert.Equal(new[] { true, true, false }, StaticSystemFunction.AlbumEventArtOpen);
		Assert.True(title.Album_Icon_Obj[1].GetComponent<Album_Icon>().PhotoButton.GetComponent<Button>().interactable);
		Assert.False(title.Album_Icon_Obj[2].GetComponent<Album_Icon>().PhotoButton.GetComponent<Button>().interactable);
		Assert.False(StaticSystemFunction.EndMovieOpen);

		s.Do("press Album_Icon.IconClick", "frames 1");
		Assert.Equal("Illust_" + StaticData.Album_image_Array[0], title.Album_Full_Image_Prologue.sprite.name);
		Assert.Equal(StaticData.TalkStringArray[StaticData.Album_image_Array[0]], title.Album_Full_Prologue_Text.GetComponent<Text>().text);

		// The last stage reached opens everything.
		PlayerPrefs.SetString("Stage_TitleString25", "26");
		s.Do("press TitleManager.Album_Full_Close", "press TitleManager.Album_Exit", "press TitleManager.AlbumButton", "frames 20");
		Assert.Equal(new[] { true, true, true }, StaticSystemFunction.AlbumEventArtOpen);
		Assert.True(StaticSystemFunction.EndMovieOpen);
		s.Do("press TitleManager.Album_Exit");
		Assert.Equal("TitlePage", TitleManager.Title_Page);
		s.NoExceptions();
	}
}

using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The ending: the epilogue picture-book, the ending film 48_Scene, then 49_Scene, and the
// album's ending film 48_OST (class Ending_Scene_Script).
public class EndingTests
{
	static Session AtTitle()
	{
		// Waits up to 400 frames for the title, answers the first-start language choice with 1
		// (English) and lets 80 frames pass before any press.
		return new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 1", "frames 80");
	}

	// The album's ending film opens once the last stage (26, StaticSystemFunction.Stage_Max) has begun and written its
	// stage-start save Stage_TitleString25 (AlbumArtOpen_Cal): a test build's stage 26, then back to the title by the
	// system menu, whose album's Ending_Movie button is then open; before, on a first start, it is shut.
	[Fact]
	public void TheLastStageOpensTheAlbumsEndingFilmWhichPlaysAndATouchGoesBackToTheAlbum()
	{
		AtTitle().Do("press TitleManager.AlbumButton", "frames 20");
		Assert.False(StaticSystemFunction.EndMovieOpen);
		Assert.False(EndingMovieButton().interactable);

		var s = BattleTests.AtStage("26").Do("press GameManager.Game_SystemButton", "frames 1", "press System_Canvas_UI.ReturnToTitleButton", "frames 1",
			"press Message_TitleGo.RTT_Yes").Until("00_Title", 100).Do("frames 20", "press TitleManager.AlbumButton", "frames 20");
		// Starting stage 26 writes its stage-start save under index 25, one below the stage
		// number.
		Assert.True(PlayerPrefs.HasKey("Stage_TitleString25"));
		Assert.True(StaticSystemFunction.EndMovieOpen);
		Assert.True(EndingMovieButton().interactable);

		s.Do("press TitleManager.Album_Ending").Until("48_OST", 2).Do("frames 40");
		var film = (Ending_Scene_Script)Engine.FindLive(typeof(Ending_Scene_Script));
		Assert.True(film.Scene_48_Text[0].activeSelf);
		// 40 frames in, only the first line of the film has been typed; the fourth is still
		// hidden.
		Assert.False(film.Scene_48_Text[3].activeSelf);
		Assert.Equal("Illust_11", film.Illust_Image.sprite.name);

		s.Do("press Ending_Scene_Script.Touch_Button").Until("00_Title", 2).Do("frames 20");
		Assert.Equal("Album", TitleManager.Title_Page);
		Assert.Equal("Album", StaticData.GamePart);
		Assert.False(StaticData.Title_ALBUM_SONG);
		s.NoExceptions();
	}

	static Button EndingMovieButton() => System.Linq.Enumerable.First(Engine.LiveObjects(), o => o.name == "Ending_Movie").GetComponent<Button>();

	[Fact]
	public void TheEndingFilmTypesItsLastLinesThen49_SceneGoesBackToTheAlbum()
	{
		var s = StoryTests.NewGame("48_Scene", "--StartTestVillage", "48_Scene");
		var film = (Ending_Scene_Script)Engine.FindLive(typeof(Ending_Scene_Script));
		for (int i = 0; i < 8000 && film.Prologue_TextString != StaticData.TalkStringArray[1113]; i++)
		{
			s.Do("frames 1");
		}
		Assert.Equal("Illust_42", film.Illust_Image.sprite.name);
		s.Do("frames 1", "press Ending_Scene_Script.Touch_Button");
		// After the touch, the last line stands whole in Solo_Text[0].
		Assert.Equal(StaticData.TalkStringArray[1113], film.Solo_Text[0].text);

		// 49_Scene's touch also goes back to the title's album page.
		s.Until("49_Scene", 3000).Do("frames 1", "press Ending_Scene_Script.Touch_Button").Until("00_Title", 2).Do("frames 20");
		Assert.Equal("Album", TitleManager.Title_Page);
		s.NoExceptions();
	}

	[Fact]
	public void TheEpilogueTurnsItsLinesThenPlaysTheEndingFilm()
	{
		// The press after 40 frames turns the book to its first line, 1063.
		var s = StoryTests.NewGame("Epilogue", "--StartTestVillage", "Epilogue").Do("frames 40", "press Prologue_Scene_Script.Prolrogue_Button", "frames 1");
		var book = (Prologue_Scene_Script)Engine.FindLive(typeof(Prologue_Scene_Script));
		Assert.Equal(StaticData.TalkStringArray[1063], book.Story_Text_Array[0].text);

		s.Until("48_Scene", 2000);
		Assert.Equal(StaticData.TalkStringArray[1184], book.Story_Text_Array[14].text);
		s.NoExceptions();
	}
}

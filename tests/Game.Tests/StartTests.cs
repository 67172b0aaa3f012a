/*
 * Follows the program from a fresh start to the title: the tables and texts loaded at boot, the
 * logo, the first-run language choice and how it is kept across starts, the title's picture swipe
 * and quitting. Each test uses its own Session and ends with NoExceptions.
 */
using StandIn;
using UnityEngine;
using Xunit;

// Boot, logo and title: the program from its start to the title page.
public class StartTests
{
	[Fact]
	public void BootLoadsTheTablesTextsAndOptionsThenTheLogo()
	{
		// One frame after Start, the boot work is done and the logo scene is active.
		var s = new Session().Start().Do("frames 1");

		Assert.Equal("0_Logo", Engine.ActiveScene);
		Assert.Equal(EnemyDataSheet.MaxEnemyArrayCount, EnemyDataSheet.EnemyArrayData.GetLength(1));
		// Column 1 of enemy row 0 indexes NameStringArray, and that name ends in "Enemy 1", so the
		// tables and the texts are both loaded.
		Assert.EndsWith("Enemy 1", StaticData.NameStringArray[int.Parse(EnemyDataSheet.EnemyArrayData[0, 1])]);
		Assert.StartsWith("[Kor]", StaticData.MessageBoxStringArray[460]);
		// With empty prefs the language question is pending and the texts are in language 0,
		// marked "[Kor]".
		Assert.True(StaticSystemFunction.FirstLangSelect);
		Assert.Equal("_All", StaticData.Canvas_Screen_Data);
		s.NoExceptions();
	}

	[Fact]
	public void LogoPlaysThenLoadsTheTitle()
	{
		var s = new Session().Start().Until("0_Logo");
		s.Until("00_Title", 400);
		// Session routes Engine.Output into Output, where a scene change appears as "scene: " plus
		// its name.
		Assert.Contains("scene: 00_Title", s.Output);
		s.NoExceptions();
	}

	[Fact]
	public void FirstRunAsksTheLanguageThenShowsTheTitleAndTheNextStartRemembersIt()
	{
		var s = new Session().Start().Until("00_Title", 400).Do("frames 60");
		Assert.Equal("FirstLangSelect", s.Show("TitleManager.Title_Page"));

		s.Do("press TitleManager.FirstLanguage 1", "frames 80");
		Assert.Equal("TitlePage", s.Show("TitleManager.Title_Page"));
		Assert.Equal("Eng", StaticData.Language[StaticDataSheet.LanguageInt]);
		Assert.DoesNotContain("[Kor]", StaticData.MessageBoxStringArray[460]);
		Assert.True(s.Show("TitleManager.TitleButton_New") != "null");
		Assert.True(((TitleManager)Engine.FindLive(typeof(TitleManager))).TitleButton_New.activeSelf);
		s.NoExceptions();

		Host.Run(new System.IO.StringReader(""));
		// A second session on the same prefs: with the language stored, the title opens on its
		// main page.
		var again = new Session(s.Prefs).Start().Until("00_Title", 400).Do("frames 80");
		Assert.Equal("TitlePage", again.Show("TitleManager.Title_Page"));
		Assert.Equal(1, StaticDataSheet.LanguageInt);
		again.NoExceptions();
	}

	[Fact]
	public void SwipingTheTitleCyclesTheUnlockedPictures()
	{
		var s = new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 0", "frames 80");
		// SceneViewMax is raised to 2 by hand, giving pictures 0 to 2. A tap sets the pointer, so
		// 900 to 300 goes forward one picture and 300 to 900 goes back one.
		StaticData.SceneViewMax = 2;
		s.Do("tap 900 300", "press TitleManager.Title_BG_Drag_Begin", "tap 300 300", "press TitleManager.Title_BG_Drag_End");
		Assert.Equal(1, StaticData.SceneView);
		s.Do("tap 300 300", "press TitleManager.Title_BG_Drag_Begin", "tap 900 300", "press TitleManager.Title_BG_Drag_End");
		Assert.Equal(0, StaticData.SceneView);
		// Back past the first picture wraps to the last unlocked one.
		s.Do("tap 300 300", "press TitleManager.Title_BG_Drag_Begin", "tap 900 300", "press TitleManager.Title_BG_Drag_End");
		// The picture chosen is also stored in PlayerPrefs as SceneView.
		Assert.Equal(2, StaticData.SceneView);
		Assert.Equal(2, PlayerPrefs.GetInt("SceneView"));
		s.NoExceptions();
	}

	[Fact]
	public void ExitAsksThenQuits()
	{
		var s = new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 0", "frames 80");
		// Exit opens a confirm; Yes and 60 frames make the engine record a quit request.
		s.Do("press TitleManager.ExitGameButton", "frames 1", "press Message_Quit.Quit_Yes", "frames 60");
		Assert.True(Engine.QuitRequested);
		s.NoExceptions();
	}
}

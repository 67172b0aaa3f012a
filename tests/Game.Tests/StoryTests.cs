using StandIn;
using UnityEngine;
using Xunit;

// New game, loading screen and the story scenes played by Game_SceneManager, on the way to the first battle.
public class StoryTests
{
	static Session AtTitle()
	{
		return new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 1", "frames 80");
	}

	[Fact]
	public void NewGameChoosesTheDifficultySkipsThePrologueAndLoadsTheFirstStoryScene()
	{
		var s = AtTitle().Do("press TitleManager.NewGameButton", "frames 2");
		Assert.True(StaticData.Level_Select_Canvas.GetComponent<Level_Select>() != null);
		// Play with no difficulty chosen: message 460 on its page (Message_0), which closes.
		s.Do("press Level_Select.PlayButton", "frames 1");
		Assert.Equal(StaticData.MessageBoxStringArray[460], StaticData.Touch_Message_Canvas.GetComponent<Message_0>().Message_Text.text);
		s.Do("press Message_0.Message_Close", "frames 1");
		Assert.False(StaticData.Touch_Message_Canvas);

		s.Do("press Level_Select.Difficult_Button 1", "press Level_Select.PlayButton", "press TitleManager.MessageButton_1", "press TitleManager.FirstHelpButton", "frames 12");
		Assert.Equal("00_LoadingScene", Engine.ActiveScene);
		Assert.Equal("03_Scene", StaticSystemFunction.GameNextStage_Target);
		Assert.Equal(1, StaticDataSheet.Difficult_Num);
		Assert.Equal(1, PlayerPrefs.GetInt("Difficult_Num"));

		s.Until("03_Scene", 200);
		s.NoExceptions();
	}

	[Fact]
	public void TheStorySceneTalksThenSendsTheGameToTheFirstBattle()
	{
		var s = AtTitle().Do("press TitleManager.FirstHelpButton").Until("03_Scene", 200).Do("frames 40");
		Assert.Equal("Stage1", Game_SceneManager.NextStage);
		Assert.Equal("S_Talk", Game_SceneManager.SceneArray[Game_SceneManager.NowSceneData, 0]);
		Assert.True(Game_SceneManager.TalkOn);
		Assert.Equal(StaticData.TalkStringArray[30], TalkUI_Script.Static_TalkText.text);
		Assert.Equal(StaticData.NameStringArray[0], TalkUI_Script.Static_Talk_Name.text);
		Assert.Equal(new Vector3(6f, 2f, StaticData.characterDepth), GameManager.StageHeroImgArray[1].transform.position);

		int talk = Game_SceneManager.NowSceneData;
		s.Do("press SceneTalk_Button.SceneTalkButton", "frames 5");
		Assert.Equal(talk + 1, Game_SceneManager.NowSceneData);
		Assert.Equal(StaticData.TalkStringArray[31], TalkUI_Script.Static_TalkText_FaceNone.text);

		s.Do("press SceneTalk_Button.SceneTalkButton", "frames 1");
		Assert.False(Game_SceneManager.TalkOn);
		s.Until("00_LoadingScene", 100);
		Assert.Equal("Stage", StaticSystemFunction.GameNextStage_Target);
		Assert.Equal("1", StaticSystemFunction.GameNextStage_Target_Num);
		s.NoExceptions();
	}

	[Fact]
	public void TheLoadingScreenFillsItsBarThenLoadsItsTarget()
	{
		var s = AtTitle().Do("press TitleManager.FirstHelpButton", "frames 12", "frames 40");
		var loading = (LoadingScript)Engine.FindLive(typeof(LoadingScript));
		Assert.InRange(loading.Loading_Var.fillAmount, 0.4f, 0.6f);
		Assert.Equal(StaticData.LoadingHelpStringArray[StaticData.LoadingTextInt], loading.Loading_HelpText.GetComponent<UnityEngine.UI.Text>().text);

		s.Until("03_Scene", 60);
		Assert.Null(StaticSystemFunction.GameNextStage_Target);
		s.NoExceptions();
	}

	[Fact]
	public void ThePrologueTurnsItsPagesThenTheSecondSceneLeadsToTheThird()
	{
		var s = AtTitle().Do("press TitleManager.NewGameButton", "frames 2", "press Level_Select.Difficult_Button 2", "press Level_Select.PlayButton");
		s.Until("01_Prologue", 200).Do("frames 1");
		Assert.Equal(2, StaticDataSheet.Difficult_Num);
		for (int page = 0; page < 7; page++)
		{
			s.Do("press Book.Book_Button", "press Book.Book_Button", "frames 40");
			Assert.Equal(page + 1, PrologueManager.PrologueIllust);
		}
		s.Do("press Book.Book_Button", "press Book.Book_Button").Until("02_Scene", 60).Do("frames 40");
		Assert.Equal("03_Scene", Game_SceneManager.NextStage);
		Assert.Equal(StaticData.TalkStringArray[20], TalkUI_Script.Static_TalkText_FaceNone.text);

		s.Do("press SceneTalk_Button.SceneTalkButton").Until("03_Scene", 60);
		s.NoExceptions();
	}

	[Fact]
	public void TheStorySceneCreatesItsEventShowsAnEmotionAndCentresTheCamera()
	{
		var s = AtTitle().Do("press TitleManager.FirstHelpButton").Until("03_Scene", 200);
		for (int i = 0; i < 100 && Game_SceneManager.NowSceneData <= 6; i++)
		{
			s.Do("frames 1");
		}
		var ev = (EventState)Engine.FindLive(typeof(EventState));
		Assert.Equal(new Vector3(8f, 3f, StaticData.EventDepth), ev.transform.position);
		Assert.Equal("Event_1", ev.GetComponent<Renderer>().material.mainTexture.name);
		var emotion = (CharacterEmotion)Engine.FindLive(typeof(CharacterEmotion));
		Assert.Equal("Emotion_3", emotion.GetComponent<Renderer>().material.mainTexture.name);

		s.Do("frames 40");
		Assert.Equal(8, Game_SceneManager.NowSceneData);
		Assert.Equal(new Vector3(10f, 6f, StaticData.MainCameraDepth), Camera.main.transform.position);
		Assert.Null(Engine.FindLive(typeof(CharacterEmotion)));
		s.NoExceptions();
	}

	// With the option LangChange ON (Option_Box page 0, row 2) the talk shows the language button (LangChange_Button on the
	// talk canvas); it switches the language in the middle of the talk, which is drawn again in it.
	[Fact]
	public void TheLanguageButtonOfATalkSwitchesTheLanguageMidTalk()
	{
		var s = AtTitle().Do("press TitleManager.OptionButton", "press Option_Box.Right_2", "press Option_Box.OptionCloseButton", "press TitleManager.FirstHelpButton")
			.Until("03_Scene", 200).Do("frames 40");
		Assert.Equal("ON", StaticData.LangChange);
		Assert.True(SceneTalk_Button.Static_LangChangeButton.activeSelf);
		Assert.Equal(1, StaticDataSheet.LanguageInt);
		string english = TalkUI_Script.Static_TalkText.text;

		s.Do("press LangChange_Button.LangChangeButton", "frames 5");
		Assert.Equal(0, StaticDataSheet.LanguageInt);
		Assert.Equal(StaticData.TalkStringArray[30], TalkUI_Script.Static_TalkText.text);
		Assert.NotEqual(english, TalkUI_Script.Static_TalkText.text);
		Assert.Equal(8, Game_SceneManager.NowSceneData);
		Assert.True(Game_SceneManager.TalkOn);
		s.NoExceptions();
	}

	// The prologue, then 02_Scene up to its talk.
	static Session At02Scene(Session s)
	{
		s.Do("press TitleManager.NewGameButton", "frames 2", "press Level_Select.Difficult_Button 1", "press Level_Select.PlayButton").Until("01_Prologue", 200).Do("frames 1");
		for (int page = 0; page < 8; page++)
		{
			s.Do("press Book.Book_Button", "press Book.Book_Button", "frames 40");
		}
		return s.Until("02_Scene", 60).Do("frames 40");
	}

	// 02_Scene's S_InsertTitleImage (col1 1, col2 1) unlocks title picture 1 and stores it (SceneViewMax); at the next
	// start the title shows it, and a swipe goes to picture 0 and another back to 1.
	[Fact]
	public void TheSecondSceneUnlocksATitlePictureWhichTheTitleSwipeReaches()
	{
		var s = At02Scene(AtTitle());
		Assert.Equal(1, StaticData.SceneViewMax);
		Assert.Equal(1, PlayerPrefs.GetInt("SceneViewMax"));
		s.NoExceptions();

		var again = new Session(s.Prefs).Start().Until("00_Title", 400).Do("frames 80");
		Assert.Equal(1, StaticData.SceneViewMax);
		Assert.Equal(1, StaticData.SceneView);
		again.Do("tap 900 300", "press TitleManager.Title_BG_Drag_Begin", "tap 300 300", "press TitleManager.Title_BG_Drag_End");
		Assert.Equal(0, StaticData.SceneView);
		again.Do("tap 900 300", "press TitleManager.Title_BG_Drag_Begin", "tap 300 300", "press TitleManager.Title_BG_Drag_End");
		Assert.Equal(1, StaticData.SceneView);
		again.NoExceptions();
	}

	// With every Hard_Clear_<0..25> 1 (each stage cleared on Hard), 02_Scene's S_InsertHidenTitleImage sets the hidden view 4.
	[Fact]
	public void WithEveryStageClearedOnHardTheSecondSceneUnlocksTheHiddenTitlePicture()
	{
		var first = AtTitle();
		for (int i = 0; i < StaticSystemFunction.Stage_Max; i++)
		{
			PlayerPrefs.SetInt("Hard_Clear_" + i, 1);
		}
		PlayerPrefs.Save();

		var s = At02Scene(new Session(first.Prefs).Start().Until("00_Title", 400).Do("frames 80"));
		Assert.Equal(4, StaticData.SceneView);
		Assert.Equal(4, StaticData.SceneViewMax);
		Assert.Equal(4, PlayerPrefs.GetInt("SceneViewMax"));
		s.NoExceptions();
	}

	// A test build started with start options (StartStageSheet: --StartTestScene N, --StartTestVillage NAME): a new game on
	// Normal goes through the loading screen to the scene they name (N_Scene, or NAME).
	internal static Session NewGame(string scene, params string[] testBuild)
	{
		return new Session().Start(testBuild).Until("00_Title", 400).Do("press TitleManager.FirstLanguage 1", "frames 80", "press TitleManager.NewGameButton", "frames 2",
			"press Level_Select.Difficult_Button 1", "press Level_Select.PlayButton").Until(scene, 300);
	}

	// 04_Scene, by a test build's --StartTestScene 4. Its script gives 150 gold, switches loop scripts 0, 1 and 2 on
	// (_txt/Scene/04_Scene_Loop<n>: an emotion at its own tile, a second's wait, again) and stops at a talk.
	static Session At04Scene()
	{
		return NewGame("04_Scene", "--StartTestScene", "4").Do("frames 40");
	}

	[Fact]
	public void TheLoopScriptsShowTheirEmotionsWhileTheMainScriptTalksUntilTheyAreSwitchedOff()
	{
		var s = At04Scene();
		int talk = Game_SceneManager.NowSceneData;
		Assert.Equal("S_Talk", Game_SceneManager.SceneArray[talk, 0]);
		Assert.True(Game_SceneManager.TalkOn);
		Assert.Equal(new[] { true, true, true }, Game_SceneManager.LoopScript);

		// Each loop's emotion (SceneManager_Loop at 5,4, SceneManager_Loop1 at 6,4, SceneManager_Loop2 at 7,4), counted once a copy.
		var seen = new System.Collections.Generic.Dictionary<CharacterEmotion, string>();
		for (int i = 0; i < 60; i++)
		{
			foreach (GameObject o in Engine.LiveObjects())
			{
				var emotion = o.GetComponent<CharacterEmotion>();
				if (emotion != null && !seen.ContainsKey(emotion))
				{
					Assert.Equal(4.7f, emotion.transform.position.y);
					seen[emotion] = emotion.transform.position.x + " " + emotion.GetComponent<Renderer>().material.mainTexture.name;
				}
			}
			s.Do("frames 1");
		}
		foreach (string emotion in new[] { "4.8 Emotion_6", "5.8 Emotion_5", "6.8 Emotion_4" })
		{
			Assert.True(System.Linq.Enumerable.Count(seen.Values, v => v == emotion) >= 2, emotion);
		}
		Assert.Equal(talk, Game_SceneManager.NowSceneData);

		// The talk closed, the next rows switch the loops off: no more emotions.
		s.Do("press SceneTalk_Button.SceneTalkButton", "frames 60");
		Assert.Equal(new[] { false, false, false }, Game_SceneManager.LoopScript);
		int[] loopRows = { SceneManager_Loop.NowSceneData, SceneManager_Loop1.NowSceneData, SceneManager_Loop2.NowSceneData };
		s.Do("frames 60");
		Assert.Null(Engine.FindLive(typeof(CharacterEmotion)));
		Assert.Equal(loopRows, new[] { SceneManager_Loop.NowSceneData, SceneManager_Loop1.NowSceneData, SceneManager_Loop2.NowSceneData });
		s.NoExceptions();
	}

	// A loop script that reaches S_GoNextPage takes the scene to the main script's next page, 04_Scene's first battle.
	[Fact]
	public void ALoopScriptThatGoesToTheNextPageTakesTheSceneToTheMainScriptsNextPage()
	{
		foreach (System.Type loop in new[] { typeof(SceneManager_Loop), typeof(SceneManager_Loop1), typeof(SceneManager_Loop2) })
		{
			var s = NewGame("04_Scene", "--StartTestScene", "4");
			loop.GetField("LoopScene_Data").SetValue(Engine.FindLive(loop), new TextAsset("S_GoNextPage,,,,,,,\nEND,,,,,,,"));
			s.Until("Stage", 300);
			Assert.Equal("1", StaticSystemFunction.GameNextStage_Target_Num);
			s.NoExceptions();
		}
	}

	// After the talk, S_NextScene_Switch opens the choice (Select_Message, group of two buttons); the second costs 100 gold and
	// names 05_Scene, whose script records switch 0 = 1 (S_Switch) and goes on to the village.
	[Fact]
	public void TheSecondChoiceCostsGoldAndLeadsToTheSceneItNamesWhichRecordsTheSwitch()
	{
		var s = At04Scene().Do("press SceneTalk_Button.SceneTalkButton", "frames 10");
		Assert.Equal("S_NextScene_Switch", Game_SceneManager.SceneArray[Game_SceneManager.NowSceneData, 0]);
		Assert.True(StaticData.Select_Message_Canvas);
		Assert.Equal(StaticData.MessageBoxStringArray[490], Select_Message.MessageBoxString);
		var second = System.Linq.Enumerable.Single(Engine.LiveObjects(), o => o.name == "Button_1").GetComponent<Select_Message_Button>();
		Assert.Equal(StaticData.MessageBoxStringArray[492], second.Button_Text.text);
		Assert.Equal(150, StaticData.HeroGold);

		s.Do("press Select_Message_Button.Button_Click Button_1", "frames 1");
		Assert.Equal("05_Scene", Game_SceneManager.NextStage);
		Assert.Equal(50, StaticData.HeroGold);
		Assert.False(StaticData.Select_Message_Canvas);

		s.Until("05_Scene", 60).Do("frames 40");
		Assert.Equal(1, StaticData.Switch_Scene[0]);
		Assert.Equal("Village_01", Game_SceneManager.NextStage);
		Assert.True(Game_SceneManager.TalkOn);
		s.Do("press SceneTalk_Button.SceneTalkButton").Until("Village_01", 60);
		s.NoExceptions();
	}

	[Fact]
	public void TheFirstChoiceGoesToTheFirstBattleWithoutCost()
	{
		var s = At04Scene().Do("press SceneTalk_Button.SceneTalkButton", "frames 10", "press Select_Message_Button.Button_Click Button_0", "frames 1");
		Assert.Equal("Stage1", Game_SceneManager.NextStage);
		Assert.Equal(150, StaticData.HeroGold);
		s.Until("00_LoadingScene", 60);
		Assert.Equal("1", StaticSystemFunction.GameNextStage_Target_Num);
		Assert.Equal(0, StaticData.Switch_Scene[0]);
		s.NoExceptions();
	}
}

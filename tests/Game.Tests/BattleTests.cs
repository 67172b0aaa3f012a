using System.Collections.Generic;
using StandIn;
using UnityEngine;
using Xunit;

// The battle scene "Stage" (jobs.md J9, J12): the stage set up, the heroes ending their turn, the ally and enemy turn
// driven by GameManager.AI_turn_Update, and the turn back to the heroes.
public class BattleTests
{
	// The title, then the first stage by the loading screen, as a story scene's NextStage "Stage1" sends it.
	static Session AtStage(string stage = "1")
	{
		var s = new Session().Start().Until("00_Title", 400).Do("press TitleManager.FirstLanguage 1", "frames 80");
		StaticSystemFunction.GameNextStage_Target = "Stage";
		StaticSystemFunction.GameNextStage_Target_Num = stage;
		s.Do("press SceneManager.LoadScene 00_LoadingScene").Until("Stage", 200).Do("frames 100");
		return s;
	}

	// The win-condition page closed and a start-of-battle card taken: the heroes' first turn.
	static Session AtHeroTurn(string stage = "1")
	{
		return AtStage(stage).Do("press StageWinMessage.Close_Button", "frames 20", "press FirstSelectCard_Script.CardSelectButton 0", "frames 40",
			"press FirstSelectCard_Script.End_Button", "frames 100");
	}

	// Each hero defends (the turn button while a hero can still act), then the enemy turn is confirmed; frames run until
	// the heroes have the turn again. Returns the AI phases seen at the end of each frame.
	static List<string> PlayEnemyTurn(Session s)
	{
		s.Do("press GameManager.EnemyTurnButton", "frames 5", "press NormalDefenseMessage.Message_Yes", "frames 60",
			"press GameManager.EnemyTurnButton", "frames 5", "press NormalDefenseMessage.Message_Yes", "frames 60");
		Assert.True(StaticData.Message_AI_Turn);
		s.Do("press Message_AITurn.Message_Yes");
		var phases = new List<string>();
		bool started = false;
		for (int i = 0; i < 1000 && !(started && !GameManager.AI_turn_Play && GameManager.TurnPhase == "hero"); i++)
		{
			s.Do("frames 1");
			phases.Add(GameManager.AI_Phase);
			started |= GameManager.AI_turn_Play;
		}
		return phases;
	}

	static string At(string[,] unit, int i) => unit[i, 36] + "," + unit[i, 37];

	[Fact]
	public void TheStageSetsUpItsTilesHeroesAllyAndEnemiesAndSavesTheStageStart()
	{
		var s = AtStage();
		Assert.Equal(8, GameManager.tileMaxX);
		Assert.Equal(6, GameManager.tileMaxY);
		Assert.Equal(48, System.Linq.Enumerable.Count(Engine.LiveObjects(), o => o.name == "GamObjectTile_8(Clone)"));
		Assert.Equal(2, GameManager.MaxHeroCount);
		Assert.Equal(1, GameManager.MaxFriendCount);
		Assert.Equal(2, GameManager.MaxEnemyCount);
		Assert.Equal("1,2", At(GameManager.StageHeroArray, 0));
		Assert.Equal("6,3", At(GameManager.StageEnemyArray, 1));
		Assert.Equal(new Vector3(6f, 3f, StaticData.characterDepth), GameManager.StageEnemyImgArray[1].transform.position);
		Assert.Equal("1", GameManager.StageTileCharArray[6, 3]);
		Assert.Equal(3, GameManager.StageTileSetArray[(6 - 3 - 1) * 8 + 6]);
		Assert.Equal(1, GameManager.StageTurnInt);
		Assert.True(GameManager.StartStageWinPageOn);
		// The stage-start save of stage 1 (slot 0).
		Assert.Equal("1", PlayerPrefs.GetString("Stage_TitleString0"));
		Assert.Equal(2, PlayerPrefs.GetInt("Stage_EnemyCountInt0"));

		s.Do("press StageWinMessage.Close_Button", "frames 20", "press FirstSelectCard_Script.CardSelectButton 0", "frames 40",
			"press FirstSelectCard_Script.End_Button", "frames 100");
		Assert.Equal("hero", GameManager.TurnPhase);
		Assert.True(StaticDataSheet.Insert_Touch_Ok);
		s.NoExceptions();
	}

	[Fact]
	public void AfterTheHeroTurnTheAllyAndEnemiesMoveAndAttackThenTheHeroesHaveTurnTwo()
	{
		var s = AtHeroTurn();
		string[] enemyAt = { At(GameManager.StageEnemyArray, 0), At(GameManager.StageEnemyArray, 1) };
		string friendAt = At(GameManager.StageFriendArray, 0);
		int friendHp = int.Parse(GameManager.StageFriendArray[0, 7]);

		List<string> phases = PlayEnemyTurn(s);

		Assert.Contains("Move_Wait", phases);
		Assert.Contains("Attack_Score", phases);
		Assert.Contains("Turn_End", phases);
		// The ally walked toward the enemies; each enemy walked up to it and struck.
		Assert.NotEqual(friendAt, At(GameManager.StageFriendArray, 0));
		for (int i = 0; i < 2; i++)
		{
			Assert.NotEqual(enemyAt[i], At(GameManager.StageEnemyArray, i));
			Assert.Equal(new Vector3(int.Parse(GameManager.StageEnemyArray[i, 36]), int.Parse(GameManager.StageEnemyArray[i, 37]), StaticData.characterDepth), GameManager.StageEnemyImgArray[i].transform.position);
			Assert.Equal(i.ToString(), GameManager.StageTileCharArray[int.Parse(GameManager.StageEnemyArray[i, 36]), int.Parse(GameManager.StageEnemyArray[i, 37])]);
		}
		Assert.True(int.Parse(GameManager.StageFriendArray[0, 7]) < friendHp);
		Assert.Equal(2, GameManager.StageTurnInt);
		Assert.False(GameManager.AI_turn_Play);
		Assert.Equal("hero", GameManager.TurnPhase);
		Assert.True(StaticDataSheet.Insert_Touch_Ok);
		s.NoExceptions();
	}

	[Fact]
	public void WithFastGameTheEnemiesSkipTheWalkAndLandOnTheSameTiles()
	{
		var walk = AtHeroTurn();
		PlayEnemyTurn(walk);
		string[] walked = { At(GameManager.StageFriendArray, 0), At(GameManager.StageEnemyArray, 0), At(GameManager.StageEnemyArray, 1) };
		walk.NoExceptions();

		var s = AtHeroTurn();
		StaticData.FASTGAME = "1";
		List<string> phases = PlayEnemyTurn(s);

		// CharacterSkipMove ends the move in the frame it starts: no frame ends waiting for a walk.
		Assert.DoesNotContain("Move_Wait", phases);
		Assert.Contains("Enemy_Move_Action_End", phases);
		Assert.Equal(walked, new[] { At(GameManager.StageFriendArray, 0), At(GameManager.StageEnemyArray, 0), At(GameManager.StageEnemyArray, 1) });
		for (int i = 0; i < 2; i++)
		{
			Assert.Equal(new Vector3(int.Parse(GameManager.StageEnemyArray[i, 36]), int.Parse(GameManager.StageEnemyArray[i, 37]), StaticData.characterDepth), GameManager.StageEnemyImgArray[i].transform.position);
		}
		Assert.Equal(2, GameManager.StageTurnInt);
		Assert.Equal("hero", GameManager.TurnPhase);
		s.NoExceptions();
	}

	// Stage 2 (no ally) with both heroes at 1 HP: the first enemy turn kills one hero, the second kills the last; the death
	// runs, the AI turn's victory check finds Death_All and the GameOver page comes, whose button goes back to the title.
	[Fact]
	public void WhenAnEnemyKillsTheLastHeroTheGameOverPageComesAndGoesBackToTheTitle()
	{
		var s = AtHeroTurn("2");
		Assert.Equal("Death_All", s.Show("GameManager.StageDefeatQual[0]"));
		GameManager.StageHeroArray[0, 7] = "1";
		GameManager.StageHeroArray[1, 7] = "1";

		List<string> phases = PlayEnemyTurn(s);

		Assert.Contains("DestroyCharacter", phases);
		Assert.Contains("Victory_Check", phases);
		Assert.Equal("1", GameManager.StageHeroArray[0, 35]);
		Assert.False(GameManager.StageHeroImgArray[0]);
		Assert.Equal("0", GameManager.StageHeroArray[1, 35]);
		Assert.False(GameManager.GameOver_On);
		Assert.Equal(2, GameManager.StageTurnInt);

		s.Do("press GameManager.EnemyTurnButton", "frames 5", "press NormalDefenseMessage.Message_Yes", "frames 60", "press Message_AITurn.Message_Yes");
		for (int i = 0; i < 1000 && !StaticData.System_Canvas; i++)
		{
			s.Do("frames 1");
		}

		Assert.Equal("1", GameManager.StageHeroArray[1, 35]);
		Assert.False(GameManager.StageHeroImgArray[1]);
		Assert.Null(GameManager.StageTileCharArray[int.Parse(GameManager.StageHeroArray[1, 36]), int.Parse(GameManager.StageHeroArray[1, 37])]);
		Assert.True(GameManager.GameOver_On);
		Assert.Null(GameManager.AI_Phase);
		Assert.NotNull(StaticData.System_Canvas.GetComponent<GameOver>());
		Assert.Equal(2, GameManager.StageTurnInt);

		s.Do("frames 50", "press GameOver.Go_Title").Until("00_Title", 30);
		s.NoExceptions();
	}

	// Stage 1 with both enemies at 1 HP: the ally kills them in the AI turns (the second kill in turn 3); the AI turn's
	// victory check finds Kill_All_Enemy, the victory page comes, and its button leads through StageClose to the end shop.
	[Fact]
	public void WhenTheAllyKillsTheLastEnemyTheVictoryPageLeadsToTheEndShop()
	{
		var s = AtHeroTurn();
		GameManager.StageEnemyArray[0, 7] = "1";
		GameManager.StageEnemyArray[1, 7] = "1";
		var phases = new List<string>();

		for (int turn = 1; turn <= 3 && !GameManager.Victory_On; turn++)
		{
			phases.AddRange(PlayEnemyTurn(s));
			s.Do("frames 20");
		}

		Assert.Contains("DestroyCharacter", phases);
		Assert.Contains("Victory_Check", phases);
		Assert.Equal(3, GameManager.StageTurnInt);
		Assert.True(GameManager.Victory_On);
		Assert.False(GameManager.GameOver_On);
		for (int i = 0; i < 2; i++)
		{
			Assert.Equal("1", GameManager.StageEnemyArray[i, 35]);
			Assert.False(GameManager.StageEnemyImgArray[i]);
		}
		Assert.Equal("0", GameManager.StageFriendArray[0, 35]);
		Assert.NotNull(StaticData.System_Canvas.GetComponent<VictoryButtonScript>());
		Assert.True(GameManager.StageEndShop);
		Assert.Equal("00_EndShop", StaticData.StageShopScene);
		Assert.Equal("Stage2", StaticData.ShopNextScene);

		s.Do("press VictoryButtonScript.GoVictoryBonusStage", "frames 1");
		Assert.NotNull(StaticData.SystemSubCanvas.GetComponent<StageClose>());
		s.Until("00_EndShop", 60);
		s.NoExceptions();
	}
}

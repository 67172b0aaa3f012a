using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The battle scene "Stage": the stage set up, the heroes ending their turn, the ally and enemy turn
// driven by GameManager.AI_turn_Update, and the turn back to the heroes.
public class BattleTests
{
	// A test build started at the stage (the start option --StartTestStage of StartStageSheet): a new game on Easy, past the
	// prologue and the first-play notice, goes there through the loading screen.
	internal static Session AtStage(string stage = "1", params string[] testBuild)
	{
		// The test options in testBuild follow the stage, as AtStage("1", "--HeroLevelUp", "21")
		// passes them.
		return ToStage(new Session().Start(new[] { "--StartTestStage", stage }.Concat(testBuild).ToArray()).Until("00_Title", 400));
	}

	// From the title page of a test build, the new game on Easy to its stage.
	static Session ToStage(Session s)
	{
		return s.Do("press TitleManager.FirstLanguage 1", "frames 80", "press TitleManager.NewGameButton", "frames 2", "press Level_Select.Difficult_Button 0", "press Level_Select.PlayButton",
				"press TitleManager.MessageButton_1", "press TitleManager.FirstHelpButton").Until("Stage", 300).Do("frames 100");
	}

	// The win-condition page closed and a start-of-battle card taken: the heroes' first turn.
	internal static Session AtHeroTurn(string stage = "1")
	{
		return AtStage(stage).Do("press StageWinMessage.Close_Button", "frames 20", "press FirstSelectCard_Script.CardSelectButton 0", "frames 40",
			"press FirstSelectCard_Script.End_Button", "frames 100");
	}

	// Each hero defends (the turn button while a hero can still act), then the enemy turn is confirmed; frames run until
	// the heroes have the turn again. Returns the AI phases seen at the end of each frame.
	static List<string> PlayEnemyTurn(Session s)
	{
		// One defence per hero: the stages played here have two heroes (MaxHeroCount 2 on stage 1;
		// stage 2 sets HP on two hero rows).
		s.Do("press GameManager.EnemyTurnButton", "frames 5", "press NormalDefenseMessage.Message_Yes", "frames 60",
			"press GameManager.EnemyTurnButton", "frames 5", "press NormalDefenseMessage.Message_Yes", "frames 60");
		Assert.True(StaticData.Message_AI_Turn);
		s.Do("press Message_AITurn.Message_Yes");
		var phases = new List<string>();
		bool started = false;
		// started keeps the loop from ending before the AI turn begins, while AI_turn_Play is
		// still false and TurnPhase may already read "hero". The 1000 frames cap a turn that never
		// returns.
		for (int i = 0; i < 1000 && !(started && !GameManager.AI_turn_Play && GameManager.TurnPhase == "hero"); i++)
		{
			s.Do("frames 1");
			// The phase is read once, after each frame, so a phase entered and left within one
			// frame is never recorded; the FastGame test relies on this.
			phases.Add(GameManager.AI_Phase);
			started |= GameManager.AI_turn_Play;
		}
		return phases;
	}

	/// <summary>
	/// Columns 36 and 37 of a unit's row hold its tile x and y; the unit's image stands at that
	/// position.
	/// </summary>
	static string At(string[,] unit, int i) => unit[i, 36] + "," + unit[i, 37];

	// A tap on tile (x, y) at the screen point the camera shows it at.
	static string TapTile(int x, int y)
	{
		// Invariant culture keeps '.' as the decimal point of the command under any machine
		// culture.
		Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f));
		return "tap " + p.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	// A hero picked by a tap, the move button, the destination tapped, then tapped again to confirm it (Arraw_Control).
	static void MoveHero(Session s, int hero, int x, int y)
	{
		s.Do(TapTile(int.Parse(GameManager.StageHeroArray[hero, 36]), int.Parse(GameManager.StageHeroArray[hero, 37])), "frames 5", "press GameManager.MoveButton", "frames 5");
		// The reachable tiles are marked "true" in MoveObjectArrayString; a tap outside them opens
		// the error page instead.
		Assert.Equal("MovePart", GameManager.FirstClik);
		Assert.Equal("true", GameManager.MoveObjectArrayString[x, y]);
		s.Do(TapTile(x, y), "frames 2", TapTile(x, y), "frames 100");
	}

	// Stage 1, turn 1: hero 0 walks from 1,2 round the wall to 4,1; its row, image and the tile arrays follow.
	[Fact]
	public void AHeroTappedMovesToTheTappedTile()
	{
		var s = AtHeroTurn();
		Assert.Equal("1,2", At(GameManager.StageHeroArray, 0));

		MoveHero(s, 0, 4, 1);

		Assert.Equal("4,1", At(GameManager.StageHeroArray, 0));
		Assert.Equal(new Vector3(4f, 1f, StaticData.characterDepth), GameManager.StageHeroImgArray[0].transform.position);
		Assert.Equal("0", GameManager.StageTileCharArray[4, 1]);
		Assert.Null(GameManager.StageTileCharArray[1, 2]);
		// StageTileSetArray is row-major from the top row: index (tileMaxY - y - 1) * tileMaxX +
		// x. For tile 4,1 that is (6 - 1 - 1) * 8 + 4 = 36.
		Assert.Equal(2, GameManager.StageTileSetArray[(6 - 1 - 1) * 8 + 4]);
		Assert.Equal(1, GameManager.StageTileSetArray[(6 - 2 - 1) * 8 + 1]);
		// Moved, the hero can still act (column 39 "return": the move may be taken back).
		Assert.Equal("return", GameManager.StageHeroArray[0, 39]);
		Assert.Equal("true", GameManager.StageHeroArray[0, 40]);
		Assert.True(StaticDataSheet.Insert_Touch_Ok);
		s.NoExceptions();
	}

	// Stage 1, turn 1: a move tapped out of reach opens the error page (MessageBox_Error), whose close cancels the move and
	// frees the map; hero 0 stepping on the stage item at 2,1 takes it and opens the item page (ItemGetMessage), whose
	// close ends the move and frees the map.
	[Fact]
	public void TheErrorAndItemPagesOfAMoveFreeTheMapWhenClosed()
	{
		var s = AtHeroTurn();
		s.Do(TapTile(1, 2), "frames 5", "press GameManager.MoveButton", "frames 5");
		// This makes sure 7,5 is out of reach, so the taps below must end in the error page.
		Assert.NotEqual("true", GameManager.MoveObjectArrayString[7, 5]);
		s.Do(TapTile(7, 5), "frames 2", TapTile(7, 5), "frames 5");
		Assert.NotNull(StaticData.Touch_Message_Canvas.GetComponent<MessageBox_Error>());
		Assert.False(StaticDataSheet.Insert_Touch_Ok);

		s.Do("press MessageBox_Error.Error_Message_Close", "frames 5");
		// This relies on the canvas object's bool conversion: the page must be gone.
		Assert.False(StaticData.Touch_Message_Canvas);
		Assert.True(StaticDataSheet.Insert_Touch_Ok);
		Assert.Equal("1,2", At(GameManager.StageHeroArray, 0));

		MoveHero(s, 0, 2, 1);
		Assert.Equal("2,1", At(GameManager.StageHeroArray, 0));
		Assert.NotNull(StaticData.Touch_Message_Canvas.GetComponent<ItemGetMessage>());
		// The first free cell: the test build's weapons fill cells 0-82.
		Assert.Equal(new[] { "ItemData", "0", "1" }, new[] { InventoryDataSheet.Inventory[83, 1], InventoryDataSheet.Inventory[83, 2], InventoryDataSheet.Inventory[83, 3] });
		Assert.False(StaticDataSheet.Insert_Touch_Ok);

		s.Do("press ItemGetMessage.CloseButton", "frames 20");
		Assert.False(StaticData.Touch_Message_Canvas);
		Assert.False(GameManager.GUI__DirectionOkButton_On);
		Assert.Equal("false", GameManager.StageHeroArray[0, 39]);
		Assert.True(StaticDataSheet.Insert_Touch_Ok);
		s.NoExceptions();
	}

	// An item used in the battle from a later cell (GameManager.ItemUseButton): the test build's weapons fill cells 0-82,
	// so a Potion goes into cell 83, the fourth (Slot_3) of page 5. Hero 0 chosen, the inventory opened and turned to page
	// 5 (five drags to the left), the cell tapped (its detail) and dragged: the Potion is the hero's skill 10, and two taps
	// on the hero use it: 30 HP come back, the cell is empty and the hero has acted.
	[Fact]
	public void AnItemInALaterCellIsUsedOnAHero()
	{
		var s = AtHeroTurn();
		StaticFunction.ItemInsertOk("0_null", "ItemData", 1, 0, -1, false, false);
		// HP 20 before the Potion: its 30 HP bring it to the 50 checked below.
		GameManager.StageHeroArray[0, 7] = "20";
		s.Do(TapTile(1, 2), "frames 5", "press GameManager.Inventory_Button", "frames 1");
		// Each drag from x 900 to 300 turns one page. Cell 83 is Slot_3 of page 5, so a page holds
		// 16 cells: 5 * 16 + 3 = 83.
		for (int page = 0; page < 5; page++)
		{
			s.Do("tap 900 300", "press Inventory_UI.InvenPageBeginDrag False", "tap 300 300", "press Inventory_UI.InvenPageEndDrag False");
		}
		Assert.Equal(5, StaticFunction.InvetoryPageNum);
		s.Do("frames 1", "press Inventory_View.Item_Button_Click Slot_3", "frames 2", "press Inventory_View.ItemDragStart Slot_3", "frames 5");
		Assert.Equal(83, InventoryDataSheet.DragItem);
		Assert.Equal(10, GameManager.SkillSelectNum);
		Assert.Equal("Item", GameManager.Skill_UI_Data[10, 12]);

		s.Do(TapTile(1, 2), "frames 2", TapTile(1, 2), "frames 300");
		Assert.Equal("50", GameManager.StageHeroArray[0, 7]);
		Assert.Equal("null", InventoryDataSheet.Inventory[83, 0]);
		Assert.Equal("false", GameManager.StageHeroArray[0, 40]);
		s.NoExceptions();
	}

	// After the first enemy turn enemy 1 stands on 5,1: hero 0 walks to 4,1 beside it, takes the attack on the skill
	// bar (button 0, its weapon), taps the enemy and taps it again to strike; the game's damage comes off the enemy's HP.
	[Fact]
	public void AHeroAttacksAnAdjacentEnemyAndItsHpFallsByTheDamage()
	{
		var s = AtHeroTurn();
		PlayEnemyTurn(s);
		s.Do("frames 20");
		Assert.Equal("5,1", At(GameManager.StageEnemyArray, 1));
		int hp = int.Parse(GameManager.StageEnemyArray[1, 7]);
		MoveHero(s, 0, 4, 1);
		Assert.Equal("4,1", At(GameManager.StageHeroArray, 0));

		s.Do("press GameManager.Skill_Button 0", "frames 5");
		Assert.Equal("SkillPart", GameManager.FirstClik);
		Assert.Equal("true", GameManager.TargetObjectArrayString[5, 1]);
		s.Do(TapTile(5, 1), "frames 2", TapTile(5, 1), "frames 300");

		// The score of the strike (TargetEffectArray row: colour, signed amount, tile).
		Assert.Equal("[Red,-5,5,1,0,null,null,null]", s.Show("GameManager.TargetEffectArray[0]"));
		Assert.Equal(hp - 5, int.Parse(GameManager.StageEnemyArray[1, 7]));
		// Column 35 "0": the enemy still stands. A fallen unit reads "1" and its image is gone, as
		// the kill tests check.
		Assert.Equal("0", GameManager.StageEnemyArray[1, 35]);
		// The momentum gauge is full: its bonus page is closed, and the hero's action ends.
		Assert.NotNull(StaticData.Momentum_Message);
		s.Do("press MessageBox_MomBuff.CloseButton", "frames 200");
		Assert.Equal("false", GameManager.StageHeroArray[0, 39]);
		Assert.Equal("false", GameManager.StageHeroArray[0, 40]);
		Assert.Equal("hero", GameManager.TurnPhase);
		Assert.True(StaticDataSheet.Insert_Touch_Ok);
		s.NoExceptions();
	}

	[Fact]
	public void TheStageSetsUpItsTilesHeroesAllyAndEnemiesAndSavesTheStageStart()
	{
		var s = AtStage();
		Assert.Equal(8, GameManager.tileMaxX);
		Assert.Equal(6, GameManager.tileMaxY);
		// One tile object per cell: 8 * 6 = 48.
		Assert.Equal(48, System.Linq.Enumerable.Count(Engine.LiveObjects(), o => o.name == "GamObjectTile_8(Clone)"));
		Assert.Equal(2, GameManager.MaxHeroCount);
		Assert.Equal(1, GameManager.MaxFriendCount);
		Assert.Equal(2, GameManager.MaxEnemyCount);
		Assert.Equal("1,2", At(GameManager.StageHeroArray, 0));
		Assert.Equal("6,3", At(GameManager.StageEnemyArray, 1));
		Assert.Equal(new Vector3(6f, 3f, StaticData.characterDepth), GameManager.StageEnemyImgArray[1].transform.position);
		Assert.Equal("1", GameManager.StageTileCharArray[6, 3]);
		// Tile 6,3: (6 - 3 - 1) * 8 + 6 = 22.
		Assert.Equal(3, GameManager.StageTileSetArray[(6 - 3 - 1) * 8 + 6]);
		Assert.Equal(1, GameManager.StageTurnInt);
		Assert.True(GameManager.StartStageWinPageOn);
		// The stage-start save of stage 1 (slot 0).
		Assert.Equal("0", PlayerPrefs.GetString("Stage_TitleString0"));
		Assert.Equal(2, PlayerPrefs.GetInt("Stage_EnemyCountInt0"));

		s.Do("press StageWinMessage.Close_Button", "frames 20", "press FirstSelectCard_Script.CardSelectButton 0", "frames 40",
			"press FirstSelectCard_Script.End_Button", "frames 100");
		Assert.Equal("hero", GameManager.TurnPhase);
		Assert.True(StaticDataSheet.Insert_Touch_Ok);
		s.NoExceptions();
	}

	// A hero's evasion grows with its level as its other stats do: base (column 60) plus base times growth (column 61)
	// times the levels past the first, over 100. Hero 0 at level 21: 5 + 5 * 1 * 20 / 100 = 6.
	[Fact]
	public void AHerosEvasionGrowsFromItsBaseWithItsLevel()
	{
		var s = AtStage("1", "--HeroLevelUp", "21");
		Assert.Equal("21", GameManager.StageHeroArray[0, 6]);
		Assert.Equal(new[] { "5", "1", "6" }, new[] { GameManager.StageHeroArray[0, 60], GameManager.StageHeroArray[0, 61], GameManager.StageHeroArray[0, 62] });
		s.NoExceptions();
	}

	// Stage 2's map (20 x 12) is larger than the view. In the heroes' turn a drag's press on a tile lets the camera move
	// (ClickEvent: Camera_Move) and CameraTouch moves it against the drag while the mouse is held, until it stops at the
	// map's edge less the margins (5 and 1). With the load page open the same drag turns the page and the camera stays.
	[Fact]
	public void ADragMovesTheCameraAgainstItUntilTheMapsEdgeOrTurnsTheLoadPage()
	{
		var s = AtHeroTurn("2");
		Assert.Equal("(5.0, 2.0, -20.0)", s.Show("Camera.main.transform.position"));
		s.Do("drag 900 500 300 200 10");
		Vector3 p = Camera.main.transform.position;
		// Ten steps move the camera without reaching the edge. The drag goes left and down, so the
		// camera goes right and up.
		Assert.True(p.x > 5.5f && p.y > 2.5f);
		s.Do("drag 900 500 300 200 100");
		// This is the far corner: x 20 - 1 - 5 = 14 and y 12 - 1 - 1 = 10 (the last tile index
		// less the margin). The way back stops at 5, 1 (0 plus the margin).
		Assert.Equal("(14.0, 10.0, -20.0)", s.Show("Camera.main.transform.position"));
		Assert.False(CameraTouch.Camera_Move);
		s.Do("drag 300 200 900 500 100");
		Assert.Equal("(5.0, 1.0, -20.0)", s.Show("Camera.main.transform.position"));

		s.Do("press GameManager.Game_SystemButton", "frames 1", "press System_Canvas_UI.LoadDataButton", "frames 10", "drag 900 500 900 200 10");
		Assert.Equal(1, StaticData.SL_SystemListPage);
		Assert.Equal("(5.0, 1.0, -20.0)", s.Show("Camera.main.transform.position"));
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
		// The tiles of a run without FastGame are the reference for the run below.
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

	// Stage 2 (no ally) with both heroes at 1 HP: the second enemy turn kills one hero, a later one the last; the death
	// runs, the AI turn's victory check finds Death_All and the GameOver page comes, whose button goes back to the title.
	[Fact]
	public void WhenAnEnemyKillsTheLastHeroTheGameOverPageComesAndGoesBackToTheTitle()
	{
		var s = AtHeroTurn("2");
		Assert.Equal("Death_All", s.Show("GameManager.StageDefeatQual[0]"));
		GameManager.StageHeroArray[0, 7] = "1";
		GameManager.StageHeroArray[1, 7] = "1";

		PlayEnemyTurn(s);
		List<string> phases = PlayEnemyTurn(s);

		Assert.Contains("DestroyCharacter", phases);
		Assert.Contains("Victory_Check", phases);
		// Hero 1 fell in the second enemy turn (column 35 "1", its image destroyed) while hero 0
		// still stands, so no game over yet.
		Assert.Equal("1", GameManager.StageHeroArray[1, 35]);
		Assert.False(GameManager.StageHeroImgArray[1]);
		Assert.Equal("0", GameManager.StageHeroArray[0, 35]);
		Assert.False(GameManager.GameOver_On);
		Assert.Equal(3, GameManager.StageTurnInt);

		// The last hero defends each turn; the enemies strike it until it falls (turn 3).
		for (int turn = 3; turn <= 4 && !GameManager.GameOver_On; turn++)
		{
			s.Do("press GameManager.EnemyTurnButton", "frames 5", "press NormalDefenseMessage.Message_Yes", "frames 60", "press Message_AITurn.Message_Yes");
			bool started = false;
			// System_Canvas appears with the GameOver page. After that the turn never goes back to
			// the heroes, so the loop must stop on it too.
			for (int i = 0; i < 1000 && !StaticData.System_Canvas && !(started && !GameManager.AI_turn_Play && GameManager.TurnPhase == "hero"); i++)
			{
				s.Do("frames 1");
				started |= GameManager.AI_turn_Play;
			}
		}

		Assert.Equal("1", GameManager.StageHeroArray[0, 35]);
		Assert.False(GameManager.StageHeroImgArray[0]);
		Assert.Null(GameManager.StageTileCharArray[int.Parse(GameManager.StageHeroArray[0, 36]), int.Parse(GameManager.StageHeroArray[0, 37])]);
		Assert.True(GameManager.GameOver_On);
		Assert.Null(GameManager.AI_Phase);
		Assert.NotNull(StaticData.System_Canvas.GetComponent<GameOver>());
		Assert.Equal(3, GameManager.StageTurnInt);

		s.Do("frames 50", "press GameOver.Go_Title").Until("00_Title", 30);
		s.NoExceptions();
	}

	// Stage 1 with both enemies at 1 HP: the ally kills them in the AI turns (the second kill in turn 4); the AI turn's
	// victory check finds Kill_All_Enemy, the victory page comes, and its button leads through StageClose to the end shop.
	[Fact]
	public void WhenTheAllyKillsTheLastEnemyTheVictoryPageLeadsToTheEndShop()
	{
		var s = AtHeroTurn();
		GameManager.StageEnemyArray[0, 7] = "1";
		GameManager.StageEnemyArray[1, 7] = "1";
		var phases = new List<string>();

		// There are at most four AI turns; the second kill is expected in turn 4, as StageTurnInt
		// checks below.
		for (int turn = 1; turn <= 4 && !GameManager.Victory_On; turn++)
		{
			phases.AddRange(PlayEnemyTurn(s));
			s.Do("frames 20");
		}

		Assert.Contains("DestroyCharacter", phases);
		Assert.Contains("Victory_Check", phases);
		Assert.Equal(4, GameManager.StageTurnInt);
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

	// Stage 3 (_txt/StageSatting/3_Stage_TurnEventData): after the AI turn of turn 1 the turn-2 event plays: a talk
	// (S_Talk, talk 3), which waits for the talk button, then two of item 1 put in the inventory (S_ItemInsert); then the
	// heroes' turn 2 starts.
	[Fact]
	public void TheTurnTwoEventShowsItsTalkThenGivesItsItemAndTheHeroTurnStarts()
	{
		var s = AtHeroTurn("3");
		List<string> phases = PlayEnemyTurn(s);

		Assert.Contains("Turn_End", phases);
		Assert.Equal(2, GameManager.StageTurnInt);
		Assert.Equal("S_Talk", StageSettingData.StageTurnEventArray[GameManager.EventContInt, 1]);
		Assert.True(TalkUI_Script.Static_TalkText_FaceNone.enabled);
		Assert.Equal(StaticData.TalkStringArray[3], TalkUI_Script.Static_TalkText_FaceNone.text);
		// The test build's inventory holds eight of each of 83 weapons (TitleManager); the next cell is empty.
		Assert.Equal("null", InventoryDataSheet.Inventory[83, 1]);
		Assert.Null(GameManager.TurnPhase);

		s.Do("press SceneTalk_Button.SceneTalkButton", "frames 100");

		Assert.False(TalkUI_Script.Static_TalkText_FaceNone.enabled);
		Assert.Equal(new[] { "ItemData", "1", "2" }, new[] { InventoryDataSheet.Inventory[83, 1], InventoryDataSheet.Inventory[83, 2], InventoryDataSheet.Inventory[83, 3] });
		Assert.Equal(3, GameManager.EventContInt);
		Assert.Equal("hero", GameManager.TurnPhase);
		Assert.Equal(2, GameManager.StageTurnInt);
		Assert.True(StaticDataSheet.Insert_Touch_Ok);
		s.NoExceptions();
	}

	// Stage 3, turn 1: hero 0 walks to 4,1 and uses its skill (button 1, Skill_1, 5 MP, column 20 of the skill
	// sheet) on the enemy on 5,1: the hero's MP (column 8) falls by 5 and the enemy's HP by the score.
	[Fact]
	public void AHeroSkillCostsItsMpAndStrikesTheEnemy()
	{
		var s = AtHeroTurn("3");
		int mp = int.Parse(GameManager.StageHeroArray[0, 8]);
		int hp = int.Parse(GameManager.StageEnemyArray[0, 7]);
		MoveHero(s, 0, 4, 1);

		s.Do("press GameManager.Skill_Button 1", "frames 5");
		Assert.Equal("SkillPart", GameManager.FirstClik);
		Assert.Equal("1", GameManager.Skill_UI_Data[1, 0]);
		s.Do(TapTile(5, 1), "frames 2", TapTile(5, 1), "frames 300");

		Assert.Equal(mp - 5, int.Parse(GameManager.StageHeroArray[0, 8]));
		Assert.Equal("[Red,-9,5,1,0,null,null,null]", s.Show("GameManager.TargetEffectArray[0]"));
		Assert.Equal(hp - 9, int.Parse(GameManager.StageEnemyArray[0, 7]));
		s.NoExceptions();
	}

	// Stage 26, the last, a copy of stage 3 with a BonusItem row: hero 0 strikes the one enemy at 1 HP, it dies,
	// the victory check finds Kill_All_Enemy and the victory page comes; no hero fell and no stage item was left, so the
	// victory has three stars and the three bonuses (two of item 1, weapon 1, 100 gold) go into the inventory and the gold.
	// StageClose loads the bonus page (Victory_Scene_All): the stars, then three boxes with their item pages; closing the
	// last page fades out and goes on to the stage's next scene, the epilogue.
	[Fact]
	public void AStageWithABonusItemRowGivesItsBonusesAndTheBoxPageGoesOnToTheNextStage()
	{
		var s = AtHeroTurn("26");
		int gold = StaticData.HeroGold;
		GameManager.StageEnemyArray[0, 7] = "1";
		MoveHero(s, 0, 4, 1);
		s.Do("press GameManager.Skill_Button 0", "frames 5", TapTile(5, 1), "frames 2", TapTile(5, 1), "frames 300");
		Assert.Equal("1", GameManager.StageEnemyArray[0, 35]);
		Assert.False(GameManager.StageEnemyImgArray[0]);
		Assert.True(GameManager.Victory_On);
		Assert.False(GameManager.GameOver_On);
		Assert.NotNull(StaticData.System_Canvas.GetComponent<VictoryButtonScript>());

		Assert.Equal(3, StaticData.ClearStar);
		Assert.Equal(new[] { "ItemData", "1", "2" }, new[] { InventoryDataSheet.Inventory[83, 1], InventoryDataSheet.Inventory[83, 2], InventoryDataSheet.Inventory[83, 3] });
		// The weapon bonus takes the next cell, 84, after the items in 83.
		Assert.Equal(new[] { "WeaponData", "1", "1" }, new[] { InventoryDataSheet.Inventory[84, 1], InventoryDataSheet.Inventory[84, 2], InventoryDataSheet.Inventory[84, 3] });
		// The gold of the kill (DeadGold) and the bonus 100.
		Assert.Equal(gold + int.Parse(s.Show("GameManager.DeadGold")) + 100, StaticData.HeroGold);

		s.Do("press VictoryButtonScript.GoVictoryBonusStage").Until("Victory_Scene_All", 60);
		s.Do("frames 200");
		Assert.Equal(3, System.Linq.Enumerable.Count(Engine.LiveObjects(), o => o.GetComponent<VictoryBoxScript>() != null));
		Assert.Equal(3, System.Linq.Enumerable.Count(Engine.LiveObjects(), o => o.GetComponent<VictoryItemGetMessage>() != null));
		// A tap on the middle box reaches its OnMouseDown, which does nothing; its page is already there.
		s.Do("tap 568 320", "frames 1");
		for (int i = 0; i < 3; i++)
		{
			// The next stage waits until all three item pages are closed.
			Assert.False(VictoryScript.Victory_NextStage_On);
			s.Do("press VictoryItemGetMessage.CloseButton", "frames 1");
		}
		Assert.Equal(3, VictoryScript.View_Victory_Num);
		Assert.True(VictoryScript.Victory_NextStage_On);
		s.Until("Epilogue", 60);
		s.NoExceptions();
	}

	// With the bonus weapon at its holding limit (weapon column 25; the test build holds 8 of weapon 1) the stage still
	// starts, and the slot it cannot fill holds no bonus (Gold_0) rather than nothing.
	[Fact]
	public void ABonusWeaponAtItsHoldingLimitLeavesTheStageStartingWithAnEmptyBonus()
	{
		var s = new Session().Start("--StartTestStage", "26").Until("00_Title", 400);
		// This is lowered before ToStage, so the bonus search of the stage set-up already meets a
		// limit of 1 against the 8 held.
		InventoryDataSheet.WeaponData[1, 25] = "1";
		ToStage(s);
		// There are still three slots: the one that cannot take the weapon holds Gold_0.
		Assert.Equal(3, GameManager.BonusItemSearchArray.Length);
		Assert.Contains("Gold_0", GameManager.BonusItemSearchArray);
		Assert.DoesNotContain(GameManager.BonusItemSearchArray, b => b == null);
		s.NoExceptions();
	}
}

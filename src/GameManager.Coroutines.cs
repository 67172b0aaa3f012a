/*
 * Places heroes, friends and enemies on the stage grid through coroutine state machines built on
 * Boo generator/enumerator pairs, each of whose MoveNext switches on _state to pick up where the
 * last yield left off. The three start-of-stage loops walk the stage setting rows and start one
 * placement coroutine per active row, or an image-loading coroutine per present row when a game is
 * being loaded, yielding each started Coroutine so Unity resumes the loop only when it has
 * finished. The hero placement fills a StageHeroArray row, spawns the prefab and marks both tile
 * grids. The import enumerator removes whatever occupies a tile, runs the same placement and then
 * applies a pending condition. Nearly all state is in static GameManager arrays, and loop
 * positions are kept in counters on the GameManager instance so that they survive between resumes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class GameManager : MonoBehaviour
{
	internal sealed partial class ImportCharacterGenerator : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		internal sealed partial class ImportCharacterEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Tile code read from StageTileSetArray at the tile being cleared; below, 2 selects
			/// the hero table, 3 the enemy table and 4 the friend table.
			/// </summary>
			internal int tileState;

			/// <summary>
			/// "Hero", "Friend" or "Enemy"; with any other text the event path removes the tile's
			/// occupant but places nobody, and the skill path acts only on "Hero".
			/// </summary>
			internal string importCharacterType;

			/// <summary>
			/// Row of the chosen stage setting table; it is also the slot the character is placed
			/// into and the row later passed to ConditionInsert.
			/// </summary>
			internal int importCharacterArray;

			/// <summary>
			/// "Event" places from the stage setting row, "Skill" places a hero at the skill
			/// target; any other value only resets the event fields and ends.
			/// </summary>
			internal string importCharacterUseType;

			internal GameManager self;

			public ImportCharacterEnumerator(string ImportCharacterType, int ImportCharacterArray, string ImportCharacter_UseType, GameManager self_)
			{
				importCharacterType = ImportCharacterType;
				importCharacterArray = ImportCharacterArray;
				importCharacterUseType = ImportCharacter_UseType;
				self = self_;
			}

			/// <summary>
			/// The first call runs the default branch, which starts a placement coroutine and
			/// yields it with a state number that records which side was placed. Unity waits for a
			/// yielded Coroutine, so the matching case 2–5 runs only after the placement is
			/// complete. It applies First_Insert_Condition_Num to the placed row when
			/// First_Condition_Target_Array covers that side, then breaks to the shared reset.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					// State 1 is stored by YieldDefault(1) at the end, so a call after completion
					// just reports that the sequence is over.
					case 1:
						return false;
					case 2:
						// Heroes take the condition for the targets "Hero", "Ally" or "All"; the
						// final "false" argument is the same in every case here.
						if (GameManager.First_Condition_Target_Array == "Hero" || GameManager.First_Condition_Target_Array == "Ally" || GameManager.First_Condition_Target_Array == "All")
						{
							self.ConditionInsert("hero", importCharacterArray, GameManager.First_Insert_Condition_Num, "false");
						}
						break;
					case 3:
						// "Ally" reaches both heroes and friends but never enemies; only "Enemy"
						// and "All" reach enemies.
						if (GameManager.First_Condition_Target_Array == "Friend" || GameManager.First_Condition_Target_Array == "Ally" || GameManager.First_Condition_Target_Array == "All")
						{
							self.ConditionInsert("friend", importCharacterArray, GameManager.First_Insert_Condition_Num, "false");
						}
						break;
					case 4:
						if (GameManager.First_Condition_Target_Array == "Enemy" || GameManager.First_Condition_Target_Array == "All")
						{
							self.ConditionInsert("enemy", importCharacterArray, GameManager.First_Insert_Condition_Num, "false");
						}
						break;
					case 5:
						// Reached after the skill path's hero placement; it uses the same hero
						// test as case 2.
						if (GameManager.First_Condition_Target_Array == "Hero" || GameManager.First_Condition_Target_Array == "Ally" || GameManager.First_Condition_Target_Array == "All")
						{
							self.ConditionInsert("hero", importCharacterArray, GameManager.First_Insert_Condition_Num, "false");
						}
						break;
					default:
						if (importCharacterUseType == "Event")
						{
							if (importCharacterType == "Hero")
							{
								// Columns 4 and 5 of a setting row are the grid X and Y the
								// character will occupy, so the current occupant of that tile is
								// the one removed; int.Parse throws if either is not an integer.
								self.Erase_Position_X = int.Parse(StageSettingData.HeroStageSetting[importCharacterArray, 4]);
								self.Erase_Position_Y = int.Parse(StageSettingData.HeroStageSetting[importCharacterArray, 5]);
							}
							else if (importCharacterType == "Enemy")
							{
								self.Erase_Position_X = int.Parse(StageSettingData.EnemyStageSetting[importCharacterArray, 4]);
								self.Erase_Position_Y = int.Parse(StageSettingData.EnemyStageSetting[importCharacterArray, 5]);
							}
							else if (importCharacterType == "Friend")
							{
								self.Erase_Position_X = int.Parse(StageSettingData.FriendStageSetting[importCharacterArray, 4]);
								self.Erase_Position_Y = int.Parse(StageSettingData.FriendStageSetting[importCharacterArray, 5]);
							}
							// Flattens the grid with Y flipped, so row 0 maps to the last block:
							// with tileMaxX 10, tileMaxY 8, X 3 and Y 2, the index is (8 - 2 - 1)
							// * 10 + 3 = 53.
							self.Event_tileSet = (GameManager.tileMaxY - self.Erase_Position_Y - 1) * GameManager.tileMaxX + self.Erase_Position_X;
							// StageTileCharArray stores the occupant's row index as text; it is
							// parsed below to reach that row in the table selected by tileState.
							self.NowEventDelCharacter = GameManager.StageTileCharArray[self.Erase_Position_X, self.Erase_Position_Y];
							tileState = GameManager.StageTileSetArray[self.Event_tileSet];
							// The occupant's column 35 is set to "1" before
							// DestroyCharacterCalculation runs for it. Hero placement writes "0"
							// to that column, and the start-of-stage loops treat "0" as a row that
							// needs images when loading. A tile code other than 2, 3 or 4 removes
							// nobody.
							if (tileState == 2)
							{
								GameManager.StageHeroArray[int.Parse(self.NowEventDelCharacter), 35] = "1";
								self.DestroyCharacterCalculation(2, int.Parse(self.NowEventDelCharacter));
							}
							else if (tileState == 4)
							{
								GameManager.StageFriendArray[int.Parse(self.NowEventDelCharacter), 35] = "1";
								self.DestroyCharacterCalculation(4, int.Parse(self.NowEventDelCharacter));
							}
							else if (tileState == 3)
							{
								GameManager.StageEnemyArray[int.Parse(self.NowEventDelCharacter), 35] = "1";
								self.DestroyCharacterCalculation(3, int.Parse(self.NowEventDelCharacter));
							}
							// Placement reuses the same setting row: columns 1, 4 and 5 are parsed
							// to int, the columns after them are passed as strings, and a trailing
							// true is added.
							if (importCharacterType == "Hero")
							{
								// State 2 routes the resume, which happens after HeroSet finishes,
								// to the hero condition check.
								return Yield(2, self.StartCoroutine(self.HeroSet(importCharacterArray, int.Parse(StageSettingData.HeroStageSetting[importCharacterArray, 1]), int.Parse(StageSettingData.HeroStageSetting[importCharacterArray, 4]), int.Parse(StageSettingData.HeroStageSetting[importCharacterArray, 5]), StageSettingData.HeroStageSetting[importCharacterArray, 6], StageSettingData.HeroStageSetting[importCharacterArray, 7], StageSettingData.HeroStageSetting[importCharacterArray, 8], StageSettingData.HeroStageSetting[importCharacterArray, 9], StageSettingData.HeroStageSetting[importCharacterArray, 10], StageSettingData.HeroStageSetting[importCharacterArray, 11], StageSettingData.HeroStageSetting[importCharacterArray, 12], StageSettingData.HeroStageSetting[importCharacterArray, 13], StageSettingData.HeroStageSetting[importCharacterArray, 14], true)));
							}
							else if (importCharacterType == "Friend")
							{
								// Friend and enemy rows pass column 15 as well, one column more
								// than hero rows.
								return Yield(3, self.StartCoroutine(self.FriendSet(importCharacterArray, int.Parse(StageSettingData.FriendStageSetting[importCharacterArray, 1]), int.Parse(StageSettingData.FriendStageSetting[importCharacterArray, 4]), int.Parse(StageSettingData.FriendStageSetting[importCharacterArray, 5]), StageSettingData.FriendStageSetting[importCharacterArray, 6], StageSettingData.FriendStageSetting[importCharacterArray, 7], StageSettingData.FriendStageSetting[importCharacterArray, 8], StageSettingData.FriendStageSetting[importCharacterArray, 9], StageSettingData.FriendStageSetting[importCharacterArray, 10], StageSettingData.FriendStageSetting[importCharacterArray, 11], StageSettingData.FriendStageSetting[importCharacterArray, 12], StageSettingData.FriendStageSetting[importCharacterArray, 13], StageSettingData.FriendStageSetting[importCharacterArray, 14], StageSettingData.FriendStageSetting[importCharacterArray, 15], true)));
							}
							else if (importCharacterType == "Enemy")
							{
								return Yield(4, self.StartCoroutine(self.EnemySet(importCharacterArray, int.Parse(StageSettingData.EnemyStageSetting[importCharacterArray, 1]), int.Parse(StageSettingData.EnemyStageSetting[importCharacterArray, 4]), int.Parse(StageSettingData.EnemyStageSetting[importCharacterArray, 5]), StageSettingData.EnemyStageSetting[importCharacterArray, 6], StageSettingData.EnemyStageSetting[importCharacterArray, 7], StageSettingData.EnemyStageSetting[importCharacterArray, 8], StageSettingData.EnemyStageSetting[importCharacterArray, 9], StageSettingData.EnemyStageSetting[importCharacterArray, 10], StageSettingData.EnemyStageSetting[importCharacterArray, 11], StageSettingData.EnemyStageSetting[importCharacterArray, 12], StageSettingData.EnemyStageSetting[importCharacterArray, 13], StageSettingData.EnemyStageSetting[importCharacterArray, 14], StageSettingData.EnemyStageSetting[importCharacterArray, 15], true)));
							}
						}
						else if (importCharacterUseType == "Skill")
						{
							// Skill imports handle only heroes: the data index comes from column
							// 38 of the selected skill's SkillData row and the position from
							// TargetPositionX/Y, with "Down" and "false" for the remaining string
							// arguments.
							if (importCharacterType == "Hero")
							{
								return Yield(5, self.StartCoroutine(self.HeroSet(importCharacterArray, int.Parse(SkillDataSheet.SkillData[GameManager.SkillSelectCheckInt, 38]), GameManager.TargetPositionX, GameManager.TargetPositionY, "Down", "false", "false", "false", "false", "false", "false", "false", "false", true)));
							}
						}
						break;
				}
				// All paths end here, including the condition cases, so Event_tileSet and
				// NowEventDelCharacter are cleared once the import is done.
				self.Event_tileSet = 0;
				self.NowEventDelCharacter = null;
				YieldDefault(1);
				return false;
			}
		}

		internal string importCharacterType;

		internal int importCharacterArray;

		internal string importCharacterUseType;

		internal GameManager self;

		public ImportCharacterGenerator(string ImportCharacterType, int ImportCharacterArray, string ImportCharacter_UseType, GameManager self_)
		{
			importCharacterType = ImportCharacterType;
			importCharacterArray = ImportCharacterArray;
			importCharacterUseType = ImportCharacter_UseType;
			self = self_;
		}

		/// <summary>
		/// The generator keeps its own copy of the arguments, so each enumeration gets a fresh
		/// enumerator that begins in the default state.
		/// </summary>
		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new ImportCharacterEnumerator(importCharacterType, importCharacterArray, importCharacterUseType, self);
		}
	}

	/// <summary>
	/// Places one hero: the enumerator does all of the work in its first MoveNext and can yield
	/// once more before it finishes.
	/// </summary>
	[Serializable]
	internal sealed class HeroSetGenerator : Boo.Lang.GenericGenerator<object>
	{
		[Serializable]
		internal sealed class HeroSetEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Slot in StageHeroArray and in the image, condition and momentum arrays that receives
			/// the hero.
			/// </summary>
			internal int stageHeroIndex;

			/// <summary>
			/// Row of CharacterDataSheet.HeroArrayData copied into the slot; face, character, name
			/// and class overrides are also written back into this row.
			/// </summary>
			internal int heroDataIndex;

			internal int positionX;

			internal int positionY;

			/// <summary>
			/// Expected to be "Up", "Right", "Left" or "Down"; any other text keeps the facing
			/// copied from the data row in column 38.
			/// </summary>
			internal string direction;

			internal string guard;

			/// <summary>
			/// For this and the following override strings, "false" means keep the data row's
			/// value.
			/// </summary>
			internal string faceChange;

			internal string characterChange;

			internal string nameChange;

			internal string classChange;

			internal string runAway;

			/// <summary>
			/// When true, the coroutine yields null once after the hero is built and ends on the
			/// following call.
			/// </summary>
			internal bool waitYield;

			internal GameManager self;

			public HeroSetEnumerator(int StageHeroArrayNum, int newHeroArray, int newHeroPositionX, int newHeroPositionY, string newChrDirection, string CharacterGuard, string HeroFaceChange, string HeroCharacterChange, string HeroNameChange, string HeroClassChange, string RunAwayData, bool Wait_yield, GameManager self_)
			{
				stageHeroIndex = StageHeroArrayNum;
				heroDataIndex = newHeroArray;
				positionX = newHeroPositionX;
				positionY = newHeroPositionY;
				direction = newChrDirection;
				guard = CharacterGuard;
				faceChange = HeroFaceChange;
				characterChange = HeroCharacterChange;
				nameChange = HeroNameChange;
				classChange = HeroClassChange;
				runAway = RunAwayData;
				waitYield = Wait_yield;
				self = self_;
			}

			/// <summary>
			/// The default branch is the first call and builds the hero; state 2 is the step after
			/// the optional wait; state 1 means finished.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						YieldDefault(1);
						return false;
				}
				// HS_ii is a counter on the GameManager instance rather than a local; both loops
				// and the passive parse reuse it, and each resets it first.
				for (self.HS_ii = 0; self.HS_ii < CharacterDataSheet.MaxHeroArrayCount; self.HS_ii = self.HS_ii + 1)
				{
					GameManager.StageHeroArray[stageHeroIndex, self.HS_ii] = CharacterDataSheet.HeroArrayData[heroDataIndex, self.HS_ii];
				}
				// Column 87 starts out as a copy of column 86 of the freshly copied row.
				GameManager.StageHeroArray[stageHeroIndex, 87] = GameManager.StageHeroArray[stageHeroIndex, 86];
				// Every condition slot below ConditionSheet_Max is reset so nothing carries over
				// from an earlier occupant of this slot: no active or passive condition, zero
				// turns, and "true" in SkillActionTurn_SaveArray.
				for (self.HS_ii = 0; self.HS_ii < StaticData.ConditionSheet_Max; self.HS_ii = self.HS_ii + 1)
				{
					GameManager.PassiveStageHeroConditionArray[stageHeroIndex, self.HS_ii] = "false";
					GameManager.StageHeroConditionArray[stageHeroIndex, self.HS_ii] = "false";
					GameManager.StageHeroConditionTurnArray[stageHeroIndex, self.HS_ii] = 0;
					GameManager.SkillActionTurn_SaveArray[stageHeroIndex, self.HS_ii] = "true";
				}
				// Column 65 holds "/"-separated passive entries; for "B3/U7/D5" the loop sets
				// passive slot 3 to "B" and slot 7 to "U", and skips "D5".
				if (GameManager.StageHeroArray[stageHeroIndex, 65] != "false")
				{
					self.PassiveStageHeroConditionDummy = GameManager.StageHeroArray[stageHeroIndex, 65].Split('/');
					self.HS_ii = 0;
					while (self.HS_ii < self.PassiveStageHeroConditionDummy.Length)
					{
						self.Condition_Dummy_A = self.PassiveStageHeroConditionDummy[self.HS_ii].Replace("D", string.Empty);
						self.Condition_Dummy_A = self.Condition_Dummy_A.Replace("U", string.Empty);
						self.Condition_Dummy_A = self.Condition_Dummy_A.Replace("B", string.Empty);
						// An entry matches only if it equals the prefix plus the stripped
						// remainder, so "D" entries and entries with letters after the number are
						// skipped; the remainder of a match must parse as an int below
						// ConditionSheet_Max.
						if (self.PassiveStageHeroConditionDummy[self.HS_ii] == "B" + self.Condition_Dummy_A)
						{
							GameManager.PassiveStageHeroConditionArray[stageHeroIndex, int.Parse(self.Condition_Dummy_A)] = "B";
						}
						else if (self.PassiveStageHeroConditionDummy[self.HS_ii] == "U" + self.Condition_Dummy_A)
						{
							GameManager.PassiveStageHeroConditionArray[stageHeroIndex, int.Parse(self.Condition_Dummy_A)] = "U";
						}
						self.HS_ii = self.HS_ii + 1;
					}
				}
				if (faceChange != "false")
				{
					// Overrides go into both the stage row and the master data row, so a later
					// placement from the same data row inherits them; the run-away value goes only
					// into the stage row.
					GameManager.StageHeroArray[stageHeroIndex, 4] = faceChange;
					CharacterDataSheet.HeroArrayData[heroDataIndex, 4] = faceChange;
				}
				if (characterChange != "false")
				{
					GameManager.StageHeroArray[stageHeroIndex, 5] = characterChange;
					CharacterDataSheet.HeroArrayData[heroDataIndex, 5] = characterChange;
				}
				if (nameChange != "false")
				{
					GameManager.StageHeroArray[stageHeroIndex, 1] = nameChange;
					CharacterDataSheet.HeroArrayData[heroDataIndex, 1] = nameChange;
				}
				if (classChange != "false")
				{
					GameManager.StageHeroArray[stageHeroIndex, 2] = classChange;
					CharacterDataSheet.HeroArrayData[heroDataIndex, 2] = classChange;
				}
				if (runAway != "false")
				{
					GameManager.StageHeroArray[stageHeroIndex, 90] = runAway;
				}
				// Grid coordinates are used directly as world X and Y, at
				// StaticData.characterDepth, and the object is turned 180 degrees about Y.
				GameManager.StageHeroImgArray[stageHeroIndex] = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)), new Vector3(positionX, positionY, StaticData.characterDepth), Quaternion.Euler(0f, -180f, 0f));
				// Facing codes written to both columns 38 and 44: Up 0, Right 1, Left 2, Down 3.
				if (direction == "Up")
				{
					GameManager.StageHeroArray[stageHeroIndex, 38] = "0";
					GameManager.StageHeroArray[stageHeroIndex, 44] = "0";
				}
				else if (direction == "Right")
				{
					GameManager.StageHeroArray[stageHeroIndex, 38] = "1";
					GameManager.StageHeroArray[stageHeroIndex, 44] = "1";
				}
				else if (direction == "Left")
				{
					GameManager.StageHeroArray[stageHeroIndex, 38] = "2";
					GameManager.StageHeroArray[stageHeroIndex, 44] = "2";
				}
				else if (direction == "Down")
				{
					GameManager.StageHeroArray[stageHeroIndex, 38] = "3";
					GameManager.StageHeroArray[stageHeroIndex, 44] = "3";
				}
				// The CharacterState component is looked up by name, cached on the GameManager
				// instance and given this hero's facing, type "hero" and slot index.
				self.CharacterStateScript = (CharacterState)GameManager.StageHeroImgArray[stageHeroIndex].transform.gameObject.GetComponent("CharacterState");
				self.CharacterStateScript.in_direction = int.Parse(GameManager.StageHeroArray[stageHeroIndex, 38]);
				self.CharacterStateScript.TargetIconBack = null;
				self.CharacterStateScript.Character_Type = "hero";
				self.CharacterStateScript.Character_Num = stageHeroIndex;
				// The texture path is built from column 5, which includes any override applied
				// above, held in the shared StaticData field only for this load, and then cleared.
				StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + GameManager.StageHeroArray[stageHeroIndex, 5];
				GameManager.StageHeroImgArray[stageHeroIndex].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
				StaticData.GameCharacterTexture_Path = null;
				// Both grid views are updated: StageTileCharArray[x, y] gets the slot index as
				// text, and StageTileSetArray gets code 2 at the same Y-flipped index used by the
				// import path.
				GameManager.StageTileCharArray[positionX, positionY] = stageHeroIndex.ToString();
				self.StageTileSetArrayHero = (GameManager.tileMaxY - positionY - 1) * GameManager.tileMaxX + positionX;
				GameManager.StageTileSetArray[self.StageTileSetArrayHero] = 2;
				// Column 35 "0" marks the hero as present; columns 36 and 42 both receive the X,
				// and columns 37 and 43 both receive the Y.
				GameManager.StageHeroArray[stageHeroIndex, 35] = "0";
				GameManager.StageHeroArray[stageHeroIndex, 36] = (GameManager.StageHeroArray[stageHeroIndex, 42] = positionX.ToString());
				GameManager.StageHeroArray[stageHeroIndex, 37] = (GameManager.StageHeroArray[stageHeroIndex, 43] = positionY.ToString());
				GameManager.StageHeroArray[stageHeroIndex, 39] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 40] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 41] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 63] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 64] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 89] = "false";
				// In a test game, a non-null StartStageSheet.Static_HeroLevelUp replaces column 6
				// before the level and stat calculations run.
				if (StaticData.TestGame == true && StartStageSheet.Static_HeroLevelUp != null)
				{
					GameManager.StageHeroArray[stageHeroIndex, 6] = StartStageSheet.Static_HeroLevelUp;
				}
				// CharacterInsertSkill is raised before LevelUpCalculation and HeroCalculation run
				// for this slot; the guard value goes into column 68 only after those calls.
				self.CharacterInsertSkill = true;
				self.LevelUpCalculation(stageHeroIndex);
				GameManager.HeroCalculation(stageHeroIndex, true, true, null);
				GameManager.StageHeroArray[stageHeroIndex, 68] = guard;
				self.CharacterStateScript.HP_Cal_Start = true;
				// The int overload of Random.Range excludes its maximum, so the starting momentum
				// is 0 to Momentum_Max - 1.
				GameManager.Momentum_HeroArray[stageHeroIndex] = UnityEngine.Random.Range(0, GameManager.Momentum_Max);
				GameManager.CharacterWACal("hero", stageHeroIndex);
				GameManager.StageHeroImgArray[stageHeroIndex].GetComponent<Renderer>().enabled = true;
				// A pending bank import sets the count from its insert index instead of
				// incrementing it: MrBankInsertArray 5 gives MaxHeroCount 6. The flag is then
				// cleared, so only one placement uses it.
				if (self.ImportMrBank == true)
				{
					GameManager.MaxHeroCount = self.MrBankInsertArray + 1;
					self.ImportMrBank = false;
				}
				else
				{
					GameManager.MaxHeroCount++;
				}
				// These lines only write the import flag, the insert index and the resulting hero
				// count to the Unity console.
				MonoBehaviour.print("ImportMrBank");
				MonoBehaviour.print(self.ImportMrBank);
				MonoBehaviour.print(self.MrBankInsertArray);
				MonoBehaviour.print("MaxHeroCount" + GameManager.MaxHeroCount);
				self.PassiveStageHeroConditionDummy = null;
				// Unity resumes a coroutine that yields null on the next frame, so with waitYield
				// the coroutine ends one frame later; otherwise it ends in the same call that
				// built the hero.
				if (waitYield == true)
				{
					return YieldDefault(2);
				}
				YieldDefault(1);
				return false;
			}
		}

		internal int stageHeroIndex;

		internal int heroDataIndex;

		internal int positionX;

		internal int positionY;

		internal string direction;

		internal string guard;

		internal string faceChange;

		internal string characterChange;

		internal string nameChange;

		internal string classChange;

		internal string runAway;

		internal bool waitYield;

		internal GameManager self;

		public HeroSetGenerator(int StageHeroArrayNum, int newHeroArray, int newHeroPositionX, int newHeroPositionY, string newChrDirection, string CharacterGuard, string HeroFaceChange, string HeroCharacterChange, string HeroNameChange, string HeroClassChange, string RunAwayData, bool Wait_yield, GameManager self_)
		{
			stageHeroIndex = StageHeroArrayNum;
			heroDataIndex = newHeroArray;
			positionX = newHeroPositionX;
			positionY = newHeroPositionY;
			direction = newChrDirection;
			guard = CharacterGuard;
			faceChange = HeroFaceChange;
			characterChange = HeroCharacterChange;
			nameChange = HeroNameChange;
			classChange = HeroClassChange;
			runAway = RunAwayData;
			waitYield = Wait_yield;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new HeroSetEnumerator(stageHeroIndex, heroDataIndex, positionX, positionY, direction, guard, faceChange, characterChange, nameChange, classChange, runAway, waitYield, self);
		}
	}

	/// <summary>
	/// Start-of-stage hero loop; it yields Coroutine objects so that Unity waits for each coroutine
	/// it starts before resuming.
	/// </summary>
	[Serializable]
	internal sealed class StartCreatStageHeroGenerator : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		[Serializable]
		internal sealed class StartCreatStageHeroEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			internal GameManager self;

			public StartCreatStageHeroEnumerator(GameManager self_)
			{
				self = self_;
			}

			/// <summary>
			/// Each call scans forward until a row needs work, starts that row's coroutine, yields
			/// it and returns; the next call continues from the row after it.
			/// </summary>
			public override bool MoveNext()
			{
				// A local does not survive between calls, so the mode is encoded in the resume
				// state: 2 continues creating from settings and 3 continues loading images.
				bool loadingImages;
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						loadingImages = false;
						self.HeroSet_i = self.HeroSet_i + 1;
						break;
					case 3:
						loadingImages = true;
						self.HeroSet_i = self.HeroSet_i + 1;
						break;
					default:
						// The first call picks the mode from StaticSystemFunction.GameLoad_On and
						// starts at row 0; resumes step past the row whose coroutine has just
						// finished.
						loadingImages = StaticSystemFunction.GameLoad_On == true;
						self.HeroSet_i = 0;
						break;
				}
				// HeroSet_i is a field on the GameManager instance, so the loop position is kept
				// between resumes; rows that need no work are passed over within a single call.
				for (; self.HeroSet_i < StageSettingData.StageSetting_HeroCount; self.HeroSet_i = self.HeroSet_i + 1)
				{
					if (loadingImages)
					{
						// While loading, only rows whose column 35 is "0" get images;
						// Hero_LoadImageSet is started by name with no argument, while HeroSet_i
						// still holds the current row.
						if (GameManager.StageHeroArray[self.HeroSet_i, 35] == "0")
						{
							return Yield(3, self.StartCoroutine("Hero_LoadImageSet"));
						}
					}
					else if (StageSettingData.HeroStageSetting[self.HeroSet_i, 3] == "true")
					{
						// Otherwise a row is created only when its setting column 3 is "true";
						// columns 1, 4 and 5 are parsed to int and the following columns are
						// passed as strings.
						return Yield(2, self.StartCoroutine(self.HeroSet(self.HeroSet_i, int.Parse(StageSettingData.HeroStageSetting[self.HeroSet_i, 1]), int.Parse(StageSettingData.HeroStageSetting[self.HeroSet_i, 4]), int.Parse(StageSettingData.HeroStageSetting[self.HeroSet_i, 5]), StageSettingData.HeroStageSetting[self.HeroSet_i, 6], StageSettingData.HeroStageSetting[self.HeroSet_i, 7], StageSettingData.HeroStageSetting[self.HeroSet_i, 8], StageSettingData.HeroStageSetting[self.HeroSet_i, 9], StageSettingData.HeroStageSetting[self.HeroSet_i, 10], StageSettingData.HeroStageSetting[self.HeroSet_i, 11], StageSettingData.HeroStageSetting[self.HeroSet_i, 12], StageSettingData.HeroStageSetting[self.HeroSet_i, 13], StageSettingData.HeroStageSetting[self.HeroSet_i, 14], true)));
					}
				}
				// Set only after the loop has passed the last row, and so only after the last
				// started coroutine has finished; with zero rows it is set on the first call.
				self.StageInHero = true;
				YieldDefault(1);
				return false;
			}
		}

		internal GameManager self;

		public StartCreatStageHeroGenerator(GameManager self_)
		{
			self = self_;
		}

		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new StartCreatStageHeroEnumerator(self);
		}
	}

	/// <summary>
	/// Enemy counterpart of the hero loop, driven by EnemySet_i and StageSetting_EnemyCount and
	/// using Enemy_LoadImageSet and EnemySet.
	/// </summary>
	[Serializable]
	internal sealed class StartCreatStageEnemyGenerator : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		[Serializable]
		internal sealed class StartCreatStageEnemyEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			internal GameManager self;

			public StartCreatStageEnemyEnumerator(GameManager self_)
			{
				self = self_;
			}

			public override bool MoveNext()
			{
				// State 2 resumes creating from settings and state 3 resumes loading images, as in
				// the hero loop.
				bool loadingImages;
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						loadingImages = false;
						self.EnemySet_i = self.EnemySet_i + 1;
						break;
					case 3:
						loadingImages = true;
						self.EnemySet_i = self.EnemySet_i + 1;
						break;
					default:
						loadingImages = StaticSystemFunction.GameLoad_On == true;
						self.EnemySet_i = 0;
						break;
				}
				for (; self.EnemySet_i < StageSettingData.StageSetting_EnemyCount; self.EnemySet_i = self.EnemySet_i + 1)
				{
					if (loadingImages)
					{
						if (GameManager.StageEnemyArray[self.EnemySet_i, 35] == "0")
						{
							return Yield(3, self.StartCoroutine("Enemy_LoadImageSet"));
						}
					}
					else if (StageSettingData.EnemyStageSetting[self.EnemySet_i, 3] == "true")
					{
						// Enemy rows pass setting column 15 as well, one column more than hero
						// rows.
						return Yield(2, self.StartCoroutine(self.EnemySet(self.EnemySet_i, int.Parse(StageSettingData.EnemyStageSetting[self.EnemySet_i, 1]), int.Parse(StageSettingData.EnemyStageSetting[self.EnemySet_i, 4]), int.Parse(StageSettingData.EnemyStageSetting[self.EnemySet_i, 5]), StageSettingData.EnemyStageSetting[self.EnemySet_i, 6], StageSettingData.EnemyStageSetting[self.EnemySet_i, 7], StageSettingData.EnemyStageSetting[self.EnemySet_i, 8], StageSettingData.EnemyStageSetting[self.EnemySet_i, 9], StageSettingData.EnemyStageSetting[self.EnemySet_i, 10], StageSettingData.EnemyStageSetting[self.EnemySet_i, 11], StageSettingData.EnemyStageSetting[self.EnemySet_i, 12], StageSettingData.EnemyStageSetting[self.EnemySet_i, 13], StageSettingData.EnemyStageSetting[self.EnemySet_i, 14], StageSettingData.EnemyStageSetting[self.EnemySet_i, 15], true)));
					}
				}
				// StageInEnemy is an instance field, set once every enemy row has been handled.
				self.StageInEnemy = true;
				YieldDefault(1);
				return false;
			}
		}

		internal GameManager self;

		public StartCreatStageEnemyGenerator(GameManager self_)
		{
			self = self_;
		}

		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new StartCreatStageEnemyEnumerator(self);
		}
	}

	/// <summary>
	/// Friend counterpart of the hero loop, driven by FriendSet_i and StageSetting_FriendCount and
	/// using Friend_LoadImageSet and FriendSet.
	/// </summary>
	[Serializable]
	internal sealed class StartCreatStageFriendGenerator : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		[Serializable]
		internal sealed class StartCreatStageFriendEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			internal GameManager self;

			public StartCreatStageFriendEnumerator(GameManager self_)
			{
				self = self_;
			}

			public override bool MoveNext()
			{
				bool loadingImages;
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						loadingImages = false;
						self.FriendSet_i = self.FriendSet_i + 1;
						break;
					case 3:
						loadingImages = true;
						self.FriendSet_i = self.FriendSet_i + 1;
						break;
					default:
						loadingImages = StaticSystemFunction.GameLoad_On == true;
						self.FriendSet_i = 0;
						break;
				}
				for (; self.FriendSet_i < StageSettingData.StageSetting_FriendCount; self.FriendSet_i = self.FriendSet_i + 1)
				{
					if (loadingImages)
					{
						if (GameManager.StageFriendArray[self.FriendSet_i, 35] == "0")
						{
							// While loading, only friend rows whose column 35 is "0" start
							// Friend_LoadImageSet, by name and with no argument.
							return Yield(3, self.StartCoroutine("Friend_LoadImageSet"));
						}
					}
					else if (StageSettingData.FriendStageSetting[self.FriendSet_i, 3] == "true")
					{
						return Yield(2, self.StartCoroutine(self.FriendSet(self.FriendSet_i, int.Parse(StageSettingData.FriendStageSetting[self.FriendSet_i, 1]), int.Parse(StageSettingData.FriendStageSetting[self.FriendSet_i, 4]), int.Parse(StageSettingData.FriendStageSetting[self.FriendSet_i, 5]), StageSettingData.FriendStageSetting[self.FriendSet_i, 6], StageSettingData.FriendStageSetting[self.FriendSet_i, 7], StageSettingData.FriendStageSetting[self.FriendSet_i, 8], StageSettingData.FriendStageSetting[self.FriendSet_i, 9], StageSettingData.FriendStageSetting[self.FriendSet_i, 10], StageSettingData.FriendStageSetting[self.FriendSet_i, 11], StageSettingData.FriendStageSetting[self.FriendSet_i, 12], StageSettingData.FriendStageSetting[self.FriendSet_i, 13], StageSettingData.FriendStageSetting[self.FriendSet_i, 14], StageSettingData.FriendStageSetting[self.FriendSet_i, 15], true)));
					}
				}
				// Unlike StageInHero and StageInEnemy, StageInFriend is a static on GameManager,
				// so it is shared by every instance.
				GameManager.StageInFriend = true;
				YieldDefault(1);
				return false;
			}
		}

		internal GameManager self;

		public StartCreatStageFriendGenerator(GameManager self_)
		{
			self = self_;
		}

		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new StartCreatStageFriendEnumerator(self);
		}
	}

	[Serializable]
	internal sealed partial class CharacterMoveGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		[Serializable]
		internal sealed partial class CharacterMoveEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// The move arguments are copied into the enumerator, so each enumeration keeps its own
			/// values even if the generator is enumerated again.
			/// </summary>
			internal int moveCharacterArrayType;

			internal int characterMoveCheckInt;

			internal int moveTargetX;

			internal int moveTargetY;

			internal GameManager self;

			/// <summary>
			/// Stores the same four integers and GameManager reference that the generator holds.
			/// </summary>
			public CharacterMoveEnumerator(int MoveCharacterArrayType, int CharacterMoveCheckInt, int MoveTargetxxTo, int MoveTargetyyTo, GameManager self_)
			{
				moveCharacterArrayType = MoveCharacterArrayType;
				characterMoveCheckInt = CharacterMoveCheckInt;
				moveTargetX = MoveTargetxxTo;
				moveTargetY = MoveTargetyyTo;
				self = self_;
			}
		}

		internal int moveCharacterArrayType;

		internal int characterMoveCheckInt;

		internal int moveTargetX;

		internal int moveTargetY;

		internal GameManager self;

		public CharacterMoveGenerator(int MoveCharacterArrayType, int CharacterMoveCheckInt, int MoveTargetxxTo, int MoveTargetyyTo, GameManager self_)
		{
			moveCharacterArrayType = MoveCharacterArrayType;
			characterMoveCheckInt = CharacterMoveCheckInt;
			moveTargetX = MoveTargetxxTo;
			moveTargetY = MoveTargetyyTo;
			self = self_;
		}

		/// <summary>
		/// Each enumeration gets its own enumerator built from the stored move arguments.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new CharacterMoveEnumerator(moveCharacterArrayType, characterMoveCheckInt, moveTargetX, moveTargetY, self);
		}
	}
}

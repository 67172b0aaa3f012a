using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class GameManager : MonoBehaviour
{
	internal sealed partial class be : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		internal sealed partial class bf : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			internal string ic;

			internal int id;

			internal string ie;

			internal string ig;

			internal string ih;

			internal int ii;

			internal string ij;

			internal GameManager ik;

			public bf(string ImportCharacterType, int ImportCharacterArray, string ImportCharacter_UseType, GameManager self_)
			{
				ih = ImportCharacterType;
				ii = ImportCharacterArray;
				ij = ImportCharacter_UseType;
				ik = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (GameManager.First_Condition_Target_Array == "Hero" || GameManager.First_Condition_Target_Array == "Ally" || GameManager.First_Condition_Target_Array == "All")
						{
							ik.ConditionInsert("hero", ii, GameManager.First_Insert_Condition_Num, "false");
						}
						break;
					case 3:
						if (GameManager.First_Condition_Target_Array == "Friend" || GameManager.First_Condition_Target_Array == "Ally" || GameManager.First_Condition_Target_Array == "All")
						{
							ik.ConditionInsert("friend", ii, GameManager.First_Insert_Condition_Num, "false");
						}
						break;
					case 4:
						if (GameManager.First_Condition_Target_Array == "Enemy" || GameManager.First_Condition_Target_Array == "All")
						{
							ik.ConditionInsert("enemy", ii, GameManager.First_Insert_Condition_Num, "false");
						}
						break;
					case 5:
						if (GameManager.First_Condition_Target_Array == "Hero" || GameManager.First_Condition_Target_Array == "Ally" || GameManager.First_Condition_Target_Array == "All")
						{
							ik.ConditionInsert("hero", ii, GameManager.First_Insert_Condition_Num, "false");
						}
						break;
					default:
						if (ij == "Event")
						{
							ic = ih;
							if (ic == "Hero")
							{
								ik.Erase_Position_X = int.Parse(StageSettingData.HeroStageSetting[ii, 4]);
								ik.Erase_Position_Y = int.Parse(StageSettingData.HeroStageSetting[ii, 5]);
							}
							else if (ic == "Enemy")
							{
								ik.Erase_Position_X = int.Parse(StageSettingData.EnemyStageSetting[ii, 4]);
								ik.Erase_Position_Y = int.Parse(StageSettingData.EnemyStageSetting[ii, 5]);
							}
							else if (ic == "Friend")
							{
								ik.Erase_Position_X = int.Parse(StageSettingData.FriendStageSetting[ii, 4]);
								ik.Erase_Position_Y = int.Parse(StageSettingData.FriendStageSetting[ii, 5]);
							}
							ik.Event_tileSet = (GameManager.tileMaxY - ik.Erase_Position_Y - 1) * GameManager.tileMaxX + ik.Erase_Position_X;
							ik.NowEventDelCharacter = GameManager.StageTileCharArray[ik.Erase_Position_X, ik.Erase_Position_Y];
							id = GameManager.StageTileSetArray[ik.Event_tileSet];
							if (id == 2)
							{
								GameManager.StageHeroArray[int.Parse(ik.NowEventDelCharacter), 35] = "1";
								ik.DestroyCharacterCalculation(2, int.Parse(ik.NowEventDelCharacter));
							}
							else if (id == 4)
							{
								GameManager.StageFriendArray[int.Parse(ik.NowEventDelCharacter), 35] = "1";
								ik.DestroyCharacterCalculation(4, int.Parse(ik.NowEventDelCharacter));
							}
							else if (id == 3)
							{
								GameManager.StageEnemyArray[int.Parse(ik.NowEventDelCharacter), 35] = "1";
								ik.DestroyCharacterCalculation(3, int.Parse(ik.NowEventDelCharacter));
							}
							ie = ih;
							if (ie == "Hero")
							{
								return Yield(2, ik.StartCoroutine(ik.HeroSet(ii, int.Parse(StageSettingData.HeroStageSetting[ii, 1]), int.Parse(StageSettingData.HeroStageSetting[ii, 4]), int.Parse(StageSettingData.HeroStageSetting[ii, 5]), StageSettingData.HeroStageSetting[ii, 6], StageSettingData.HeroStageSetting[ii, 7], StageSettingData.HeroStageSetting[ii, 8], StageSettingData.HeroStageSetting[ii, 9], StageSettingData.HeroStageSetting[ii, 10], StageSettingData.HeroStageSetting[ii, 11], StageSettingData.HeroStageSetting[ii, 12], StageSettingData.HeroStageSetting[ii, 13], StageSettingData.HeroStageSetting[ii, 14], true)));
							}
							else if (ie == "Friend")
							{
								return Yield(3, ik.StartCoroutine(ik.FriendSet(ii, int.Parse(StageSettingData.FriendStageSetting[ii, 1]), int.Parse(StageSettingData.FriendStageSetting[ii, 4]), int.Parse(StageSettingData.FriendStageSetting[ii, 5]), StageSettingData.FriendStageSetting[ii, 6], StageSettingData.FriendStageSetting[ii, 7], StageSettingData.FriendStageSetting[ii, 8], StageSettingData.FriendStageSetting[ii, 9], StageSettingData.FriendStageSetting[ii, 10], StageSettingData.FriendStageSetting[ii, 11], StageSettingData.FriendStageSetting[ii, 12], StageSettingData.FriendStageSetting[ii, 13], StageSettingData.FriendStageSetting[ii, 14], StageSettingData.FriendStageSetting[ii, 15], true)));
							}
							else if (ie == "Enemy")
							{
								return Yield(4, ik.StartCoroutine(ik.EnemySet(ii, int.Parse(StageSettingData.EnemyStageSetting[ii, 1]), int.Parse(StageSettingData.EnemyStageSetting[ii, 4]), int.Parse(StageSettingData.EnemyStageSetting[ii, 5]), StageSettingData.EnemyStageSetting[ii, 6], StageSettingData.EnemyStageSetting[ii, 7], StageSettingData.EnemyStageSetting[ii, 8], StageSettingData.EnemyStageSetting[ii, 9], StageSettingData.EnemyStageSetting[ii, 10], StageSettingData.EnemyStageSetting[ii, 11], StageSettingData.EnemyStageSetting[ii, 12], StageSettingData.EnemyStageSetting[ii, 13], StageSettingData.EnemyStageSetting[ii, 14], StageSettingData.EnemyStageSetting[ii, 15], true)));
							}
						}
						else if (ij == "Skill")
						{
							ig = ih;
							if (ig == "Hero")
							{
								return Yield(5, ik.StartCoroutine(ik.HeroSet(ii, int.Parse(SkillDataSheet.SkillData[GameManager.SkillSelectCheckInt, 38]), GameManager.TargetPositionX, GameManager.TargetPositionY, "Down", "false", "false", "false", "false", "false", "false", "false", "false", true)));
							}
						}
						break;
				}
				ik.Event_tileSet = 0;
				ik.NowEventDelCharacter = null;
				YieldDefault(1);
				return false;
			}
		}

		internal string importCharacterType;

		internal int importCharacterArray;

		internal string importCharacterUseType;

		internal GameManager self;

		public be(string ImportCharacterType, int ImportCharacterArray, string ImportCharacter_UseType, GameManager self_)
		{
			importCharacterType = ImportCharacterType;
			importCharacterArray = ImportCharacterArray;
			importCharacterUseType = ImportCharacter_UseType;
			self = self_;
		}

		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new bf(importCharacterType, importCharacterArray, importCharacterUseType, self);
		}
	}

	[Serializable]
	internal sealed class bg : Boo.Lang.GenericGenerator<object>
	{
		[Serializable]
		internal sealed class bh : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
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

			public bh(int StageHeroArrayNum, int newHeroArray, int newHeroPositionX, int newHeroPositionY, string newChrDirection, string CharacterGuard, string HeroFaceChange, string HeroCharacterChange, string HeroNameChange, string HeroClassChange, string RunAwayData, bool Wait_yield, GameManager self_)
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
				for (self.HS_ii = 0; self.HS_ii < CharacterDataSheet.MaxHeroArrayCount; self.HS_ii = self.HS_ii + 1)
				{
					GameManager.StageHeroArray[stageHeroIndex, self.HS_ii] = CharacterDataSheet.HeroArrayData[heroDataIndex, self.HS_ii];
				}
				GameManager.StageHeroArray[stageHeroIndex, 87] = GameManager.StageHeroArray[stageHeroIndex, 86];
				for (self.HS_ii = 0; self.HS_ii < StaticData.ConditionSheet_Max; self.HS_ii = self.HS_ii + 1)
				{
					GameManager.PassiveStageHeroConditionArray[stageHeroIndex, self.HS_ii] = "false";
					GameManager.StageHeroConditionArray[stageHeroIndex, self.HS_ii] = "false";
					GameManager.StageHeroConditionTurnArray[stageHeroIndex, self.HS_ii] = 0;
					GameManager.SkillActionTurn_SaveArray[stageHeroIndex, self.HS_ii] = "true";
				}
				if (GameManager.StageHeroArray[stageHeroIndex, 65] != "false")
				{
					self.PassiveStageHeroConditionDummy = GameManager.StageHeroArray[stageHeroIndex, 65].Split('/');
					self.HS_ii = 0;
					while (self.HS_ii < self.PassiveStageHeroConditionDummy.Length)
					{
						self.Condition_Dummy_A = self.PassiveStageHeroConditionDummy[self.HS_ii].Replace("D", string.Empty);
						self.Condition_Dummy_A = self.Condition_Dummy_A.Replace("U", string.Empty);
						self.Condition_Dummy_A = self.Condition_Dummy_A.Replace("B", string.Empty);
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
				GameManager.StageHeroImgArray[stageHeroIndex] = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)), new Vector3(positionX, positionY, StaticData.characterDepth), Quaternion.Euler(0f, -180f, 0f));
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
				self.CharacterStateScript = (CharacterState)GameManager.StageHeroImgArray[stageHeroIndex].transform.gameObject.GetComponent("CharacterState");
				self.CharacterStateScript.in_direction = int.Parse(GameManager.StageHeroArray[stageHeroIndex, 38]);
				self.CharacterStateScript.TargetIconBack = null;
				self.CharacterStateScript.Character_Type = "hero";
				self.CharacterStateScript.Character_Num = stageHeroIndex;
				StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + GameManager.StageHeroArray[stageHeroIndex, 5];
				GameManager.StageHeroImgArray[stageHeroIndex].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
				StaticData.GameCharacterTexture_Path = null;
				GameManager.StageTileCharArray[positionX, positionY] = stageHeroIndex.ToString();
				self.StageTileSetArrayHero = (GameManager.tileMaxY - positionY - 1) * GameManager.tileMaxX + positionX;
				GameManager.StageTileSetArray[self.StageTileSetArrayHero] = 2;
				GameManager.StageHeroArray[stageHeroIndex, 35] = "0";
				GameManager.StageHeroArray[stageHeroIndex, 36] = (GameManager.StageHeroArray[stageHeroIndex, 42] = positionX.ToString());
				GameManager.StageHeroArray[stageHeroIndex, 37] = (GameManager.StageHeroArray[stageHeroIndex, 43] = positionY.ToString());
				GameManager.StageHeroArray[stageHeroIndex, 39] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 40] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 41] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 63] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 64] = "true";
				GameManager.StageHeroArray[stageHeroIndex, 89] = "false";
				if (StaticData.TestGame == true && StartStageSheet.Static_HeroLevelUp != null)
				{
					GameManager.StageHeroArray[stageHeroIndex, 6] = StartStageSheet.Static_HeroLevelUp;
				}
				self.CharacterInsertSkill = true;
				self.LevelUpCalculation(stageHeroIndex);
				GameManager.HeroCalculation(stageHeroIndex, true, true, null);
				GameManager.StageHeroArray[stageHeroIndex, 68] = guard;
				self.CharacterStateScript.HP_Cal_Start = true;
				GameManager.Momentum_HeroArray[stageHeroIndex] = UnityEngine.Random.Range(0, GameManager.Momentum_Max);
				GameManager.CharacterWACal("hero", stageHeroIndex);
				GameManager.StageHeroImgArray[stageHeroIndex].GetComponent<Renderer>().enabled = true;
				if (self.ImportMrBank == true)
				{
					GameManager.MaxHeroCount = self.MrBankInsertArray + 1;
					self.ImportMrBank = false;
				}
				else
				{
					GameManager.MaxHeroCount++;
				}
				MonoBehaviour.print("ImportMrBank");
				MonoBehaviour.print(self.ImportMrBank);
				MonoBehaviour.print(self.MrBankInsertArray);
				MonoBehaviour.print("MaxHeroCount" + GameManager.MaxHeroCount);
				self.PassiveStageHeroConditionDummy = null;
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

		public bg(int StageHeroArrayNum, int newHeroArray, int newHeroPositionX, int newHeroPositionY, string newChrDirection, string CharacterGuard, string HeroFaceChange, string HeroCharacterChange, string HeroNameChange, string HeroClassChange, string RunAwayData, bool Wait_yield, GameManager self_)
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
			return new bh(stageHeroIndex, heroDataIndex, positionX, positionY, direction, guard, faceChange, characterChange, nameChange, classChange, runAway, waitYield, self);
		}
	}

	[Serializable]
	internal sealed class bi : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		[Serializable]
		internal sealed class bj : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			internal GameManager self;

			public bj(GameManager self_)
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
						self.HeroSet_i = self.HeroSet_i + 1;
						break;
					case 3:
						loadingImages = true;
						self.HeroSet_i = self.HeroSet_i + 1;
						break;
					default:
						loadingImages = StaticSystemFunction.GameLoad_On == true;
						self.HeroSet_i = 0;
						break;
				}
				for (; self.HeroSet_i < StageSettingData.StageSetting_HeroCount; self.HeroSet_i = self.HeroSet_i + 1)
				{
					if (loadingImages)
					{
						if (GameManager.StageHeroArray[self.HeroSet_i, 35] == "0")
						{
							return Yield(3, self.StartCoroutine("Hero_LoadImageSet"));
						}
					}
					else if (StageSettingData.HeroStageSetting[self.HeroSet_i, 3] == "true")
					{
						return Yield(2, self.StartCoroutine(self.HeroSet(self.HeroSet_i, int.Parse(StageSettingData.HeroStageSetting[self.HeroSet_i, 1]), int.Parse(StageSettingData.HeroStageSetting[self.HeroSet_i, 4]), int.Parse(StageSettingData.HeroStageSetting[self.HeroSet_i, 5]), StageSettingData.HeroStageSetting[self.HeroSet_i, 6], StageSettingData.HeroStageSetting[self.HeroSet_i, 7], StageSettingData.HeroStageSetting[self.HeroSet_i, 8], StageSettingData.HeroStageSetting[self.HeroSet_i, 9], StageSettingData.HeroStageSetting[self.HeroSet_i, 10], StageSettingData.HeroStageSetting[self.HeroSet_i, 11], StageSettingData.HeroStageSetting[self.HeroSet_i, 12], StageSettingData.HeroStageSetting[self.HeroSet_i, 13], StageSettingData.HeroStageSetting[self.HeroSet_i, 14], true)));
					}
				}
				self.StageInHero = true;
				YieldDefault(1);
				return false;
			}
		}

		internal GameManager self;

		public bi(GameManager self_)
		{
			self = self_;
		}

		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new bj(self);
		}
	}

	[Serializable]
	internal sealed class bk : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		[Serializable]
		internal sealed class bl : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			internal GameManager self;

			public bl(GameManager self_)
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
						return Yield(2, self.StartCoroutine(self.EnemySet(self.EnemySet_i, int.Parse(StageSettingData.EnemyStageSetting[self.EnemySet_i, 1]), int.Parse(StageSettingData.EnemyStageSetting[self.EnemySet_i, 4]), int.Parse(StageSettingData.EnemyStageSetting[self.EnemySet_i, 5]), StageSettingData.EnemyStageSetting[self.EnemySet_i, 6], StageSettingData.EnemyStageSetting[self.EnemySet_i, 7], StageSettingData.EnemyStageSetting[self.EnemySet_i, 8], StageSettingData.EnemyStageSetting[self.EnemySet_i, 9], StageSettingData.EnemyStageSetting[self.EnemySet_i, 10], StageSettingData.EnemyStageSetting[self.EnemySet_i, 11], StageSettingData.EnemyStageSetting[self.EnemySet_i, 12], StageSettingData.EnemyStageSetting[self.EnemySet_i, 13], StageSettingData.EnemyStageSetting[self.EnemySet_i, 14], StageSettingData.EnemyStageSetting[self.EnemySet_i, 15], true)));
					}
				}
				self.StageInEnemy = true;
				YieldDefault(1);
				return false;
			}
		}

		internal GameManager self;

		public bk(GameManager self_)
		{
			self = self_;
		}

		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new bl(self);
		}
	}

	[Serializable]
	internal sealed class bm : Boo.Lang.GenericGenerator<UnityEngine.Coroutine>
	{
		[Serializable]
		internal sealed class bn : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
		{
			internal GameManager self;

			public bn(GameManager self_)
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
							return Yield(3, self.StartCoroutine("Friend_LoadImageSet"));
						}
					}
					else if (StageSettingData.FriendStageSetting[self.FriendSet_i, 3] == "true")
					{
						return Yield(2, self.StartCoroutine(self.FriendSet(self.FriendSet_i, int.Parse(StageSettingData.FriendStageSetting[self.FriendSet_i, 1]), int.Parse(StageSettingData.FriendStageSetting[self.FriendSet_i, 4]), int.Parse(StageSettingData.FriendStageSetting[self.FriendSet_i, 5]), StageSettingData.FriendStageSetting[self.FriendSet_i, 6], StageSettingData.FriendStageSetting[self.FriendSet_i, 7], StageSettingData.FriendStageSetting[self.FriendSet_i, 8], StageSettingData.FriendStageSetting[self.FriendSet_i, 9], StageSettingData.FriendStageSetting[self.FriendSet_i, 10], StageSettingData.FriendStageSetting[self.FriendSet_i, 11], StageSettingData.FriendStageSetting[self.FriendSet_i, 12], StageSettingData.FriendStageSetting[self.FriendSet_i, 13], StageSettingData.FriendStageSetting[self.FriendSet_i, 14], StageSettingData.FriendStageSetting[self.FriendSet_i, 15], true)));
					}
				}
				GameManager.StageInFriend = true;
				YieldDefault(1);
				return false;
			}
		}

		internal GameManager self;

		public bm(GameManager self_)
		{
			self = self_;
		}

		public override IEnumerator<UnityEngine.Coroutine> GetEnumerator()
		{
			return new bn(self);
		}
	}

	[Serializable]
	internal sealed partial class bs : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		[Serializable]
		internal sealed partial class bt : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int mi;

			internal int mj;

			internal int mk;

			internal int ml;

			internal int mm;

			internal int mn;

			internal GameManager mo;

			public bt(int MoveCharacterArrayType, int CharacterMoveCheckInt, int MoveTargetxxTo, int MoveTargetyyTo, GameManager self_)
			{
				mk = MoveCharacterArrayType;
				ml = CharacterMoveCheckInt;
				mm = MoveTargetxxTo;
				mn = MoveTargetyyTo;
				mo = self_;
			}
		}

		internal int moveCharacterArrayType;

		internal int characterMoveCheckInt;

		internal int moveTargetX;

		internal int moveTargetY;

		internal GameManager self;

		public bs(int MoveCharacterArrayType, int CharacterMoveCheckInt, int MoveTargetxxTo, int MoveTargetyyTo, GameManager self_)
		{
			moveCharacterArrayType = MoveCharacterArrayType;
			characterMoveCheckInt = CharacterMoveCheckInt;
			moveTargetX = MoveTargetxxTo;
			moveTargetY = MoveTargetyyTo;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new bt(moveCharacterArrayType, characterMoveCheckInt, moveTargetX, moveTargetY, self);
		}
	}
}

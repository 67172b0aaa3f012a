/*
 * Places heroes, friend units, enemies and stage items on the battle grid. Units come either fresh
 * from the stage setting tables or, when a save is loading, from unit rows already held in the
 * stage arrays. Each unit is a row of string columns: HeroSet and FriendSet copy a template row,
 * apply per-stage overrides where "false" means keep the template value, spawn the prefab, write
 * direction and position, and mark the flat tile array (2 hero, 4 friend, 5 item). The
 * Start_CreatStage coroutines drive these setters in order and then raise the StageIn flags. The
 * loaders read the shared index fields HeroSet_i and FriendSet_i, which those coroutines set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Being an iterator, none of this body runs until the enumerator is advanced, for example by
	/// StartCoroutine. Without Wait_yield, all of the work happens on the first step.
	/// </summary>
	public IEnumerator HeroSet(int StageHeroArrayNum, int newHeroArray,int newHeroPositionX, int newHeroPositionY, string newChrDirection, string CharacterGuard, string HeroFaceChange, string HeroCharacterChange, string HeroNameChange, string HeroClassChange, string HeroSet_DropItemDummy, string HeroSet_TargetRangeDummy, string RunAwayData, bool Wait_yield) {

		// Copies the template row newHeroArray column by column into stage slot StageHeroArrayNum.
		// Later writes in this method override single columns of this copy.
		for (HS_ii = 0; HS_ii < CharacterDataSheet.MaxHeroArrayCount; HS_ii++) {
			StageHeroArray [StageHeroArrayNum, HS_ii] =
				CharacterDataSheet.HeroArrayData [newHeroArray, HS_ii];
		}

		// Column 87 starts as a copy of column 86 of the template.
		StageHeroArray [StageHeroArrayNum, 87] = StageHeroArray [StageHeroArrayNum, 86];


		// Clears every condition slot and its turn counter, so nothing left by an earlier unit in
		// this slot carries over.
		for (HS_ii = 0; HS_ii <StaticData.ConditionSheet_Max; HS_ii++) {
			StageHeroConditionArray [StageHeroArrayNum, HS_ii] = "false";
			StageHeroConditionTurnArray [StageHeroArrayNum, HS_ii] = 0;
			PassiveStageHeroConditionArray [StageHeroArrayNum, HS_ii] = "false";

			SkillActionTurn_SaveArray [StageHeroArrayNum, HS_ii] = "true";
			}

		// Column 65 lists passive conditions separated by "/", or holds "false" when there are
		// none.
		if (StageHeroArray [StageHeroArrayNum, 65] != "false") {
			PassiveStageHeroConditionDummy =
				StageHeroArray [StageHeroArrayNum, 65].Split ("/" [0]);
			
			for (HS_ii = 0; HS_ii < PassiveStageHeroConditionDummy.Length; HS_ii++) {
				// Strips the D, U and B letters to get the condition index. "B12" leaves "12";
				// because "B"+"12" equals the token, slot 12 gets "B".
				Condition_Dummy_A = 
				PassiveStageHeroConditionDummy[HS_ii].Replace("D", string.Empty);
				Condition_Dummy_A = Condition_Dummy_A.Replace("U", string.Empty);
				Condition_Dummy_A = Condition_Dummy_A.Replace("B", string.Empty);
				
				// A token matches only when its single letter is the prefix. "D5" and mixed tokens
				// such as "BU3" match neither branch and are skipped, and int.Parse runs only on
				// matched tokens.
				if (PassiveStageHeroConditionDummy[HS_ii] == "B" + Condition_Dummy_A) {
					PassiveStageHeroConditionArray[StageHeroArrayNum, int.Parse(Condition_Dummy_A)] = "B";
				}
				else if (PassiveStageHeroConditionDummy[HS_ii] == "U" + Condition_Dummy_A) {
					PassiveStageHeroConditionArray[StageHeroArrayNum, int.Parse(Condition_Dummy_A)] = "U";
				}
			}
		}
		//얼굴 변경
		if(HeroFaceChange != "false"){
			StageHeroArray[StageHeroArrayNum, 4] = HeroFaceChange;
			// Unlike the other overrides, these four are also written back into the data sheet
			// row. Any later HeroSet that uses the same template row therefore starts from the
			// changed face, character, name or class.
			CharacterDataSheet.HeroArrayData[newHeroArray, 4] = HeroFaceChange;
		}
		//캐릭터 종류 변경
		if(HeroCharacterChange != "false"){
			StageHeroArray[StageHeroArrayNum, 5] = HeroCharacterChange;
			CharacterDataSheet.HeroArrayData[newHeroArray, 5] = HeroCharacterChange;
		}
		//이름 변경
		if(HeroNameChange != "false"){
			StageHeroArray[StageHeroArrayNum, 1] = HeroNameChange;
			CharacterDataSheet.HeroArrayData[newHeroArray, 1] = HeroNameChange;
		}
		//클레스 변경
		if(HeroClassChange != "false"){
			StageHeroArray[StageHeroArrayNum, 2] = HeroClassChange;
			CharacterDataSheet.HeroArrayData[newHeroArray, 2] = HeroClassChange;
		}
		// RunAwayData goes to column 90 of the stage row only.
		if(RunAwayData != "false"){
			StageHeroArray[StageHeroArrayNum, 90] = RunAwayData;
		}

		// The prefab sits at the grid coordinates as world x/y, with depth taken from StaticData,
		// and is turned 180 degrees about Y.
		StageHeroImgArray [StageHeroArrayNum] = Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)), new Vector3(newHeroPositionX, newHeroPositionY, StaticData.characterDepth), Quaternion.Euler(0, -180, 0));

		// Direction codes are Up 0, Right 1, Left 2, Down 3, stored in both columns 38 and 44. Any
		// other string leaves both columns as copied from the template.
		if (newChrDirection == "Up") {
			StageHeroArray [StageHeroArrayNum, 38] = "0";
			StageHeroArray [StageHeroArrayNum, 44] = "0";
		} else if (newChrDirection == "Right") {
			StageHeroArray [StageHeroArrayNum, 38] = "1";
			StageHeroArray [StageHeroArrayNum, 44] = "1";
		} else if (newChrDirection == "Left") {
			StageHeroArray [StageHeroArrayNum, 38] = "2";
			StageHeroArray [StageHeroArrayNum, 44] = "2";
		} else if (newChrDirection == "Down") {
			StageHeroArray [StageHeroArrayNum, 38] = "3";
			StageHeroArray [StageHeroArrayNum, 44] = "3";
		}
				
		// The component is fetched by its type name and cast. in_direction is parsed from column
		// 38, so that column must hold an integer string.
		CharacterStateScript = (CharacterState)StageHeroImgArray [StageHeroArrayNum].transform.gameObject.GetComponent ("CharacterState");
		CharacterStateScript.in_direction = 
						int.Parse (StageHeroArray [StageHeroArrayNum, 38]);
		CharacterStateScript.TargetIconBack = null;
		CharacterStateScript.Character_Type = "hero";
		CharacterStateScript.Character_Num = StageHeroArrayNum;

		// The texture name ends with column 5, so a HeroCharacterChange override also changes the
		// loaded texture. The shared path field is cleared right after use.
		StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray [StageHeroArrayNum, 5];
		StageHeroImgArray [StageHeroArrayNum].transform.GetComponent<Renderer> ().material.mainTexture = (Texture2D) Resources.Load (StaticData.GameCharacterTexture_Path, typeof(Texture2D));
		StaticData.GameCharacterTexture_Path = null;

		
					// Two grid views are kept in step: the 2D array holds the unit's slot number
					// as a string, and the flat array holds a tile code.
					StageTileCharArray [newHeroPositionX, newHeroPositionY] = StageHeroArrayNum.ToString ();
		// The flat index flips the y axis so that y = 0 is the last row. With tileMaxX 10 and
		// tileMaxY 8, cell (3,2) gives (8-2-1)*10+3 = 53.
		StageTileSetArrayHero = (tileMaxY - newHeroPositionY - 1) * tileMaxX + newHeroPositionX;
					StageTileSetArray [StageTileSetArrayHero] = 2;
					// Column 35 set to "0" is the state that AllyCharacterCount counts and that
					// the load path checks before rebuilding a hero.
					StageHeroArray [StageHeroArrayNum, 35] = "0";
					// Position goes into both 36/37 and 42/43. The load path rebuilds a hero from
					// 36/37.
					StageHeroArray [StageHeroArrayNum, 36] = StageHeroArray [StageHeroArrayNum, 42] = newHeroPositionX.ToString ();
					StageHeroArray [StageHeroArrayNum, 37] = StageHeroArray [StageHeroArrayNum, 43] = newHeroPositionY.ToString ();
					StageHeroArray [StageHeroArrayNum, 39] = "true";
					StageHeroArray [StageHeroArrayNum, 40] = "true";
					StageHeroArray [StageHeroArrayNum, 41] = "true";
					StageHeroArray [StageHeroArrayNum, 63] = "true";
					StageHeroArray [StageHeroArrayNum, 64] = "true";
					StageHeroArray [StageHeroArrayNum, 89] = "false";
			// In test games, a non-null level from StartStageSheet replaces column 6. This must
			// happen before LevelUpCalculation reads the row.
			if (StaticData.TestGame == true) {
			if (StartStageSheet.Static_HeroLevelUp !=  null) {

				StageHeroArray [StageHeroArrayNum, 6] = StartStageSheet.Static_HeroLevelUp;
			}
		}

		

		// The flag field passed below is set to true first, so HeroCalculation gets true for its
		// skill argument on every fresh placement.
		CharacterInsertSkill = true;
		LevelUpCalculation(StageHeroArrayNum);
		HeroCalculation(StageHeroArrayNum, true, CharacterInsertSkill, null);
		

		// The guard value is written after both calculations.
		StageHeroArray [StageHeroArrayNum, 68] = CharacterGuard;

		CharacterStateScript.HP_Cal_Start = true;

		// The int overload of Random.Range excludes its upper bound, so momentum falls in
		// 0..Momentum_Max-1.
		Momentum_HeroArray[StageHeroArrayNum] = UnityEngine.Random.Range(0, Momentum_Max);
		CharacterWACal("hero", StageHeroArrayNum);
		StageHeroImgArray [StageHeroArrayNum].GetComponent<Renderer>().enabled = true;

		// An import sets the hero count to one past its insert slot and clears the import flag.
		// Every other call adds one. Counting loops such as AllyCharacterCount scan slots
		// 0..MaxHeroCount-1.
		if(ImportMrBank == true) {
			MaxHeroCount = MrBankInsertArray + 1;
			ImportMrBank = false;
		}
		else MaxHeroCount++;

	print ("ImportMrBank");
		print (ImportMrBank);
		print (MrBankInsertArray);
		print ("MaxHeroCount" + MaxHeroCount);

// The split buffer is shared with other calls and is released once the passive parse is done.
PassiveStageHeroConditionDummy = null;

		// With Wait_yield set, the caller's yield return resumes one frame after this hero is
		// fully placed.
		if(Wait_yield == true) yield return null;

	}

	/// <summary>
	/// Rebuilds a saved hero's scene object from its stored row. It takes its slot from the
	/// HeroSet_i field, which the load loop in Start_CreatStageHero sets.
	/// </summary>
	public void Hero_LoadImageSet() {
		StageHeroImgArray [HeroSet_i] = Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)),
		new Vector3 (int.Parse (StageHeroArray [HeroSet_i, 36]), int.Parse (StageHeroArray [HeroSet_i, 37]), StaticData.characterDepth), Quaternion.Euler (0, -180, 0));

		// Position comes from columns 36/37, which HeroSet filled, so both grid views are restored
		// to the saved cell.
		StageTileCharArray [int.Parse (StageHeroArray [HeroSet_i, 36]), int.Parse (StageHeroArray [HeroSet_i, 37])] = HeroSet_i.ToString ();
		
			StageTileSetArrayHero = (tileMaxY - int.Parse (StageHeroArray [HeroSet_i, 37]) - 1)*
			tileMaxX + int.Parse (StageHeroArray [HeroSet_i, 36]);
			StageTileSetArray [StageTileSetArrayHero] = 2;
						


			CharacterStateScript = (CharacterState)StageHeroImgArray [HeroSet_i].transform.gameObject.GetComponent ("CharacterState");
			CharacterStateScript.in_direction = int.Parse (StageHeroArray [HeroSet_i, 38]);
			CharacterStateScript.Character_Type = "hero";
			CharacterStateScript.Character_Num = HeroSet_i;
			CharacterStateScript.HP_Cal_Start = true;
			// Passes false for both flags, unlike HeroSet's fresh placement, which passes true.
			HeroCalculation(HeroSet_i, false, false, null);

		CharacterWACal("hero", HeroSet_i);


		StageHeroImgArray [HeroSet_i].GetComponent<Renderer>().enabled = true;
	}






	//스테이지 아이템 로드
	public void Start_CreatStageItem () {
		// Walks the configured item slots followed by Enemy_Drop_Equip_Max slots kept for enemy
		// drops, which Enemy_Drop_StageItem fills starting at StageSetting_ItemCount.
		for (StageItem_i = 0; StageItem_i < StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max; StageItem_i++) {
			// On a fresh stage, only the configured slots are filled from the setting table. On a
			// load, the rows already in StageItemArray are used as they are.
			if (StaticSystemFunction.GameLoad_On != true) {
				if(StageItem_i < StageSettingData.StageSetting_ItemCount) {
				StageItemArray [StageItem_i, 0] = StageSettingData.ItemStageSetting[StageItem_i, 1];
				// Setting columns 1..6 shift to item columns 0..5, and the type name gets "Data"
				// appended, for example "Weapon" becomes "WeaponData".
				StageItemArray [StageItem_i, 1] = StageSettingData.ItemStageSetting[StageItem_i, 2]+"Data";
				StageItemArray [StageItem_i, 2] = StageSettingData.ItemStageSetting[StageItem_i, 3];
				StageItemArray [StageItem_i, 3] = StageSettingData.ItemStageSetting[StageItem_i, 4];
				StageItemArray [StageItem_i, 4] = StageSettingData.ItemStageSetting[StageItem_i, 5];
				StageItemArray [StageItem_i, 5] = StageSettingData.ItemStageSetting[StageItem_i, 6];
				StageItemArray [StageItem_i, 6] = "true";
					}
				}

			// Only slots whose column 6 is "true" get a prefab and mark their cell with tile code
			// 5.
			if (StageItemArray [StageItem_i, 6] == "true") {
			StageItemImgArray [StageItem_i] = Instantiate((GameObject)Resources.Load("Prefab/E_Tiles/GamObjectTile_9", typeof(GameObject)),
			                         new Vector3 (int.Parse (StageItemArray [StageItem_i, 3]), int.Parse (StageItemArray [StageItem_i, 4]), StaticData.ItemDepth), Quaternion.Euler (0, -180, 0));

			//타일셋에 아이템을 불러오기
			StageTileSetArrayItem = (tileMaxY - int.Parse (StageItemArray [StageItem_i, 4]) - 1)*
			  		tileMaxX + int.Parse (StageItemArray [StageItem_i, 3]);
					StageTileSetArray [StageTileSetArrayItem] = 5;
				}
			}	
		}

	public void Enemy_Drop_StageItem (string EDS_ArrayType, int EDS_ArrayNum) {
		// Random.Range(0, 100) gives 0..99, so an ItemDropPercent of 30 passes on 30 of 100 rolls.
		// The second test stops drops once every reserved drop slot is used.
		if (StartStageSheet.ItemDropPercent > UnityEngine.Random.Range(0, 100) && Enemy_Drop_Equip_Now < Enemy_Drop_Equip_Max) {
			if (EDS_ArrayType == "enemy" || EDS_ArrayType == "3") {
				// Column 57 holds the enemy's drop entries joined by "_". The index chosen below
				// can be 0..3, so it needs at least four parts.
				Enemy_FieldDrop_Item = StageEnemyArray [EDS_ArrayNum, 57].Split ("_" [0]);

				Enemy_FieldDrop_ItemNum = UnityEngine.Random.Range(0, 100);
				// An entry of "40" in the first part is turned into "-1", which means no item.
				if(Enemy_FieldDrop_Item[0] == "40") Enemy_FieldDrop_Item[0] = "-1";

				// An entry of "69" becomes "82" on rolls 71..99 (29 in 100) and "81" otherwise.
				// The first two parts share the same roll.
				if(Enemy_FieldDrop_Item[0] == "69"){
						if(Enemy_FieldDrop_ItemNum > 70)Enemy_FieldDrop_Item[0] = "82";
						else Enemy_FieldDrop_Item[0] = "81";
				}
				if(Enemy_FieldDrop_Item[1] == "69"){
					if(Enemy_FieldDrop_ItemNum > 70) Enemy_FieldDrop_Item[1] = "82";
					else Enemy_FieldDrop_Item[1] = "81";
				}

				// Picks one of the four parts at random. If that part is "-1", nothing drops, even
				// though the percent check passed.
				Enemy_FieldDrop_ItemNum = UnityEngine.Random.Range(0, 4);
				//각 적 관련아이템 칸이 공백이 아니면 실행
				if (Enemy_FieldDrop_Item [Enemy_FieldDrop_ItemNum] != "-1") {
					
					// Writes into the first unused drop slot, right after the configured stage
					// items.
					StageItemArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now, 0] = Enemy_FieldDrop_Item [Enemy_FieldDrop_ItemNum] + "_null";

					// Parts 0 and 1 give weapons; parts 2 and 3 give armor.
					if (Enemy_FieldDrop_ItemNum < 2 ) StageItemArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now, 1] = "WeaponData";
					else StageItemArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now, 1] = "ArmorData";

					StageItemArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now, 2] = "1";
					// The item lands on the defeated enemy's cell, taken from enemy columns 36/37.
					StageItemArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now, 3] = StageEnemyArray [EDS_ArrayNum, 36];
					StageItemArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now, 4] = StageEnemyArray [EDS_ArrayNum, 37];
					StageItemArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now, 5] = "0";
					StageItemArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now, 6] = "true";

					StageItemImgArray [StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Now] = Instantiate((GameObject)Resources.Load("Prefab/E_Tiles/GamObjectTile_9", typeof(GameObject)),
					          new Vector3 (int.Parse (StageEnemyArray [EDS_ArrayNum, 36]), int.Parse (StageEnemyArray [EDS_ArrayNum, 37]), StaticData.ItemDepth), Quaternion.Euler (0, -180, 0));
					
					//타일셋에 아이템을 불러오기
					StageTileSetArrayItem = (tileMaxY - int.Parse (StageEnemyArray [EDS_ArrayNum, 37]) - 1)*
						tileMaxX + int.Parse (StageEnemyArray [EDS_ArrayNum, 36]);
					StageTileSetArray [StageTileSetArrayItem] = 5;
										
					// Advancing the counter keeps the next drop from overwriting this slot.
					Enemy_Drop_Equip_Now++;
					
				}
			}
		}
	}




	/// <summary>
	/// Recounts units whose column 35 is "0" in each of the three arrays, up to each array's
	/// current Max count.
	/// </summary>
	public void AllyCharacterCount() {
			NowHeroCount = 0;
			NowFriendCount = 0;
			NowEnemyCount = 0;

			for (AllyC_i = 0; AllyC_i < MaxHeroCount; AllyC_i++) {
				if(StageHeroArray [AllyC_i, 35] == "0")
					NowHeroCount++;
			}
			for (AllyC_i = 0; AllyC_i < MaxFriendCount; AllyC_i++) {
				if(StageFriendArray [AllyC_i, 35] == "0")
				NowFriendCount++;
			}
		for (AllyC_i = 0; AllyC_i < MaxEnemyCount; AllyC_i++) {
			if(StageEnemyArray [AllyC_i, 35] == "0")
				NowEnemyCount++;
		}
	}


	public IEnumerator Start_CreatStageHero () {

		// Fresh stage: places each configured hero whose setting column 3 is "true". Waiting for
		// each HeroSet keeps placement in order, one hero per frame.
		if (StaticSystemFunction.GameLoad_On != true) {
			for (HeroSet_i = 0; HeroSet_i < StageSettingData.StageSetting_HeroCount; HeroSet_i++) {
				if (StageSettingData.HeroStageSetting [HeroSet_i, 3] == "true") {
					// Setting columns map to HeroSet parameters: 1 template row, 4/5 position, 6
					// direction, 7 guard, 8 face, 9 character, 10 name, 11 class, 12 and 13 the
					// two dummy values, 14 run-away data. The setting row number is also the stage
					// slot.
					yield return StartCoroutine (HeroSet (HeroSet_i, int.Parse (StageSettingData.HeroStageSetting [HeroSet_i, 1]), 
					                                      int.Parse (StageSettingData.HeroStageSetting [HeroSet_i, 4]), int.Parse (StageSettingData.HeroStageSetting [HeroSet_i, 5]),
					                                      StageSettingData.HeroStageSetting [HeroSet_i, 6], StageSettingData.HeroStageSetting [HeroSet_i, 7], StageSettingData.HeroStageSetting [HeroSet_i, 8], StageSettingData.HeroStageSetting [HeroSet_i, 9], StageSettingData.HeroStageSetting [HeroSet_i, 10], StageSettingData.HeroStageSetting [HeroSet_i, 11], StageSettingData.HeroStageSetting [HeroSet_i, 12], StageSettingData.HeroStageSetting [HeroSet_i, 13], StageSettingData.HeroStageSetting [HeroSet_i, 14], true));
				}
			}
		} else {
			for (HeroSet_i = 0; HeroSet_i < StageSettingData.StageSetting_HeroCount; HeroSet_i++) {
	
		// On load, only heroes whose column 35 is "0" are rebuilt. The loop variable must be the
		// HeroSet_i field because Hero_LoadImageSet reads it.
		if (StageHeroArray [HeroSet_i, 35] ==  "0") {
		yield return StartCoroutine ("Hero_LoadImageSet");
				}
			}
		}
		
		// Set only after every hero has been handled.
		StageInHero = true;
	}

		public IEnumerator Start_CreatStageEnemy () {
			if (StaticSystemFunction.GameLoad_On != true) {
			// Same pattern as the hero loop, passing setting columns 1 and 4..15 to EnemySet.
			for (EnemySet_i = 0; EnemySet_i < StageSettingData.StageSetting_EnemyCount; EnemySet_i++) {
			if (StageSettingData.EnemyStageSetting [EnemySet_i, 3] == "true") {
					yield return StartCoroutine(EnemySet(EnemySet_i, int.Parse( StageSettingData.EnemyStageSetting [EnemySet_i, 1]), 
       int.Parse(StageSettingData.EnemyStageSetting [EnemySet_i, 4]), int.Parse(StageSettingData.EnemyStageSetting [EnemySet_i, 5]),
				StageSettingData.EnemyStageSetting [EnemySet_i, 6], StageSettingData.EnemyStageSetting [EnemySet_i, 7], StageSettingData.EnemyStageSetting [EnemySet_i, 8], StageSettingData.EnemyStageSetting [EnemySet_i, 9], StageSettingData.EnemyStageSetting [EnemySet_i, 10], StageSettingData.EnemyStageSetting [EnemySet_i, 11], StageSettingData.EnemyStageSetting [EnemySet_i, 12], StageSettingData.EnemyStageSetting [EnemySet_i, 13], StageSettingData.EnemyStageSetting [EnemySet_i, 14], StageSettingData.EnemyStageSetting [EnemySet_i, 15], true));
				}
			}
			} else {
		for (EnemySet_i = 0; EnemySet_i < StageSettingData.StageSetting_EnemyCount; EnemySet_i++) {
			
			// The load path rebuilds enemies through Enemy_LoadImageSet, which reads EnemySet_i as
			// set by this loop.
			if (StageEnemyArray [EnemySet_i, 35] ==  "0") {
				yield return StartCoroutine ("Enemy_LoadImageSet");
					}
				}
			}

		StageInEnemy = true;
	}
	
	public IEnumerator Start_CreatStageFriend () {
		if (StaticSystemFunction.GameLoad_On != true) {
					for (FriendSet_i = 0; FriendSet_i < StageSettingData.StageSetting_FriendCount; FriendSet_i++) {
						// Setting columns 6..15 map in order to direction, guard, face, character,
						// name, class, drop item, target view, run-away data and AI cross.
						if (StageSettingData.FriendStageSetting [FriendSet_i, 3] == "true") {
							yield return StartCoroutine (FriendSet (FriendSet_i, int.Parse (StageSettingData.FriendStageSetting [FriendSet_i, 1]), 
					int.Parse (StageSettingData.FriendStageSetting [FriendSet_i, 4]), int.Parse (StageSettingData.FriendStageSetting [FriendSet_i, 5]),
					StageSettingData.FriendStageSetting [FriendSet_i, 6], StageSettingData.FriendStageSetting [FriendSet_i, 7], StageSettingData.FriendStageSetting [FriendSet_i, 8],
					StageSettingData.FriendStageSetting [FriendSet_i, 9], StageSettingData.FriendStageSetting [FriendSet_i, 10], StageSettingData.FriendStageSetting [FriendSet_i, 11],
					StageSettingData.FriendStageSetting [FriendSet_i, 12], StageSettingData.FriendStageSetting [FriendSet_i, 13], StageSettingData.FriendStageSetting [FriendSet_i, 14], StageSettingData.FriendStageSetting [FriendSet_i, 15], true));
						}
					}
				} else {
					for (FriendSet_i = 0; FriendSet_i < StageSettingData.StageSetting_FriendCount; FriendSet_i++) {
						// The loop variable must be the FriendSet_i field because
						// Friend_LoadImageSet reads it.
						if (StageFriendArray [FriendSet_i, 35] ==  "0") {
							yield return StartCoroutine ("Friend_LoadImageSet");
						}
					}
				}
		StageInFriend = true;
	}

	/// <summary>
	/// Restores a saved friend the way Hero_LoadImageSet restores a hero, but with tile code 4 and
	/// FriendEnemyCalculation.
	/// </summary>
	public void Friend_LoadImageSet() {
				StageFriendImgArray [FriendSet_i] = Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)),
					new Vector3 (int.Parse (StageFriendArray [FriendSet_i, 36]), int.Parse (StageFriendArray [FriendSet_i, 37]), StaticData.characterDepth), Quaternion.Euler (0, -180, 0));
				StageTileCharArray [int.Parse (StageFriendArray [FriendSet_i, 36]), int.Parse (StageFriendArray [FriendSet_i, 37])] = FriendSet_i.ToString ();
				
				StageTileSetArrayFriend = (tileMaxY - int.Parse (StageFriendArray [FriendSet_i, 37]) - 1)*
					tileMaxX + int.Parse (StageFriendArray [FriendSet_i, 36]);
				StageTileSetArray [StageTileSetArrayFriend] = 4;
		
				CharacterStateScript = (CharacterState)StageFriendImgArray [FriendSet_i].transform.gameObject.GetComponent ("CharacterState");
				CharacterStateScript.in_direction = int.Parse (StageFriendArray [FriendSet_i, 38]);
				CharacterStateScript.Character_Type = "friend";
				CharacterStateScript.Character_Num = FriendSet_i;
				CharacterStateScript.HP_Cal_Start = true;
				// The first argument 4 matches the friend tile code. FriendSet passes the same
				// value by reading it back from the tile array.
				FriendEnemyCalculation(4, FriendSet_i, false, false);

		CharacterWACal("friend", FriendSet_i);
		StageFriendImgArray [FriendSet_i].GetComponent<Renderer>().enabled = true;
		
	}

		public IEnumerator FriendSet(int StageFriendArrayNum, int newFriendArray,int newFriendPositionX, int newFriendPositionY, string newFriendDirection, string FriendGuard, string FriendFaceChange, string FriendCharacterChange, string FriendNameChange, string FriendClassChange, string Friend_DropItem, string Friend_Target_ViewChange, string Friend_RunAwayData, string AI_CrossFriend, bool Wait_yield) {
			// Friends take their template rows from the enemy data sheet, not the hero sheet.
			for (FS_ii = 0; FS_ii < EnemyDataSheet.MaxEnemyArrayCount; FS_ii++) {
				StageFriendArray [StageFriendArrayNum, FS_ii] =
					EnemyDataSheet.EnemyArrayData [newFriendArray, FS_ii];
			}
			for (FS_ii = 0; FS_ii < StaticData.ConditionSheet_Max; FS_ii++) {
				StageFriendConditionArray [StageFriendArrayNum, FS_ii] = "false";
				StageFriendConditionTurnArray [StageFriendArrayNum, FS_ii] = 0;
				PassiveStageFriendConditionArray[StageFriendArrayNum, FS_ii] = "false";
		}
		
		
		// Column 59 is split with no "false" check. The token "false" has no B, U or D, matches
		// neither branch, and so is skipped.
		PassiveStageFriendConditionDummy = StageFriendArray [StageFriendArrayNum, 59].Split ("/" [0]);
		
		for (FS_ii = 0; FS_ii < PassiveStageFriendConditionDummy.Length; FS_ii++) {
			Condition_Dummy_A = 
				PassiveStageFriendConditionDummy[FS_ii].Replace("D", string.Empty);
			Condition_Dummy_A = Condition_Dummy_A.Replace("U", string.Empty);
			Condition_Dummy_A = Condition_Dummy_A.Replace("B", string.Empty);
			
			if (PassiveStageFriendConditionDummy[FS_ii] == "B" + Condition_Dummy_A) {
				PassiveStageFriendConditionArray[StageFriendArrayNum, int.Parse(Condition_Dummy_A)] = "B";
			}
			else if (PassiveStageFriendConditionDummy[FS_ii] == "U" + Condition_Dummy_A) {
				PassiveStageFriendConditionArray[StageFriendArrayNum, int.Parse(Condition_Dummy_A)] = "U";
			}
		}
		
		// These overrides touch only the stage row. Unlike HeroSet, the template sheet is left
		// unchanged.
		if (AI_CrossFriend != "false") StageFriendArray [StageFriendArrayNum, 72] = AI_CrossFriend;
		if (FriendFaceChange != "false") StageFriendArray [StageFriendArrayNum, 4] = FriendFaceChange;
		if (FriendCharacterChange != "false") StageFriendArray [StageFriendArrayNum, 5] = FriendCharacterChange;
		if (FriendNameChange != "false") StageFriendArray [StageFriendArrayNum, 1] = FriendNameChange;
		if (FriendClassChange != "false") StageFriendArray [StageFriendArrayNum, 2] = FriendClassChange;
		if (Friend_RunAwayData != "false") StageFriendArray [StageFriendArrayNum, 28] = Friend_RunAwayData;
		if (Friend_Target_ViewChange != "false") StageFriendArray [StageFriendArrayNum, 42] = Friend_Target_ViewChange;


		StageFriendImgArray [StageFriendArrayNum] = Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)),
				      new Vector3 (newFriendPositionX, newFriendPositionY, StaticData.characterDepth), Quaternion.Euler (0, -180, 0));


		//편차
		StageFriendArray [StageFriendArrayNum, 20] = UnityEngine.Random.Range(int.Parse(StageFriendArray [StageFriendArrayNum, 20])-10, 
		                      int.Parse(StageFriendArray [StageFriendArrayNum, 20]) + 8).ToString();
		// Column 20 was just rerolled to v-10..v+7 (50 gives 40..57). Column 74 now becomes a
		// random value from its own value up to 999.
		StageFriendArray [StageFriendArrayNum, 74] = UnityEngine.Random.Range(int.Parse(StageFriendArray [StageFriendArrayNum, 74]),
		                                     1000).ToString();
		
		// Only column 38 gets the direction code here. An unmatched string keeps the template's
		// value.
		if (newFriendDirection == "Up") StageFriendArray [StageFriendArrayNum, 38] = "0";
		else if (newFriendDirection == "Right") StageFriendArray [StageFriendArrayNum, 38] = "1";
		else if (newFriendDirection == "Left") StageFriendArray [StageFriendArrayNum, 38] = "2";
		else if (newFriendDirection == "Down") StageFriendArray [StageFriendArrayNum, 38] = "3";
		
		
		CharacterStateScript = (CharacterState)StageFriendImgArray [StageFriendArrayNum].transform.gameObject.GetComponent ("CharacterState");
		CharacterStateScript.in_direction = 
			int.Parse (StageFriendArray [StageFriendArrayNum, 38]);
		CharacterStateScript.TargetIconBack = null;
		CharacterStateScript.Character_Type = "friend";
		CharacterStateScript.Character_Num = StageFriendArrayNum;

		StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray [StageFriendArrayNum, 5];
		StageFriendImgArray [StageFriendArrayNum].transform.GetComponent<Renderer> ().material.mainTexture = (Texture2D) Resources.Load (StaticData.GameCharacterTexture_Path, typeof(Texture2D));
		StaticData.GameCharacterTexture_Path = null;

		
		// Marks the cell with tile code 4 and stores the friend's position in columns 36/37 for
		// the load path.
		StageTileCharArray [newFriendPositionX, newFriendPositionY] = StageFriendArrayNum.ToString ();
		StageTileSetArrayFriend = (tileMaxY - newFriendPositionY - 1) * tileMaxX + newFriendPositionX;
		StageTileSetArray [StageTileSetArrayFriend] = 4;
		StageFriendArray [StageFriendArrayNum, 35] = "0";
		StageFriendArray [StageFriendArrayNum, 36] = newFriendPositionX.ToString ();
		StageFriendArray [StageFriendArrayNum, 37] = newFriendPositionY.ToString ();
		StageFriendArray [StageFriendArrayNum, 39] = "true";
		StageFriendArray [StageFriendArrayNum, 40] = "true";
		StageFriendArray [StageFriendArrayNum, 43] = "false";
		StageFriendArray [StageFriendArrayNum, 45] = "true";
		StageFriendArray [StageFriendArrayNum, 46] = "true";
		StageFriendArray [StageFriendArrayNum, 27] = "false";
		
		// Runs after position and flags are written, and before HP_Cal_Start is raised.
		FriendEnemyCalculation(StageTileSetArray [StageTileSetArrayFriend], StageFriendArrayNum, true, true);

		CharacterStateScript.HP_Cal_Start = true;

		StageFriendArray [StageFriendArrayNum, 62] = FriendGuard;
		//장비 부여
		if (!(int.Parse (StageFriendArray [StageFriendArrayNum, 74]) + (
			1000 - int.Parse (StageFriendArray [StageFriendArrayNum, 74])) * 0.5f >= UnityEngine.Random.Range (0, 1000))) {
						// The check above gives p = v + (1000 - v) * 0.5 from column 74. With v =
						// 600, p = 800, so rolls 0..800 mean no accessory and rolls 801..999 pick
						// a random one from Friend_Random_Accsesory.
						StageFriendArray [StageFriendArrayNum, 63] = Friend_Random_Accsesory [UnityEngine.Random.Range (0, Friend_Random_Accsesory.Length)];
				} else
						StageFriendArray [StageFriendArrayNum, 63] = "false";
		
		Momentum_FriendArray[StageFriendArrayNum] = UnityEngine.Random.Range(0, Momentum_Max);
		CharacterWACal("friend", StageFriendArrayNum);
		StageFriendImgArray [StageFriendArrayNum].GetComponent<Renderer>().enabled = true;
				// Each fresh friend adds one to the count, so its slot must be the next index for
				// AllyCharacterCount to see it.
				MaxFriendCount++;

		if (Wait_yield == true) yield return null;
	}

}

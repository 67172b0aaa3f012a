/*
 * Builds the stage's rule page text, runs scripted talk events (placing a missing speaker on the
 * map when needed), draws up to three bonus rewards, picks three distinct starting buffs, checks
 * whether any hero remains, and sets up the inventory canvas on load. All of these read and write
 * fields shared across the partial GameManager. The character tables are string grids indexed
 * [character, column]: column 35 "0" is what the alive search counts, and columns 36 and 37 hold
 * the map x and y. TalkBox depends on EventContInt pointing at the current turn event row, and
 * CreatBonusItem leaves its result in BonusItemSearchArray.
 */
using System;
using UnityEngine;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Fills StageTitleText_String with three numbered blocks (victory rule, defeat rule, turn
	/// limit) and Stage_Title_Guide with a help line. StageVictoryQual and StageDefeatQual hold a
	/// rule name in [0] and a message index in [1]; a negative index means the text is built from
	/// the rule name instead.
	/// </summary>
	public virtual  void  StartStageWinPageData_Cal (){
		StageTitleText = StaticData.StageNameStringArray[StaticData.TitleStringNum];
		// Line breaks are stripped so the stage name stays on one line in the title.
		StageTitleText = StageTitleText.Replace("\n", string.Empty);
		
		// Defeat text starts null so the first matching hero is written without a joining word and
		// later ones get one; a hero counts when its column 68 is "true".
		StageDefeatText = null;
		SVText_i = 0;
		while ( SVText_i < MaxHeroCount )
		{
			// For All_Boss_Death the joining word before each later name is message 189, for
			// One_Boss_Death it is 188; each entry ends with message 55 and a line break.
			if ( StageDefeatQual[0] == "All_Boss_Death" && StageHeroArray[SVText_i,68] == "true" ) 				if ( StageDefeatText == null ) StageDefeatText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.NameStringArray[int.Parse(StageHeroArray[SVText_i,1])] + StaticData.MessageBoxStringArray[55] + "\n"; else StageDefeatText += " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[189] + " " + StaticData.NameStringArray[int.Parse(StageHeroArray[SVText_i,1])] + StaticData.MessageBoxStringArray[55] + "\n";
		
			if ( StageDefeatQual[0] == "One_Boss_Death" && StageHeroArray[SVText_i,68] == "true" ) 				if ( StageDefeatText == null ) StageDefeatText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.NameStringArray[int.Parse(StageHeroArray[SVText_i,1])] + StaticData.MessageBoxStringArray[55] + "\n"; else StageDefeatText += " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[188] + " " + StaticData.NameStringArray[int.Parse(StageHeroArray[SVText_i,1])] + StaticData.MessageBoxStringArray[55] + "\n";
		
			SVText_i++;
		}
		
		StageVictoryText = null;
		SVText_i = 0;
		while ( SVText_i < MaxEnemyCount )
		{
			// An enemy counts when its column 62 is "true". For English, message 52 goes before
			// the name, otherwise after it, so word order follows the language; Kill_Boss joins
			// later names with message 188.
			if ( StageVictoryQual[0] == "Kill_Boss" && StageEnemyArray[SVText_i,62] == "true" ) 
				if ( StageVictoryText == null ) 
					if ( StaticData.Language[StaticDataSheet.LanguageInt] == "Eng" ) 
						StageVictoryText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[52] + StaticData.NameStringArray[int.Parse(StageEnemyArray[SVText_i,1])] + "\n"; 
						else 
							StageVictoryText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.NameStringArray[int.Parse(StageEnemyArray[SVText_i,1])] + StaticData.MessageBoxStringArray[52] + "\n"; 
					else 
						if ( StaticData.Language[StaticDataSheet.LanguageInt] == "Eng" ) 
							StageVictoryText += " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[188] + " " + StaticData.MessageBoxStringArray[52] + StaticData.NameStringArray[int.Parse(StageEnemyArray[SVText_i,1])] + "\n"; 
							else 
								StageVictoryText += " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[188] + " " + StaticData.NameStringArray[int.Parse(StageEnemyArray[SVText_i,1])] + StaticData.MessageBoxStringArray[52] + "\n"; 
		
			// Same as the Kill_Boss case, but later names are joined with message 189.
			if ( StageVictoryQual[0] == "Kill_All_Boss" && StageEnemyArray[SVText_i,62] == "true" ) 
				if ( StageVictoryText == null ) 
					if ( StaticData.Language[StaticDataSheet.LanguageInt] == "Eng" ) 
						StageVictoryText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[52] + StaticData.NameStringArray[int.Parse(StageEnemyArray[SVText_i,1])] + "\n"; 
						else 
							StageVictoryText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.NameStringArray[int.Parse(StageEnemyArray[SVText_i,1])] + StaticData.MessageBoxStringArray[52] + "\n"; 
					else 
						if ( StaticData.Language[StaticDataSheet.LanguageInt] == "Eng" ) 
							StageVictoryText += " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[189] + " " + StaticData.MessageBoxStringArray[52] + StaticData.NameStringArray[int.Parse(StageEnemyArray[SVText_i,1])] + "\n"; 
							else 
								StageVictoryText += " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[189] + " " + StaticData.NameStringArray[int.Parse(StageEnemyArray[SVText_i,1])] + StaticData.MessageBoxStringArray[52] + "\n"; 
		
		
			SVText_i++;
		}

		// A non-negative message index replaces everything built above with that single message. A
		// negative one keeps the boss list, except for Kill_All_Enemy and Alive_Turn, which use
		// the fixed messages 51 and 53. Example: {"Kill_Boss", "-1"} keeps the listed boss names.
		if ( int.Parse(StageVictoryQual[1]) < 0 ) 
		{ 
			if ( StageVictoryQual[0] == "Kill_All_Enemy" ) 			StageVictoryText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[51] + "\n"; 
			else if ( StageVictoryQual[0] == "Alive_Turn" ) 			StageVictoryText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[53] + "\n";
		} else  
			StageVictoryText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[int.Parse(StageVictoryQual[1])] + "\n";
		
		// With a negative index only Death_All gets a fixed message (54); other rules keep the
		// hero list, which stays null if no hero matched, and a null joins as empty text below.
		if ( int.Parse(StageDefeatQual[1]) < 0 ) 
		{ 
			if ( StageDefeatQual[0] == "Death_All" ) 
				StageDefeatText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[54] + "\n"; 
		} else  
			StageDefeatText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[int.Parse(StageDefeatQual[1])] + "\n";
		
		
		if ( int.Parse(StageVictoryQual[1]) >= 0 ) 
			StageVictoryText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[int.Parse(StageVictoryQual[1])] + "\n";
		
		if ( int.Parse(StageDefeatQual[1]) >= 0 ) 
			StageDefeatText = " " + StaticData.MessageBoxStringArray[200] + " " + StaticData.MessageBoxStringArray[int.Parse(StageDefeatQual[1])] + "\n";
		
		
		WinPageVictoryString = "1. " + StaticData.MessageBoxStringArray[48] + " : " + "\n" + StageVictoryText;
		WinPageDefeatString = "2. " + StaticData.MessageBoxStringArray[49] + " : " + "\n" + StageDefeatText ;
		
		// English adds a plural S after message 17; other languages add nothing.
		if ( StaticData.Language[StaticDataSheet.LanguageInt] == "Eng" ) 
			WinPageMaxTurnString = "3." + StaticData.MessageBoxStringArray[50] + " " + StaticData.MessageBoxStringArray[17] + "S" ; 
			else 
				WinPageMaxTurnString = "3." + StaticData.MessageBoxStringArray[50] + " " + StaticData.MessageBoxStringArray[17];
		
		// The turn line shows the limit text, then the current turn after the label from message
		// 44 in parentheses, so StageTurnInt 5 ends the line with ": 5)".
		WinPageMaxTurnString = WinPageMaxTurnString + " : " + StageTurnMaxOnlyString + " (" + StaticData.MessageBoxStringArray[44] + " : " + StageTurnInt.ToString() + ")";
		
		StageTitleText_String = WinPageVictoryString + "\n" + WinPageDefeatString + "\n" + WinPageMaxTurnString ; 
		// The help line is picked by offsetting stageNumber by 14, so stage 3 reads entry 17.
		Stage_Title_Guide = StaticData.HelpMessageStringArray[stageNumber+14];
	}

	/// <summary>
	/// Runs the talk step of event row EventContInt. Column 5 names the speaker's group, or "false"
	/// for none, and column 6 gives its index; columns 2 to 4 feed the dialogue box. The cursor is
	/// centred on the speaker, and on a Win_After row a speaker with no map object is placed first.
	/// </summary>
	public virtual  void  TalkBox (){
		// Cleared each call so it only refers to a character spawned by this call.
		CharacterStateTalkScript = null;
		if ( StageSettingData.StageTurnEventArray[EventContInt,5] != "false" ) 
		{
			TalkTargetNum = int.Parse(StageSettingData.StageTurnEventArray[EventContInt,6]);
		
			string Switch104 = StageSettingData.StageTurnEventArray[EventContInt,5];
			if ( (Switch104 == "Hero") ) 
			{
				// An existing object is only centred on; without one, nothing is spawned unless
				// the event row is Win_After.
				if ( StageHeroImgArray[TalkTargetNum] != null )  SelectCursorCenter(int.Parse(StageHeroArray[TalkTargetNum,36]) , int.Parse(StageHeroArray[TalkTargetNum,37]));
				else if ( StageHeroImgArray[TalkTargetNum] == null && StageSettingData.StageTurnEventArray[EventContInt,0] == "Win_After" ) 
				{ 
					// Converts map x (column 36) and y (column 37) to an index into the flat tile
					// array, with rows counted from the top. Example: tileMaxX 12, tileMaxY 10, x
					// 4, y 2 gives (10 - 2 - 1) * 12 + 4 = 88.
					tileSet = (((tileMaxY - int.Parse(StageHeroArray[TalkTargetNum,37])) - 1)*tileMaxX) + (int.Parse(StageHeroArray[TalkTargetNum,36])); 
					// Spawning happens only when that tile holds 1; any other value leaves the
					// speaker off the map and the cursor unmoved, but the dialogue still shows.
					if ( StageTileSetArray[tileSet] ==  1 ) 
					{ 
						// The tile is marked 2 for heroes, 4 for friends and 3 for enemies.
						StageTileSetArray[tileSet] =  2 ;
						// Column 35 "0" makes the hero count as present for
						// StageHeroEnemyAliveSearch; column 7 is set to "1".
						StageHeroArray[TalkTargetNum,35] = "0"; StageHeroArray[TalkTargetNum,7] = "1"; 
						// All three groups use this same hero prefab, placed at the map position
						// at characterDepth and turned 180 degrees about Y; the texture set below
						// gives each its look.
						StageHeroImgArray[TalkTargetNum] = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)), new Vector3(int.Parse(StageHeroArray[TalkTargetNum, 36]), int.Parse(StageHeroArray[TalkTargetNum, 37]), StaticData.characterDepth), Quaternion.Euler(0, -180, 0));
						CharacterStateTalkScript = (CharacterState)StageHeroImgArray[TalkTargetNum].transform.gameObject.GetComponent("CharacterState");
						CharacterStateTalkScript.in_direction = int.Parse(StageHeroArray[TalkTargetNum,38]);
						CharacterStateTalkScript.Character_Type = "hero";
						// The shared static path is set only long enough to load the texture named
						// by column 5, then cleared.
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageHeroArray[TalkTargetNum,5];
						StageHeroImgArray[TalkTargetNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
						StaticData.GameCharacterTexture_Path = null;
						// The character grid is indexed by map [x, y] directly, unlike the flipped
						// tile index, and stores the character index as text.
						StageTileCharArray[int.Parse(StageHeroArray[TalkTargetNum,36]),int.Parse(StageHeroArray[TalkTargetNum,37])] = TalkTargetNum.ToString();
						SelectCursorCenter(int.Parse(StageHeroArray[TalkTargetNum,36]) , int.Parse(StageHeroArray[TalkTargetNum,37])); 
						StageHeroImgArray[TalkTargetNum].GetComponent<Renderer>().enabled = true; 
					} 
				 } 
			}
			else if ( (Switch104 == "Friend") ) 
			{
				if ( StageFriendImgArray[TalkTargetNum] != null )  SelectCursorCenter(int.Parse(StageFriendArray[TalkTargetNum,36]) , int.Parse(StageFriendArray[TalkTargetNum,37]));
				else if ( StageFriendImgArray[TalkTargetNum] == null && StageSettingData.StageTurnEventArray[EventContInt,0] == "Win_After" ) 
				{ 
					// Same steps as the hero branch, with tile value 4 and Character_Type
					// "friend".
					tileSet = (((tileMaxY - int.Parse(StageFriendArray[TalkTargetNum,37])) - 1)*tileMaxX) + (int.Parse(StageFriendArray[TalkTargetNum,36])); 
					if ( StageTileSetArray[tileSet] ==  1 ) 
					{ 
						StageTileSetArray[tileSet] =  4 ;
						StageFriendArray[TalkTargetNum,35] = "0"; StageFriendArray[TalkTargetNum,7] = "1"; 
						StageFriendImgArray[TalkTargetNum] = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)), new Vector3(int.Parse(StageFriendArray[TalkTargetNum, 36]), int.Parse(StageFriendArray[TalkTargetNum, 37]), StaticData.characterDepth), Quaternion.Euler(0, -180, 0));
						CharacterStateTalkScript = (CharacterState)StageFriendImgArray[TalkTargetNum].transform.gameObject.GetComponent("CharacterState");
						CharacterStateTalkScript.in_direction = int.Parse(StageFriendArray[TalkTargetNum,38]);
						CharacterStateTalkScript.Character_Type = "friend";
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageFriendArray[TalkTargetNum,5];
						StageFriendImgArray[TalkTargetNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
						StaticData.GameCharacterTexture_Path = null;
						StageTileCharArray[int.Parse(StageFriendArray[TalkTargetNum,36]),int.Parse(StageFriendArray[TalkTargetNum,37])] = TalkTargetNum.ToString();
						SelectCursorCenter(int.Parse(StageFriendArray[TalkTargetNum,36]) , int.Parse(StageFriendArray[TalkTargetNum,37])); 
						StageFriendImgArray[TalkTargetNum].GetComponent<Renderer>().enabled = true; 
					} 
				 } 
			}
			else if ( (Switch104 == "Enemy") ) 
			{
				if ( StageEnemyImgArray[TalkTargetNum] != null )  SelectCursorCenter(int.Parse(StageEnemyArray[TalkTargetNum,36]) , int.Parse(StageEnemyArray[TalkTargetNum,37]));
				else if ( StageEnemyImgArray[TalkTargetNum] == null && StageSettingData.StageTurnEventArray[EventContInt,0] == "Win_After" ) 
				{ 
					// Same steps as the hero branch, with tile value 3 and Character_Type "enemy".
					tileSet = (((tileMaxY - int.Parse(StageEnemyArray[TalkTargetNum,37])) - 1)*tileMaxX) + (int.Parse(StageEnemyArray[TalkTargetNum,36])); 
					if ( StageTileSetArray[tileSet] ==  1 ) 
					{ 
						StageTileSetArray[tileSet] =  3 ;
						StageEnemyArray[TalkTargetNum,35] = "0"; StageEnemyArray[TalkTargetNum,7] = "1"; 
						StageEnemyImgArray[TalkTargetNum] = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/A_Character/0_HeroPrefab", typeof(GameObject)), new Vector3(int.Parse(StageEnemyArray[TalkTargetNum, 36]), int.Parse(StageEnemyArray[TalkTargetNum, 37]), StaticData.characterDepth), Quaternion.Euler(0, -180, 0));
						CharacterStateTalkScript = (CharacterState)StageEnemyImgArray[TalkTargetNum].transform.gameObject.GetComponent("CharacterState");
						CharacterStateTalkScript.in_direction = int.Parse(StageEnemyArray[TalkTargetNum,38]);
						CharacterStateTalkScript.Character_Type = "enemy";
						StaticData.GameCharacterTexture_Path = "Texture/A2_GameCharacterTexture/Game_Char_" + StageEnemyArray[TalkTargetNum,5];
						StageEnemyImgArray[TalkTargetNum].transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(StaticData.GameCharacterTexture_Path, typeof(Texture2D));
						StaticData.GameCharacterTexture_Path = null;
						StageTileCharArray[int.Parse(StageEnemyArray[TalkTargetNum,36]),int.Parse(StageEnemyArray[TalkTargetNum,37])] = TalkTargetNum.ToString();
						SelectCursorCenter(int.Parse(StageEnemyArray[TalkTargetNum,36]) , int.Parse(StageEnemyArray[TalkTargetNum,37])); 
						StageEnemyImgArray[TalkTargetNum].GetComponent<Renderer>().enabled = true; 
					} 
				 } 
			}
		}
		
		
		// The dialogue box is drawn for every event row, including rows whose column 5 is "false",
		// at the bottom with the face in TalkFace.
		StaticFunction.Draw_TalkBox(StageSettingData.StageTurnEventArray[EventContInt,3],StageSettingData.StageTurnEventArray[EventContInt,4],StageSettingData.StageTurnEventArray[EventContInt,2],TalkFace,"Bottom",true);
	}

	/// <summary>
	/// Picks up to three rewards from a "/"-separated list of "Category_Id" entries: at most one
	/// Item, one Weapon or Armor, and one Gold. Slots fill from index 2 down to 0, and slots still
	/// empty at the end become "Gold_0".
	/// </summary>
	public virtual  void  CreatBonusItem ( string BonusItemString  ){
		
		// Character 34 is the double quote, so a list wrapped in quotes is reduced to the bare
		// entries.
		BonusItemString = BonusItemString.Replace(System.Convert.ToChar(34).ToString(), string.Empty);
		

		BonusItemDummy = null;
		BonusItemInsertOk = false;
		BonusInvenSearch_i = 0;
		BonusInvenSearch_MaxCount = null;
		BonusInvenSearch_MaxCount_Cal = 0;
		// The count is both the number of free slots and, minus one, the next slot to fill.
		BonusItemCount = 3;
		BonusItemSearchArray = new string[BonusItemCount];
		BonusSelectItem = false;
		BonusSelectEquip = false;
		BonusSelectGold = false;
		if ( BonusItemString != null ) 
		{
			BonusItemMaxArray = BonusItemString.Split( new Char[] { "/".ToCharArray()[0] } );
			// Each entry is tried at most once, so the loop ends when three slots are filled or
			// every entry has been drawn; a random pick that lands on a tried entry just loops
			// again.
			bool[] BonusTried = new bool[BonusItemMaxArray.Length];
			int BonusRemain = BonusItemMaxArray.Length;
			while ( BonusItemCount > 0 && BonusRemain > 0 )
			{
				BonusItemSearchInt = UnityEngine.Random.Range(0,BonusItemMaxArray.Length);
				if ( BonusItemSearchInt < BonusItemMaxArray.Length && BonusItemMaxArray[BonusItemSearchInt] != null && !BonusTried[BonusItemSearchInt] ) 
				{
					BonusTried[BonusItemSearchInt] = true;
					BonusRemain--;
					BonusItemDummy = BonusItemMaxArray[BonusItemSearchInt].Split( new Char[] { "_".ToCharArray()[0] } );
		
					// An entry whose category slot is already taken is still marked tried and
					// dropped.
					if ( BonusSelectItem != true && BonusItemDummy[0] == "Item")
					{
						BonusItemSearchArray[BonusItemCount-1] = BonusItemMaxArray[BonusItemSearchInt];
						BonusItemCount--;
						BonusSelectItem = true;
					} 
		
					//////防具武器
					if (BonusSelectEquip != true ) 
						if ( BonusItemDummy[0] == "Weapon" || BonusItemDummy[0] == "Armor") 
						{
							// Equipment is accepted unless copies already in the inventory reach
							// its stock limit.
							BonusItemInsertOk = true;
							if ( BonusItemDummy[0] == "Weapon" ) 
								BonusInvenSearch_MaxCount = InventoryDataSheet.WeaponData[int.Parse(BonusItemDummy[1]),25]; 
							else 
								BonusInvenSearch_MaxCount = InventoryDataSheet.ArmorData[int.Parse(BonusItemDummy[1]),19];
							// A limit of "false" means no limit. Otherwise owned copies are
							// subtracted: limit 2 with inventory rows holding 1 and 1 gives 0, so
							// the entry is rejected and, being marked tried, is not drawn again.
							if ( BonusInvenSearch_MaxCount != "false" )
							{
								BonusInvenSearch_MaxCount_Cal = int.Parse(BonusInvenSearch_MaxCount) ;
								BonusInvenSearch_i = 0;
								// Inventory rows match when column 1 is the category plus "Data"
								// and column 2 is the id; column 3 holds the count.
								for(;BonusInvenSearch_i < InventoryDataSheet.AllInventoryMax;BonusInvenSearch_i++) 
									if ( InventoryDataSheet.Inventory[BonusInvenSearch_i,1] == BonusItemDummy[0] + "Data"  &&   InventoryDataSheet.Inventory[BonusInvenSearch_i,2] == BonusItemDummy[1]) 
										BonusInvenSearch_MaxCount_Cal -= int.Parse(InventoryDataSheet.Inventory[BonusInvenSearch_i,3]);
								if ( BonusInvenSearch_MaxCount_Cal <= 0 ) BonusItemInsertOk = false ; //有找到or沒有孔了 不可加
															
							}
							if ( BonusItemInsertOk == true ) 
							{
								BonusItemSearchArray[BonusItemCount-1] = BonusItemMaxArray[BonusItemSearchInt];
								BonusItemCount--;
								BonusSelectEquip = true;
							}
						}
		
					//////金錢
					if (BonusSelectGold != true && BonusItemDummy[0] == "Gold") 
					{
						BonusItemSearchArray[BonusItemCount-1] = BonusItemMaxArray[BonusItemSearchInt];
						BonusItemCount--;
						BonusSelectGold = true; 
					}
				}
			}
			// Unfilled slots get "Gold_0"; a list holding a single Item entry yields {"Gold_0",
			// "Gold_0", that item}.
			while ( BonusItemCount > 0 )
			{
				BonusItemSearchArray[BonusItemCount-1] = "Gold_0";
				BonusItemCount--;
			}
		}
		BonusItemDummy = null;
	}

	/// <summary>
	/// Fills StartFirstBuff_Array[0..2] with values from StartFirstBuff_ArrayDummy that differ
	/// under !=, redrawing each until it differs from those before it. The dummy array needs at
	/// least three distinct values for the loops to end.
	/// </summary>
	public virtual  void  Creat_StartFirstBuff_Array_Random_Data (){
		////////////////////////////////////////////第1個隨機數
		StartFirstBuff_Array[0] = StartFirstBuff_ArrayDummy[UnityEngine.Random.Range(0,StartFirstBuff_ArrayDummy.Length)];

		////////////////////////////////////////////第2個隨機數	
		StartFirstBuff_WhileEnd = false;
		while (!StartFirstBuff_WhileEnd) 
		{ 
			StartFirstBuff_Array[1] = StartFirstBuff_ArrayDummy[UnityEngine.Random.Range(0,StartFirstBuff_ArrayDummy.Length)];
			if ( StartFirstBuff_Array[1] != StartFirstBuff_Array[0] ) StartFirstBuff_WhileEnd = true; 
		}
		
		////////////////////////////////////////////第3個隨機數	
		StartFirstBuff_WhileEnd = false;
		while (!StartFirstBuff_WhileEnd) 
		{ 
			StartFirstBuff_Array[2] = StartFirstBuff_ArrayDummy[UnityEngine.Random.Range(0,StartFirstBuff_ArrayDummy.Length)];
			if ( StartFirstBuff_Array[2] != StartFirstBuff_Array[0] && StartFirstBuff_Array[2] != StartFirstBuff_Array[1]) StartFirstBuff_WhileEnd = true; 
		}
	}

	/// <summary>
	/// Sets StageInHero and StageInEnemy to whether any hero or enemy has column 35 equal to "0".
	/// With no hero left it turns off camera touch, clears the effect flag and opens the GameOver
	/// message box; StageInEnemy is only recorded here.
	/// </summary>
	public virtual  void  StageHeroEnemyAliveSearch (){
		StageInHero = false;
		StageHeroEnemyAliveSearch_i = 0;
		for(;StageHeroEnemyAliveSearch_i < MaxHeroCount;StageHeroEnemyAliveSearch_i++) 
			if ( StageHeroArray[StageHeroEnemyAliveSearch_i,35] == "0") StageInHero = true;
		
		StageInEnemy = false;
		StageHeroEnemyAliveSearch_i = 0;
		for(;StageHeroEnemyAliveSearch_i < MaxEnemyCount;StageHeroEnemyAliveSearch_i++) 
			if ( StageEnemyArray[StageHeroEnemyAliveSearch_i,35] == "0") StageInEnemy = true;

		if ( StageInHero != true ) 
		{
			StaticDataSheet.CameraTouch = false;
			StaticFunction.UI_MessageBoxButtonState = "GameOver";
			StaticFunction.UI_MessageBox = true;
			StaticDataSheet.Animation_Effect_ing = false;
		}
	}

	/// <summary>
	/// Unity calls Awake once when the object loads, before Start. It enables multi-touch, clears
	/// Insert_Touch_Ok, creates the inventory canvas whose prefab name ends with
	/// Canvas_Screen_Data, and copies TurnObject into Static_TurnObject.
	/// </summary>
	public virtual  void  Awake (){
		Input.multiTouchEnabled = true;
		StaticDataSheet.Insert_Touch_Ok = false;
		
		Static_Inventory_Object = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefab/UI/Inventory_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));

		Static_TurnObject = TurnObject;
	}
}

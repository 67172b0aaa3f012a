/*
 * Loads three per-stage text assets chosen by StaticSystemFunction.GameNextStage_Target_Num and
 * parses them into static tables that other scripts read. Start loads the assets from Resources,
 * then runs StageAllSetting, TileSettingDataLoad and TurnEventSetting. Each parser flattens its
 * text the same way: newlines become commas, spaces and tabs are stripped, the text is split on
 * commas, and tokens are counted up to a literal "END" token. Character data is cut into rows of
 * 17 fields and sorted by first field into hero, enemy, friend, item and recall tables. Tile data
 * becomes an int array and turn events become rows of 9 fields, and because every result is
 * static, each load replaces the previous stage's data.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageSettingData : MonoBehaviour {

	/// <summary>
	/// Every character row in file order, 17 fields each; the row count is the number of tokens
	/// before END divided by 17.
	/// </summary>
	public static string[,] BaseStageSetting;	
	/// <summary>
	/// Each kind table holds only the rows whose first field names that kind, packed from row 0 and
	/// sized like BaseStageSetting, so rows past the matching count stay null.
	/// </summary>
	public static string[,] HeroStageSetting;
	public static string[,] FriendStageSetting;
	public static string[,] EnemyStageSetting;
	public static string[,] ItemStageSetting;	
	public static string[,] RecallStageSetting;	
	
	/// <summary>
	/// Turn event rows of MaxTurnEventArrayCount fields each, TurnEventArrayMax rows in all.
	/// </summary>
	public static string[,] StageTurnEventArray;
	
	/// <summary>
	/// Second field of the last "BonusItem" row, or null when there is none.
	/// </summary>
	public static string StageBonusItemData;
	/// <summary>
	/// Second field of every Hero row joined with "_", e.g. heroes with "A" and "B" give "A_B";
	/// null when there is no Hero row.
	/// </summary>
	public static string HeroStageSettingArrayString;
	
	/// <summary>
	/// Fields per character row; tokens past the last full row are dropped, e.g. 40 tokens give 2
	/// rows and 6 ignored.
	/// </summary>
	int BaseArrayCount = 17;
	
	int MaxTurnEventArrayCount = 9;
	
	/// <summary>
	/// Filled row count of each kind table, also used as the next write index while parsing.
	/// </summary>
	public static int StageSetting_HeroCount;
	public static int StageSetting_FriendCount;
	public static int StageSetting_EnemyCount;	
	public static int StageSetting_ItemCount;	
	public static int StageSetting_ReCallCount;	
	
	public TextAsset StageCharacterSetting;	
	
	public static int[] StageTileSetting;
	public TextAsset StageTileSettingText;

	public TextAsset StageTurnEventSetting;
	
	string Stage_Num;
	
	string TurnEventDataLoad1;
	string TurnEventDataLoad2;
	string TurnEventDataLoad3;
	string TurnEventDataLoad4;
	string[] TurnEventDataLoad5;
	int TurnEventCount=0;
	public static int TurnEventArrayMax;
	int TurnEvent_i;
	int TurnEvent_j;
	
	void Awake () {
		
	}
	
	public void TurnEventSetting () {
		
		TurnEventDataLoad1 = StageTurnEventSetting.text;
		// Newlines become commas so the whole file is one comma list; spaces and tabs are then
		// removed so they never end up inside a field.
		TurnEventDataLoad2 = TurnEventDataLoad1.Replace("\n",",");
		TurnEventDataLoad3 = TurnEventDataLoad2.Replace(" ",string.Empty );
		TurnEventDataLoad4 = TurnEventDataLoad3.Replace("\t",string.Empty );
		// The character ',' taken from a one-character string.
		TurnEventDataLoad5 = TurnEventDataLoad4.Split(","[0]);
		
		TurnEventCount=0;

		while ( TurnEventDataLoad5[TurnEventCount] != "END")	TurnEventCount++;
				
		// Integer division drops a partial trailing row: 20 tokens before END give 2 rows of 9 and
		// leave 2 unused.
		TurnEventArrayMax = ((TurnEventCount)/(MaxTurnEventArrayCount));
		
		StageTurnEventArray = new string [ TurnEventArrayMax , MaxTurnEventArrayCount];

		for(TurnEvent_i=0;TurnEvent_i<TurnEventArrayMax;TurnEvent_i++)
		{
			for(TurnEvent_j=0;TurnEvent_j<MaxTurnEventArrayCount;TurnEvent_j++)
			{
				// Row i, field j is token j + 9*i, e.g. row 1 field 0 is token 9.
				StageTurnEventArray[TurnEvent_i ,TurnEvent_j ] = TurnEventDataLoad5[TurnEvent_j +(MaxTurnEventArrayCount*TurnEvent_i)];		
			}
		}
	}
	
	string BaseDataLoad1;
	string BaseDataLoad2;
	string BaseDataLoad3;
	string BaseDataLoad4;	
	string[] BaseDataLoad5;
	
	int BaseCount_i=0;
	int BaseCount_j=0;
	
	int Base_i;
	int Base_j;
	int Base_x;

	void Start () {
		
		print (StaticSystemFunction.GameNextStage_Target);

		// With no target number, nothing is loaded and the static tables keep whatever they held
		// before.
		if ( StaticSystemFunction.GameNextStage_Target_Num != null) {

			Stage_Num = StaticSystemFunction.GameNextStage_Target_Num;

			// Paths take the form "_txt/StageSatting/<num>_Stage_CharacterData"; a missing asset
			// makes Resources.Load return null, and the parser then fails on .text.
			StageCharacterSetting = (TextAsset)Resources.Load("_txt/StageSatting/" + Stage_Num + "_Stage_CharacterData", typeof(TextAsset));
			StageTileSettingText = (TextAsset)Resources.Load("_txt/StageSatting/" + Stage_Num + "_Stage_TileData", typeof(TextAsset));
			
			StageTurnEventSetting =(TextAsset)Resources.Load("_txt/StageSatting/" + Stage_Num + "_Stage_TurnEventData", typeof(TextAsset));
			
			StageAllSetting();

			TileSettingDataLoad();
			
			TurnEventSetting();
		}
		
	}
	
	/// <summary>
	/// Marks that the current row was copied into a kind table, so that table's counter advances
	/// once per row rather than once per field.
	/// </summary>
	bool StageSetting_HeroCountOn = false;
	bool StageSetting_EnemyCountOn = false;
	bool StageSetting_FriendCountOn = false;
	bool StageSetting_ItemCountOn = false;
	bool StageSetting_ReCallCountOn = false;
			
	public void StageAllSetting() {
		//============= StageSetting Set =================//
		
		HeroStageSettingArrayString = null;
		StageBonusItemData = null;

		// Counters and flags are reset so a repeated call builds the tables from scratch.
		BaseCount_i=0;
		BaseCount_j=0;
		
		StageSetting_HeroCount = 0;
		StageSetting_EnemyCount = 0;
		StageSetting_FriendCount = 0;
		StageSetting_ItemCount = 0;
		StageSetting_ReCallCount = 0;
		
		StageSetting_HeroCountOn = false;
		StageSetting_FriendCountOn = false;
		StageSetting_EnemyCountOn = false;
		StageSetting_ItemCountOn = false;
		StageSetting_ReCallCountOn = false;
		
		BaseDataLoad1 = StageCharacterSetting.text;
		BaseDataLoad2 = BaseDataLoad1.Replace("\n", ",");
		BaseDataLoad3 = BaseDataLoad2.Replace(" ", string.Empty);
		BaseDataLoad4 = BaseDataLoad3.Replace("\t", string.Empty);
		BaseDataLoad5 = BaseDataLoad4.Split (","[0]);
		
		while(BaseDataLoad5[BaseCount_j] != "END")	BaseCount_j++;
		
		BaseCount_i = ((BaseCount_j)/(BaseArrayCount));
		
		BaseStageSetting = new string [ BaseCount_i , BaseArrayCount];
		HeroStageSetting = new string [ BaseCount_i , BaseArrayCount];
		FriendStageSetting = new string [ BaseCount_i , BaseArrayCount];
		EnemyStageSetting = new string [ BaseCount_i , BaseArrayCount];
		ItemStageSetting = new string [ BaseCount_i , BaseArrayCount];
		RecallStageSetting = new string [ BaseCount_i , BaseArrayCount];

		for(Base_i=0;Base_i<BaseCount_i;Base_i++)
		{
			for(Base_j=0;Base_j<BaseArrayCount;Base_j++)
			{
				// Flat token index, e.g. row 2 field 3 is token 37.
				Base_x = (Base_i*BaseArrayCount)+Base_j;
				
				BaseStageSetting[Base_i ,Base_j] = BaseDataLoad5[Base_x];
		
				// Field 0 is stored on the first pass of the inner loop, so the kind test is
				// already valid for field 0 itself.
				if(BaseStageSetting[Base_i,0]=="Hero")
				{
					// Writes into row StageSetting_HeroCount; that counter only moves after the
					// whole row is copied.
					HeroStageSetting[StageSetting_HeroCount ,Base_j] = BaseDataLoad5[Base_x];					
					StageSetting_HeroCountOn = true;
				}
				
				if(BaseStageSetting[Base_i,0]=="Enemy")
				{
					EnemyStageSetting[StageSetting_EnemyCount ,Base_j] = BaseDataLoad5[Base_x];
					StageSetting_EnemyCountOn = true;
				}
				
				if(BaseStageSetting[Base_i,0]=="Friend")
				{
					FriendStageSetting[StageSetting_FriendCount ,Base_j] = BaseDataLoad5[Base_x];
					StageSetting_FriendCountOn = true;
				}
				
				if(BaseStageSetting[Base_i,0]=="Item")
				{
					ItemStageSetting[StageSetting_ItemCount ,Base_j] = BaseDataLoad5[Base_x];
					StageSetting_ItemCountOn = true;
				}
				
				if(BaseStageSetting[Base_i,0]=="ReCall")
				{
					RecallStageSetting[StageSetting_ReCallCount ,Base_j] = BaseDataLoad5[Base_x];
					StageSetting_ReCallCountOn = true;
				}
			}
			
			if(BaseStageSetting[Base_i,0]=="Hero") 
			{
				// The first hero sets the string and later heroes append "_" plus their second
				// field.
				if (StageSetting_HeroCount > 0 ) HeroStageSettingArrayString += ("_" + HeroStageSetting[StageSetting_HeroCount,1]);
				else HeroStageSettingArrayString = HeroStageSetting[StageSetting_HeroCount,1];				
			}
			
			// BonusItem rows are not copied to any kind table; a later one overwrites an earlier
			// one.
			if(BaseStageSetting[Base_i,0]=="BonusItem")
			{
				print(BaseStageSetting[Base_i,1]);
				StageBonusItemData = BaseStageSetting[Base_i,1];
			}
			
			
			// Advances the matching counter once the row is finished and clears the flag for the
			// next row.
			if(StageSetting_HeroCountOn == true )
			{
				StageSetting_HeroCount++;
				StageSetting_HeroCountOn = false;
			}
			
			if(StageSetting_EnemyCountOn == true )
			{
				StageSetting_EnemyCount++;
				StageSetting_EnemyCountOn = false;
			}
			
			if(StageSetting_FriendCountOn == true )
			{
				StageSetting_FriendCount++;
				StageSetting_FriendCountOn = false;
			}
			
			if(StageSetting_ItemCountOn  == true )
			{
				StageSetting_ItemCount++;
				StageSetting_ItemCountOn = false;
			}
			
			if(StageSetting_ReCallCountOn == true )
			{
				StageSetting_ReCallCount++;
				StageSetting_ReCallCountOn = false;
			}
		}
	}
	
	int TileCount=0;
	string TileDataLoad1;
	string TileDataLoad2;
	string TileDataLoad3;
	string TileDataLoad4;	
	string[] TileDataLoad5;
	int Tile_i;
	
	public void TileSettingDataLoad () {


		//========== Tile OBJ Data ===========//
		TileCount=0;
		TileDataLoad1 = StageTileSettingText.text;
		TileDataLoad2 = TileDataLoad1.Replace("\n",",");
		TileDataLoad3 = TileDataLoad2.Replace(" ",string.Empty );
		TileDataLoad4 = TileDataLoad3.Replace("\t",string.Empty );
		TileDataLoad5 = TileDataLoad4.Split(","[0]);
		
		while (TileDataLoad5[TileCount] != "END") TileCount++;
		
		StageTileSetting = new int [TileCount];
		
		for(Tile_i=0;Tile_i<TileCount;Tile_i++)
		{
			// A non-numeric token makes int.Parse throw FormatException.
			StageTileSetting[Tile_i] = int.Parse(TileDataLoad5[Tile_i]);
		}
		
		TileCount = StageTileSetting.Length;
		
	}	
}

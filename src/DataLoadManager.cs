/*
 * Turns the device's screen size and OS string into layout constants, parses a set of text assets
 * into static lookup tables, and then moves on to the first scene. Unity runs Awake before Start,
 * so the version digit and screen ratio stored in Awake are ready when Start branches on them.
 * Start fills StaticData with fixed tuning values and reads two underscore-separated integer
 * lists. It then parses each comma sheet the same way: flatten its lines into one cell list, count
 * rows up to an END marker, allocate a rows-by-columns string table and copy the cells in row
 * order. InventoryDataSheet holds the item, weapon, armor, shop and build-up tables this loader
 * fills, along with the column counts it uses as strides.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Boo.Lang.Runtime;
using System.Runtime.CompilerServices;
using System.Globalization;

/// <summary>
/// Every result goes into static fields, so the tables exist once for the whole game and must be
/// loaded before any other code reads them.
/// </summary>
[Serializable]
public class DataLoadManager : MonoBehaviour
{
	/// <summary>
	/// Start copies these entries one by one into StaticData.Language, which gets the same length.
	/// </summary>
	public string[] Language_Type;
	/// <summary>
	/// Each sheet asset is read as comma-separated cells with a fixed column count per row. It must
	/// contain a row whose first cell is END, or the row-counting loop in Start indexes past the
	/// end of the cell array and throws.
	/// </summary>
	public TextAsset EnemySheetData;
	public TextAsset WeaponSheetData;
	public TextAsset ArmorSheetData;
	public TextAsset ItemSheetData;
	public TextAsset SkillSheetData;
	public TextAsset EquipConditionSheetData;
	public TextAsset ConditionSheetData;
	public TextAsset ShopSheetData;
	public TextAsset BuildUpSheetData;
	public TextAsset GameCalculationSheetData;
	public TextAsset ConditionEffect;
	public TextAsset FirstConditionSheet;
	private string TextDummy;
	private string TextDummy2;
	private string[] TextDummyArray3;
	/// <summary>
	/// Scratch state shared by every parse in Start. Each parse resets Sheet_i and sheetEnd before
	/// its counting loop, so values left by the previous sheet do not carry over.
	/// </summary>
	private string SheetDataString;
	private string[] SheetDataDummyArray;
	private int Sheet_i;
	private int Sheet_j;
	private string sheetEnd;
	private int Language_i;
	private float FontSizeChange;
	private string FontSizeChange_Name;
	private string iOSver;
	/// <summary>
	/// Column count of the ConditionEffect sheet; Start sets it to 5 just before parsing.
	/// </summary>
	private int ConditionEffectDataCount;
	/// <summary>
	/// Column count of the GameCalculation sheet; Start sets it to 7, which also sizes each one-row
	/// array filled from that sheet.
	/// </summary>
	private int GameCalculationSheetDataCount;
	/// <summary>
	/// Set in Awake to one character of the OS version, or "0", and parsed as an int in Start.
	/// </summary>
	public string versionString;
	public int Album_Concept_Max;
	public int Album_Special_Max;
	/// <summary>
	/// Underscore-separated integers. Whitespace is stripped, and the segment after the final
	/// underscore is dropped.
	/// </summary>
	public TextAsset Album_image;
	public TextAsset Album_Open;

	public void Awake()
	{
		// A value of -1 is Unity's never-sleep setting, so the screen does not dim while the game
		// runs.
		Screen.sleepTimeout = -1;
	
		// Replace removes every occurrence of the prefix. Rebuilding prefix plus remainder then
		// matches the original only when the prefix occurred once, at the start.
		this.versionString = SystemInfo.operatingSystem.Replace("iPhone OS ", string.Empty);
	
		if ("iPhone OS " + this.versionString == SystemInfo.operatingSystem)
		{
			// Only the first character is kept: "iPhone OS 9.3.1" gives "9", and "iPhone OS 10.3"
			// gives "1".
			this.versionString = this.versionString.Substring(0, 1);
		}
		else
		{
			// Any other OS string lands here, so StaticData.iOS becomes 0.
			this.versionString = "0";
		}
	
		StaticData.Screen_W = Screen.width;
		StaticData.Screen_H = Screen.height;
		// Width over height, checked in Start against 1.774, 1.5 and 1.35. For example, 1136×640
		// is about 1.775, 960×640 is 1.5 and 1024×768 is about 1.333.
		StaticData.Screen_Cal = StaticData.Screen_W / StaticData.Screen_H;
	
		// Half the width beyond 960, so 1136 gives 88. Start overwrites this in three aspect
		// branches, but the "all_Fix" branch keeps it.
		StaticData.M_Plus = ((StaticData.Screen_W - 960) / 2);
		// Starts as the real width; Start replaces it with 1136 or 1024 for the matched devices.
		StaticData.ScreenX = StaticData.Screen_W;
	}

	public void Start()
	{
		StaticSystemFunction.TouchClipSound = false;
		StaticData.LoadingCharacter_Max = 2;
		// Off iPhone this parses "0", because Awake falls back to that string.
		StaticData.iOS = int.Parse(this.versionString);
	
		StaticSystemFunction.GBL_fileNameBase = Application.persistentDataPath;
		// The save file sits under Unity's persistent data folder, joined with a forward slash.
		StaticSystemFunction.GBL_fileName = StaticSystemFunction.GBL_fileNameBase + "/" + "PrincessNKnightGameBaseSave.txt";
	
		// Defaults for every width. The exact-width checks below override them only for 2208, 1920
		// and 1334, and the iPad Air branch overrides them for 4:3 screens wider than 1024.
		StaticData.M_BPX = 0;
		StaticData.M_BPY = 0;
		StaticData.Cover_TextureNum = null;
		StaticData.Hard_Talk_Y = 0;
	
		// Exact pixel matches only; any other width keeps the zero offsets and the null cover
		// suffix set above.
		if (StaticData.Screen_W == 2208)
		{
			print("i-phone6 Plus MAX");
			StaticData.M_BPX = 1041;
			StaticData.M_BPY = 586;
			StaticData.ScreenX = 1136;
		
			StaticData.Cover_TextureNum = "_1920";
			StaticData.Hard_Talk_Y = 1;
		}
		else if (StaticData.Screen_W == 1920)
		{
			print("i-phone6 Plus");
			StaticData.M_BPX = 663;
			StaticData.M_BPY = 372;
			StaticData.ScreenX = 1136;
		
			StaticData.Cover_TextureNum = "_1920";
		}
		else if (StaticData.Screen_W == 1334)
		{
			StaticData.M_BPX = 117;
			StaticData.M_BPY = 65;
			StaticData.ScreenX = 1136;
		
			StaticData.Cover_TextureNum = "_1334";
			StaticData.Hard_Talk_Y = 1;
		}
	
		// Chosen independently of the width checks, so one screen can hit both. A 1334×750 screen,
		// ratio about 1.779, gets its offsets from the width check and its image mode here.
		if (StaticData.Screen_Cal >= 1.774f)
		{
			print("iPhone 5 & 6");
			StaticData.FullImageSize = "height_Fix";
			StaticData.H_Plus = 0;
		
			// Scale factors relative to a 1136×640 reference.
			StaticData.Change_iPhone6_ReCal_W = StaticData.Screen_W / 1136;
			StaticData.Change_iPhone6_ReCal_H = StaticData.Screen_H / 640;
		
			StaticData.M_Plus = 88;
		}
		else if (StaticData.Screen_Cal == 1.5f)
		{
			print("iPhone 4S");
			StaticData.FullImageSize = "height_Fix";
			StaticData.M_Plus = 0;
			StaticData.H_Plus = 0;
		
			StaticData.Change_iPhone6_ReCal_W = 1;
			StaticData.Change_iPhone6_ReCal_H = 1;
		}
		else if (StaticData.Screen_Cal < 1.35f)
		{
			StaticData.Change_iPhone6_ReCal_W = StaticData.Screen_W / 1024;
			StaticData.Change_iPhone6_ReCal_H = StaticData.Screen_H / 768;
		
			print(StaticData.Change_iPhone6_ReCal_W);
			if (StaticData.Change_iPhone6_ReCal_W == 1)
			{
				print("iPad");
				StaticData.M_BPX = 0;
				StaticData.M_BPY = 0;
			}
			else
			{
				print("iPad Air");
				StaticData.ScreenX = 1024;
				StaticData.M_BPX = 1026;
				StaticData.M_BPY = 769;
			
				StaticData.Cover_TextureNum = "_1920";
			}
		
			StaticData.FullImageSize = "iPad";
			StaticData.M_Plus = 32;
			StaticData.H_Plus = 40;
		}
		else
		{
			StaticData.FullImageSize = "all_Fix";
		}
	
		// Same 1.35 threshold as the iPad branch above, so text and album sizes follow the 4:3
		// split.
		if (StaticData.Screen_Cal < 1.35f)
		{
			StaticData.Text_Size_Scrren = 768;
			StaticData.AlbumCellSize = 120;
			StaticData.AlbumSpacing = 55;
		}
		else
		{
			StaticData.Text_Size_Scrren = 640;
			StaticData.AlbumCellSize = 110;
			StaticData.AlbumSpacing = 45;
		}
	
		// Canvas suffix, again split at 1.35.
		if (StaticData.Screen_Cal < 1.35f)
		{
			StaticData.Canvas_Screen_Data = "_43";
		}
		else
		{
			StaticData.Canvas_Screen_Data = "_All";
		}
	
		StaticData.BuffActiveImage_HPPercent = 0.45f;
		StaticData.SaveFilePageMax = 1;
		StaticData.ManaDefense_UpToMana = 1.9f;
	
		StaticData.NumEffectWait = 0.5f;
		StaticData.DeadEffectWait = 0.7f;
		StaticData.S_DeadEffectWait = 0.6f;
		StaticData.LevelUpEffectWait = 2.4f;
		StaticData.GoldEffectWait = 1;
		StaticData.AI_ActionWait = 0.3f;
		StaticData.AI_MessageWait = 1.6f;
	
		StaticData.Discount = 0.5f;
		StaticData.StrongTypeMax = 6;
		StaticData.WaitRunAwayMessage = 1.3f;
		StaticData.LoadingPageWait = 2.1f;
		StaticData.DoubleClickCheckTime = 0.7f;
		// The double-click window as tenths of a second in text form (0.7 × 10).
		StaticData.DoubleClickCheckTimeString = (StaticData.DoubleClickCheckTime * 10).ToString();
	
		StaticData.SL_SystemSelect = -1;
		StaticData.SystemListPart = null;
	
		StaticData.BackgroundDepth = 1.9f;
		StaticData.MainCameraDepth = -20f;
		StaticData.DirectionButtonDepth = -3.7f;
		StaticData.EventDepth = -3.8f;
		StaticData.ItemDepth = -3.9f;
		StaticData.BGEffectAniDepth = -3.95f;
		StaticData.characterDepth = -4f;
		StaticData.GameMouseCursorDepth = -4.1f;
		StaticData.AttackMouseCursorDepth = -4.11f;
		StaticData.GameEmotionObjectDepth = -4.55f;
		StaticData.EffectAniDepth = -4.6f;
		StaticData.EffectNumberDepth = -4.7f;
		StaticData.TouchObjectDepth = -9;
		StaticData.SaveFileMaxInt = 12;
		StaticData.ItemInvetoryPageMaxInt = 6;
		StaticData.EquipInvetoryPageMaxInt = 5;
	
		// Sized from ItemInvetoryPageMaxInt, so it must come after that value is set above.
		StaticData.SL_SystemCountString = new string[StaticData.ItemInvetoryPageMaxInt];
	
		StaticDataSheet.Font_Name = "Seoul Font";
		StaticData.Language = new string[Language_Type.Length];
		Language_i = 0;
		for (; Language_i < Language_Type.Length; Language_i++)
		{
			StaticData.Language[Language_i] = Language_Type[Language_i];
		}
		
		//앨범 최대 숫자는 스태틱 데이터로 넘겨줌.
		StaticData.S_Album_Concept_Max = Album_Concept_Max;
		StaticData.S_Album_Special_Max = Album_Special_Max;
		
		SheetDataString = null;
		SheetDataDummyArray = null;
		
		Sheet_i = 0;
		Sheet_j = 0;
		sheetEnd = null;
		
		// Newlines, spaces and tabs are removed (replacing with null deletes them), then the text
		// is split on the underscore character.
		SheetDataString = Album_image.text;
		SheetDataString = SheetDataString.Replace("\n", null);
		SheetDataString = SheetDataString.Replace(" ", null);
		SheetDataString = SheetDataString.Replace("\t", null);
		SheetDataDummyArray = SheetDataString.Split("_"[0]);
		
		// One less than the segment count, because the text ends with an underscore. "3_5_7_"
		// splits into four pieces, the last one empty, and yields three ints; text with no
		// underscore yields an empty array.
		StaticData.Album_image_Array = new int[SheetDataDummyArray.Length - 1];
		
		Sheet_i = 0;
		for (; Sheet_i < StaticData.Album_image_Array.Length; Sheet_i++)
			StaticData.Album_image_Array[Sheet_i] = int.Parse(SheetDataDummyArray[Sheet_i]);
		
		
		// Same parse as the album image list, applied to the album open list.
		SheetDataString = Album_Open.text;
		SheetDataString = SheetDataString.Replace("\n", null);
		SheetDataString = SheetDataString.Replace(" ", null);
		SheetDataString = SheetDataString.Replace("\t", null);
		SheetDataDummyArray = SheetDataString.Split("_"[0]);

		StaticData.Album_image_OpenArray = new int[SheetDataDummyArray.Length - 1];
		
		Sheet_i = 0;
		for (; Sheet_i < StaticData.Album_image_OpenArray.Length; Sheet_i++)
			StaticData.Album_image_OpenArray[Sheet_i] = int.Parse(SheetDataDummyArray[Sheet_i]);
		
		// CSV 시트 읽어서 배열로 전환 시키는 함수
		
		ConditionEffectDataCount = 5;
		// Each newline becomes a comma, so every row continues one flat cell list and row r starts
		// at index columns × r. This works only if every row has exactly the column count, or
		// later rows shift.
		SheetDataString = ConditionEffect.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		// Reads the first cell of each row until it finds END, leaving the count at that row's
		// index. With 5 columns and END at cell 10, the loop reads cells 0, 5 and 10 and stops
		// with a count of 2, so the END row itself is not stored.
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[ConditionEffectDataCount * Sheet_i];
			// StaticData.EnemySheet_Max is borrowed as the row count for this sheet and the next
			// one. The enemy sheet overwrites it, so ConditionEffectArrayMax below keeps this
			// sheet's count.
			StaticData.EnemySheet_Max = Sheet_i;
			Sheet_i += 1;
		}
		
		// Array.CreateInstance with these two lengths gives a zero-based rows-by-columns string
		// table, cast to string[,].
		StaticData.ConditionEffectArray = (System.Array.CreateInstance(typeof(string), new int[] { StaticData.EnemySheet_Max, ConditionEffectDataCount }) as string[,]);
		StaticData.ConditionEffectArrayMax = StaticData.EnemySheet_Max;
		
		Sheet_i = 0;
		while (Sheet_i < StaticData.EnemySheet_Max)
		{
			Sheet_j = 0;
			while (Sheet_j < ConditionEffectDataCount)
			{
				// Row-major copy: cell (i, j) comes from flat index columns × i + j.
				StaticData.ConditionEffectArray[Sheet_i, Sheet_j] = SheetDataDummyArray[ConditionEffectDataCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}

		GameCalculationSheetDataCount = 7;
		SheetDataString = GameCalculationSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		// Counts rows of the calculation sheet into the same borrowed EnemySheet_Max.
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i];
			StaticData.EnemySheet_Max = Sheet_i;
			Sheet_i += 1;
		}
		
		// Each of these holds one sheet row of 7 cells; the row index below picks which array a
		// row fills.
		StaticData.PPA_Float = new string[GameCalculationSheetDataCount];
		StaticData.PPR_Float = new string[GameCalculationSheetDataCount];
		StaticData.DirectionDamage = new string[GameCalculationSheetDataCount];
		StaticData.DirectionCriticalPercent = new string[GameCalculationSheetDataCount];
		StaticData.DirectionCriticalDamage = new string[GameCalculationSheetDataCount];
		StaticData.DirectionEvetionPercent = new string[GameCalculationSheetDataCount];
		StaticData.StrongWeak_Percent_Damage = new string[GameCalculationSheetDataCount];
		StaticData.StrongWeak_Normal_Damage = new string[GameCalculationSheetDataCount];
		StaticData.Level_Damage = new string[GameCalculationSheetDataCount];
		StaticData.PushStopConditionArray = new string[GameCalculationSheetDataCount];
		// Four rows, filled from sheet rows 10, 11, 12 and 15.
		StaticData.LevelCal = System.Array.CreateInstance(typeof(string), new int[]{4, GameCalculationSheetDataCount}) as string[,];
		// Cells 3 to 5 of row 9 fill indexes 0 to 2, and cell 0 of row 14 fills index 3.
		StaticData.GoldPercent_Array = new float[4];
		
		Sheet_i = 0;
		int a;
		while (Sheet_i < StaticData.EnemySheet_Max)
		{
			Sheet_j = 0;
			while (Sheet_j < GameCalculationSheetDataCount)
			{
				a = Sheet_i;
				// Rows past 15 are counted but not stored. A sheet with fewer rows leaves the
				// matching arrays full of nulls.
				if (a == 0)
					StaticData.PPA_Float[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 1)
					StaticData.PPR_Float[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 2)
					StaticData.DirectionDamage[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 3)
					StaticData.DirectionCriticalPercent[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 4)
					StaticData.DirectionCriticalDamage[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 5)
					StaticData.DirectionEvetionPercent[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 6)
					StaticData.StrongWeak_Percent_Damage[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 7)
					StaticData.StrongWeak_Normal_Damage[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 8)
					StaticData.Level_Damage[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 9)
				{
					// This block runs once per column pass, seven times, with the same result each
					// time. The invariant culture makes "0.5" parse the same on every device
					// locale. A HealExpPercent of 0.2 gives a SelfExpPercent of 0.1.
					StaticData.HealExpPercent = float.Parse(SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + 0], CultureInfo.InvariantCulture);
					StaticData.SelfExpPercent = StaticData.HealExpPercent * 0.5f;
					StaticData.NormalAttackEXP = float.Parse(SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + 1], CultureInfo.InvariantCulture);
					StaticData.HalfAttackEXP = float.Parse(SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + 2], CultureInfo.InvariantCulture);
				
					// Row 9 cells 3 to 5 fill the first three gold percentages.
					StaticData.GoldPercent_Array[0] = float.Parse(SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + 3], CultureInfo.InvariantCulture);
					StaticData.GoldPercent_Array[1] = float.Parse(SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + 4], CultureInfo.InvariantCulture);
					StaticData.GoldPercent_Array[2] = float.Parse(SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + 5], CultureInfo.InvariantCulture);
				}
				else if (a == 10)
					StaticData.LevelCal[0, Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 11)
					StaticData.LevelCal[1, Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 12)
					StaticData.LevelCal[2, Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 13)
					StaticData.PushStopConditionArray[Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];
				else if (a == 14)
					StaticData.GoldPercent_Array[3] = float.Parse(SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + 0], CultureInfo.InvariantCulture);
				else if (a == 15)
					StaticData.LevelCal[3, Sheet_j] = SheetDataDummyArray[GameCalculationSheetDataCount * Sheet_i + Sheet_j];

				// Advances to the next column, even in rows where only some cells are used.
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// Enemy rows use EnemyDataSheet.MaxEnemyArrayCount as the stride between row starts.
		SheetDataString = EnemySheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[EnemyDataSheet.MaxEnemyArrayCount * Sheet_i];
			// This final write leaves EnemySheet_Max as the enemy row count, replacing the two
			// borrowed uses above.
			StaticData.EnemySheet_Max = Sheet_i;
			Sheet_i += 1;
		}
		
		EnemyDataSheet.EnemyArrayData = (System.Array.CreateInstance(typeof(string), new int[]{StaticData.EnemySheet_Max, EnemyDataSheet.MaxEnemyArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < StaticData.EnemySheet_Max)
		{
			Sheet_j = 0;
			while (Sheet_j < EnemyDataSheet.MaxEnemyArrayCount)
			{
				EnemyDataSheet.EnemyArrayData[Sheet_i, Sheet_j] = SheetDataDummyArray[EnemyDataSheet.MaxEnemyArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// Skill sheet. The row count goes into SkillDataSheet.SkillCountMax and the stride is
		// SkillDataSheetArrayMax.
		SheetDataString = SkillSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[SkillDataSheet.SkillDataSheetArrayMax * Sheet_i];
			SkillDataSheet.SkillCountMax = Sheet_i;
			Sheet_i += 1;
		}
		
		SkillDataSheet.SkillData = (System.Array.CreateInstance(typeof(string), new int[]{SkillDataSheet.SkillCountMax, SkillDataSheet.SkillDataSheetArrayMax}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < SkillDataSheet.SkillCountMax)
		{
			Sheet_j = 0;
			while (Sheet_j < SkillDataSheet.SkillDataSheetArrayMax)
			{
				SkillDataSheet.SkillData[Sheet_i, Sheet_j] = SheetDataDummyArray[SkillDataSheet.SkillDataSheetArrayMax * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// First-condition sheet, using MaxFirstConditionArrayCount as the stride and
		// FirstConditionMaxInt as the row count.
		SheetDataString = FirstConditionSheet.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[ConditionDataSheet.MaxFirstConditionArrayCount * Sheet_i];
			ConditionDataSheet.FirstConditionMaxInt = Sheet_i;
			Sheet_i += 1;
		}
		
		ConditionDataSheet.FirstConditionData = (System.Array.CreateInstance(typeof(string), new int[]{ConditionDataSheet.FirstConditionMaxInt, ConditionDataSheet.MaxFirstConditionArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < ConditionDataSheet.FirstConditionMaxInt)
		{
			Sheet_j = 0;
			while (Sheet_j < ConditionDataSheet.MaxFirstConditionArrayCount)
			{
				ConditionDataSheet.FirstConditionData[Sheet_i, Sheet_j] = SheetDataDummyArray[ConditionDataSheet.MaxFirstConditionArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		
		// Condition sheet. Its row count is kept in StaticData.ConditionSheet_Max, not on
		// ConditionDataSheet.
		SheetDataString = ConditionSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[ConditionDataSheet.MaxConditionArrayCount * Sheet_i];
			StaticData.ConditionSheet_Max = Sheet_i;
			Sheet_i += 1;
		}
		
		ConditionDataSheet.ConditionData = (System.Array.CreateInstance(typeof(string), new int[]{StaticData.ConditionSheet_Max, ConditionDataSheet.MaxConditionArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < StaticData.ConditionSheet_Max)
		{
			Sheet_j = 0;
			while (Sheet_j < ConditionDataSheet.MaxConditionArrayCount)
			{
				ConditionDataSheet.ConditionData[Sheet_i, Sheet_j] = SheetDataDummyArray[ConditionDataSheet.MaxConditionArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// Item sheet, with a stride of 20 columns from InventoryDataSheet.MaxItemArrayCount.
		SheetDataString = ItemSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[InventoryDataSheet.MaxItemArrayCount * Sheet_i];
			InventoryDataSheet.ItemCountMax = Sheet_i;
			Sheet_i += 1;
		}
		
		InventoryDataSheet.ItemData = (System.Array.CreateInstance(typeof(string), new int[]{InventoryDataSheet.ItemCountMax, InventoryDataSheet.MaxItemArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < InventoryDataSheet.ItemCountMax)
		{
			Sheet_j = 0;
			while (Sheet_j < InventoryDataSheet.MaxItemArrayCount)
			{
				InventoryDataSheet.ItemData[Sheet_i, Sheet_j] = SheetDataDummyArray[InventoryDataSheet.MaxItemArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// Armor sheet, with a stride of 26 columns.
		SheetDataString = ArmorSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[InventoryDataSheet.MaxArmorArrayCount * Sheet_i];
			InventoryDataSheet.ArmorCountMax = Sheet_i;
			Sheet_i += 1;
		}
		
		InventoryDataSheet.ArmorData = (System.Array.CreateInstance(typeof(string), new int[]{InventoryDataSheet.ArmorCountMax, InventoryDataSheet.MaxArmorArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < InventoryDataSheet.ArmorCountMax)
		{
			Sheet_j = 0;
			while (Sheet_j < InventoryDataSheet.MaxArmorArrayCount)
			{
				InventoryDataSheet.ArmorData[Sheet_i, Sheet_j] = SheetDataDummyArray[InventoryDataSheet.MaxArmorArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// Weapon sheet, with a stride of 29 columns.
		SheetDataString = WeaponSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[InventoryDataSheet.MaxWeaponArrayCount * Sheet_i];
			InventoryDataSheet.WeaponCountMax = Sheet_i;
			Sheet_i += 1;
		}
		
		InventoryDataSheet.WeaponData = (System.Array.CreateInstance(typeof(string), new int[]{InventoryDataSheet.WeaponCountMax, InventoryDataSheet.MaxWeaponArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < InventoryDataSheet.WeaponCountMax)
		{
			Sheet_j = 0;
			while (Sheet_j < InventoryDataSheet.MaxWeaponArrayCount)
			{
				InventoryDataSheet.WeaponData[Sheet_i, Sheet_j] = SheetDataDummyArray[InventoryDataSheet.MaxWeaponArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// Shop sheet, with a stride of 5 columns; the row count goes to ShopCountMax.
		SheetDataString = ShopSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[InventoryDataSheet.BuyShopArrayCount * Sheet_i];
			InventoryDataSheet.ShopCountMax = Sheet_i;
			Sheet_i += 1;
		}
		
		InventoryDataSheet.BuyShopData = (System.Array.CreateInstance(typeof(string), new int[]{InventoryDataSheet.ShopCountMax, InventoryDataSheet.BuyShopArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < InventoryDataSheet.ShopCountMax)
		{
			Sheet_j = 0;
			while (Sheet_j < InventoryDataSheet.BuyShopArrayCount)
			{
				InventoryDataSheet.BuyShopData[Sheet_i, Sheet_j] = SheetDataDummyArray[InventoryDataSheet.BuyShopArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// Build-up sheet, with a stride of 5 columns.
		SheetDataString = BuildUpSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[InventoryDataSheet.BuildUpArrayCount * Sheet_i];
			InventoryDataSheet.BuildUpCountMax = Sheet_i;
			Sheet_i += 1;
		}
		
		InventoryDataSheet.BuildUpData = (System.Array.CreateInstance(typeof(string), new int[]{InventoryDataSheet.BuildUpCountMax, InventoryDataSheet.BuildUpArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < InventoryDataSheet.BuildUpCountMax)
		{
			Sheet_j = 0;
			while (Sheet_j < InventoryDataSheet.BuildUpArrayCount)
			{
				InventoryDataSheet.BuildUpData[Sheet_i, Sheet_j] = SheetDataDummyArray[InventoryDataSheet.BuildUpArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// Equip-condition sheet. Its row count is kept in StaticData.EquipConditionSheet_Max.
		SheetDataString = EquipConditionSheetData.text;
		SheetDataString = SheetDataString.Replace("\n", ",");
		SheetDataString = SheetDataString.Replace(" ", string.Empty);
		SheetDataString = SheetDataString.Replace("\t", string.Empty);
		SheetDataDummyArray = SheetDataString.Split(","[0]);
		
		Sheet_i = 0;
		sheetEnd = null;
		while (sheetEnd != "END")
		{
			sheetEnd = SheetDataDummyArray[ConditionDataSheet.MaxEquipConditionArrayCount * Sheet_i];
			StaticData.EquipConditionSheet_Max = Sheet_i;
			Sheet_i += 1;
		}
		
		ConditionDataSheet.EquipConditionData = (System.Array.CreateInstance(typeof(string), new int[]{StaticData.EquipConditionSheet_Max, ConditionDataSheet.MaxEquipConditionArrayCount}) as string[,]);
		
		Sheet_i = 0;
		while (Sheet_i < StaticData.EquipConditionSheet_Max)
		{
			Sheet_j = 0;
			while (Sheet_j < ConditionDataSheet.MaxEquipConditionArrayCount)
			{
				ConditionDataSheet.EquipConditionData[Sheet_i, Sheet_j] = SheetDataDummyArray[ConditionDataSheet.MaxEquipConditionArrayCount * Sheet_i + Sheet_j];
				Sheet_j += 1;
			}
			Sheet_i += 1;
		}
		
		// 텍스트 로드하는 함수
		//텍스트 읽어드리는 곳의 씬 변경은 여기서 하기로.
		
		StaticSystemFunction.TextLoad("Kor");
		StaticSystemFunction.GameBaseLoad_On();
		// Unity's non-async LoadScene completes on the next frame, so the rest of Start, including
		// the unload call, still runs first.
		SceneManager.LoadScene("0_Logo");
		Resources.UnloadUnusedAssets();

	}

	public void Main()
	{
	}
}

/// <summary>
/// Shared static storage for inventory-related tables and their shapes; its Unity callbacks do
/// nothing.
/// </summary>
[Serializable]
public class InventoryDataSheet : MonoBehaviour
{
    [NonSerialized]
    public static string[,] Inventory;
    /// <summary>
    /// Weapon rows × 29 cells, all kept as strings and filled by DataLoadManager.Start.
    /// </summary>
    [NonSerialized]
    public static string[,] WeaponData;
    [NonSerialized]
    public static string[,] ArmorData;
    [NonSerialized]
    public static string[,] ItemData;
    [NonSerialized]
    public static string[,] BuyShopData;
    [NonSerialized]
    public static string[,] BuildUpData;

    /// <summary>
    /// Row counts set by the END scan, which exclude the END row itself. These are the first
    /// dimensions of the tables above.
    /// </summary>
    [NonSerialized]
    public static int WeaponCountMax;
    [NonSerialized]
    public static int ArmorCountMax;
    [NonSerialized]
    public static int ItemCountMax;
    [NonSerialized]
    public static int ShopCountMax;
    [NonSerialized]
    public static int BuildUpCountMax;

    [NonSerialized]
    public static int DragItem;

    /// <summary>
    /// Column strides used to cut each sheet's flat cell list into rows. A value must equal the
    /// sheet's real column count, or every row after the first shifts.
    /// </summary>
    [NonSerialized]
    public static int MaxItemArrayCount = 20;
    [NonSerialized]
    public static int MaxWeaponArrayCount = 29;
    [NonSerialized]
    public static int MaxArmorArrayCount = 26;
    [NonSerialized]
    public static int BuyShopArrayCount = 5;
    [NonSerialized]
    public static int BuildUpArrayCount = 5;

    [NonSerialized]
    public static int AllInventoryMax = 400;
    /// <summary>
    /// Length of DragInventory below.
    /// </summary>
    [NonSerialized]
    public static int AllInventoryCountMax = 7;
    /// <summary>
    /// Static field initializers run in textual order, so AllInventoryCountMax is already 7 here
    /// and the array gets 7 slots.
    /// </summary>
    [NonSerialized]
    public static string[] DragInventory = new string[AllInventoryCountMax];
    [NonSerialized]
    public static int InventoryTemp = 10;

    public void Awake()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void Main()
    {
    }
}

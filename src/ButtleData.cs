using UnityEngine;
using System;
using System.IO; // 파일에 접근하기 위해
using UnityEngine.SceneManagement;

public partial class ButtleData : MonoBehaviour {
	/// <summary>
	/// Each TextAsset must be assigned in the Inspector, because its loader reads .text from it
	/// directly.
	/// </summary>
	public TextAsset EnemyData_File; // 파일의 위치(EnemyData.cs) 지정
	public TextAsset FriendData_File;
	public TextAsset ButtleFood_File;
	public TextAsset ButtleFoodHistory_File;
	public TextAsset Stage_HeroAI_File; // Stage Hero AI 스크립트 파일
	public TextAsset Stage_EnemyAI_File; // Stage AI 스크립트 파일
	public TextAsset Stage_FriendAI_File; // Stage AI 스크립트 파일
	public TextAsset PlayerMove_File; // Player Move Data 파일
	public TextAsset Stage_ObjectSheet_File; // Stage_ObjectSheet의 위치 지정
	public TextAsset BasicLandObject_File;
	public TextAsset InventoryData_File;
	public TextAsset OneCubeLand_File;
	/// <summary>
	/// These are static, so the loaded tables outlive this component and are shared by every
	/// instance. Each loader call replaces its whole array.
	/// </summary>
	static private int[,] SaveData;      // 저장장소
	static private int[,] EnemyData;      // 저장장소
	static private int[,] FriendData;      // 저장장소
	static private string[,] HeroData;   // 저장장소
	static private string[,] ButtleFood;   // 저장장소
	static private string[,] ButtleFoodHistory;   // 저장장소
	static private string[,] Stage_HeroAI;      // 저장장소
	static private string[,] Stage_EnemyAI;      // 저장장소
	static private string[,] Stage_FriendAI;      // 저장장소
	static private int[,] PlayerMove;      // 저장장소
	static private int[,] Stage_ObjectSheet;      // 저장장소
	static private int[,] BasicLandObject;      // 저장장소
	static private int[,] InventoryData;      // 저장장소
	static private int[,,] OneCubeLand;      // 저장장소
	
	/// <summary>
	/// Each of these is set from the array's Length, which is Col*Row cells and not the size of the
	/// file.
	/// </summary>
	private string EnemyData_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string FriendData_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string HeroData_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string ButtleFood_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string ButtleFoodHistory_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string Stage_HeroAI_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string Stage_EnemyAI_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string Stage_FriendAI_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string PlayerMove_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string Stage_ObjectSheet_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string BasicLandObject_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string InventoryData_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private string OneCubeLand_ColRow; //파일에 있는 데이터의 열*행 크기를 담을 저장소
	private bool EnemyData_Test = false;
	private bool FriendData_Test = false;
	private bool HeroData_Test = false;
	private bool ButtleFood_Test = false;
	private bool ButtleFoodHistory_Test = false;
	private bool Stage_HeroAI_Test = false;
	private bool Stage_EnemyAI_Test = false;
	private bool Stage_FriendAI_Test = false;
	private bool PlayerMove_Test = false;
	private bool Stage_ObjectSheet_Test = false;
	private bool BasicLandObject_Test = false;
	private bool InventoryData_Test = false;
	private bool OneCubeLand_Test = false;
	/// <summary>
	/// Col is the number of text lines read and Row the number of '_'-separated fields read per
	/// line, so the arrays are indexed [line, field]. Extra lines or fields in a file are ignored,
	/// and fewer throw IndexOutOfRangeException.
	/// </summary>
	public static int EnemyCol = 28;
	public static int EnemyRow = 150;
	public static int FriendCol = 28;
	public static int FriendRow = 200;
	public static int HeroCol = 110;
	public static int HeroRow = 100;
	public static int ButtleFoodCol = 30;
	public static int ButtleFoodRow = 5;
	public static int ButtleFoodHistoryCol = 10;
	public static int ButtleFoodHistoryRow = 500;
	public static int Stage_HeroAICol = 17;
	public static int Stage_HeroAIRow = 100;
	public static int Stage_EnemyAICol = 17;
	public static int Stage_EnemyAIRow = 100;
	public static int Stage_FriendAICol = 17;
	public static int Stage_FriendAIRow = 100;
	public static int PlayerMoveCol = 9;
	public static int PlayerMoveRow = 51;
	public static int Stage_ObjectSheetCol = 7;
	public static int Stage_ObjectSheetRow = 100;
	public static int BasicLandObjectCol = 10;
	public static int BasicLandObjectRow = 25;
	public static int InventoryDataCol = 20;
	public static int InventoryDataRow = 990;
	public static int OneCubeLandCol = 3;
	public static int OneCubeLandRow = 21;
	public static int OneCubeLandHeight = 11;
	/// <summary>
	/// These are scratch buffers shared by all loaders, and each loader overwrites them.
	/// </summary>
	string [] lineToken = null; // Split 함수의 리턴 값을 저장하기 위해 문자열 배열 선언
	string [] data = null; 
	void Start () {
		
		 
		// Both stage values load the same tables in the same order and then request the Stage
		// scene. Any other NowTurnStage value loads nothing.
		if(Button_AI.NowTurnStage == "Touch_1")
		{
			PlayerAI_Data();// Player AI 텍스트 파일의 Data를 StageAI 배열에 담는 함수 실행
			Enemy_AI_Data();
			Friend_AI_Data();
			WhereCanMove_Data();// Player Move 텍스트 파일의 Data를 PlayerMove 배열에 담는 함수 실행
			PlayerStageObject_Data();// PlayerStageObject 텍스트 파일의 Data를 Stage_ObjectSheet 배열에 담는 함수 실행
			BasicLandObject_DataSet();
			InventoryData_DataSet();
			OneCubeLand_DataSet();
			EnemyData_DataSet(); // EnemyData 텍스트 파일의 Data를 EnemyData 배열에 담는 함수 실행
			FriendData_DataSet(); // FriendData 텍스트 파일의 Data를 FriendData 배열에 담는 함수 실행
			SceneManager.Do_ExceptDeleteLoad_Async("Stage");
		}
		if(Button_AI.NowTurnStage == "Touch_2")
		{
			PlayerAI_Data();// Player AI 텍스트 파일의 Data를 StageAI 배열에 담는 함수 실행
			Enemy_AI_Data();
			Friend_AI_Data();
			WhereCanMove_Data();// Player Move 텍스트 파일의 Data를 PlayerMove 배열에 담는 함수 실행
			PlayerStageObject_Data();// PlayerStageObject 텍스트 파일의 Data를 Stage_ObjectSheet 배열에 담는 함수 실행
			BasicLandObject_DataSet();
			InventoryData_DataSet();
			OneCubeLand_DataSet();
			EnemyData_DataSet(); // EnemyData 텍스트 파일의 Data를 EnemyData 배열에 담는 함수 실행
			FriendData_DataSet(); // FriendData 텍스트 파일의 Data를 FriendData 배열에 담는 함수 실행
			SceneManager.Do_ExceptDeleteLoad_Async("Stage");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// While any table flag is still false, this requests the Stage scene load again on every
		// frame.
		if(EnemyData_Test == false || FriendData_Test == false ||  HeroData_Test == false || ButtleFood_Test == false || ButtleFoodHistory_Test == false || Stage_HeroAI_Test == false || Stage_EnemyAI_Test == false || Stage_FriendAI_Test == false || PlayerMove_Test == false || Stage_ObjectSheet_Test == false || BasicLandObject_Test == false || InventoryData_Test == false || OneCubeLand_Test == false)
		{
			if(enabled)
			{
				SceneManager.Do_ExceptDeleteLoad_Async("Stage");
			}
		}
	}
	/// <summary>
	/// Reads the first Stage_HeroAICol lines, and each line needs at least Stage_HeroAIRow fields.
	/// Fields are kept as strings, so in a file with CRLF line ends a field that ends its line
	/// keeps a trailing '\r'.
	/// </summary>
	void PlayerAI_Data () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{	 
		Stage_HeroAI = new string[Stage_HeroAICol, Stage_HeroAIRow];
        string allData = Stage_HeroAI_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < Stage_HeroAICol; i++)//Stage_HeroAALevelArray의 i 개수만큼 실행
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < Stage_HeroAIRow; j++)
			{
				Stage_HeroAI[i,j] = lineToken[j];//배열에 담아진 자료를 각각의 Cell에 삽입
			}
        }
		ToolBox_Script.print_string("Data2");
        // 17 x 100 gives "1700".
        Stage_HeroAI_ColRow = Stage_HeroAI.Length.ToString(); // 배열의 크기를 담을 변수
		
		// The flag is set only after every cell is filled, so an exception above leaves it false.
		Stage_HeroAI_Test = true;
	}
	void Enemy_AI_Data () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{	 
		Stage_EnemyAI = new string[Stage_EnemyAICol, Stage_EnemyAIRow];
        string allData = Stage_EnemyAI_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < Stage_EnemyAICol; i++)
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < Stage_EnemyAIRow; j++)
			{
				Stage_EnemyAI[i,j] = lineToken[j];//배열에 담아진 자료를 각각의 Cell에 삽입
			}
        }
		ToolBox_Script.print_string("Data3");
        Stage_EnemyAI_ColRow = Stage_EnemyAI.Length.ToString(); // 배열의 크기를 담을 변수
		
		ToolBox_Script.print_string(Stage_EnemyAI_ColRow);
		Stage_EnemyAI_Test = true;
	}
	void Friend_AI_Data () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{	 
		Stage_FriendAI = new string[Stage_FriendAICol, Stage_FriendAIRow];
        string allData = Stage_FriendAI_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < Stage_FriendAICol; i++)
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < Stage_FriendAIRow; j++)
			{
				Stage_FriendAI[i,j] = lineToken[j];//배열에 담아진 자료를 각각의 Cell에 삽입
			}
        }
		ToolBox_Script.print_string("Data3");
        Stage_FriendAI_ColRow = Stage_FriendAI.Length.ToString(); // 배열의 크기를 담을 변수
		
		ToolBox_Script.print_string(Stage_FriendAI_ColRow);
		Stage_FriendAI_Test = true;
	}
	void WhereCanMove_Data () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{	 
		PlayerMove = new int[PlayerMoveCol, PlayerMoveRow];
        string allData = PlayerMove_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < PlayerMoveCol; i++)
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < PlayerMoveRow; j++)
			{
				// int.Parse throws FormatException on a non-numeric field. A trailing '\r' from
				// CRLF line ends is accepted as whitespace.
				PlayerMove[i,j] = int.Parse(lineToken[j]);//배열에 담아진 자료를 각각의 Cell에 삽입
			}
        }
		ToolBox_Script.print_string("Data4");
        // 9 x 51 gives "459".
        PlayerMove_ColRow = PlayerMove.Length.ToString(); // 배열의 크기를 담을 변수
		
		ToolBox_Script.print_string(PlayerMove_ColRow);
		PlayerMove_Test = true;
	}
	void PlayerStageObject_Data () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{	 
		Stage_ObjectSheet = new int[Stage_ObjectSheetCol, Stage_ObjectSheetRow];
        string allData = Stage_ObjectSheet_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < Stage_ObjectSheetCol; i++)
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < Stage_ObjectSheetRow; j++)
			{
				Stage_ObjectSheet[i,j] = int.Parse(lineToken[j]);//배열에 담아진 자료를 각각의 Cell에 삽입
			}
        }
		ToolBox_Script.print_string("Data5");
        Stage_ObjectSheet_ColRow = Stage_ObjectSheet.Length.ToString(); // 배열의 크기를 담을 변수
		
		ToolBox_Script.print_string(Stage_ObjectSheet_ColRow);
		Stage_ObjectSheet_Test = true;
	}
	/// <summary>
	/// Reads 10 lines into a 10 x 25 table. Only fields 0 to 9 of each line are read, so each line
	/// needs at least 10 fields, and cells 10 to 24 of every row stay 0.
	/// </summary>
	void BasicLandObject_DataSet () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{
		BasicLandObject = new int[BasicLandObjectCol, BasicLandObjectRow];
        string allData = BasicLandObject_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < BasicLandObjectCol; i++)//BasicLandObject의 i 개수만큼 실행
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
 
            BasicLandObject[i,0] = int.Parse(lineToken[0]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,1] = int.Parse(lineToken[1]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,2] = int.Parse(lineToken[2]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,3] = int.Parse(lineToken[3]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,4] = int.Parse(lineToken[4]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,5] = int.Parse(lineToken[5]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,6] = int.Parse(lineToken[6]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,7] = int.Parse(lineToken[7]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,8] = int.Parse(lineToken[8]);//배열에 담아진 자료를 각각의 Cell에 삽입
			BasicLandObject[i,9] = int.Parse(lineToken[9]);//배열에 담아진 자료를 각각의 Cell에 삽입

        }
        // 10 x 25 gives "250", which counts the unfilled cells too.
        BasicLandObject_ColRow = BasicLandObject.Length.ToString(); // 배열의 크기를 담을 변수
		ToolBox_Script.print_string(BasicLandObject_ColRow);
		BasicLandObject_Test = true;
	}
	void InventoryData_DataSet () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{
		// Expects 20 lines of 990 numeric fields each.
		InventoryData = new int[InventoryDataCol, InventoryDataRow];
        string allData = InventoryData_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < InventoryDataCol; i++)
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < InventoryDataRow; j++)
			{
				InventoryData[i,j] = int.Parse(lineToken[j]);//배열에 담아진 자료를 각각의 Cell에 삽입
			}
        }
        // 20 x 990 gives "19800".
        InventoryData_ColRow = InventoryData.Length.ToString(); // 배열의 크기를 담을 변수
		ToolBox_Script.print_string(InventoryData_ColRow); // 배열의 크기 화면에 출력함수 실행
		InventoryData_Test = true;
	}
	/// <summary>
	/// Each of the 3 lines holds a flattened 21 x 11 block, so it needs at least 231 fields.
	/// </summary>
	void OneCubeLand_DataSet () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{	
		OneCubeLand = new int[OneCubeLandCol, OneCubeLandRow, OneCubeLandHeight];
        string allData = OneCubeLand_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < OneCubeLandCol; i++)
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < OneCubeLandRow; j++)
			{
				for(int k = 0; k < OneCubeLandHeight; k++)
				{
					// The field index is j*11 + k; for example, j=2 and k=3 reads field 25.
					OneCubeLand[i,j,k] = int.Parse(lineToken[(j*OneCubeLandHeight)+k]);//배열에 담아진 자료를 각각의 Cell에 삽입
				}
			}
        }
        // 3 x 21 x 11 gives "693".
        OneCubeLand_ColRow = OneCubeLand.Length.ToString(); // 배열의 크기를 담을 변수
		ToolBox_Script.print_string(OneCubeLand_ColRow); // 배열의 크기 화면에 출력함수 실행
		OneCubeLand_Test = true;
	}
	
	void EnemyData_DataSet () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{
		EnemyData = new int[EnemyCol, EnemyRow];
        string allData = EnemyData_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < EnemyCol; i++)
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < EnemyRow; j++)
			{
				EnemyData[i,j] = int.Parse(lineToken[j]);//배열에 담아진 자료를 각각의 Cell에 삽입
			}
        }
		EnemyData_Test = true;
	}
	
	void FriendData_DataSet () //각각의 파일을 열어서 배열에 자료를 담기 위한 함수
	{
		FriendData = new int[FriendCol, FriendRow];
        string allData = FriendData_File.text; // 텍스트를 읽어옴
        data = allData.Split ('\n');  //한줄씩 읽어온 자료를 "\n"으로 나눠 임시 배열에 담음
        for(int i = 0; i < FriendCol; i++)
        {
            lineToken = data[i].Split('_');//한줄씩 읽어온 자료를 "_"으로 나눠 배열에 담음
			for(int j = 0; j < FriendRow; j++)
			{
				FriendData[i,j] = int.Parse(lineToken[j]);//배열에 담아진 자료를 각각의 Cell에 삽입
			}
        }
		FriendData_Test = true;
	}
}

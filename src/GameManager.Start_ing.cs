using UnityEngine;
using System.Collections;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Coroutine that builds a stage. Everything before the loading-page wait runs in the first
	/// frame. After the wait it sizes the per-side arrays from the StageSettingData counts and then
	/// takes one of two paths: restoring a save when GameLoad_On is true, or building a fresh
	/// stage.
	/// </summary>
	public IEnumerator Start_ing()
	{
		//------------------------이미지 저장 변수도 다시 초기화--------------------
		//------------------인게임 스크립트의 시스템 버튼------------------------------
		//백업
		Static_GameManager_Canvas = gameObject;			//이 객체가 무엇인지 캡쳐 (게임매니저 옵젝)
		
		// Friendly targeting starts off.
		Friend_TargetEnemyIcon=false;					//기본은 아군타겟팅 비활성화
		
		FriendMenualTarget_Num_Dummy=new string[3];
		// The Dummy array has a fixed 3 entries. The live target references start as null until a
		// target is chosen.
		FriendMenualTarget_Num=null;
		FriendMenualTarget_Type=null;
		
		//모멘텀 이펙트 초기화
		Static_MomentTurnObjectActive(false);
		Momentum_Friend_Count=0;
		Momentum_Enemy_Count=0;
		
		// -1 means no direction has been backed up yet.
		DirectionBackup=-1;								//유닛 방향 백업 예외처리
		Empty_ItemBomb_On=false;
		
		MomentSetting();
		
		Enemy_Drop_Equip_Max=3;                        	 //장비 드롭율

		Enemy_Drop_Equip_Now=0;
		StaticData.View_All_Drop_Item=null;	 // 적이 드롭한 아이템을 모두 보유
		
		//---------------------스킬 이펙트 초기화----------------
		Stage_Skill_Block=false;				//스킬 사용 방지 여부
		//---------------------스킬 이펙트 초기화----------------
		
		
		Static_Move_Button=Move_Button;
		Static_NextTurn_Button=NextTurn_Button;
		Static_System_Button=System_Button;
		Static_NextPlayer_Button=NextPlayer_Button;
		Static_Skill_Bar=Skill_Bar;
		
		NowStateOn=false;
		
		Static_Face_Left_Object=Face_Left_Object;
		Static_Face_Right_Object=Face_Right_Object;
		Static_Face_Left_Buff_Object=Face_Left_Buff_Object;
		Static_Face_Right_Buff_Object=Face_Right_Buff_Object;
		
		//---------------시작 버프if문-------------------
		
		StaticData.StartFirstBuffArrayData=new string[4];
		
		StaticData.StartFirstBuffArrayData[3]="0_2_3_5_9_11_13_15_20_21_22_23";
		
		StaticData.StartFirstBuffArrayData[0]="0_2_3_5_9_11_13_15_20_21_22_23";
		
		StaticData.StartFirstBuffArrayData[1]="0_2_3_5_6_9_11_12_13_14_15_17_18_19_20_21_22_23";
		
		StaticData.StartFirstBuffArrayData[2]="0_1_2_3_5_6_7_8_9_10_11_12_13_14_15_17_18_19_20_21_22_23";
		
		// Difficult_Num selects one of the 4 entries, so it must be 0 to 3 or this throws.
		// Splitting on '_' turns entry 0 into 12 strings: "0", "2", … "23".
		StartFirstBuff_ArrayDummy=StaticData.StartFirstBuffArrayData[StaticDataSheet.Difficult_Num].Split("_"[0]);       //시작버프 배열 텍스트화
		
		//---------------시작 버프if문-------------------
		
		StartFirstBuff_Int=-1;						//시작 버프 번호
		Insert_FirstBuff_On=false;                    //시작 버프 번호
		Insert_FirstBuff_Phase=null;                  //시작 버프 상인

		Creat_StartFirstBuff_Array_Random_Data();  // 시작버프 상인 랜덤 지정
		
		Game_Click_On=false;
		Double_Click_On=0;		
		Game_Click_Time=0;					//터치 타임 초기화
		Game_Double_Time=0;					//터치한 이후의 시간 체크
		
		// A factor of 1 leaves bonus item gains unchanged.
		BonusItemGet_Amount=1;				//보너스 아이템 획득 계수 초기화
		
		//게임 페이즈 기동 준비--------------------------------
		Fade_Canvas=Instantiate(Resources.Load("Prefab/UI/Game/FadeCanvas", typeof(GameObject)) as GameObject,new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) ;
		// Relies on the prefab's child order: 0 is black, 1 is fade-in, 2 is fade-out.
		Fade_Black=Fade_Canvas.transform.GetChild(0).gameObject;
		Fade_In=Fade_Canvas.transform.GetChild(1).gameObject;
		Fade_Out=Fade_Canvas.transform.GetChild(2).gameObject;
		
		Fade_Canvas.SetActive(true);
		Fade_Black.SetActive(true);
		Fade_In.SetActive(false);
		Fade_Out.SetActive(false);
		
		AI_turn_Play=false;             //적 턴 재생 방지
		//게임 페이즈 기동 준비--------------------------------
		FirstClik="true";		//게임 내 키고 터치(첫번째 터치 방지)
		
		//배경 색상 초기화
		Game_SceneManager.Scene_Talk_BG_On="true";
		
		Scroll_Action=null;
		
		Game_Click_Delay=0.1f;
		
		//화면 터치 일시 방지 설정
		StaticDataSheet.Insert_Touch_Ok=false;	//이동 분석 완료 (설정) 터치 오픈 오키?
		StaticDataSheet.CameraTouch=false;		//점 타일 추가 생성
		
		StaticDataSheet.Animation_Effect_ing=true;	//터치를 원활하게 해줄것...
		
		//--------------------버튼 불러오기------------------
		MoveButton_Script=Move_Button.transform.gameObject.GetComponent("MoveButtonScript") as MoveButtonScript;			//불러오기
		
		//스킬 사용을 위한 스킬 버튼 불러오기-----------------------------------------
		
		GUI__SkillUseOkButton_On=false;                    //인게임 스킬 사용 버튼 끄기
		SkillButton_On=false;                              //스킬창 끄기
		
		//스티커 기능 - 얼굴 이미지 비활성화 및 스테이지 스티커 스크립트 캡쳐
		Face_Left_Object.SetActive(false);
		Face_Right_Object.SetActive(false);
		
		Face_Left_Buff_Object.SetActive(false);
		Face_Right_Buff_Object.SetActive(false);
		
		LeftFace_Script=Face_Left_Object.transform.gameObject.GetComponent("StageFace") as StageFace;
		RightFace_Script=Face_Right_Object.transform.gameObject.GetComponent("StageFace") as StageFace;

		
		
		//화면 블러기능------------------------
		Camera.main.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled=false;
		
		//인게임 인벤 버튼 설정-----------------------
		Inventory_UI.Inven_Cursor("null", -1, -1) ;   //아이템 목록의 커서 추적을 지우는 기능
		Inventory_UI.Inventory_On=false;				//기본값 끄기 : 인벤 연다		
		//인벤(아이템 장비 장착 등등)메뉴 미리 끄수(불러오기)
		Inventory_UI.Static_Inventory_UI.SetActive(false);				//인벤토리 끄기
		Inventory_UI.Static_Scene_Button_UI.SetActive(false);				//인벤토리 버튼 끄기
		Inventory_UI.Shop_Button_On=false;
		
		//스킬 사용 버튼 조작 문제 해결하는 기법...
		StaticData.EventVillageMenu_On="false";
		
		//스킬 사용 버튼 조작 문제 해결하는 기법...
		StaticData.EventSmithMenu_On="false";
		
		
		//---------------------스타트 버튼 초기화-------------------------
		System_Button.SetActive(false);
		NextTurn_Button.SetActive(false);
		NextPlayer_Button.SetActive(false);	//버튼 활성화 창 비활성화
		Move_Button.SetActive(false);			//버튼 활성화 창 비활성화
		MoveButton_OnOff=false;                //이동 버튼 활용
		//버튼 사용 설정/해제
		SystemButton_interactable(true);
		
		//게임 전용 버튼 초기화
		TurnMessageObjectType=null;
		//-----------------------------------------------
		Skill_Bar.SetActive(false);
		// Cleared here so no loading object from before carries into this stage.
		Load_UI.Loadgo=null;
	   		
		//미리 가져오기 대화
		Talk_Canvas=Instantiate(Resources.Load("Prefab/UI/Scene_Talk_Canvas"+StaticData.Canvas_Screen_Data, typeof(GameObject)) as GameObject,new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) ;
		
		Talk_Canvas.SetActive(true);
		
		//전체 UI 관련 대화창 끄기
   		StaticFunction.Scene_Talk_ObjectClose();
		
		
		//넴버원----------------------타겟팅 중의 타겟에게 Ui 몇호냐 체크
		EnemyTargetIcon=false;	//애니메이션으로 인한 이중 확인 방지
		//넴버원----------------------타겟팅 중의 타겟에게 Ui 몇호냐 체크
		
		//-----------제자리에서 스킬에 의한 공격 방지--------------
		SkillUseDeadMessage="false";
		//-----------제자리에서 스킬에 의한 공격 방지--------------
		
		//턴 마무리 선언------------------
		S_Flash_On=false;
		Flash_Revers=0;
		Flash_alpha=0;
		
		S_Flash_On_Wait=false;
		//턴 마무리 선언------------------
		
		//인벤 선택값 초기화
		StaticData.UseSelectItemNum=-1;
		
		StaticData.X_Scroll=null;
		StaticData.Y_Scroll=null;
		
		Dot_Dead=false;                                       //DOT 캐릭터 사망 애니메이션 끄기 설정.
		
		StaticData.CharacterMoveAnimation_End=true;
		
		//UI 메시지 박스 STOP
		
		StaticFunction.UI_MessageBox=false;                     //겜에서 나온 UI 메시지박스 STOP
		StaticSystemFunction.StaticFunction_UI_MessageBox=false;	//겜에서 나온 상점 UI 메시지박스 STOP
		
		//상점 UI
		StageEndShop_UI=false;

		StaticData.IllustTexture=(Texture2D)Resources.Load("Illust/Illust_98", typeof(Texture2D));
		
		//크리티컬 이펙트 끄기
		StaticData.CriticalEffect_On=null;
		
		//지형 전투 메시지 초기화
		StaticFunction.ItemInsertErrorMessage_Start=false;
		
		StaticFunction.EquipChangeSelectUI=false;
		
		//게임 파트----------
		StaticData.GamePart="Game";
		
		ImportMrBank=false;
		MrBankInsertArray=StageSettingData.StageSetting_HeroCount;
		
		// MrBankInsertArray captures the hero count before this increment, so it holds the index
		// of one extra hero slot. Every hero array below is sized with the incremented count, so
		// this line must stay ahead of them. Example: 4 stage heroes gives MrBankInsertArray 4 and
		// hero arrays of 5.
		StageSettingData.StageSetting_HeroCount=StageSettingData.StageSetting_HeroCount +1;
		
		print("StageSetting_HeroCount"+StageSettingData.StageSetting_HeroCount);
		
		
		
		StaticDataSheet.Insert_Touch_Ok=false;	//이동 분석 완료 (설정) 터치 오픈 오키?
		
		//백그라운드 효과음
		StaticData.BGSSoundObject_Path=null;
		StaticData.BGM_SoundObject_Path=null;
		
		//--------------------------보너스 아이템 효과-------------------
		
		if(StageSettingData.StageBonusItemData!=null)
		   CreatBonusItem(StageSettingData.StageBonusItemData);
		
		//--------------------맵 지형 만들기.-----------------------
		Stage_BG=Instantiate(Resources.Load("Texture/I_BG_Prefab/BG_"+StageSettingData.BaseStageSetting[0,0], typeof(GameObject)) as GameObject,new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) ;
		
		//---------------스토리 대사 이펙트---------------------
		EmotionCount=0;
		// Fixed room for 200 emotion effects. EmotionCount starts at 0.
		EmotionObject=new GameObject[200]; //이펙트 초기화(항상 200개)
		StaticData.SL_SystemSelect=-1;
		StaticData.SystemListPart=null;
		StaticData.SL_SystemListPage=0;
		//---------------스토리 대사 이펙트---------------------
		
		//---------------Start턴 싸인 이펙트---------------------
		S_EventCount=0;
		S_Event_GameObjecti=0;
		// Finds the highest index used by any S_CreatEvent or S_CreatEventBackground row and sizes
		// S_Event to that value plus one, so the index in column 2 is always in range. Example:
		// indices 0 and 3 give 4 slots. With no create rows the array is empty. A non-numeric
		// column 2 makes int.Parse throw.
		while(S_Event_GameObjecti<StageSettingData.TurnEventArrayMax)
			  // 표시기 최고갯수
		{   		
			
			//0이벤트 생성여부
			if(StageSettingData.StageTurnEventArray[S_Event_GameObjecti,1]=="S_CreatEvent" || StageSettingData.StageTurnEventArray[S_Event_GameObjecti,1]=="S_CreatEventBackground")
			{
				if(int.Parse(StageSettingData.StageTurnEventArray[S_Event_GameObjecti,2])+1>S_EventCount)
				{
					S_EventCount=int.Parse(StageSettingData.StageTurnEventArray[S_Event_GameObjecti, 2])+1;	//갯수 최고점 갱신
				}
			}
			
			S_Event_GameObjecti=S_Event_GameObjecti+1;				//체크함 ㅋㅋ
		}

		// Slots stay empty until CreatEvent fills them.
		S_Event=new GameObject[S_EventCount];								//이벤트 갯수만큼 생성
		//---------------Start턴 싸인 이펙트---------------------
		
		//게임 로드용 전체 무결성 검사
		if(StaticSystemFunction.GameLoad_On!=true)
		{
			Small_WinCount=0;
			
			MaxHeroCount=0;
			MaxFriendCount=0;
			MaxEnemyCount=0;
			
			// These are set only for a fresh stage. On load, stageNumber and the counts keep the
			// values they already hold, and stageNumber is read again at the save number and the
			// cape call.
			stageNumber = int.Parse(StageSettingData.BaseStageSetting[0,0]);
			StaticData.TitleStringNum=int.Parse(StageSettingData.BaseStageSetting[0,1]);			//출력 스트링
		}

		NextStage=StageSettingData.BaseStageSetting[0,2];			//넥슷 스테이지 문자열 로드

		HeroTurn_BGM=StageSettingData.BaseStageSetting[0,8];      //히어로턴 우주배경
		EnemyTurn_BGM=StageSettingData.BaseStageSetting[0,9];         //팔콘배경

		Game_BGS=int.Parse(StageSettingData.BaseStageSetting[0,10]);


		// The sheet marks "no shop" with the string "false", not with null. Any other value is
		// taken as a shop number, and column 12 as its scene.
		if(StageSettingData.BaseStageSetting[0,11]!="false")         //이 배열이 null 값이면 가지 마라
		{
			StageEndShop=true;		//게임 종료후 상점 진입 설정
			
			
			StaticData.StageShopNum=StageSettingData.BaseStageSetting[0,11];		//끝나고 이동한 상점 번호 참조
			StaticData.StageShopScene=StageSettingData.BaseStageSetting[0,12];		//끝나고 이동한 상점 장면
			
			print(StageSettingData.BaseStageSetting[0,11]);
			print(StageSettingData.BaseStageSetting[0,12]);
			
			 
			if(StaticData.StageShopScene=="00_EndShop")				//긴급 상점 이벤트라면... 따로 처리
			{
				Shop_UI_Script.Scene_Shop_Face="Texture/A1_FaceTexture/Game_Face_63";//상점 끝나고 붙일 얼굴
				Shop_UI_Script.Scene_Shop_Name=77;					//상점 끝나고 붙일 이름
			}else{
				Shop_UI_Script.Scene_Shop_Face="Texture/A1_FaceTexture/Game_Face_64";//상점 끝나고 붙일 얼굴
				Shop_UI_Script.Scene_Shop_Name=79;					//상점 끝나고 붙일 이름
				
			}
			
			print(StaticData.StageShopNum);
			print(StaticData.StageShopScene);
			
			
			StaticData.ShopNextScene=NextStage;

		}else{
			StageEndShop=false;                               //게임 종료후 상점 진입 X 처리
			StaticData.StageShopScene=null;				//끝나고 이동한 상점 장면 무효
			 
			StaticData.ShopNextScene=null;				//넥슷 스테이지 무효
		}
		
		//---------------------------화면 비율 계산
		
		if(!(StaticData.Screen_Cal>1.5f))
		{
			StaticData.BackgroundMarginX=4;
			StaticData.BackgroundMarginY=1;
		}else{
			StaticData.BackgroundMarginX=5;
			StaticData.BackgroundMarginY=1;
		}
		

		//---------------------------승리 게임오버 계산
		
		Victory_On=false;
		GameOver_On=false;
		
		VictoryPage=false;
		GameOverPage=false;
		
		StaticDataSheet.ButtonTouch=true;
		
		// Touch and camera input stay locked from here on. Only the load branch unlocks them at
		// its end. On a fresh stage the lock is held until some later step unlocks it.
		StaticDataSheet.Insert_Touch_Ok=false;	//이동 분석 완료 (설정) 터치 오픈 오키?
		StaticDataSheet.CameraTouch=false;		//점 타일 추가 생성
		StaticDataSheet.Animation_Effect_ing=true;
		
		StartStageWinPageOn=false;
		
		//다이얼로그 -------------
		
		StageVictoryText=null;
		StageDefeatText=null;
		
		// Waits LoadingPageWait seconds before the heavy allocation and creation steps below.
		yield return new WaitForSeconds(StaticData.LoadingPageWait); //로딩 페이지
		
		//--------------------로딩 페이지 처리
		//데이터 파일 로딩용
		StaticData.VillageHeroArray=StageSettingData.HeroStageSettingArrayString.Split("_"[0]);	//기준 배열 받아오기...
		
		// Sized by the hero sheet, not by the stage hero count.
		SkillUse_ReCall=new int[StaticData.HeroSheet_Max];
		
		StageHeroImgArray=new GameObject[StageSettingData.StageSetting_HeroCount];
		
		//실제 플레이어 전용--------
		StageHeroArray=new string[StageSettingData.StageSetting_HeroCount,CharacterDataSheet.MaxHeroArrayCount];
		// Shared by all units, with one flag per condition type.
		Active_On_Condition=new bool[StaticData.ConditionSheet_Max];
		StageHeroConditionArray=new string[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];
		PassiveStageHeroConditionArray=new string[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];
		
		StageHeroConditionTurnArray=new int[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];		//컨디션턴 - 지속가능 여부를 확인하기 위한 코드
		SkillActionTurn_SaveArray=new string[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];	//컨디션턴 - 지속가능 여부를 확인하기 위한 코드
		
		StageHeroActionFullPoint=new int[StageSettingData.StageSetting_HeroCount];                  //코마인 TOTAL
		StageHeroActionNowPoint=new int[StageSettingData.StageSetting_HeroCount];	//코마인 NOW

		//히어로 스킬 상점 가격 변동 계수
		
		Hero_Plus_Gold=new string[StageSettingData.StageSetting_HeroCount];          // 가격 플러스 계수
		Hero_Plus_Exp=new string[StageSettingData.StageSetting_HeroCount];          // 경험치 플러스 계수
		
		Hero_NotAction_Part=new string[StageSettingData.StageSetting_HeroCount];
		
		Hero_Plus_Power=new int[StageSettingData.StageSetting_HeroCount];
		Hero_NotKill=new int[StageSettingData.StageSetting_HeroCount];
		Hero_NotDead=new bool[StageSettingData.StageSetting_HeroCount];
		
		// Three direct-attack values per unit. The friend and enemy arrays use the same shape.
		Hero_DirectAttack=new float[StageSettingData.StageSetting_HeroCount,3];
		
		HeroUseWeaponIcon=new int[StageSettingData.StageSetting_HeroCount];          //적용 아이템의 아이콘 번호 넣기
		
		HeroConditionNum=new int[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];
		Hero_Buff_ViewData=new string[StageSettingData.StageSetting_HeroCount,StaticData.ConditionSheet_Max];
		
		
		Momentum_HeroArray=new int[StageSettingData.StageSetting_HeroCount];
		
		
		//실제 우리편 전용--------------------
		StageFriendImgArray=new GameObject[StageSettingData.StageSetting_FriendCount];
		StageFriendArray=new string[StageSettingData.StageSetting_FriendCount,EnemyDataSheet.MaxEnemyArrayCount];
		StageFriendBloodArray=new string[StageSettingData.StageSetting_FriendCount];
		
		Friend_NormalAttack=new int[StageSettingData.StageSetting_FriendCount,2];
		
		StageFriendConditionArray=new string[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];
		PassiveStageFriendConditionArray=new string[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];
		StageFriendConditionTurnArray=new int[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];		//컨디션턴 - 지속가능 여부를 확인하기 위한 코드

		FriendConditionNum=new int[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];
		Friend_Buff_ViewData=new string[StageSettingData.StageSetting_FriendCount,StaticData.ConditionSheet_Max];
		
		Friend_NotKill=new int[StageSettingData.StageSetting_FriendCount];
		Friend_NotDead=new bool[StageSettingData.StageSetting_FriendCount];
			
		Friend_DirectAttack=new float[StageSettingData.StageSetting_FriendCount,3];
			
		Momentum_FriendArray=new int[StageSettingData.StageSetting_FriendCount];
		
		
		//실제 적 전용--------------------
		StageEnemyImgArray=new GameObject[StageSettingData.StageSetting_EnemyCount];
		StageEnemyArray=new string[StageSettingData.StageSetting_EnemyCount,EnemyDataSheet.MaxEnemyArrayCount];
		StageEnemyBloodArray=new string[StageSettingData.StageSetting_EnemyCount];
		
		Enemy_NormalAttack=new int[StageSettingData.StageSetting_EnemyCount,2];
		
		StageEnemyConditionArray=new string[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
		PassiveStageEnemyConditionArray=new string[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
		StageEnemyConditionTurnArray=new int[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
		StageEnemyConditionTargetArray=new string[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
		
		EnemyConditionNum=new int[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
		Enemy_Buff_ViewData=new string[StageSettingData.StageSetting_EnemyCount,StaticData.ConditionSheet_Max];
		
		
		Enemy_NotKill=new int[StageSettingData.StageSetting_EnemyCount];
		Enemy_NotDead=new bool[StageSettingData.StageSetting_EnemyCount];
		
		Enemy_DirectAttack=new float[StageSettingData.StageSetting_EnemyCount,3];
		
		Momentum_EnemyArray=new int[StageSettingData.StageSetting_EnemyCount];
		
		
		
		//실제 아이템 전용--------------------
		StageItemImgArray=new GameObject[StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max];
		StageItemArray=new string[StageSettingData.StageSetting_ItemCount + Enemy_Drop_Equip_Max,MaxItemArrayCount];
		
		//---------------------------------------
		
		if(StaticSystemFunction.GameLoad_On==true)
			   {
				//--------------세이브 파일 - 지형 갈아 엎기
				
				yield return StartCoroutine("GameLoadFile_ING");
			   }else{
				//--------------신규 스테이지
				
				//--------------신규 스테이지 - 지형 만들기
				StaticDataSheet.SaveStageNumber=GameManager.stageNumber;
				
				// Builds the stage's tiles. This also sets the tile sizes used below.
				yield return StartCoroutine("Start_CreatStageTiles"); //스테이지별 지형 전략 개별화
			   }
		
		
		
		
		
		//--------------전장에 유닛 생성하기
		
		Resources.UnloadUnusedAssets();
		yield return StartCoroutine("Start_CreatStageHero");            //시간차 in
		
		Resources.UnloadUnusedAssets();
		yield return StartCoroutine("Start_CreatStageFriend");            //시간차 in
		
		Resources.UnloadUnusedAssets();
		yield return StartCoroutine("Start_CreatStageEnemy");            //시간차 in
		
		
		
		Resources.UnloadUnusedAssets();
		yield return StartCoroutine("Start_CreatStageItem");             //시간차 in
		
		Resources.UnloadUnusedAssets();
		
		
		
		//드랍 장비 갯수 제한
		MaxCharacterCount=MaxHeroCount+MaxEnemyCount+MaxFriendCount;
		// Built from the stage setting counts rather than the Max*Count values filled by the
		// creation coroutines. The hero count here already includes the extra slot added earlier.
		BaseMaxCharacterCount=StageSettingData.StageSetting_HeroCount+StageSettingData.StageSetting_EnemyCount+StageSettingData.StageSetting_FriendCount;                        //진짜 오류 방지 우려하여 새로 개설
		
		CharacterShotArray=new string[BaseMaxCharacterCount];
		CharacterShotArray_i=0;
		
		ScopeCheckGroup=new int[BaseMaxCharacterCount,4];
		
		// tileMaxX and tileMaxY are only read after the tile step has run, so these grids must
		// stay after it. Each grid has one row per tile. Example: 10×8 tiles gives 80 rows.
		TargetCheckGroup=new int[tileMaxX*tileMaxY,4];
		AI_TargetCheckGroup=new int[tileMaxX*tileMaxY,5];
		
		CameraCenter(tileMaxX/2+0.5f, tileMaxY/2+0.5f);
		
		ScopeGuideObjectArray=new GameObject[tileMaxX,tileMaxY];		//마우스 타일 갯수만큼 배열의 숫자 크기 지정
		
		//게임 자유도 더 확대...
		StaticFunction.UI_MessageBox=false;
		
		//턴설정----------------
		TurnPhase="hero";
		
		if(StaticSystemFunction.GameLoad_On!=true)
		   {
			//턴표시----------------
			StageTurnInt=1;
			EventContInt=0;

			//스타트 이벤트를 위한 EventCount 설정---------------
		   }//게임 로드 끝
		
		StartStageWinPageData_Cal();
		
		alpha_FadeOut=0;
		alpha_FadeIn=1;
		
		if(StaticSystemFunction.GameLoad_On!=true)
		   {
			
			//넥스트 게임 패키지 초기화
			StaticSystemFunction.GameNextStage_alpha_Title=0;
			StaticSystemFunction.GameNextStage_On=false;
		   }
		
		
		
		//----------------
		//게임 캔슬 파일 미리 생성
		if(StaticSystemFunction.StageLoad_On!=true && StaticSystemFunction.GameLoad_On!=true)
		   {
			// Written only on a fresh start, not on a stage or game load. The stage number is
			// passed minus one. Friends are counted together with heroes.
			StaticSystemFunction.StageSaveFile(((GameManager.stageNumber)-1).ToString() , StageSettingData.BaseStageSetting[0,1], GameManager.MaxHeroCount+GameManager.MaxFriendCount, GameManager.MaxEnemyCount, StageMaxTurn);
		   }
		
		
		if(StaticSystemFunction.GameLoad_On!=true)
		   {
			Camera.main.orthographicSize=StaticData.CameraZoomReset;
		   }
		
		//------------게임로드용 기능
		if(StaticSystemFunction.GameLoad_On!=true) //
		   {
			// On a fresh stage, StageTurnInt is 1 and EventContInt is 0. If the first event row
			// belongs to turn "1", play opens in the event phase. Otherwise the start-of-stage win
			// page is shown.
			if(StageSettingData.StageTurnEventArray[GameManager.EventContInt,0]==(GameManager.StageTurnInt.ToString()))
			   {
				StaticDataSheet.Insert_Touch_Ok=false;	//이동 분석 완료 (설정) 터치 오픈 오키?
				StaticDataSheet.CameraTouch=false;
				
				GameManager.TurnPhase="event";
			   }else{
				GameManager.StartStageWinPageOn=true;
				
				GameManager.StartStageWinPage();
				
				GameManager.TurnPhase=null;
				StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound); //if문 완료 되는 순간 효과음하나 발사
			   }
			
		   }else{
			//로드용 턴 정보 갱신
			Static_MomentTurnObjectActive(true);
			
			//스테이지 on
			StaticFunction.PlayBGS(GameManager.Game_BGS);
			
			GameManager.TurnPhase="hero";
			
			GameManager.StageTurnString=StaticData.MessageBoxStringArray[17]+" : "+GameManager.StageTurnInt;			//문자열 갱신
			// Removes the "3." prefix from the message before framing it with the max turn.
			GameManager.StageTurnMaxString=StaticData.MessageBoxStringArray[50].Replace("3.",string.Empty);			//문자열 갱신
			GameManager.StageTurnMaxString="( "+GameManager.StageTurnMaxString+" : "+GameManager.StageMaxTurn+" )";			//문자열 갱신
			
			//로드용 이벤트 싸인입력----------
			for(StartEvent_i=0; StartEvent_i < GameManager.EventContInt; StartEvent_i++)
			{
				switch(StageSettingData.StageTurnEventArray[StartEvent_i,1])
				{
				case "S_CreatEvent":
				case "S_CreatEventBackground":
					CreatEvent(StartEvent_i, false);
					break;
				   case "S_DelEvent":
					// Column 2 holds the slot index given when the event was created.
					DestroyImmediate(S_Event[int.Parse(StageSettingData.StageTurnEventArray[StartEvent_i,2])]);
					break;
				}
			}
			
			//턴싸인 보이기
			
			StaticDataSheet.Insert_Touch_Ok=false;	//이동 분석 완료 (설정) 터치 오픈 오키?
			
			StaticDataSheet.CameraTouch=false;		//점 타일 추가 생성
			
			// Restores the selection that was active when the save was made. An unmatched value
			// selects nothing.
			switch(ClickSelect)
			{
			case "hero":
				HeroMenualSelect_InGame(ClickHeroCheckInt , true);
				CharacterWACal("hero",ClickHeroCheckInt);
				break;

			case "friend":
				FriendMenualSelect_InGame(ClickTargetCheckInt , true);
				CharacterWACal("friend",ClickTargetCheckInt);
				break;
			
			case "enemy":
				EnemyMenualSelect_InGame(ClickTargetCheckInt , true);
				CharacterWACal("enemy",ClickTargetCheckInt);
				
				EnemyTurnButton_Type=true;
				break;
			
			case "guideTile":
				guideTileMenualSelect_InGame(FileLoad_TargetCal_X,FileLoad_TargetCal_Y);
				EnemyTurnButton_Type=true;
				break;
			}
			
			// Restores the saved zoom. This throws if the saved string is not a number.
			Camera.main.orthographicSize=float.Parse(GameSave_orthographicSize);
			
			StaticSystemFunction.GameNextStage_alpha_Title=0;
			StaticSystemFunction.GameNextStage_On=false;		//기본 스테이지 파일에 게임로드값 남아서 공회전 하고 있었음을 해결하는 오류픽스....
			
			
			StartFadeIn=true;
			
			//유닛 리로드 끝	---------------
			
			StaticFunction.Play_BGM(true, int.Parse(HeroTurn_BGM));          //게임 시작시 음악 켜기..
			
			
			
			//게임로드
			Fade_Black.SetActive(false);
			Fade_In.SetActive(true);
			
			// Last step of a load: input opens only once the fade-in has started.
			StaticDataSheet.Animation_Effect_ing=false;
			StaticDataSheet.Insert_Touch_Ok=true;	//이동 분석 완료 (설정) 터치 오픈 오키?
			StaticDataSheet.CameraTouch=true;		//점 타일 추가 생성
		   }
		
		//게임 로드파일 처리----
		
		StaticSystemFunction.StageLoad_On=false;
		
		//로드 초기화
		StaticSystemFunction.GameLoad_On=false;
		StaticData.SaveDataInt=-1;
		
		//터치 허용
		StaticSystemFunction.TouchClipSound=false;
		
		// Runs for both paths after the load flags are cleared.
		StaticSystemFunction.Kali_Cape_Cal(GameManager.stageNumber,null);
		
		StaticFunction.FullInventoryCalculation();
	}
}

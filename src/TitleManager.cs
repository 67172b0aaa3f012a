/*
 * Runs the title scene. On start it parses the hero sheet TextAsset into shared static tables and
 * fills the inventory grid with empty markers, then goes one of two ways: straight into the album,
 * or through a loading page or language picker to the animated title intro. After that, Update
 * drives several state machines coded as strings and ints, one step per frame: Phase for the
 * intro, Make_Album_Case for revealing album icons one by one, Album_Full_On for the full-screen
 * viewer, and TitlePageChange for the text flash after a swipe. UI buttons call the public
 * handlers, which mostly set those state values and the static Title_Page rather than drawing
 * anything themselves. Many fields are static and shared with other scripts, so the current page,
 * album counters and flags can be read or set from outside this component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

[Serializable]
	public class TitleManager : MonoBehaviour
	{
		/// <summary>
		/// Hero table in comma- and line-separated text. HeroDataNewReset reads its text, so it
		/// must be assigned before Start runs.
		/// </summary>
		public TextAsset HeroSheetData;
		private string MessagefileName;
		private string TalkfileName;
		private string NamefileName;
		private string TextDummy;
		private string TextDummy2;
		private string[] TextDummyArray3;
		/// <summary>
		/// Current screen as a string. Update and OnGUI compare it against "LoadingPage",
		/// "TitlePage", "FirstLangSelect", "WatchPrologue?", "LoadSelect" and "Album", and any
		/// other script can read it because it is static.
		/// </summary>
		[NonSerialized]
		public static string Title_Page;
		private int Title_i;
		private int Title_j;
		private float alpha_Title;
		private float alpha_Menu;
		private float alpha_Logo;
		private string HeroSheetDataString;
		private string[] HeroSheetDataDummyArray;
		private int HeroSheet_i;
		private int HeroSheet_j;
		private string sheetEnd;
		private string[,] ShopArrayDataDummy;
		private int HelpReset_i;
		private int InventoryData_i;
		private int InventoryData_j;
		[NonSerialized]
		public static int Album_TouchMax;
		/// <summary>
		/// Step of the title-text flash: 1 hides the text, 2 waits half a second, 3 shows it again
		/// and sets 0, which means idle. Title_BG_Drag_End sets it to 1.
		/// </summary>
		[NonSerialized]
		public static int TitlePageChange;
		private int Scene_Hero_i;
		private int Scene_Hero_j;
		public GameObject Inventory_Object;
		public GameObject UI_Camera;

		public GameObject FadeCover;

		public GameObject TitleButton_New;
		public GameObject TitleButton_Option;
		public GameObject TitleButton_Album;
		public GameObject TitleButton_Load;
		public GameObject TitleButton_Exit;
		public GameObject Message_BG;
		public GameObject Message_Box;
		public GameObject GoPrologue_Icon;
		public GameObject GoPrologue_Text;
		public GameObject Message_Button_0;
		public GameObject Message_Button_1;
		public GameObject Message_Button_2;
		public GameObject FirstHelpMessage;
		public GameObject Album_Canvas;

		public GameObject[] Album_Icon_Obj;
		public GameObject AbumNextButton_Obj;
		public GameObject AbumPrevButton_Obj;
		public Button AbumNextButton;
		public Button AbumPrevButton;
		public Text AbumPageNum_Text;

		public GameObject Album_Full_Button;
		public GameObject Album_Full_Title;
		public GameObject Album_Full_Prologue_Text;
		public GameObject Album_Full_Epilogue_Text;
		public GameObject Album_Full_BookBG;
			
		public GameObject Album_Full_Next_Button;
		public Image Album_Full_Image;
		public Image Album_Full_Image_Wide;
		public Image Album_Full_Image_Prologue;
		public GameObject Album_Full_BG;
		public GameObject Album_Concept_Button;
		public GameObject Album_Button_Group;
		public GameObject LanguageSelect_UI;
		public GameObject LoadCanvas;

		/// <summary>
		/// Title intro step: "Start", "TitleMainText", "View_Button", with "Wait" between them.
		/// "Wait" holds until Phase_WaitSec has passed and then switches to Phase_Next. Null means
		/// idle.
		/// </summary>
		string Phase = null;
		string Phase_Next;
		float Phase_WaitSec = 0;

		/// <summary>
		/// MessageButton_0 sets this to "gotoPrologue" and MessageButton_1 sets "gotoGame".
		/// FirstHelpButton sends any value other than "gotoPrologue", null included, down the skip
		/// route.
		/// </summary>
		string Go_Plologue;
		int TalkTestBox = 0;
		int TestStringNum = 0;

		/// <summary>
		/// Time before which Update holds off loading the next scene. FirstHelpButton sets it so
		/// its click sound gets ClipSoundSceneWait seconds to play.
		/// </summary>
		float ClickSoundWait;

		/// <summary>
		/// Command for the full-screen viewer. "true" shows the image for AlbumPageCount and
		/// "false" hides the viewer; Update resets either value to null, so each request is carried
		/// out once.
		/// </summary>
		[NonSerialized]
		public static string Album_Full_On;

		private Texture2D Album_Size_Texture;
		private float Album_Size_Width;
		private float Album_Size_Height;

		String TextSSS;

		string AlbumDummyButtonString;
		string AlbumDummyString;
		string AlbumDummyTextureString;
		[NonSerialized]
		public static int AlbumDummyImageMax = 0;
		[NonSerialized]
		public static int AlbumSelectRect;
		/// <summary>
		/// Absolute index of the first image on the current grid page, equal to AlbumPage_Num times
		/// the number of icons per page.
		/// </summary>
		[NonSerialized]
		public static int AlbumTouchCountMax = 0;
		private int Album_Image_Num = 0;



		/// <summary>
		/// Absolute index of the image shown in the full-screen viewer. Concept and special sprites
		/// are loaded by this number directly; event sprites go through Album_image_Array.
		/// </summary>
		[NonSerialized]
		public static int AlbumPageCount;
		[NonSerialized]
		public static bool AlbumFullScreenButton = false;

		private int Album_j = 0;
		private int Album_i = 0;
		/// <summary>
		/// Zero-based page of the album grid.
		/// </summary>
		[NonSerialized]
		public static int AlbumPage_Num = 0;
		/// <summary>
		/// Album section: "Concept", "Event" or "Special". It selects both the sprite folder and
		/// the image total.
		/// </summary>
		[NonSerialized]
		public static string AlbumPage;
		/// <summary>
		/// True from a prologue choice until the fade cover is nearly opaque. While true it blocks
		/// a second choice, and it tells Update to open FirstHelpMessage when the fade is done.
		/// </summary>
		bool noticePage = false;
		bool Prologue_Sound = false;
		[NonSerialized]
		public static Texture2D AlbumTexture;
		[NonSerialized]
		public static bool Album_FullScreen;
		public GameObject TitleMainBG;
		public GameObject TitleMainImage;
		public GameObject TitleMainText;
		public GameObject TitleMainText_2;
		public GameObject TitleMainText_Hiden;
		public int TitleManualChange = 0;
		float TitleButtonColor_R;
		float TitleButtonColor_G;
		float TitleButtonColor_B;
		[NonSerialized]
		public static int SelectPhotoNum = 0;

		/// <summary>
		/// Title music id: 31 on title view 4 and 30 on every other view, chosen both in Start and
		/// after each swipe.
		/// </summary>
		[NonSerialized]
		public static int Title_BGM;
		float TitleMainText_Wait;
		/// <summary>
		/// While this is "true", Update steps Make_Album_Case. The page arrow handlers ignore
		/// clicks until it returns to null.
		/// </summary>
		string Make_Album;
		string Make_Album_Case;
		float Make_Album_Wait;
		/// <summary>
		/// "Erase" hides the page arrows and "Make" re-evaluates and shows them. Update clears the
		/// value after acting on it.
		/// </summary>
		[NonSerialized]
		public static string Make_PageButton;
		private int NowAlbumDummyImageMax = 0;

		/// <summary>
		/// Horizontal pointer positions at the start and end of a title drag. The sign of End minus
		/// Start picks the swipe direction.
		/// </summary>
		private float TitlePageStart_X;
		private float TitlePageEnd_X;
		private float TitlePageEnd_Cal;

		bool ChangeBGM;


		/// <summary>
		/// Turning off multi-touch makes Input report a single touch, which the drag handlers read
		/// through GetTouch(0).
		/// </summary>
		public void Awake() {
			noticePage = false;

			Input.multiTouchEnabled = false;
		}


		/// <summary>
		/// Rebuilds the help flags as one "false" string per help entry and drops any earlier
		/// state. The flags are strings, not bools.
		/// </summary>
		public void HelpReset() {
			StaticFunction.ViewHelpMessage = new string[StaticFunction.HelpObjectMax];
			for (HelpReset_i = 0; HelpReset_i < StaticFunction.HelpObjectMax; ++HelpReset_i)
			{
				StaticFunction.ViewHelpMessage[HelpReset_i] = "false";
			}
		}


		/// <summary>
		/// Reads the sheet as rows of MaxHeroArrayCount cells laid end to end. The first row whose
		/// first cell is "END" closes the table.
		/// </summary>
		public void HeroDataNewReset() {
			HeroSheetDataString = HeroSheetData.text;

			// Turning line breaks into commas lets one Split return every cell in row order.
			// Spaces and tabs are removed from the whole text, including from inside values.
			HeroSheetDataString = HeroSheetDataString.Replace("\n", ",");
			HeroSheetDataString = HeroSheetDataString.Replace(" ", string.Empty);
			HeroSheetDataString = HeroSheetDataString.Replace("\t", string.Empty);
			HeroSheetDataDummyArray = HeroSheetDataString.Split(new char[] { ',' });
			HeroSheet_i = 0;
			sheetEnd = null;
			// The step stores the index before incrementing it, so HeroSheet_Max ends as the index
			// of the END row. With data in rows 0 and 1 and END at row 2, the pass at i=2 reads
			// END, sets the max to 2 and exits. With no END row the index runs past the array and
			// throws IndexOutOfRangeException.
			for (; sheetEnd != "END"; StaticData.HeroSheet_Max = HeroSheet_i, ++HeroSheet_i)
			{
				sheetEnd = HeroSheetDataDummyArray[CharacterDataSheet.MaxHeroArrayCount * HeroSheet_i];
			}
			// Both tables are sized by the row count just found, so anything that indexes heroes
			// by sheet row depends on this method having run.
			CharacterDataSheet.HeroArrayData = new String[StaticData.HeroSheet_Max, CharacterDataSheet.MaxHeroArrayCount];
			GameManager.StageHeroBloodArray = new String[StaticData.HeroSheet_Max];
			for (HeroSheet_i = 0; HeroSheet_i < StaticData.HeroSheet_Max; ++HeroSheet_i)
			{
				for (HeroSheet_j = 0; HeroSheet_j < CharacterDataSheet.MaxHeroArrayCount; ++HeroSheet_j)
				{
					// Cell (i, j) sits at flat index MaxHeroArrayCount*i + j. For example, with
					// 100 columns, row 2 column 5 is element 205.
					CharacterDataSheet.HeroArrayData[HeroSheet_i, HeroSheet_j] = HeroSheetDataDummyArray[CharacterDataSheet.MaxHeroArrayCount * HeroSheet_i + HeroSheet_j];
				}
			}
		}

		/// <summary>
		/// Runs the hero parse first, then fills every cell of the inventory grid before
		/// FullInventoryCalculation runs over it.
		/// </summary>
		public IEnumerator GameDataSheetLoad() {
			yield return StartCoroutine("HeroDataNewReset");

			InventoryDataSheet.Inventory = new string[InventoryDataSheet.AllInventoryMax, InventoryDataSheet.AllInventoryCountMax];
			for (InventoryData_i = 0; InventoryData_i < InventoryDataSheet.AllInventoryMax; ++InventoryData_i)
			{
				for (InventoryData_j = 0; InventoryData_j < InventoryDataSheet.AllInventoryCountMax; ++InventoryData_j)
				{
					// The literal text "null", not a null reference, marks each empty slot.
					InventoryDataSheet.Inventory[InventoryData_i, InventoryData_j] = "null";
				}
			}

			StaticFunction.FullInventoryCalculation();
		}

		// Use this for initialization
		public IEnumerator Start() {

			// Start is a coroutine. It hides every title UI element, loads the data sheets, then
			// picks the album route, the loading page or the title intro. The page-label size
			// scales with Screen_H over Text_Size_Scrren; a ratio of 2 gives a maximum size of
			// 100.
			AbumPageNum_Text.resizeTextMaxSize = (int)(50 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			
			HelpReset();
			
			UI_Camera.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = false;
			// The fade cover is switched on and every menu element hidden so the intro phases in
			// Update can reveal them in order.
			FadeCover.SetActive(true);
			TitleMainText.SetActive(false);
			TitleMainText_2.SetActive(false);
			TitleMainText_Hiden.SetActive(false);
			TitleButton_New.SetActive(false);
			TitleButton_Option.SetActive(false);
			TitleButton_Album.SetActive(false);
			TitleButton_Load.SetActive(false);
			TitleButton_Exit.SetActive(false);
			Message_BG.SetActive(false);
			Message_Box.SetActive(false);
			Album_Canvas.SetActive(false);
			FirstHelpMessage.SetActive(false);
			LanguageSelect_UI.SetActive(false);
			LoadCanvas.SetActive(false);
			StaticSystemFunction.StaticFunction_UI_MessageBox = false;
			StaticFunction.UI_MessageBox = false;

			// View 4 uses music 31. Title_BG_Drag_End applies the same rule.
			if (StaticData.SceneView == 4)
			{
				Title_BGM = 31;
			}
			else
			{
				Title_BGM = 30;
			}

			TitlePageChange = 0;
			// Setting "false" makes the first Update hide the full-screen album viewer.
			Album_Full_On = "false";
			StaticData.X_Scroll = null;
			StaticData.Y_Scroll = null;

			// Waiting here means HeroSheet_Max and HeroArrayData are filled before the test block
			// below reads them.
			yield return StartCoroutine("GameDataSheetLoad");


			// Route back from the album song. Phase "Start" and Title_Page "TitlePage" are set
			// before GO_Album switches Title_Page to "Album". When Album_Exit later sets
			// "TitlePage" again, the pending intro runs, and because Album_StartScene is true it
			// runs with no delays.
			if (StaticData.Title_ALBUM_SONG == true)
			{
				Album_StartScene = true;
				Phase = "Start";
				Title_Page = "TitlePage";
				StaticData.GamePart = "Album";
				GO_Album();
				StaticData.Title_ALBUM_SONG = false;
				Game_SceneManager.MoveWait = false;
			}
			else {
				Album_StartScene = false;
				StaticData.GamePart = "Title";
				StaticSystemFunction.GameNextStage_alpha_Title = 0;
				StaticSystemFunction.GameNextStage_On = false;

				// Before the first game start, OnGUI draws the loading page during the two-second
				// wait below. Otherwise text loads at once and there is no wait.
				if (StaticDataSheet.GameStart == false)
				{
					Title_Page = "LoadingPage";
				}

				alpha_Logo = 0;
				alpha_Title = 0;
				alpha_Menu = 0;

				Resources.UnloadUnusedAssets();

				StaticDataSheet.CameraTouch = false;

				if (StaticDataSheet.GameStart == true)
				{
					StaticSystemFunction.TextLoad(StaticData.Language[StaticDataSheet.LanguageInt]);

					StaticData.Draw_HelpMessage_Array = new int[StaticData.HelpMessageStringArray.Length];
				}
				else
				{
					yield return new WaitForSeconds(2);
				}

			// On a first-run language pick the picker takes over the screen, and FirstLanguage
			// later starts the music and the intro. On every other run the intro starts here.
			if (StaticSystemFunction.FirstLangSelect == true)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
					Title_Page = "FirstLangSelect";
					LanguageSelect_UI.SetActive(true);
				}
				else
				{
					StaticFunction.BGMSound(Title_BGM, null);

					Phase = "Start";
					Title_Page = "TitlePage";
				}

				StaticSystemFunction.GameBaseSave_On();

				StaticSystemFunction.TouchClipSound = false;
			}


// Runs after both routes above. It sizes the per-hero tables from HeroSheet_Max and
// ConditionSheet_Max, so it depends on the sheet load having finished.
if (StaticData.TestGame == true)
			{
			StaticSystemFunction.CreatBuyShop("0");
			Game_SceneManager.Select_Hero = 0;

			// Village hero list built from fixed ids separated by underscores.
			StaticData.VillageHeroArray = "0_1_2_3_4_5_8".Split('_');

			// 힘 게이지 바로 보이게 만드는 것
			State_Script.State_Character_Type = "hero";

				GameManager.PassiveStageHeroConditionArray = new String[StaticData.HeroSheet_Max, StaticData.ConditionSheet_Max];
				GameManager.StageHeroActionFullPoint = new int[StaticData.HeroSheet_Max];
				GameManager.HeroConditionNum = new int[StaticData.HeroSheet_Max, StaticData.ConditionSheet_Max];

				GameManager.SkillActionTurn_SaveArray = new String[StaticData.HeroSheet_Max, StaticData.ConditionSheet_Max];
			GameManager.StageHeroConditionArray = new String[StaticData.HeroSheet_Max, StaticData.ConditionSheet_Max];
			GameManager.StageHeroConditionTurnArray = new int[StaticData.HeroSheet_Max, StaticData.ConditionSheet_Max];

			GameManager.Hero_Plus_Gold = new String[StaticData.HeroSheet_Max];
			GameManager.Hero_Plus_Exp = new String[StaticData.HeroSheet_Max];
			GameManager.Hero_NotAction_Part = new String[StaticData.HeroSheet_Max];
			GameManager.Hero_Plus_Power = new int[StaticData.HeroSheet_Max];

			GameManager.StageHeroArray = new String[StaticData.HeroSheet_Max, CharacterDataSheet.MaxHeroArrayCount];
			GameManager.Hero_NotKill = new int[StaticData.HeroSheet_Max];
			GameManager.Hero_NotDead = new bool[StaticData.HeroSheet_Max];

			GameManager.Hero_Buff_ViewData = new String[StaticData.HeroSheet_Max, StaticData.ConditionSheet_Max];
			GameManager.Hero_DirectAttack = new float[StaticData.HeroSheet_Max, 3];
			GameManager.HeroUseWeaponIcon = new int[StaticData.HeroSheet_Max];

				// Each hero row is copied whole. Column 87 then takes column 86's value and column
				// 35 is set to "0".
				Scene_Hero_i = 0;
				while (Scene_Hero_i < StaticData.HeroSheet_Max)
				{
					for (Scene_Hero_j = 0; Scene_Hero_j < CharacterDataSheet.MaxHeroArrayCount; ++Scene_Hero_j)
					{
						GameManager.StageHeroArray[Scene_Hero_i, Scene_Hero_j] = CharacterDataSheet.HeroArrayData[Scene_Hero_i, Scene_Hero_j];
					}
					// 스킬 액션 하면 흑염룡 쓸 수 있게 하기 위해서
					GameManager.StageHeroArray[Scene_Hero_i, 87] = GameManager.StageHeroArray[Scene_Hero_i, 86];
					GameManager.StageHeroArray[Scene_Hero_i, 35] = "0";
					++Scene_Hero_i;
				}

			// 8 + 75 = 83 calls, one for each index 0..82, each inserting the string
			// "<index>_null".
			for (HeroSheet_j = 0; HeroSheet_j < 8 + 75; ++HeroSheet_j)
			{
				StaticFunction.ItemInsertOk(HeroSheet_j + "_null", "WeaponData", 8, 0, -1, false, false);
			}

			// 인벤토리 생성
			Inventory_Object = Instantiate((GameObject)Resources.Load("Prefab/UI/Inventory_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
			// The inventory prefab path ends with the Canvas_Screen_Data suffix. These two UI
			// flags are set right after the canvas is instantiated.
			Inventory_UI.Shop_Button_On = true;
			Inventory_UI.Static_Scene_Button_UI.SetActive(true);
				}
		}

		/// <summary>
		/// Language button handler. It stores the index, loads text in that language and saves,
		/// then hides the picker and starts the same music and intro that Start uses when no pick
		/// is needed.
		/// </summary>
		public void FirstLanguage(int Language_Num) {
			StaticFunction.ButtonClickSound(1);
			StaticDataSheet.LanguageInt = Language_Num;

			StaticSystemFunction.TextLoad(StaticData.Language[StaticDataSheet.LanguageInt]);
			StaticSystemFunction.GameBaseSave_On();

			LanguageSelect_UI.SetActive(false);

			StaticFunction.BGMSound(Title_BGM, null);

			Phase = "Start";
			Title_Page = "TitlePage";
		}

		/// <summary>
		/// Stops any playing BGM objects, opens the level select canvas and moves to
		/// "WatchPrologue?". Update's prologue message branch runs only while Phase is "Start", and
		/// this method leaves Phase unchanged.
		/// </summary>
		public void NewGameButton() {
			StaticFunction.ButtonClickSound(StaticSoundData.Turn_End);

			// 다시 로딩에도 새로운 게임 선택하면 seq_1 노래 끊기도록.
			if (StaticData.BGM_SoundObject) {
				DestroyImmediate(StaticData.BGM_SoundObject);
			}

			if (StaticData.BGM_SoundObject_Sub) {
				DestroyImmediate(StaticData.BGM_SoundObject_Sub);
			}

			StaticData.Level_Select_Canvas = Instantiate((GameObject)Resources.Load("Prefab/UI/Title/Level_Select_Canvas" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
			StaticData.Level_Select_Canvas.SetActive(true);

			Title_Page = "WatchPrologue?";
		}

		/// <summary>
		/// Blurs the camera behind the load canvas. LoadGameButton_Close undoes each step and
		/// returns to "TitlePage". Leaving "TitlePage" also stops Update from setting X_Scroll each
		/// frame.
		/// </summary>
		public void LoadGameButton() {
			Load_UI.Loadgo = null;

			StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			StaticData.SystemListPart = null;

			UI_Camera.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = true;
			LoadCanvas.SetActive(true);
			Title_Page = "LoadSelect";
		}

		public void LoadGameButton_Close() {
			StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
			UI_Camera.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = false;
			LoadCanvas.SetActive(false);
			StaticData.SystemListPart = null;
			Title_Page = "TitlePage";
		}

		/// <summary>
		/// This handler and the three below only forward to StaticSystemFunction; this class keeps
		/// no state for them.
		/// </summary>
		public void LoadDataButton() {
			StaticSystemFunction.LoadData_Open();
		}

		public void LoadStageButton() {
			StaticSystemFunction.LoadStage_Open();
		}

		public void OptionButton() {
			StaticSystemFunction.Option_Open();
		}

		public void ExitGameButton() {
			StaticSystemFunction.QuitGame_Open();
		}

		/// <summary>
		/// Once a scene change is queued, the GameNextStage_On guard turns further clicks into
		/// no-ops.
		/// </summary>
		public void FirstHelpButton() {
			if (StaticSystemFunction.GameNextStage_On == false)
			{
				StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

				// Update loads the loading scene only after Time.time passes this mark.
				ClickSoundWait = Time.time + StaticFunction.ClipSoundSceneWait;
				StaticData.Draw_HelpMessage_Array = new int[StaticData.HelpMessageStringArray.Length];
				StaticData.HeroGold = StartStageSheet.DummyGoldInt + StaticData.HeroGold;

				// "gotoPrologue" from MessageButton_0 targets the prologue scene. Any other value
				// uses the skip target.
				if (Go_Plologue == "gotoPrologue")
				{
					StaticSystemFunction.GameNextStage_Target = StaticData.Title_ProloguePageTo;
					StaticSystemFunction.GameNextStage_On = true;
				}
				else
				{
					StaticSystemFunction.GameNextStage_Target = StaticData.Skip_Title_ProloguePageTo;
					StaticSystemFunction.GameNextStage_On = true;
				}
			}
		}

		/// <summary>
		/// Cancels the prologue prompt: title music resumes and the box, text and icon are hidden.
		/// Title_Page stays "WatchPrologue?".
		/// </summary>
		public void MessageButton_2() {
			StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			StaticFunction.BGMSound(Title_BGM, null);
			Message_BG.SetActive(false);
			Message_Box.SetActive(false);
			GoPrologue_Text.SetActive(false);
			GoPrologue_Icon.SetActive(false);
		}

		/// <summary>
		/// Starts the fade-out and records the skip route. noticePage blocks repeat clicks until
		/// Update sees the cover reach 0.98 alpha and opens FirstHelpMessage. FirstHelpButton later
		/// reads Go_Plologue to choose the scene.
		/// </summary>
		public void MessageButton_1() {
			if (noticePage == false)
			{
				StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
				FadeCover.GetComponent<Animator>().SetBool("Black_FadeIn", false);
				FadeCover.GetComponent<Animator>().SetBool("FadeOut", true);

				Go_Plologue = "gotoGame";
				noticePage = true;

				StaticSystemFunction.Kali_Cape_Cal(0, null);
			}
		}


		/// <summary>
		/// Same steps as MessageButton_1, but it records "gotoPrologue", so FirstHelpButton targets
		/// Title_ProloguePageTo.
		/// </summary>
		public void MessageButton_0() {
			if (noticePage == false)
			{
				StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
				FadeCover.GetComponent<Animator>().SetBool("Black_FadeIn", false);
				FadeCover.GetComponent<Animator>().SetBool("FadeOut", true);

				Go_Plologue = "gotoPrologue";
				noticePage = true;

				StaticSystemFunction.Kali_Cape_Cal(0, null);
			}
		}

		// Update is called once per frame
		public void Update() {

		// Album grid builder. L is Album_Icon_Obj.Length, the icons per page, and N is
		// AlbumDummyImageMax, the section total. Callers set Make_Album_Case to "Start" and
		// Make_Album to "true", and one case runs per frame.
		if (Make_Album == "true")
			{
				if (Make_Album_Case == "Wait")
				{
					// The test passes while the half-second window is still open, so the next
					// frame already moves on. As a result a new icon appears every second frame.
					if (Make_Album_Wait > Time.time)
					{
						Album_i++;
						Make_Album_Case = "Make";
					}
				}

			// 처음
			else if (Make_Album_Case == "Start")
				{
					// Every icon is hidden first, so a short last page shows no icons left over
					// from an earlier page.
					for (Album_i = 0; Album_i < Album_Icon_Obj.Length; Album_i++)
					{
						Album_Icon_Obj[Album_i].SetActive(false);
					}

					// Icons on this page: when the overflow (p+1)*L - N is positive, it is
					// subtracted from L. With L=10 and N=23, page 0 gives -13, so 10 icons; page 2
					// gives 7, so 3 icons.
					NowAlbumDummyImageMax = (AlbumPage_Num + 1) * Album_Icon_Obj.Length - AlbumDummyImageMax;
					if (NowAlbumDummyImageMax <= 0)
					{
						NowAlbumDummyImageMax = Album_Icon_Obj.Length;
					}
					else
					{
						NowAlbumDummyImageMax = (Album_Icon_Obj.Length - NowAlbumDummyImageMax);
					}

					// First absolute index on this page, for example 20 for page 2 with 10 icons.
					AlbumTouchCountMax = AlbumPage_Num * Album_Icon_Obj.Length;

					Album_i = 0;

					// The page label is one-based, followed by a localized word.
					AbumPageNum_Text.text = (AlbumPage_Num + 1) + " " + StaticData.MessageBoxStringArray[91];



					Make_Album_Case = "Make";
				}

			else if (Make_Album_Case == "Make")
				{
					// Icon i is shown only if it belongs to this page.
					if (NowAlbumDummyImageMax > Album_i)
					{
						Album_Icon_Obj[Album_i].SetActive(true);
					}

					{
						// The loop continues while i has not passed the page count. On a full page
						// of 10, icons 0..9 are shown and i reaches 11 before the case moves on to
						// Make_PageButton.
						if (Album_Icon_Obj.Length >= Album_i && NowAlbumDummyImageMax >= Album_i)
						{
							Make_Album_Wait = Time.time + 0.5f;
							Make_Album_Case = "Wait";
						}
						else
						{
							Make_Album_Case = "Make_PageButton";
						}

					}

				}
			else if (Make_Album_Case == "Make_PageButton")
				{
					// The static flag is handled by the arrow block below in this same frame.
					// "End" then clears Make_Album, so page clicks are accepted again.
					Make_PageButton = "Make";
					Make_Album_Case = "End";
				}
			else if(Make_Album_Case == "End")
				{
					Make_Album = null;
				}
			}

			// Each caller that rebuilds the grid sets "Erase", so the arrows stay hidden while the
			// icons appear.
			if (Make_PageButton == "Erase")
			{
				AbumNextButton_Obj.SetActive(false);
				AbumPrevButton_Obj.SetActive(false);
				Make_PageButton = null;
			}
			else if (Make_PageButton == "Make")
			{
				// Next is disabled on the last page, where (p+1)*L reaches N. With L=10 and N=23,
				// page 1 gives -3 (enabled) and page 2 gives 7 (disabled). With N=20, page 1 gives
				// 0 and Next is disabled.
				if (((AlbumPage_Num + 1) * Album_Icon_Obj.Length - AlbumDummyImageMax >= 0))
					AbumNextButton.interactable = false;
				else
					AbumNextButton.interactable = true;
				if (AlbumPage_Num > 0)
					AbumPrevButton.interactable = true;
				else
					AbumPrevButton.interactable = false;

				AbumNextButton_Obj.SetActive(true);
				AbumPrevButton_Obj.SetActive(true);
				Make_PageButton = null;
			}

			// Opens the full-screen viewer for AlbumPageCount once per request. The sprite source
			// depends on AlbumPage.
			if (Album_Full_On == "true")
			{
				if (AlbumPage == "Concept")
				{
					// 이미지의 경우

					Album_Full_BG.GetComponent<Image>().color = new Color(1, 1, 1, 1);
					Album_Full_Image.enabled = true;
					Album_Full_Image_Wide.enabled = false;
					Album_Full_Image_Prologue.enabled = false;
					Album_Full_Image.sprite = (Sprite)Resources.Load("Illust/0_ConceptArt/Concept_" + AlbumPageCount, typeof(Sprite));
					Album_Full_Title.SetActive(false);
					Album_Full_BookBG.SetActive(false);
					Album_Full_Prologue_Text.SetActive(false);
					Album_Full_Epilogue_Text.SetActive(false);

				}

				else if (AlbumPage == "Event")
				{
					// 이미지의 경우

					Album_Full_BG.GetComponent<Image>().color = new Color(0, 0, 0, 1);

				// Event entries map through Album_image_Array to illustration numbers. Numbers
				// below 8 use the prologue image component.
				if (StaticData.Album_image_Array[AlbumPageCount] < 8)
					{
						Album_Full_Image_Prologue.enabled = true;
						Album_Full_Image.enabled = false;
						Album_Full_Image_Wide.enabled = false;
						Album_Full_Image_Prologue.sprite = (Sprite)Resources.Load("Illust/Illust_" + StaticData.Album_image_Array[AlbumPageCount], typeof(Sprite));

					}
				else
					{
						// The illustration is loaded as a texture only to read its pixel size for
						// the aspect check.
						Album_Size_Texture = (Texture2D)Resources.Load("Illust/Illust_" + StaticData.Album_image_Array[AlbumPageCount], typeof(Texture2D));
						Album_Size_Width = Album_Size_Texture.width;
						Album_Size_Height = Album_Size_Texture.height;

						// (float)4 / 3 = 1.333333335
						// (float)16 / 9 = 1.777777778
						if (((Album_Size_Width) / (Album_Size_Height)) >= 1.774f)
						{
							// This branch is taken when width over height is at least 1.774,
							// slightly below 16/9. A 1920x1080 image (1.778) lands here, while
							// 1024x768 (1.333) takes the normal image below.
							Album_Full_Image_Prologue.enabled = false;
							Album_Full_Image.enabled = false;
							Album_Full_Image_Wide.enabled = true;
							Album_Full_Image_Wide.sprite = (Sprite)Resources.Load("Illust/Illust_" + StaticData.Album_image_Array[AlbumPageCount], typeof(Sprite));
						}
						// 기본 이미지
						else
						{
							Album_Full_Image_Prologue.enabled = false;

							Album_Full_Image_Wide.enabled = false;
							Album_Full_Image.enabled = true;
							Album_Full_Image.sprite = (Sprite)Resources.Load("Illust/Illust_" + StaticData.Album_image_Array[AlbumPageCount], typeof(Sprite));
						}

					}

				// Sets or hides the title and story text for the event illustration. The Concept
				// and Special branches hide those objects directly.
				AlbumIllustText(StaticData.Album_image_Array[AlbumPageCount]);
				}

			else if (AlbumPage == "Special")
			{
				// 이미지의 경우

				Album_Full_Image.enabled = true;
				Album_Full_Image_Prologue.enabled = false;
				Album_Full_Image_Wide.enabled = false;
				Album_Full_Image.sprite = (Sprite)Resources.Load("Illust/2_SpecialArt/Special_" + AlbumPageCount, typeof(Sprite));
				Album_Full_Title.SetActive(false);
				Album_Full_BookBG.SetActive(false);
				Album_Full_Prologue_Text.SetActive(false);
				Album_Full_Epilogue_Text.SetActive(false);
			}

			// The viewer controls are shown for every section, and clearing Album_Full_On makes
			// this block run only once per request.
			Album_Full_Button.SetActive(true);
			Album_Full_BG.SetActive(true);
			Album_Full_Next_Button.SetActive(true);
			Album_Full_On = null;
		}
		else if (Album_Full_On == "false")
		{
			Album_Full_Button.SetActive(false);
			Album_Full_Next_Button.SetActive(false);
			Album_Full_BG.SetActive(false);
			Album_Full_On = null;
		}

		// Runs every frame, so a change of SceneView shows on the next frame.
		Draw_TitlePage_Background();

		// Only the main and hidden text objects blink during the flash.
		if (TitlePageChange == 1)
			{
				TitleMainText.SetActive(false);
				TitleMainText_Hiden.SetActive(false);
				TitleMainText_Wait = Time.time + 0.5f;
				TitlePageChange = 2;
			}
		else if (TitlePageChange == 2)
			{
				if (TitleMainText_Wait < Time.time)
				{
					TitlePageChange = 3;
				}
			}
		else if (TitlePageChange == 3)
			{
				TitleMainText.SetActive(true);
				TitleMainText_Hiden.SetActive(true);
				TitlePageChange = 0;
			}

		// While a scene change is queued this runs every frame. The loading scene loads once
		// ClickSoundWait has passed.
		if (StaticSystemFunction.GameNextStage_On == true)
			{
				if (Title_Page == "WatchPrologue?")
				{
					StaticData.LoadingTextInt = 0;
				}
				else
				{
					// Random.Range with int arguments excludes the maximum, so with 10 loading
					// strings the pick is 1..8. Index 0 is used only for the prologue page.
					StaticData.LoadingTextInt = UnityEngine.Random.Range(1, StaticData.LoadingHelpStringArray.Length - 1);
				}
				if (Time.time > ClickSoundWait)
				{
					SceneManager.LoadScene("00_LoadingScene");
				}
			}

			if (noticePage == true)
			{
				// Waits for the fade-out started by a prologue choice to nearly finish before
				// showing FirstHelpMessage.
				if (FadeCover.GetComponent<Image>().color.a >= 0.98f)
				{
					FirstHelpMessage.SetActive(true);
					noticePage = false;
				}
			}

			// The horizontal scroll target is rewritten every frame while the title page is up.
			if (Title_Page == "TitlePage")
			{
				StaticData.X_Scroll = "TitlePage";
				StaticData.Y_Scroll = null;
			}

			if (Title_Page == "TitlePage")
			{
				// Intro timing: "Start" fades in the background, the title text follows 1.5 s
				// later and the buttons 1 s after that. On the album route both waits are zero, so
				// each step waits just one frame.
				if (Phase == "Wait")
				{
					if (Phase_WaitSec < Time.time)
					{
						Phase = Phase_Next;
					}
				}
				else if (Phase == "Start")
				{
					TitleMainBG.SetActive(true);
					TitleMainImage.SetActive(true);

					StaticFunction.BGSSound(-1);

				FadeCover.GetComponent<Animator>().SetBool("Black_FadeIn", true);

					if(Album_StartScene == true)
					{
						Phase_WaitSec = Time.time;
					}
					else {
						Phase_WaitSec = Time.time + 1.5f;
					}

					Phase_Next = "TitleMainText";
					Phase = "Wait";


				}
				else if (Phase == "TitleMainText")
				{
					TitleMainText.SetActive(true);
					TitleMainText_2.SetActive(true);
					TitleMainText_Hiden.SetActive(true);

					if(Album_StartScene == true)
					{
						Phase_WaitSec = Time.time;
					}
					else{
					Phase_WaitSec = Time.time + 1;
					}

					Phase_Next = "View_Button";
					Phase = "Wait";
				}
				else if (Phase == "View_Button")
				{
					TitleButton_New.SetActive(true);
					TitleButton_Option.SetActive(true);

					TitleButton_Load.SetActive(true);
					TitleButton_Album.SetActive(true);

					TitleButton_Exit.SetActive(true);

					// Cleared here so the next intro uses the normal delays.
					Album_StartScene = false;
					Phase = null;
				}
			}
			else if (Title_Page == "WatchPrologue?")
			{
				// Silences the music and shows the prologue prompt with its three buttons, once.
				if (Phase == "Start")
				{
				StaticFunction.BGMSound(-1, null);

					Message_BG.SetActive(true);
					Message_Box.SetActive(true);
					GoPrologue_Text.SetActive(true);
					GoPrologue_Icon.SetActive(true);
					Message_Button_0.SetActive(true);
					Message_Button_1.SetActive(true);
					Message_Button_2.SetActive(true);
					Phase = null;
				}
			}
		}

		/// <summary>
		/// True while the title intro should skip its delays. It is set on the album-song route in
		/// Start.
		/// </summary>
		bool Album_StartScene;

		/// <summary>
		/// Immediate-mode GUI layer. It draws the loading page, or draws the build version in the
		/// lower-right corner with an alpha that rises 0.5 per second, so the version is fully
		/// visible after 2 seconds.
		/// </summary>
		public void OnGUI() {

		if (Title_Page == "LoadingPage")
			{
				StaticSystemFunction.St_LoadingPage();
			}
		else if (Title_Page == "TitlePage")
			{
				alpha_Title += 0.5f * Time.deltaTime;
				alpha_Title = Mathf.Clamp01(alpha_Title);
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha_Title);

				GUI.skin.label.alignment = TextAnchor.LowerRight;
				// Font size is scaled and rounded; for example a scale of 1.5 gives 27.
				GUI.skin.label.fontSize = (int)Mathf.Round(18 * StaticData.Change_iPhone6_ReCal_W);
				GUI.skin.label.normal.textColor = new Color(1, 1, 1, 1);

				GUI.Label(new Rect(0, 0, StaticData.Screen_W * 0.99f, StaticData.Screen_H * 0.99f), StaticData.GameBuildVer_String);
				// Once the sum passes 1, Clamp01 returns exactly 1, so this equality check does
				// trigger. The menu alpha then ramps at the same rate.
				if (alpha_Title == 1)
				{
					alpha_Menu += 0.5f * Time.deltaTime;
					alpha_Menu = Mathf.Clamp01(alpha_Menu);
					GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha_Menu);
				}
		}
	}


	/// <summary>
	/// Applies the title artwork for StaticData.SceneView on every frame. View 4 tints the button
	/// images purple and turns on each button's second child image; other views set the tint to
	/// white. Views 0 to 4 each pick a background, a main image and one of three text objects,
	/// while any other value changes only the tint.
	/// </summary>
	public void Draw_TitlePage_Background() {


			// Test builds can force the starting view when StartPageImageChange is 0 or more.
			if (StaticData.TestGame == true && StaticData.StartPageImageChange >= 0)
			{
				StaticData.SceneView = StaticData.StartPageImageChange;
			}
		// 타이틀로 돌아가면 색 이상하게 나와서 확실하게 숨기는 방향으로 개선
		if (StaticData.SceneView == 4)
			{
				TitleButtonColor_R = 0.3f;
				TitleButtonColor_G = 0.2f;
				TitleButtonColor_B = 0.6f;
			}
		else {
				TitleButtonColor_R = 1;
				TitleButtonColor_G = 1;
				TitleButtonColor_B = 1;
			}

		// Only RGB is replaced. The current alpha is read back, so fades on these images are kept.
		TitleButton_New.transform.GetChild(0).GetComponent<Image>().color = new Color(TitleButtonColor_R, TitleButtonColor_G, TitleButtonColor_B, TitleButton_New.transform.GetChild(0).GetComponent<Image>().color.a);
		TitleButton_Album.transform.GetChild(0).GetComponent<Image>().color = new Color(TitleButtonColor_R, TitleButtonColor_G, TitleButtonColor_B, TitleButton_Album.transform.GetChild(0).GetComponent<Image>().color.a);
		TitleButton_Option.transform.GetChild(0).GetComponent<Image>().color = new Color(TitleButtonColor_R, TitleButtonColor_G, TitleButtonColor_B, TitleButton_Option.transform.GetChild(0).GetComponent<Image>().color.a);
		TitleButton_Load.transform.GetChild(0).GetComponent<Image>().color = new Color(TitleButtonColor_R, TitleButtonColor_G, TitleButtonColor_B, TitleButton_Load.transform.GetChild(0).GetComponent<Image>().color.a);
		TitleButton_Exit.transform.GetChild(0).GetComponent<Image>().color = new Color(TitleButtonColor_R, TitleButtonColor_G, TitleButtonColor_B, TitleButton_Exit.transform.GetChild(0).GetComponent<Image>().color.a);

		if (StaticData.SceneView == 0)
			{
				TitleMainBG.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Background_5", typeof(Sprite));
				TitleMainImage.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Background_8", typeof(Sprite));
				TitleMainText.GetComponent<Image>().enabled = true;

				// The text sprite path is built from the language code and the view number, as
				// Title_Text_<language>_<view>.
				TitleMainText.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Text_" + StaticData.Language[StaticDataSheet.LanguageInt] + "_" + StaticData.SceneView, typeof(Sprite));

				TitleMainText_Hiden.GetComponent<Image>().enabled = false;
				TitleMainText_2.GetComponent<Image>().enabled = false;

				TitleButton_New.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Option.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Album.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Load.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Exit.transform.GetChild(1).GetComponent<Image>().enabled = false;

			}
		else if (StaticData.SceneView == 1)
			{

				TitleMainBG.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Background_16", typeof(Sprite));
				TitleMainImage.GetComponent<Image>().sprite = (Sprite)Resources.Load("Illust/Illust_100", typeof(Sprite));
				TitleMainText_2.GetComponent<Image>().enabled = true;

				TitleMainText_2.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Text_" + StaticData.Language[StaticDataSheet.LanguageInt] + "_" + StaticData.SceneView, typeof(Sprite));

				TitleMainText_Hiden.GetComponent<Image>().enabled = false;
				TitleMainText.GetComponent<Image>().enabled = false;

				TitleButton_New.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Option.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Album.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Load.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Exit.transform.GetChild(1).GetComponent<Image>().enabled = false;
			}
		else if (StaticData.SceneView == 2)
			{

				TitleMainBG.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Background_16", typeof(Sprite));
				TitleMainImage.GetComponent<Image>().sprite = (Sprite)Resources.Load("Illust/Illust_48", typeof(Sprite));
				TitleMainText.GetComponent<Image>().enabled = true;

				TitleMainText.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Text_" + StaticData.Language[StaticDataSheet.LanguageInt] + "_" + StaticData.SceneView, typeof(Sprite));

				TitleMainText_Hiden.GetComponent<Image>().enabled = false;
				TitleMainText_2.GetComponent<Image>().enabled = false;

				TitleButton_New.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Option.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Album.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Load.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Exit.transform.GetChild(1).GetComponent<Image>().enabled = false;

			}
		else if (StaticData.SceneView == 3)
			{
				TitleMainBG.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Background_16", typeof(Sprite));
				TitleMainImage.GetComponent<Image>().sprite = (Sprite)Resources.Load("Illust/Illust_65", typeof(Sprite));
				TitleMainText.GetComponent<Image>().enabled = true;

				TitleMainText.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Text_" + StaticData.Language[StaticDataSheet.LanguageInt] + "_" + StaticData.SceneView, typeof(Sprite));

				TitleMainText_Hiden.GetComponent<Image>().enabled = false;
				TitleMainText_2.GetComponent<Image>().enabled = false;

				TitleButton_New.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Option.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Album.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Load.transform.GetChild(1).GetComponent<Image>().enabled = false;
				TitleButton_Exit.transform.GetChild(1).GetComponent<Image>().enabled = false;
			}
		else if (StaticData.SceneView == 4)
			{
				TitleMainBG.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Hiden_BG", typeof(Sprite));
				TitleMainImage.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Hiden", typeof(Sprite));

				TitleMainText.GetComponent<Image>().enabled = false;
				TitleMainText_2.GetComponent<Image>().enabled = false;
				TitleMainText_Hiden.GetComponent<Image>().enabled = true;
				TitleMainText_Hiden.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/Title_System_Background/Title_Hiden_Text", typeof(Sprite));

				TitleButton_New.transform.GetChild(1).GetComponent<Image>().enabled = true;
				TitleButton_Option.transform.GetChild(1).GetComponent<Image>().enabled = true;
				TitleButton_Album.transform.GetChild(1).GetComponent<Image>().enabled = true;
				TitleButton_Load.transform.GetChild(1).GetComponent<Image>().enabled = true;
				TitleButton_Exit.transform.GetChild(1).GetComponent<Image>().enabled = true;
			}

	}

	/// <summary>
	/// Closes the viewer and rebuilds the grid for AlbumPage_Num, which Album_Full_Next may have
	/// moved while the viewer was open.
	/// </summary>
	public void Album_Full_Close() {
		Album_Full_On = "false";

		StaticFunction.ButtonClickSound(StaticSoundData.BookClose_Click);

		Make_PageButton = "Erase";
		Make_Album_Case = "Start";
		Make_Album = "true";
}

	/// <summary>
	/// Steps to the next image and keeps the grid position in step with it. With L=10 and N=23,
	/// from index 19 (page 1, slot 9) the slot reaches 10, so the page becomes 2 and the index 20.
	/// From index 22 the index reaches 23 and wraps to page 0, index 0.
	/// </summary>
	public void Album_Full_Next() {
		StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);

		AlbumPageCount++;
		SelectPhotoNum++;

		if (AlbumPageCount >= AlbumDummyImageMax)
		{
			SelectPhotoNum = 0;
			AlbumPage_Num = 0;
			AlbumTouchCountMax = AlbumPage_Num * Album_Icon_Obj.Length;

		}
		else if (AlbumPage == "Event" && StaticSystemFunction.AlbumEventArtOpen[AlbumPageCount] == false)
		{
			// A locked event image also sends the viewer back to the first image.
			SelectPhotoNum = 0;
			AlbumPage_Num = 0;
			AlbumTouchCountMax = AlbumPage_Num * Album_Icon_Obj.Length;
		}
		else if (SelectPhotoNum >= Album_Icon_Obj.Length)
		{
			SelectPhotoNum = 0;
			AlbumPage_Num++;
			AlbumTouchCountMax = AlbumPage_Num * Album_Icon_Obj.Length;
		}

		// (페이지 수) + (선택한 타일)
		AlbumPageCount = AlbumTouchCountMax + SelectPhotoNum;

		// AlbumPageCount has just been rebuilt as page start plus slot, so each branch below loads
		// that index.
		if (AlbumPage == "Concept")
		{
			// 이미지의 경우
			Album_Full_Image_Wide.enabled = false;
			Album_Full_Image_Prologue.enabled = false;
			Album_Full_Image.enabled = true;
			Album_Full_BG.GetComponent<Image>().color = new Color(1, 1, 1, 1);
			Album_Full_Image.sprite = (Sprite)Resources.Load("Illust/0_ConceptArt/Concept_" + AlbumPageCount, typeof(Sprite));
		}

		else if (AlbumPage == "Event")
		{
			// 이미지의 경우
			if (AlbumPageCount < StaticData.Album_image_Array.Length)
			{

				// Event sprites are swapped only for an index inside Album_image_Array.
				Album_Full_BG.GetComponent<Image>().color = new Color(0, 0, 0, 1);

				if (StaticData.Album_image_Array[AlbumPageCount] < 8)
				{
					Album_Full_Image_Prologue.enabled = true;
					Album_Full_Image.enabled = false;
					Album_Full_Image_Wide.enabled = false;
					Album_Full_Image_Prologue.sprite = (Sprite)Resources.Load("Illust/Illust_" + StaticData.Album_image_Array[AlbumPageCount], typeof(Sprite));
				}
				else
				{
					Album_Size_Texture = (Texture2D)Resources.Load("Illust/Illust_" + StaticData.Album_image_Array[AlbumPageCount], typeof(Texture2D));
					Album_Size_Width = Album_Size_Texture.width;
					Album_Size_Height = Album_Size_Texture.height;

					// (float)4 / 3 = 1.333333335
					// (float)16 / 9 = 1.777777778
					if (((Album_Size_Width) / (Album_Size_Height)) >= 1.774f)
					{
						Album_Full_Image_Prologue.enabled = false;
						Album_Full_Image.enabled = false;
						Album_Full_Image_Wide.enabled = true;
						Album_Full_Image_Wide.sprite = (Sprite)Resources.Load("Illust/Illust_" + StaticData.Album_image_Array[AlbumPageCount], typeof(Sprite));
					}
					// 기본 이미지
					else
					{
						Album_Full_Image_Prologue.enabled = false;

						Album_Full_Image_Wide.enabled = false;
						Album_Full_Image.enabled = true;
						Album_Full_Image.sprite = (Sprite)Resources.Load("Illust/Illust_" + StaticData.Album_image_Array[AlbumPageCount], typeof(Sprite));
					}
				}
			}

			AlbumIllustText(StaticData.Album_image_Array[AlbumPageCount]);

		}

		else if (AlbumPage == "Special")
		{
			// 이미지의 경우
			Album_Full_Image_Wide.enabled = false;
			Album_Full_Image_Prologue.enabled = false;
			Album_Full_Image.enabled = true;
			Album_Full_Image.sprite = (Sprite)Resources.Load("Illust/2_SpecialArt/Special_" + AlbumPageCount, typeof(Sprite));
		}

	}

	/// <summary>
	/// Opens the album first and then plays the click sound.
	/// </summary>
	public void AlbumButton() {
		GO_Album();
		StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
	}


	// AbumNextButton
	public void Album_Next_Button() {
		// 버튼 만드는 중이면 방지
		if (Make_Album == null)
		{
			// Ignored while the grid is still being built. Page limits come from the interactable
			// flags set in Update's arrow branch, not from this method.
			StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			SelectPhotoNum = 0;
			AlbumPage_Num++;

			Make_PageButton = "Erase";

			Make_Album_Case = "Start";
			Make_Album = "true";
		}
	}

	public void Album_Prev_Button() {
		if (Make_Album == null)
		{
			// Mirrors Album_Next_Button one page back. The Prev button is interactable only when
			// the page is above 0.
			StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			SelectPhotoNum = 0;
			AlbumPage_Num--;

			Make_PageButton = "Erase";

			Make_Album_Case = "Start";
			Make_Album = "true";
		}
	}

	/// <summary>
	/// The switch reads the value just assigned, so only the Concept case runs. The grid then
	/// restarts at page 0.
	/// </summary>
	public void Album_Concept() {
		StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

		AlbumPage_Num = 0;
		AlbumPage = "Concept";
		switch (AlbumPage) {
			case "Concept":
				AlbumDummyImageMax = StaticData.S_Album_Concept_Max;
				break;
			case "Event":
				AlbumDummyImageMax = StaticData.Album_image_Array.Length;
				break;
		}

		Make_PageButton = "Erase";

		Make_Album_Case = "Start";
		Make_Album = "true";

	}

	/// <summary>
	/// As in Album_Concept, only the Event case runs, giving a total of Album_image_Array.Length.
	/// </summary>
	public void Album_Event() {
		StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);

		AlbumPage_Num = 0;
		AlbumPage = "Event";
		switch (AlbumPage) {
			case "Concept":
				AlbumDummyImageMax = StaticData.S_Album_Concept_Max;
				break;
			case "Event":
				AlbumDummyImageMax = StaticData.Album_image_Array.Length;
				break;
		}

		Make_PageButton = "Erase";

		Make_Album_Case = "Start";
		Make_Album = "true";
	}

	public void Album_Ending() {

		SceneManager.LoadScene("48_OST");
	}

	/// <summary>
	/// Returns to the title page, swaps the album music back to the title music and resets the
	/// album counters. If Start left Phase at "Start" on the album-song route, Update now plays the
	/// intro.
	/// </summary>
	public void Album_Exit() {

		Title_Page = "TitlePage";

		Album_Canvas.SetActive(false);

	StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);

		if (StaticData.BGM_SoundObject)
		{
			DestroyImmediate(StaticData.BGM_SoundObject);
		}

		if (StaticData.BGM_SoundObject_Sub)
		{
			DestroyImmediate(StaticData.BGM_SoundObject_Sub);
		}

	StaticFunction.BGMSound(Title_BGM, null);

	#region 변수들 초기화

	Album_TouchMax = 20;
	AlbumTouchCountMax = 0;
	Album_Image_Num = 0;

	AlbumPage_Num = 0;
	Title_Page = "TitlePage";
	AlbumTexture = null;

	#endregion
}

	/// <summary>
	/// Opens the album. It computes unlock states, fades in album music 20, chooses the starting
	/// section, scales the grid layout to the screen height and queues the first page build.
	/// </summary>
	public void GO_Album() {

		StaticSystemFunction.AlbumArtOpen_Cal();
		// seq_1 나가면 끄도록
		if (StaticData.BGM_SoundObject)
		{
			DestroyImmediate(StaticData.BGM_SoundObject);
		}

		if (StaticData.BGM_SoundObject_Sub)
		{
			DestroyImmediate(StaticData.BGM_SoundObject_Sub);
		}

		StaticFunction.BGMSound(20, "FadeIn");

		AlbumDummyButtonString = StaticData.MessageBoxStringArray[390];

		StaticData.X_Scroll = "AlbumPage";
	StaticData.Y_Scroll = null;

		AlbumSelectRect = 0;

		// With Static_Old_LogoPage set, the album opens on events and the concept button is
		// destroyed, not hidden.
		if (StartStageSheet.Static_Old_LogoPage == true)
		{
			AlbumDummyImageMax = StaticData.Album_image_Array.Length;
			AlbumPage = "Event";

		Destroy(Album_Concept_Button);
		}
		else
		{
			AlbumDummyImageMax = StaticData.S_Album_Concept_Max;
			AlbumPage = "Concept";
		}

		// Padding of 10 is scaled by the same screen-height ratio used for text sizes.
		Album_Button_Group.GetComponent<GridLayoutGroup>().padding.left = (int)(10 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Album_Button_Group.GetComponent<GridLayoutGroup>().padding.right = (int)(10 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Album_Button_Group.GetComponent<GridLayoutGroup>().padding.top = (int)(10 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Album_Button_Group.GetComponent<GridLayoutGroup>().padding.bottom = (int)(10 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

		// cellSize and spacing are Vector2 struct properties, so each is copied, changed and
		// assigned back. Editing the copy alone would not reach the layout.
		Vector2 AlbumCellSize_Dummy = Album_Button_Group.GetComponent<GridLayoutGroup>().cellSize;
		AlbumCellSize_Dummy.x = StaticData.AlbumCellSize * (StaticData.Screen_H / StaticData.Text_Size_Scrren);
		Album_Button_Group.GetComponent<GridLayoutGroup>().cellSize = AlbumCellSize_Dummy;
		AlbumCellSize_Dummy = Album_Button_Group.GetComponent<GridLayoutGroup>().cellSize;
		AlbumCellSize_Dummy.y = StaticData.AlbumCellSize * (StaticData.Screen_H / StaticData.Text_Size_Scrren);
		Album_Button_Group.GetComponent<GridLayoutGroup>().cellSize = AlbumCellSize_Dummy;
		Vector2 AlbumSpacing_Dummy = Album_Button_Group.GetComponent<GridLayoutGroup>().spacing;
		AlbumSpacing_Dummy.y = StaticData.AlbumSpacing * (StaticData.Screen_H / StaticData.Text_Size_Scrren);
		Album_Button_Group.GetComponent<GridLayoutGroup>().spacing = AlbumSpacing_Dummy;



		// Leaving "TitlePage" stops the title-only blocks in Update and OnGUI while the album is
		// open.
		Title_Page = "Album";

		Album_Canvas.SetActive(true);

Make_PageButton = "Erase";
Make_Album_Case = "Start";
Make_Album = "true";
	}

	/// <summary>
	/// Resets the four text objects, then shows the ones for the illustration. Numbers 0..7 get the
	/// shared title plus TalkStringArray at the same index, and 90..97 get the book background with
	/// fixed story strings. Any other number leaves everything hidden.
	/// </summary>
	public void AlbumIllustText(int IllustNum) {

		Album_Full_Title.SetActive(false);
		Album_Full_Prologue_Text.SetActive(false);
		Album_Full_Epilogue_Text.SetActive(false);
		Album_Full_BookBG.SetActive(false);

		if (IllustNum >= 0 && IllustNum <= 7)
		{
			Album_Full_Title.SetActive(true);
			Album_Full_Title.GetComponent<Text>().text = StaticData.TalkStringArray[1181];
			// Maximum size 40 scaled by Screen_H/768, for example 80 at a screen height of 1536.
			Album_Full_Title.GetComponent<Text>().resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / 768));
		}

		Album_Full_Prologue_Text.GetComponent<Text>().resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / 768));
		Album_Full_Epilogue_Text.GetComponent<Text>().resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / 768));

		switch (IllustNum) {
			case 0:
				Album_Full_Prologue_Text.SetActive(true);
				Album_Full_Prologue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[0];
				break;
			case 1:
				Album_Full_Prologue_Text.SetActive(true);
				Album_Full_Prologue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1];
				break;
			case 2:
				Album_Full_Prologue_Text.SetActive(true);
				Album_Full_Prologue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[2];
				break;
			case 3:
				Album_Full_Prologue_Text.SetActive(true);
				Album_Full_Prologue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[3];
				break;
			case 4:
				Album_Full_Prologue_Text.SetActive(true);
				Album_Full_Prologue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[4];
				break;
			case 5:
				Album_Full_Prologue_Text.SetActive(true);
				Album_Full_Prologue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[5];
				break;
			case 6:
				Album_Full_Prologue_Text.SetActive(true);
				Album_Full_Prologue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[6];
				break;
			case 7:
				Album_Full_Prologue_Text.SetActive(true);
				Album_Full_Prologue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[7];
				break;
			case 90:
				Album_Full_BookBG.SetActive(true);
				Album_Full_Epilogue_Text.SetActive(true);
				Album_Full_Epilogue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1063];
				break;
			case 91:
				Album_Full_BookBG.SetActive(true);
				Album_Full_Epilogue_Text.SetActive(true);
				// Paragraphs are joined with blank lines.
				Album_Full_Epilogue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1064] + "\n\n" + StaticData.TalkStringArray[1065];
				break;
			case 92:
				Album_Full_BookBG.SetActive(true);
				Album_Full_Epilogue_Text.SetActive(true);
				Album_Full_Epilogue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1066] + "\n\n\n" + StaticData.TalkStringArray[1067];
				break;
			case 93:
				Album_Full_BookBG.SetActive(true);
				Album_Full_Epilogue_Text.SetActive(true);
				Album_Full_Epilogue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1069];
				break;
			case 94:
				Album_Full_BookBG.SetActive(true);
				Album_Full_Epilogue_Text.SetActive(true);
				Album_Full_Epilogue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1068];
				break;
			case 95:
				Album_Full_BookBG.SetActive(true);
				Album_Full_Epilogue_Text.SetActive(true);
				Album_Full_Epilogue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1070] + "\n\n" + StaticData.TalkStringArray[1071];
				break;
			case 96:
				Album_Full_BookBG.SetActive(true);
				Album_Full_Epilogue_Text.SetActive(true);
				Album_Full_Epilogue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1072] + "\n\n" + StaticData.TalkStringArray[1073];
				break;
			case 97:
				Album_Full_BookBG.SetActive(true);
				Album_Full_Epilogue_Text.SetActive(true);
				Album_Full_Epilogue_Text.GetComponent<Text>().text = StaticData.TalkStringArray[1182] + "\n\n" + StaticData.TalkStringArray[1183] + "\n\n" + StaticData.TalkStringArray[1074] + "\n\n" + StaticData.TalkStringArray[1184];
				break;
		}

	}

		/// <summary>
		/// Records where a title-screen drag starts. Platform 2 reads the mouse position; every
		/// other platform reads the first touch.
		/// </summary>
		public void Title_BG_Drag_Begin() {
			StaticData.UI_Scroll_On = true;
			if(StartStageSheet.Staic_Out_platform == 2)
			{
			// 윈도우
			TitlePageStart_X = Input.mousePosition.x;
			}
			else
			{
				TitlePageStart_X = Input.GetTouch(0).position.x;
			}
		}

		/// <summary>
		/// Turns a horizontal drag into a view change. A rightward drag goes to the previous view
		/// and a leftward one to the next, wrapping between 0 and SceneViewMax; a drag with no
		/// horizontal movement changes nothing.
		/// </summary>
		public void Title_BG_Drag_End() {
			StaticData.UI_Scroll_On = false;

			ChangeBGM = false;

			// ChangeBGM becomes true if the drag starts or ends on view 4, so music restarts only
			// when entering or leaving that view. Going from 0 to 4 switches to track 31, while
			// going from 2 to 3 keeps the current track.
			if(StaticData.SceneView == 4)
			{
				ChangeBGM = true;
			}

			if(StartStageSheet.Staic_Out_platform == 2)
			{
			// 윈도우
			TitlePageEnd_X = Input.mousePosition.x;
			}
			else
			{
				// 모바일
				TitlePageEnd_X = Input.GetTouch(0).position.x;
			}

			TitlePageEnd_Cal = TitlePageEnd_X - TitlePageStart_X;
			// Writes the drag distance and the view limit to the console.
			print(TitlePageEnd_Cal);
			print(StaticData.SceneViewMax);

			// 이전 부분
			if(0 < TitlePageEnd_Cal)
			{
				if (StaticData.SceneView - 1 >= 0)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
					StaticData.SceneView--;
					// Each view change starts the text flash and saves the new view.
					TitlePageChange = 1;
					StaticSystemFunction.GameBaseSave_On();
				}
				else
				{
					StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
					// Wraps from view 0 to the last view, for example to 4 when SceneViewMax is 4.
					StaticData.SceneView = StaticData.SceneViewMax;
					TitlePageChange = 1;
					StaticSystemFunction.GameBaseSave_On();
				}
			}
			// 다음 부분
			else if(0 > TitlePageEnd_Cal)
			{
				if (StaticData.SceneView < StaticData.SceneViewMax)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
					StaticData.SceneView++;
					TitlePageChange = 1;
					StaticSystemFunction.GameBaseSave_On();
				}
				else
				{
					StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
					StaticData.SceneView = 0;
					TitlePageChange = 1;
					StaticSystemFunction.GameBaseSave_On();
				}
			}

			// Recomputes the music id for the view now shown. It is played only if ChangeBGM was
			// set.
			if(StaticData.SceneView == 4)
			{
				ChangeBGM = true;
				Title_BGM = 31;
			}
			else
			{
				Title_BGM = 30;
			}

			// 소리 예외처리
			if(ChangeBGM == true)
			{
				StaticFunction.BGMSound(Title_BGM, null);
			}
	}

		public void Main() {
		}
}

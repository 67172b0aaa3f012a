/*
 * Runs the game's inventory, shop, build-up and character-state panels, along with the five
 * selection cursors drawn over them. Awake and Start copy the inspector-assigned objects into
 * static fields, so the static helpers (Inven_Cursor, the Static_*_Button methods, the
 * StateNext*Search methods and Drop_Empty) can be called from anywhere without an instance.
 * Buttons open and close panels by toggling GameObjects and flags shared with Shop_UI_Script,
 * Build_Up_Slot, State_Script, GameManager and Game_SceneManager. Update polls those flags each
 * frame. OnGUI draws the fade that Continue_Button starts and then loads the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Inventory_UI : MonoBehaviour
{
		/// <summary>
		/// Loop counter used only in Awake to copy the character buttons.
		/// </summary>
		int set_i;

		public GameObject UseCharacterGroup;

		/// <summary>
		/// Character-selection buttons. Inventory pages run through Length−2 of them as hero slots,
		/// and indices 5 and 6 act as the previous-page and next-page buttons.
		/// </summary>
		public GameObject[] UseCharacter_Button;

		[System.NonSerialized]
		public static GameObject Static_UseCharacterGroup;

		[System.NonSerialized]
		public static GameObject[] Static_UseCharacter_Button;

		/// <summary>
		/// Number of inventory slots on one page. Slot s of page p is row s + p × 16 of
		/// InventoryDataSheet.Inventory, so slot 3 of page 1 is row 19.
		/// </summary>
		public static int UseCharacterGroup_Max = 8;

		public static int Inventory_View_Max = 16;

		/// <summary>
		/// Seconds the inventory help hint stays up after a refused page turn. InvenPageEndDrag
		/// adds this to Time.time, and Update hides the hint once that moment has passed.
		/// </summary>
		public static float InvenHelpCloseTime = 1;

		/// <summary>
		/// Names the panel ("Inventory", "Shop", "State", "BuildUp", "State_Inven") that last
		/// opened the item detail view. Each panel's close path calls Item_View.CloseButton only
		/// when this matches that panel, then clears it.
		/// </summary>
		[System.NonSerialized]
		public static string Now_Detail_View_Source;

		/// <summary>
		/// Six-entry holder for the equipment being dragged from the state panel. Drop_Empty reads
		/// entries 1 to 3 as type, number and build-up value when the erase target is "State".
		/// </summary>
		public static string[] Drag_Equip = new string[6];

		public GameObject State_Inven;

		[System.NonSerialized]
		public static GameObject Static_State_Inven;

		public GameObject Cursor_Group;

		[System.NonSerialized]
		public static GameObject Static_Cursor_Group;

		[System.NonSerialized]
		public static bool Shop_Button_On = false;

		/// <summary>
		/// Once set by OnGUI, the fade texture is drawn at full opacity on every GUI pass, which
		/// keeps the screen covered until the scene change completes.
		/// </summary>
		bool BlackSceen = false;

		/// <summary>
		/// Static_Cursor_Group must be assigned before the Inven_Cursor("null") call further down,
		/// because Inven_Cursor reads only the static field. Each panel starts hidden; only the
		/// cursor group stays active, with all its images switched off.
		/// </summary>
		public virtual void Awake()
		{
				Static_Inventory_UI = cp;
				Static_Inventory_UI.SetActive(false);
				Shop_Button_On = false;
				Shop_Button_UI.SetActive(false);
				Static_Empty_Icon = Empty_Icon;
				Static_Shop_UI = Shop_UI;
				Static_Shop_UI.SetActive(false);
				Static_Scene_Button_UI = Scene_Button_UI;
				Static_Scene_Button_UI.SetActive(false);
				Static_Scene_Button_mini_UI = Scene_Button_mini_UI;
				Static_Scene_Button_mini_UI.SetActive(false);
				Static_UseCharacterGroup = UseCharacterGroup;
				// A separate static array is built and filled element by element. Static code
				// reads Static_UseCharacter_Button, so it must hold as many entries as the
				// inspector array.
				Static_UseCharacter_Button = new GameObject[UseCharacter_Button.Length];
				set_i = 0;
				while(set_i < UseCharacter_Button.Length) {
					Static_UseCharacter_Button[set_i] = UseCharacter_Button[set_i];
					Static_UseCharacter_Button[set_i].SetActive(false);
					set_i++;
				}
				Static_UseCharacterGroup.SetActive(false);
				InvenHelp.SetActive(false);
				Static_Cursor_Group = Cursor_Group;
				Static_Cursor_Group.SetActive(true);
				// Passing -1 as the X position selects the hide branch of Inven_Cursor, and the
				// type "null" switches off all five cursor images.
				Inven_Cursor("null", -1, -1);
				Static_State_Inven = State_Inven;
				Static_State_Inven.SetActive(false);
		}

		/// <summary>
		/// Shows or hides one of the five child images of the cursor group. Child 0 is "State", 1
		/// is "Inventory", 2 is "Shop", 3 is "BuildUp" and 4 is "State_Inven". Only PositionX picks
		/// the mode: any value that is not ≥ 0 (a negative number or NaN) hides, otherwise the
		/// named cursor is moved and shown. A type that matches no branch changes nothing.
		/// </summary>
		public static void Inven_Cursor(string CursorType, float PositionX, float PositionY)
		{
			// Hide mode. Most callers pass (-1, -1) here to clear a panel's cursor when it opens,
			// closes or changes page.
			if(!(PositionX >= 0)) {
				{
					string cursorType = CursorType;
					if(cursorType == "null") {
						Static_Cursor_Group.transform.GetChild(0).GetComponent<Image>().enabled = false;
						Static_Cursor_Group.transform.GetChild(1).GetComponent<Image>().enabled = false;
						Static_Cursor_Group.transform.GetChild(2).GetComponent<Image>().enabled = false;
						Static_Cursor_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
						Static_Cursor_Group.transform.GetChild(4).GetComponent<Image>().enabled = false;
					}
					else {
						if(cursorType == "State") {
							Static_Cursor_Group.transform.GetChild(0).GetComponent<Image>().enabled = false;
						}
						else {
							if(cursorType == "Inventory") {
								Static_Cursor_Group.transform.GetChild(1).GetComponent<Image>().enabled = false;
							}
							else {
								if(cursorType == "Shop") {
									Static_Cursor_Group.transform.GetChild(2).GetComponent<Image>().enabled = false;
								}
								else {
									// In hide mode "BuildUp" and "State_Inven" are treated alike,
									// and both switch off children 3 and 4 together.
									if(cursorType == "BuildUp" || cursorType == "State_Inven") {
										Static_Cursor_Group.transform.GetChild(4).GetComponent<Image>().enabled = false;
										Static_Cursor_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
									}
								}
							}
						}
					}
				}
			}
			else {
				{
					string cursorType = CursorType;
					// Show mode: the chosen cursor is enabled and placed at (PositionX, PositionY)
					// in world space, keeping its current z. Every other cursor is switched off,
					// so only one is ever visible after a show call.
					if(cursorType == "State_Inven") {
						Static_Cursor_Group.transform.GetChild(4).GetComponent<Image>().enabled = true;
						// The Vector3 is a copy, so it is edited and then written back to
						// transform.position. X and Y are set in two separate read-modify-write
						// steps, and the end result is the same as setting both at once.
						UnityEngine.Vector3 cursorPosition = Static_Cursor_Group.transform.GetChild(4).transform.position;
						cursorPosition.x = PositionX;
						Static_Cursor_Group.transform.GetChild(4).transform.position = cursorPosition;
						cursorPosition = Static_Cursor_Group.transform.GetChild(4).transform.position;
						cursorPosition.y = PositionY;
						Static_Cursor_Group.transform.GetChild(4).transform.position = cursorPosition;
						Static_Cursor_Group.transform.GetChild(0).GetComponent<Image>().enabled = false;
						Static_Cursor_Group.transform.GetChild(1).GetComponent<Image>().enabled = false;
						Static_Cursor_Group.transform.GetChild(2).GetComponent<Image>().enabled = false;
						Static_Cursor_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
					}
					else {
						if(cursorType == "State") {
							Static_Cursor_Group.transform.GetChild(0).GetComponent<Image>().enabled = true;
							UnityEngine.Vector3 cursorPosition = Static_Cursor_Group.transform.GetChild(0).transform.position;
							cursorPosition.x = PositionX;
							Static_Cursor_Group.transform.GetChild(0).transform.position = cursorPosition;
							cursorPosition = Static_Cursor_Group.transform.GetChild(0).transform.position;
							cursorPosition.y = PositionY;
							Static_Cursor_Group.transform.GetChild(0).transform.position = cursorPosition;
							Static_Cursor_Group.transform.GetChild(1).GetComponent<Image>().enabled = false;
							Static_Cursor_Group.transform.GetChild(2).GetComponent<Image>().enabled = false;
							Static_Cursor_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
							Static_Cursor_Group.transform.GetChild(4).GetComponent<Image>().enabled = false;
						}
						else {
							if(cursorType == "Inventory") {
								Static_Cursor_Group.transform.GetChild(0).GetComponent<Image>().enabled = false;
								Static_Cursor_Group.transform.GetChild(1).GetComponent<Image>().enabled = true;
								UnityEngine.Vector3 cursorPosition = Static_Cursor_Group.transform.GetChild(1).transform.position;
								cursorPosition.x = PositionX;
								Static_Cursor_Group.transform.GetChild(1).transform.position = cursorPosition;
								cursorPosition = Static_Cursor_Group.transform.GetChild(1).transform.position;
								cursorPosition.y = PositionY;
								Static_Cursor_Group.transform.GetChild(1).transform.position = cursorPosition;
								Static_Cursor_Group.transform.GetChild(2).GetComponent<Image>().enabled = false;
								Static_Cursor_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
								Static_Cursor_Group.transform.GetChild(4).GetComponent<Image>().enabled = false;
							}
							else {
								if(cursorType == "Shop") {
									Static_Cursor_Group.transform.GetChild(0).GetComponent<Image>().enabled = false;
									Static_Cursor_Group.transform.GetChild(1).GetComponent<Image>().enabled = false;
									Static_Cursor_Group.transform.GetChild(2).GetComponent<Image>().enabled = true;
									UnityEngine.Vector3 cursorPosition = Static_Cursor_Group.transform.GetChild(2).transform.position;
									cursorPosition.x = PositionX;
									Static_Cursor_Group.transform.GetChild(2).transform.position = cursorPosition;
									cursorPosition = Static_Cursor_Group.transform.GetChild(2).transform.position;
									cursorPosition.y = PositionY;
									Static_Cursor_Group.transform.GetChild(2).transform.position = cursorPosition;
									Static_Cursor_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
									Static_Cursor_Group.transform.GetChild(4).GetComponent<Image>().enabled = false;
								}
								else {
									if(cursorType == "BuildUp") {
										Static_Cursor_Group.transform.GetChild(0).GetComponent<Image>().enabled = false;
										Static_Cursor_Group.transform.GetChild(1).GetComponent<Image>().enabled = false;
										Static_Cursor_Group.transform.GetChild(2).GetComponent<Image>().enabled = false;
										Static_Cursor_Group.transform.GetChild(3).GetComponent<Image>().enabled = true;
										UnityEngine.Vector3 cursorPosition = Static_Cursor_Group.transform.GetChild(3).transform.position;
										cursorPosition.x = PositionX;
										Static_Cursor_Group.transform.GetChild(3).transform.position = cursorPosition;
										cursorPosition = Static_Cursor_Group.transform.GetChild(3).transform.position;
										cursorPosition.y = PositionY;
										Static_Cursor_Group.transform.GetChild(3).transform.position = cursorPosition;
										Static_Cursor_Group.transform.GetChild(4).GetComponent<Image>().enabled = false;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Companion to Drag_Equip, flagged NonSerialized so the inspector does not keep it.
		/// </summary>
		[System.NonSerialized]
		public static string[] Drag_Equip_Dummy;

		[System.NonSerialized]
		public static bool FaceState_Off = false;

		/// <summary>
		/// True between the first and second tap on the page number. Update clears it once
		/// Time.time passes DoubleClickFloat.
		/// </summary>
		bool InvenPage_DoubleClick = false;

		public UnityEngine.UI.Text InvenPage_Num;

		float DoubleClickFloat = 0;

		/// <summary>
		/// Pointer coordinate at drag start. Depending on the drag direction argument it holds
		/// either an X or a Y value, and InvenPageEndDrag compares it only with a value taken from
		/// the same axis.
		/// </summary>
		float InvenPageStart_X;

		float InvenPageEnd_X;

		[System.NonSerialized]
		public static bool Inventory_On = false;

		float InvenHelpCloseTimeCal = 0;

		[System.NonSerialized]
		public static int Inven_Click_List_Num;

		int Inven_i = 0;

		public GameObject InvenHelp;

		/// <summary>
		/// Scratch flags for InvenPageEndDrag: whether the current page has an empty slot, and
		/// whether the next page holds an item.
		/// </summary>
		bool Inven_In_Slot = false;

		bool Inven_NextIn_Item = false;

		public GameObject Scene_Button_UI;

		[System.NonSerialized]
		public static GameObject Static_Scene_Button_UI;

		public GameObject Scene_Button_mini_UI;

		[System.NonSerialized]
		public static GameObject Static_Scene_Button_mini_UI;

		public GameObject Shop_Button_UI;

		public GameObject Build_Up_UI;

		[System.NonSerialized]
		public static GameObject Static_Build_Up_UI;

		/// <summary>
		/// Loop counter for the hero page buttons.
		/// </summary>
		int EHN_i;

		/// <summary>
		/// Root object of the inventory window. Awake copies it into Static_Inventory_UI, and
		/// FullCloseButton deactivates it directly.
		/// </summary>
		public GameObject cp;

		[System.NonSerialized]
		public static GameObject Static_Inventory_UI;

		public GameObject Shop_UI;

		[System.NonSerialized]
		public static GameObject Static_Shop_UI;

		[System.NonSerialized]
		public static float BuyShop_Commission;

		[System.NonSerialized]
		public static bool Now_ItemView_On = false;

		/// <summary>
		/// Which panel owns the character buttons: "Shop", "Build_Up" or null when neither is open.
		/// The hero paging buttons read it to choose their visibility rule.
		/// </summary>
		[System.NonSerialized]
		public static string Shop_BuildUp_CList;

		[System.NonSerialized]
		public static int IC_i;

		public GameObject State_UI;

		public UnityEngine.UI.Image Empty_Icon;

		[System.NonSerialized]
		public static UnityEngine.UI.Image Static_Empty_Icon;

		[System.NonSerialized]
		public static GameObject Static_State_UI;

		/// <summary>
		/// Shared search state for the StateNext*Search methods. NextCharacterSelect keeps the row
		/// they settle on, and AliveCount records whether a match has already been found in the
		/// current scan.
		/// </summary>
		[System.NonSerialized]
		public static int Search_i = 0;

		[System.NonSerialized]
		public static bool AliveCount = false;

		[System.NonSerialized]
		public static int NextCharacterSelect = 0;

		/// <summary>
		/// Set during StateNextHeroSearch when any hero meets the column 39/63 or 40/64 condition.
		/// When it stays false, the enemy turn message is started.
		/// </summary>
		[System.NonSerialized]
		public static bool EnemyTurnCheck = false;

		[System.NonSerialized]
		public static int SNH_i = 0;

		[System.NonSerialized]
		public static int Build_i = 0;

		/// <summary>
		/// Page index of the hero buttons. Hero button b on page p stands for VillageHeroArray
		/// entry b + p × (button count − 2).
		/// </summary>
		[System.NonSerialized]
		public static int EquipUseCharacter_List = 0;

		/// <summary>
		/// Polls shared flags once per frame, because several of them are set by static code or
		/// other scripts that cannot reach this instance.
		/// </summary>
		public virtual void Update()
		{
				if(Inventory_On == true) {
					// InvetoryPageNum is zero-based and is shown as is, so the first page reads
					// "0".
					InvenPage_Num.text = StaticFunction.InvetoryPageNum.ToString();
				}
				if(Shop_Button_On == true) {
					Shop_Button_UI.SetActive(true);
				}
				else {
					Shop_Button_UI.SetActive(false);
				}
				// Written as "not ≤" so the help hint closes on the first frame after the
				// deadline. Because the deadline starts at 0, the hint is also kept hidden before
				// any refused page turn.
				if(!(Time.time <= InvenHelpCloseTimeCal)) {
					InvenHelp.SetActive(false);
				}
				if(!(DoubleClickFloat >= Time.time)) {
					InvenPage_DoubleClick = false;
				}
				// Handled here instead of at the point where the flag is set, because
				// State_Close_Button is an instance method and the caller may be static.
				if(FaceState_Off == true) {
					State_Close_Button();
					FaceState_Off = false;
				}
		}

		bool EndShop_Continue_On = false;

		float alpha_Continue = 0;

		public GameObject DragDummyIcon;

		[System.NonSerialized]
		public static GameObject Static_DragDummyIcon;

		public GameObject BuildUp_IngCover;

		[System.NonSerialized]
		public static GameObject Static_BuildUp_IngCover;

		/// <summary>
		/// Runs after every Awake, so the static references set here (state panel, build-up panel,
		/// drag icon, build-up cover) cannot be used from other objects' Awake methods.
		/// </summary>
		public virtual void Start()
		{
				Inventory_On = false;
				FaceState_Off = false;
				Static_State_UI = State_UI;
				Static_State_UI.SetActive(false);
				Static_Build_Up_UI = Build_Up_UI;
				Static_Build_Up_UI.SetActive(false);
				Static_DragDummyIcon = DragDummyIcon;
				Static_DragDummyIcon.SetActive(false);
				BuildUp_IngCover.SetActive(false);
				Static_BuildUp_IngCover = BuildUp_IngCover;
				EndShop_Continue_On = false;
				BlackSceen = false;
				// Scales the largest text size to the screen. For example, Screen_H 1080 and
				// Text_Size_Scrren 540 give 64 × 2 = 128. The cast truncates any fraction, and if
				// the two values are integers their division also truncates.
				InvenPage_Num.resizeTextMaxSize = (int)(64 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
				InvenPage_Num.text = "0";
		}

		/// <summary>
		/// Draws the end-of-shop fade and switches scenes. Continue_Button starts the fade, and
		/// BlackSceen keeps the texture opaque afterwards so nothing shows through while the next
		/// scene loads.
		/// </summary>
		public virtual void OnGUI()
		{
				if(EndShop_Continue_On == true) {
					// Alpha rises by 0.5 × deltaTime on each call. With deltaTime 0.02 that adds
					// 0.01, and Clamp01 stops it at 1.
					alpha_Continue += (float)0.5 * Time.deltaTime;
					alpha_Continue = Mathf.Clamp01(alpha_Continue);
					UnityEngine.Color fadeColor = GUI.color;
					fadeColor.a = alpha_Continue;
					GUI.color = fadeColor;
					GUI.DrawTexture(RectNGUISkin.FullScreenRect, (UnityEngine.Texture2D)Resources.Load("Illust/Illust_11", typeof(UnityEngine.Texture2D)));
					// When alpha reaches 1, the fade is swapped for the permanent black overlay,
					// and the Button_Block created in Continue_Button is destroyed just before the
					// load.
					if(!(alpha_Continue < 1)) {
						BlackSceen = true;
						EndShop_Continue_On = false;
						if(StaticData.ShopNextScene.Contains("Stage")) {
							StaticSystemFunction.GameNextStage_Target = "Stage";
							// For a scene name such as "Stage3", removing every "Stage" leaves "3"
							// as the stage number, and the loading scene is opened in place of the
							// stage itself.
							StaticSystemFunction.GameNextStage_Target_Num = StaticData.ShopNextScene.Replace("Stage", null);
							UnityEngine.Object.Destroy(StaticData.Button_Block);
							UnityEngine.SceneManagement.SceneManager.LoadScene("00_LoadingScene");
						}
						else {
							UnityEngine.Object.Destroy(StaticData.Button_Block);
							UnityEngine.SceneManagement.SceneManager.LoadScene(StaticData.ShopNextScene);
						}
					}
				}
				if(BlackSceen == true) {
					UnityEngine.Color blackColor = GUI.color;
					blackColor.a = 1;
					GUI.color = blackColor;
					GUI.DrawTexture(RectNGUISkin.FullScreenRect, (UnityEngine.Texture2D)Resources.Load("Illust/Illust_11", typeof(UnityEngine.Texture2D)));
				}
		}

		/// <summary>
		/// Double-tap detector for the page number. The first tap opens a window of
		/// DoubleClickCheckTime seconds. A second tap inside it runs FullInventoryCalculation and
		/// re-arms detection. Otherwise Update closes the window when it expires.
		/// </summary>
		public virtual void InvenPageDoubleClick()
		{
				if(InvenPage_DoubleClick == false) {
					InvenPage_DoubleClick = true;
					DoubleClickFloat = Time.time + StaticData.DoubleClickCheckTime;
				}
				else {
					StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
					StaticFunction.FullInventoryCalculation();
					InvenPage_DoubleClick = false;
					Inven_Cursor("Inventory", -1, -1);
				}
		}

		/// <summary>
		/// Records where a page swipe starts. Platform 2 reads the mouse and other platforms read
		/// the first touch. When Up_Menual_Begin is true the vertical coordinate is used in place
		/// of the horizontal one.
		/// </summary>
		public virtual void InvenPageBeginDrag(bool Up_Menual_Begin)
		{
				StaticData.UI_Scroll_On = true;
				// A fresh array of nulls clears any item drag already under way, so the inventory
				// views see no dragged item during a page swipe.
				InventoryDataSheet.DragInventory = new string[InventoryDataSheet.AllInventoryCountMax];
				Inventory_View.Drag_On = false;
				Inventory_View.Drag_Type = null;
				if(StartStageSheet.Staic_Out_platform == 2) {
					if(!Up_Menual_Begin) {
						InvenPageStart_X = Input.mousePosition.x;
					}
					else {
						InvenPageStart_X = Input.mousePosition.y;
					}
				}
				else {
					if(!Up_Menual_Begin) {
						InvenPageStart_X = Input.GetTouch(0).position.x;
					}
					else {
						InvenPageStart_X = Input.GetTouch(0).position.y;
					}
				}
		}

		/// <summary>
		/// Ends a page swipe and decides the page change from the sign of end minus start.
		/// Up_Menual_End must select the same axis as Up_Menual_Begin did, or the difference mixes
		/// X and Y.
		/// </summary>
		public virtual void InvenPageEndDrag(bool Up_Menual_End)
		{
				StaticData.UI_Scroll_On = false;
				if(StartStageSheet.Staic_Out_platform == 2) {
					if(!Up_Menual_End) {
						InvenPageEnd_X = Input.mousePosition.x;
					}
					else {
						InvenPageEnd_X = Input.mousePosition.y;
					}
				}
				else {
					if(!Up_Menual_End) {
						InvenPageEnd_X = Input.GetTouch(0).position.x;
					}
					else {
						InvenPageEnd_X = Input.GetTouch(0).position.y;
					}
				}
				// A negative difference means the pointer moved toward lower coordinates and tries
				// the next page. For example, start 500 and end 300 give −200. A difference of
				// exactly 0 changes no page.
				if(!(0 <= InvenPageEnd_X - InvenPageStart_X)) {
					Inven_In_Slot = false;
					Inven_i = 0;
					while(Inven_i < Inventory_View_Max) {
						// Scans the 16 rows of the current page for an empty slot, marked by the
						// string "null" in column 0.
						if(InventoryDataSheet.Inventory[Inven_i + StaticFunction.InvetoryPageNum * Inventory_View_Max, 0] == "null") {
							Inven_In_Slot = true;
						}
						Inven_i++;
					}
					Inven_NextIn_Item = false;
					Inven_i = 0;
					while(Inven_i < Inventory_View_Max) {
						// Scans the next page's rows, from (page+1) × 16 up to (page+1) × 16 + 15.
						// InventoryDataSheet.Inventory must have that many rows or the read goes
						// out of range.
						if(InventoryDataSheet.Inventory[Inven_i + (StaticFunction.InvetoryPageNum + 1) * Inventory_View_Max, 0] != "null") {
							Inven_NextIn_Item = true;
						}
						Inven_i++;
					}
					// The page moves forward if the next page already holds an item, or if the
					// current page is full. A page that is partly empty with an empty page after
					// it stops the forward turn.
					if(Inven_NextIn_Item == true || !Inven_In_Slot) {
						StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
						StaticFunction.InvetoryPageNum++;
						Inven_Click_List_Num = -1;
						Inven_Cursor("Inventory", -1, -1);
					}
					else {
						StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
						// The refused forward turn shows help text child 1 for InvenHelpCloseTime
						// seconds. The refused backward turn below shows child 0 for half a second
						// longer.
						InvenHelpCloseTimeCal = Time.time + InvenHelpCloseTime;
						InvenHelp.SetActive(true);
						InvenHelp.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().enabled = false;
						InvenHelp.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().enabled = true;
						Inven_Cursor("Inventory", -1, -1);
					}
				}
				else {
					if(!(0 >= InvenPageEnd_X - InvenPageStart_X)) {
						// Page 0 is the lower bound, and backward swipes from it are refused with
						// the error sound.
						if(StaticFunction.InvetoryPageNum > 0) {
							StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
							StaticFunction.InvetoryPageNum--;
							Inven_Click_List_Num = -1;
							Inven_Cursor("Inventory", -1, -1);
						}
						else {
							StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
							InvenHelpCloseTimeCal = Time.time + InvenHelpCloseTime + (float)0.5;
							InvenHelp.SetActive(true);
							InvenHelp.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().enabled = true;
							InvenHelp.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().enabled = false;
							Inven_Cursor("Inventory", -1, -1);
						}
					}
				}
				print("EndD rag");
		}

		public virtual void SystemButton()
		{
				StaticSystemFunction.SystemButton_Open();
		}

		/// <summary>
		/// Opens the shop with the build-up shortcut enabled, so Shop_UI_Script.Buildup_Go_On
		/// becomes true.
		/// </summary>
		public virtual void Shop_Open_Button()
		{
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				Static_Shop_Open_Button(true);
		}

		/// <summary>
		/// Creates a new item detail canvas from the prefab chosen by Canvas_Screen_Data and stores
		/// it in StaticData.Item_View_Canvas. Now_ItemView_On is set so that later panel refreshes
		/// also set Item_View.Cal_Start.
		/// </summary>
		public static void Item_View_On()
		{
				Now_ItemView_On = true;
				StaticData.Item_View_Canvas = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Item_View_UI" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				StaticData.Item_View_Canvas.SetActive(true);
		}

		public static void Item_View_2_On()
		{
				// Help message 6 is drawn only while its "viewed" entry is still the string
				// "false" and UseHelpMessage is 0.
				if(StaticFunction.ViewHelpMessage[6] == "false" && StaticData.UseHelpMessage == 0) {
					StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
					StaticFunction.Draw_HelpMessage_On(6, true);
				}
				StaticData.Item_View_Canvas2 = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Item_View_UI_2" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				StaticData.Item_View_Canvas2.SetActive(true);
		}

		/// <summary>
		/// Switches the shared panel area to the shop. Other panels and their cursors are closed,
		/// any item waiting in the build-up slot goes back to the inventory, and the shop's paging
		/// and purchase state is reset. BuildUpButton is stored in Shop_UI_Script.Buildup_Go_On.
		/// </summary>
		public static void Static_Shop_Open_Button(bool BuildUpButton)
		{
			Shop_BuildUp_CList = "Shop";
			// The build-up, shop and state cursors are all hidden before the shop opens, so no
			// cursor from another panel stays on screen.
			Inven_Cursor("BuildUp", -1, -1);
			Static_UseCharacterGroup.SetActive(false);
			Static_State_Inven.SetActive(false);
			Inven_Cursor("Shop", -1, -1);
			Inven_Cursor("State", -1, -1);
			Shop_UI_Script.Select_Slot_Num = -1;
			Shop_UI_Script.Item_Cost = "0";
			Shop_UI_Script.Item_Cost_Color = "Gold";
			Static_State_UI.SetActive(false);
			Static_Build_Up_UI.SetActive(false);
			// An item placed in the build-up slot from the inventory is returned before the slot
			// is cleared. Its key is slot 2 + "_" + slot 4 and its type is slot 1. The null check
			// and the "null" check cover both an unused slot array and an emptied one.
			if(Build_Up_Slot.BuildUp_Target == "Inven" && Build_Up_Slot.BuildUp_Item_Slot[0] != "null" && Build_Up_Slot.BuildUp_Item_Slot[0] != null) {
				StaticFunction.ItemInsertOk(Build_Up_Slot.BuildUp_Item_Slot[2] + "_" + Build_Up_Slot.BuildUp_Item_Slot[4], Build_Up_Slot.BuildUp_Item_Slot[1], 1, 0, -1, false, true);
				Build_i = 0;
				// Every slot entry up to AllInventoryCountMax is reset to the string "null", which
				// is the marker the build-up code tests for an empty slot.
				while(Build_i < InventoryDataSheet.AllInventoryCountMax) {
					Build_Up_Slot.BuildUp_Item_Slot[Build_i] = "null";
					Build_i++;
				}
			}
			Static_Shop_UI.SetActive(true);
			// In the "Stage" scene the shop hides its own background image and covers the skill
			// bar with a new SkillBar_Break_Canvas, replacing any canvas left from an earlier
			// opening. In other scenes the background is shown and camera touch is switched off.
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage") {
				if(StaticData.SkillBar_Break_Canvas) {
					UnityEngine.Object.Destroy(StaticData.SkillBar_Break_Canvas);
				}
				Static_Shop_UI.GetComponent<UnityEngine.UI.Image>().enabled = false;
				StaticData.SkillBar_Break_Canvas = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/SkillBar_Break_Canvas", typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				StaticData.SkillBar_Break_Canvas.SetActive(true);
				GameManager.FirstClik = "Shop";
				GameManager.NowStateOn = false;
			}
			else {
				Static_Shop_UI.GetComponent<UnityEngine.UI.Image>().enabled = true;
				StaticDataSheet.CameraTouch = false;
			}
			Shop_UI_Script.Static_BuyButton.interactable = false;
			Shop_UI_Script.SellItemDrop = false;
			Shop_UI_Script.Shop_PageNum = 0;
			Shop_UI_Script.Static_PagePrevButton.interactable = false;
			// The next-page button is enabled only when the first row of page 1 (index
			// Shop_Slot_Length, for example 8) is inside BuyShopArrayMax and holds an entry. The
			// bounds test comes first so the array is not read past its end.
			if((Shop_UI_Script.Shop_PageNum + 1) * Shop_UI_Script.Shop_Slot_Length < Shop_UI_Script.BuyShopArrayMax && Shop_UI_Script.BuyShopArray[(Shop_UI_Script.Shop_PageNum + 1) * Shop_UI_Script.Shop_Slot_Length, 0] != null) {
				Shop_UI_Script.Static_PageNextButton.interactable = true;
			}
			else {
				Shop_UI_Script.Static_PageNextButton.interactable = false;
			}
			Shop_UI_Script.Buildup_Go_On = BuildUpButton;
			// Data_Start is raised so the shop script picks up the reset values, and
			// Item_View.Cal_Start is raised when a detail view exists.
			Shop_UI_Script.Data_Start = true;
			if(Now_ItemView_On == true) {
				Item_View.Cal_Start = true;
			}
		}

		public virtual void Shop_Close_Button()
		{
				Static_Shop_Close_Button();
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		}

		/// <summary>
		/// Closes the shop and undoes what opening it changed for the current scene. In "Stage" the
		/// skill bar cover is removed and the player buttons are rebuilt. Elsewhere the touch cover
		/// is removed, a pending scene event is released and camera touch is restored from its
		/// backup.
		/// </summary>
		public static void Static_Shop_Close_Button()
		{
			Static_UseCharacterGroup.SetActive(false);
			Shop_BuildUp_CList = null;
			Inven_Cursor("Shop", -1, -1);
			Static_Shop_UI.SetActive(false);
			// The detail view is closed only when the shop opened it. Item_View_2 is closed in
			// every case.
			if(Now_Detail_View_Source == "Shop") {
				Now_Detail_View_Source = null;
				Item_View.CloseButton();
			}
			Item_View_2.CloseButton();
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage") {
				GameManager.SkillButton_On = false;
				GameManager.SkillSelectNum = -1;
				UnityEngine.Object.Destroy(StaticData.SkillBar_Break_Canvas);
				Inven_Cursor("State", -1, -1);
				Static_State_UI.SetActive(false);
				GameManager.SystemButton_interactable(true);
				GameManager.FirstClik = "true";
				GameManager.NowStateOn = false;
				// FirstClik goes back to "true" and is passed to CreatPlayerButton along with the
				// stored button type and index, rebuilding the player buttons as they were before
				// the shop.
				GameManager.CreatPlayerButton(GameManager.PlayerButtonType, GameManager.PlayerButtonInt, GameManager.FirstClik);
			}
			else {
				if(StaticData.S_Touch_Cover) {
					UnityEngine.Object.Destroy(StaticData.S_Touch_Cover);
				}
				// A scene event that waited for the shop to close moves on one step: NowSceneData
				// is incremented and PlayEvent is raised once, and SceneNextPlay is cleared so it
				// cannot advance twice.
				if(Game_SceneManager.SceneNextPlay == true) {
					Game_SceneManager.NowSceneData++;
					Game_SceneManager.PlayEvent = true;
					Game_SceneManager.SceneNextPlay = false;
				}
				StaticDataSheet.CameraTouch = Game_SceneManager.CameraTouch_Backup;
			}
		}

		/// <summary>
		/// Toggles the inventory window. Both inventory cursors are hidden and the slot selection
		/// is cleared on every press. Each open or close starts again at page 0.
		/// </summary>
		public virtual void Inven_Open_Button()
		{
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				Inven_Click_List_Num = -1;
				Inven_Cursor("Inventory", -1, -1);
				Inven_Cursor("State_Inven", -1, -1);
				if(!Inventory_On) {
					Static_Inventory_UI.SetActive(true);
					Inventory_On = true;
					Item_View_2.CloseButton();
					StaticFunction.InvetoryPageNum = 0;
					Static_State_Inven.SetActive(false);
				}
				else {
					Static_Inventory_UI.SetActive(false);
					Inventory_On = false;
					if(Now_Detail_View_Source == "Inventory") {
						Now_Detail_View_Source = null;
						Item_View.CloseButton();
					}
					StaticFunction.InvetoryPageNum = 0;
				}
				print("Open");
		}

		/// <summary>
		/// Opens the state panel for the selected village hero, or closes it if it is already open.
		/// The hero index is taken from VillageHeroArray at Game_SceneManager.Select_Hero and
		/// parsed as an integer, and stats are recomputed by HeroCalculation before the panel is
		/// shown.
		/// </summary>
		public virtual void State_Open_Button()
		{
			if(!GameManager.NowStateOn) {
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				State_Script.State_Character_Num = int.Parse(StaticData.VillageHeroArray[Game_SceneManager.Select_Hero]);
				GameManager.HeroCalculation(State_Script.State_Character_Num, true, true, null);
				State_Script.State_Character_Type = "hero";
				State_Script.ConditionIconPageNum = 0;
				State_Script.Data_Start = true;
				if(Now_ItemView_On == true) {
					Item_View.Cal_Start = true;
				}
				Static_State_UI.SetActive(true);
				Item_View_2.CloseButton();
				GameManager.NowStateOn = true;
				// Outside "Stage" the panel blocks camera touch and hides the inventory cursor. In
				// "Stage" the system buttons are disabled instead, and State_Close_Button enables
				// them again.
				if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Stage") {
					StaticDataSheet.CameraTouch = false;
					Inven_Cursor("BuildUp", -1, -1);
					Inven_Cursor("Inventory", -1, -1);
				}
				else {
					Inven_Cursor("BuildUp", -1, -1);
					GameManager.SystemButton_interactable(false);
				}
			}
			else {
				State_Close_Button();
			}
		}

		/// <summary>
		/// Records which action last ran, "State_Close_Button" or "State_ChangeButton_Click".
		/// </summary>
		string State_Button_Type;

		/// <summary>
		/// Closes the state panel, but in "Stage" only when the shown character's equipment still
		/// matches the backups taken when it was selected. Otherwise an Equip_Change_Message with
		/// three buttons is opened and the panel stays up. Outside "Stage" it closes at once and
		/// restores camera touch.
		/// </summary>
		public virtual void State_Close_Button()
		{
			State_Script.ConditionIconPageNum = 0;
			State_Button_Type = "State_Close_Button";
			Inven_Cursor("State", -1, -1);
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage") {
				string characterType = State_Script.State_Character_Type;
				if(characterType == "hero") {
					// For a hero, columns 26, 27 and 28 must equal the headgear, armor and
					// accessory backups. The two weapon columns 24 and 25 must equal the two
					// weapon backups in either order, or the weapon check is skipped when
					// Hero_NotAction_Part is "Weapon".
					if(State_Script.Bakup_Equip_Headgear == GameManager.StageHeroArray[State_Script.State_Character_Num, 26] && State_Script.Bakup_Equip_Armor == GameManager.StageHeroArray[State_Script.State_Character_Num, 27] && State_Script.Bakup_Equip_Accessory == GameManager.StageHeroArray[State_Script.State_Character_Num, 28]) {
						if(GameManager.Hero_NotAction_Part[State_Script.State_Character_Num] == "Weapon" || (State_Script.Bakup_Equip_L_Weapon == GameManager.StageHeroArray[State_Script.State_Character_Num, 24] && State_Script.Bakup_Equip_R_Weapon == GameManager.StageHeroArray[State_Script.State_Character_Num, 25]) || State_Script.Bakup_Equip_L_Weapon == GameManager.StageHeroArray[State_Script.State_Character_Num, 25] && State_Script.Bakup_Equip_R_Weapon == GameManager.StageHeroArray[State_Script.State_Character_Num, 24]) {
							// The stage row's weapon and gear columns 24–28 are copied to the
							// hero's permanent row in CharacterDataSheet.HeroArrayData. That row
							// number is stored as text in column 0 of the stage row.
							CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
							CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
							CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 26] = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
							CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 27] = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
							CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 28] = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];
							StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
							GameManager.NowStateOn = false;
							Static_State_UI.SetActive(false);
							// System buttons come back only if no skill selection is active, since
							// that also keeps them disabled.
							if(!GameManager.SkillButton_On) {
								GameManager.SystemButton_interactable(true);
							}
							if(Now_Detail_View_Source == "State") {
								Now_Detail_View_Source = null;
								Item_View.CloseButton();
							}
							// The left-side portrait is redrawn only during the hero turn phase.
							if(GameManager.TurnPhase == "hero") {
								GameManager.GUI_Draw_LeftFace("hero", State_Script.State_Character_Num, false);
							}
						}
						else {
							StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
							Message_Equip.Equip_MessageType = "State_Close_Button";
							StaticData.Select_Message_Canvas = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
							StaticData.Select_Message_Canvas.SetActive(true);
							Message_Equip.Button_Count = 3;
						}
					}
					else {
						StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
						Message_Equip.Equip_MessageType = "State_Close_Button";
						StaticData.Select_Message_Canvas = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
						StaticData.Select_Message_Canvas.SetActive(true);
						Message_Equip.Button_Count = 3;
					}
				}
				else {
					if(characterType == "friend") {
						// A friend is only checked on its accessory, column 63 of
						// StageFriendArray.
						if(State_Script.Bakup_Equip_Accessory == GameManager.StageFriendArray[State_Script.State_Character_Num, 63]) {
							StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
							GameManager.NowStateOn = false;
							Static_State_UI.SetActive(false);
							if(!GameManager.SkillButton_On) {
								GameManager.SystemButton_interactable(true);
							}
							if(Now_Detail_View_Source == "State") {
								Now_Detail_View_Source = null;
								Item_View.CloseButton();
							}
						}
						else {
							StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
							Message_Equip.Equip_MessageType = "State_Close_Button";
							StaticData.Select_Message_Canvas = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
							StaticData.Select_Message_Canvas.SetActive(true);
							Message_Equip.Button_Count = 3;
						}
					}
					else {
						// Enemies close without an equipment check. A character type other than
						// hero, friend or enemy leaves the panel open.
						if(characterType == "enemy") {
							StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
							GameManager.NowStateOn = false;
							Static_State_UI.SetActive(false);
							if(!GameManager.SkillButton_On) {
								GameManager.SystemButton_interactable(true);
							}
							if(Now_Detail_View_Source == "State") {
								Now_Detail_View_Source = null;
								Item_View.CloseButton();
							}
						}
					}
				}
			}
			else {
				GameManager.NowStateOn = false;
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				StaticDataSheet.CameraTouch = Game_SceneManager.CameraTouch_Backup;
				Static_State_UI.SetActive(false);
				if(Now_Detail_View_Source == "State") {
					Now_Detail_View_Source = null;
					Item_View.CloseButton();
				}
			}
		}

		/// <summary>
		/// Moves the state panel to the next character. It uses the same equipment check as
		/// State_Close_Button, commits a hero's equipment first, and shows the change message when
		/// the check fails. Outside "Stage" it goes straight to the next village hero.
		/// </summary>
		public virtual void State_ChangeButton_Click()
		{
			State_Button_Type = "State_ChangeButton_Click";
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage") {
				// && binds tighter than ||, so every gear and weapon test applies only in the
				// "hero" case. Enemies always pass, and friends are tested on the accessory only.
				if(State_Script.State_Character_Type == "enemy" || (State_Script.State_Character_Type == "friend" && State_Script.Bakup_Equip_Accessory == GameManager.StageFriendArray[State_Script.State_Character_Num, 63]) || State_Script.State_Character_Type == "hero" && State_Script.Bakup_Equip_Headgear == GameManager.StageHeroArray[State_Script.State_Character_Num, 26] && State_Script.Bakup_Equip_Armor == GameManager.StageHeroArray[State_Script.State_Character_Num, 27] && State_Script.Bakup_Equip_Accessory == GameManager.StageHeroArray[State_Script.State_Character_Num, 28] && (GameManager.Hero_NotAction_Part[State_Script.State_Character_Num] == "Weapon" || (State_Script.Bakup_Equip_L_Weapon == GameManager.StageHeroArray[State_Script.State_Character_Num, 24] && State_Script.Bakup_Equip_R_Weapon == GameManager.StageHeroArray[State_Script.State_Character_Num, 25]) || State_Script.Bakup_Equip_L_Weapon == GameManager.StageHeroArray[State_Script.State_Character_Num, 25] && State_Script.Bakup_Equip_R_Weapon == GameManager.StageHeroArray[State_Script.State_Character_Num, 24])) {
					StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
					string characterType = State_Script.State_Character_Type;
					if(characterType == "hero") {
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 26] = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 27] = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 28] = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];
						StateNextHeroSearch();
					}
					else {
						if(characterType == "enemy") {
							StateNextEnemySearch();
						}
						else {
							if(characterType == "friend") {
								StateNextFriendSearch();
							}
						}
					}
				}
				else {
					StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
					Message_Equip.Equip_MessageType = "State_ChangeButton_Click";
					StaticData.Select_Message_Canvas = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
					StaticData.Select_Message_Canvas.SetActive(true);
					Message_Equip.Button_Count = 3;
				}
			}
			else {
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				StateNextHeroSearch();
			}
		}

		/// <summary>
		/// Finds the next enemy whose column 35 is "0", wrapping around. It first scans rows after
		/// the current one, then rows 0 up to and including the current one. For example, with 4
		/// enemies, current 2 and qualifying rows 0 and 2, row 3 fails and row 0 is chosen.
		/// </summary>
		public static void StateNextEnemySearch()
		{
				AliveCount = false;
				if(State_Script.State_Character_Num + 1 < GameManager.MaxEnemyCount) {
					Search_i = State_Script.State_Character_Num + 1;
					while(Search_i < GameManager.MaxEnemyCount) {
						// Only the first match is kept. The loop runs to its end, but AliveCount
						// blocks later rows from overwriting NextCharacterSelect.
						if(!AliveCount) {
							if(GameManager.StageEnemyArray[Search_i, 35] == "0") {
								NextCharacterSelect = Search_i;
								AliveCount = true;
							}
						}
						Search_i++;
					}
				}
				if(!AliveCount) {
					Search_i = 0;
					while(Search_i <= State_Script.State_Character_Num) {
						if(!AliveCount) {
							if(GameManager.StageEnemyArray[Search_i, 35] == "0") {
								NextCharacterSelect = Search_i;
								AliveCount = true;
							}
						}
						Search_i++;
					}
				}
				// If the search settles on the character already shown, for example when it is the
				// only one whose column 35 is "0", nothing is refreshed.
				if(State_Script.State_Character_Num != NextCharacterSelect) {
					Inven_Cursor("State", -1, -1);
					if(Now_Detail_View_Source == "State") {
						Now_Detail_View_Source = null;
						Item_View.CloseButton();
					}
					State_Script.State_Character_Num = NextCharacterSelect;
					State_Script.ConditionIconPageNum = 0;
					State_Script.Data_Start = true;
					GameManager.EnemyMenualSelect_InGame(State_Script.State_Character_Num, true);
				}
		}

		/// <summary>
		/// Same wrap-around search as for enemies, over StageFriendArray and MaxFriendCount. After
		/// switching, it also takes new accessory, HP and MP backups (columns 63, 7 and 8), which
		/// the friend branch of the close check compares against.
		/// </summary>
		public static void StateNextFriendSearch()
		{
			AliveCount = false;
			if(State_Script.State_Character_Num + 1 < GameManager.MaxFriendCount) {
				Search_i = State_Script.State_Character_Num + 1;
				while(Search_i < GameManager.MaxFriendCount) {
					if(!AliveCount) {
						if(GameManager.StageFriendArray[Search_i, 35] == "0") {
							NextCharacterSelect = Search_i;
							AliveCount = true;
						}
					}
					Search_i++;
				}
			}
			if(!AliveCount) {
				Search_i = 0;
				while(Search_i <= State_Script.State_Character_Num) {
					if(!AliveCount) {
						if(GameManager.StageFriendArray[Search_i, 35] == "0") {
							NextCharacterSelect = Search_i;
							AliveCount = true;
						}
					}
					Search_i++;
				}
			}
			if(State_Script.State_Character_Num != NextCharacterSelect) {
				Inven_Cursor("State", -1, -1);
				if(Now_Detail_View_Source == "State") {
					Now_Detail_View_Source = null;
					Item_View.CloseButton();
				}
				State_Script.State_Character_Num = NextCharacterSelect;
				GameManager.FriendMenualSelect_InGame(State_Script.State_Character_Num, true);
				State_Script.Bakup_Equip_Accessory = GameManager.StageFriendArray[State_Script.State_Character_Num, 63];
				State_Script.Bakup_Hp = GameManager.StageFriendArray[State_Script.State_Character_Num, 7];
				State_Script.Bakup_Mp = GameManager.StageFriendArray[State_Script.State_Character_Num, 8];
				State_Script.ConditionIconPageNum = 0;
				State_Script.Data_Start = true;
				if(Now_ItemView_On == true) {
					Item_View.Cal_Start = true;
				}
			}
		}

		/// <summary>
		/// Selects the next hero with column 35 equal to "0". It then checks whether the enemy turn
		/// should begin (in "Stage" only), whether or not the selection changed.
		/// </summary>
		public static void StateNextHeroSearch()
		{
			EnemyTurnCheck = false;
			AliveCount = false;
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage") {
				if(State_Script.State_Character_Num + 1 < GameManager.MaxHeroCount) {
					Search_i = State_Script.State_Character_Num + 1;
					while(Search_i < GameManager.MaxHeroCount) {
						if(!AliveCount) {
							if(GameManager.StageHeroArray[Search_i, 35] == "0") {
								NextCharacterSelect = Search_i;
								AliveCount = true;
							}
						}
						Search_i++;
					}
				}
				if(!AliveCount) {
					Search_i = 0;
					while(Search_i <= State_Script.State_Character_Num) {
						if(!AliveCount) {
							if(GameManager.StageHeroArray[Search_i, 35] == "0") {
								NextCharacterSelect = Search_i;
								AliveCount = true;
							}
						}
						Search_i++;
					}
				}
				if(State_Script.State_Character_Num != NextCharacterSelect) {
					Inven_Cursor("State", -1, -1);
					if(Now_Detail_View_Source == "State") {
						Now_Detail_View_Source = null;
						Item_View.CloseButton();
					}
					State_Script.State_Character_Num = NextCharacterSelect;
					GameManager.HeroMenualSelect_InGame(State_Script.State_Character_Num, true);
					// New backups are taken from columns 24–28, 7 and 8 of the selected hero, so
					// the close and change checks compare against this hero's equipment as it is
					// now.
					State_Script.Bakup_Equip_R_Weapon = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
					State_Script.Bakup_Equip_L_Weapon = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
					State_Script.Bakup_Equip_Headgear = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
					State_Script.Bakup_Equip_Armor = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
					State_Script.Bakup_Equip_Accessory = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];
					State_Script.Bakup_Hp = GameManager.StageHeroArray[State_Script.State_Character_Num, 7];
					State_Script.Bakup_Mp = GameManager.StageHeroArray[State_Script.State_Character_Num, 8];
					State_Script.ConditionIconPageNum = 0;
					State_Script.Data_Start = true;
					if(Now_ItemView_On == true) {
						Item_View.Cal_Start = true;
					}
				}
			}
			else {
				// Outside "Stage" the search walks positions in VillageHeroArray. It tests the
				// StageHeroArray row whose number is stored at that position, and the result is a
				// position, not a row.
				if(Game_SceneManager.Select_Hero + 1 < StaticData.VillageHeroArray.Length) {
					Search_i = Game_SceneManager.Select_Hero + 1;
					while(Search_i < StaticData.VillageHeroArray.Length) {
						if(!AliveCount) {
							if(GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[Search_i]), 35] == "0") {
								NextCharacterSelect = Search_i;
								AliveCount = true;
							}
						}
						Search_i++;
					}
				}
				if(!AliveCount) {
					Search_i = 0;
					while(Search_i <= Game_SceneManager.Select_Hero) {
						if(!AliveCount) {
							if(GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[Search_i]), 35] == "0") {
								NextCharacterSelect = Search_i;
								AliveCount = true;
							}
						}
						Search_i++;
					}
				}
				// This branch always rewrites Select_Hero and the shown character and recomputes
				// stats, even when the search returns the current hero.
				Inven_Cursor("State", -1, -1);
				Game_SceneManager.Select_Hero = NextCharacterSelect;
				State_Script.State_Character_Num = int.Parse(StaticData.VillageHeroArray[NextCharacterSelect]);
				GameManager.HeroCalculation(State_Script.State_Character_Num, true, true, null);
				State_Script.ConditionIconPageNum = 0;
				State_Script.Data_Start = true;
				if(Now_ItemView_On == true) {
					Item_View.Cal_Start = true;
				}
			}
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage") {
				SNH_i = 0;
				while(SNH_i < GameManager.MaxHeroCount) {
					// Parsed as ((39 is "true" or "return") and 63 is "true") or (40 is "true" and
					// 64 is "true"). A single hero meeting this is enough to hold back the enemy
					// turn message.
					if((GameManager.StageHeroArray[SNH_i, 39] == "true" || GameManager.StageHeroArray[SNH_i, 39] == "return") && GameManager.StageHeroArray[SNH_i, 63] == "true" || GameManager.StageHeroArray[SNH_i, 40] == "true" && GameManager.StageHeroArray[SNH_i, 64] == "true") {
						EnemyTurnCheck = true;
					}
					SNH_i++;
				}
				if(!EnemyTurnCheck) {
					GameManager.EnemyturnStartMessage();
				}
			}
		}

		/// <summary>
		/// Hides the state, inventory and build-up panels and clears the related flags together.
		/// Cursors, the shop panel and the build-up slot are left as they are.
		/// </summary>
		public virtual void FullCloseButton()
		{
				Static_State_UI.SetActive(false);
				cp.SetActive(false);
				Item_View.CloseButton();
				Static_Build_Up_UI.SetActive(false);
				Inventory_On = false;
				GameManager.NowStateOn = false;
				Shop_BuildUp_CList = null;
		}

		public virtual void Build_Up_Open_Button()
		{
				Static_Build_Up_Open_Button(true);
		}

		/// <summary>
		/// Opens the build-up panel, empties the build-up slots and sets up page 0 of the hero
		/// buttons. ShopButton is stored in Shop_UI_Script.Buildup_Go_On.
		/// </summary>
		public static void Static_Build_Up_Open_Button(bool ShopButton)
		{
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				Static_UseCharacterGroup.SetActive(false);
				Shop_BuildUp_CList = "Build_Up";
				Inven_Cursor("BuildUp", -1, -1);
				Inven_Cursor("Shop", -1, -1);
				Build_Up_UI_Script.Contents_Ani_String = "Left";
				Build_Up_UI_Script.Open_Timmer = 1;
				// The slots are cleared without returning their contents. Any returnable item is
				// expected to have been handed back by the close or shop paths already.
				Build_i = 0;
				while(Build_i < InventoryDataSheet.AllInventoryCountMax) {
					Build_Up_Slot.BuildUp_Item_Slot[Build_i] = "null";
					Build_i++;
				}
				EquipUseCharacter_List = 0;
				Static_UseCharacterGroup.SetActive(true);
				// On page 0 the previous button (index 5) is shown but disabled. The next button
				// (index 6) is enabled only when there are more heroes than one page of Length−2
				// buttons holds. For example, 7 buttons and 12 heroes give 12 > 5.
				Static_UseCharacter_Button[5].SetActive(true);
				Static_UseCharacter_Button[5].GetComponent<UnityEngine.UI.Button>().interactable = false;
				Static_UseCharacter_Button[6].SetActive(true);
				if(StaticData.VillageHeroArray.Length > Static_UseCharacter_Button.Length - 2) {
					Static_UseCharacter_Button[6].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				else {
					Static_UseCharacter_Button[6].GetComponent<UnityEngine.UI.Button>().interactable = false;
				}
				Build_i = 0;
				// Each hero button whose index is below the hero count is activated. Buttons
				// beyond it keep whatever state they already had.
				while(Build_i < Static_UseCharacter_Button.Length - 2) {
					if(Build_i + EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2) < StaticData.VillageHeroArray.Length) {
						Static_UseCharacter_Button[Build_i].SetActive(true);
					}
					Build_i++;
				}
				Static_Build_Up_UI.SetActive(true);
				Static_State_UI.SetActive(false);
				Static_Shop_UI.SetActive(false);
				Item_View_2.CloseButton();
				Shop_UI_Script.Buildup_Go_On = ShopButton;
				if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Stage") {
					StaticDataSheet.CameraTouch = false;
				}
		}

		/// <summary>
		/// Closes the build-up panel. An item taken from the inventory into slot 0 is returned
		/// before all slots are reset to "null". Detail views opened from the build-up or equip
		/// list are closed, and a pending scene event is released, as when the shop closes.
		/// </summary>
		public virtual void Build_Up_Close_Button()
		{
			Inven_Cursor("BuildUp", -1, -1);
			StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
			Static_State_Inven.SetActive(false);
			Static_UseCharacterGroup.SetActive(false);
			Shop_BuildUp_CList = null;
			if(Now_Detail_View_Source == "BuildUp") {
				Now_Detail_View_Source = null;
				Item_View.CloseButton();
			}
			// Both sources are checked separately because the detail view may have been opened
			// from either part of the build-up screen.
			if(Now_Detail_View_Source == "State_Inven") {
				Now_Detail_View_Source = null;
				Item_View.CloseButton();
			}
			if(Build_Up_Slot.BuildUp_Item_Slot[0] != "null" && Build_Up_Slot.BuildUp_Item_Slot[0] != null) {
				if(Build_Up_Slot.BuildUp_Target == "Inven") {
					StaticFunction.ItemInsertOk(Build_Up_Slot.BuildUp_Item_Slot[2] + "_" + Build_Up_Slot.BuildUp_Item_Slot[4], Build_Up_Slot.BuildUp_Item_Slot[1], 1, 0, -1, false, true);
				}
				Build_i = 0;
				while(Build_i < InventoryDataSheet.AllInventoryCountMax) {
					Build_Up_Slot.BuildUp_Item_Slot[Build_i] = "null";
					Build_i++;
				}
			}
			Static_Build_Up_UI.SetActive(false);
			if(StaticData.S_Touch_Cover) {
				UnityEngine.Object.Destroy(StaticData.S_Touch_Cover);
			}
			if(Game_SceneManager.SceneNextPlay == true) {
				Game_SceneManager.NowSceneData++;
				Game_SceneManager.PlayEvent = true;
				Game_SceneManager.SceneNextPlay = false;
			}
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Stage") {
				StaticDataSheet.CameraTouch = Game_SceneManager.CameraTouch_Backup;
			}
		}

		/// <summary>
		/// Finishes the build-up. An item whose target is "Inven" goes back into the inventory, the
		/// slots are reset, and the panel, its progress cover and both cursors are hidden.
		/// </summary>
		public virtual void Build_Up_OkEnd_Button()
		{
			if(Build_Up_Slot.BuildUp_Target == "Inven") {
				print("go Inven");
				StaticFunction.ItemInsertOk(Build_Up_Slot.BuildUp_Item_Slot[2] + "_" + Build_Up_Slot.BuildUp_Item_Slot[4], Build_Up_Slot.BuildUp_Item_Slot[1], 1, 0, -1, false, true);
			}
			Build_i = 0;
			while(Build_i < InventoryDataSheet.AllInventoryCountMax) {
				Build_Up_Slot.BuildUp_Item_Slot[Build_i] = "null";
				Build_i++;
			}
			Static_State_Inven.SetActive(false);
			Static_UseCharacterGroup.SetActive(false);
			Inven_Cursor("State_Inven", -1, -1);
			Inven_Cursor("BuildUp", -1, -1);
			Static_Build_Up_UI.SetActive(false);
			Static_BuildUp_IngCover.SetActive(false);
			if(StaticData.S_Touch_Cover) {
				UnityEngine.Object.Destroy(StaticData.S_Touch_Cover);
			}
			StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
			if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Stage") {
				StaticDataSheet.CameraTouch = Game_SceneManager.CameraTouch_Backup;
			}
		}

		public virtual void Inven_ItemUse_Button()
		{
		}

		/// <summary>
		/// Shows a one-button message box. The canvas is created first and MessageBoxString is set
		/// afterwards, so the message box script has to read the text after this call, not while
		/// the canvas is being created.
		/// </summary>
		public static void ErrorMessage(string ErrorMessageString)
		{
				StaticFunction.ButtonClickSound(StaticSoundData.Error_Click);
				StaticFunction.UI_MessageBox = true;
				StaticData.Touch_Message_Canvas = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Game/Message_0" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				StaticData.Touch_Message_Canvas.SetActive(true);
				StaticFunction.MessageBoxString = ErrorMessageString;
		}

		/// <summary>
		/// Runs when a dragged item is dropped on the trash target. It opens the discard dialog and
		/// fills Empty_Message_UI with the item's type, number, build-up value and count, taken
		/// from the source named by Inventory_View.Drag_Type. Nothing happens when no item is being
		/// dragged or an item bomb is active.
		/// </summary>
		public static void Drop_Empty()
		{
			if(InventoryDataSheet.DragInventory[0] != null &&
				InventoryDataSheet.DragInventory[0] != "null" &&
				Inventory_View.Drag_On == true &&
				!GameManager.Empty_ItemBomb_On) {
					StaticData.Select_Message_Canvas = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/SystemGroup/Empty_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
					StaticData.Select_Message_Canvas.SetActive(true);
					StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
					Static_Empty_Icon.sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Empty_Icon_Open", typeof(Sprite));
					Empty_Message_UI.Erase_Target = Inventory_View.Drag_Type;
					string eraseTarget = Empty_Message_UI.Erase_Target;
					if(eraseTarget == "Inven") {
						// For inventory drags, DragInventory[0] holds the dragged row number as
						// text. Columns 1, 2, 4 and 3 of that row give type, number, build-up
						// value and stack count.
						Empty_Message_UI.Item_Type = InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 1];
						Empty_Message_UI.Item_Num = InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 2];
						Empty_Message_UI.Item_BuildUp = InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 4];
						Empty_Message_UI.Item_MaxCount = int.Parse(InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3]);
					}
					else {
						// Build-up and state drags always carry a single item, so their count is
						// fixed at 1.
						if(eraseTarget == "BuildUp") {
							Empty_Message_UI.Item_Type = Build_Up_Slot.BuildUp_Item_Slot[1];
							Empty_Message_UI.Item_Num = Build_Up_Slot.BuildUp_Item_Slot[2];
							Empty_Message_UI.Item_BuildUp = Build_Up_Slot.BuildUp_Item_Slot[4];
							Empty_Message_UI.Item_MaxCount = 1;
						}
						else {
							if(eraseTarget == "State") {
								Empty_Message_UI.Item_Type = Drag_Equip[1];
								Empty_Message_UI.Item_Num = Drag_Equip[2];
								Empty_Message_UI.Item_BuildUp = Drag_Equip[3];
								Empty_Message_UI.Item_MaxCount = 1;
							}
						}
					}
					// The dialog starts at the full stack count. Plus is disabled because the
					// count is already at its maximum, and minus is enabled only when the count
					// can drop, that is above 1.
					Empty_Message_UI.Item_CalCount = Empty_Message_UI.Item_MaxCount;
					if(Empty_Message_UI.Item_MaxCount > 1) {
						Empty_Message_UI.Static_Item_Count_Plus.GetComponent<UnityEngine.UI.Button>().interactable = false;
						Empty_Message_UI.Static_Item_Count_Minus.GetComponent<UnityEngine.UI.Button>().interactable = true;
					}
					else {
						Empty_Message_UI.Static_Item_Count_Minus.GetComponent<UnityEngine.UI.Button>().interactable = false;
						Empty_Message_UI.Static_Item_Count_Plus.GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					string itemType = Empty_Message_UI.Item_Type;
					// The confirm button is enabled unless column 2 of the item's data row is the
					// string "false". An item type other than the three listed leaves the button
					// as it was.
					if(itemType == "ItemData") {
						if(InventoryDataSheet.ItemData[int.Parse(Empty_Message_UI.Item_Num), 2] == "false") {
							Empty_Message_UI.Static_Empty_Yes_Button.GetComponent<UnityEngine.UI.Button>().interactable = false;
						}
						else {
							Empty_Message_UI.Static_Empty_Yes_Button.GetComponent<UnityEngine.UI.Button>().interactable = true;
						}
					}
					else {
						if(itemType == "ArmorData") {
							if(InventoryDataSheet.ArmorData[int.Parse(Empty_Message_UI.Item_Num), 2] == "false") {
								Empty_Message_UI.Static_Empty_Yes_Button.GetComponent<UnityEngine.UI.Button>().interactable = false;
							}
							else {
								Empty_Message_UI.Static_Empty_Yes_Button.GetComponent<UnityEngine.UI.Button>().interactable = true;
							}
						}
						else {
							if(itemType == "WeaponData") {
								if(InventoryDataSheet.WeaponData[int.Parse(Empty_Message_UI.Item_Num), 2] == "false") {
									Empty_Message_UI.Static_Empty_Yes_Button.GetComponent<UnityEngine.UI.Button>().interactable = false;
								}
								else {
									Empty_Message_UI.Static_Empty_Yes_Button.GetComponent<UnityEngine.UI.Button>().interactable = true;
								}
							}
						}
					}
			}
		}

		/// <summary>
		/// Starts the end-of-shop transition. A Button_Block is created to stop further clicks, and
		/// the fade is restarted from 0. OnGUI then raises the alpha, destroys the block and loads
		/// StaticData.ShopNextScene.
		/// </summary>
		public virtual void Continue_Button()
		{
				StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
				StaticData.Button_Block = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/UI/Button_Block", typeof(GameObject)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				alpha_Continue = 0;
				EndShop_Continue_On = true;
		}

		/// <summary>
		/// Shows the next page of hero buttons. All buttons are hidden first, then the previous and
		/// next buttons are shown, then the hero buttons whose indices exist on the new page.
		/// </summary>
		public virtual void Equip_HeroButton_Next_Button()
		{
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				EHN_i = 0;
				while(EHN_i < Static_UseCharacter_Button.Length) {
					Static_UseCharacter_Button[EHN_i].SetActive(false);
					EHN_i++;
				}
				EquipUseCharacter_List++;
				Static_UseCharacter_Button[5].SetActive(true);
				Static_UseCharacter_Button[5].GetComponent<UnityEngine.UI.Button>().interactable = true;
				Static_UseCharacter_Button[6].SetActive(true);
				if(Shop_BuildUp_CList == "Shop") {
					Inven_Cursor("Shop", -1, -1);
					// In shop mode the next button also needs the first row of the following page
					// in EquipUseCharacter to be non-null. For example, with 5 buttons per page,
					// moving to page 1 checks index 1 × 5 + 5 = 10 against the hero count.
					if(EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2) + (Static_UseCharacter_Button.Length - 2) < StaticData.VillageHeroArray.Length && Shop_UI_Script.EquipUseCharacter[EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2) + (Static_UseCharacter_Button.Length - 2), 0] != null) {
						Static_UseCharacter_Button[6].GetComponent<UnityEngine.UI.Button>().interactable = true;
					}
					else {
						Static_UseCharacter_Button[6].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					EHN_i = 0;
					while(EHN_i < Static_UseCharacter_Button.Length - 2) {
						if(EHN_i + EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2) < StaticData.VillageHeroArray.Length && Shop_UI_Script.EquipUseCharacter[EHN_i + EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2), 0] != null) {
							Static_UseCharacter_Button[EHN_i].SetActive(true);
						}
						EHN_i++;
					}
				}
				else {
					Inven_Cursor("BuildUp", -1, -1);
					if(EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2) + (Static_UseCharacter_Button.Length - 2) < StaticData.VillageHeroArray.Length) {
						Static_UseCharacter_Button[6].GetComponent<UnityEngine.UI.Button>().interactable = true;
					}
					else {
						Static_UseCharacter_Button[6].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					EHN_i = 0;
					while(EHN_i < Static_UseCharacter_Button.Length - 2) {
						if(EHN_i + EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2) < StaticData.VillageHeroArray.Length) {
							Static_UseCharacter_Button[EHN_i].SetActive(true);
						}
						EHN_i++;
					}
				}
		}

		/// <summary>
		/// Steps back one page of hero buttons. Previous is disabled on page 0, and next is always
		/// enabled because a later page was already reached.
		/// </summary>
		public virtual void Equip_HeroButton_Prev_Button()
		{
				StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
				EHN_i = 0;
				while(EHN_i < Static_UseCharacter_Button.Length) {
					Static_UseCharacter_Button[EHN_i].SetActive(false);
					EHN_i++;
				}
				EquipUseCharacter_List--;
				Static_UseCharacter_Button[5].SetActive(true);
				if(EquipUseCharacter_List == 0) {
					Static_UseCharacter_Button[5].GetComponent<UnityEngine.UI.Button>().interactable = false;
				}
				else {
					Static_UseCharacter_Button[5].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				Static_UseCharacter_Button[6].SetActive(true);
				Static_UseCharacter_Button[6].GetComponent<UnityEngine.UI.Button>().interactable = true;
				if(Shop_BuildUp_CList == "Shop") {
					Inven_Cursor("Shop", -1, -1);
					EHN_i = 0;
					while(EHN_i < Static_UseCharacter_Button.Length - 2) {
						if(EHN_i + EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2) < StaticData.VillageHeroArray.Length && Shop_UI_Script.EquipUseCharacter[EHN_i + EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2), 0] != null) {
							Static_UseCharacter_Button[EHN_i].SetActive(true);
						}
						EHN_i++;
					}
				}
				else {
					Inven_Cursor("BuildUp", -1, -1);
					EHN_i = 0;
					while(EHN_i < Static_UseCharacter_Button.Length - 2) {
						if(EHN_i + EquipUseCharacter_List * (Static_UseCharacter_Button.Length - 2) < StaticData.VillageHeroArray.Length) {
							Static_UseCharacter_Button[EHN_i].SetActive(true);
						}
						EHN_i++;
					}
				}
		}

		/// <summary>
		/// Replaces the drag buffer with an array of nulls. Drop_Empty reads a null first entry as
		/// "nothing dragged".
		/// </summary>
		public static void DragInventoryReset()
		{
			InventoryDataSheet.DragInventory = new string[InventoryDataSheet.AllInventoryCountMax];
		}
}

/*
 * Renders the detail panel for one inventory entry: a consumable item, a weapon or shield, or an
 * armour piece. Other scripts set View_Item_Type, View_Item_Num, View_Item_Build_Up and the
 * HeroFace_ fields first, then raise the static Cal_Start flag. The next Update reads rows from
 * InventoryDataSheet and ConditionDataSheet, fills the widgets and clears the flag, so the work
 * runs once per request. Alongside the widgets it records icon paths, texts and tags in the static
 * Detail_ arrays, which outlive the pass. Draw_Buff, DrawStrongWeak and ChageTextColor pass their
 * results back through shared fields rather than return values, so Update calls them in a fixed
 * order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using System;

[System.Serializable]
public class Item_View_2 : MonoBehaviour
{
	/// <summary>
	/// Shown instead of the item panels when View_Item_Num holds the literal string "null", meaning
	/// no entry is selected, and hidden whenever an entry is drawn.
	/// </summary>
	public GameObject Not_Eauip_Help;
	public GameObject  Weapon_Sub;
	public GameObject  Armor_Sub;
	public GameObject  Accessory_Sub;
	public GameObject  Item_Sub;
	public Image  Cover;
	public Text  Name_Text;
	public Text  Contents_Text;
	/// <summary>
	/// Consumables draw their icon into Main_Icon_Item and equipment into Main_Icon; every branch
	/// enables one of the pair and disables the other, so the previously shown icon never stays
	/// visible.
	/// </summary>
	public Image  Main_Icon_Item;
	public Image  Main_Icon;
	public Image  Main_Level;
	/// <summary>
	/// Equipment slots, addressed by fixed index: slot 0 holds the attack or armour type, slot 1
	/// the weapon-type icon, slots 2 and 3 are first set to a blank block by Draw_Buff and then
	/// filled from its lists, and slot 4 holds the build-up buff. Row i of Detail_Buff describes
	/// Buff_Icon[i].
	/// </summary>
	public GameObject[]  Buff_Icon;
	/// <summary>
	/// Slots used only by the consumable branch; both equipment branches hide every one of them.
	/// </summary>
	public GameObject[]  Item_Buff_Icon;
	public GameObject  Weapon_More_Strong_Weak;
	/// <summary>
	/// Highest strong/weak level that DrawStrongWeak met in weapon mode, kept as a digit string.
	/// Each DrawStrongWeak call resets it to "0", and it only ever rises within a call.
	/// </summary>
	public static System.String  Weapon_More_Strong_Weak_Color;
	/// <summary>
	/// Suffix for the cover sprite names: "_Wide" when StaticData.Canvas_Screen_Data is "_All",
	/// otherwise null. String concatenation treats null as empty, so "ItemView" + null loads the
	/// plain "ItemView" sprite.
	/// </summary>
	private string  CoverSpriteSelect;
	public GameObject  HeroFace;
	/// <summary>
	/// Suffix of the face texture under Texture/A1_FaceTexture/Game_Face_. A null value hides the
	/// HeroFace object.
	/// </summary>
	public static System.String  HeroFace_Data;
	/// <summary>
	/// When this is exactly "Red", the first child of HeroFace is tinted red. Any other value, null
	/// included, resets that tint to white.
	/// </summary>
	public static System.String  HeroFace_Guide;
	private string[]  Buff_String;
	private string  Buff_Dummy;
	private int  Buff_i;
	private int  Buff_Count;
	private string[]  Defense_Type_Dummy;
	/// <summary>
	/// Selects the branch in Update: "ItemData", "WeaponData" or "ArmorData". Any other value runs
	/// only the shared reset and the build-up parsing, so the panels keep their previous contents.
	/// </summary>
	public static System.String  View_Item_Type;
	/// <summary>
	/// Row index into the selected data sheet, held as a decimal string and re-parsed with
	/// int.Parse at every access. The literal "null" means nothing is selected; any other
	/// non-numeric text throws.
	/// </summary>
	public static System.String  View_Item_Num;
	/// <summary>
	/// Either the literal "null" or a condition row number behind one letter: P, A, U or B. The
	/// letter decides which sheet the row comes from and how the buff is framed; see the parsing in
	/// Update.
	/// </summary>
	public static System.String  View_Item_Build_Up;
	/// <summary>
	/// Index of the next free stat slot in the armour panel. It counts up from 0 and is capped at 4
	/// by the guards around each stat.
	/// </summary>
	private int  ArmorDataCount;
	private int  ArmorDataCount_i;
	private int  Draw_Buff_Count;
	private int  Draw_Buff_i;
	private string[]  Draw_Buff_Dummy;
	private string  Draw_Buff_Dummy2;
	/// <summary>
	/// Frame sprite path for each Buff_Icon slot. Its colour family tells the kinds apart: red for
	/// destroy entries, blue for active item buffs, yellow for equipment buffs and block buffs, and
	/// the plain detail frame for slots 0 and 1 and for P build-ups.
	/// </summary>
	public static System.String[]  Detail_Buff_Cover = new string[5];
	/// <summary>
	/// Indexed [slot, column]. Column 0 holds the icon path, 1 the title, 2 the description and 3 a
	/// tag such as "Buff", "Block_Buff", "BuildUp", "ActiveBuff" or "Destroy". Update writes
	/// "false" into column 0 of every slot before filling, so unfilled slots can be told apart from
	/// filled ones.
	/// </summary>
	public static System.String[,]  Detail_Buff = ((String[,])System.Array.CreateInstance( typeof(System.String) , new int[]{5,4}));
	/// <summary>
	/// Stat slots of the weapon or armour panel. Column 0 holds the icon path and column 2 the
	/// "label : value" text that the widget also shows.
	/// </summary>
	public static System.String[,]  Detail_Sub = ((String[,])System.Array.CreateInstance( typeof(System.String) , new int[]{5,3}));
	/// <summary>
	/// Type key of the shown entry. It is null for consumables, column 4 + "_" + column 6 for
	/// weapons, column 4 concatenated with column 5 for armour, and column 5 alone for accessories.
	/// </summary>
	public static System.String  Detail_Type;
	/// <summary>
	/// One row per nonzero strong/weak entry, packed from row 0 upward by DrawStrongWeak. Column 0
	/// holds the icon path, 1 the colour name, 2 the text and 3 the UI type ("Armor" or "Weapon").
	/// </summary>
	public static System.String[,]  Detail_Armor_DefenseType = ((String[,])System.Array.CreateInstance( typeof(System.String) , new int[]{6,4}));
	public static System.String  Detail_Icon;
	public static System.String  Detail_Name;
	public static System.String  Detail_Contents;
	public static System.String  Detail_Cover;
	public static System.String  Detail_Level;
	/// <summary>
	/// Two underscore-separated level strings, one for each buff list that Draw_Buff reads. Each is
	/// taken from column 18 of the condition row whenever that list holds a U-prefixed entry, and
	/// DrawStrongWeak merges both of them afterward.
	/// </summary>
	private string[]  Buff_StrongWeak = new string[2];
	/// <summary>
	/// The EX_ fields are the final shown stats, rounded up to whole numbers after the build-up
	/// bonuses are applied. The armour branch reuses EX_WeaponAttakMax, EX_WeaponCritical and
	/// EX_WeaponAcc for its own attack, critical and accuracy bonuses.
	/// </summary>
	private int  EX_WeaponAttakMax;
	private int  EX_WeaponAttakMin;
	private int  EX_WeaponAcc;
	private int  EX_WeaponCritical;
	private int  EX_ArmorCounter;
	private int  EX_ArmorBlood;
	private int  EX_ArmorResist;
	private int  EX_ArmorCriticalBlock;
	private int  EX_ArmorDefense;
	private int  EX_ArmorAttack;
	private int  EX_ArmorEvasion;
	private int  EX_ArmorMPBuff;
	private int  EX_Armor_HP_Plus;
	private string  EX_StrenghCheckDummy;
	/// <summary>
	/// Build-up bonuses read from EquipConditionData when the build-up has a P prefix; otherwise
	/// they keep their neutral reset values. EquipPlus_Defense is a multiplier, so its neutral
	/// value is 1. EquipPlus_Invest is subtracted from the weapon's own value, and the remaining
	/// fields are added.
	/// </summary>
	private float  EquipPlus_Attak;
	private float  EquipPlus_Critical;
	private float  EquipPlus_Acc;
	private float  EquipPlus_Defense;
	private float  EquipPlus_Counter;
	private float  EquipPlus_Resist;
	private float  EquipPlus_Evasion;
	private float  EquipPlus_Invest;
	private float  EquipPlus_Blood;
	private float  EquipPlus_CriticalBlock;
	public GameObject[]  Weapon_Text;
	public GameObject[]  Armor_Text;
	public GameObject  Acc_Text;
	public GameObject  Acc_SubIcon;
	public GameObject[]  Weapon_SubIcon;
	public GameObject[]  Armor_SubIcon;
	public GameObject[]  Armor_DefenseType;
	/// <summary>
	/// Third strong/weak level string. It is set only when the build-up has a U prefix, and stays
	/// "0_0_0_0_0_0" otherwise.
	/// </summary>
	private string  SW_Condition;
	private int  DSW_Count_i;
	private int  DSW_i;
	private string[]  DefenseType_Dummy_0;
	private string[]  DefenseType_Dummy_1;
	private string[]  DefenseType_Dummy_2;
	private string[]  DefenseType_Dummy_3;
	private string[]  DefenseType_Dummy_ED;
	private string  DFTDummy;
	/// <summary>
	/// RGB channels written by ChageTextColor. Callers build a Color from them immediately
	/// afterward, so the colour call must come first.
	/// </summary>
	private float  TextColor_0;
	private float  TextColor_1;
	private float  TextColor_2;
	/// <summary>
	/// Request flag. Setting it makes the next Update redraw the panel once; Update clears it at
	/// the end of the pass.
	/// </summary>
	public static System.Boolean  Cal_Start;
	
	public virtual void  Awake (){
		
	}
	
	public virtual void  Start (){
		
	}
	
	/// <summary>
	/// Does nothing until Cal_Start is true; then it rebuilds the whole panel in one frame. It
	/// resets shared state first, then parses the build-up bonuses, which the weapon and armour
	/// branches read, and then runs the type branch. If any int.Parse or array index throws, the
	/// final assignment to Cal_Start is skipped, so the same pass is attempted again on the next
	/// frame.
	/// </summary>
	public virtual void  Update (){
		if (Cal_Start == true) {
			// The cover suffix is recomputed on every pass, so a change of screen layout applies
			// the next time a panel is drawn.
			if (StaticData.Canvas_Screen_Data == "_All") {
				CoverSpriteSelect = "_Wide";
			} else {
				CoverSpriteSelect = null;
			}
			// A null HeroFace_Data hides the face. Otherwise the sprite is loaded by name, and
			// Resources.Load yields null when no such sprite exists.
			if (HeroFace_Data == null) {
				HeroFace.SetActive(false);
			} else {
				HeroFace.SetActive(true);
				HeroFace.GetComponent<Image>().sprite = ((Sprite)(Resources.Load("Texture/A1_FaceTexture/Game_Face_" + HeroFace_Data ,  typeof(Sprite))));
			}
			if (HeroFace_Guide == "Red") {
				HeroFace.transform.GetChild(0).GetComponent<Image>().color = new Color( 1 , 0 , 0 , 1 );
			} else {
				HeroFace.transform.GetChild(0).GetComponent<Image>().color = new Color( 1 , 1 , 1 , 1 );
			}
			// Caps automatic font sizing relative to the screen: a baseline of 25 for name and
			// contents, scaled by Screen_H / Text_Size_Scrren. A ratio of 2, for example, gives
			// 50. The stat texts below use 20 as their baseline.
			Name_Text.resizeTextMaxSize = (int)(25 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			Contents_Text.resizeTextMaxSize = (int)(25 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			Buff_i = 0;
			while (Buff_i < Weapon_Text.Length) {
				Weapon_Text[Buff_i].GetComponent<Text>().resizeTextMaxSize = (int)(20 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
				Buff_i += 1;
			}
			Buff_i = 0;
			while (Buff_i < Armor_Text.Length) {
				Armor_Text[Buff_i].GetComponent<Text>().resizeTextMaxSize = (int)(20 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
				Buff_i += 1;
			}
			Acc_Text.GetComponent<Text>().resizeTextMaxSize = (int)(20 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			Weapon_More_Strong_Weak.SetActive(false);
			// Every shown stat is zeroed and every bonus reset to neutral on each pass, so no
			// value from the previously shown item can leak into this one.
			EX_WeaponAttakMax = 0;
			EX_WeaponAttakMin = 0;
			EX_WeaponCritical = 0;
			EX_WeaponAcc = 0;
			EX_ArmorDefense = 0;
			EX_ArmorAttack = 0;
			EX_ArmorCounter = 0;
			EX_ArmorResist = 0;
			EX_ArmorEvasion = 0;
			EX_ArmorBlood = 0;
			EX_ArmorCriticalBlock = 0;
			EX_ArmorMPBuff = 0;
			EX_Armor_HP_Plus = 0;
			EquipPlus_Attak = 0f;
			EquipPlus_Critical = 0f;
			EquipPlus_Acc = 0f;
			EquipPlus_Defense = 1f;
			EquipPlus_Counter = 0f;
			EquipPlus_Resist = 0f;
			EquipPlus_Evasion = 0f;
			EquipPlus_Invest = 0f;
			EquipPlus_Blood = 0f;
			EquipPlus_CriticalBlock = 0f;
			// Marks column 0 of every detail row "false": six defense rows, one row per Buff_Icon
			// slot, and five sub rows. Rows the current branch fills overwrite the mark, and the
			// rest read as empty.
			Buff_i = 0;
			while (Buff_i < 6) {
				Detail_Armor_DefenseType[Buff_i,0] = "false";
				Buff_i += 1;
			}
			Buff_i = 0;
			while (Buff_i < Buff_Icon.Length) {
				Detail_Buff[Buff_i,0] = "false";
				Buff_i += 1;
			}
			Buff_i = 0;
			while (Buff_i < 5) {
				Detail_Sub[Buff_i,0] = "false";
				Buff_i += 1;
			}
			// The literal string "null", not a null reference, is the "nothing selected" value
			// tested here.
			if (View_Item_Num != "null") {
				Not_Eauip_Help.SetActive(false);
				// Stripping P, A, U and B leaves the row number, and rebuilding "P" + number
				// detects the prefix. For "P12" the digits are "12" and the comparison matches, so
				// row 12 of EquipConditionData supplies the bonuses. For "U12" it fails and the
				// bonuses stay neutral.
				if (View_Item_Build_Up != "null") {
					EX_StrenghCheckDummy = View_Item_Build_Up.Replace("P" , string.Empty);
					EX_StrenghCheckDummy = EX_StrenghCheckDummy.Replace("A" , string.Empty);
					EX_StrenghCheckDummy = EX_StrenghCheckDummy.Replace("U" , string.Empty);
					EX_StrenghCheckDummy = EX_StrenghCheckDummy.Replace("B" , string.Empty);
					if (("P" + EX_StrenghCheckDummy) == View_Item_Build_Up) {
						// Columns 2 through 11 fill the ten EquipPlus_ fields in their declaration
						// order. Column 5 becomes a defense multiplier: a value of 50 gives 50 *
						// 0.01 + 1 = 1.5.
						EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),2]);
						EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),3]);
						EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),4]);
						EquipPlus_Defense = (float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),5]) * 0.01f + 1f);
						EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),6]);
						// Column 7 goes through int.Parse, so it must hold a whole number, whereas
						// its neighbours may hold decimals.
						EquipPlus_Resist = int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),7]);
						EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),8]);
						EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),9]);
						EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),10]);
						EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy),11]);
					}
				}
				switch (View_Item_Type) {
					// Consumable branch. The level badge is emptied (no sprite, black colour). The
					// name comes from ItemStringArray at the index in column 1 and the description
					// from the next index, with newlines flattened to spaces.
					case "ItemData":
						Detail_Type = null;
						Detail_Cover = "Item";
						Main_Level.sprite = null;
						Main_Level.color = new Color( 0 , 0 , 0 , 1 );
						Detail_Name = StaticData.ItemStringArray[int.Parse(InventoryDataSheet.ItemData[int.Parse(View_Item_Num),1])].Replace("\n" , " ");
						Name_Text.text = Detail_Name;
						Cover.sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/ItemView_Item" + CoverSpriteSelect ,  typeof(Sprite))));
						Detail_Contents = StaticData.ItemStringArray[(int.Parse(InventoryDataSheet.ItemData[int.Parse(View_Item_Num),1]) + 1)].Replace("\n" , " ");
						Contents_Text.text = Detail_Contents;
						// Column 0 of the item row supplies the icon name suffix.
						Detail_Icon = "Texture/B4_UI_Ico/Icon_" + InventoryDataSheet.ItemData[int.Parse(View_Item_Num),0];
						Main_Icon_Item.sprite = ((Sprite)(Resources.Load(Detail_Icon ,  typeof(Sprite))));
						Main_Icon_Item.enabled = true;
						Main_Icon.enabled = false;
						// Equipment slots are hidden and every item slot is shown as a white blank
						// block. Slots the buff list below does not reach therefore stay visible
						// but empty.
						Buff_i = 0;
						while (Buff_i < Buff_Icon.Length) {
							Buff_Icon[Buff_i].SetActive(false);
							Buff_i += 1;
						}
						Buff_i = 0;
						while (Buff_i < Item_Buff_Icon.Length) {
							Item_Buff_Icon[Buff_i].SetActive(true);
							Item_Buff_Icon[Buff_i].GetComponent<Image>().color = new Color( 1 , 1 , 1 , 1 );
							Item_Buff_Icon[Buff_i].GetComponent<Image>().sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/Item_BG_Block" ,  typeof(Sprite))));
							Buff_i += 1;
						}
						// Column 11 is either "false" (no buffs) or a slash-separated list such as
						// "D3/5". Each entry takes the next item slot in order, starting at slot
						// 0.
						if (InventoryDataSheet.ItemData[int.Parse(View_Item_Num),11] != "false") {
							Buff_String = InventoryDataSheet.ItemData[int.Parse(View_Item_Num),11].Split(new char[]{"/"[0]});
							Buff_Count = 0;
							Buff_i = 0;
							while (Buff_i < Buff_String.Length) {
								// B, U and D are stripped to get the condition row. "D3" becomes
								// "3", and "D" + "3" rebuilds the original, so it is a destroy
								// entry. "5" stays "5", but "D5" differs from it, so it is an
								// active buff.
								Buff_Dummy = Buff_String[Buff_i].Replace("B" , string.Empty);
								Buff_Dummy = Buff_Dummy.Replace("U" , string.Empty);
								Buff_Dummy = Buff_Dummy.Replace("D" , string.Empty);
								Item_Buff_Icon[Buff_Count].SetActive(true);
								if (("D" + Buff_Dummy) == Buff_String[Buff_i]) {
									// Destroy entries are tinted red and get the red frame. Their
									// description is prefixed with a bracketed heading from
									// MessageBoxStringArray[424] on its own line.
									Detail_Buff[Buff_Count,0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),0] + "_xRed";
									Item_Buff_Icon[Buff_Count].GetComponent<Image>().color = new Color( 1 , 0 , 0 , 1 );
									Detail_Buff_Cover[Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Red";
									Detail_Buff[Buff_Count,2] = "[" + StaticData.MessageBoxStringArray[424] + "]" + "\n" + StaticData.ConditionStringArray[(int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),2]) + 1)];
									Detail_Buff[Buff_Count,3] = "Destroy";
								} else {
									Detail_Buff[Buff_Count,0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),0];
									Detail_Buff_Cover[Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Blue";
									Item_Buff_Icon[Buff_Count].GetComponent<Image>().color = new Color( 1 , 1 , 1 , 1 );
									Detail_Buff[Buff_Count,2] = StaticData.ConditionStringArray[(int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),2]) + 1)];
									Detail_Buff[Buff_Count,3] = "ActiveBuff";
								}
								// The "_xRed" suffix only marks the path stored in Detail_Buff and
								// is removed before loading. Destroy and normal entries therefore
								// share one sprite and differ only by tint and frame.
								Item_Buff_Icon[Buff_Count].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[Buff_Count,0].Replace("_xRed" , string.Empty) ,  typeof(Sprite))));
								// Column 2 of the condition row is an index into
								// ConditionStringArray: the title sits at that index and the
								// description at the next one, the same pairing used for names and
								// descriptions elsewhere.
								Detail_Buff[Buff_Count,1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),2])];
								Buff_Count += 1;
								Buff_i += 1;
							}
						}
						// Only the item panel stays visible, and all six defense-type markers are
						// hidden because consumables have no strong/weak data.
						Item_Sub.SetActive(true);
						Armor_Sub.SetActive(false);
						Accessory_Sub.SetActive(false);
						Weapon_Sub.SetActive(false);
						Armor_DefenseType[0].SetActive(false);
						Armor_DefenseType[1].SetActive(false);
						Armor_DefenseType[2].SetActive(false);
						Armor_DefenseType[3].SetActive(false);
						Armor_DefenseType[4].SetActive(false);
						Armor_DefenseType[5].SetActive(false);
					break;
					// Weapon branch. Rows whose column 4 is "Shield" are drawn with the armour
					// stat layout further down.
					case "WeaponData":
						// Tags in slots 0 and 1 are cleared because these slots hold fixed type
						// icons here, and a previous consumable view may have tagged them.
						Detail_Buff[0,3] = null;
						Detail_Buff[1,3] = null;
						// Six zeros is the neutral strong/weak value. All three strings are reset
						// here, and only U-prefixed entries in the build-up or in Draw_Buff's
						// lists overwrite them.
						SW_Condition = "0_0_0_0_0_0";
						Buff_StrongWeak[0] = ("0_0_0_0_0_0");
						Buff_StrongWeak[1] = ("0_0_0_0_0_0");
						Detail_Buff_Cover[0] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
						Detail_Buff_Cover[1] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
						// Column 12 of the weapon row picks the level badge sprite, and the badge
						// colour returns to white after a consumable view has blackened it.
						Detail_Level = "Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),12];
						Main_Level.sprite = ((Sprite)(Resources.Load(Detail_Level ,  typeof(Sprite))));
						Main_Level.color = new Color( 1 , 1 , 1 , 1 );
						Buff_i = 0;
						while (Buff_i < Item_Buff_Icon.Length) {
							Item_Buff_Icon[Buff_i].SetActive(false);
							Buff_i += 1;
						}
						// With a build-up, slot 4 shows it. The same letter stripping as above
						// splits "P" rows, read from EquipConditionData, from all other rows, read
						// from ConditionData. For "B7", row 7 of ConditionData gives the icon and
						// texts, and the B check picks the block frame and the "Block_Buff" tag.
						if (View_Item_Build_Up != "null") {
							Detail_Cover = "Equip_Up";
							Cover.sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/ItemView_Up" + CoverSpriteSelect ,  typeof(Sprite))));
							Buff_Dummy = View_Item_Build_Up.Replace("P" , string.Empty);
							Buff_Dummy = Buff_Dummy.Replace("A" , string.Empty);
							Buff_Dummy = Buff_Dummy.Replace("U" , string.Empty);
							Buff_Dummy = Buff_Dummy.Replace("B" , string.Empty);
							Buff_Icon[4].SetActive(true);
							// P build-ups take the title index from column 1 of the equip row,
							// while condition rows take it from column 2.
							if (("P" + Buff_Dummy) == View_Item_Build_Up) {
								Detail_Buff[4,0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.EquipConditionData[int.Parse(Buff_Dummy),0];
								Buff_Icon[4].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[4,0] ,  typeof(Sprite))));
								Detail_Buff[4,1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(Buff_Dummy),1])];
								Detail_Buff[4,2] = StaticData.ConditionStringArray[(int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(Buff_Dummy),1]) + 1)];
								Detail_Buff_Cover[4] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
								Detail_Buff[4,3] = "BuildUp";
							} else {
								Detail_Buff[4,0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),0];
								Buff_Icon[4].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[4,0] ,  typeof(Sprite))));
								Detail_Buff[4,1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),2])];
								Detail_Buff[4,2] = StaticData.ConditionStringArray[(int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),2]) + 1)];
								if (("B" + Buff_Dummy) == View_Item_Build_Up) {
									Detail_Buff_Cover[4] = "Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow";
									Detail_Buff[4,3] = "Block_Buff";
								} else {
									Detail_Buff_Cover[4] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow";
									Detail_Buff[4,3] = "Buff";
								}
								// A U prefix frames the buff as a normal buff and also supplies
								// SW_Condition from column 18. An A prefix matches neither check
								// and yields a plain "Buff".
								if (("U" + Buff_Dummy) == View_Item_Build_Up) {
									SW_Condition = ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),18];
								}
							}
						} else {
							// Without a build-up, the plain cover is used and slot 4 shows a blank
							// block, so the slot row keeps its shape.
							Detail_Cover = "Equip";
							Cover.sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/ItemView" + CoverSpriteSelect ,  typeof(Sprite))));
							Buff_Icon[4].SetActive(true);
							Buff_Icon[4].GetComponent<Image>().sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/Item_BG_Block" ,  typeof(Sprite))));
						}
						// Column 22 names the attack type icon. Its description is chosen from six
						// fixed messages, and any other value keeps the description left from an
						// earlier pass.
						Detail_Buff[0,0] = "Texture/B6_NewButton/Skill/AttackTypeIcon_" + InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),22];
						Detail_Buff[0,1] = StaticData.MessageBoxStringArray[211];
						switch (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),22]) {
							case "0":
								Detail_Buff[0,2] = StaticData.MessageBoxStringArray[164];
							break;
							case "1":
								Detail_Buff[0,2] = StaticData.MessageBoxStringArray[166];
							break;
							case "2":
								Detail_Buff[0,2] = StaticData.MessageBoxStringArray[167];
							break;
							case "3":
								Detail_Buff[0,2] = StaticData.MessageBoxStringArray[168];
							break;
							case "4":
								Detail_Buff[0,2] = StaticData.MessageBoxStringArray[169];
							break;
							case "5":
								Detail_Buff[0,2] = StaticData.MessageBoxStringArray[170];
							break;
						}
						Buff_Icon[0].SetActive(true);
						Buff_Icon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[0,0] ,  typeof(Sprite))));
						Detail_Name = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),1])].Replace("\n" , " ");
						Name_Text.text = Detail_Name;
						Detail_Contents = StaticData.WeaponStringArray[(int.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),1]) + 1)].Replace("\n" , " ");
						Contents_Text.text = Detail_Contents;
						Detail_Icon = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),0];
						Main_Icon.sprite = ((Sprite)(Resources.Load(Detail_Icon ,  typeof(Sprite))));
						Main_Icon.enabled = true;
						Main_Icon_Item.enabled = false;
						Buff_Icon[1].SetActive(true);
						// The weapon-type icon index is column 5 plus 8: a value of "2" loads
						// Weapon_Ico_10. The switch below gives descriptions only for values 0 to
						// 4.
						Detail_Buff[1,0] = "Texture/F1_UI_WeaponType/Weapon_Ico_" + (int.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),5]) + 8).ToString();
						Buff_Icon[1].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[1,0] ,  typeof(Sprite))));
						Detail_Buff[1,1] = StaticData.MessageBoxStringArray[115];
						switch (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),5]) {
							case "0":
								Detail_Buff[1,2] = StaticData.MessageBoxStringArray[172];
							break;
							case "1":
								Detail_Buff[1,2] = StaticData.MessageBoxStringArray[173];
							break;
							case "2":
								Detail_Buff[1,2] = StaticData.MessageBoxStringArray[174];
							break;
							case "3":
								Detail_Buff[1,2] = StaticData.MessageBoxStringArray[175];
							break;
							case "4":
								Detail_Buff[1,2] = StaticData.MessageBoxStringArray[176];
							break;
						}
						Item_Sub.SetActive(false);
						Accessory_Sub.SetActive(false);
						// Columns 13 and 14 are the two buff lists. This call must come before
						// DrawStrongWeak because it fills Buff_StrongWeak, which DrawStrongWeak
						// reads.
						Draw_Buff(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),13] , InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),14]);
						Detail_Type = InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),4] + "_" + InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),6];
						// Weapons that are not shields use the weapon panel with five stat slots.
						// Shields go to the else branch and use the armour panel.
						if (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),4] != "Shield") {
							Armor_DefenseType[0].SetActive(false);
							Armor_DefenseType[1].SetActive(false);
							Armor_DefenseType[2].SetActive(false);
							Armor_DefenseType[3].SetActive(false);
							Armor_DefenseType[4].SetActive(false);
							Armor_DefenseType[5].SetActive(false);
							Weapon_Sub.SetActive(true);
							Armor_Sub.SetActive(false);
							// Column 6 only picks between the two variants of the first stat icon:
							// the plain one when it is "false", the "0D" one otherwise.
							if (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),6] == "false") {
								Detail_Sub[0,0] = "Texture/B5_State_Inventory/Item_State_Icon_0";
								Weapon_SubIcon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[0,0] ,  typeof(Sprite))));
							} else {
								Detail_Sub[0,0] = "Texture/B5_State_Inventory/Item_State_Icon_0D";
								Weapon_SubIcon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[0,0] ,  typeof(Sprite))));
							}
							Detail_Sub[1,0] = "Texture/B5_State_Inventory/Item_State_Icon_8";
							Weapon_SubIcon[1].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[1,0] ,  typeof(Sprite))));
							Detail_Sub[2,0] = "Texture/B5_State_Inventory/Item_State_Icon_4";
							Weapon_SubIcon[2].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[2,0] ,  typeof(Sprite))));
							// The icon for stat slot 3 follows a priority: column 10 above 0 wins,
							// then column 9 above 0, then the value of column 7. If column 7 is
							// not 0, 1 or 2, the icon from the previous pass stays.
							if (int.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),10]) > 0) {
								Detail_Sub[3,0] = "Texture/B5_State_Inventory/Item_State_Icon_17";
								Weapon_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[3,0] ,  typeof(Sprite))));
							} else {
								if (int.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),9]) > 0) {
									Detail_Sub[3,0] = "Texture/B5_State_Inventory/Item_State_Icon_18";
									Weapon_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[3,0] ,  typeof(Sprite))));
								} else {
									switch (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),7]) {
										case "0":
											Detail_Sub[3,0] = "Texture/B5_State_Inventory/Item_State_Icon_21";
											Weapon_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[3,0] ,  typeof(Sprite))));
											break;
										case "1":
											Detail_Sub[3,0] = "Texture/B5_State_Inventory/Item_State_Icon_19";
											Weapon_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[3,0] ,  typeof(Sprite))));
											break;
										case "2":
											Detail_Sub[3,0] = "Texture/B5_State_Inventory/Item_State_Icon_20";
											Weapon_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[3,0] ,  typeof(Sprite))));
											break;
									}
								}
							}
							// Non-bows show the counter value (column 21 plus the counter bonus)
							// in slot 4, and bows show column 24 plus the blood bonus. Both values
							// are rounded up and shown as percentages.
							if (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),4] != "Bow") {
								Detail_Sub[4,0] = "Texture/B5_State_Inventory/Item_State_Icon_13";
								Weapon_SubIcon[4].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[4,0] ,  typeof(Sprite))));
								EX_ArmorCounter = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),21]) + EquipPlus_Counter));
								Weapon_Text[4].GetComponent<Text>().text = EX_ArmorCounter.ToString() + "%";
								Detail_Sub[4,2] = StaticData.MessageBoxStringArray[68] + " : " + Weapon_Text[4].GetComponent<Text>().text;
							} else {
								Detail_Sub[4,0] = "Texture/B5_State_Inventory/Item_State_Icon_3";
								Weapon_SubIcon[4].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[4,0] ,  typeof(Sprite))));
								EX_ArmorBlood = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),24]) + EquipPlus_Blood));
								Weapon_Text[4].GetComponent<Text>().text = EX_ArmorBlood.ToString() + "%";
								Detail_Sub[4,2] = StaticData.MessageBoxStringArray[72] + " : " + Weapon_Text[4].GetComponent<Text>().text;
							}
							// The bonus lowers the weapon's own column 18 value, clamped at 0.
							// With column 18 at 30 and a bonus of 10 the result is 20; with a
							// bonus of 40 it would be -10 and becomes 0.
							EquipPlus_Invest = (float.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),18]) - EquipPlus_Invest);
							if ((EquipPlus_Invest >= 0) == false) {
								EquipPlus_Invest = 0f;
							}
							// The maximum is the base scaled by the attack bonus, and the minimum
							// lies that many percent below it. Base 100 with a bonus of 25 gives
							// 125; with the reduced value 20 the minimum is round(125 - 1.25 * 20)
							// = 100, shown as "100~125". A value of 0 makes the minimum equal the
							// maximum.
							EX_WeaponAttakMax = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),11]) * (EquipPlus_Attak * 0.01f + 1f)));
							EX_WeaponAttakMin = (int)Mathf.Round((EX_WeaponAttakMax - ((EX_WeaponAttakMax * 0.01f) * EquipPlus_Invest)));
							Weapon_Text[0].GetComponent<Text>().text = EX_WeaponAttakMin.ToString() + "~" + EX_WeaponAttakMax.ToString();
							Detail_Sub[0,2] = StaticData.MessageBoxStringArray[65] + " : " + Weapon_Text[0].GetComponent<Text>().text;
							EX_WeaponCritical = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),16]) + EquipPlus_Critical));
							Weapon_Text[1].GetComponent<Text>().text = EX_WeaponCritical.ToString() + "%";
							Detail_Sub[1,2] = StaticData.MessageBoxStringArray[67] + " : " + Weapon_Text[1].GetComponent<Text>().text;
							EX_WeaponAcc = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),20]) + EquipPlus_Acc));
							// Accuracy is capped at 100 after the bonus is added; critical and the
							// other stats have no cap.
							if (EX_WeaponAcc > 100) {
								EX_WeaponAcc = 100;
							}
							Weapon_Text[2].GetComponent<Text>().text = EX_WeaponAcc.ToString() + "%";
							Detail_Sub[2,2] = StaticData.MessageBoxStringArray[66] + " : " + Weapon_Text[2].GetComponent<Text>().text;
							// Column 9 selects the colour of stat text 3: "0" white, "1" yellow,
							// "2" blue. Any other value keeps the colour from an earlier pass. The
							// text itself is column 8 verbatim.
							switch (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),9]) {
								case "0":
									ChageTextColor("White");
									Weapon_Text[3].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
									break;
								case "1":
									ChageTextColor("Yellow");
									Weapon_Text[3].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
									break;
								case "2":
									ChageTextColor("Blue");
									Weapon_Text[3].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
									break;
							}
							Weapon_Text[3].GetComponent<Text>().text = InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),8];
							Detail_Sub[3,2] = StaticData.MessageBoxStringArray[62] + " : " + Weapon_Text[3].GetComponent<Text>().text;
							// Column 23 is the weapon's own strong/weak string, merged with the
							// three buff-derived strings. Weapon mode updates only the single
							// Weapon_More_Strong_Weak indicator.
							DrawStrongWeak(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),23] , SW_Condition , Buff_StrongWeak[0] , Buff_StrongWeak[1] , "Weapon");
						} else {
							// The shield layout shows the armour panel with all six defense-type
							// markers; DrawStrongWeak then hides them and shows only the slots it
							// fills.
							Armor_DefenseType[0].SetActive(true);
							Armor_DefenseType[1].SetActive(true);
							Armor_DefenseType[2].SetActive(true);
							Armor_DefenseType[3].SetActive(true);
							Armor_DefenseType[4].SetActive(true);
							Armor_DefenseType[5].SetActive(true);
							Weapon_Sub.SetActive(false);
							Armor_Sub.SetActive(true);
							Detail_Sub[0,0] = "Texture/B5_State_Inventory/Item_State_Icon_5";
							Armor_SubIcon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[0,0] ,  typeof(Sprite))));
							Detail_Sub[1,0] = "Texture/B5_State_Inventory/Item_State_Icon_10";
							Armor_SubIcon[1].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[1,0] ,  typeof(Sprite))));
							DrawStrongWeak(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),23] , SW_Condition , Buff_StrongWeak[0] , Buff_StrongWeak[1] , "Armor");
							// Slot 2 of the armour panel is hidden and slot 3 is shown for the
							// rank icon, but the rank icon path is stored in Detail_Sub row 2, so
							// rows and widgets are offset by one here.
							Armor_SubIcon[2].SetActive(false);
							Armor_Text[2].SetActive(false);
							Armor_SubIcon[3].SetActive(true);
							Armor_Text[3].SetActive(true);
							// The rank icon follows the same priority as for weapons: column 10,
							// then column 9, then the value of column 7.
							if (int.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),10]) > 0) {
								Detail_Sub[2,0] = "Texture/B5_State_Inventory/Item_State_Icon_17";
								Armor_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[2,0] ,  typeof(Sprite))));
							} else {
								if (int.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),9]) > 0) {
									Detail_Sub[2,0] = "Texture/B5_State_Inventory/Item_State_Icon_18";
									Armor_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[2,0] ,  typeof(Sprite))));
								} else {
									switch (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),7]) {
										case "0":
											Detail_Sub[2,0] = "Texture/B5_State_Inventory/Item_State_Icon_21";
											Armor_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[2,0] ,  typeof(Sprite))));
											break;
										case "1":
											Detail_Sub[2,0] = "Texture/B5_State_Inventory/Item_State_Icon_19";
											Armor_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[2,0] ,  typeof(Sprite))));
											break;
										case "2":
											Detail_Sub[2,0] = "Texture/B5_State_Inventory/Item_State_Icon_20";
											Armor_SubIcon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[2,0] ,  typeof(Sprite))));
											break;
									}
								}
							}
							switch (InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),9]) {
								case "0":
									ChageTextColor("White");
									Armor_Text[3].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
									break;
								case "1":
									ChageTextColor("Yellow");
									Armor_Text[3].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
									break;
								case "2":
									ChageTextColor("Blue");
									Armor_Text[3].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
									break;
							}
							Armor_Text[3].GetComponent<Text>().text = InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),8];
							Detail_Sub[2,2] = StaticData.MessageBoxStringArray[62] + " : " + Armor_Text[3].GetComponent<Text>().text;
							// Shield resist (column 27) and critical block (column 26) add their
							// bonuses and round up, and both are shown as percentages.
							EX_ArmorResist = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),27]) + EquipPlus_Resist));
							Armor_Text[0].GetComponent<Text>().text = EX_ArmorResist.ToString() + "%";
							Detail_Sub[0,2] = StaticData.MessageBoxStringArray[70] + " : " + Armor_Text[0].GetComponent<Text>().text;
							EX_ArmorCriticalBlock = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[int.Parse(View_Item_Num),26]) + EquipPlus_CriticalBlock));
							Armor_Text[1].GetComponent<Text>().text = EX_ArmorCriticalBlock.ToString() + "%";
							Detail_Sub[1,2] = StaticData.MessageBoxStringArray[289] + " : " + Armor_Text[1].GetComponent<Text>().text;
						}
					break;
					// Armour and accessory branch. Stats are computed first, then packed into at
					// most four visible slots, skipping any stat that is not positive.
					case "ArmorData":
						Detail_Buff[0,3] = null;
						Detail_Buff[1,3] = null;
						// Slot 2 is hidden up front; the stat packing below shows it again if at
						// least three stats are positive.
						Armor_SubIcon[2].SetActive(false);
						Armor_Text[2].SetActive(false);
						SW_Condition = "0_0_0_0_0_0";
						Buff_StrongWeak[0] = ("0_0_0_0_0_0");
						Buff_StrongWeak[1] = ("0_0_0_0_0_0");
						Detail_Buff_Cover[0] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
						Detail_Buff_Cover[1] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
						// Column 10 of the armour row picks the level badge.
						Detail_Level = "Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),10];
						Main_Level.sprite = ((Sprite)(Resources.Load(Detail_Level ,  typeof(Sprite))));
						Main_Level.color = new Color( 1 , 1 , 1 , 1 );
						Buff_i = 0;
						while (Buff_i < Item_Buff_Icon.Length) {
							Item_Buff_Icon[Buff_i].SetActive(false);
							Buff_i += 1;
						}
						if (View_Item_Build_Up != "null") {
							Detail_Cover = "Equip_Up";
							Cover.sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/ItemView_Up" + CoverSpriteSelect ,  typeof(Sprite))));
							Buff_Dummy = View_Item_Build_Up.Replace("P" , string.Empty);
							Buff_Dummy = Buff_Dummy.Replace("A" , string.Empty);
							Buff_Dummy = Buff_Dummy.Replace("U" , string.Empty);
							Buff_Dummy = Buff_Dummy.Replace("B" , string.Empty);
							Buff_Icon[4].SetActive(true);
							print(Buff_Dummy);
							print(View_Item_Build_Up);
							if (("P" + Buff_Dummy) == View_Item_Build_Up) {
								Detail_Buff[4,0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.EquipConditionData[int.Parse(Buff_Dummy),0];
								Buff_Icon[4].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[4,0] ,  typeof(Sprite))));
								Detail_Buff[4,1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(Buff_Dummy),1])];
								Detail_Buff[4,2] = StaticData.ConditionStringArray[(int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(Buff_Dummy),1]) + 1)];
								Detail_Buff_Cover[4] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
								Detail_Buff[4,3] = "BuildUp";
							} else {
								Detail_Buff[4,0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),0];
								Buff_Icon[4].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[4,0] ,  typeof(Sprite))));
								Detail_Buff[4,1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),2])];
								Detail_Buff[4,2] = StaticData.ConditionStringArray[(int.Parse(ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),2]) + 1)];
								if (("B" + Buff_Dummy) == View_Item_Build_Up) {
									Detail_Buff_Cover[4] = "Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow";
									Detail_Buff[4,3] = "Block_Buff";
								} else {
									Detail_Buff_Cover[4] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow";
									Detail_Buff[4,3] = "Buff";
								}
								if (("U" + Buff_Dummy) == View_Item_Build_Up) {
									SW_Condition = ConditionDataSheet.ConditionData[int.Parse(Buff_Dummy),18];
								}
							}
						} else {
							Detail_Cover = "Equip";
							Cover.sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/ItemView" + CoverSpriteSelect ,  typeof(Sprite))));
							Buff_Icon[4].SetActive(true);
							Buff_Icon[4].GetComponent<Image>().sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/Item_BG_Block" ,  typeof(Sprite))));
						}
						Detail_Name = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),1])].Replace("\n" , " ");
						Name_Text.text = Detail_Name;
						Detail_Contents = StaticData.ArmorStringArray[(int.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),1]) + 1)].Replace("\n" , " ");
						Contents_Text.enabled = true;
						Contents_Text.text = Detail_Contents;
						Detail_Icon = "Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),0];
						Main_Icon.sprite = ((Sprite)(Resources.Load(Detail_Icon ,  typeof(Sprite))));
						Main_Icon.enabled = true;
						Main_Icon_Item.enabled = false;
						ArmorDataCount = 0;
						// Defense is the only stat multiplied by its bonus; the others add it.
						// Base 40 with a multiplier of 1.5 gives 60. Each result is rounded up, so
						// 12.2 shows as 13.
						EX_ArmorDefense = Mathf.CeilToInt((float.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),7]) * EquipPlus_Defense));
						EX_ArmorResist = Mathf.CeilToInt((float.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),9]) + EquipPlus_Resist));
						EX_ArmorCounter = Mathf.CeilToInt((float.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),8]) + EquipPlus_Counter));
						EX_ArmorEvasion = Mathf.CeilToInt((float.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),16]) + EquipPlus_Evasion));
						EX_ArmorCriticalBlock = Mathf.CeilToInt((float.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),21]) + EquipPlus_CriticalBlock));
						EX_WeaponAttakMax = Mathf.CeilToInt((float.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),6]) + EquipPlus_Attak));
						EX_WeaponCritical = Mathf.CeilToInt((float.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),22]) + EquipPlus_Critical));
						// MP and HP values are taken straight from columns 3 and 23 with int.Parse
						// and get no build-up bonus.
						EX_ArmorMPBuff = int.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),3]);
						EX_Armor_HP_Plus = int.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),23]);
						EX_WeaponAcc = Mathf.CeilToInt((float.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),13]) + EquipPlus_Acc));
						// Column 4 equal to "Accessory" switches to the accessory layout: type
						// slots without an armour-type description, and an icon chosen from column
						// 5 further down.
						if (InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),4] != "Accessory") {
							Armor_Sub.SetActive(true);
							Accessory_Sub.SetActive(false);
							Buff_Icon[0].SetActive(true);
							Detail_Buff[0,0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),24];
							Buff_Icon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[0,0] ,  typeof(Sprite))));
							Detail_Buff[0,1] = StaticData.MessageBoxStringArray[308];
							Buff_Icon[1].SetActive(true);
							// The weapon-type icon again uses column 5 plus 8, so "0" loads
							// Weapon_Ico_8, the same icon accessories always get.
							Detail_Buff[1,0] = "Texture/F1_UI_WeaponType/Weapon_Ico_" + (int.Parse(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),5]) + 8).ToString();
							Buff_Icon[1].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[1,0] ,  typeof(Sprite))));
							Detail_Buff[1,1] = StaticData.MessageBoxStringArray[115];
							switch (InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),5]) {
								case "0":
									Detail_Buff[1,2] = StaticData.MessageBoxStringArray[172];
								break;
								case "1":
									Detail_Buff[1,2] = StaticData.MessageBoxStringArray[173];
								break;
								case "2":
									Detail_Buff[1,2] = StaticData.MessageBoxStringArray[174];
								break;
								case "3":
									Detail_Buff[1,2] = StaticData.MessageBoxStringArray[175];
								break;
								case "4":
									Detail_Buff[1,2] = StaticData.MessageBoxStringArray[176];
								break;
							}
						} else {
							// Accessories always show Weapon_Ico_8 with message 172 in slot 1. The
							// icon of slot 0 is set later from column 5.
							Buff_Icon[0].SetActive(true);
							Detail_Buff[0,1] = StaticData.MessageBoxStringArray[308];
							Buff_Icon[1].SetActive(true);
							Detail_Buff[1,0] = "Texture/F1_UI_WeaponType/Weapon_Ico_8";
							Buff_Icon[1].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[1,0] ,  typeof(Sprite))));
							Detail_Buff[1,1] = StaticData.MessageBoxStringArray[115];
							Detail_Buff[1,2] = StaticData.MessageBoxStringArray[172];
						}
						// The stats are tried in a fixed priority: defense, resist, counter,
						// evasion, critical block, attack, critical, HP, MP, accuracy. Each
						// positive one takes the next of the four slots. With positive defense,
						// counter, attack, critical and HP, the first four fill the slots and HP
						// is left out.
						if (ArmorDataCount < 4) {
							if (EX_ArmorDefense > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_1";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = EX_ArmorDefense.ToString();
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[69] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_ArmorResist > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_5";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = EX_ArmorResist.ToString();
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[70] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_ArmorCounter > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_13";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = EX_ArmorCounter.ToString();
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[68] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_ArmorEvasion > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_9";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = (EX_ArmorEvasion.ToString() + "%");
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[71] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_ArmorCriticalBlock > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_10";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = (EX_ArmorCriticalBlock.ToString() + "%");
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[289] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_WeaponAttakMax > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_6";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = (EX_WeaponAttakMax.ToString() + "%");
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[24] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_WeaponCritical > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_8";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = (EX_WeaponCritical.ToString() + "%");
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[67] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_Armor_HP_Plus > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_12";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = EX_Armor_HP_Plus.ToString();
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[340] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_ArmorMPBuff > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_7";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = (EX_ArmorMPBuff.ToString() + "%");
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[184] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						if (ArmorDataCount < 4) {
							if (EX_WeaponAcc > 0) {
								Armor_SubIcon[ArmorDataCount].SetActive(true);
								Armor_Text[ArmorDataCount].SetActive(true);
								Detail_Sub[ArmorDataCount,0] = "Texture/B5_State_Inventory/Item_State_Icon_4";
								Armor_SubIcon[ArmorDataCount].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Sub[ArmorDataCount,0] ,  typeof(Sprite))));
								ChageTextColor("White");
								Armor_Text[ArmorDataCount].GetComponent<Text>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
								Armor_Text[ArmorDataCount].GetComponent<Text>().text = (EX_WeaponAcc.ToString() + "%");
								Detail_Sub[ArmorDataCount,2] = StaticData.MessageBoxStringArray[66] + " : " + Armor_Text[ArmorDataCount].GetComponent<Text>().text;
								ArmorDataCount += 1;
							}
						}
						// Slots after the last filled one are hidden. When all four are used,
						// nothing needs hiding.
						if (ArmorDataCount < 4) {
							ArmorDataCount_i = ArmorDataCount;
							while (ArmorDataCount_i < Armor_SubIcon.Length) {
								Armor_SubIcon[ArmorDataCount_i].SetActive(false);
								Armor_Text[ArmorDataCount_i].SetActive(false);
								ArmorDataCount_i += 1;
							}
						}
						// For non-accessories, column 24 both names the slot 0 icon and selects
						// one of ten type descriptions; values outside 0 to 9 keep an earlier
						// description.
						if (InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),4] != "Accessory") {
							switch (InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),24]) {
								case "0":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[294];
								break;
								case "1":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[295];
								break;
								case "2":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[296];
								break;
								case "3":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[297];
								break;
								case "4":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[298];
								break;
								case "5":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[299];
								break;
								case "6":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[300];
								break;
								case "7":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[301];
								break;
								case "8":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[302];
								break;
								case "9":
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[303];
								break;
							}
							Detail_Type = InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),4] + InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),5];
						} else {
							// Accessories map column 5 values "0", "-1", "-2" and "-3" to
							// Armor_Ico_10 to 13. Other values leave slot 0 without a new icon.
							switch (InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),5]) {
								case "0":
									Detail_Buff[0,0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_10";
									Buff_Icon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[0,0] ,  typeof(Sprite))));
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[304];
								break;
								case "-1":
									Detail_Buff[0,0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_11";
									Buff_Icon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[0,0] ,  typeof(Sprite))));
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[305];
								break;
								case "-2":
									Detail_Buff[0,0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_12";
									Buff_Icon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[0,0] ,  typeof(Sprite))));
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[306];
								break;
								case "-3":
									Detail_Buff[0,0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_13";
									Buff_Icon[0].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[0,0] ,  typeof(Sprite))));
									Detail_Buff[0,2] = StaticData.MessageBoxStringArray[307];
								break;
							}
							Detail_Type = InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),5];
						}
						// Columns 11 and 12 are the armour's two buff lists. Draw_Buff runs before
						// DrawStrongWeak so that Buff_StrongWeak holds this item's values.
						Draw_Buff(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),11] , InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),12]);
						Item_Sub.SetActive(false);
						Weapon_Sub.SetActive(false);
						// All six defense markers are switched on, and DrawStrongWeak immediately
						// hides them and re-shows only the slots it fills.
						Armor_DefenseType[0].SetActive(true);
						Armor_DefenseType[1].SetActive(true);
						Armor_DefenseType[2].SetActive(true);
						Armor_DefenseType[3].SetActive(true);
						Armor_DefenseType[4].SetActive(true);
						Armor_DefenseType[5].SetActive(true);
						DrawStrongWeak(InventoryDataSheet.ArmorData[int.Parse(View_Item_Num),17] , SW_Condition , Buff_StrongWeak[0] , Buff_StrongWeak[1] , "Armor");
					break;
				}
			} else {
				// With nothing selected, only the help object is shown; the other widgets keep
				// whatever the last pass drew.
				Not_Eauip_Help.SetActive(true);
			}
			Cal_Start = false;
		}
	}
	
	/// <summary>
	/// Static, so it can be called without a reference to this component. It destroys the canvas
	/// object stored in StaticData.Item_View_Canvas2.
	/// </summary>
	public static void  CloseButton (){
		UnityEngine.Object.Destroy(StaticData.Item_View_Canvas2);
	}
	
	/// <summary>
	/// Button handler: plays the menu click sound before closing.
	/// </summary>
	public virtual void  X_CloseButton (){
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		CloseButton();
	}
	
	/// <summary>
	/// Fills equipment buff slots from two slash-separated lists, each either "false" or entries
	/// like "4", "B4" or "U4". Slots are used in order starting at 2, and the second list continues
	/// where the first stopped, so "B4/6" plus "U2" fills slots 2, 3 and 4.
	/// </summary>
	public virtual void  Draw_Buff ( string Buff_0  ,   string Buff_1  ){
		// Slots 2 and 3 first get a blank block, so they stay visible but empty when the lists are
		// shorter.
		Draw_Buff_Count = 2;
		Buff_Icon[2].SetActive(true);
		Buff_Icon[3].SetActive(true);
		Buff_Icon[2].GetComponent<Image>().sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/Item_BG_Block" ,  typeof(Sprite))));
		Buff_Icon[3].GetComponent<Image>().sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/Item_BG_Block" ,  typeof(Sprite))));
		if (Buff_0 != "false") {
			Draw_Buff_Dummy = Buff_0.Split(new char[]{"/"[0]});
			Draw_Buff_i = 0;
			while (Draw_Buff_i < Draw_Buff_Dummy.Length) {
				// Stripping B, D and U leaves the row number. "B4" becomes "4", and "B" + "4"
				// rebuilds the original, so the entry is framed as a block buff; "4" or "U4"
				// becomes a normal buff.
				Draw_Buff_Dummy2 = Draw_Buff_Dummy[Draw_Buff_i].Replace("B" , string.Empty);
				Draw_Buff_Dummy2 = Draw_Buff_Dummy2.Replace("D" , string.Empty);
				Draw_Buff_Dummy2 = Draw_Buff_Dummy2.Replace("U" , string.Empty);
				Detail_Buff[Draw_Buff_Count,0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Draw_Buff_Dummy2),0];
				Buff_Icon[Draw_Buff_Count].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[Draw_Buff_Count,0] ,  typeof(Sprite))));
				Detail_Buff[Draw_Buff_Count,1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Draw_Buff_Dummy2),2])];
				Detail_Buff[Draw_Buff_Count,2] = StaticData.ConditionStringArray[(int.Parse(ConditionDataSheet.ConditionData[int.Parse(Draw_Buff_Dummy2),2]) + 1)];
				Buff_Icon[Draw_Buff_Count].SetActive(true);
				if (("B" + Draw_Buff_Dummy2) == Draw_Buff_Dummy[Draw_Buff_i]) {
					Detail_Buff_Cover[Draw_Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow";
					Detail_Buff[Draw_Buff_Count,3] = "Block_Buff";
				} else {
					Detail_Buff_Cover[Draw_Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow";
					Detail_Buff[Draw_Buff_Count,3] = "Buff";
				}
				// A U entry copies column 18 of its condition row into Buff_StrongWeak[0]. If the
				// list holds several U entries, the last one wins.
				if (("U" + Draw_Buff_Dummy2) == Draw_Buff_Dummy[Draw_Buff_i]) {
					Buff_StrongWeak[0] = ConditionDataSheet.ConditionData[int.Parse(Draw_Buff_Dummy2),18];
				}
				Draw_Buff_Count += 1;
				Draw_Buff_i += 1;
			}
		}
		// The second list is handled like the first, except that its U entry writes
		// Buff_StrongWeak[1].
		if (Buff_1 != "false") {
			Draw_Buff_Dummy = Buff_1.Split(new char[]{"/"[0]});
			Draw_Buff_i = 0;
			while (Draw_Buff_i < Draw_Buff_Dummy.Length) {
				print(Draw_Buff_i);
				print(Buff_1.Length);
				Draw_Buff_Dummy2 = Draw_Buff_Dummy[Draw_Buff_i].Replace("B" , string.Empty);
				Draw_Buff_Dummy2 = Draw_Buff_Dummy2.Replace("D" , string.Empty);
				Draw_Buff_Dummy2 = Draw_Buff_Dummy2.Replace("U" , string.Empty);
				Detail_Buff[Draw_Buff_Count,0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Draw_Buff_Dummy2),0];
				Buff_Icon[Draw_Buff_Count].GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Buff[Draw_Buff_Count,0] ,  typeof(Sprite))));
				Detail_Buff[Draw_Buff_Count,1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(Draw_Buff_Dummy2),2])];
				Detail_Buff[Draw_Buff_Count,2] = StaticData.ConditionStringArray[(int.Parse(ConditionDataSheet.ConditionData[int.Parse(Draw_Buff_Dummy2),2]) + 1)];
				Buff_Icon[Draw_Buff_Count].SetActive(true);
				if (("B" + Draw_Buff_Dummy2) == Draw_Buff_Dummy[Draw_Buff_i]) {
					Detail_Buff_Cover[Draw_Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow";
					Detail_Buff[Draw_Buff_Count,3] = "Block_Buff";
				} else {
					Detail_Buff_Cover[Draw_Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow";
					Detail_Buff[Draw_Buff_Count,3] = "Buff";
				}
				if (("U" + Draw_Buff_Dummy2) == Draw_Buff_Dummy[Draw_Buff_i]) {
					Buff_StrongWeak[1] = ConditionDataSheet.ConditionData[int.Parse(Draw_Buff_Dummy2),18];
				}
				Draw_Buff_Count += 1;
				Draw_Buff_i += 1;
			}
		}
	}
	
	/// <summary>
	/// Merges four underscore-separated level strings by taking the larger value at each position,
	/// then shows each nonzero result. For "0_1_0_0_2_0", "0_0_0_0_0_0", "0_2_0_0_0_0" and
	/// "0_0_3_0_0_0" the merge is 0, 2, 3, 0, 2, 0. The nonzero entries at positions 1, 2 and 4
	/// fill slots 0, 1 and 2, coloured blue, gold and blue.
	/// </summary>
	public virtual void  DrawStrongWeak ( String DSB_0  ,   String DSB_1  ,   String DSB_2  ,   String DSB_3  ,   String UI_Type  ){
		// The first string sets how many positions are compared. The other three need at least as
		// many parts, and every part must parse as an integer.
		DefenseType_Dummy_0 = DSB_0.Split(new char[]{"_"[0]});
		DefenseType_Dummy_1 = DSB_1.Split(new char[]{"_"[0]});
		DefenseType_Dummy_2 = DSB_2.Split(new char[]{"_"[0]});
		DefenseType_Dummy_3 = DSB_3.Split(new char[]{"_"[0]});
		DSW_Count_i = 0;
		Weapon_More_Strong_Weak_Color = "0";
		DefenseType_Dummy_ED = new string[DefenseType_Dummy_0.Length];
		DSW_i = 0;
		while (DSW_i < DefenseType_Dummy_0.Length) {
			DefenseType_Dummy_ED[DSW_i] = DefenseType_Dummy_0[DSW_i];
			if (int.Parse(DefenseType_Dummy_ED[DSW_i]) < int.Parse(DefenseType_Dummy_1[DSW_i])) {
				DefenseType_Dummy_ED[DSW_i] = DefenseType_Dummy_1[DSW_i];
			}
			DSW_i += 1;
		}
		DSW_i = 0;
		while (DSW_i < DefenseType_Dummy_0.Length) {
			if (int.Parse(DefenseType_Dummy_ED[DSW_i]) < int.Parse(DefenseType_Dummy_2[DSW_i])) {
				DefenseType_Dummy_ED[DSW_i] = DefenseType_Dummy_2[DSW_i];
			}
			DSW_i += 1;
		}
		DSW_i = 0;
		while (DSW_i < DefenseType_Dummy_0.Length) {
			if (int.Parse(DefenseType_Dummy_ED[DSW_i]) < int.Parse(DefenseType_Dummy_3[DSW_i])) {
				DefenseType_Dummy_ED[DSW_i] = DefenseType_Dummy_3[DSW_i];
			}
			DSW_i += 1;
		}
		// Markers are hidden for as many slots as DSB_0 has positions, so slots left unfilled
		// below stay hidden.
		DSW_i = 0;
		while (DSW_i < DefenseType_Dummy_0.Length) {
			Armor_DefenseType[DSW_i].SetActive(false);
			Armor_DefenseType[DSW_i].transform.GetChild(0).GetComponent<Image>().enabled = false;
			DSW_i += 1;
		}
		DSW_i = 0;
		// Slots are packed: DSW_Count_i counts only nonzero entries, while DSW_i keeps the
		// original position for choosing the message and icon.
		while (DSW_i < DefenseType_Dummy_0.Length) {
			if (DefenseType_Dummy_ED[DSW_i] != "0") {
				// The position selects the same six messages that the weapon branch uses to
				// describe attack types.
				switch (DSW_i) {
					case 0:
						Detail_Armor_DefenseType[DSW_Count_i,2] = StaticData.MessageBoxStringArray[164];
						break;
					case 1:
						Detail_Armor_DefenseType[DSW_Count_i,2] = StaticData.MessageBoxStringArray[166];
						break;
					case 2:
						Detail_Armor_DefenseType[DSW_Count_i,2] = StaticData.MessageBoxStringArray[167];
						break;
					case 3:
						Detail_Armor_DefenseType[DSW_Count_i,2] = StaticData.MessageBoxStringArray[168];
						break;
					case 4:
						Detail_Armor_DefenseType[DSW_Count_i,2] = StaticData.MessageBoxStringArray[169];
						break;
					case 5:
						Detail_Armor_DefenseType[DSW_Count_i,2] = StaticData.MessageBoxStringArray[170];
						break;
				}
				// Levels 1, 2 and 3 map to gray, blue and gold and append a level line. Any other
				// nonzero value gets no level line and reuses whatever colour ChageTextColor last
				// set.
				switch (DefenseType_Dummy_ED[DSW_i]) {
					case "1":
						ChageTextColor("Gray");
						Detail_Armor_DefenseType[DSW_Count_i,1] = "Gray";
						Detail_Armor_DefenseType[DSW_Count_i,2] = Detail_Armor_DefenseType[DSW_Count_i,2] + " : \n" + StaticData.MessageBoxStringArray[387];
						break;
					case "2":
						ChageTextColor("Blue");
						Detail_Armor_DefenseType[DSW_Count_i,1] = "Blue";
						Detail_Armor_DefenseType[DSW_Count_i,2] = Detail_Armor_DefenseType[DSW_Count_i,2] + " : \n" + StaticData.MessageBoxStringArray[388];
						break;
					case "3":
						ChageTextColor("Gold");
						Detail_Armor_DefenseType[DSW_Count_i,1] = "Gold";
						Detail_Armor_DefenseType[DSW_Count_i,2] = Detail_Armor_DefenseType[DSW_Count_i,2] + " : \n" + StaticData.MessageBoxStringArray[389];
						break;
				}
				Detail_Armor_DefenseType[DSW_Count_i,3] = UI_Type;
				// In Armor mode, the icon is named by position but drawn in the packed slot: a
				// value at position 4 that lands in slot 2 shows AttackTypeIcon_4 there.
				if (UI_Type == "Armor") {
					Armor_DefenseType[DSW_Count_i].SetActive(true);
					Armor_DefenseType[DSW_Count_i].transform.GetChild(0).GetComponent<Image>().enabled = true;
					Armor_DefenseType[DSW_Count_i].transform.GetChild(0).GetComponent<Image>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 1 );
					Detail_Armor_DefenseType[DSW_Count_i,0] = "Texture/B6_NewButton/Skill/AttackTypeIcon_" + DSW_i.ToString();
					Armor_DefenseType[DSW_Count_i].transform.GetChild(0).GetComponent<Image>().sprite = ((Sprite)(Resources.Load(Detail_Armor_DefenseType[DSW_Count_i,0] ,  typeof(Sprite))));
				} else {
					Detail_Armor_DefenseType[DSW_Count_i,0] = "Texture/B6_NewButton/Skill/AttackTypeIcon_" + DSW_i.ToString();
					Weapon_More_Strong_Weak.SetActive(true);
					if (int.Parse(Weapon_More_Strong_Weak_Color) < int.Parse(DefenseType_Dummy_ED[DSW_i])) {
						Weapon_More_Strong_Weak_Color = DefenseType_Dummy_ED[DSW_i];
						Weapon_More_Strong_Weak.transform.GetChild(0).GetComponent<Image>().color = new Color( TextColor_0 , TextColor_1 , TextColor_2 , 0 );
						Weapon_More_Strong_Weak.transform.GetChild(1).GetComponent<Image>().sprite = ((Sprite)(Resources.Load("Texture/B5_State_Inventory/WeaponMoreStrongWeak" ,  typeof(Sprite))));
					}
				}
				DSW_Count_i += 1;
			}
			DSW_i += 1;
		}
	}
	
	/// <summary>
	/// Sets the three TextColor_ channels for a colour name. Names not listed leave the channels as
	/// they were, so the caller then gets the previous colour.
	/// </summary>
	public virtual void  ChageTextColor ( String ChageColor  ){
		switch (ChageColor) {
			case "Gray":
				TextColor_0 = 0.5f;
				TextColor_1 = 0.5f;
				TextColor_2 = 0.5f;
				break;
			case "Black":
				TextColor_0 = 0f;
				TextColor_1 = 0f;
				TextColor_2 = 0f;
				break;
			case "Yellow":
				TextColor_0 = 1f;
				TextColor_1 = 0.94f;
				TextColor_2 = 0.03f;
				break;
			case "Purple":
				TextColor_0 = 1f;
				TextColor_1 = 0f;
				TextColor_2 = 0.89f;
				break;
			case "Blue":
				TextColor_0 = 0.13f;
				TextColor_1 = 0.5f;
				TextColor_2 = 1f;
				break;
			case "Green":
				TextColor_0 = 0.28f;
				TextColor_1 = 1f;
				TextColor_2 = 0.2f;
				break;
			case "White":
				TextColor_0 = 1f;
				TextColor_1 = 1f;
				TextColor_2 = 1f;
				break;
			case "Red":
				TextColor_0 = 1f;
				TextColor_1 = 0f;
				TextColor_2 = 0f;
				break;
			case "Gold":
				TextColor_0 = 1f;
				TextColor_1 = 0.7f;
				TextColor_2 = 0f;
				break;
			case "Pink":
				TextColor_0 = 1f;
				TextColor_1 = 0.7f;
				TextColor_2 = 0.95f;
				break;
		}
	}
	
	/// <summary>
	/// Opens the detail window only when an entry is selected. The prefab name ends with
	/// StaticData.Canvas_Screen_Data, the new object is kept in StaticData.Item_Detail_View, and
	/// Item_View_Detail.Detail_Source is set to "2" before the sound plays.
	/// </summary>
	public virtual void  Detal_View (){
		if (View_Item_Num != "null") {
			StaticData.Item_Detail_View = UnityEngine.Object.Instantiate(((GameObject)(Resources.Load("Prefab/UI/Item_Detail_View" + StaticData.Canvas_Screen_Data ,  typeof(GameObject)))),new Vector3( 0 , 0 , 0 ),Quaternion.Euler( 0 , 0 , 0 ));
			StaticData.Item_Detail_View.SetActive(true);
			Item_View_Detail.Detail_Source = "2";
			StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
		}
	}
	
	public virtual void  Main (){}
}

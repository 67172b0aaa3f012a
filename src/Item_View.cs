/*
 * Fills a Unity UI panel that shows one inventory entry (an item, a weapon or a piece of armor)
 * and stores the texts and sprite paths it builds in static Detail_* arrays. Other code sets
 * View_Item_Type, View_Item_Num and View_Item_Build_Up and then raises Cal_Start. On the next
 * frame Update reads the entry's row from InventoryDataSheet, applies any build-up bonus from
 * ConditionDataSheet, redraws icons, names and stat labels, and clears Cal_Start so the work runs
 * once per request. For equipment, State_Data first computes the stats of the gear the chosen hero
 * already wears, so each new stat can be colored against it through ChageTextColor. Draw_Buff and
 * DrawStrongWeak then add buff icons and per-type level markers, and static helpers close the
 * panel, slide it sideways and back, and open a separate detail prefab.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The panel's MonoBehaviour. Most private fields are scratch state that one refresh reuses, while
/// the static fields carry the request in and the built texts out. Because those fields are static,
/// only one panel's request and results can be held at a time.
/// </summary>
[System.Serializable]
public class Item_View : MonoBehaviour
{
  /// <summary>
  /// Layout sub-panels for the entry kinds. Items turn on Item_Sub, non-shield weapons turn on
  /// Weapon_Sub, and shields and non-accessory armor turn on Armor_Sub. Each branch of Update
  /// switches off the sub-panels it does not use.
  /// </summary>
  public GameObject Weapon_Sub;
  public GameObject Armor_Sub;
  public GameObject Accessory_Sub;
  public GameObject Item_Sub;
  /// <summary>
  /// Background image. Its sprite path depends on the kind (item, plain equipment or built-up
  /// equipment) plus the CoverSpriteSelect suffix, so a wide canvas gets its own cover art.
  /// </summary>
  public UnityEngine.UI.Image Cover;
  public Text Name_Text;
  public Text Contents_Text;
  /// <summary>
  /// Used instead of Contents_Text only for items viewed in the Stage scene while
  /// StaticData.Item_View_Get is false. In that case the use text below carries a colored line
  /// taken from MessageBoxStringArray.
  /// </summary>
  public Text Item_Contents_Text;
  public Text Item_Contents_Use_Text;
  /// <summary>
  /// Main_Icon_Item shows item icons and Main_Icon shows weapon and armor icons. Every branch
  /// enables one and disables the other, so only one is visible at a time.
  /// </summary>
  public Image Main_Icon_Item;
  public Image Main_Icon;
  /// <summary>
  /// Level badge. Items clear its sprite and tint it black. Equipment loads an Item_Level_ sprite
  /// named by a sheet column and tints it white.
  /// </summary>
  public Image Main_Level;
  /// <summary>
  /// Equipment buff slots. Slots 0 and 1 hold type icons, Draw_Buff fills slots from index 2
  /// upward, and slot 4 also holds the build-up icon. Update resets one Detail_Buff row per slot,
  /// so this array can have at most five entries, the row count of Detail_Buff.
  /// </summary>
  public GameObject[] Buff_Icon;
  /// <summary>
  /// Buff slots for plain items. Each refresh resets them to a blank block sprite and fills them in
  /// order from the '/'-separated list in the item's row.
  /// </summary>
  public GameObject[] Item_Buff_Icon;
  /// <summary>
  /// Marker shown on weapons when DrawStrongWeak finds any nonzero level. Update hides it at the
  /// start of every refresh.
  /// </summary>
  public GameObject Weapon_More_Strong_Weak;
  public Image ItemQuickMark;
  /// <summary>
  /// The highest level, as a string, that DrawStrongWeak has seen in weapon mode. It is reset to
  /// "0" on every DrawStrongWeak call and is only raised within a call.
  /// </summary>
  public static string Weapon_More_Strong_Weak_Color;
  private string[] Buff_String;
  private string Buff_Dummy;
  /// <summary>
  /// Shared loop index. Update reuses it for every one of its loops, so none of those loops may be
  /// nested inside another.
  /// </summary>
  private int Buff_i;
  private int Buff_Count;
  private string[] Defense_Type_Dummy;
  /// <summary>
  /// Frame sprite path for each buff slot, parallel to the rows of Detail_Buff.
  /// </summary>
  public static string[] Detail_Buff_Cover = new string[5];
  /// <summary>
  /// One row per buff slot. Column 0 is the icon path, 1 the title, 2 the description, and 3 a kind
  /// tag such as "Destroy", "ActiveBuff", "BuildUp", "Block_Buff" or "Buff". Column 0 is set to
  /// "false" for each Buff_Icon slot at the start of a refresh, so a slot no branch fills reads
  /// "false".
  /// </summary>
  public static string[,] Detail_Buff = new string[5, 4];
  /// <summary>
  /// One row per stat slot. Column 0 is the icon path and column 2 the "label : value" text. Column
  /// 0 is reset to "false" for all five rows at the start of each refresh.
  /// </summary>
  public static string[,] Detail_Sub = new string[5, 3];
  /// <summary>
  /// Rows written by DrawStrongWeak in packed order, holding only the nonzero levels. Column 0 is
  /// the icon path, 1 a color name, 2 the label text, and 3 the UI_Type passed in. The six rows
  /// match the six parts of a level string.
  /// </summary>
  public static string[,] Detail_Armor_DefenseType = new string[6, 4];
  /// <summary>
  /// Request inputs, set by other code before Cal_Start is raised. They are the sheet name
  /// ("ItemData", "WeaponData" or "ArmorData"), the row index as a string, and the build-up code.
  /// The literal string "null" in View_Item_Num or View_Item_Build_Up means none.
  /// </summary>
  public static string View_Item_Type;
  public static string View_Item_Num;
  public static string View_Item_Build_Up;
  /// <summary>
  /// Mirrors ItemQuickMark.enabled. Only the item branch sets it, so after viewing equipment it
  /// keeps the value from the last item shown.
  /// </summary>
  public static bool QuickItem;
  /// <summary>
  /// Suffix appended to cover sprite paths. It is "_Wide" when the canvas mode is "_All", and
  /// otherwise null, which string concatenation treats as empty.
  /// </summary>
  private string CoverSpriteSelect;
  /// <summary>
  /// Next free armor stat slot while the armor branch packs stats into Armor_SubIcon and
  /// Armor_Text. ArmorDataCount_i then walks the leftover slots to hide them.
  /// </summary>
  private int ArmorDataCount;
  private int ArmorDataCount_i;
  /// <summary>
  /// Stats of the gear the hero currently has in the matching slot. State_Data fills them, and they
  /// are used only as the comparison side when St_Cal is true.
  /// </summary>
  private int St_Equip_Acc;
  private int St_Equip_Attack;
  private int St_Equip_Critical;
  private int St_Equip_Counter;
  private int St_Equip_Defense;
  private int St_Equip_Resist;
  private int St_Equip_Blood;
  private int St_Equip_Evasion;
  private int St_Equip_Movement;
  private int St_Equip_HP_Plus;
  private int St_Equip_MPBuff;
  private int St_Equip_CriticalBlock;
  private int St_Equip_Range;
  /// <summary>
  /// The equipped entry split on '_'. Part 0 is the row index ("-1" when the slot is empty) and
  /// part 1 the build-up code.
  /// </summary>
  private string[] St_Equip_Num;
  /// <summary>
  /// True when State_Data found a hero to compare against. When false, every compared stat is drawn
  /// White.
  /// </summary>
  private bool St_Cal;
  /// <summary>
  /// The hero's two hand slots, each split on '_' into row index and build-up code. State_Data uses
  /// them to choose which weapon to compare a viewed weapon against.
  /// </summary>
  private string[] Right_Weapon;
  private string[] Left_Weapon;
  /// <summary>
  /// Attack of each hand after its own attack bonus, used only to break ties when State_Data picks
  /// a hand.
  /// </summary>
  private int Right_Weapon_Attack;
  private int Left_Weapon_Attack;
  /// <summary>
  /// Hero row used for comparison when the panel was opened from the Shop. A negative value turns
  /// comparison off for Shop views.
  /// </summary>
  public static int Shop_HeroButton_Num;
  /// <summary>
  /// Build-up bonuses of the equipped gear, encoded like the EquipPlus_ fields. Defense is a
  /// multiplier whose neutral value is 1; the others are added to base values.
  /// </summary>
  private float St_EquipPlus_Attak;
  private float St_EquipPlus_Critical;
  private float St_EquipPlus_Acc;
  private float St_EquipPlus_Defense;
  private float St_EquipPlus_Counter;
  private float St_EquipPlus_Resist;
  private float St_EquipPlus_Evasion;
  private float St_EquipPlus_Invest;
  private float St_EquipPlus_Blood;
  private float St_EquipPlus_CriticalBlock;
  /// <summary>
  /// Numeric part of the equipped gear's "P" build-up code, used as a row index into
  /// EquipConditionData.
  /// </summary>
  private string St_Equip_Buff;
  /// <summary>
  /// Draw_Buff state. Draw_Buff_Count is the next Buff_Icon slot, starting at 2, and the dummies
  /// hold the split list and the current entry with its letters removed.
  /// </summary>
  private int Draw_Buff_Count;
  private int Draw_Buff_i;
  private string[] Draw_Buff_Dummy;
  private string Draw_Buff_Dummy2;
  /// <summary>
  /// Level strings picked up from "U" entries by Draw_Buff, one per buff list. Both are reset to
  /// all zeros before Draw_Buff runs, so a list without a "U" entry adds nothing to
  /// DrawStrongWeak's element-wise maximum.
  /// </summary>
  private string[] Buff_StrongWeak = new string[2];
  /// <summary>
  /// Root rect of the panel, assigned in the inspector. Start copies it to Static_ItemView_Rect so
  /// the static positioning helpers can reach it.
  /// </summary>
  public RectTransform ItemView_Rect;
  public static RectTransform Static_ItemView_Rect;
  /// <summary>
  /// Texts and sprite paths of the entry currently shown. They are kept in statics so they outlive
  /// the refresh that built them, and Detal_View opens the detail prefab without passing them
  /// along.
  /// </summary>
  public static string Detail_Type;
  public static string Detail_Icon;
  public static string Detail_Name;
  public static string Detail_Contents;
  public static string Detail_Cover;
  public static string Detail_Level;
  /// <summary>
  /// Stats of the viewed entry after build-up bonuses, all reset to 0 at the start of each refresh.
  /// Armor reuses the EX_Weapon* fields for its attack, critical and accuracy values.
  /// </summary>
  private int EX_WeaponAttakMax;
  private int EX_WeaponAttakMin;
  private int EX_WeaponAcc;
  private int EX_WeaponCritical;
  private int EX_ArmorCounter;
  private int EX_ArmorBlood;
  private int EX_ArmorResist;
  private int EX_ArmorCriticalBlock;
  private int EX_ArmorDefense;
  private int EX_ArmorAttack;
  private int EX_ArmorEvasion;
  private int EX_ArmorMPBuff;
  private int EX_Armor_HP_Plus;
  private string EX_StrenghCheckDummy;
  /// <summary>
  /// Build-up bonuses of the viewed entry, taken from a row of EquipConditionData. Defense is a
  /// multiplier (1 with no bonus), Attak scales weapon attack as a percent, and Invest is
  /// subtracted from the weapon's column 18. The rest are added to the base value.
  /// </summary>
  private float EquipPlus_Attak;
  private float EquipPlus_Critical;
  private float EquipPlus_Acc;
  private float EquipPlus_Defense;
  private float EquipPlus_Counter;
  private float EquipPlus_Resist;
  private float EquipPlus_Evasion;
  private float EquipPlus_Invest;
  private float EquipPlus_Blood;
  private float EquipPlus_CriticalBlock;
  /// <summary>
  /// Value labels for the weapon and armor layouts. The armor layout packs its visible stats into
  /// Armor_Text from index 0 and hides the rest.
  /// </summary>
  public GameObject[] Weapon_Text;
  public GameObject[] Armor_Text;
  public GameObject Acc_Text;
  public GameObject Acc_SubIcon;
  public GameObject[] Weapon_SubIcon;
  public GameObject[] Armor_SubIcon;
  /// <summary>
  /// Six per-type markers. DrawStrongWeak hides those covered by the level string and shows the
  /// nonzero ones packed from index 0.
  /// </summary>
  public GameObject[] Armor_DefenseType;
  /// <summary>
  /// Level string taken from a "U" build-up code, or all zeros. It is one of the four inputs that
  /// DrawStrongWeak combines.
  /// </summary>
  private string SW_Condition;
  private int DSW_Count_i;
  private int DSW_i;
  /// <summary>
  /// Split forms of DrawStrongWeak's four inputs. DefenseType_Dummy_ED holds their element-wise
  /// maximum.
  /// </summary>
  private string[] DefenseType_Dummy_0;
  private string[] DefenseType_Dummy_1;
  private string[] DefenseType_Dummy_2;
  private string[] DefenseType_Dummy_3;
  private string[] DefenseType_Dummy_ED;
  private string DFTDummy;
  /// <summary>
  /// RGB output of ChageTextColor. Every caller builds a Color from it right after the call, so its
  /// value matters only immediately after each call.
  /// </summary>
  private float TextColor_0;
  private float TextColor_1;
  private float TextColor_2;
  /// <summary>
  /// Request flag. Other code sets it after filling the View_Item_* fields, and Update clears it
  /// once the panel is drawn.
  /// </summary>
  public static bool Cal_Start;

  // Awake is called when the script instance is being loaded.
  public virtual void Awake()
  {
  }

  // Start is called just before any of the Update methods is called the first time.
  public virtual void Start()
  {
    // Publishes the rect for the static Center_ItemView and Return_ItemView, which have no
    // instance to read it from. Those helpers depend on Start having run first.
    Item_View.Static_ItemView_Rect = this.ItemView_Rect;
  }

  // Update is called every frame, if the MonoBehaviour is enabled.
  public virtual void Update()
  {
    // Work happens only on frames where Cal_Start is set. It is cleared at the end, so each
    // request is drawn once rather than every frame.
    if (Item_View.Cal_Start == true)
    {
      // The "_All" canvas mode selects wide cover sprites. Any other mode uses the plain sprite
      // names.
      if (StaticData.Canvas_Screen_Data == "_All")
        this.CoverSpriteSelect = "_Wide";
      else
        this.CoverSpriteSelect = null;
      // Scales a base size of 25 by the ratio of StaticData.Screen_H to
      // StaticData.Text_Size_Scrren, truncated to an int, so the text grows with screen height.
      this.Name_Text.resizeTextMaxSize = (int) (25 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
      this.Contents_Text.resizeTextMaxSize = (int) (25 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
      this.Item_Contents_Text.resizeTextMaxSize = (int) (25 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
      this.Item_Contents_Use_Text.resizeTextMaxSize = (int) (25 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
      // Stat labels get the same scaling but from a base of 20, so they stay smaller than the name
      // and description.
      for (this.Buff_i = 0; this.Buff_i < this.Weapon_Text.Length; ++this.Buff_i)
        this.Weapon_Text[this.Buff_i].GetComponent<Text>().resizeTextMaxSize = (int) (20 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
      for (this.Buff_i = 0; this.Buff_i < this.Armor_Text.Length; ++this.Buff_i)
        this.Armor_Text[this.Buff_i].GetComponent<Text>().resizeTextMaxSize = (int) (20 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
      this.Acc_Text.GetComponent<Text>().resizeTextMaxSize = (int) (20 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
      // Hidden here and shown again only by DrawStrongWeak in weapon mode, so a marker from the
      // previously viewed entry does not linger.
      this.Weapon_More_Strong_Weak.SetActive(false);
      // Every EX_ value is cleared before the branch that fills it. A stat a branch does not
      // compute therefore reads 0, which is also what the armor slot packing below uses to skip
      // it.
      this.EX_WeaponAttakMax = 0;
      this.EX_WeaponAttakMin = 0;
      this.EX_WeaponCritical = 0;
      this.EX_WeaponAcc = 0;
      this.EX_ArmorDefense = 0;
      this.EX_ArmorAttack = 0;
      this.EX_ArmorCounter = 0;
      this.EX_ArmorResist = 0;
      this.EX_ArmorEvasion = 0;
      this.EX_ArmorBlood = 0;
      this.EX_ArmorCriticalBlock = 0;
      this.EX_ArmorMPBuff = 0;
      this.EX_Armor_HP_Plus = 0;
      // No-bonus defaults. Defense starts at 1 because it multiplies the base defense; every other
      // bonus starts at 0 because it is added.
      this.EquipPlus_Attak = 0.0f;
      this.EquipPlus_Critical = 0.0f;
      this.EquipPlus_Acc = 0.0f;
      this.EquipPlus_Defense = 1f;
      this.EquipPlus_Counter = 0.0f;
      this.EquipPlus_Resist = 0.0f;
      this.EquipPlus_Evasion = 0.0f;
      this.EquipPlus_Invest = 0.0f;
      this.EquipPlus_Blood = 0.0f;
      this.EquipPlus_CriticalBlock = 0.0f;
      // Resets column 0 of each detail table to "false", so rows that this refresh does not fill
      // read "false" rather than the previous entry's data.
      for (this.Buff_i = 0; this.Buff_i < 6; ++this.Buff_i)
        Item_View.Detail_Armor_DefenseType[this.Buff_i, 0] = "false";
      for (this.Buff_i = 0; this.Buff_i < this.Buff_Icon.Length; ++this.Buff_i)
        Item_View.Detail_Buff[this.Buff_i, 0] = "false";
      for (this.Buff_i = 0; this.Buff_i < 5; ++this.Buff_i)
        Item_View.Detail_Sub[this.Buff_i, 0] = "false";
      // The string "null" in View_Item_Num skips all drawing. Cal_Start and Item_View_Get are
      // still cleared below.
      if (Item_View.View_Item_Num != "null")
      {
        if (Item_View.View_Item_Build_Up != "null")
        {
          // Strips P, A, U and B and checks whether prefixing "P" restores the code. That holds
          // for a code made of P followed by a number: "P3" gives "3" and matches, while "B3" also
          // gives "3" but "P3" differs, so only P codes feed the EquipPlus bonuses.
          this.EX_StrenghCheckDummy = Item_View.View_Item_Build_Up.Replace("P", string.Empty);
          this.EX_StrenghCheckDummy = this.EX_StrenghCheckDummy.Replace("A", string.Empty);
          this.EX_StrenghCheckDummy = this.EX_StrenghCheckDummy.Replace("U", string.Empty);
          this.EX_StrenghCheckDummy = this.EX_StrenghCheckDummy.Replace("B", string.Empty);
          if ("P" + this.EX_StrenghCheckDummy == Item_View.View_Item_Build_Up)
          {
            // Columns 2 to 11 of that EquipConditionData row become the bonuses. Defense becomes a
            // multiplier, so a value of 50 gives 1.5, and Resist is read with int.Parse, so column
            // 7 must be a whole number.
            this.EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 2]);
            this.EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 3]);
            this.EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 4]);
            this.EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 5]) * 0.01f + 1f;
            this.EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 6]);
            this.EquipPlus_Resist = int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 7]);
            this.EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 8]);
            this.EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 9]);
            this.EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 10]);
            this.EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.EX_StrenghCheckDummy), 11]);
          }
        }
        // Switch on the sheet name. A null or unmatched name leaves the panel untouched apart from
        // the resets above.
        string viewItemType = Item_View.View_Item_Type;
        if (viewItemType != null)
        {
          switch (viewItemType)
          {
            case "ItemData":
              // The quick mark and QuickItem are on when column 12 of the item's row is "false",
              // and off for any other value.
              if (InventoryDataSheet.ItemData[int.Parse(Item_View.View_Item_Num), 12] == "false")
              {
                this.ItemQuickMark.enabled = true;
                Item_View.QuickItem = true;
              }
              else
              {
                this.ItemQuickMark.enabled = false;
                Item_View.QuickItem = false;
              }
              // Items have no Detail_Type, and their level badge is blanked rather than loaded.
              Item_View.Detail_Type = null;
              Item_View.Detail_Cover = "Item";
              this.Main_Level.sprite = null;
              this.Main_Level.color = new Color(0.0f, 0.0f, 0.0f, 1f);
              // Names and descriptions come in pairs in StaticData.ItemStringArray: the index in
              // column 1 gives the name and the next index the description. Line breaks are turned
              // into spaces.
              Item_View.Detail_Name = StaticData.ItemStringArray[int.Parse(InventoryDataSheet.ItemData[int.Parse(Item_View.View_Item_Num), 1])].Replace("\n", " ");
              this.Name_Text.text = Item_View.Detail_Name;
              this.Cover.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/ItemView_Item" + this.CoverSpriteSelect, typeof (Sprite));
              Item_View.Detail_Contents = StaticData.ItemStringArray[int.Parse(InventoryDataSheet.ItemData[int.Parse(Item_View.View_Item_Num), 1]) + 1].Replace("\n", " ");
              // Inside the Stage scene, unless StaticData.Item_View_Get is set, the item view also
              // shows whether the item can be used now. Everywhere else it shows only the plain
              // description.
              if (SceneManager.GetActiveScene().name == "Stage" && !StaticData.Item_View_Get)
              {
                this.Contents_Text.enabled = false;
                this.Item_Contents_Text.enabled = true;
                this.Item_Contents_Use_Text.enabled = true;
                this.Item_Contents_Text.text = Item_View.Detail_Contents;
                // Checked in order: column 4 equal to "0" gives red message 466, then a "friend"
                // button type gives red 465, then a "hero" type is checked further. Any other
                // button type leaves the use text as it was.
                if (InventoryDataSheet.ItemData[int.Parse(Item_View.View_Item_Num), 4] == "0")
                {
                  this.Item_Contents_Use_Text.color = new Color(1f, 0.0f, 0.0f, 1f);
                  this.Item_Contents_Use_Text.text = StaticData.MessageBoxStringArray[466];
                }
                else if (GameManager.PlayerButtonType == "friend")
                {
                  this.Item_Contents_Use_Text.color = new Color(1f, 0.0f, 0.0f, 1f);
                  this.Item_Contents_Use_Text.text = StaticData.MessageBoxStringArray[465];
                }
                else if (GameManager.PlayerButtonType == "hero")
                {
                  // For a hero, columns 40 and 64 of the hero row at GameManager.Skill_Use_Int
                  // must both read "true". Then the line is green message 439; otherwise it is red
                  // message 404.
                  if (GameManager.StageHeroArray[GameManager.Skill_Use_Int, 40] == "true" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 64] == "true")
                  {
                    this.Item_Contents_Use_Text.color = new Color(0.28f, 1f, 0.2f, 1f);
                    this.Item_Contents_Use_Text.text = StaticData.MessageBoxStringArray[439];
                  }
                  else
                  {
                    this.Item_Contents_Use_Text.color = new Color(1f, 0.0f, 0.0f, 1f);
                    this.Item_Contents_Use_Text.text = StaticData.MessageBoxStringArray[404];
                  }
                }
              }
              else
              {
                this.Contents_Text.enabled = true;
                this.Item_Contents_Text.enabled = false;
                this.Item_Contents_Use_Text.enabled = false;
                this.Contents_Text.text = Item_View.Detail_Contents;
              }
              // Item icons are named by column 0 of the row and come from the B4_UI_Ico folder,
              // not the equipment icon folders.
              Item_View.Detail_Icon = "Texture/B4_UI_Ico/Icon_" + InventoryDataSheet.ItemData[int.Parse(Item_View.View_Item_Num), 0];
              this.Main_Icon_Item.sprite = (Sprite) Resources.Load(Item_View.Detail_Icon, typeof (Sprite));
              this.Main_Icon_Item.enabled = true;
              this.Main_Icon.enabled = false;
              // Equipment buff slots are hidden for items, since items use their own
              // Item_Buff_Icon row.
              for (this.Buff_i = 0; this.Buff_i < this.Buff_Icon.Length; ++this.Buff_i)
                this.Buff_Icon[this.Buff_i].SetActive(false);
              // Every item buff slot is reset to a white, blank block sprite. Slots the list below
              // does not reach stay visible but empty.
              for (this.Buff_i = 0; this.Buff_i < this.Item_Buff_Icon.Length; ++this.Buff_i)
              {
                this.Item_Buff_Icon[this.Buff_i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                this.Item_Buff_Icon[this.Buff_i].GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_BG_Block", typeof (Sprite));
                this.Item_Buff_Icon[this.Buff_i].SetActive(true);
              }
              // Column 11 is a '/'-separated list of condition codes, or "false" for none. For
              // example, "D7/3" fills slot 0 from ConditionData row 7 as a red "Destroy" entry and
              // slot 1 from row 3 as an "ActiveBuff".
              if (InventoryDataSheet.ItemData[int.Parse(Item_View.View_Item_Num), 11] != "false")
              {
                // "/"[0] is the char '/', used as the separator for String.Split.
                this.Buff_String = InventoryDataSheet.ItemData[int.Parse(Item_View.View_Item_Num), 11].Split("/"[0]);
                this.Buff_Count = 0;
                for (this.Buff_i = 0; this.Buff_i < this.Buff_String.Length; ++this.Buff_i)
                {
                  // Removes the letters B, U and D to leave the ConditionData row index. The D
                  // check below then tells a destroy entry from the others.
                  this.Buff_Dummy = this.Buff_String[this.Buff_i].Replace("B", string.Empty);
                  this.Buff_Dummy = this.Buff_Dummy.Replace("U", string.Empty);
                  this.Buff_Dummy = this.Buff_Dummy.Replace("D", string.Empty);
                  // Buff_Count always equals Buff_i here. The list therefore needs no more entries
                  // than Item_Buff_Icon has slots, and no more than the five rows of Detail_Buff.
                  this.Item_Buff_Icon[this.Buff_Count].SetActive(true);
                  // True only when the code was "D" followed by the index. Such entries get a red
                  // tint, a red frame, a "_xRed" icon path, and a description headed by message
                  // 424 in brackets.
                  if ("D" + this.Buff_Dummy == this.Buff_String[this.Buff_i])
                  {
                    Item_View.Detail_Buff[this.Buff_Count, 0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 0] + "_xRed";
                    this.Item_Buff_Icon[this.Buff_Count].GetComponent<Image>().color = new Color(1f, 0.0f, 0.0f, 1f);
                    Item_View.Detail_Buff_Cover[this.Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Red";
                    // ConditionStringArray stores a title at the index in column 2 of the
                    // ConditionData row and its description at the next index.
                    Item_View.Detail_Buff[this.Buff_Count, 2] = "[" + StaticData.MessageBoxStringArray[424] + "]" + "\n" + StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 2]) + 1];
                    Item_View.Detail_Buff[this.Buff_Count, 3] = "Destroy";
                  }
                  else
                  {
                    Item_View.Detail_Buff[this.Buff_Count, 0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 0];
                    Item_View.Detail_Buff_Cover[this.Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Blue";
                    this.Item_Buff_Icon[this.Buff_Count].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    Item_View.Detail_Buff[this.Buff_Count, 2] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 2]) + 1];
                    Item_View.Detail_Buff[this.Buff_Count, 3] = "ActiveBuff";
                  }
                  // The sprite is loaded with "_xRed" removed, so the red look on screen comes
                  // from the Image color set above. The "_xRed" path stays in Detail_Buff for
                  // later readers.
                  this.Item_Buff_Icon[this.Buff_Count].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[this.Buff_Count, 0].Replace("_xRed", string.Empty), typeof (Sprite));
                  Item_View.Detail_Buff[this.Buff_Count, 1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 2])];
                  ++this.Buff_Count;
                }
              }
              // Only the item layout is shown, and all six type markers are hidden because items
              // have no per-type levels.
              this.Item_Sub.SetActive(true);
              this.Armor_Sub.SetActive(false);
              this.Accessory_Sub.SetActive(false);
              this.Weapon_Sub.SetActive(false);
              this.Armor_DefenseType[0].SetActive(false);
              this.Armor_DefenseType[1].SetActive(false);
              this.Armor_DefenseType[2].SetActive(false);
              this.Armor_DefenseType[3].SetActive(false);
              this.Armor_DefenseType[4].SetActive(false);
              this.Armor_DefenseType[5].SetActive(false);
              break;
            case "WeaponData":
              this.ItemQuickMark.enabled = false;
              // Clears the kind tags of slots 0 and 1, which hold type icons rather than buffs, so
              // tags from a previous item view do not remain.
              Item_View.Detail_Buff[0, 3] = null;
              Item_View.Detail_Buff[1, 3] = null;
              // State_Data runs first, with the weapon's kind from column 4, because every
              // comparison below reads St_Cal and the St_Equip_* values it sets.
              this.State_Data(Item_View.View_Item_Type, InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 4]);
              // The three level strings are reset before the build-up code and Draw_Buff get a
              // chance to overwrite them. DrawStrongWeak then combines whatever they hold.
              this.SW_Condition = "0_0_0_0_0_0";
              this.Buff_StrongWeak[0] = "0_0_0_0_0_0";
              this.Buff_StrongWeak[1] = "0_0_0_0_0_0";
              Item_View.Detail_Buff_Cover[0] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
              Item_View.Detail_Buff_Cover[1] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
              // Weapons name their level badge by column 12.
              Item_View.Detail_Level = "Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 12];
              this.Main_Level.sprite = (Sprite) Resources.Load(Item_View.Detail_Level, typeof (Sprite));
              this.Main_Level.color = new Color(1f, 1f, 1f, 1f);
              for (this.Buff_i = 0; this.Buff_i < this.Item_Buff_Icon.Length; ++this.Buff_i)
                this.Item_Buff_Icon[this.Buff_i].SetActive(false);
              // A build-up code switches to the "Up" cover and fills slot 4. P codes read
              // EquipConditionData; any other code reads ConditionData, with a B code getting the
              // block frame and other codes the normal yellow frame. For "U5": stripping gives
              // "5", it is neither "P5" nor "B5", so slot 4 becomes a "Buff" from ConditionData
              // row 5, and SW_Condition takes column 18 of that row.
              if (Item_View.View_Item_Build_Up != "null")
              {
                Item_View.Detail_Cover = "Equip_Up";
                this.Cover.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/ItemView_Up" + this.CoverSpriteSelect, typeof (Sprite));
                this.Buff_Dummy = Item_View.View_Item_Build_Up.Replace("P", string.Empty);
                this.Buff_Dummy = this.Buff_Dummy.Replace("A", string.Empty);
                this.Buff_Dummy = this.Buff_Dummy.Replace("U", string.Empty);
                this.Buff_Dummy = this.Buff_Dummy.Replace("B", string.Empty);
                this.Buff_Icon[4].SetActive(true);
                if ("P" + this.Buff_Dummy == Item_View.View_Item_Build_Up)
                {
                  Item_View.Detail_Buff[4, 0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.EquipConditionData[int.Parse(this.Buff_Dummy), 0];
                  this.Buff_Icon[4].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[4, 0], typeof (Sprite));
                  Item_View.Detail_Buff[4, 1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.Buff_Dummy), 1])];
                  Item_View.Detail_Buff[4, 2] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.Buff_Dummy), 1]) + 1];
                  Item_View.Detail_Buff_Cover[4] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
                  Item_View.Detail_Buff[4, 3] = "BuildUp";
                }
                else
                {
                  Item_View.Detail_Buff[4, 0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 0];
                  this.Buff_Icon[4].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[4, 0], typeof (Sprite));
                  Item_View.Detail_Buff[4, 1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 2])];
                  Item_View.Detail_Buff[4, 2] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 2]) + 1];
                  if ("B" + this.Buff_Dummy == Item_View.View_Item_Build_Up)
                  {
                    Item_View.Detail_Buff_Cover[4] = "Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow";
                    Item_View.Detail_Buff[4, 3] = "Block_Buff";
                  }
                  else
                  {
                    Item_View.Detail_Buff_Cover[4] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow";
                    Item_View.Detail_Buff[4, 3] = "Buff";
                  }
                  if ("U" + this.Buff_Dummy == Item_View.View_Item_Build_Up)
                    this.SW_Condition = ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 18];
                }
              }
              else
              {
                // Without a build-up, slot 4 still shows, but with a blank block sprite.
                Item_View.Detail_Cover = "Equip";
                this.Cover.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/ItemView" + this.CoverSpriteSelect, typeof (Sprite));
                this.Buff_Icon[4].SetActive(true);
                this.Buff_Icon[4].GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_BG_Block", typeof (Sprite));
              }
              // Slot 0 shows the weapon's attack type from column 22. Types "0" to "5" map to
              // messages 164 and 166 to 170, the same labels DrawStrongWeak uses per type index;
              // any other value leaves column 2 of row 0 unchanged.
              Item_View.Detail_Buff[0, 0] = "Texture/B6_NewButton/Skill/AttackTypeIcon_" + InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 22];
              Item_View.Detail_Buff[0, 1] = StaticData.MessageBoxStringArray[211];
              switch (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 22])
              {
                case "0":
                  Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[164];
                  break;
                case "1":
                  Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[166];
                  break;
                case "2":
                  Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[167];
                  break;
                case "3":
                  Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[168];
                  break;
                case "4":
                  Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[169];
                  break;
                case "5":
                  Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[170];
                  break;
              }
              this.Buff_Icon[0].SetActive(true);
              this.Buff_Icon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[0, 0], typeof (Sprite));
              // Weapon names and descriptions are pairs in WeaponStringArray, indexed by column 1,
              // with the description at the next index.
              Item_View.Detail_Name = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 1])].Replace("\n", " ");
              this.Name_Text.text = Item_View.Detail_Name;
              Item_View.Detail_Contents = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 1]) + 1].Replace("\n", " ");
              this.Contents_Text.enabled = true;
              this.Contents_Text.text = Item_View.Detail_Contents;
              this.Item_Contents_Text.enabled = false;
              this.Item_Contents_Use_Text.enabled = false;
              Item_View.Detail_Icon = "Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 0];
              this.Main_Icon.sprite = (Sprite) Resources.Load(Item_View.Detail_Icon, typeof (Sprite));
              this.Main_Icon.enabled = true;
              this.Main_Icon_Item.enabled = false;
              this.Buff_Icon[1].SetActive(true);
              // The weapon-type icon number is column 5 plus 8, so a column value of "2" loads
              // Weapon_Ico_10. Values "0" to "4" also get labels 172 to 176.
              Item_View.Detail_Buff[1, 0] = "Texture/F1_UI_WeaponType/Weapon_Ico_" + (int.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 5]) + 8);
              this.Buff_Icon[1].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[1, 0], typeof (Sprite));
              Item_View.Detail_Buff[1, 1] = StaticData.MessageBoxStringArray[115];
              switch (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 5])
              {
                case "0":
                  Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[172];
                  break;
                case "1":
                  Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[173];
                  break;
                case "2":
                  Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[174];
                  break;
                case "3":
                  Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[175];
                  break;
                case "4":
                  Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[176];
                  break;
              }
              this.Item_Sub.SetActive(false);
              this.Accessory_Sub.SetActive(false);
              // Draw_Buff reads the buff lists in columns 13 and 14. It has to run after the
              // Buff_StrongWeak reset and before DrawStrongWeak, because it may write the level
              // strings that DrawStrongWeak combines.
              this.Draw_Buff(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 13], InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 14]);
              // Detail_Type becomes the weapon kind and column 6 joined with an underscore.
              Item_View.Detail_Type = InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 4] + "_" + InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 6];
              // Weapons other than shields use the weapon layout and leave the switch at the break
              // at the end of this block. A shield skips this block and continues into the
              // armor-style layout below.
              if (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 4] != "Shield")
              {
                this.Armor_DefenseType[0].SetActive(false);
                this.Armor_DefenseType[1].SetActive(false);
                this.Armor_DefenseType[2].SetActive(false);
                this.Armor_DefenseType[3].SetActive(false);
                this.Armor_DefenseType[4].SetActive(false);
                this.Armor_DefenseType[5].SetActive(false);
                this.Weapon_Sub.SetActive(true);
                this.Armor_Sub.SetActive(false);
                // Slot 0's icon depends on column 6: "false" selects Item_State_Icon_0 and any
                // other value the "0D" variant.
                if (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 6] == "false")
                {
                  Item_View.Detail_Sub[0, 0] = "Texture/B5_State_Inventory/Item_State_Icon_0";
                  this.Weapon_SubIcon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[0, 0], typeof (Sprite));
                }
                else
                {
                  Item_View.Detail_Sub[0, 0] = "Texture/B5_State_Inventory/Item_State_Icon_0D";
                  this.Weapon_SubIcon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[0, 0], typeof (Sprite));
                }
                Item_View.Detail_Sub[1, 0] = "Texture/B5_State_Inventory/Item_State_Icon_8";
                this.Weapon_SubIcon[1].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[1, 0], typeof (Sprite));
                Item_View.Detail_Sub[2, 0] = "Texture/B5_State_Inventory/Item_State_Icon_4";
                this.Weapon_SubIcon[2].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[2, 0], typeof (Sprite));
                // Slot 3's icon is chosen in priority order: a positive column 10 first, then a
                // positive column 9, then the value of column 7 ("0", "1" or "2"). Other column 7
                // values leave the icon as it was.
                if (int.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 10]) > 0)
                {
                  Item_View.Detail_Sub[3, 0] = "Texture/B5_State_Inventory/Item_State_Icon_17";
                  this.Weapon_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[3, 0], typeof (Sprite));
                }
                else if (int.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 9]) > 0)
                {
                  Item_View.Detail_Sub[3, 0] = "Texture/B5_State_Inventory/Item_State_Icon_18";
                  this.Weapon_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[3, 0], typeof (Sprite));
                }
                else
                {
                  switch (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 7])
                  {
                    case "0":
                      Item_View.Detail_Sub[3, 0] = "Texture/B5_State_Inventory/Item_State_Icon_21";
                      this.Weapon_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[3, 0], typeof (Sprite));
                      break;
                    case "1":
                      Item_View.Detail_Sub[3, 0] = "Texture/B5_State_Inventory/Item_State_Icon_19";
                      this.Weapon_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[3, 0], typeof (Sprite));
                      break;
                    case "2":
                      Item_View.Detail_Sub[3, 0] = "Texture/B5_State_Inventory/Item_State_Icon_20";
                      this.Weapon_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[3, 0], typeof (Sprite));
                      break;
                  }
                }
                // Bows show blood from column 24 in slot 4. Every other weapon shows counter from
                // column 21. Each value gets its build-up bonus added and is rounded up.
                if (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 4] != "Bow")
                {
                  Item_View.Detail_Sub[4, 0] = "Texture/B5_State_Inventory/Item_State_Icon_13";
                  this.Weapon_SubIcon[4].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[4, 0], typeof (Sprite));
                  this.EX_ArmorCounter = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 21]) + this.EquipPlus_Counter);
                  // The comparison pattern used throughout: Blue when the viewed value beats the
                  // equipped one, White when they are equal, Red when it is lower, and always
                  // White when there is no hero to compare against.
                  if (this.St_Cal == true)
                  {
                    if ((double) this.St_Equip_Counter < (double) this.EX_ArmorCounter)
                      this.ChageTextColor("Blue");
                    else if ((double) this.St_Equip_Counter == (double) this.EX_ArmorCounter)
                      this.ChageTextColor("White");
                    else
                      this.ChageTextColor("Red");
                  }
                  else
                    this.ChageTextColor("White");
                  this.Weapon_Text[4].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                  this.Weapon_Text[4].GetComponent<Text>().text = this.EX_ArmorCounter.ToString() + "%";
                  // Detail_Sub keeps the label from MessageBoxStringArray and the exact text shown
                  // on screen, joined by " : ".
                  Item_View.Detail_Sub[4, 2] = StaticData.MessageBoxStringArray[68] + " : " + this.Weapon_Text[4].GetComponent<Text>().text;
                }
                else
                {
                  Item_View.Detail_Sub[4, 0] = "Texture/B5_State_Inventory/Item_State_Icon_3";
                  this.Weapon_SubIcon[4].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[4, 0], typeof (Sprite));
                  this.EX_ArmorBlood = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 24]) + this.EquipPlus_Blood);
                  if (this.St_Cal == true)
                  {
                    if ((double) this.St_Equip_Blood < (double) this.EX_ArmorBlood)
                      this.ChageTextColor("Blue");
                    else if ((double) this.St_Equip_Blood == (double) this.EX_ArmorBlood)
                      this.ChageTextColor("White");
                    else
                      this.ChageTextColor("Red");
                  }
                  else
                    this.ChageTextColor("White");
                  this.Weapon_Text[4].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                  this.Weapon_Text[4].GetComponent<Text>().text = this.EX_ArmorBlood.ToString() + "%";
                  Item_View.Detail_Sub[4, 2] = StaticData.MessageBoxStringArray[72] + " : " + this.Weapon_Text[4].GetComponent<Text>().text;
                }
                // Invest is column 18 minus the build-up's Invest bonus, floored at 0. It is the
                // percentage by which the minimum attack falls below the maximum.
                this.EquipPlus_Invest = float.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 18]) - this.EquipPlus_Invest;
                if ((double) this.EquipPlus_Invest < 0.0)
                  this.EquipPlus_Invest = 0.0f;
                // Maximum attack is column 11 scaled by the attack bonus as a percent and rounded
                // up, and minimum attack is the maximum reduced by Invest percent and rounded.
                // With column 11 at 40, Attak 50, column 18 at 30 and an Invest bonus of 10: max
                // is 40 × 1.5 = 60, Invest is 20, and min is round(60 − 12) = 48.
                this.EX_WeaponAttakMax = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 11]) * (this.EquipPlus_Attak * 0.01f + 1f));
                this.EX_WeaponAttakMin = (int) Mathf.Round((float) this.EX_WeaponAttakMax - (float) this.EX_WeaponAttakMax * 0.01f * this.EquipPlus_Invest);
                // Only the maximum attack is compared with the equipped weapon. The print calls
                // write both values to the Unity console.
                if (this.St_Cal == true)
                {
                  print((object) this.St_Equip_Attack);
                  print((object) this.EX_WeaponAttakMax);
                  if ((double) this.St_Equip_Attack < (double) this.EX_WeaponAttakMax)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Attack == (double) this.EX_WeaponAttakMax)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Weapon_Text[0].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Weapon_Text[0].GetComponent<Text>().text = this.EX_WeaponAttakMin.ToString() + "~" + this.EX_WeaponAttakMax.ToString();
                Item_View.Detail_Sub[0, 2] = StaticData.MessageBoxStringArray[65] + " : " + this.Weapon_Text[0].GetComponent<Text>().text;
                this.EX_WeaponCritical = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 16]) + this.EquipPlus_Critical);
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Critical < (double) this.EX_WeaponCritical)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Critical == (double) this.EX_WeaponCritical)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Weapon_Text[1].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Weapon_Text[1].GetComponent<Text>().text = this.EX_WeaponCritical.ToString() + "%";
                Item_View.Detail_Sub[1, 2] = StaticData.MessageBoxStringArray[67] + " : " + this.Weapon_Text[1].GetComponent<Text>().text;
                // Accuracy is column 20 plus the bonus, rounded up and capped at 100. For example,
                // 95 plus a bonus of 10 is shown as 100%.
                this.EX_WeaponAcc = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 20]) + this.EquipPlus_Acc);
                if (this.EX_WeaponAcc > 100)
                  this.EX_WeaponAcc = 100;
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Acc < (double) this.EX_WeaponAcc)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Acc == (double) this.EX_WeaponAcc)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Weapon_Text[2].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Weapon_Text[2].GetComponent<Text>().text = this.EX_WeaponAcc.ToString() + "%";
                Item_View.Detail_Sub[2, 2] = StaticData.MessageBoxStringArray[66] + " : " + this.Weapon_Text[2].GetComponent<Text>().text;
                // Column 9 picks the color of the column 8 label directly, with no comparison: "0"
                // White, "1" Yellow, "2" Blue. Other values leave the label's color as it was.
                switch (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 9])
                {
                  case "0":
                    this.ChageTextColor("White");
                    this.Weapon_Text[3].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                    break;
                  case "1":
                    this.ChageTextColor("Yellow");
                    this.Weapon_Text[3].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                    break;
                  case "2":
                    this.ChageTextColor("Blue");
                    this.Weapon_Text[3].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                    break;
                }
                this.Weapon_Text[3].GetComponent<Text>().text = InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 8];
                Item_View.Detail_Sub[3, 2] = StaticData.MessageBoxStringArray[62] + " : " + this.Weapon_Text[3].GetComponent<Text>().text;
                // Weapon mode of DrawStrongWeak combines column 23 with the three collected level
                // strings and shows only the single marker. The break ends the non-shield path
                // here.
                this.DrawStrongWeak(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 23], this.SW_Condition, this.Buff_StrongWeak[0], this.Buff_StrongWeak[1], "Weapon");
                break;
              }
              // Shield path. The six markers are switched on, but the DrawStrongWeak call below
              // hides again every marker its level string covers and then shows only the nonzero
              // ones.
              this.Armor_DefenseType[0].SetActive(true);
              this.Armor_DefenseType[1].SetActive(true);
              this.Armor_DefenseType[2].SetActive(true);
              this.Armor_DefenseType[3].SetActive(true);
              this.Armor_DefenseType[4].SetActive(true);
              this.Armor_DefenseType[5].SetActive(true);
              this.Weapon_Sub.SetActive(false);
              this.Armor_Sub.SetActive(true);
              Item_View.Detail_Sub[0, 0] = "Texture/B5_State_Inventory/Item_State_Icon_5";
              this.Armor_SubIcon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[0, 0], typeof (Sprite));
              Item_View.Detail_Sub[1, 0] = "Texture/B5_State_Inventory/Item_State_Icon_10";
              this.Armor_SubIcon[1].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[1, 0], typeof (Sprite));
              // Armor mode of DrawStrongWeak places one marker per nonzero level on the shield's
              // layout.
              this.DrawStrongWeak(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 23], this.SW_Condition, this.Buff_StrongWeak[0], this.Buff_StrongWeak[1], "Armor");
              // UI slot 2 is hidden and UI slot 3 shown. The icon below is set on UI slot 3, while
              // its text is stored in Detail_Sub row 2.
              this.Armor_SubIcon[2].SetActive(false);
              this.Armor_Text[2].SetActive(false);
              this.Armor_SubIcon[3].SetActive(true);
              this.Armor_Text[3].SetActive(true);
              // Uses the same priority order as the weapon layout (column 10, then column 9, then
              // column 7), applied to the shield's slot.
              if (int.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 10]) > 0)
              {
                Item_View.Detail_Sub[2, 0] = "Texture/B5_State_Inventory/Item_State_Icon_17";
                this.Armor_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[2, 0], typeof (Sprite));
              }
              else if (int.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 9]) > 0)
              {
                Item_View.Detail_Sub[2, 0] = "Texture/B5_State_Inventory/Item_State_Icon_18";
                this.Armor_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[2, 0], typeof (Sprite));
              }
              else
              {
                switch (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 7])
                {
                  case "0":
                    Item_View.Detail_Sub[2, 0] = "Texture/B5_State_Inventory/Item_State_Icon_21";
                    this.Armor_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[2, 0], typeof (Sprite));
                    break;
                  case "1":
                    Item_View.Detail_Sub[2, 0] = "Texture/B5_State_Inventory/Item_State_Icon_19";
                    this.Armor_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[2, 0], typeof (Sprite));
                    break;
                  case "2":
                    Item_View.Detail_Sub[2, 0] = "Texture/B5_State_Inventory/Item_State_Icon_20";
                    this.Armor_SubIcon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[2, 0], typeof (Sprite));
                    break;
                }
              }
              switch (InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 9])
              {
                case "0":
                  this.ChageTextColor("White");
                  this.Armor_Text[3].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                  break;
                case "1":
                  this.ChageTextColor("Yellow");
                  this.Armor_Text[3].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                  break;
                case "2":
                  this.ChageTextColor("Blue");
                  this.Armor_Text[3].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                  break;
              }
              this.Armor_Text[3].GetComponent<Text>().text = InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 8];
              Item_View.Detail_Sub[2, 2] = StaticData.MessageBoxStringArray[62] + " : " + this.Armor_Text[3].GetComponent<Text>().text;
              // Shield resist comes from column 27 plus the bonus, rounded up. This overwrites the
              // value that State_Data's chained assignment may have left in EX_ArmorResist.
              this.EX_ArmorResist = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 27]) + this.EquipPlus_Resist);
              if (this.St_Cal == true)
              {
                if ((double) this.St_Equip_Resist < (double) this.EX_ArmorResist)
                  this.ChageTextColor("Blue");
                else if ((double) this.St_Equip_Resist == (double) this.EX_ArmorResist)
                  this.ChageTextColor("White");
                else
                  this.ChageTextColor("Red");
              }
              else
                this.ChageTextColor("White");
              this.Armor_Text[0].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
              this.Armor_Text[0].GetComponent<Text>().text = this.EX_ArmorResist.ToString() + "%";
              Item_View.Detail_Sub[0, 2] = StaticData.MessageBoxStringArray[70] + " : " + this.Armor_Text[0].GetComponent<Text>().text;
              // Critical block comes from column 26 plus the bonus, rounded up. It is shown as a
              // percentage in label 1.
              this.EX_ArmorCriticalBlock = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(Item_View.View_Item_Num), 26]) + this.EquipPlus_CriticalBlock);
              if (this.St_Cal == true)
              {
                if ((double) this.St_Equip_CriticalBlock < (double) this.EX_ArmorCriticalBlock)
                  this.ChageTextColor("Blue");
                else if ((double) this.St_Equip_CriticalBlock == (double) this.EX_ArmorCriticalBlock)
                  this.ChageTextColor("White");
                else
                  this.ChageTextColor("Red");
              }
              else
                this.ChageTextColor("White");
              this.Armor_Text[1].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
              this.Armor_Text[1].GetComponent<Text>().text = this.EX_ArmorCriticalBlock.ToString() + "%";
              Item_View.Detail_Sub[1, 2] = StaticData.MessageBoxStringArray[289] + " : " + this.Armor_Text[1].GetComponent<Text>().text;
              break;
            case "ArmorData":
              this.ItemQuickMark.enabled = false;
              Item_View.Detail_Buff[0, 3] = null;
              Item_View.Detail_Buff[1, 3] = null;
              // State_Data gets the armor's slot kind from column 4. It selects hero columns only
              // for "Headgear", "Armor" and "Accessory".
              this.State_Data(Item_View.View_Item_Type, InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 4]);
              // Labels are hidden here before packing starts. The packing below switches them on
              // again one by one as it fills them.
              this.Armor_SubIcon[2].SetActive(false);
              this.Armor_Text[2].SetActive(false);
              this.SW_Condition = "0_0_0_0_0_0";
              this.Buff_StrongWeak[0] = "0_0_0_0_0_0";
              this.Buff_StrongWeak[1] = "0_0_0_0_0_0";
              Item_View.Detail_Buff_Cover[0] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
              Item_View.Detail_Buff_Cover[1] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
              // Armor names its level badge by column 10, where weapons use column 12.
              Item_View.Detail_Level = "Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 10];
              this.Main_Level.sprite = (Sprite) Resources.Load(Item_View.Detail_Level, typeof (Sprite));
              this.Main_Level.color = new Color(1f, 1f, 1f, 1f);
              for (this.Buff_i = 0; this.Buff_i < this.Item_Buff_Icon.Length; ++this.Buff_i)
                this.Item_Buff_Icon[this.Buff_i].SetActive(false);
              // Same build-up handling as the weapon branch: P codes read EquipConditionData,
              // other codes read ConditionData, and a U code also sets SW_Condition. The two print
              // calls write the stripped and raw codes to the console.
              if (Item_View.View_Item_Build_Up != "null")
              {
                Item_View.Detail_Cover = "Equip_Up";
                this.Cover.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/ItemView_Up" + this.CoverSpriteSelect, typeof (Sprite));
                this.Buff_Dummy = Item_View.View_Item_Build_Up.Replace("P", string.Empty);
                this.Buff_Dummy = this.Buff_Dummy.Replace("A", string.Empty);
                this.Buff_Dummy = this.Buff_Dummy.Replace("U", string.Empty);
                this.Buff_Dummy = this.Buff_Dummy.Replace("B", string.Empty);
                this.Buff_Icon[4].SetActive(true);
                print((object) this.Buff_Dummy);
                print(View_Item_Build_Up);
                if ("P" + this.Buff_Dummy == Item_View.View_Item_Build_Up)
                {
                  Item_View.Detail_Buff[4, 0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.EquipConditionData[int.Parse(this.Buff_Dummy), 0];
                  this.Buff_Icon[4].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[4, 0], typeof (Sprite));
                  Item_View.Detail_Buff[4, 1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.Buff_Dummy), 1])];
                  Item_View.Detail_Buff[4, 2] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.Buff_Dummy), 1]) + 1];
                  Item_View.Detail_Buff_Cover[4] = "Texture/B5_State_Inventory/ItemView_Detail_Buff";
                  Item_View.Detail_Buff[4, 3] = "BuildUp";
                }
                else
                {
                  Item_View.Detail_Buff[4, 0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 0];
                  this.Buff_Icon[4].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[4, 0], typeof (Sprite));
                  Item_View.Detail_Buff[4, 1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 2])];
                  Item_View.Detail_Buff[4, 2] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 2]) + 1];
                  if ("B" + this.Buff_Dummy == Item_View.View_Item_Build_Up)
                  {
                    Item_View.Detail_Buff_Cover[4] = "Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow";
                    Item_View.Detail_Buff[4, 3] = "Block_Buff";
                  }
                  else
                  {
                    Item_View.Detail_Buff_Cover[4] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow";
                    Item_View.Detail_Buff[4, 3] = "Buff";
                  }
                  if ("U" + this.Buff_Dummy == Item_View.View_Item_Build_Up)
                    this.SW_Condition = ConditionDataSheet.ConditionData[int.Parse(this.Buff_Dummy), 18];
                }
              }
              else
              {
                Item_View.Detail_Cover = "Equip";
                this.Cover.sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/ItemView" + this.CoverSpriteSelect, typeof (Sprite));
                this.Buff_Icon[4].SetActive(true);
                this.Buff_Icon[4].GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_BG_Block", typeof (Sprite));
              }
              // Armor names and descriptions are pairs in ArmorStringArray, indexed by column 1,
              // with the description at the next index.
              Item_View.Detail_Name = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 1])].Replace("\n", " ");
              this.Name_Text.text = Item_View.Detail_Name;
              Item_View.Detail_Contents = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 1]) + 1].Replace("\n", " ");
              this.Contents_Text.enabled = true;
              this.Contents_Text.text = Item_View.Detail_Contents;
              this.Item_Contents_Text.enabled = false;
              this.Item_Contents_Use_Text.enabled = false;
              Item_View.Detail_Icon = "Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 0];
              this.Main_Icon.sprite = (Sprite) Resources.Load(Item_View.Detail_Icon, typeof (Sprite));
              this.Main_Icon.enabled = true;
              this.Main_Icon_Item.enabled = false;
              // Next free stat slot. The blocks below fill slots 0 to 3 in a fixed priority order
              // and skip any stat that is not positive.
              this.ArmorDataCount = 0;
              // Defense is multiplied by the defense bonus and rounded up; for example, base 12
              // with a multiplier of 1.5 gives 18. Resist, counter, evasion, critical block,
              // attack, critical and accuracy have their bonus added. MP buff and HP plus are read
              // as raw integers with no bonus.
              this.EX_ArmorDefense = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 7]) * this.EquipPlus_Defense);
              this.EX_ArmorResist = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 9]) + this.EquipPlus_Resist);
              this.EX_ArmorCounter = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 8]) + this.EquipPlus_Counter);
              this.EX_ArmorEvasion = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 16]) + this.EquipPlus_Evasion);
              this.EX_ArmorCriticalBlock = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 21]) + this.EquipPlus_CriticalBlock);
              this.EX_WeaponAttakMax = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 6]) + this.EquipPlus_Attak);
              this.EX_WeaponCritical = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 22]) + this.EquipPlus_Critical);
              this.EX_ArmorMPBuff = int.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 3]);
              this.EX_Armor_HP_Plus = int.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 23]);
              this.EX_WeaponAcc = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 13]) + this.EquipPlus_Acc);
              // Non-accessories show the armor type from column 24 in slot 0 and the weapon-type
              // icon from column 5 plus 8 in slot 1.
              if (InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 4] != "Accessory")
              {
                this.Armor_Sub.SetActive((true));
                this.Accessory_Sub.SetActive(false);
                this.Buff_Icon[0].SetActive(true);
                Item_View.Detail_Buff[0, 0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 24];
                this.Buff_Icon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[0, 0], typeof (Sprite));
                Item_View.Detail_Buff[0, 1] = StaticData.MessageBoxStringArray[308];
                this.Buff_Icon[1].SetActive(true);
                Item_View.Detail_Buff[1, 0] = "Texture/F1_UI_WeaponType/Weapon_Ico_" + (int.Parse(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 5]) + 8);
                this.Buff_Icon[1].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[1, 0], typeof (Sprite));
                Item_View.Detail_Buff[1, 1] = StaticData.MessageBoxStringArray[115];
                switch (InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 5])
                {
                  case "0":
                    Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[172];
                    break;
                  case "1":
                    Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[173];
                    break;
                  case "2":
                    Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[174];
                    break;
                  case "3":
                    Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[175];
                    break;
                  case "4":
                    Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[176];
                    break;
                }
              }
              else
              {
                // Accessories get a fixed slot 1 icon and label. Slot 0's icon and label are
                // chosen later from column 5.
                this.Buff_Icon[0].SetActive(true);
                Item_View.Detail_Buff[0, 1] = StaticData.MessageBoxStringArray[308];
                this.Buff_Icon[1].SetActive(true);
                Item_View.Detail_Buff[1, 0] = "Texture/F1_UI_WeaponType/Weapon_Ico_8";
                this.Buff_Icon[1].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[1, 0], typeof (Sprite));
                Item_View.Detail_Buff[1, 1] = StaticData.MessageBoxStringArray[115];
                Item_View.Detail_Buff[1, 2] = StaticData.MessageBoxStringArray[172];
              }
              // Priority order is defense, resist, counter, evasion, critical block, attack,
              // critical, HP plus, MP buff, accuracy. For example, defense 10, resist 0 and
              // counter 5 place defense in slot 0 and counter in slot 1, and the remaining slots
              // are hidden afterwards.
              if (this.ArmorDataCount < 4 && this.EX_ArmorDefense > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_1";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Defense < (double) this.EX_ArmorDefense)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Defense == (double) this.EX_ArmorDefense)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_ArmorDefense.ToString();
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[69] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_ArmorResist > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_5";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Resist < (double) this.EX_ArmorResist)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Resist == (double) this.EX_ArmorResist)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_ArmorResist.ToString();
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[70] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_ArmorCounter > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_13";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Counter < (double) this.EX_ArmorCounter)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Counter == (double) this.EX_ArmorCounter)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_ArmorCounter.ToString();
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[68] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_ArmorEvasion > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_9";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Evasion < (double) this.EX_ArmorEvasion)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Evasion == (double) this.EX_ArmorEvasion)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_ArmorEvasion.ToString() + "%";
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[71] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_ArmorCriticalBlock > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_10";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_CriticalBlock < (double) this.EX_ArmorCriticalBlock)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_CriticalBlock == (double) this.EX_ArmorCriticalBlock)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_ArmorCriticalBlock.ToString() + "%";
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[289] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_WeaponAttakMax > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_6";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Attack < (double) this.EX_WeaponAttakMax)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Attack == (double) this.EX_WeaponAttakMax)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_WeaponAttakMax.ToString() + "%";
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[24] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_WeaponCritical > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_8";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Critical < (double) this.EX_WeaponCritical)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Critical == (double) this.EX_WeaponCritical)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_WeaponCritical.ToString() + "%";
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[67] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_Armor_HP_Plus > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_12";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_HP_Plus < (double) this.EX_Armor_HP_Plus)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_HP_Plus == (double) this.EX_Armor_HP_Plus)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_Armor_HP_Plus.ToString();
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[340] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_ArmorMPBuff > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_7";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_MPBuff < (double) this.EX_ArmorMPBuff)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_MPBuff == (double) this.EX_ArmorMPBuff)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_ArmorMPBuff.ToString() + "%";
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[184] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              if (this.ArmorDataCount < 4 && this.EX_WeaponAcc > 0)
              {
                this.Armor_SubIcon[this.ArmorDataCount].SetActive(true);
                this.Armor_Text[this.ArmorDataCount].SetActive(true);
                Item_View.Detail_Sub[this.ArmorDataCount, 0] = "Texture/B5_State_Inventory/Item_State_Icon_4";
                this.Armor_SubIcon[this.ArmorDataCount].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Sub[this.ArmorDataCount, 0], typeof (Sprite));
                if (this.St_Cal == true)
                {
                  if ((double) this.St_Equip_Acc < (double) this.EX_WeaponAcc)
                    this.ChageTextColor("Blue");
                  else if ((double) this.St_Equip_Acc == (double) this.EX_WeaponAcc)
                    this.ChageTextColor("White");
                  else
                    this.ChageTextColor("Red");
                }
                else
                  this.ChageTextColor("White");
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
                this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text = this.EX_WeaponAcc.ToString() + "%";
                Item_View.Detail_Sub[this.ArmorDataCount, 2] = StaticData.MessageBoxStringArray[66] + " : " + this.Armor_Text[this.ArmorDataCount].GetComponent<Text>().text;
                ++this.ArmorDataCount;
              }
              // Hides every slot from the first unused one to the end of Armor_SubIcon. Armor_Text
              // must be at least as long as Armor_SubIcon.
              if (this.ArmorDataCount < 4)
              {
                for (this.ArmorDataCount_i = this.ArmorDataCount; this.ArmorDataCount_i < this.Armor_SubIcon.Length; ++this.ArmorDataCount_i)
                {
                  this.Armor_SubIcon[this.ArmorDataCount_i].SetActive(false);
                  this.Armor_Text[this.ArmorDataCount_i].SetActive(false);
                }
              }
              if (InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 4] != "Accessory")
              {
                // Column 24 values "0" to "9" map to labels 294 to 303. Other values leave the
                // label unchanged.
                switch (InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 24])
                {
                  case "0":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[294];
                    break;
                  case "1":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[295];
                    break;
                  case "2":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[296];
                    break;
                  case "3":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[297];
                    break;
                  case "4":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[298];
                    break;
                  case "5":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[299];
                    break;
                  case "6":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[300];
                    break;
                  case "7":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[301];
                    break;
                  case "8":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[302];
                    break;
                  case "9":
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[303];
                    break;
                }
                // Joins column 4 and column 5 with no separator. For example, "Headgear" and "1"
                // give "Headgear1".
                Item_View.Detail_Type = InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 4] + InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 5];
              }
              else
              {
                // Accessory column 5 values "0", "-1", "-2" and "-3" select Armor_Ico_10 to 13 and
                // labels 304 to 307. For accessories, Detail_Type is column 5 alone.
                switch (InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 5])
                {
                  case "0":
                    Item_View.Detail_Buff[0, 0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_10";
                    this.Buff_Icon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[0, 0], typeof (Sprite));
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[304];
                    break;
                  case "-1":
                    Item_View.Detail_Buff[0, 0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_11";
                    this.Buff_Icon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[0, 0], typeof (Sprite));
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[305];
                    break;
                  case "-2":
                    Item_View.Detail_Buff[0, 0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_12";
                    this.Buff_Icon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[0, 0], typeof (Sprite));
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[306];
                    break;
                  case "-3":
                    Item_View.Detail_Buff[0, 0] = "Texture/B3_UI_Armor_Ico/Armor_Ico_13";
                    this.Buff_Icon[0].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[0, 0], typeof (Sprite));
                    Item_View.Detail_Buff[0, 2] = StaticData.MessageBoxStringArray[307];
                    break;
                }
                Item_View.Detail_Type = InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 5];
              }
              // Armor takes its buff lists from columns 11 and 12. As in the weapon branch,
              // Draw_Buff must run before DrawStrongWeak.
              this.Draw_Buff(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 11], InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 12]);
              this.Item_Sub.SetActive(false);
              this.Weapon_Sub.SetActive(false);
              this.Armor_DefenseType[0].SetActive(true);
              this.Armor_DefenseType[1].SetActive(true);
              this.Armor_DefenseType[2].SetActive(true);
              this.Armor_DefenseType[3].SetActive(true);
              this.Armor_DefenseType[4].SetActive(true);
              this.Armor_DefenseType[5].SetActive(true);
              // Combines column 17 with the collected level strings and shows the markers on the
              // armor layout.
              this.DrawStrongWeak(InventoryDataSheet.ArmorData[int.Parse(Item_View.View_Item_Num), 17], this.SW_Condition, this.Buff_StrongWeak[0], this.Buff_StrongWeak[1], "Armor");
              break;
          }
        }
      }
      // Both flags are cleared together. A later Stage-scene view therefore shows the use text
      // again unless the caller sets Item_View_Get once more.
      Item_View.Cal_Start = false;
      StaticData.Item_View_Get = false;
    }
  }

  /// <summary>
  /// Finds the gear the comparison hero wears in the slot matching the viewed entry and computes
  /// its stats into St_Equip_*, using the same formulas as the viewed entry. OriginalDataArray is
  /// the sheet name and OriginalDataType the entry's kind. St_Cal records whether a comparison hero
  /// exists at all.
  /// </summary>
  public virtual void State_Data(string OriginalDataArray, string OriginalDataType)
  {
    // Resets the bonuses to their no-bonus values, so gear without a P code is compared without
    // bonuses.
    this.St_EquipPlus_Attak = 0.0f;
    this.St_EquipPlus_Critical = 0.0f;
    this.St_EquipPlus_Acc = 0.0f;
    this.St_EquipPlus_Defense = 1f;
    this.St_EquipPlus_Counter = 0.0f;
    this.St_EquipPlus_Resist = 0.0f;
    this.St_EquipPlus_Evasion = 0.0f;
    this.St_EquipPlus_Invest = 0.0f;
    this.St_EquipPlus_Blood = 0.0f;
    this.St_EquipPlus_CriticalBlock = 0.0f;
    // Comparison is on for Inventory views while GameManager.NowStateOn is true and the state
    // screen's character type is "hero", or for Shop views with a non-negative
    // Shop_HeroButton_Num. Everything else sets St_Cal to false and leaves the St_Equip_* values
    // untouched.
    if ((Inventory_UI.Now_Detail_View_Source == "Inventory" && GameManager.NowStateOn == true ? (State_Script.State_Character_Type == "hero" ? true : false) : false) || (Inventory_UI.Now_Detail_View_Source == "Shop" && Item_View.Shop_HeroButton_Num >= 0))
    {
      this.St_Cal = true;
      if (OriginalDataArray == "ArmorData")
      {
        switch (OriginalDataType)
        {
          case "Headgear":
            // Headgear, armor and accessories read hero columns 26, 27 and 28, from the state
            // screen's hero for Inventory views and from the Shop hero otherwise.
            this.St_Equip_Num = Inventory_UI.Now_Detail_View_Source == "Inventory" ? GameManager.StageHeroArray[State_Script.State_Character_Num, 26].Split("_"[0]) : GameManager.StageHeroArray[Item_View.Shop_HeroButton_Num, 26].Split("_"[0]);
            break;
          case "Armor":
            this.St_Equip_Num = Inventory_UI.Now_Detail_View_Source == "Inventory" ? GameManager.StageHeroArray[State_Script.State_Character_Num, 27].Split("_"[0]) : GameManager.StageHeroArray[Item_View.Shop_HeroButton_Num, 27].Split("_"[0]);
            break;
          case "Accessory":
            this.St_Equip_Num = Inventory_UI.Now_Detail_View_Source == "Inventory" ? GameManager.StageHeroArray[State_Script.State_Character_Num, 28].Split("_"[0]) : GameManager.StageHeroArray[Item_View.Shop_HeroButton_Num, 28].Split("_"[0]);
            break;
        }
        // "-1" means the slot is empty, and then all compared stats become 0. Any viewed positive
        // value is then drawn Blue.
        if (this.St_Equip_Num[0] != "-1")
        {
          // The code is treated as P plus a number whenever it contains a P. For example, "P4"
          // gives EquipConditionData row 4, which must hold parseable numbers in columns 2 to 11.
          if (this.St_Equip_Num[1].Contains("P"))
          {
            this.St_Equip_Buff = this.St_Equip_Num[1].Replace("P", string.Empty);
            this.St_EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 2]);
            this.St_EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 3]);
            this.St_EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 4]);
            this.St_EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 5]) * 0.01f + 1f;
            this.St_EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 6]);
            this.St_EquipPlus_Resist = int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 7]);
            this.St_EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 8]);
            this.St_EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 9]);
            this.St_EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 10]);
            this.St_EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 11]);
          }
          // Column 13 is parsed as an integer here, and the cast truncates the sum, where the
          // other stats are rounded up with Mathf.CeilToInt.
          this.St_Equip_Acc = (int) (int.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 13]) + this.St_EquipPlus_Acc);
          this.St_Equip_Attack = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 6]) + (double) this.St_EquipPlus_Attak));
          this.St_Equip_Critical = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 22]) + (double) this.St_EquipPlus_Critical));
          this.St_Equip_Counter = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 8]) + (double) this.St_EquipPlus_Counter));
          this.St_Equip_Defense = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 7]) * (double) this.St_EquipPlus_Defense));
          this.St_Equip_Resist = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 9]) + (double) this.St_EquipPlus_Resist));
          this.St_Equip_Blood = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 18]) + (double) this.St_EquipPlus_Blood));
          this.St_Equip_Evasion = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 16]) + (double) this.St_EquipPlus_Evasion));
          this.St_Equip_Movement = int.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 15]);
          this.St_Equip_HP_Plus = int.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 23]);
          this.St_Equip_MPBuff = int.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 3]);
          this.St_Equip_CriticalBlock = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.ArmorData[int.Parse(this.St_Equip_Num[0]), 21]) + (double) this.St_EquipPlus_CriticalBlock));
        }
        else
        {
          this.St_Equip_Acc = 0;
          this.St_Equip_Attack = 0;
          this.St_Equip_Critical = 0;
          this.St_Equip_Counter = 0;
          this.St_Equip_Defense = 0;
          this.St_Equip_Resist = 0;
          this.St_Equip_Blood = 0;
          this.St_Equip_Evasion = 0;
          this.St_Equip_Movement = 0;
          this.St_Equip_HP_Plus = 0;
          this.St_Equip_MPBuff = 0;
          this.St_Equip_CriticalBlock = 0;
        }
      }
      else if (OriginalDataArray == "WeaponData")
      {
        // Starts from "no weapon" and picks one of the hero's two hands (columns 24 and 25) to
        // compare against.
        this.St_Equip_Num = "-1_null".Split("_"[0]);
        if (Inventory_UI.Now_Detail_View_Source == "Inventory")
        {
          this.Right_Weapon = GameManager.StageHeroArray[State_Script.State_Character_Num, 24].Split("_"[0]);
          this.Left_Weapon = GameManager.StageHeroArray[State_Script.State_Character_Num, 25].Split("_"[0]);
        }
        else
        {
          this.Right_Weapon = GameManager.StageHeroArray[Item_View.Shop_HeroButton_Num, 24].Split("_"[0]);
          this.Left_Weapon = GameManager.StageHeroArray[Item_View.Shop_HeroButton_Num, 25].Split("_"[0]);
        }
        // Each hand's attack is column 11 scaled by its own P bonus. These values decide only
        // which hand is picked; the picked weapon's stats are recomputed below.
        this.Right_Weapon_Attack = 0;
        this.Left_Weapon_Attack = 0;
        if (this.Right_Weapon[0] != "-1")
        {
          if (this.Right_Weapon[1].Contains("P"))
          {
            this.St_Equip_Buff = this.Right_Weapon[1].Replace("P", string.Empty);
            this.St_EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 2]);
          }
          this.Right_Weapon_Attack = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.Right_Weapon[0]), 11]) * (this.St_EquipPlus_Attak * 0.01f + 1f));
        }
        if (this.Left_Weapon[0] != "-1")
        {
          if (this.Left_Weapon[1].Contains("P"))
          {
            this.St_Equip_Buff = this.Left_Weapon[1].Replace("P", string.Empty);
            this.St_EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 2]);
          }
          this.Left_Weapon_Attack = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.Left_Weapon[0]), 11]) * (this.St_EquipPlus_Attak * 0.01f + 1f));
        }
        // Hand choice: with neither hand filled, the "-1" default stays; with one hand filled,
        // that hand is used. With both filled, hands of the same kind go to the higher attack
        // (right on ties), then a hand matching the viewed kind wins, and otherwise the higher
        // attack wins. For example, a right "Bow" and a left "Shield" while viewing a shield picks
        // the left hand.
        if (this.Right_Weapon[0] == "-1" && this.Left_Weapon[0] == "-1")
        {
        }
        else if (this.Right_Weapon[0] != "-1" && this.Left_Weapon[0] == "-1")
        {
          this.St_Equip_Num[0] = this.Right_Weapon[0];
          this.St_Equip_Num[1] = this.Right_Weapon[1];
        }
        else if (this.Right_Weapon[0] == "-1" && this.Left_Weapon[0] != "-1")
        {
          this.St_Equip_Num[0] = this.Left_Weapon[0];
          this.St_Equip_Num[1] = this.Left_Weapon[1];
        }
        else if (InventoryDataSheet.WeaponData[int.Parse(this.Right_Weapon[0]), 4] == InventoryDataSheet.WeaponData[int.Parse(this.Left_Weapon[0]), 4])
        {
          if (this.Right_Weapon_Attack >= this.Left_Weapon_Attack)
          {
            this.St_Equip_Num[0] = this.Right_Weapon[0];
            this.St_Equip_Num[1] = this.Right_Weapon[1];
          }
          else
          {
            this.St_Equip_Num[0] = this.Left_Weapon[0];
            this.St_Equip_Num[1] = this.Left_Weapon[1];
          }
        }
        else if (InventoryDataSheet.WeaponData[int.Parse(this.Right_Weapon[0]), 4] == OriginalDataType)
        {
          this.St_Equip_Num[0] = this.Right_Weapon[0];
          this.St_Equip_Num[1] = this.Right_Weapon[1];
        }
        else if (InventoryDataSheet.WeaponData[int.Parse(this.Left_Weapon[0]), 4] == OriginalDataType)
        {
          this.St_Equip_Num[0] = this.Left_Weapon[0];
          this.St_Equip_Num[1] = this.Left_Weapon[1];
        }
        else if (this.Right_Weapon_Attack >= this.Left_Weapon_Attack)
        {
          this.St_Equip_Num[0] = this.Right_Weapon[0];
          this.St_Equip_Num[1] = this.Right_Weapon[1];
        }
        else
        {
          this.St_Equip_Num[0] = this.Left_Weapon[0];
          this.St_Equip_Num[1] = this.Left_Weapon[1];
        }
        // The chosen weapon's stats use its full set of P bonuses, so the comparison uses the same
        // formulas as the viewed weapon.
        if (this.St_Equip_Num[0] != "-1")
        {
          if (this.St_Equip_Num[1].Contains("P"))
          {
            this.St_Equip_Buff = this.St_Equip_Num[1].Replace("P", string.Empty);
            this.St_EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 2]);
            this.St_EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 3]);
            this.St_EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 4]);
            this.St_EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 5]) * 0.01f + 1f;
            this.St_EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 6]);
            this.St_EquipPlus_Resist = int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 7]);
            this.St_EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 8]);
            this.St_EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 9]);
            this.St_EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 10]);
            this.St_EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(this.St_Equip_Buff), 11]);
          }
          // Same formula as the viewed weapon's maximum attack. The print writes the result to the
          // console.
          this.St_Equip_Attack = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 11]) * (this.St_EquipPlus_Attak * 0.01f + 1f));
          print((object) this.St_Equip_Attack);
          this.St_Equip_Acc = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 20]) + (double) this.St_EquipPlus_Acc));
          this.St_Equip_Blood = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 24]) + (double) this.St_EquipPlus_Blood));
          this.St_Equip_CriticalBlock = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 26]) + (double) this.St_EquipPlus_CriticalBlock));
          this.St_Equip_Critical = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 16]) + (double) this.St_EquipPlus_Critical));
          this.St_Equip_Counter = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 21]) + (double) this.St_EquipPlus_Counter));
          this.St_Equip_Defense = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 15]) * (double) this.St_EquipPlus_Defense));
          // The chained assignment also writes this value into EX_ArmorResist. The shield path of
          // Update overwrites it later with the viewed shield's resist.
          this.St_Equip_Resist = this.EX_ArmorResist = Mathf.CeilToInt((float) ((double) float.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 27]) + (double) this.St_EquipPlus_Resist));
          this.St_Equip_Range = int.Parse(InventoryDataSheet.WeaponData[int.Parse(this.St_Equip_Num[0]), 8]);
          // Weapons carry no evasion, movement, HP plus or MP buff, so those comparison values
          // become 0.
          this.St_Equip_Evasion = 0;
          this.St_Equip_Movement = 0;
          this.St_Equip_HP_Plus = 0;
          this.St_Equip_MPBuff = 0;
        }
        else
        {
          this.St_Equip_Acc = 0;
          this.St_Equip_Attack = 0;
          this.St_Equip_Critical = 0;
          this.St_Equip_Counter = 0;
          this.St_Equip_Defense = 0;
          this.St_Equip_Resist = 0;
          this.St_Equip_Blood = 0;
          this.St_Equip_Evasion = 0;
          this.St_Equip_Movement = 0;
          this.St_Equip_HP_Plus = 0;
          this.St_Equip_MPBuff = 0;
          this.St_Equip_CriticalBlock = 0;
          this.St_Equip_Range = 0;
        }
      }
    }
    else
      this.St_Cal = false;
  }

  /// <summary>
  /// Clears Inventory_UI's open flag and destroys the canvas object held in
  /// StaticData.Item_View_Canvas. Being static, it can be called without a panel instance.
  /// </summary>
  public static void CloseButton()
  {
    Inventory_UI.Now_ItemView_On = false;
    UnityEngine.Object.Destroy(StaticData.Item_View_Canvas);
  }

  /// <summary>
  /// Button handler. It plays the menu click sound and then closes the panel the same way as
  /// CloseButton.
  /// </summary>
  public virtual void X_CloseButton()
  {
    StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
    Item_View.CloseButton();
  }

  /// <summary>
  /// Fills Buff_Icon slots from index 2 upward, first from Buff_0 and then from Buff_1, each a
  /// '/'-separated list of ConditionData codes or "false" for none. "B" entries get the block
  /// frame, other entries the normal yellow frame, and "U" entries also store column 18 of their
  /// row into Buff_StrongWeak. Detail_Buff has five rows, so the two lists together can supply at
  /// most three entries.
  /// </summary>
  public virtual void Draw_Buff(string Buff_0, string Buff_1)
  {
    // Slots 2 and 3 are always shown with a blank block sprite first, so an empty list still
    // leaves two empty frames.
    this.Draw_Buff_Count = 2;
    this.Buff_Icon[2].SetActive(true);
    this.Buff_Icon[3].SetActive(true);
    this.Buff_Icon[2].GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_BG_Block", typeof (Sprite));
    this.Buff_Icon[3].GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/Item_BG_Block", typeof (Sprite));
    if (Buff_0 != "false")
    {
      this.Draw_Buff_Dummy = Buff_0.Split("/"[0]);
      for (this.Draw_Buff_i = 0; this.Draw_Buff_i < this.Draw_Buff_Dummy.Length; ++this.Draw_Buff_i)
      {
        // Removes the letters B, D and U to get the row index. For example, "B12" gives row 12,
        // and because "B12" matches, the entry is tagged "Block_Buff".
        this.Draw_Buff_Dummy2 = this.Draw_Buff_Dummy[this.Draw_Buff_i].Replace("B", string.Empty);
        this.Draw_Buff_Dummy2 = this.Draw_Buff_Dummy2.Replace("D", string.Empty);
        this.Draw_Buff_Dummy2 = this.Draw_Buff_Dummy2.Replace("U", string.Empty);
        Item_View.Detail_Buff[this.Draw_Buff_Count, 0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(this.Draw_Buff_Dummy2), 0];
        this.Buff_Icon[this.Draw_Buff_Count].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[this.Draw_Buff_Count, 0], typeof (Sprite));
        Item_View.Detail_Buff[this.Draw_Buff_Count, 1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Draw_Buff_Dummy2), 2])];
        // Descriptions from the first list are headed by message 428 in brackets plus a blank
        // line. The second list's descriptions have no header.
        Item_View.Detail_Buff[this.Draw_Buff_Count, 2] = "[" + StaticData.MessageBoxStringArray[428] + "]" + "\n\n" + StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Draw_Buff_Dummy2), 2]) + 1].Replace("\n", " ");
        this.Buff_Icon[this.Draw_Buff_Count].SetActive(true);
        if ("B" + this.Draw_Buff_Dummy2 == this.Draw_Buff_Dummy[this.Draw_Buff_i])
        {
          Item_View.Detail_Buff_Cover[this.Draw_Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow";
          Item_View.Detail_Buff[this.Draw_Buff_Count, 3] = "Block_Buff";
        }
        else
        {
          Item_View.Detail_Buff_Cover[this.Draw_Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow";
          Item_View.Detail_Buff[this.Draw_Buff_Count, 3] = "Buff";
        }
        // A "U" entry from the first list sets the first level string; the second loop sets the
        // second one. If a list has several U entries, the last one wins.
        if ("U" + this.Draw_Buff_Dummy2 == this.Draw_Buff_Dummy[this.Draw_Buff_i])
          this.Buff_StrongWeak[0] = ConditionDataSheet.ConditionData[int.Parse(this.Draw_Buff_Dummy2), 18];
        ++this.Draw_Buff_Count;
      }
    }
    // Stops when the second list is "false", so only the first list's slots are filled.
    if (!(Buff_1 != "false"))
      return;
    this.Draw_Buff_Dummy = Buff_1.Split("/"[0]);
    for (this.Draw_Buff_i = 0; this.Draw_Buff_i < this.Draw_Buff_Dummy.Length; ++this.Draw_Buff_i)
    {
      // Debug output of the loop index and the list length.
      print((object) this.Draw_Buff_i);
      print(Buff_1.Length);
      this.Draw_Buff_Dummy2 = this.Draw_Buff_Dummy[this.Draw_Buff_i].Replace("B", string.Empty);
      this.Draw_Buff_Dummy2 = this.Draw_Buff_Dummy2.Replace("D", string.Empty);
      this.Draw_Buff_Dummy2 = this.Draw_Buff_Dummy2.Replace("U", string.Empty);
      Item_View.Detail_Buff[this.Draw_Buff_Count, 0] = "Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(this.Draw_Buff_Dummy2), 0];
      this.Buff_Icon[this.Draw_Buff_Count].GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Buff[this.Draw_Buff_Count, 0], typeof (Sprite));
      Item_View.Detail_Buff[this.Draw_Buff_Count, 1] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Draw_Buff_Dummy2), 2])];
      Item_View.Detail_Buff[this.Draw_Buff_Count, 2] = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[int.Parse(this.Draw_Buff_Dummy2), 2]) + 1].Replace("\n", " ");
      this.Buff_Icon[this.Draw_Buff_Count].SetActive(true);
      if ("B" + this.Draw_Buff_Dummy2 == this.Draw_Buff_Dummy[this.Draw_Buff_i])
      {
        Item_View.Detail_Buff_Cover[this.Draw_Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Block_Yellow";
        Item_View.Detail_Buff[this.Draw_Buff_Count, 3] = "Block_Buff";
      }
      else
      {
        Item_View.Detail_Buff_Cover[this.Draw_Buff_Count] = "Texture/B6_NewButton/Skill/Game_Buff_Normal_Yellow";
        Item_View.Detail_Buff[this.Draw_Buff_Count, 3] = "Buff";
      }
      if ("U" + this.Draw_Buff_Dummy2 == this.Draw_Buff_Dummy[this.Draw_Buff_i])
        this.Buff_StrongWeak[1] = ConditionDataSheet.ConditionData[int.Parse(this.Draw_Buff_Dummy2), 18];
      ++this.Draw_Buff_Count;
    }
  }

  /// <summary>
  /// Combines four '_'-separated level strings by element-wise maximum and shows each nonzero level
  /// in packed order. For example, "0_2_0_0_0_0", all zeros, "1_0_0_0_0_0" and all zeros combine to
  /// "1_2_0_0_0_0", giving row 0 for type 0 in Gray and row 1 for type 1 in Blue. In "Armor" mode
  /// each row gets a marker; in "Weapon" mode only the single summary marker is shown.
  /// </summary>
  public virtual void DrawStrongWeak(string DSB_0, string DSB_1, string DSB_2, string DSB_3, string UI_Type)
  {
    this.DefenseType_Dummy_0 = DSB_0.Split("_"[0]);
    this.DefenseType_Dummy_1 = DSB_1.Split("_"[0]);
    this.DefenseType_Dummy_2 = DSB_2.Split("_"[0]);
    this.DefenseType_Dummy_3 = DSB_3.Split("_"[0]);
    this.DSW_Count_i = 0;
    Item_View.Weapon_More_Strong_Weak_Color = "0";
    // The result has DSB_0's length. The other three strings must have at least that many parts,
    // and all parts must be integers.
    this.DefenseType_Dummy_ED = new string[this.DefenseType_Dummy_0.Length];
    for (this.DSW_i = 0; this.DSW_i < this.DefenseType_Dummy_0.Length; ++this.DSW_i)
    {
      this.DefenseType_Dummy_ED[this.DSW_i] = this.DefenseType_Dummy_0[this.DSW_i];
      if (int.Parse(this.DefenseType_Dummy_ED[this.DSW_i]) < int.Parse(this.DefenseType_Dummy_1[this.DSW_i]))
        this.DefenseType_Dummy_ED[this.DSW_i] = this.DefenseType_Dummy_1[this.DSW_i];
    }
    for (this.DSW_i = 0; this.DSW_i < this.DefenseType_Dummy_0.Length; ++this.DSW_i)
    {
      if (int.Parse(this.DefenseType_Dummy_ED[this.DSW_i]) < int.Parse(this.DefenseType_Dummy_2[this.DSW_i]))
        this.DefenseType_Dummy_ED[this.DSW_i] = this.DefenseType_Dummy_2[this.DSW_i];
    }
    for (this.DSW_i = 0; this.DSW_i < this.DefenseType_Dummy_0.Length; ++this.DSW_i)
    {
      if (int.Parse(this.DefenseType_Dummy_ED[this.DSW_i]) < int.Parse(this.DefenseType_Dummy_3[this.DSW_i]))
        this.DefenseType_Dummy_ED[this.DSW_i] = this.DefenseType_Dummy_3[this.DSW_i];
    }
    // Hides every marker covered by the string before showing any, so markers from the previous
    // entry do not remain when the new one has fewer levels.
    for (this.DSW_i = 0; this.DSW_i < this.DefenseType_Dummy_0.Length; ++this.DSW_i)
    {
      this.Armor_DefenseType[this.DSW_i].SetActive(false);
      this.Armor_DefenseType[this.DSW_i].transform.GetChild(0).GetComponent<Image>().enabled = false;
    }
    // DSW_i walks the types while DSW_Count_i counts the nonzero ones, so the rows and markers
    // stay packed from index 0 without gaps.
    for (this.DSW_i = 0; this.DSW_i < this.DefenseType_Dummy_0.Length; ++this.DSW_i)
    {
      if (!(this.DefenseType_Dummy_ED[this.DSW_i] == "0"))
      {
        // Types 0 to 5 get labels 164 and 166 to 170, the same labels the weapon attack type uses
        // in Update.
        switch (this.DSW_i)
        {
          case 0:
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = StaticData.MessageBoxStringArray[164];
            break;
          case 1:
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = StaticData.MessageBoxStringArray[166];
            break;
          case 2:
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = StaticData.MessageBoxStringArray[167];
            break;
          case 3:
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = StaticData.MessageBoxStringArray[168];
            break;
          case 4:
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = StaticData.MessageBoxStringArray[169];
            break;
          case 5:
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = StaticData.MessageBoxStringArray[170];
            break;
        }
        // Level 1 is Gray, 2 Blue and 3 Gold, each also appending a label from messages 387 to
        // 389. Any other nonzero level leaves the text colors as they were last set.
        switch (this.DefenseType_Dummy_ED[this.DSW_i])
        {
          case "1":
            this.ChageTextColor("Gray");
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 1] = "Gray";
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] + " : \n" + StaticData.MessageBoxStringArray[387];
            break;
          case "2":
            this.ChageTextColor("Blue");
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 1] = "Blue";
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] + " : \n" + StaticData.MessageBoxStringArray[388];
            break;
          case "3":
            this.ChageTextColor("Gold");
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 1] = "Gold";
            Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] = Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 2] + " : \n" + StaticData.MessageBoxStringArray[389];
            break;
        }
        Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 3] = UI_Type;
        if (UI_Type == "Armor")
        {
          this.Armor_DefenseType[this.DSW_Count_i].SetActive(true);
          this.Armor_DefenseType[this.DSW_Count_i].transform.GetChild(0).GetComponent<Image>().enabled = true;
          this.Armor_DefenseType[this.DSW_Count_i].transform.GetChild(0).GetComponent<Image>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 1f);
          // The icon is named by the type index DSW_i, while the row and marker use the packed
          // index DSW_Count_i.
          Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 0] = "Texture/B6_NewButton/Skill/AttackTypeIcon_" + (object) this.DSW_i;
          this.Armor_DefenseType[this.DSW_Count_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite) Resources.Load(Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 0], typeof (Sprite));
        }
        else
        {
          Item_View.Detail_Armor_DefenseType[this.DSW_Count_i, 0] = "Texture/B6_NewButton/Skill/AttackTypeIcon_" + (object) this.DSW_i;
          this.Weapon_More_Strong_Weak.SetActive(true);
          // In weapon mode the marker only upgrades when a higher level appears. Its first child
          // then gets the level color at alpha 0, and its second child gets a fixed sprite.
          if (int.Parse(Item_View.Weapon_More_Strong_Weak_Color) < int.Parse(this.DefenseType_Dummy_ED[this.DSW_i]))
          {
            Item_View.Weapon_More_Strong_Weak_Color = this.DefenseType_Dummy_ED[this.DSW_i];
            this.Weapon_More_Strong_Weak.transform.GetChild(0).GetComponent<Image>().color = new Color(this.TextColor_0, this.TextColor_1, this.TextColor_2, 0.0f);
            this.Weapon_More_Strong_Weak.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite) Resources.Load("Texture/B5_State_Inventory/WeaponMoreStrongWeak", typeof (Sprite));
          }
        }
        ++this.DSW_Count_i;
      }
    }
  }

  /// <summary>
  /// Moves the panel left by a fixed fraction of screen width, keeping its vertical offsets. For
  /// example, with Screen_W at 1000 on the "_43" layout both horizontal offsets become about
  /// −364.3. It needs Start to have set Static_ItemView_Rect.
  /// </summary>
  public static void Center_ItemView()
  {
    if (StaticData.Canvas_Screen_Data == "_43")
    {
      Item_View.Static_ItemView_Rect.offsetMin = new Vector2(-0.3642578f * StaticData.Screen_W, Item_View.Static_ItemView_Rect.offsetMin.y);
      Item_View.Static_ItemView_Rect.offsetMax = new Vector2(-0.3642578f * StaticData.Screen_W, Item_View.Static_ItemView_Rect.offsetMax.y);
    }
    else
    {
      Item_View.Static_ItemView_Rect.offsetMin = new Vector2(-0.3318662f * StaticData.Screen_W, Item_View.Static_ItemView_Rect.offsetMin.y);
      Item_View.Static_ItemView_Rect.offsetMax = new Vector2(-0.3318662f * StaticData.Screen_W, Item_View.Static_ItemView_Rect.offsetMax.y);
    }
  }

  public static void Return_ItemView()
  {
    // Each value minus itself is 0, so this sets both horizontal offsets to 0 and keeps the
    // vertical ones.
    Item_View.Static_ItemView_Rect.offsetMax = new Vector2(Item_View.Static_ItemView_Rect.offsetMax.x - Static_ItemView_Rect.offsetMax.x, Item_View.Static_ItemView_Rect.offsetMax.y);
    Item_View.Static_ItemView_Rect.offsetMin = new Vector2(Item_View.Static_ItemView_Rect.offsetMin.x - Static_ItemView_Rect.offsetMin.x, Item_View.Static_ItemView_Rect.offsetMin.y);
  }

  /// <summary>
  /// Maps a color name to RGB values in TextColor_0 to TextColor_2. An unknown name leaves the
  /// previous values in place.
  /// </summary>
  public virtual void ChageTextColor(string ChageColor)
  {
    switch (ChageColor)
    {
      case "Gray":
        this.TextColor_0 = 0.5f;
        this.TextColor_1 = 0.5f;
        this.TextColor_2 = 0.5f;
        break;
      case "Black":
        this.TextColor_0 = 0.0f;
        this.TextColor_1 = 0.0f;
        this.TextColor_2 = 0.0f;
        break;
      case "Yellow":
        this.TextColor_0 = 1f;
        this.TextColor_1 = 0.94f;
        this.TextColor_2 = 0.03f;
        break;
      case "Purple":
        this.TextColor_0 = 1f;
        this.TextColor_1 = 0.0f;
        this.TextColor_2 = 0.89f;
        break;
      case "Blue":
        this.TextColor_0 = 0.13f;
        this.TextColor_1 = 0.5f;
        this.TextColor_2 = 1f;
        break;
      case "Green":
        this.TextColor_0 = 0.28f;
        this.TextColor_1 = 1f;
        this.TextColor_2 = 0.2f;
        break;
      case "White":
        this.TextColor_0 = 1f;
        this.TextColor_1 = 1f;
        this.TextColor_2 = 1f;
        break;
      case "Red":
        this.TextColor_0 = 1f;
        this.TextColor_1 = 0.0f;
        this.TextColor_2 = 0.0f;
        break;
      case "Gold":
        this.TextColor_0 = 1f;
        this.TextColor_1 = 0.7f;
        this.TextColor_2 = 0.0f;
        break;
      case "Pink":
        this.TextColor_0 = 1f;
        this.TextColor_1 = 0.7f;
        this.TextColor_2 = 0.95f;
        break;
    }
  }

  public virtual void Detal_View()
  {
    // Instantiates the detail prefab whose path ends in the current canvas suffix, at the origin
    // with no rotation, and stores it in StaticData.Item_Detail_View.
    // Item_View_Detail.Detail_Source is set to "1" and the book-open sound is played.
    StaticData.Item_Detail_View = UnityEngine.Object.Instantiate<GameObject>((GameObject) Resources.Load("Prefab/UI/Item_Detail_View" + StaticData.Canvas_Screen_Data, typeof (GameObject)), new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f));
    StaticData.Item_Detail_View.SetActive(true);
    Item_View_Detail.Detail_Source = "1";
    StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
  }

  public virtual void Main()
  {
  }
}

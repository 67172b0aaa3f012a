/*
 * Fills a character status panel from the shared GameManager string tables whenever the static
 * flag Data_Start is raised. The next Update reads the selected hero, enemy or friend row and
 * fills the level, name, class, HP/MP/EXP bars, combat stats, weapon icons, equipment slots and a
 * paged strip of condition icons, then clears the flag. Which row is read depends on the static
 * State_Character_Type and State_Character_Num, and ConditionIconPageNum picks the icon page.
 * Button handlers open help and detail popups by instantiating a prefab into
 * StaticData.Touch_Message_Canvas and passing data through static fields of the popup classes.
 * ChageTextColor writes three shared color fields that its callers read right afterwards, and
 * State_Equip_Drop_ActiveData answers equipment-drop checks through two static flags.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

/// <summary>
/// Holds the panel references assigned in the Inspector plus many scratch fields reused across
/// calls in place of locals. Because the selection fields are static, every instance of this
/// component reads the same character.
/// </summary>
public class State_Script : MonoBehaviour {
    /// <summary>
    /// Refresh request. Update does nothing while this is false; when it is true, Update rebuilds
    /// the whole panel in one frame and sets it back to false as its last step. Next_Buff_Button
    /// sets it to redraw a new icon page, and it is public so code outside the class can request a
    /// refresh.
    /// </summary>
    public static bool Data_Start;
    /// <summary>
    /// Compared to exactly "hero", "enemy" and "friend". Any other value matches no branch of
    /// Update's main switch, so only the shared reset and scaling steps run before the flag is
    /// cleared.
    /// </summary>
    public static string State_Character_Type;
    /// <summary>
    /// Row index into StageHeroArray, StageEnemyArray or StageFriendArray, and into the matching
    /// momentum, buff, blood and attack arrays, chosen by State_Character_Type. It is used without
    /// a range check.
    /// </summary>
    public static int State_Character_Num;
    //--------3D Obj
    public GameObject DoubleHand_R, DoubleHand_L, Face;
    /// <summary>
    /// Slot groups indexed 0 to 4 by hard-coded indices, so the first three arrays need at least
    /// five entries. For each slot Update shows either Equip_Slot or Equip_Dummy_Slot and sets
    /// Equip_Slot_Block on or off. Equip_PowerStone is filled as a count for heroes and cleared for
    /// everyone else.
    /// </summary>
    public GameObject[] Equip_Slot, Equip_Dummy_Slot, Equip_Slot_Block, Equip_PowerStone;
    //--------UI
    public Text Level_Text, Name_Text, Class_Text, HP_Text, MP_Text, Attack_Text, Acc_Text, Range_Text, Critical_Text, Blood_Text, Move_Text, Defense_Text, Resist_Text, Counter_Text, Evasion_Text, C_Block;
    /// <summary>
    /// HP_Bar, MP_Bar and Exp_Bar are driven through fillAmount in the 0..1 range; Armor_Weight
    /// only has its sprite swapped.
    /// </summary>
    public Image HP_Bar, MP_Bar, Exp_Bar, Armor_Weight;


    public Image AttackType;
    public Image[] DefenseType;
    /// <summary>
    /// Overlay whose first child Text shows message 171 or 444 from MessageBoxStringArray, only in
    /// the Stage scene for heroes and friends; the enemy branch always hides it.
    /// </summary>
    public GameObject Equip_Block_Message;
    /// <summary>
    /// Interactable only when GameManager.FirstClik is the string "true" in the Stage scene; in any
    /// other scene it is always interactable, for all three character types.
    /// </summary>
    public GameObject ChangeButton;

    public GameObject State_Help_Cover;
    /// <summary>
    /// Static copy of State_Help_Cover, set in Awake, so that the static Static_State_Help_On can
    /// reach it without an instance. If several instances exist, the last Awake to run decides
    /// which cover is used.
    /// </summary>
    public static GameObject Static_State_Help_Cover;

    /// <summary>
    /// Hidden for heroes. For enemies and friends, child 0's fill is column 74 times 0.001 and
    /// child 1 shows the raw column value.
    /// </summary>
    public GameObject Knowledge_Cover;

    /// <summary>
    /// Progress through the current level, computed in the hero branch. It sets both the fill and
    /// the tint of Exp_Bar.
    /// </summary>
    float Exp_Bar_Per;

    /// <summary>
    /// Sprite sheets loaded in Start. Only elements 0 and 1 of each are read, as the badge for a
    /// condition entry's state: _11 for Active/Passive, _23 for the _IM variants and _12 for the
    /// Broken states. They are static, so every instance's Start reloads the same arrays.
    /// </summary>
    public static object[] AttackTypeIcon_11, AttackTypeIcon_12, AttackTypeIcon_23;



    int Buff_i;
    /// <summary>
    /// Index of the first condition entry shown in Buff_Group. Next_Buff_Button moves it in steps
    /// of Buff_Group.Length, and Buff_View_UI_Open adds it to the pressed button's number.
    /// </summary>
    public static int ConditionIconPageNum;
    /// <summary>
    /// Each group needs child 0 as the icon Image, child 1 as the badge Image and child 2 as the
    /// count Text, because the refresh reads those three children by index.
    /// </summary>
    public GameObject[] Buff_Group;
    public GameObject Buff_NextButton;
    int GUI_ConditionIconNum;

    /// <summary>
    /// In the hero branch these hold the weapon-type lists from columns 19 and 20, split on '_',
    /// and their merged, de-duplicated union. In the enemy and friend branches R_Use_Weapon is
    /// reused for the id list from column 57.
    /// </summary>
    string[]
        L_Use_Weapon, R_Use_Weapon, All_Use_Weapon;
    /// <summary>
    /// Parallel arrays: Use_Weapon holds the weapon-type icon and Select_Use_Weapon the background
    /// behind it. Back_Texture_28 marks a highlighted slot and Back_Texture_22 a plain one.
    /// Draw_Weapon and the hero branch assume at least three entries.
    /// </summary>
    public Image[] Use_Weapon, Select_Use_Weapon;
    int UW_i,
        UW_x;
    int UW_Count;

    int SWType_i;
    string[] StrongWeakType;
    string[] Buff_Data_Array;
    /// <summary>
    /// Column 29 split on '_'. Its parts 0 to 4 gate equipment slots 2, 3, 0, 1 and 4, in that
    /// order, in Update and in State_Equip_Drop_ActiveData.
    /// </summary>
    string[] Equip_Change_Ok;

    string[] Equip_R_Weapon_Num, Equip_L_Weapon_Num;


    public static string Bakup_Equip_R_Weapon, Bakup_Equip_L_Weapon, Bakup_Equip_Headgear, Bakup_Equip_Armor, Bakup_Equip_Accessory,
        Bakup_Hp, Bakup_Mp;

    /// <summary>
    /// Class table entry split on '%'. Part 0 goes to Class_Text and part 1 is passed to the story
    /// popup, so StateCharacterStory_Open relies on the entry containing a '%' and on an earlier
    /// refresh having filled this field.
    /// </summary>
    string[] Class_Array;

    int
            M_Attack;

    /// <summary>
    /// Momentum modifiers added to the displayed stats. They are reset to zero on every refresh and
    /// only one of them, picked by MomentumArray_Int, is set in the Stage scene.
    /// </summary>
    float
            M_Critical, M_Acc, M_Bloodsuck,
            MD_Defense, MD_Resistance, MD_Evasion, MD_Counter, MD_CriticalDefense,
            DFM_Percent
            ;
    /// <summary>
    /// Index into MOM_Data_Max and the selector of which stat the momentum applies to. It is read
    /// from the character's entry in the hero, friend or enemy momentum array.
    /// </summary>
    int MomentumArray_Int;

    /// <summary>
    /// Attack range string "min~max" split on '~': part 0 is the minimum and part 1 the maximum.
    /// </summary>
    string[]
            Attck_Dummy;

    int AttackMax, AttackMin;

    /// <summary>
    /// Stores the cover in the static field and hides it before any help button can be pressed.
    /// </summary>
    void Awake()
    {
        Static_State_Help_Cover = State_Help_Cover;
        Static_State_Help_Cover.SetActive(false);
    }

    /// <summary>
    /// Instance wrapper around the static routine, so a UI button event, which needs a method on an
    /// object, can call it.
    /// </summary>
    public void State_Help_On()
    {
        Static_State_Help_On();
    }

    /// <summary>
    /// Plays the click sound, shows the help cover and picks which child texts and background suit
    /// the current character type. Children 16, 17 and 21 of the cover are toggled by index, so the
    /// prefab's child order must stay fixed.
    /// </summary>
    public static void Static_State_Help_On()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
        Static_State_Help_Cover.SetActive(true);

        // Heroes get child 17 and the plain background; enemies get child 16, the enemy background
        // and child 21; friends, and any other type, get child 16 with the plain background and no
        // child 21.
        if (State_Character_Type == "hero")
        {
            Static_State_Help_Cover.transform.GetChild(16).GetComponent<Text>().enabled = false;
            Static_State_Help_Cover.transform.GetChild(17).GetComponent<Text>().enabled = true;
            Static_State_Help_Cover.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/State_BG_Help", typeof(Sprite));
            Static_State_Help_Cover.transform.GetChild(21).GetComponent<Text>().enabled = false;
        }
        else {
            Static_State_Help_Cover.transform.GetChild(16).GetComponent<Text>().enabled = true;
            Static_State_Help_Cover.transform.GetChild(17).GetComponent<Text>().enabled = false;

            if (State_Character_Type == "enemy")
            {
                Static_State_Help_Cover.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/State_BG_Help_Enemy", typeof(Sprite));
                Static_State_Help_Cover.transform.GetChild(21).GetComponent<Text>().enabled = true;
            }
            else {
                Static_State_Help_Cover.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/State_BG_Help", typeof(Sprite));
                Static_State_Help_Cover.transform.GetChild(21).GetComponent<Text>().enabled = false;
            }
        }
        

    }

    /// <summary>
    /// Hides the shared static cover, not just this instance's field, so it closes the cover
    /// whichever instance opened it.
    /// </summary>
    public void State_Help_Off()
    {
        Static_State_Help_Cover.SetActive(false);
    }


    /// <summary>
    /// Loads the three badge sheets before the first Update can draw condition icons from them.
    /// Start runs before the first Update in Unity.
    /// </summary>
    void Start()
    {
        AttackTypeIcon_11 = Resources.LoadAll("Texture/F0_UI_AttackType/AttackTypeIcon_11", typeof(Sprite));
        AttackTypeIcon_12 = Resources.LoadAll("Texture/F0_UI_AttackType/AttackTypeIcon_12", typeof(Sprite));
        AttackTypeIcon_23 = Resources.LoadAll("Texture/F0_UI_AttackType/AttackTypeIcon_23", typeof(Sprite));
    }

    /// <summary>
    /// Colors the six DefenseType images from a '_'-separated code string: "0" red, "1" gray, "2"
    /// blue, "3" yellow. For example, "2_1_1_0_3_1" makes image 0 blue, image 3 red and image 4
    /// yellow. A part with any other value leaves that image's color as it was, and a string with
    /// fewer than six parts throws when the loop reads past its end.
    /// </summary>
    public void StrongWeak_Icon(string TypeString)
    {
        // Indexing the one-character string yields the char '_', which is passed to Split.
        StrongWeakType = TypeString.Split("_"[0]);
        for (SWType_i = 0; SWType_i < 6; SWType_i++)
        {
            // Each case calls ChageTextColor first, then reads the shared TextColor fields it has
            // just written; swapping these two steps would apply the color left over from the
            // previous call.
            switch (StrongWeakType[SWType_i])
            {
                case "0":
                    ChageTextColor("Red");
                    DefenseType[SWType_i].color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    break;
                case "1":
                    ChageTextColor("Gray");
                    DefenseType[SWType_i].color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    break;
                case "2":
                    ChageTextColor("Blue");
                    DefenseType[SWType_i].color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    break;
                case "3":
                    ChageTextColor("Yellow");
                    DefenseType[SWType_i].color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    break;
            }
        }
    }

    /// <summary>
    /// Shared RGB output of ChageTextColor, read by callers right after the call. Alpha is always
    /// supplied by the caller.
    /// </summary>
    float TextColor_0, TextColor_1, TextColor_2;

    /// <summary>
    /// Sets the three shared color fields for a named color. An unknown name leaves the previous
    /// values unchanged, so the caller then gets whatever color was last chosen, for example the
    /// previous image's tint in StrongWeak_Icon.
    /// </summary>
    public void ChageTextColor(string ChageColor)
    {
        switch (ChageColor)
        {
            case "Gray":
                TextColor_0 = 0.5f;
                TextColor_1 = 0.5f;
                TextColor_2 = 0.5f;
                break;
            case "Black":
                TextColor_0 = 0;
                TextColor_1 = 0;
                TextColor_2 = 0;
                break;
            case "Yellow":
                TextColor_0 = 1;
                TextColor_1 = 0.94f;
                TextColor_2 = 0.03f;
                break;
            case "Purple":
                TextColor_0 = 1;
                TextColor_1 = 0;
                TextColor_2 = 0.89f;
                break;
            case "Blue":
                TextColor_0 = 0.13f;
                TextColor_1 = 0.5f;
                TextColor_2 = 1;
                break;
            case "Green":
                TextColor_0 = 0.28f;
                TextColor_1 = 1;
                TextColor_2 = 0.2f;
                break;
            case "White":
                TextColor_0 = 1;
                TextColor_1 = 1;
                TextColor_2 = 1;
                break;
            case "Red":
                TextColor_0 = 1;
                TextColor_1 = 0;
                TextColor_2 = 0;
                break;
            case "Gold":
                TextColor_0 = 1;
                TextColor_1 = 0.7f;
                TextColor_2 = 0;
                break;
            case "Pink":
                TextColor_0 = 1;
                TextColor_1 = 0.7f;
                TextColor_2 = 0.95f;
                break;
        }
    }



    /// <summary>
    /// Runs the whole panel refresh once per Data_Start request. It first does the shared setup
    /// (help cover, text sizes, momentum), then runs one character-type branch, and finally clears
    /// the flag. Until the flag is set again, frames do no work here.
    /// </summary>
    void Update()
    {
        

        // Each refresh also closes the help cover, so a new character never shows the previous
        // character's help text.
        if (Data_Start == true)
        {
            Static_State_Help_Cover.SetActive(false);
            // Maximum text sizes scale with screen height relative to StaticData.Text_Size_Scrren;
            // for example a ratio of 1.5 turns the base 40 into 60 and the level's base 100 into
            // 150. The cast to int truncates the result.
            Level_Text.resizeTextMaxSize = (int)(100 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Name_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Class_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            HP_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            MP_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Attack_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Acc_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Range_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Critical_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Blood_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Move_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Defense_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Resist_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Counter_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Evasion_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            C_Block.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

            // Modifiers are reset before the momentum block, so a stat that is not picked this
            // time shows no leftover bonus from the previous character.
            M_Attack = 1;
            M_Critical = 0;
            M_Acc = 0;
            M_Bloodsuck = 0;
            MD_Defense = 0;
            MD_Resistance = 0;
            MD_Evasion = 0;
            MD_Counter = 0;
            MD_CriticalDefense = 0;

            // Resetting all stat colors to white stops the previous character's momentum tint from
            // staying on a stat that the current character does not boost.
            Attack_Text.color = new Color(1, 1, 1, 1);
            Critical_Text.color = new Color(1, 1, 1, 1);
            Acc_Text.color = new Color(1, 1, 1, 1);
            Blood_Text.color = new Color(1, 1, 1, 1);

            Defense_Text.color = new Color(1, 1, 1, 1);
            Resist_Text.color = new Color(1, 1, 1, 1);
            Evasion_Text.color = new Color(1, 1, 1, 1);
            Counter_Text.color = new Color(1, 1, 1, 1);
            C_Block.color = new Color(1, 1, 1, 1);

            //--------------------MomentumData
            // 0 : 공격력
            // 1 : 치명타율
            // 2 : 명중률
            // 3 : 피흡율
            // 4 : 방어력
            // 5 : 마저항
            // 6 : 회피율
            // 7 : 반격률
            if (SceneManager.GetActiveScene().name == "Stage")
            {
                // Starts from the side's momentum count: enemies use the enemy count, and heroes
                // and friends share the friend count. The value is scaled on a later line.
                if (State_Character_Type == "enemy")
                    DFM_Percent = GameManager.Momentum_Enemy_Count;
                else
                    DFM_Percent = GameManager.Momentum_Friend_Count;

                // Picks the stat index for this character. An unmatched type keeps the index from
                // the previous refresh.
                switch (State_Character_Type)
                {
                    case "hero":
                        MomentumArray_Int = GameManager.Momentum_HeroArray[State_Character_Num];
                        break;
                    case "friend":
                        MomentumArray_Int = GameManager.Momentum_FriendArray[State_Character_Num];
                        break;

                    case "enemy":
                        MomentumArray_Int = GameManager.Momentum_EnemyArray[State_Character_Num];
                        break;
                }
                // Converts the count to a percentage bonus. For example, MOM_Data_Max 20 and a
                // count of 3 give 20 × 3 × 0.01 = 0.6.
                DFM_Percent = GameManager.MOM_Data_Max[MomentumArray_Int] * DFM_Percent * 0.01f;

                // The sign of the bonus chooses the tint that the switch below applies to the one
                // boosted stat: blue for a gain, red for a loss, white for zero.
                if (DFM_Percent > 0)
                {
                    ChageTextColor("Blue");
                }
                else if (DFM_Percent < 0)
                {
                    ChageTextColor("Red");
                }
                else {
                    ChageTextColor("White");
                }


                // Routes the bonus to one modifier and colors its text. Indices outside 0 to 8
                // change nothing, so every stat then stays at its base value in white.
                switch (MomentumArray_Int)
                {
                    case 0:
                        M_Attack = (int)(DFM_Percent * 0.01f);
                        Attack_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                    case 1:
                        M_Critical = DFM_Percent;
                        Critical_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                    case 2:
                        M_Acc = DFM_Percent;
                        Acc_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                    case 3:
                        M_Bloodsuck = DFM_Percent;
                        Blood_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                    case 4:
                        // Defense is stored as a fraction and applied with Ceil later. For
                        // example, a bonus of 10 becomes 0.1, so a base defense of 50 shows 50 +
                        // Ceil(5) = 55.
                        MD_Defense = DFM_Percent * 0.01f;
                        Defense_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                    case 5:
                        MD_Resistance = DFM_Percent;
                        Resist_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                    case 6:
                        MD_Evasion = DFM_Percent;
                        Evasion_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                    case 7:
                        MD_Counter = DFM_Percent;
                        Counter_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                    // Index 8 drives the C_Block text through MD_CriticalDefense.
                    case 8:
                        MD_CriticalDefense = DFM_Percent;
                        C_Block.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                        break;
                }
            }//--------------------MomentumData
            // Each branch reads a different table with its own column layout. The same meaning
            // sits at different column numbers for heroes (for example HP max at 50) and for
            // enemies or friends (HP max at 47).
            switch (State_Character_Type)
            {
                case "hero":
                    // In the Stage scene, a "false" in column 40 or 64 shows message 171.
                    // Otherwise the message hides when FirstClik is "true" and shows message 444
                    // when it is not. Outside Stage the message is always hidden.
                    if (SceneManager.GetActiveScene().name == "Stage")
                        if (GameManager.StageHeroArray[State_Character_Num, 40] == "false" || GameManager.StageHeroArray[State_Character_Num, 64] == "false")
                        {
                            Equip_Block_Message.SetActive(true);
                            Equip_Block_Message.transform.GetChild(0).GetComponent<Text>().text = StaticData.MessageBoxStringArray[171];
                            Equip_Block_Message.transform.GetChild(0).GetComponent<Text>().resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
                        }
                        else if (GameManager.FirstClik == "true")
                            Equip_Block_Message.SetActive(false);
                        else
                        {
                            Equip_Block_Message.SetActive(true);
                            Equip_Block_Message.transform.GetChild(0).GetComponent<Text>().text = StaticData.MessageBoxStringArray[444];
                            Equip_Block_Message.transform.GetChild(0).GetComponent<Text>().resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
                        }
                    else
                        Equip_Block_Message.SetActive(false);

                    // ChangeButton Block
                    if (SceneManager.GetActiveScene().name == "Stage")
                        if (GameManager.FirstClik == "true")
                            ChangeButton.GetComponent<Button>().interactable = true;
                        else
                            ChangeButton.GetComponent<Button>().interactable = false;
                    else
                        ChangeButton.GetComponent<Button>().interactable = true;


                    // The level is shown as raw text, and the same column is parsed later as an
                    // index into CharacterDataSheet.ExpArray.
                    Level_Text.text = GameManager.StageHeroArray[State_Character_Num, 6];
                    // Columns 24 and 25 hold '_'-separated data whose part 0 is a weapon id. They
                    // are split here and passed whole to Draw_Weapon below.
                    Equip_R_Weapon_Num = GameManager.StageHeroArray[State_Character_Num, 24].Split("_"[0]);
                    Equip_L_Weapon_Num = GameManager.StageHeroArray[State_Character_Num, 25].Split("_"[0]);
                    // The && stops before the WeaponData lookup when the id is negative, so an id
                    // of -1 hides DoubleHand_R without indexing the table with a negative row.
                    if (int.Parse(Equip_R_Weapon_Num[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Equip_R_Weapon_Num[0]), 6] == "true")
                        DoubleHand_R.SetActive(true);
                    else
                        DoubleHand_R.SetActive(false);

                    if (int.Parse(Equip_L_Weapon_Num[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Equip_L_Weapon_Num[0]), 6] == "true")
                        DoubleHand_L.SetActive(true);
                    else
                        DoubleHand_L.SetActive(false);

                    // Parts 0, 1 and 4 open their slot only when they equal "0"; parts 2 and 3
                    // lock their slot only when they equal "1". For parts 2 and 3, any other value
                    // leaves the slot unlocked.
                    Equip_Change_Ok = GameManager.StageHeroArray[State_Character_Num, 29].Split("_"[0]);
                    if (Equip_Change_Ok[0] == "0")
                    {
                        Equip_Slot[2].SetActive(true);
                        Equip_Dummy_Slot[2].SetActive(false);
                        Equip_Slot_Block[2].SetActive(false);
                    }
                    else
                    {
                        Equip_Dummy_Slot[2].SetActive(true);
                        Equip_Slot[2].SetActive(false);
                        Equip_Slot_Block[2].SetActive(true);
                    }
                    if (Equip_Change_Ok[1] == "0")
                    {
                        Equip_Slot[3].SetActive(true);
                        Equip_Dummy_Slot[3].SetActive(false);
                        Equip_Slot_Block[3].SetActive(false);
                    }
                    else
                    {
                        Equip_Dummy_Slot[3].SetActive(true);
                        Equip_Slot[3].SetActive(false);
                        Equip_Slot_Block[3].SetActive(true);
                    }
                    // Slot 0 follows part 2 and the left-hand weapon from column 25. When it is
                    // not locked, it still shows the dummy if that weapon's WeaponData column 6 is
                    // "true" and hero column 79 is "false".
                    if (Equip_Change_Ok[2] == "1")
                    {
                        Equip_Dummy_Slot[0].SetActive(true);
                        Equip_Slot[0].SetActive(false);
                        Equip_Slot_Block[0].SetActive(true);
                    }
                    else
                    {
                        Equip_Slot_Block[0].SetActive(false);
                        if (Equip_L_Weapon_Num[0] != null && int.Parse(Equip_L_Weapon_Num[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Equip_L_Weapon_Num[0]), 6] == "true" && GameManager.StageHeroArray[State_Character_Num, 79] == "false")
                        {
                            Equip_Dummy_Slot[0].SetActive(true);
                            Equip_Slot[0].SetActive(false);
                        }
                        else
                        {
                            Equip_Dummy_Slot[0].SetActive(false);
                            Equip_Slot[0].SetActive(true);
                        }
                    }
                    // Slot 1 mirrors slot 0 but uses part 3 and the right-hand weapon from column
                    // 24.
                    if (Equip_Change_Ok[3] == "1")
                    {
                        Equip_Dummy_Slot[1].SetActive(true);
                        Equip_Slot[1].SetActive(false);
                        Equip_Slot_Block[1].SetActive(true);
                    }
                    else
                    {
                        Equip_Slot_Block[1].SetActive(false);
                        if (Equip_R_Weapon_Num[0] != null && int.Parse(Equip_R_Weapon_Num[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Equip_R_Weapon_Num[0]), 6] == "true" && GameManager.StageHeroArray[State_Character_Num, 79] == "false")
                        {
                            Equip_Dummy_Slot[1].SetActive(true);
                            Equip_Slot[1].SetActive(false);
                        }
                        else
                        {
                            Equip_Dummy_Slot[1].SetActive(false);
                            Equip_Slot[1].SetActive(true);
                        }
                    }
                    if (Equip_Change_Ok[4] == "0")
                    {
                        Equip_Slot[4].SetActive(true);
                        Equip_Dummy_Slot[4].SetActive(false);
                        Equip_Slot_Block[4].SetActive(false);
                    }
                    else
                    {
                        Equip_Dummy_Slot[4].SetActive(true);
                        Equip_Slot[4].SetActive(false);
                        Equip_Slot_Block[4].SetActive(true);
                    }


                    // All three icons are enabled first, and the ones left unused are disabled
                    // after the icons are filled, so a slot hidden for a previous character can
                    // come back.
                    Use_Weapon[0].enabled = true;
                    Use_Weapon[1].enabled = true;
                    Use_Weapon[2].enabled = true;
                    R_Use_Weapon = GameManager.StageHeroArray[State_Character_Num, 19].Split("_"[0]);
                    L_Use_Weapon = GameManager.StageHeroArray[State_Character_Num, 20].Split("_"[0]);
                    // The merged list is sized to the right-hand list, so the union can never hold
                    // more entries than R_Use_Weapon; left-hand types that do not fit are dropped.
                    All_Use_Weapon = new string[R_Use_Weapon.Length];


                    UW_Count = 0;
                    // Copies every right-hand type that is not "None" in order and blanks the same
                    // type in the left list. For example, R "Sword_Bow_None" and L
                    // "Bow_Shield_None" give [Sword, Bow] and leave L as "None_Shield_None".
                    for (UW_i = 0; UW_i < R_Use_Weapon.Length; UW_i++)
                        if (R_Use_Weapon[UW_i] != "None")
                        {
                            All_Use_Weapon[UW_Count] = R_Use_Weapon[UW_i];
                            for (UW_x = 0; UW_x < L_Use_Weapon.Length; UW_x++)
                                if (L_Use_Weapon[UW_x] == R_Use_Weapon[UW_i])
                                    L_Use_Weapon[UW_x] = "None";
                            UW_Count++;
                        }

                    // Appends the left-hand types that remain while there is room, which completes
                    // the example as [Sword, Bow, Shield]. Unfilled entries stay null.
                    for (UW_i = 0; UW_i < L_Use_Weapon.Length; UW_i++)
                        if (L_Use_Weapon[UW_i] != "None" && UW_Count < All_Use_Weapon.Length)
                        {
                            All_Use_Weapon[UW_Count] = L_Use_Weapon[UW_i];
                            UW_Count++;
                        }
                    // Must run after the merge, because Draw_Weapon compares the equipped weapon
                    // types against All_Use_Weapon to choose which backgrounds to highlight.
                    Draw_Weapon(GameManager.StageHeroArray[State_Character_Num, 24], GameManager.StageHeroArray[State_Character_Num, 25]);
                    StrongWeak_Icon(GameManager.StageHeroArray[State_Character_Num, 66]);

                    UW_Count = 0;
                    // Re-splits both lists because the merge loop overwrote matches in
                    // L_Use_Weapon with "None". UW_Count restarts at zero to number the icons
                    // drawn next.
                    R_Use_Weapon = GameManager.StageHeroArray[State_Character_Num, 19].Split("_"[0]);
                    L_Use_Weapon = GameManager.StageHeroArray[State_Character_Num, 20].Split("_"[0]);
                    // Fills icons from the front for each non-null merged entry. A type outside
                    // the eight cases keeps the icon's previous sprite but still uses up a slot.
                    for (UW_i = 0; UW_i < R_Use_Weapon.Length; UW_i++)
                        if (All_Use_Weapon[UW_i] != null)
                        {
                            switch (All_Use_Weapon[UW_i])
                            {
                                case "Sword":
                                    Use_Weapon[UW_Count].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_0", typeof(Sprite));
                                    break;
                                case "Bow":
                                    Use_Weapon[UW_Count].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_1", typeof(Sprite));
                                    break;
                                case "Staff":
                                    Use_Weapon[UW_Count].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_2", typeof(Sprite));
                                    break;
                                case "Spear":
                                    Use_Weapon[UW_Count].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_3", typeof(Sprite));
                                    break;
                                case "Mace":
                                    Use_Weapon[UW_Count].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_4", typeof(Sprite));
                                    break;
                                case "Gun":
                                    Use_Weapon[UW_Count].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_5", typeof(Sprite));
                                    break;
                                case "Shield":
                                    Use_Weapon[UW_Count].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_6", typeof(Sprite));
                                    break;
                                case "Glove":
                                    Use_Weapon[UW_Count].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_7", typeof(Sprite));
                                    break;
                            }
                            UW_Count++;
                        }
                    // Hides the icons and backgrounds after the last filled one. This also covers
                    // backgrounds that Draw_Weapon may have highlighted when a null weapon type
                    // matched an empty merged entry.
                    if (UW_Count < Use_Weapon.Length)
                        for (UW_i = UW_Count; UW_i < Use_Weapon.Length; UW_i++)
                        {
                            Use_Weapon[UW_i].enabled = false;
                            Select_Use_Weapon[UW_i].enabled = false;
                        }

                    // The armor icon number is column 22 plus 8; for example, 2 loads
                    // Weapon_Ico_10. NPC_Armor_Weight computes the same offset for enemies and
                    // friends.
                    Armor_Weight.sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_" + (int.Parse(GameManager.StageHeroArray[State_Character_Num, 22]) + 8).ToString(), typeof(Sprite));
                    // Sets the y component of the rotation quaternion itself to zero, not the
                    // Euler y angle; Unity normalizes the quaternion when it is assigned back.
                    Quaternion heroFaceRotation = Face.transform.rotation;
                    heroFaceRotation.y = 0;
                    Face.transform.rotation = heroFaceRotation;

                    // The face in column 80 replaces the normal face from column 4 when column 80
                    // is not "false" and current HP is below max HP times
                    // BuffActiveImage_HPPercent. For example, HP 30 against 100 × 0.5 = 50 uses
                    // column 80.
                    if (GameManager.StageHeroArray[State_Character_Num, 80] != "false" && int.Parse(GameManager.StageHeroArray[State_Character_Num, 7]) < float.Parse(GameManager.StageHeroArray[State_Character_Num, 50]) * StaticData.BuffActiveImage_HPPercent)
                    {
                        Face.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageHeroArray[State_Character_Num, 80], typeof(Sprite));
                        // Kept so that StateCharacterStory_Open shows the same face the panel
                        // shows.
                        StateFaceNum = GameManager.StageHeroArray[State_Character_Num, 80];
                    }
                    else
                    {
                        Face.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageHeroArray[State_Character_Num, 4], typeof(Sprite));
                        StateFaceNum = GameManager.StageHeroArray[State_Character_Num, 4];
                    }
                    // Columns 1 and 2 are indices into the shared name and class string tables,
                    // not display text.
                    Name_Text.text = StaticData.NameStringArray[int.Parse(GameManager.StageHeroArray[State_Character_Num, 1])];
                    Class_Array = StaticData.ClassStringArray[int.Parse(GameManager.StageHeroArray[State_Character_Num, 2])].Split("%"[0]);
                    // Writes the raw class string, including the part after '%', to the Unity
                    // console.
                    print(StaticData.ClassStringArray[int.Parse(GameManager.StageHeroArray[State_Character_Num, 2])]);
                    Class_Text.text = Class_Array[0];
                    HP_Text.text = GameManager.StageHeroArray[State_Character_Num, 7] + " / " + GameManager.StageHeroArray[State_Character_Num, 50];
                    MP_Text.text = GameManager.StageHeroArray[State_Character_Num, 8] + " / " + GameManager.StageHeroArray[State_Character_Num, 51];


                    Knowledge_Cover.SetActive(false);

                    // Shows the first N stones, where N is column 87; for example, 2 turns on
                    // stones 0 and 1 and hides the rest.
                    for (UW_i = 0; UW_i < Equip_PowerStone.Length; UW_i++)
                        if (int.Parse(GameManager.StageHeroArray[State_Character_Num, 87]) > UW_i)
                            Equip_PowerStone[UW_i].SetActive(true);
                        else
                            Equip_PowerStone[UW_i].SetActive(false);

                    // A maximum of zero sets the bar to empty instead of dividing by zero; the MP
                    // bar uses the same guard.
                    if (float.Parse(GameManager.StageHeroArray[State_Character_Num, 50]) == 0)
                        HP_Bar.fillAmount = 0;
                    else
                        HP_Bar.fillAmount = float.Parse(GameManager.StageHeroArray[State_Character_Num, 7]) / float.Parse(GameManager.StageHeroArray[State_Character_Num, 50]);
                    if (float.Parse(GameManager.StageHeroArray[State_Character_Num, 51]) == 0)
                        MP_Bar.fillAmount = 0;
                    else
                        MP_Bar.fillAmount = float.Parse(GameManager.StageHeroArray[State_Character_Num, 8]) / float.Parse(GameManager.StageHeroArray[State_Character_Num, 51]);
                    // Progress within the level is (exp − ExpArray[level]) / (column 59 −
                    // ExpArray[level]). For example, exp 150 at a level floor of 100 with column
                    // 59 at 200 gives 0.5.
                    Exp_Bar_Per = (float.Parse(GameManager.StageHeroArray[State_Character_Num, 12]) - CharacterDataSheet.ExpArray[int.Parse(GameManager.StageHeroArray[State_Character_Num, 6])]) / (float.Parse(GameManager.StageHeroArray[State_Character_Num, 59]) - CharacterDataSheet.ExpArray[int.Parse(GameManager.StageHeroArray[State_Character_Num, 6])]);
                    Exp_Bar.fillAmount = Exp_Bar_Per;

                    // Above 0.75 the bar is white, above 0.4 up to 0.75 it is teal, and 0.4 or
                    // less it is red; 0.5 from the example is teal.
                    if (Exp_Bar_Per > 0.75f)
                        Exp_Bar.color = new Color(1, 1, 1, 1);
                    else if (Exp_Bar_Per <= 0.75f && Exp_Bar_Per > 0.4f)
                        Exp_Bar.color = new Color(0, 1, 0.9f, 1);
                    else
                        Exp_Bar.color = new Color(1, 0f, 0f, 1);

                    Attck_Dummy = GameManager.StageHeroArray[State_Character_Num, 52].Split("~"[0]);

                    // Only in Stage, and only when this hero's momentum index is 0, each end of
                    // the range grows by Ceil(value × friend count × MOM_Data_Max[0] × 0.0001).
                    // For example, "10~14" with a count of 2 and 50 becomes 11 to 15.
                    if (SceneManager.GetActiveScene().name == "Stage" && GameManager.Momentum_HeroArray[State_Character_Num] == 0)
                    {
                        AttackMax = (int)(int.Parse(Attck_Dummy[1]) + Mathf.Ceil(float.Parse(Attck_Dummy[1]) * GameManager.Momentum_Friend_Count * GameManager.MOM_Data_Max[0] * 0.0001f));
                        AttackMin = (int)(int.Parse(Attck_Dummy[0]) + Mathf.Ceil(float.Parse(Attck_Dummy[0]) * GameManager.Momentum_Friend_Count * GameManager.MOM_Data_Max[0] * 0.0001f));
                    }
                    else
                    {
                        AttackMax = int.Parse(Attck_Dummy[1]);
                        AttackMin = int.Parse(Attck_Dummy[0]);
                    }
                    // Shows the rounded midpoint and a spread of Ceil(column 84 × 0.5) percent
                    // after the character with code 177, the plus-minus sign; the range 11 to 15
                    // with column 84 at 9 shows "13 (±5%)".
                    Attack_Text.text = Mathf.Round((AttackMin + AttackMax) * 0.5f).ToString() + " (" + System.Convert.ToChar(177).ToString() + Mathf.Ceil(float.Parse(GameManager.StageHeroArray[State_Character_Num, 84]) * 0.5f).ToString() + "%)";
                    // Percentage stats are the base plus the momentum modifier, clamped to 0..100;
                    // for example, 95 + 10 shows 100%.
                    Acc_Text.text = Mathf.Clamp(int.Parse(GameManager.StageHeroArray[State_Character_Num, 55]) + M_Acc, 0, 100).ToString() + "%";
                    Range_Text.text = GameManager.StageHeroArray[State_Character_Num, 71];
                    Critical_Text.text = Mathf.Clamp(int.Parse(GameManager.StageHeroArray[State_Character_Num, 57]) + M_Critical, 0, 100).ToString() + "%";
                    // The blood value comes from the separate StageHeroBloodArray and is clamped
                    // to 0..1000 instead of 0..100.
                    Blood_Text.text = Mathf.Clamp(int.Parse(GameManager.StageHeroBloodArray[State_Character_Num]) + M_Bloodsuck, 0, 1000).ToString() + "%";
                    Move_Text.text = GameManager.StageHeroArray[State_Character_Num, 58];
                    // Defense is not clamped. The momentum fraction multiplies the base and the
                    // product is rounded up before adding, as in the 50 to 55 example.
                    Defense_Text.text = (int.Parse(GameManager.StageHeroArray[State_Character_Num, 53]) + Mathf.Ceil(float.Parse(GameManager.StageHeroArray[State_Character_Num, 53]) * MD_Defense)).ToString();
                    Resist_Text.text = Mathf.Clamp(int.Parse(GameManager.StageHeroArray[State_Character_Num, 54]) + MD_Resistance, 0, 100).ToString() + "%";
                    Counter_Text.text = Mathf.Clamp(int.Parse(GameManager.StageHeroArray[State_Character_Num, 56]) + MD_Counter, 0, 100).ToString() + "%";
                    Evasion_Text.text = Mathf.Clamp(int.Parse(GameManager.StageHeroArray[State_Character_Num, 62]) + MD_Evasion, 0, 100).ToString() + "%";
                    C_Block.text = Mathf.Clamp(int.Parse(GameManager.StageHeroArray[State_Character_Num, 78]) + MD_CriticalDefense, 0, 100).ToString() + "%";

                    //ConditionIcon
                    for (Buff_i = 0; Buff_i < Buff_Group.Length; Buff_i++)
                        if (ConditionIconPageNum + Buff_i < StaticData.ConditionSheet_Max && GameManager.Hero_Buff_ViewData[State_Character_Num, ConditionIconPageNum + Buff_i] != null)
                        {
                            // Each entry is "id/state/text": part 0 is a row in
                            // ConditionDataSheet, part 1 picks the badge and icon alpha, and part
                            // 2 is the count text or the literal "null". Each slot shows entry
                            // ConditionIconPageNum + slot, and empty or out-of-range entries hide
                            // their slot.
                            Buff_Data_Array = GameManager.Hero_Buff_ViewData[State_Character_Num, ConditionIconPageNum + Buff_i].Split("/"[0]);

                            Buff_Group[Buff_i].SetActive(true);
                            // The icon file name comes from column 0 of the condition row, not
                            // from the id itself.
                            Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 0], typeof(Sprite));
                            // Broken states draw the icon at half alpha. An unknown state string
                            // leaves the badge and alpha from the last time this group was drawn.
                            switch (Buff_Data_Array[1])
                            {
                                case "Passive":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_11[1];
                                    break;
                                case "Active":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_11[0];
                                    break;

                                case "Passive_IM":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_23[1];
                                    break;
                                case "Active_IM":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_23[0];
                                    break;

                                case "Broken":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_12[0];
                                    break;
                                case "Broken_Block":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_12[1];
                                    break;
                            }

                            // The literal text "null", not a null reference, hides the count text.
                            // Condition column 24 equal to "true" turns it yellow; otherwise it is
                            // white.
                            if (Buff_Data_Array[2] != "null")
                            {
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().enabled = true;
                                if (ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 24] == "true")
                                    ChageTextColor("Yellow");
                                else
                                    ChageTextColor("White");
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().text = Buff_Data_Array[2];
                            }
                            else
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().enabled = false;
                        }
                        else
                            Buff_Group[Buff_i].SetActive(false);
                    // The Next button is enabled when the condition count at index
                    // Buff_Group.Length, the first index past one page, is not zero; this check
                    // does not depend on the current page.
                    if (GameManager.HeroConditionNum[State_Character_Num, Buff_Group.Length] == 0)
                        Buff_NextButton.GetComponent<Button>().interactable = false;
                    else
                        Buff_NextButton.GetComponent<Button>().interactable = true;
                    break;

                // Enemies show at most two weapon icons, fixed equipment, the knowledge gauge and
                // no experience bar.
                case "enemy":
                    // The third weapon slot is disabled outright, because the enemy table supplies
                    // only two weapon ids.
                    Select_Use_Weapon[2].enabled = false;
                    Use_Weapon[2].enabled = false;
                    // Column 57 holds '_'-separated ids: parts 0 and 1 are weapons, and
                    // NPC_Armor_Weight also reads parts 2 and 3 as armor.
                    R_Use_Weapon = GameManager.StageEnemyArray[State_Character_Num, 57].Split("_"[0]);

                    if (int.Parse(R_Use_Weapon[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(R_Use_Weapon[0]), 6] == "true")
                        DoubleHand_R.SetActive(true);
                    else
                        DoubleHand_R.SetActive(false);

                    if (int.Parse(R_Use_Weapon[1]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(R_Use_Weapon[1]), 6] == "true")
                        DoubleHand_L.SetActive(true);
                    else
                        DoubleHand_L.SetActive(false);

                    // When both weapon ids are the same, the second becomes -1 so the weapon gets
                    // only one icon.
                    if (R_Use_Weapon[0] == R_Use_Weapon[1])
                        R_Use_Weapon[1] = "-1";

                    // Ends up holding the WeaponData type (column 4) of the last valid weapon id,
                    // or "None". Use_W_A_Help reads it for slot 0.
                    NPC_Use_Weapon = "None";
                    // For each of the two ids, a non-negative id enables and fills its icon over
                    // the highlighted background; a negative id disables both images of that slot.
                    for (UW_i = 0; UW_i < 2; UW_i++)
                        if (int.Parse(R_Use_Weapon[UW_i]) >= 0)
                        {
                            Use_Weapon[UW_i].enabled = true;
                            Select_Use_Weapon[UW_i].enabled = true;
                            Select_Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Back_Texture_28", typeof(Sprite));
                            NPC_Use_Weapon = InventoryDataSheet.WeaponData[int.Parse(R_Use_Weapon[UW_i]), 4];
                            switch (InventoryDataSheet.WeaponData[int.Parse(R_Use_Weapon[UW_i]), 4])
                            {
                                case "Sword":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_0", typeof(Sprite));
                                    break;
                                case "Bow":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_1", typeof(Sprite));
                                    break;
                                case "Staff":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_2", typeof(Sprite));
                                    break;
                                case "Spear":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_3", typeof(Sprite));
                                    break;
                                case "Mace":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_4", typeof(Sprite));
                                    break;
                                case "Gun":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_5", typeof(Sprite));
                                    break;
                                case "Shield":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_6", typeof(Sprite));
                                    break;
                                case "Glove":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_7", typeof(Sprite));
                                    break;
                            }
                        }
                        else
                        {
                            Use_Weapon[UW_i].enabled = false;
                            Select_Use_Weapon[UW_i].enabled = false;
                        }


                    // Enemies never show the block message, whatever the scene or FirstClik.
                    Equip_Block_Message.SetActive(false);
                    // The attack type icon comes from the enemy's normal attack data, not from
                    // Draw_Weapon, which reads hero columns only.
                    AttackType.sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + GameManager.Enemy_NormalAttack[State_Character_Num, 0], typeof(Sprite));

                    // All five slots show their dummy and lock overlay, so an enemy's equipment
                    // cannot be used.
                    Equip_Slot[0].SetActive(false);
                    Equip_Slot[1].SetActive(false);
                    Equip_Slot[2].SetActive(false);
                    Equip_Slot[3].SetActive(false);
                    Equip_Slot[4].SetActive(false);
                    Equip_Dummy_Slot[0].SetActive(true);
                    Equip_Dummy_Slot[1].SetActive(true);
                    Equip_Dummy_Slot[2].SetActive(true);
                    Equip_Dummy_Slot[3].SetActive(true);
                    Equip_Dummy_Slot[4].SetActive(true);
                    Equip_Slot_Block[0].SetActive(true);
                    Equip_Slot_Block[1].SetActive(true);
                    Equip_Slot_Block[2].SetActive(true);
                    Equip_Slot_Block[3].SetActive(true);
                    Equip_Slot_Block[4].SetActive(true);

                    // Same rule as for heroes: outside Stage the button is always interactable.
                    if (SceneManager.GetActiveScene().name == "Stage")
                        if (GameManager.FirstClik == "true")
                            ChangeButton.GetComponent<Button>().interactable = true;
                        else
                            ChangeButton.GetComponent<Button>().interactable = false;
                    else
                        ChangeButton.GetComponent<Button>().interactable = true;


                    Level_Text.text = GameManager.StageEnemyArray[State_Character_Num, 6];
                    // Same face swap as for heroes, but using columns 67 and 47 of the enemy
                    // table.
                    if (GameManager.StageEnemyArray[State_Character_Num, 67] != "false" && int.Parse(GameManager.StageEnemyArray[State_Character_Num, 7]) < float.Parse(GameManager.StageEnemyArray[State_Character_Num, 47]) * StaticData.BuffActiveImage_HPPercent)
                    {
                        Face.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageEnemyArray[State_Character_Num, 67], typeof(Sprite));
                        StateFaceNum = GameManager.StageEnemyArray[State_Character_Num, 67];
                    }
                    else
                    {
                        Face.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageEnemyArray[State_Character_Num, 4], typeof(Sprite));
                        StateFaceNum = GameManager.StageEnemyArray[State_Character_Num, 4];
                    }
                    Name_Text.text = StaticData.NameStringArray[int.Parse(GameManager.StageEnemyArray[State_Character_Num, 1])];
                    Class_Array = StaticData.ClassStringArray[int.Parse(GameManager.StageEnemyArray[State_Character_Num, 2])].Split("%"[0]);
                    Class_Text.text = Class_Array[0];
                    HP_Text.text = GameManager.StageEnemyArray[State_Character_Num, 7] + " / " + GameManager.StageEnemyArray[State_Character_Num, 47];
                    MP_Text.text = GameManager.StageEnemyArray[State_Character_Num, 8] + " / " + GameManager.StageEnemyArray[State_Character_Num, 48];




                    Knowledge_Cover.SetActive(true);
                    // Column 74 is scaled by 0.001, so 500 fills the gauge halfway and 1000 or
                    // more fills it completely.
                    Knowledge_Cover.transform.GetChild(0).GetComponent<Image>().fillAmount = float.Parse(GameManager.StageEnemyArray[State_Character_Num, 74]) * 0.001f;
                    Knowledge_Cover.transform.GetChild(1).GetComponent<Text>().text = GameManager.StageEnemyArray[State_Character_Num, 74];




                    // Enemies never show power stones, so every stone is hidden in case a hero's
                    // stones are still showing.
                    for (UW_i = 0; UW_i < Equip_PowerStone.Length; UW_i++)
                        Equip_PowerStone[UW_i].SetActive(false);

                    if (float.Parse(GameManager.StageEnemyArray[State_Character_Num, 47]) == 0)
                        HP_Bar.fillAmount = 0;
                    else
                    {
                        HP_Bar.fillAmount = float.Parse(GameManager.StageEnemyArray[State_Character_Num, 7]) / float.Parse(GameManager.StageEnemyArray[State_Character_Num, 47]);
                        // Writes the computed fill to the Unity console; the MP branch does the
                        // same.
                        print(HP_Bar.fillAmount);
                    }
                    if (float.Parse(GameManager.StageEnemyArray[State_Character_Num, 48]) == 0)
                        MP_Bar.fillAmount = 0;
                    else
                    {
                        MP_Bar.fillAmount = float.Parse(GameManager.StageEnemyArray[State_Character_Num, 8]) / float.Parse(GameManager.StageEnemyArray[State_Character_Num, 48]);
                        print(MP_Bar.fillAmount);
                    }
                    // Enemies and friends have no experience progress, so the bar is emptied
                    // instead of keeping the last hero's value.
                    Exp_Bar.fillAmount = 0;
                    StrongWeak_Icon(GameManager.StageEnemyArray[State_Character_Num, 58]);


                    Attck_Dummy = GameManager.StageEnemyArray[State_Character_Num, 50].Split("~"[0]);

                    // Unlike the hero branch, this is not limited to the Stage scene, and it uses
                    // the enemy momentum count instead of the friend count.
                    if (GameManager.Momentum_EnemyArray[State_Character_Num] == 0)
                    {
                        AttackMax = (int)(int.Parse(Attck_Dummy[1]) + Mathf.Ceil(float.Parse(Attck_Dummy[1]) * GameManager.Momentum_Enemy_Count * GameManager.MOM_Data_Max[0] * 0.0001f));
                        AttackMin = (int)(int.Parse(Attck_Dummy[0]) + Mathf.Ceil(float.Parse(Attck_Dummy[0]) * GameManager.Momentum_Enemy_Count * GameManager.MOM_Data_Max[0] * 0.0001f));
                    }
                    else
                    {
                        AttackMax = int.Parse(Attck_Dummy[1]);
                        AttackMin = int.Parse(Attck_Dummy[0]);
                    }
                    // The spread comes from column 3 of the enemy table instead of the hero
                    // table's column 84.
                    Attack_Text.text = Mathf.Round((AttackMin + AttackMax) * 0.5f).ToString() + " (" + System.Convert.ToChar(177).ToString() + Mathf.Ceil(float.Parse(GameManager.StageEnemyArray[State_Character_Num, 3]) * 0.5f).ToString() + "%)";
                    Acc_Text.text = Mathf.Clamp(int.Parse(GameManager.StageEnemyArray[State_Character_Num, 52]) + M_Acc, 0, 100).ToString() + "%";
                    Range_Text.text = GameManager.StageEnemyArray[State_Character_Num, 31];
                    Critical_Text.text = Mathf.Clamp(int.Parse(GameManager.StageEnemyArray[State_Character_Num, 54]) + M_Critical, 0, 100).ToString() + "%";
                    Blood_Text.text = Mathf.Clamp(int.Parse(GameManager.StageEnemyBloodArray[State_Character_Num]) + M_Bloodsuck, 0, 1000).ToString() + "%";
                    Move_Text.text = GameManager.StageEnemyArray[State_Character_Num, 49];
                    Defense_Text.text = (int.Parse(GameManager.StageEnemyArray[State_Character_Num, 51]) + Mathf.Ceil(float.Parse(GameManager.StageEnemyArray[State_Character_Num, 51]) * MD_Defense)).ToString();
                    Resist_Text.text = Mathf.Clamp(int.Parse(GameManager.StageEnemyArray[State_Character_Num, 55]) + MD_Resistance, 0, 100).ToString() + "%";
                    Counter_Text.text = Mathf.Clamp(int.Parse(GameManager.StageEnemyArray[State_Character_Num, 53]) + MD_Counter, 0, 100).ToString() + "%";
                    Evasion_Text.text = Mathf.Clamp(int.Parse(GameManager.StageEnemyArray[State_Character_Num, 56]) + MD_Evasion, 0, 100).ToString() + "%";
                    C_Block.text = Mathf.Clamp(int.Parse(GameManager.StageEnemyArray[State_Character_Num, 25]) + MD_CriticalDefense, 0, 100).ToString() + "%";

                    //ConditionIcon
                    for (Buff_i = 0; Buff_i < Buff_Group.Length; Buff_i++)
                        if (ConditionIconPageNum + Buff_i < StaticData.ConditionSheet_Max && GameManager.Enemy_Buff_ViewData[State_Character_Num, ConditionIconPageNum + Buff_i] != null)
                        {
                            Buff_Data_Array = GameManager.Enemy_Buff_ViewData[State_Character_Num, ConditionIconPageNum + Buff_i].Split("/"[0]);

                            Buff_Group[Buff_i].SetActive(true);
                            Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 0], typeof(Sprite));
                            switch (Buff_Data_Array[1])
                            {
                                case "Passive":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_11[1];
                                    break;
                                case "Active":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_11[0];
                                    break;

                                case "Passive_IM":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_23[1];
                                    break;
                                case "Active_IM":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_23[0];
                                    break;

                                case "Broken":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_12[0];
                                    break;
                                case "Broken_Block":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_12[1];
                                    break;
                            }

                            if (Buff_Data_Array[2] != "null")
                            {
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().enabled = true;

                                if (ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 24] == "true")
                                    ChageTextColor("Yellow");
                                else
                                    ChageTextColor("White");
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().text = Buff_Data_Array[2];
                            }
                            else
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().enabled = false;
                        }
                        else
                            Buff_Group[Buff_i].SetActive(false);
                    // Same page rule as for heroes, checked against EnemyConditionNum.
                    if (GameManager.EnemyConditionNum[State_Character_Num, Buff_Group.Length] == 0)
                        Buff_NextButton.GetComponent<Button>().interactable = false;
                    else
                        Buff_NextButton.GetComponent<Button>().interactable = true;

                    // Called last, with the same column 57 that held the weapon ids, to set the
                    // armor icon and the value Use_W_A_Help shows for slot 3.
                    NPC_Armor_Weight(GameManager.StageEnemyArray[State_Character_Num, 57]);
                    break;
                
                // Friends mix both rules: block messages as for heroes (with column 46 in place of
                // 64) and weapon icons as for enemies. Slot 4 stays usable.
                case "friend":
                    if (SceneManager.GetActiveScene().name == "Stage")
                        if (GameManager.StageFriendArray[State_Character_Num, 40] == "false" || GameManager.StageFriendArray[State_Character_Num, 46] == "false")
                        {
                            Equip_Block_Message.SetActive(true);
                            Equip_Block_Message.transform.GetChild(0).GetComponent<Text>().text = StaticData.MessageBoxStringArray[171];
                            Equip_Block_Message.transform.GetChild(0).GetComponent<Text>().resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
                        }
                        else if (GameManager.FirstClik == "true")
                            Equip_Block_Message.SetActive(false);
                        else
                        {
                            Equip_Block_Message.SetActive(true);
                            Equip_Block_Message.transform.GetChild(0).GetComponent<Text>().text = StaticData.MessageBoxStringArray[444];
                            Equip_Block_Message.transform.GetChild(0).GetComponent<Text>().resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
                        }
                    else
                        Equip_Block_Message.SetActive(false);



                    // Friends also get two weapon icons at most, built the same way as for
                    // enemies.
                    Select_Use_Weapon[2].enabled = false;
                    Use_Weapon[2].enabled = false;
                    R_Use_Weapon = GameManager.StageFriendArray[State_Character_Num, 57].Split("_"[0]);

                    if (int.Parse(R_Use_Weapon[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(R_Use_Weapon[0]), 6] == "true")
                        DoubleHand_R.SetActive(true);
                    else
                        DoubleHand_R.SetActive(false);

                    if (int.Parse(R_Use_Weapon[1]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(R_Use_Weapon[1]), 6] == "true")
                        DoubleHand_L.SetActive(true);
                    else
                        DoubleHand_L.SetActive(false);


                    // Same de-duplication as for enemies, so equal ids produce one icon.
                    if (R_Use_Weapon[0] == R_Use_Weapon[1])
                        R_Use_Weapon[1] = "-1";

                    NPC_Use_Weapon = "None";
                    for (UW_i = 0; UW_i < 2; UW_i++)
                        if (int.Parse(R_Use_Weapon[UW_i]) >= 0)
                        {
                            Use_Weapon[UW_i].enabled = true;
                            Select_Use_Weapon[UW_i].enabled = true;
                            Select_Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Back_Texture_28", typeof(Sprite));

                            NPC_Use_Weapon = InventoryDataSheet.WeaponData[int.Parse(R_Use_Weapon[UW_i]), 4];

                            switch (InventoryDataSheet.WeaponData[int.Parse(R_Use_Weapon[UW_i]), 4])
                            {
                                case "Sword":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_0", typeof(Sprite));
                                    break;
                                case "Bow":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_1", typeof(Sprite));
                                    break;
                                case "Staff":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_2", typeof(Sprite));
                                    break;
                                case "Spear":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_3", typeof(Sprite));
                                    break;
                                case "Mace":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_4", typeof(Sprite));
                                    break;
                                case "Gun":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_5", typeof(Sprite));
                                    break;
                                case "Shield":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_6", typeof(Sprite));
                                    break;
                                case "Glove":
                                    Use_Weapon[UW_i].sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_128_7", typeof(Sprite));
                                    break;
                            }
                        }
                        else
                        {
                            Use_Weapon[UW_i].enabled = false;
                            Select_Use_Weapon[UW_i].enabled = false;
                        }

                    AttackType.sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + GameManager.Friend_NormalAttack[State_Character_Num, 0], typeof(Sprite));

                    // Slots 0 to 3 are locked with dummies, as for enemies.
                    Equip_Slot[0].SetActive(false);
                    Equip_Slot[1].SetActive(false);
                    Equip_Slot[2].SetActive(false);
                    Equip_Slot[3].SetActive(false);
                    Equip_Dummy_Slot[0].SetActive(true);
                    Equip_Dummy_Slot[1].SetActive(true);
                    Equip_Dummy_Slot[2].SetActive(true);
                    Equip_Dummy_Slot[3].SetActive(true);
                    Equip_Slot_Block[0].SetActive(true);
                    Equip_Slot_Block[1].SetActive(true);
                    Equip_Slot_Block[2].SetActive(true);
                    Equip_Slot_Block[3].SetActive(true);
                    //4
                    Equip_Slot_Block[4].SetActive(false);
                    // The lock on slot 4 is cleared just above, and column 63 equal to "false"
                    // shows the dummy in place of the real slot. This matches
                    // State_Equip_Drop_ActiveData, which accepts only slot "4" for friends.
                    if (GameManager.StageFriendArray[State_Character_Num, 63] == "false")
                    {
                        Equip_Dummy_Slot[4].SetActive(true);
                        Equip_Slot[4].SetActive(false);
                    }
                    else
                    {
                        Equip_Dummy_Slot[4].SetActive(false);
                        Equip_Slot[4].SetActive(true);
                    }

                    if (SceneManager.GetActiveScene().name == "Stage")
                        if (GameManager.FirstClik == "true")
                            ChangeButton.GetComponent<Button>().interactable = true;
                        else
                            ChangeButton.GetComponent<Button>().interactable = false;
                    else
                        ChangeButton.GetComponent<Button>().interactable = true;


                    Level_Text.text = GameManager.StageFriendArray[State_Character_Num, 6];
                    Quaternion friendFaceRotation = Face.transform.rotation;
                    friendFaceRotation.y = 0;
                    Face.transform.rotation = friendFaceRotation;

                    if (GameManager.StageFriendArray[State_Character_Num, 67] != "false" && int.Parse(GameManager.StageFriendArray[State_Character_Num, 7]) < float.Parse(GameManager.StageFriendArray[State_Character_Num, 47]) * StaticData.BuffActiveImage_HPPercent)
                    {
                        Face.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageFriendArray[State_Character_Num, 67], typeof(Sprite));
                        StateFaceNum = GameManager.StageFriendArray[State_Character_Num, 67];
                    }
                    else
                    {
                        Face.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageFriendArray[State_Character_Num, 4], typeof(Sprite));
                        StateFaceNum = GameManager.StageFriendArray[State_Character_Num, 4];
                    }
                    Name_Text.text = StaticData.NameStringArray[int.Parse(GameManager.StageFriendArray[State_Character_Num, 1])];
                    Class_Array = StaticData.ClassStringArray[int.Parse(GameManager.StageFriendArray[State_Character_Num, 2])].Split("%"[0]);
                    Class_Text.text = Class_Array[0];
                    HP_Text.text = GameManager.StageFriendArray[State_Character_Num, 7] + " / " + GameManager.StageFriendArray[State_Character_Num, 47];
                    MP_Text.text = GameManager.StageFriendArray[State_Character_Num, 8] + " / " + GameManager.StageFriendArray[State_Character_Num, 48];

                    // The knowledge gauge uses column 74 with the same 0.001 scale as for enemies.
                    Knowledge_Cover.SetActive(true);
                    Knowledge_Cover.transform.GetChild(0).GetComponent<Image>().fillAmount = float.Parse(GameManager.StageFriendArray[State_Character_Num, 74]) * 0.001f;
                    Knowledge_Cover.transform.GetChild(1).GetComponent<Text>().text = GameManager.StageFriendArray[State_Character_Num, 74];



                    for (UW_i = 0; UW_i < Equip_PowerStone.Length; UW_i++)
                        Equip_PowerStone[UW_i].SetActive(false);

                    if (float.Parse(GameManager.StageFriendArray[State_Character_Num, 47]) == 0)
                        HP_Bar.fillAmount = 0;
                    else
                        HP_Bar.fillAmount = float.Parse(GameManager.StageFriendArray[State_Character_Num, 7]) / float.Parse(GameManager.StageFriendArray[State_Character_Num, 47]);
                    if (float.Parse(GameManager.StageFriendArray[State_Character_Num, 48]) == 0)
                        MP_Bar.fillAmount = 0;
                    else
                        MP_Bar.fillAmount = float.Parse(GameManager.StageFriendArray[State_Character_Num, 8]) / float.Parse(GameManager.StageFriendArray[State_Character_Num, 48]);
                    Exp_Bar.fillAmount = 0;
                    StrongWeak_Icon(GameManager.StageFriendArray[State_Character_Num, 58]);



                    Attck_Dummy = GameManager.StageFriendArray[State_Character_Num, 50].Split("~"[0]);

                    // Friends use the friend momentum count, and like enemies this is not limited
                    // to the Stage scene.
                    if (GameManager.Momentum_FriendArray[State_Character_Num] == 0)
                    {
                        AttackMax = (int)(int.Parse(Attck_Dummy[1]) + Mathf.Ceil(float.Parse(Attck_Dummy[1]) * GameManager.Momentum_Friend_Count * GameManager.MOM_Data_Max[0] * 0.0001f));
                        AttackMin = (int)(int.Parse(Attck_Dummy[0]) + Mathf.Ceil(float.Parse(Attck_Dummy[0]) * GameManager.Momentum_Friend_Count * GameManager.MOM_Data_Max[0] * 0.0001f));
                    }
                    else
                    {
                        AttackMax = int.Parse(Attck_Dummy[1]);
                        AttackMin = int.Parse(Attck_Dummy[0]);
                    }
                    Attack_Text.text = Mathf.Round((AttackMin + AttackMax) * 0.5f).ToString() + " (" + System.Convert.ToChar(177).ToString() + Mathf.Ceil(float.Parse(GameManager.StageFriendArray[State_Character_Num, 3]) * 0.5f).ToString() + "%)";
                    Acc_Text.text = Mathf.Clamp(int.Parse(GameManager.StageFriendArray[State_Character_Num, 52]) + M_Acc, 0, 100).ToString() + "%";
                    Range_Text.text = GameManager.StageFriendArray[State_Character_Num, 31];
                    Critical_Text.text = Mathf.Clamp(int.Parse(GameManager.StageFriendArray[State_Character_Num, 54]) + M_Critical, 0, 100).ToString() + "%";
                    Blood_Text.text = Mathf.Clamp(int.Parse(GameManager.StageFriendBloodArray[State_Character_Num]) + M_Bloodsuck, 0, 1000).ToString() + "%";
                    Move_Text.text = GameManager.StageFriendArray[State_Character_Num, 49];
                    Defense_Text.text = (int.Parse(GameManager.StageFriendArray[State_Character_Num, 51]) + Mathf.Ceil(float.Parse(GameManager.StageFriendArray[State_Character_Num, 51]) * MD_Defense)).ToString();
                    Resist_Text.text = Mathf.Clamp(int.Parse(GameManager.StageFriendArray[State_Character_Num, 55]) + MD_Resistance, 0, 100).ToString() + "%";
                    Counter_Text.text = Mathf.Clamp(int.Parse(GameManager.StageFriendArray[State_Character_Num, 53]) + MD_Counter, 0, 100).ToString() + "%";
                    Evasion_Text.text = Mathf.Clamp(int.Parse(GameManager.StageFriendArray[State_Character_Num, 56]) + MD_Evasion, 0, 100).ToString() + "%";
                    C_Block.text = Mathf.Clamp(int.Parse(GameManager.StageFriendArray[State_Character_Num, 25]) + MD_CriticalDefense, 0, 100).ToString() + "%";

                    //ConditionIcon
                    for (Buff_i = 0; Buff_i < Buff_Group.Length; Buff_i++)
                        if (ConditionIconPageNum + Buff_i < StaticData.ConditionSheet_Max && GameManager.Friend_Buff_ViewData[State_Character_Num, ConditionIconPageNum + Buff_i] != null)
                        {
                            Buff_Data_Array = GameManager.Friend_Buff_ViewData[State_Character_Num, ConditionIconPageNum + Buff_i].Split("/"[0]);

                            Buff_Group[Buff_i].SetActive(true);
                            Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 0], typeof(Sprite));
                            switch (Buff_Data_Array[1])
                            {
                                case "Passive":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_11[1];
                                    break;
                                case "Active":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_11[0];
                                    break;

                                case "Passive_IM":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_23[1];
                                    break;
                                case "Active_IM":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_23[0];
                                    break;

                                case "Broken":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_12[0];
                                    break;
                                case "Broken_Block":
                                    Buff_Group[Buff_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                    Buff_Group[Buff_i].transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)AttackTypeIcon_12[1];
                                    break;
                            }

                            if (Buff_Data_Array[2] != "null")
                            {
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().enabled = true;

                                if (ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 24] == "true")
                                    ChageTextColor("Yellow");
                                else
                                    ChageTextColor("White");
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().text = Buff_Data_Array[2];
                            }
                            else
                                Buff_Group[Buff_i].transform.GetChild(2).GetComponent<Text>().enabled = false;
                        }
                        else
                            Buff_Group[Buff_i].SetActive(false);

                    if (GameManager.FriendConditionNum[State_Character_Num, Buff_Group.Length] == 0)
                        Buff_NextButton.GetComponent<Button>().interactable = false;
                    else
                        Buff_NextButton.GetComponent<Button>().interactable = true;

                    // Sets the armor icon from column 57, as in the enemy branch.
                    NPC_Armor_Weight(GameManager.StageFriendArray[State_Character_Num, 57]);
                    break;
            }
            // Clearing the flag last makes the refresh run exactly once for each request.
            Data_Start = false;
        }
    }//==========================================================================


    /// <summary>
    /// Scratch state for NPC_Armor_Weight. NPC_Armor_Weight_Data keeps the result as a string for
    /// the armor help text.
    /// </summary>
    string[] WA_Dummy;
    int WA_Dummy_i;
    int[] WA_weight_Dummy;
    string NPC_Armor_Weight_Data;

    /// <summary>
    /// Takes the largest weight, from column 5 of the data sheets, among the two weapons and two
    /// armors, and shows icon Weapon_Ico_(max + 8). For example, "3_-1_7_2" with weights 1,
    /// skipped, 2 and 1 gives 2 and icon 10. At least four parts are required.
    /// </summary>
    public void NPC_Armor_Weight(string WWAA)
    {
        WA_Dummy = WWAA.Split("_"[0]);

        // A new array starts with every weight at 0, so a part equal to "-1" adds no weight.
        WA_weight_Dummy = new int[WA_Dummy.Length];

        // Parts 0 and 1 are looked up in WeaponData and parts 2 and 3 in ArmorData.
        if (WA_Dummy[0] != "-1")
            WA_weight_Dummy[0] = int.Parse(InventoryDataSheet.WeaponData[int.Parse(WA_Dummy[0]), 5]);
        if (WA_Dummy[1] != "-1")
            WA_weight_Dummy[1] = int.Parse(InventoryDataSheet.WeaponData[int.Parse(WA_Dummy[1]), 5]);
        if (WA_Dummy[2] != "-1")
            WA_weight_Dummy[2] = int.Parse(InventoryDataSheet.ArmorData[int.Parse(WA_Dummy[2]), 5]);
        if (WA_Dummy[3] != "-1")
            WA_weight_Dummy[3] = int.Parse(InventoryDataSheet.ArmorData[int.Parse(WA_Dummy[3]), 5]);

        // Keeps the running maximum in element 0; any parts after the fourth are still zero and
        // cannot raise it.
        for (WA_Dummy_i = 0; WA_Dummy_i < WA_Dummy.Length; WA_Dummy_i++)
            if (WA_weight_Dummy[0] <= WA_weight_Dummy[WA_Dummy_i])
                WA_weight_Dummy[0] = WA_weight_Dummy[WA_Dummy_i];

        NPC_Armor_Weight_Data = WA_weight_Dummy[0].ToString();
        Armor_Weight.sprite = (Sprite)Resources.Load("Texture/F1_UI_WeaponType/Weapon_Ico_" + (int.Parse(NPC_Armor_Weight_Data) + 8).ToString(), typeof(Sprite));







    }


    /// <summary>
    /// Moves to the next page of condition icons, wraps to the first page when the new start is
    /// empty, and requests a redraw.
    /// </summary>
    public void Next_Buff_Button()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
        // One page is Buff_Group.Length entries; with five groups the start goes 0, 5, 10 and so
        // on.
        ConditionIconPageNum += Buff_Group.Length;
        switch (State_Character_Type)
        {
            case "hero":
                // A count of zero at the new start index sends the page back to 0; for example, if
                // HeroConditionNum at index 5 is 0, pressing Next on page 0 stays on page 0.
                if (ConditionIconPageNum < StaticData.ConditionSheet_Max && GameManager.HeroConditionNum[State_Character_Num, ConditionIconPageNum] == 0)
                    ConditionIconPageNum = 0;
                break;
            case "enemy":
                if (ConditionIconPageNum < StaticData.ConditionSheet_Max && GameManager.EnemyConditionNum[State_Character_Num, ConditionIconPageNum] == 0)
                    ConditionIconPageNum = 0;
                break;
            case "friend":
                if (ConditionIconPageNum < StaticData.ConditionSheet_Max && GameManager.FriendConditionNum[State_Character_Num, ConditionIconPageNum] == 0)
                    ConditionIconPageNum = 0;
                break;
        }
        // Sets the refresh flag so the next Update redraws the panel with the new page.
        Data_Start = true;
    }




    /// <summary>
    /// Opens the touch message prefab that suits the screen and tells it to describe "Normal_" plus
    /// the character's normal attack id. The id comes from hero column 69, or from the enemy or
    /// friend normal attack table.
    /// </summary>
    public void Message_AttackType()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
        // The prefab name is built from StaticData.Canvas_Screen_Data; the instance replaces the
        // reference held in StaticData.Touch_Message_Canvas.
        StaticData.Touch_Message_Canvas = Instantiate(Resources.Load("Prefab/UI/Game/Message_Touch" + StaticData.Canvas_Screen_Data), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        StaticData.Touch_Message_Canvas.SetActive(true);

        MessageBox_Touch.Discript_Name = "OffenseType";


        switch (State_Character_Type)
        {
            case "hero":
                MessageBox_Touch.Discript_Data = "Normal_" + GameManager.StageHeroArray[State_Character_Num, 69];
                break;
            case "enemy":
                MessageBox_Touch.Discript_Data = "Normal_" + GameManager.Enemy_NormalAttack[State_Character_Num, 0];
                break;
            case "friend":
                MessageBox_Touch.Discript_Data = "Normal_" + GameManager.Friend_NormalAttack[State_Character_Num, 0];
                break;
        }
        // The popup reads Discript_Name and Discript_Data only once Data_Start is set, so the data
        // fields are filled first.
        MessageBox_Touch.Data_Start = true;


    }


    string[] HelpUseWeaponList;
    string SelectHelpUseWeapon;
    /// <summary>
    /// Filled by the last enemy or friend refresh. A stale or "None" value gives slot 0 no popup or
    /// the previous character's text.
    /// </summary>
    string NPC_Use_Weapon;
    /// <summary>
    /// Shows help for a weapon slot (0 to 2) or for armor (3). A slot that resolves to "None", or
    /// any other WA_Num, opens nothing.
    /// </summary>
    public void Use_W_A_Help(int WA_Num)
    {
        SelectHelpUseWeapon = "None";
        switch (State_Character_Type)
        {
            case "hero":
                HelpUseWeaponList = GameManager.StageHeroArray[State_Character_Num, 19].Split("_"[0]);

                switch (WA_Num)
                {
                    // For heroes, slot N shows the Nth raw type in column 19, which can differ
                    // from the compacted icon order built in Update.
                    case 0: case 1: case 2:
                        SelectHelpUseWeapon = HelpUseWeaponList[WA_Num];
                        break;
                    case 3:
                        // The armor key is "Armor" plus the weight in hero column 22, matching the
                        // cases Armor0 to Armor4 below.
                        SelectHelpUseWeapon = "Armor" + GameManager.StageHeroArray[State_Character_Num, 22];
                        break;
                }
                break;
            case "enemy":

                switch (WA_Num)
                {
                    // Only slot 0 has data for enemies and friends; slots 1 and 2 resolve to
                    // "None" and open nothing.
                    case 0:
                        SelectHelpUseWeapon = NPC_Use_Weapon;
                        break;
                    case 1: case 2:
                        SelectHelpUseWeapon = "None";
                        break;
                    case 3:
                        SelectHelpUseWeapon = "Armor" + NPC_Armor_Weight_Data;
                        break;
                }
                break;
            case "friend":

                switch (WA_Num)
                {
                    case 0:
                        SelectHelpUseWeapon = NPC_Use_Weapon;
                        break;
                    case 1:
                    case 2:
                        SelectHelpUseWeapon = "None";
                        break;
                    case 3:
                        SelectHelpUseWeapon = "Armor" + NPC_Armor_Weight_Data;
                        break;
                }
                break;
        }

        // The popup is created only after a key is found. A key that matches no case still opens
        // it, with MessageBoxString left unchanged.
        if (SelectHelpUseWeapon != "None")
        {
            StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
            StaticData.Touch_Message_Canvas = Instantiate(Resources.Load("Prefab/UI/Game/Message_0" + StaticData.Canvas_Screen_Data), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            StaticData.Touch_Message_Canvas.SetActive(true);

            // Each weapon type and armor weight maps to a fixed index in MessageBoxStringArray.
            switch (SelectHelpUseWeapon)
            {
                case "Sword": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[309]; break;
                case "Bow": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[310]; break;
                case "Gun": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[314]; break;
                case "Staff": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[311]; break;
                case "Mace": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[313]; break;
                case "Glove": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[316]; break;
                case "Spear": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[312]; break;
                case "Shield": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[315]; break;

                case "Armor0": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[284]; break;
                case "Armor1": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[285]; break;
                case "Armor2": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[286]; break;
                case "Armor3": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[287]; break;
                case "Armor4": StaticFunction.MessageBoxString = StaticData.MessageBoxStringArray[288]; break;
            }
        }//==============================

    }


    string[] R_Weapon, L_Weapon;
    string R_Weapon_Type, L_Weapon_Type;
    int DW_i;
    /// <summary>
    /// Highlights the merged weapon-type slots that match the types of the equipped right and left
    /// weapons. It reads All_Use_Weapon for the first Select_Use_Weapon.Length entries, so the
    /// merge must already exist and be at least that long. It also sets the attack type icon from
    /// hero column 69, so it fits the hero branch only.
    /// </summary>
    public void Draw_Weapon(string Right_Weapon, string Left_Weapon)
    {
        R_Weapon = Right_Weapon.Split("_"[0]);
        L_Weapon = Left_Weapon.Split("_"[0]);


        // Every background is enabled and reset to the plain texture first, so highlights from an
        // earlier character do not remain.
        Select_Use_Weapon[0].enabled = true;
        Select_Use_Weapon[1].enabled = true;
        Select_Use_Weapon[2].enabled = true;

        Select_Use_Weapon[0].sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Back_Texture_22", typeof(Sprite));
        Select_Use_Weapon[1].sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Back_Texture_22", typeof(Sprite));
        Select_Use_Weapon[2].sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Back_Texture_22", typeof(Sprite));

        // A negative id gives a null type, which can match a null entry of the merged list; Update
        // later disables the slots past the last filled icon.
        if (int.Parse(R_Weapon[0]) >= 0)
            R_Weapon_Type = InventoryDataSheet.WeaponData[int.Parse(R_Weapon[0]), 4];
        else
            R_Weapon_Type = null;

        if (int.Parse(L_Weapon[0]) >= 0)
            L_Weapon_Type = InventoryDataSheet.WeaponData[int.Parse(L_Weapon[0]), 4];
        else
            L_Weapon_Type = null;
        AttackType.sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + GameManager.StageHeroArray[State_Character_Num, 69], typeof(Sprite));

        // Two separate passes let the right and left weapons each highlight their own slot. If
        // both have the same type, only that one slot is highlighted.
        for (DW_i = 0; DW_i < Select_Use_Weapon.Length; DW_i++)
            if (All_Use_Weapon[DW_i] == R_Weapon_Type)
                Select_Use_Weapon[DW_i].sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Back_Texture_28", typeof(Sprite));

        for (DW_i = 0; DW_i < Select_Use_Weapon.Length; DW_i++)
            if (All_Use_Weapon[DW_i] == L_Weapon_Type)
                Select_Use_Weapon[DW_i].sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Back_Texture_28", typeof(Sprite));
    }

    /// <summary>
    /// Opens the stat detail popup for stat number Data_Num through the static fields of
    /// MessageBox_State.
    /// </summary>
    public void StateDataMessage_Open(int Data_Num)
    {
        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
        StaticData.Touch_Message_Canvas = Instantiate(Resources.Load("Prefab/UI/Game/Message_State" + StaticData.Canvas_Screen_Data), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        StaticData.Touch_Message_Canvas.SetActive(true);

        // For non-heroes, stat 13 is shown as entry 14.
        if (Data_Num == 13 && State_Character_Type != "hero")
            Data_Num = 14;

        MessageBox_State.State_Data_Num = Data_Num;
        MessageBox_State.Data_Start = true;
    }

    /// <summary>
    /// The face number currently shown, set in each refresh branch and passed to the story popup.
    /// </summary>
    string StateFaceNum;

    /// <summary>
    /// Passes the face, the displayed name and the story part of the class entry to
    /// MessageBox_Character. It depends on the last refresh for StateFaceNum and Class_Array.
    /// </summary>
    public void StateCharacterStory_Open()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
        StaticData.Touch_Message_Canvas = Instantiate(Resources.Load("Prefab/UI/Game/Message_Story" + StaticData.Canvas_Screen_Data), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        StaticData.Touch_Message_Canvas.SetActive(true);

        MessageBox_Character.FaceNum = StateFaceNum;
        MessageBox_Character.CharacterName = Name_Text.text;
        MessageBox_Character.CharacterStoryData = Class_Array[1];
    }


    public void Buff_View_UI_Open(int Buff_Num)
    {
        State_Buff_View.DetailBuff_CharacterType = State_Character_Type;
        State_Buff_View.DetailBuff_CharacterNum = State_Character_Num;

        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
        // Buttons are numbered from 1, so button 3 on the page that starts at 5 views entry 3 + 5
        // − 1 = 7.
        State_Buff_View.Buff_View_Num = Buff_Num + ConditionIconPageNum - 1;

        StaticData.Touch_Message_Canvas = Instantiate(Resources.Load("Prefab/UI/Buff_View" + StaticData.Canvas_Screen_Data), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        StaticData.Touch_Message_Canvas.SetActive(true);

        State_Buff_View.Data_Start = true;
    }


    /// <summary>
    /// Unlike the other openers, this one first destroys any popup still referenced by
    /// Touch_Message_Canvas, so repeated taps leave only one defense popup.
    /// </summary>
    public void DefenseType_Touch()
    {
        if (StaticData.Touch_Message_Canvas)
            Destroy(StaticData.Touch_Message_Canvas);

        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
        StaticData.Touch_Message_Canvas = Instantiate(Resources.Load("Prefab/UI/Game/Message_DF" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        StaticData.Touch_Message_Canvas.SetActive(true);

        switch (State_Character_Type)
        {
            case "hero":
                Message_DF.StrongWeakData = GameManager.StageHeroArray[State_Character_Num, 66];
                break;
            case "enemy":
                Message_DF.StrongWeakData = GameManager.StageEnemyArray[State_Character_Num, 58];
                break;
            case "friend":
                Message_DF.StrongWeakData = GameManager.StageFriendArray[State_Character_Num, 58];
                break;
        }
    }


    /// <summary>
    /// Answers whether an item dropped on a slot may be equipped. Equip_Action tells whether the
    /// character may change equipment now, and Equip_OkSlot whether the slot is open. Callers read
    /// the two static flags right after the call.
    /// </summary>
    public static void State_Equip_Drop_ActiveData(string Drop_Slot_Num)
    {
        switch (State_Character_Type)
        {
            case "hero":

                // In Stage, both hero columns 40 and 64 must be exactly "true"; outside Stage,
                // changes are always allowed.
                if (SceneManager.GetActiveScene().name == "Stage")
                    if (GameManager.StageHeroArray[State_Character_Num, 40] == "true" && GameManager.StageHeroArray[State_Character_Num, 64] == "true")
                        Equip_Action = true;
                    else
                        Equip_Action = false;
                else
                    Equip_Action = true;

                // Uses the same part-to-slot mapping as Update: slot "2" reads part 0, "3" part 1,
                // "0" part 2, "1" part 3 and "4" part 4. Here only "0" opens a slot.
                Equip_Change_Dummy = GameManager.StageHeroArray[State_Character_Num, 29].Split("_"[0]);

                switch (Drop_Slot_Num)
                {
                    case "2":
                        if (Equip_Change_Dummy[0] == "0")
                            Equip_OkSlot = true;
                        else
                            Equip_OkSlot = false;
                        break;
                    case "3":
                        if (Equip_Change_Dummy[1] == "0")
                            Equip_OkSlot = true;
                        else
                            Equip_OkSlot = false;
                        break;
                    case "0":
                        if (Equip_Change_Dummy[2] == "0")
                            Equip_OkSlot = true;
                        else
                            Equip_OkSlot = false;
                        break;
                    case "1":
                        if (Equip_Change_Dummy[3] == "0")
                            Equip_OkSlot = true;
                        else
                            Equip_OkSlot = false;
                        break;
                    case "4":
                        if (Equip_Change_Dummy[4] == "0")
                            Equip_OkSlot = true;
                        else
                            Equip_OkSlot = false;
                        break;
                }
                break;
            case "friend":
                if (SceneManager.GetActiveScene().name == "Stage")
                    if (GameManager.StageFriendArray[State_Character_Num, 40] == "true" && GameManager.StageFriendArray[State_Character_Num, 46] == "true")
                        Equip_Action = true;
                    else
                        Equip_Action = false;
                else
                    Equip_Action = true;

                // Friends may only use slot "4", matching the refresh, which leaves only that slot
                // unlocked.
                if (Drop_Slot_Num == "4")
                    Equip_OkSlot = true;
                else
                    Equip_OkSlot = false;
                break;
            // Any type other than hero or friend refuses both checks.
            default:
                // enemy
                Equip_Action = false;
                Equip_OkSlot = false;
                break;
        }


    }

    /// <summary>
    /// Static scratch array for State_Equip_Drop_ActiveData, holding hero column 29 split on '_'.
    /// </summary>
    public static string[] Equip_Change_Dummy;

    /// <summary>
    /// Outputs of State_Equip_Drop_ActiveData. They keep their last values until the next call.
    /// </summary>
    public static bool Equip_Action, Equip_OkSlot;
}

/*
 * Shows one reward line on the victory screen. Start takes the numeric suffix of the object's
 * name, looks up that entry in GameManager.BonusItemSearchArray and splits it on underscores into
 * type, data and count strings. Update then rebuilds the name, icon, frame and count text every
 * frame from those strings and the InventoryDataSheet tables, so nothing shows until Start has
 * filled them. CloseButton adds to VictoryScript's static close counter, raises VictoryScript's
 * next-stage flag once that count equals the star total, and destroys the object. ChageTextColor
 * fills the three colour fields that Update copies into the name colour.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.InteropServices;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable()]
public class VictoryItemGetMessage : MonoBehaviour
{
    /// <summary>
    /// Set only by Start. Update draws nothing until type, data and count are all non-null. The
    /// type is the entry's first field with "Data" appended, or "Gold".
    /// </summary>
    private string Get_Item_Type;
    private string Get_Item_Data;
    private string Get_Item_Count;
    private bool Get_Item_Scene_DoubleHand;
    /// <summary>
    /// The bonus entry split on underscores. A Gold entry uses two fields (kind, count), and any
    /// other entry uses four (kind, number, build-up, count).
    /// </summary>
    private string[] BonusInsertItemArray;
    /// <summary>
    /// Despite the name, this holds the index text cut from the object name. For a clone named
    /// "BonusItem_Message_2(Clone)" it becomes "2".
    /// </summary>
    private string ViewItemArray;
    /// <summary>
    /// The data string, split again in Update. Element 0 is the table row number, and element 1 is
    /// the build-up part, which may be the text "null".
    /// </summary>
    private string[] ItemDataArray;
    public Text Item_Name_Text;
    public Text Item_Message_Text;
    public GameObject Item_Group;
    public GameObject DoubleHand;
    public GameObject Item_View_UI;
    public Text Scene_Message_Text;
    /// <summary>
    /// Red, green and blue components in the 0 to 1 range. ChageTextColor writes them and Update
    /// reads them into Item_Name_Text's colour.
    /// </summary>
    private float TextColor_0;
    private float TextColor_1;
    private float TextColor_2;

    public virtual void Start()
    {
        // The prefix and the clone suffix are removed so Int32.Parse sees only digits. Any other
        // text left in the name makes Parse throw.
        ViewItemArray = gameObject.name.Replace("BonusItem_Message_", null);
        ViewItemArray = ViewItemArray.Replace("(Clone)", null);
        VictoryItemGetMessage.print(GameManager.BonusItemSearchArray[System.Int32.Parse(ViewItemArray)]);
        // Example: the entry "Gold_500" gives a Gold message with count "500". The entry
        // "Weapon_12_null_1" gives type "WeaponData", data "12_null" and count "1".
        BonusInsertItemArray = GameManager.BonusItemSearchArray[System.Int32.Parse(ViewItemArray)].ToString().Split(char.Parse("_"));
        if (BonusInsertItemArray[0] == "Gold")
        {
            // Gold hides the item preview and plays the coin clip instead of the item-get clip.
            Item_View_UI.SetActive(false);
            Get_Item_Type = "Gold";
            Get_Item_Data = "Gold";
            Get_Item_Count = BonusInsertItemArray[1];
            StaticFunction.BGSClipSound(StaticSoundData.CasherClipSound);
        }
        else
        {
            Get_Item_Type = Boo.Lang.Runtime.RuntimeServices.op_Addition(BonusInsertItemArray[0], "Data");
            // Number and build-up are rejoined with an underscore so Update can split them apart
            // again.
            Get_Item_Data = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(BonusInsertItemArray[1], "_"), BonusInsertItemArray[2]);
            Get_Item_Count = BonusInsertItemArray[3];
            // Type, number and build-up go into Item_View's static fields before Cal_Start is set,
            // so those values are already in place when the flag is seen.
            Item_View.View_Item_Type = Get_Item_Type;
            Item_View.View_Item_Num = BonusInsertItemArray[1];
            if (BonusInsertItemArray[0] == "ItemData") Item_View.View_Item_Build_Up = "null";
            else Item_View.View_Item_Build_Up = BonusInsertItemArray[2];
            Item_View_UI.SetActive(true);
            StaticFunction.BGSClipSound(StaticSoundData.ItemGet_ClipSound);
            Item_View.Cal_Start = true;
        }
    }

    public virtual void Update()
    {
        // Caps the best-fit font size in proportion to screen height. With Screen_H 1440 and
        // Text_Size_Scrren 720, the cap is 32 * 2 = 64.
        Item_Name_Text.resizeTextMaxSize = ((int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren)));
        Item_Message_Text.resizeTextMaxSize = ((int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren)));
        Scene_Message_Text.resizeTextMaxSize = ((int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren)));
        // Once Start has filled the fields, the whole table lookup and sprite loading runs every
        // frame. A type outside the four handled cases leaves the UI untouched.
        if (Get_Item_Type != null && Get_Item_Data != null && Get_Item_Count != null)
        {
            Scene_Message_Text.text = null;
            string _switchValue1 = Get_Item_Type;
            if (_switchValue1 == "ArmorData")
            {
                ItemDataArray = Get_Item_Data.Split(char.Parse("_"));
                ChageTextColor("White");
                Item_Name_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                // Uses row ItemDataArray[0] of ArmorData. Column 1 indexes the name string, column
                // 0 is the icon file suffix and column 10 the level-frame suffix. Line breaks in
                // the name become spaces.
                Item_Name_Text.text = StaticData.ArmorStringArray[System.Int32.Parse(InventoryDataSheet.ArmorData[System.Int32.Parse(ItemDataArray[0]),1])].Replace("\n", " ");
                Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Texture/B3_UI_Armor_Ico/Armor_Ico_", InventoryDataSheet.ArmorData[System.Int32.Parse(ItemDataArray[0]),0]), typeof(Sprite));
                Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.ArmorData[System.Int32.Parse(ItemDataArray[0]),10]), typeof(Sprite));
                Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                // Child 3 is shown only when the data carries a build-up part other than "null".
                if (ItemDataArray[1] == "null") Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
                else Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = true;
                // Korean text puts the count before the message string. Other languages use the
                // message string, a space, the count, then "EA".
                if (StaticData.Language[StaticDataSheet.LanguageInt] == "Kor") Item_Message_Text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Get_Item_Count, StaticData.MessageBoxStringArray[161]);
                else Item_Message_Text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[161], " "), Get_Item_Count), "EA");
                DoubleHand.SetActive(false);
            }
            else if (_switchValue1 == "WeaponData")
            {
                ItemDataArray = Get_Item_Data.Split(char.Parse("_"));
                ChageTextColor("White");
                Item_Name_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                // Same layout as armor, but from WeaponData, whose level-frame suffix is in column
                // 12.
                Item_Name_Text.text = StaticData.WeaponStringArray[System.Int32.Parse(InventoryDataSheet.WeaponData[System.Int32.Parse(ItemDataArray[0]),1])].Replace("\n", " ");
                Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Texture/B2_UI_Weapon_Ico/Weapon_Ico_", InventoryDataSheet.WeaponData[System.Int32.Parse(ItemDataArray[0]),0]), typeof(Sprite));
                Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.WeaponData[System.Int32.Parse(ItemDataArray[0]),12]), typeof(Sprite));
                Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                if (ItemDataArray[1] == "null") Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
                else Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = true;
                if (StaticData.Language[StaticDataSheet.LanguageInt] == "Kor") Item_Message_Text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Get_Item_Count, StaticData.MessageBoxStringArray[161]);
                else Item_Message_Text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[161], " "), Get_Item_Count), "EA");
                // Column 6 holding the text "true" turns on the DoubleHand marker, and any other
                // value hides it.
                if (InventoryDataSheet.WeaponData[System.Int32.Parse(ItemDataArray[0]),6] == "true") DoubleHand.SetActive(true);
                else DoubleHand.SetActive(false);
            }
            else if (_switchValue1 == "ItemData")
            {
                ItemDataArray = Get_Item_Data.Split(char.Parse("_"));
                ChageTextColor("White");
                Item_Name_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                Item_Name_Text.text = StaticData.ItemStringArray[System.Int32.Parse(InventoryDataSheet.ItemData[System.Int32.Parse(ItemDataArray[0]),1])].Replace("\n", " ");
                Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", InventoryDataSheet.ItemData[System.Int32.Parse(ItemDataArray[0]),0]), typeof(Sprite));
                // Plain items get no level frame: child 0 loses its sprite and turns opaque black,
                // and child 3 is always hidden.
                Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = null;
                Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(0, 0, 0, 1);
                Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
                if (StaticData.Language[StaticDataSheet.LanguageInt] == "Kor") Item_Message_Text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Get_Item_Count, StaticData.MessageBoxStringArray[161]);
                else Item_Message_Text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[161], " "), Get_Item_Count), "EA");
                DoubleHand.SetActive(false);
            }
            else if (_switchValue1 == "Gold")
            {
                // Gold uses a gold name colour, a fixed coin icon and string 162 as its name, with
                // no table lookup.
                ChageTextColor("Gold");
                Item_Name_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                Item_Name_Text.text =StaticData.MessageBoxStringArray[162];
                Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/Gold_Mark", typeof(Sprite));
                Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = null;
                Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(0, 0, 0, 1);
                Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
                // Korean text reads count, string 162, string 163. Other languages read string
                // 163, count, then string 162, separated by spaces.
                if (StaticData.Language[StaticDataSheet.LanguageInt] == "Kor") Item_Message_Text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Get_Item_Count, StaticData.MessageBoxStringArray[162]), StaticData.MessageBoxStringArray[163]);
                else Item_Message_Text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[163], " "), Get_Item_Count), " "), StaticData.MessageBoxStringArray[162]);
                DoubleHand.SetActive(false);
            }
        }
    }

    public virtual void CloseButton()
    {
        // VictoryScript resets this counter to 0 in its Start. The equality test below fires only
        // on the close that brings it exactly to ClearStar, for example the third close when three
        // stars were earned.
        VictoryScript.View_Victory_Num++;
        StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
        if (VictoryScript.View_Victory_Num == StaticData.ClearStar)
        {
            // VictoryScript's OnGUI reads this flag to fade the screen out and load the next
            // scene.
            VictoryScript.Victory_NextStage_On = true;
            StaticFunction.Play_BGM(false, 0);
            StaticFunction.PlayBGS(-1);
        }

        // Each message removes itself, so each message adds to the counter once.
        Destroy(gameObject);
    }

    /// <summary>
    /// Maps a colour name to RGB components in the TextColor fields. An unknown name leaves the
    /// previous values in place, and this class only asks for White and Gold.
    /// </summary>
    public virtual void ChageTextColor(string ChageColor)
    {
        string _switchValue2 = ChageColor;
        if (_switchValue2 == "Black")
        {
            TextColor_0 = 0;
            TextColor_1 = 0;
            TextColor_2 = 0;
        }
        else if (_switchValue2 == "Yellow")
        {
            TextColor_0 = 1;
            TextColor_1 = .94f;
            TextColor_2 = .03f;
        }
        else if (_switchValue2 == "Purple")
        {
            TextColor_0 = 1;
            TextColor_1 = 0;
            TextColor_2 = .89f;
        }
        else if (_switchValue2 == "Blue")
        {
            TextColor_0 = .13f;
            TextColor_1 = .5f;
            TextColor_2 = 1;
        }
        else if (_switchValue2 == "Green")
        {
            TextColor_0 = .28f;
            TextColor_1 = 1;
            TextColor_2 = .2f;
        }
        else if (_switchValue2 == "White")
        {
            TextColor_0 = 1;
            TextColor_1 = 1;
            TextColor_2 = 1;
        }
        else if (_switchValue2 == "Red")
        {
            TextColor_0 = 1;
            TextColor_1 = 0;
            TextColor_2 = 0;
        }
        else if (_switchValue2 == "Gold")
        {
            TextColor_0 = 1;
            TextColor_1 = .7f;
            TextColor_2 = 0;
        }
        else if (_switchValue2 == "Pink")
        {
            TextColor_0 = 1;
            TextColor_1 = .7f;
            TextColor_2 = .95f;
        }
    }

    public virtual void Main()
    {
    }
}

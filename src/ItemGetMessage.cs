/*
 * Shows the pop-up for an item or gold the player has just received, driven by four static fields
 * that other code fills before the pop-up appears. In the "Stage" scene, Start hands the item's
 * type, row and build-up value to Item_View, and Update redraws the name, icons, count line and
 * two-hand marker each frame from the data sheets. In any other scene the static fields are used
 * as sprite resource paths and a plain message. CloseButton, once the click delay has passed,
 * advances the stage phase or the scene event counter, clears the message-box flag and destroys
 * the pop-up.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Boo.Lang.Runtime;

[Serializable]
public class ItemGetMessage : MonoBehaviour
{
    /// <summary>
    /// Item kind read in the Stage scene: "ArmorData", "WeaponData", "ItemData" or "Gold". Outside
    /// Stage it is the sprite resource path for child 0 of Item_Group, or null to blank that child.
    /// </summary>
    [NonSerialized]
    public static string Get_Item_Type;

    /// <summary>
    /// In Stage, an underscore-separated string whose first part is the row index into the matching
    /// data sheet. For armor and weapons the second part is a build-up value or the text "null",
    /// e.g. "12_null". Outside Stage it is the resource path of the icon sprite.
    /// </summary>
    [NonSerialized]
    public static string Get_Item_Data;

    /// <summary>
    /// Count kept as text and joined directly into the message line; outside Stage it is the whole
    /// scene message.
    /// </summary>
    [NonSerialized]
    public static string Get_Item_Count;

    /// <summary>
    /// Read only outside the Stage scene, where it alone decides whether the DoubleHand marker
    /// shows.
    /// </summary>
    [NonSerialized]
    public static bool Get_Item_Scene_DoubleHand;

    /// <summary>
    /// Becomes true in Update once Time.time passes Game_Click_Time, and CloseButton does nothing
    /// until then. Both start at their defaults, so the first frame with a positive time enables
    /// it.
    /// </summary>
    private bool Game_Click_On;

    private float Game_Click_Time;

    private string[] ItemDataArray;

    public Text Item_Name_Text;

    public Text Item_Message_Text;

    public GameObject Item_View_UI;

    public GameObject Item_Group;

    public GameObject DoubleHand;

    public Text Scene_Message_Text;

    private float TextColor_0;

    private float TextColor_1;

    private float TextColor_2;

    /// <summary>
    /// Runs once before the first Update. In Stage, Item_View.Cal_Start is set to true for every
    /// item, gold included, even though the view UI is hidden for gold.
    /// </summary>
    public void Start()
    {
        if (SceneManager.GetActiveScene().name == "Stage")
        {
            if (Get_Item_Type == "Gold")
            {
                Item_View_UI.SetActive(false);
            }
            else
            {
                Item_View_UI.SetActive(true);
                Item_View.View_Item_Type = Get_Item_Type;
                // Get_Item_Data must be non-null here. For armor and weapons it needs at least two
                // parts, or reading index 1 below throws.
                ItemDataArray = Get_Item_Data.Split('_');
                Item_View.View_Item_Num = ItemDataArray[0];
                if (Get_Item_Type == "ItemData")
                {
                    // Consumables carry no build-up part, so the literal text "null" is passed
                    // instead of reading index 1.
                    Item_View.View_Item_Build_Up = "null";
                }
                else
                {
                    Item_View.View_Item_Build_Up = ItemDataArray[1];
                }
            }

            Item_View.Cal_Start = true;
        }
        else
        {
            Item_View_UI.SetActive(false);
        }
    }

    public void Update()
    {
        // Re-enables closing once the deadline set by CloseButton has passed; a Time.time exactly
        // equal to the deadline still counts as waiting.
        if (!Game_Click_On && !(Game_Click_Time >= Time.time))
        {
            Game_Click_On = true;
        }

        // Font size cap scales 32 by the ratio of screen height to the reference value, e.g. a
        // ratio of 2 gives 64. It is recomputed every frame from the current StaticData values.
        Item_Name_Text.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
        Item_Message_Text.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
        Scene_Message_Text.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
        string itemType;
        if (SceneManager.GetActiveScene().name == "Stage")
        {
            // If any of the three static fields is still null, this frame changes nothing and the
            // previous contents stay on screen.
            if (!(Get_Item_Type == null) && !(Get_Item_Data == null) && !(Get_Item_Count == null))
            {
                Scene_Message_Text.text = null;
                itemType = Get_Item_Type;
                if (itemType == "ArmorData")
                {
                    ItemDataArray = Get_Item_Data.Split('_');
                    ChageTextColor("White");
                    Item_Name_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    // The name is found in two steps: column 1 of the armor row holds an index
                    // into ArmorStringArray. Line breaks in the name become spaces so it shows on
                    // one line.
                    Item_Name_Text.text = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(ItemDataArray[0]), 1])].Replace("\n", " ");
                    // Child 1 gets the icon named by column 0 of the row. Child 0 gets the
                    // Item_Level_ sprite named by column 10, drawn at full white so the sprite's
                    // own colours show.
                    Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B3_UI_Armor_Ico/Armor_Ico_", InventoryDataSheet.ArmorData[int.Parse(ItemDataArray[0]), 0]), typeof(Sprite));
                    Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.ArmorData[int.Parse(ItemDataArray[0]), 10]), typeof(Sprite));
                    Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    if (ItemDataArray[1] == "null")
                    {
                        Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
                    }
                    else
                    {
                        Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = true;
                    }

                    // The Korean line puts the count before message 161. Other languages put it
                    // after, with an "EA" suffix: count "3" gives message 161 followed by " 3EA".
                    if (StaticData.Language[StaticDataSheet.LanguageInt] == "Kor")
                    {
                        Item_Message_Text.text = RuntimeServices.op_Addition(Get_Item_Count, StaticData.MessageBoxStringArray[161]);
                    }
                    else
                    {
                        Item_Message_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[161], " "), Get_Item_Count), "EA");
                    }

                    DoubleHand.SetActive(false);
                }
                else if (itemType == "WeaponData")
                {
                    ItemDataArray = Get_Item_Data.Split('_');
                    ChageTextColor("White");
                    Item_Name_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    // Same lookup as armor, but against WeaponData and WeaponStringArray; the
                    // level sprite name comes from column 12 instead of 10.
                    Item_Name_Text.text = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(ItemDataArray[0]), 1])].Replace("\n", " ");
                    Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B2_UI_Weapon_Ico/Weapon_Ico_", InventoryDataSheet.WeaponData[int.Parse(ItemDataArray[0]), 0]), typeof(Sprite));
                    Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B5_State_Inventory/Item_Level_", InventoryDataSheet.WeaponData[int.Parse(ItemDataArray[0]), 12]), typeof(Sprite));
                    Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    if (ItemDataArray[1] == "null")
                    {
                        Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
                    }
                    else
                    {
                        Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = true;
                    }

                    if (StaticData.Language[StaticDataSheet.LanguageInt] == "Kor")
                    {
                        Item_Message_Text.text = RuntimeServices.op_Addition(Get_Item_Count, StaticData.MessageBoxStringArray[161]);
                    }
                    else
                    {
                        Item_Message_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[161], " "), Get_Item_Count), "EA");
                    }

                    // Column 6 of the weapon row, compared as the exact text "true", decides
                    // whether the DoubleHand marker shows; every other Stage type hides it.
                    if (InventoryDataSheet.WeaponData[int.Parse(ItemDataArray[0]), 6] == "true")
                    {
                        DoubleHand.SetActive(true);
                    }
                    else
                    {
                        DoubleHand.SetActive(false);
                    }
                }
                else if (itemType == "ItemData")
                {
                    ItemDataArray = Get_Item_Data.Split('_');
                    ChageTextColor("White");
                    Item_Name_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    // Consumables have no level sprite: child 0 is cleared and tinted opaque
                    // black. Child 3 is always hidden, since they carry no build-up part.
                    Item_Name_Text.text = StaticData.ItemStringArray[int.Parse(InventoryDataSheet.ItemData[int.Parse(ItemDataArray[0]), 1])].Replace("\n", " ");
                    Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(RuntimeServices.op_Addition("Texture/B4_UI_Ico/Icon_", InventoryDataSheet.ItemData[int.Parse(ItemDataArray[0]), 0]), typeof(Sprite));
                    Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = null;
                    Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(0, 0, 0, 1);
                    Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
                    if (StaticData.Language[StaticDataSheet.LanguageInt] == "Kor")
                    {
                        Item_Message_Text.text = RuntimeServices.op_Addition(Get_Item_Count, StaticData.MessageBoxStringArray[161]);
                    }
                    else
                    {
                        Item_Message_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[161], " "), Get_Item_Count), "EA");
                    }

                    DoubleHand.SetActive(false);
                }
                else if (itemType == "Gold")
                {
                    // Gold uses the gold colour and a fixed icon rather than a data-sheet row, so
                    // Get_Item_Data is not split, though it must still be non-null to pass the
                    // check above.
                    ChageTextColor("Gold");
                    Item_Name_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    Item_Name_Text.text = StaticData.MessageBoxStringArray[162];
                    Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/Gold_Mark", typeof(Sprite));
                    Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = null;
                    Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(0, 0, 0, 1);
                    Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
                    if (StaticData.Language[StaticDataSheet.LanguageInt] == "Kor")
                    {
                        // Korean order is count, message 162, message 163. Other languages use
                        // message 163, the count and message 162, separated by spaces.
                        Item_Message_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Get_Item_Count, StaticData.MessageBoxStringArray[162]), StaticData.MessageBoxStringArray[163]);
                    }
                    else
                    {
                        Item_Message_Text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(StaticData.MessageBoxStringArray[163], " "), Get_Item_Count), " "), StaticData.MessageBoxStringArray[162]);
                    }

                    DoubleHand.SetActive(false);
                }
            }
        }
        else
        {
            // Outside Stage the name and message lines are blanked, and the scene message line
            // carries Get_Item_Count instead.
            Item_Message_Text.text = null;
            Item_Name_Text.text = null;
            Item_Group.transform.GetChild(3).GetComponent<Image>().enabled = false;
            if (Get_Item_Type == null)
            {
                Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = null;
                Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(0, 0, 0, 1);
            }
            else
            {
                // Here the static fields are resource paths: Get_Item_Type becomes the child 0
                // sprite and Get_Item_Data the child 1 sprite below.
                Item_Group.transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(Get_Item_Type, typeof(Sprite));
                Item_Group.transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }

            if (Get_Item_Scene_DoubleHand == true)
            {
                DoubleHand.SetActive(true);
            }
            else
            {
                DoubleHand.SetActive(false);
            }

            Item_Group.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load(Get_Item_Data, typeof(Sprite));
            Scene_Message_Text.text = Get_Item_Count;
        }
    }

    /// <summary>
    /// Wired to the close button and ignored until Game_Click_On is true. In Stage, a pending
    /// skill-use confirmation takes precedence over a direction confirmation, and when neither flag
    /// is set no phase changes. Elsewhere the scene event counter moves on and the next event is
    /// allowed to play.
    /// </summary>
    public void CloseButton()
    {
        if (Game_Click_On == true)
        {
            Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
            StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
            if (SceneManager.GetActiveScene().name == "Stage")
            {
                if (GameManager.GUI__SkillUseOkButton_On == true)
                {
                    GameManager.SkillUsePlay_Phase = "SCM_ExpPart-6";
                }
                else if (GameManager.GUI__DirectionOkButton_On == true)
                {
                    GameManager.MoveOkPhase = "End";
                }
            }
            else
            {
                Game_SceneManager.NowSceneData++;
                Game_SceneManager.PlayEvent = true;
            }

            StaticSystemFunction.StaticFunction_UI_MessageBox = false;
            // Destroy takes effect at the end of the frame, so the flags set above are already in
            // place when the pop-up goes.
            UnityEngine.Object.Destroy(((Component)this).gameObject);
        }
    }

    /// <summary>
    /// Sets the three channels for a named colour. A name not listed leaves them as they were, and
    /// before any call they are all zero, which is black.
    /// </summary>
    public void ChageTextColor(string ChageColor)
    {
        string colorName = ChageColor;
        if (colorName == "Black")
        {
            TextColor_0 = (float)(0.0);
            TextColor_1 = (float)(0.0);
            TextColor_2 = (float)(0.0);
        }
        else if (colorName == "Yellow")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.94);
            TextColor_2 = (float)(0.03);
        }
        else if (colorName == "Purple")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.0);
            TextColor_2 = (float)(0.89);
        }
        else if (colorName == "Blue")
        {
            TextColor_0 = (float)(0.13);
            TextColor_1 = (float)(0.5);
            TextColor_2 = (float)(1.0);
        }
        else if (colorName == "Green")
        {
            TextColor_0 = (float)(0.28);
            TextColor_1 = (float)(1.0);
            TextColor_2 = (float)(0.2);
        }
        else if (colorName == "White")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(1.0);
            TextColor_2 = (float)(1.0);
        }
        else if (colorName == "Red")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.0);
            TextColor_2 = (float)(0.0);
        }
        else if (colorName == "Gold")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.7);
            TextColor_2 = (float)(0.0);
        }
        else if (colorName == "Pink")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.7);
            TextColor_2 = (float)(0.95);
        }
    }
}

/*
 * Drives one slot of a paged inventory grid. Each frame it redraws icon, count and badges from the
 * shared InventoryDataSheet.Inventory row that the slot currently maps to. Its drag and drop
 * handlers move data between that table, the build-up slot and a character's equipment columns. A
 * drag starts in ItemDragStart on the source slot, which fills the static Drag_On, Drag_Type and
 * DragInventory snapshot; ItemDrop on the target slot branches on Drag_Type, and ItemDragEnd
 * clears the flag. Rows are string arrays in which "null" marks empty: column 1 names a data
 * table, column 2 a row in it, column 3 a count, and column 4 a value matched whenever items
 * stack.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Inventory_View : MonoBehaviour
{
    /// <summary>
    /// Static, so every slot shares it and only one drag is tracked at a time. This class sets it
    /// true only in ItemDragStart on an occupied slot, and clears it in Start and ItemDragEnd.
    /// ItemDrop does nothing while it is false, so a drag begun on an empty slot drops nowhere.
    /// </summary>
    [System.NonSerialized]
    public static bool Drag_On;
    private String Inven_Name;
    /// <summary>
    /// On-page position parsed from the GameObject name; it is fixed after Start and is compared
    /// with Drag_Inven_Num so that a slot cannot be dropped onto itself.
    /// </summary>
    private int Inven_Num;
    /// <summary>
    /// Absolute row in InventoryDataSheet.Inventory. It is recomputed in every Update, so the
    /// handlers act on the row for the page that was last drawn, and it stays 0 until the first
    /// Update.
    /// </summary>
    private int Item_Num;
    public Image Item_Image;
    public Text Item_Count;
    public Image New_Image;
    public GameObject Level_Image;
    /// <summary>
    /// Second copy of the icon for drags. ItemDragStart makes it opaque only when the stack count
    /// is above 1; Start and ItemDragEnd make it transparent.
    /// </summary>
    public Image Dummy_Image;
    /// <summary>
    /// Shown only for weapons whose WeaponData column 6 is "true". Change_ToInventory_InState_Item
    /// reads the same column to decide whether the other weapon column is emptied.
    /// </summary>
    public GameObject DoublHand;
    private int Drop_j;
    /// <summary>
    /// On-page position of the slot where the current drag began; the "Inven" case of ItemDrop
    /// compares it with the target's Inven_Num.
    /// </summary>
    [System.NonSerialized]
    public static int Drag_Inven_Num;
    /// <summary>
    /// Chooses the branch in ItemDrop. This class only ever sets "Inven"; the "State", "BuildUp"
    /// and "State_Inven_Erase" branches run only when something else sets those values.
    /// </summary>
    [System.NonSerialized]
    public static String Drag_Type;
    private String DragItemData_Cal;
    /// <summary>
    /// Absolute row of the dragged slot. It uses the same formula as Update but parses the name
    /// directly, so it does not depend on this slot's Update having run.
    /// </summary>
    private int DragItemData_End;
    /// <summary>
    /// Cleared by the first row that takes back the returned build-up item, so at most one row's
    /// count is raised; if it is still true after the scan, the item is inserted as a new entry.
    /// </summary>
    private bool BuildUp_Plus_Action;
    /// <summary>
    /// Becomes false when the target row may not be exchanged with the build-up slot: always for
    /// "ItemData" rows, and on Difficult_Num 2 also for rows whose column 4 is not "null".
    /// </summary>
    private bool BuildUp_Ok;
    private String[] Class_Dummy;
    private int Buff_x;
    private int Buff_Count;
    private int Buff_Count_2;
    /// <summary>
    /// Column-5 value of the target row's WeaponData or ArmorData entry. Headgear, Armor and Weapon
    /// drops require column 22 of the hero row to be at least this value.
    /// </summary>
    private int Change_Item_Weight;
    private String[] Change_WeaponType_Dummy;
    /// <summary>
    /// Set true at the start of each "State" drop and cleared once a path has handled it. In the
    /// weapon loop, only the first matching type acts, and message 416 appears only when nothing
    /// matched.
    /// </summary>
    private bool Equip_Change_Ok;
    /// <summary>
    /// Loop counters such as this are fields, not locals. Change_ToInventory_InState_Item can reuse
    /// EW_i while ItemDrop's weapon loop is iterating over it; the loop stays harmless because
    /// Equip_Change_Ok is cleared right after that call, so later iterations do nothing.
    /// </summary>
    private int EW_i;
    private String[] Other_Weapon_Cal_Dummy;
    private int Drop_i;
    /// <summary>
    /// Holds the build-up slot during a whole-row swap. The slot is overwritten in the first loop,
    /// so the row must take its old values from this copy afterwards.
    /// </summary>
    private String[] Inven_Dummy_Array;
    public virtual void  Awake()
    {
    }
    
    /// <summary>
    /// Derives the slot number by removing every "Slot_" and ")" from the name and parsing the
    /// rest; for example "Slot_7)" gives 7. Int32.Parse throws FormatException if anything else
    /// remains, so slot names must follow that pattern. It also resets the shared Drag_On and hides
    /// Dummy_Image.
    /// </summary>
    public virtual void  Start()
    {
        Inven_Name = this.name;
        Inven_Name = Inven_Name.Replace("Slot_", null);
        Inven_Name = Inven_Name.Replace(")", null);
        Inven_Num = System.Int32.Parse(Inven_Name);
        print(Inven_Name);
        // Item_Num still holds its default 0 here, because only Update assigns it.
        print(Item_Num);
        Drag_On = false;
        Dummy_Image.color = new Color(1, 1, 1, 0);
    }
    
    /// <summary>
    /// Nothing is cached: the slot is redrawn from the table on every frame, so a change made to
    /// InventoryDataSheet.Inventory by any slot or script shows on the next frame. Sprites are
    /// fetched by path through Resources.Load each time.
    /// </summary>
    public virtual void  Update()
    {
        // Example: Inven_Num 3 on page 2 with Inventory_View_Max 20 maps to row 43. Changing
        // StaticFunction.InvetoryPageNum remaps every slot on the next frame.
        Item_Num = Inven_Num + StaticFunction.InvetoryPageNum * Inventory_UI.Inventory_View_Max;
        if (InventoryDataSheet.Inventory[Item_Num, 0] != "null")
        {
            Item_Count.enabled = true;
            // Scales a base of 40 by Screen_H / Text_Size_Scrren, so a ratio of 1.5 gives a
            // maximum size of 60; the cast to int drops any fraction.
            Item_Count.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
            Item_Count.text = InventoryDataSheet.Inventory[Item_Num, 3];
            // Column 5 equal to "new" shows the marker; ItemClick writes "null" there to hide it.
            if (InventoryDataSheet.Inventory[Item_Num, 5] == "new")
                New_Image.enabled = true;
            else
                New_Image.enabled = false;
            // Child 1 of Level_Image carries the Item_Level_BuildUp sprite and is shown whenever
            // column 4 holds anything other than "null", whatever the item type.
            if (InventoryDataSheet.Inventory[Item_Num, 4] != "null")
            {
                Level_Image.transform.GetChild(1).GetComponent<Image>().enabled = true;
                Level_Image.transform.GetChild(1).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_BuildUp", typeof(Sprite));
            }
            else
                Level_Image.transform.GetChild(1).GetComponent<Image>().enabled = false;

            // Column 1 chooses which table column 2 indexes. A type other than these three leaves
            // the icon and badges as last drawn.
            switch (InventoryDataSheet.Inventory[Item_Num, 1])
            {
                case "ItemData":
                    // While DragHandler.Dummy_ItemIcon is true the icon keeps whatever colour it
                    // already has, for example the transparent colour set when the row was empty.
                    if (DragHandler.Dummy_ItemIcon == false)
                        Item_Image.color = new Color(1, 1, 1, 1);
                    Item_Image.sprite = (Sprite)Resources.Load("Texture/B4_UI_Ico/Icon_" + InventoryDataSheet.ItemData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 0], typeof(Sprite));
                    Level_Image.GetComponent<Image>().enabled = false;
                    DoublHand.SetActive(false);
                    // Child 0 of Level_Image is used only for ItemData rows and is hidden when
                    // ItemData column 15 is "false"; the weapon and armor branches always hide it.
                    if (InventoryDataSheet.ItemData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 15] == "false")
                        Level_Image.transform.GetChild(0).GetComponent<Image>().enabled = false;
                    else
                        Level_Image.transform.GetChild(0).GetComponent<Image>().enabled = true;
                    break;
                case "WeaponData":
                    Level_Image.transform.GetChild(0).GetComponent<Image>().enabled = false;
                    if (DragHandler.Dummy_ItemIcon == false)
                        Item_Image.color = new Color(1, 1, 1, 1);
                    // The weapon icon comes from WeaponData column 0, and the Level_Image sprite
                    // suffix comes from column 12.
                    Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 0], typeof(Sprite));
                    Level_Image.GetComponent<Image>().enabled = true;
                    Level_Image.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 12], typeof(Sprite));
                    if (InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 6] == "true")
                        DoublHand.SetActive(true);
                    else
                        DoublHand.SetActive(false);
                    break;
                case "ArmorData":
                    Level_Image.transform.GetChild(0).GetComponent<Image>().enabled = false;
                    if (DragHandler.Dummy_ItemIcon == false)
                        Item_Image.color = new Color(1, 1, 1, 1);
                    // For armor, the icon comes from ArmorData column 0 and the Level_Image suffix
                    // from column 10; armor never shows DoublHand.
                    Item_Image.sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 0], typeof(Sprite));
                    Level_Image.GetComponent<Image>().enabled = true;
                    Level_Image.GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 10], typeof(Sprite));
                    DoublHand.SetActive(false);
                    break;
            }
        }
        else
        {
            // Empty row: the icon is made fully transparent instead of disabled, and every badge
            // and the count are switched off.
            DoublHand.SetActive(false);
            Item_Image.color = new Color(1, 1, 1, 0);
            Item_Count.enabled = false;
            New_Image.enabled = false;
            Level_Image.GetComponent<Image>().enabled = false;
            Level_Image.transform.GetChild(1).GetComponent<Image>().enabled = false;
            Level_Image.transform.GetChild(0).GetComponent<Image>().enabled = false;
        }
    }
    
    /// <summary>
    /// Only clears column 5, so the "new" marker is gone on the next Update; no other state
    /// changes.
    /// </summary>
    public virtual void  ItemClick()
    {
        InventoryDataSheet.Inventory[Item_Num, 5] = "null";
    }
    
    /// <summary>
    /// Runs on the source slot. For an occupied row it fills the shared drag state and a
    /// DragInventory snapshot, shows the drag copy and places the cursor; for an ItemData row it
    /// may also start an item use through GameManager. For an empty row it only clears Drag_On.
    /// </summary>
    public virtual void  ItemDragStart()
    {
        DragItemData_Cal = this.name;
        DragItemData_Cal = DragItemData_Cal.Replace("Slot_", null);
        DragItemData_Cal = DragItemData_Cal.Replace(")", null);
        DragItemData_End = System.Int32.Parse(DragItemData_Cal) + StaticFunction.InvetoryPageNum * Inventory_UI.Inventory_View_Max;
        if (InventoryDataSheet.Inventory[DragItemData_End, 0] != "null")
        {
            Drag_Type = "Inven";
            Drag_On = true;
            InventoryDataSheet.DragItem = DragItemData_End;
            Drag_Inven_Num = Inven_Num;
            // Copies columns 1 onward. Column 0 of the snapshot is then set to the source row
            // number as text, not to the row's own column 0.
            for (Drop_j = 1; Drop_j < InventoryDataSheet.AllInventoryCountMax; Drop_j++)
            {
                InventoryDataSheet.DragInventory[Drop_j] = InventoryDataSheet.Inventory[DragItemData_End, Drop_j];
            }
            InventoryDataSheet.DragInventory[0] = StaticFunction.Int_String(DragItemData_End);

            // Column 3 must parse as an integer for any occupied row, otherwise Int32.Parse throws
            // here. With 2 or more in the stack the drag copy is made opaque; with 1 it stays
            // transparent.
            if (System.Int32.Parse(InventoryDataSheet.Inventory[DragItemData_End, 3]) > 1)
            {
                Dummy_Image.sprite = Item_Image.sprite;
                Color a = Dummy_Image.color;
                a.a = 1;
                Dummy_Image.color = a;
            }
            else
            {
                Dummy_Image.sprite = Item_Image.sprite;
                Color a = Dummy_Image.color;
                a.a = 0;
                Dummy_Image.color = a;
            }

            Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
            // Reset first, so it becomes true only for an ItemData row whose ItemData column 4 is
            // not "0", while the user chosen by GameManager.Skill_Use_Array is "hero" and that
            // hero's columns 40 and 64 are both "true". A "friend" user always leaves it false.
            DragHandler.SkillItemTurnActive = false;
            if (InventoryDataSheet.DragInventory[1] == "ItemData" && InventoryDataSheet.ItemData[System.Int32.Parse(InventoryDataSheet.DragInventory[2]), 4] != "0")
            {
                if (GameManager.Skill_Use_Array == "hero" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 40] == "true"
                    && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 64] == "true")
                    DragHandler.SkillItemTurnActive = true;
                if (GameManager.Skill_Use_Array == "friend")
                    DragHandler.SkillItemTurnActive = false;
            }

            // When active, the item's details are opened only if a different item is on show, so
            // the same view is not closed and reopened. Control then passes to
            // GameManager.ItemUseButton, with the hero image at ClickHeroCheckInt as the drag
            // origin.
            if (DragHandler.SkillItemTurnActive == true)
            {
                if (InventoryDataSheet.DragInventory[1] == "ItemData")
                {
                    if (Item_View.View_Item_Type != InventoryDataSheet.DragInventory[1] || Item_View.View_Item_Num != InventoryDataSheet.DragInventory[2])
                        Item_Button_Click();
                    GameManager.Skill_Item_Select = "Item";
                    DragHandler.Start_Skill_DragCharacter = GameManager.StageHeroImgArray[GameManager.ClickHeroCheckInt];
                    GameManager.ItemUseButton();
                }
                else
                    GameManager.Skill_Item_Select = null;
            }
        }
        else
            Drag_On = false;
    }
    
    /// <summary>
    /// Clears the shared flag and hides the drag copy. If this ran before the target's ItemDrop for
    /// the same gesture, the drop would be ignored, because ItemDrop checks Drag_On.
    /// </summary>
    public virtual void  ItemDragEnd()
    {
        Drag_On = false;
        Dummy_Image.color = new Color(1, 1, 1, 0);
    }
    
    /// <summary>
    /// Runs on the target slot and acts only while Drag_On is true. It branches on Drag_Type to
    /// merge, swap, return build-up items or change equipment, using this slot's Item_Num as the
    /// target row. GameManager.Stage_Skill_Black_Cal runs after every drag type, including drops
    /// that changed nothing.
    /// </summary>
    public virtual void  ItemDrop()
    {
        print("ItemDrop");
        if (Drag_On == true)
        {
            switch (Drag_Type)
            {
                // Empties every build-up slot column, clears the selection to -1, closes the cover
                // and slides the contents "Left"; the same reset appears in both equipment methods
                // below.
                case "State_Inven_Erase":
                    StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
                    Inventory_UI.Inven_Cursor("BuildUp", -1, -1);
                    for (EW_i = 0; EW_i < InventoryDataSheet.AllInventoryCountMax; EW_i++)
                    {
                        Build_Up_Slot.BuildUp_Item_Slot[EW_i] = "null";
                    }
                    Build_Up_UI_Script.BuildUp_Select_Num = -1;
                    Build_Up_UI_Script.Select_Cover_Action = "Close";
                    Build_Up_UI_Script.Contents_Ani_String = "Left";
                    break;
                case "Inven":
                    StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
                    // Refuses the drop if either row is negative; Item_Button_Click sets DragItem
                    // to -1 on an empty slot. It also refuses it when target and source share an
                    // on-page position, since that test compares positions and not absolute rows.
                    if (Item_Num >= 0 && InventoryDataSheet.DragItem >= 0 && Inven_Num != Drag_Inven_Num)
                    {
                        // Stacks when type, table row and column 4 all match. Example: a target
                        // count of 3 and a dragged count of 2 give 5, and every column of the
                        // dragged row becomes "null". An empty target never merges, because its
                        // column 1 "null" differs from the dragged type.
                        if (InventoryDataSheet.Inventory[Item_Num, 1] == InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 1] &&
                            InventoryDataSheet.Inventory[Item_Num, 2] == InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 2] &&
                            InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 3] != "null" && InventoryDataSheet.Inventory[Item_Num, 4] == InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 4])
                        {
                            InventoryDataSheet.Inventory[Item_Num, 3] = (System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 3]) + System.Int32.Parse(InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 3])).ToString();
                            for (Drop_i = 0; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++)
                            {
                                InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, Drop_i] = "null";
                            }

                        }
                        else
                        {
                            // When moving into an empty row, the target gets its own index in
                            // column 0 and the source is marked empty. When both rows are
                            // occupied, each keeps its column 0.
                            if (InventoryDataSheet.Inventory[Item_Num, 0] == "null")
                            {
                                InventoryDataSheet.Inventory[Item_Num, 0] = Item_Num.ToString();
                                InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 0] = "null";
                            }
                            // Swaps columns 1 onward. The source row is overwritten before the
                            // target is written, so the target reads from the DragInventory
                            // snapshot instead of the source row. Example: dropping onto an empty
                            // slot leaves "null" in every source column and the item in the
                            // target.
                            for (Drop_i = 1; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++)
                            {
                                InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, Drop_i] = InventoryDataSheet.Inventory[Item_Num, Drop_i];
                                InventoryDataSheet.Inventory[Item_Num, Drop_i] = InventoryDataSheet.DragInventory[Drop_i];
                            }
                        }
                        Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
                    }
                    break;
                // Drops the item held in the build-up slot onto this slot; nothing happens when
                // the slot's column 0 is "null".
                case "BuildUp":
                    if (Build_Up_Slot.BuildUp_Item_Slot[0] != "null")
                    {
                        Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
                        // Empty target: the whole slot is copied in, including the slot's own
                        // column 0 value, and the slot is cleared.
                        if (InventoryDataSheet.Inventory[Item_Num, 0] == "null")
                        {
                            for (Drop_i = 0; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++)
                            {
                                InventoryDataSheet.Inventory[Item_Num, Drop_i] = Build_Up_Slot.BuildUp_Item_Slot[Drop_i];
                                Build_Up_Slot.BuildUp_Item_Slot[Drop_i] = "null";
                            }
                            Build_Up_UI_Script.Select_Cover_Action = "Close";
                        }
                        else
                        {
                            // Same type, table row and column 4: the slot's item is added to the
                            // target as one more.
                            if (Build_Up_Slot.BuildUp_Item_Slot[1] == InventoryDataSheet.Inventory[Item_Num, 1] && Build_Up_Slot.BuildUp_Item_Slot[2] == InventoryDataSheet.Inventory[Item_Num, 2]
                                && Build_Up_Slot.BuildUp_Item_Slot[4] == InventoryDataSheet.Inventory[Item_Num, 4])
                            {
                                InventoryDataSheet.Inventory[Item_Num, 3] = (System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 3]) + 1).ToString();
                                for (Drop_i = 0; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++)
                                    Build_Up_Slot.BuildUp_Item_Slot[Drop_i] = "null";
                                Build_Up_UI_Script.Select_Cover_Action = "Close";
                            }
                            else
                            {
                                BuildUp_Ok = true;
                                if (StaticDataSheet.Difficult_Num == 2)
                                {
                                    if (InventoryDataSheet.Inventory[Item_Num, 1] == "ItemData" || InventoryDataSheet.Inventory[Item_Num, 4] != "null")
                                        BuildUp_Ok = false;
                                }
                                else if (InventoryDataSheet.Inventory[Item_Num, 1] == "ItemData")
                                    BuildUp_Ok = false;
                                if (BuildUp_Ok == false)
                                {
                                    if (InventoryDataSheet.Inventory[Item_Num, 1] == "ItemData")
                                        Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[450]);
                                    else
                                        Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[458]);
                                }
                                else
                                {
                                    // A single-item target swaps its whole row with the slot, so
                                    // the row takes the former slot item and the slot takes the
                                    // row's item.
                                    if (InventoryDataSheet.Inventory[Item_Num, 3] == "1")
                                    {
                                        Inven_Dummy_Array = new String[InventoryDataSheet.AllInventoryCountMax];
                                        for (Drop_i = 0; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++)
                                        {
                                            Inven_Dummy_Array[Drop_i] = Build_Up_Slot.BuildUp_Item_Slot[Drop_i];
                                            Build_Up_Slot.BuildUp_Item_Slot[Drop_i] = InventoryDataSheet.Inventory[Item_Num, Drop_i];
                                        }

                                        for (Drop_i = 0; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++)
                                            InventoryDataSheet.Inventory[Item_Num, Drop_i] = Inven_Dummy_Array[Drop_i];
                                    }
                                    else
                                    {
                                        // A stacked target first returns the slot's current item
                                        // to the inventory, before the slot is overwritten. The
                                        // scan covers all AllInventoryMax rows, not only the
                                        // visible page.
                                        BuildUp_Plus_Action = true;
                                        for (Drop_i = 0; Drop_i < InventoryDataSheet.AllInventoryMax; Drop_i++)
                                        {
                                            if (BuildUp_Plus_Action == true && Build_Up_Slot.BuildUp_Item_Slot[1] == InventoryDataSheet.Inventory[Drop_i, 1] &&
                                                Build_Up_Slot.BuildUp_Item_Slot[2] == InventoryDataSheet.Inventory[Drop_i, 2] && Build_Up_Slot.BuildUp_Item_Slot[4] == InventoryDataSheet.Inventory[Drop_i, 4])
                                            {
                                                InventoryDataSheet.Inventory[Drop_i, 3] = (System.Int32.Parse(InventoryDataSheet.Inventory[Drop_i, 3]) + 1).ToString();
                                                BuildUp_Plus_Action = false;
                                            }
                                        }
                                        // No matching stack was found, so the item is inserted as
                                        // a new entry with the id "row_column4" and the same extra
                                        // arguments used for every insertion in this class.
                                        if (BuildUp_Plus_Action == true)
                                            StaticFunction.ItemInsertOk(Build_Up_Slot.BuildUp_Item_Slot[2] + "_" + Build_Up_Slot.BuildUp_Item_Slot[4], Build_Up_Slot.BuildUp_Item_Slot[1], 1, 0, -10000, false, true);

                                        // The slot takes one from the target. Example: a target
                                        // count of 4 leaves the slot with "1" and the target with
                                        // "3".
                                        for (Drop_i = 0; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++)
                                            Build_Up_Slot.BuildUp_Item_Slot[Drop_i] = InventoryDataSheet.Inventory[Item_Num, Drop_i];
                                        Build_Up_Slot.BuildUp_Item_Slot[3] = "1";
                                        InventoryDataSheet.Inventory[Item_Num, 3] = (System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 3]) - 1).ToString();

                                    }
                                    // ArmorData rows with column 4 "Accessory" become "Accessory"
                                    // and other armor becomes "Armor"; any other type reads
                                    // WeaponData column 4 and becomes "Shield" or "Weapon".
                                    if (Build_Up_Slot.BuildUp_Item_Slot[1] == "ArmorData")
                                    {
                                        if (InventoryDataSheet.ArmorData[System.Int32.Parse(Build_Up_Slot.BuildUp_Item_Slot[2]), 4] == "Accessory")
                                            Build_Up_Slot.BuildUp_Item_Type = "Accessory";
                                        else
                                            Build_Up_Slot.BuildUp_Item_Type = "Armor";
                                    }
                                    else
                                    {
                                        if (InventoryDataSheet.WeaponData[System.Int32.Parse(Build_Up_Slot.BuildUp_Item_Slot[2]), 4] == "Shield")
                                            Build_Up_Slot.BuildUp_Item_Type = "Shield";
                                        else
                                            Build_Up_Slot.BuildUp_Item_Type = "Weapon";
                                    }

                                    Buff_Count = 0;
                                    Buff_Count_2 = 0;
                                    // A new random list is made each time. It is sized
                                    // BuildUpCountMax, so it can hold every matching BuildUpData
                                    // row.
                                    Build_Up_Slot.BuildUp_Buff_Random = new String[InventoryDataSheet.BuildUpCountMax];
                                    switch (Build_Up_Slot.BuildUp_Item_Type)
                                    {
                                        case "Armor":
                                        case "Weapon":
                                        case "Shield":
                                            // The first three BuildUpData rows whose column 0
                                            // equals the type become fixed choices and the rest go
                                            // to the random list. Example: matches at rows 5, 6, 9
                                            // and 12 give BuildUp_Buff "5", "6", "9", "Random",
                                            // BuildUp_Origin_Data "5", "6", "9", and a random list
                                            // of "12".
                                            for (Buff_x = 0; Buff_x < InventoryDataSheet.BuildUpCountMax; Buff_x++)
                                            {
                                                if (InventoryDataSheet.BuildUpData[Buff_x, 0] == Build_Up_Slot.BuildUp_Item_Type)
                                                {
                                                    if (Buff_Count <= 2)
                                                    {
                                                        Build_Up_Slot.BuildUp_Buff[Buff_Count] = Buff_x.ToString();
                                                        Build_Up_Slot.BuildUp_Origin_Data[Buff_Count] = Buff_x.ToString();
                                                        Buff_Count++;
                                                    }
                                                    else
                                                    {
                                                        Build_Up_Slot.BuildUp_Buff_Random[Buff_Count_2] = Buff_x.ToString();
                                                        Buff_Count_2++;
                                                    }
                                                }
                                            }
                                            Build_Up_Slot.BuildUp_Buff[3] = "Random";
                                            break;
                                        // Accessories get no fixed choices: every matching row
                                        // goes to the random list, and all four BuildUp_Buff
                                        // entries become fixed labels.
                                        case "Accessory":
                                            for (Buff_x = 0; Buff_x < InventoryDataSheet.BuildUpCountMax; Buff_x++)
                                            {
                                                if (InventoryDataSheet.BuildUpData[Buff_x, 0] == Build_Up_Slot.BuildUp_Item_Type)
                                                {
                                                    Build_Up_Slot.BuildUp_Buff_Random[Buff_Count_2] = Buff_x.ToString();
                                                    Buff_Count_2++;
                                                }
                                            }
                                            Build_Up_Slot.BuildUp_Buff[0] = "Random";
                                            Build_Up_Slot.BuildUp_Buff[1] = "AllRandom";
                                            Build_Up_Slot.BuildUp_Buff[2] = "W_Random";
                                            Build_Up_Slot.BuildUp_Buff[3] = "A_Random";
                                            break;
                                    }

                                    Build_Up_UI_Script.Select_Cover_Action = "ReOpen";
                                }
                            }
                        }
                        // After any BuildUp drop with a non-empty slot, the selection is reset.
                        // Contents slide "Left" when the slot ended empty and "Down" when it still
                        // holds an item, which includes the error paths.
                        Build_Up_UI_Script.BuildUp_Select_Num = -1;
                        if (Build_Up_Slot.BuildUp_Item_Slot[0] == "null")
                            Build_Up_UI_Script.Contents_Ani_String = "Left";
                        else
                            Build_Up_UI_Script.Contents_Ani_String = "Down";
                    }
                    break;
                // Equipment dragged from the character screen. Drag_Equip holds [0] the column in
                // the character row, [1] the type, [2] the table row, [3] the column-4 value, [4]
                // the equipment kind, and [5] the value passed to State_Equip_Drop_ActiveData.
                case "State":
                    Equip_Change_Ok = true;
                    // This call runs before the test of State_Script.Equip_Action and Equip_OkSlot
                    // just below.
                    State_Script.State_Equip_Drop_ActiveData(Inventory_UI.Drag_Equip[5]);
                    if (State_Script.Equip_Action == true && State_Script.Equip_OkSlot == true)
                    {
                        // Empty target: the equipped item is taken off into this row; otherwise
                        // the target row is tried as a replacement.
                        if (InventoryDataSheet.Inventory[Item_Num, 0] == "null")
                        {
                            Insert_To_NullInventory_InState_Item();
                            Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
                        }
                        else
                        {
                            if (InventoryDataSheet.Inventory[Item_Num, 1] == "ArmorData")
                                Change_Item_Weight = System.Int32.Parse(InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 5]);
                            else
                                Change_Item_Weight = System.Int32.Parse(InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 5]);

                            // Only "Accessory", "Headgear", "Armor" and "Weapon" are handled; any
                            // other kind leaves the drop without effect.
                            switch (Inventory_UI.Drag_Equip[4])
                            {
                                case "Accessory":
                                    // Accessories have no column-22 check. They need an ArmorData
                                    // row with column 4 "Accessory", then a class check: ArmorData
                                    // column 14 is "All" or equals column 2 of the character, read
                                    // from StageFriendArray for friends and from StageHeroArray
                                    // otherwise.
                                    if (Equip_Change_Ok == true && InventoryDataSheet.Inventory[Item_Num, 1] == "ArmorData" && InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 4] == Inventory_UI.Drag_Equip[4])
                                    {
                                        if (State_Script.State_Character_Type == "friend")
                                        {
                                            if (InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14] == "All" || InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14] == GameManager.StageFriendArray[State_Script.State_Character_Num, 2])
                                            {
                                                Change_ToInventory_InState_Item();
                                                Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
                                            }
                                            else
                                            {
                                                // Class mismatch: message 448 followed by the text
                                                // before the first "%" in the ClassStringArray entry
                                                // indexed by column 14. "All" never reaches this
                                                // line because it passes the check.
                                                Class_Dummy = StaticData.ClassStringArray[System.Int32.Parse(InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14])].Split(new char[] { "%"[0] });
                                                Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + " " + Class_Dummy[0]);
                                            }
                                            Equip_Change_Ok = false;
                                        }
                                        else
                                        {
                                            if (InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14] == "All" || InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14] == GameManager.StageHeroArray[State_Script.State_Character_Num, 2])
                                            {
                                                Change_ToInventory_InState_Item();
                                                Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
                                            }
                                            else
                                            {
                                                Class_Dummy = StaticData.ClassStringArray[System.Int32.Parse(InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14])].Split(new char[] { "%"[0] });
                                                Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + " " + Class_Dummy[0]);
                                            }
                                            Equip_Change_Ok = false;
                                        }
                                    }
                                    else
                                        Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[420]);
                                    break;
                                case "Headgear":
                                case "Armor":
                                    // Headgear and armor need a matching ArmorData kind and hero
                                    // column 22 of at least Change_Item_Weight. When the kind
                                    // fails but column 22 is enough, message 419 or 418 is shown;
                                    // when column 22 is too low, message 415 is shown whatever the
                                    // kind.
                                    if (Equip_Change_Ok == true && InventoryDataSheet.Inventory[Item_Num, 1] == "ArmorData" && InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 4] == Inventory_UI.Drag_Equip[4]
                                        && System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
                                    {
                                        if (InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14] == "All" || InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14] == GameManager.StageHeroArray[State_Script.State_Character_Num, 2])
                                        {
                                            Change_ToInventory_InState_Item();
                                            Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
                                        }
                                        else
                                        {
                                            Class_Dummy = StaticData.ClassStringArray[System.Int32.Parse(InventoryDataSheet.ArmorData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 14])].Split(new char[] { "%"[0] });
                                            Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + " " + Class_Dummy[0]);
                                        }
                                        Equip_Change_Ok = false;
                                    }
                                    else if (System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
                                    {
                                        if (Inventory_UI.Drag_Equip[4] == "Headgear")
                                            Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[419]);
                                        else
                                            Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[418]);
                                    }
                                    else
                                        Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[415]);
                                    break;
                                case "Weapon":
                                    // The allowed weapon types come from hero column 19 when the
                                    // equipped column is "24" and from column 20 otherwise, split
                                    // on "_"; for example "A_B" gives two entries to match against
                                    // WeaponData column 4.
                                    if (Inventory_UI.Drag_Equip[0] == "24")
                                        Change_WeaponType_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 19].Split(new Char[] { "_"[0] });
                                    else
                                        Change_WeaponType_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 20].Split(new Char[] { "_"[0] });
                                    // A non-weapon target with enough column-22 value gives 417;
                                    // too little gives 415, checked before the type list.
                                    if (InventoryDataSheet.Inventory[Item_Num, 1] == "WeaponData" && System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
                                    {
                                        for (EW_i = 0; EW_i < Change_WeaponType_Dummy.Length; EW_i++)
                                        {
                                            if (Equip_Change_Ok == true && InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 4] == Change_WeaponType_Dummy[EW_i])
                                            {
                                                if (InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 19] == "All" || 
                                                    InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 19] == GameManager.StageHeroArray[State_Script.State_Character_Num, 2])
                                                {
                                                    Change_ToInventory_InState_Item();
                                                    Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
                                                }
                                                else
                                                {
                                                    Class_Dummy = StaticData.ClassStringArray[System.Int32.Parse(InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 19])].Split(new char[] { "%"[0] });
                                                    Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + " " + Class_Dummy[0]);
                                                }
                                                Equip_Change_Ok = false;
                                            }
                                        }
                                        // Still true only when no allowed type matched, so message
                                        // 416 is shown.
                                        if (Equip_Change_Ok == true)
                                            Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[416]);
                                    }
                                    else if (System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
                                        Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[417]);
                                    else
                                        Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[415]);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Messages take precedence in this order: an "enemy" character, then a
                        // refused slot, then Equip_Action false.
                        if (State_Script.State_Character_Type == "enemy")
                            Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[423]);
                        else if (State_Script.Equip_OkSlot == false)
                            Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[422]);
                        else if (State_Script.Equip_Action == false)
                            Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[171]);
                    }
                    break;
            }
            GameManager.Stage_Skill_Black_Cal();
        }
    }
    
    /// <summary>
    /// Takes the dragged equipment off into this empty row with a count of "1". The hero column is
    /// reset to "-1_null" and the friend column to "false". Stats are recomputed with false, false
    /// in the "Stage" scene, and with true, true elsewhere. Outside Stage, hero columns 24 to 28
    /// are then copied into the CharacterDataSheet.HeroArrayData row named by the hero's column 0.
    /// </summary>
    public virtual void  Insert_To_NullInventory_InState_Item()
    {
        InventoryDataSheet.Inventory[Item_Num, 0] = Item_Num.ToString();
        InventoryDataSheet.Inventory[Item_Num, 1] = Inventory_UI.Drag_Equip[1];
        InventoryDataSheet.Inventory[Item_Num, 2] = Inventory_UI.Drag_Equip[2];
        InventoryDataSheet.Inventory[Item_Num, 3] = "1";
        InventoryDataSheet.Inventory[Item_Num, 4] = Inventory_UI.Drag_Equip[3];
        if (State_Script.State_Character_Type == "hero")
        {
            GameManager.StageHeroArray[State_Script.State_Character_Num, System.Int32.Parse(Inventory_UI.Drag_Equip[0])] = "-1_null";
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
                GameManager.HeroCalculation(State_Script.State_Character_Num, false, false, null);
            else
            {
                GameManager.HeroCalculation(State_Script.State_Character_Num, true, true, null);
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 26] = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 27] = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 28] = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];
                // The build-up slot is cleared when it targets this character's equipment, that is
                // when BuildUp_Target is "State_Inven" with the same character number, because
                // that equipment has just changed.
                if (Build_Up_Slot.BuildUp_Target == "State_Inven" && State_Script.State_Character_Num == Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num)
                {
                    for (EW_i = 0; EW_i < InventoryDataSheet.AllInventoryCountMax; EW_i++)
                    {
                        Build_Up_Slot.BuildUp_Item_Slot[EW_i] = "null";
                    }
                    Build_Up_UI_Script.BuildUp_Select_Num = -1;
                    Build_Up_UI_Script.Select_Cover_Action = "Close";
                    Build_Up_UI_Script.Contents_Ani_String = "Left";
                }
            }
        }
        else if (State_Script.State_Character_Type == "friend")
        {
            GameManager.StageFriendArray[State_Script.State_Character_Num, System.Int32.Parse(Inventory_UI.Drag_Equip[0])] = "false";
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
                GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, false, false);
            else
                GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, true, true);
        }
        // Common tail: click sound, State_Script.Data_Start set to true, and in the "Stage" scene
        // the player button is recreated.
        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
        State_Script.Data_Start = true;
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
            GameManager.CreatPlayerButton(State_Script.State_Character_Type, State_Script.State_Character_Num, GameManager.FirstClik);
    }
    
    /// <summary>
    /// With the target row identical to the equipped item, the item is taken off onto that stack.
    /// Otherwise the row's item is equipped and the old equipment goes back into this row or
    /// elsewhere in the inventory. Heroes may also lose the item in the other weapon column, and
    /// stats are recomputed as in Insert_To_NullInventory_InState_Item.
    /// </summary>
    public virtual void  Change_ToInventory_InState_Item()
    {
        if (State_Script.State_Character_Type == "hero")
        {
            // This clear happens before any equipment column changes.
            if (Build_Up_Slot.BuildUp_Target == "State_Inven" && State_Script.State_Character_Num == Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num)
            {
                for (EW_i = 0; EW_i < InventoryDataSheet.AllInventoryCountMax; EW_i++)
                {
                    Build_Up_Slot.BuildUp_Item_Slot[EW_i] = "null";
                }
                Build_Up_UI_Script.BuildUp_Select_Num = -1;
                Build_Up_UI_Script.Select_Cover_Action = "Close";
                Build_Up_UI_Script.Contents_Ani_String = "Left";
            }
            // Identical type, row and column 4: the column becomes empty ("-1_null") and the stack
            // grows by one.
            if (InventoryDataSheet.Inventory[Item_Num, 1] == Inventory_UI.Drag_Equip[1] && InventoryDataSheet.Inventory[Item_Num, 2] == Inventory_UI.Drag_Equip[2]
                && InventoryDataSheet.Inventory[Item_Num, 4] == Inventory_UI.Drag_Equip[3])
            {
                GameManager.StageHeroArray[State_Script.State_Character_Num, System.Int32.Parse(Inventory_UI.Drag_Equip[0])] = "-1_null";
                InventoryDataSheet.Inventory[Item_Num, 3] = (System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 3]) + 1).ToString();
            }
            else
            {
                // Hero equipment text is "row_column4"; for example row 7 with column 4 "null"
                // gives "7_null", and "-1_null" means empty.
                GameManager.StageHeroArray[State_Script.State_Character_Num, System.Int32.Parse(Inventory_UI.Drag_Equip[0])] = InventoryDataSheet.Inventory[Item_Num, 2] + "_" + InventoryDataSheet.Inventory[Item_Num, 4];
                // Equipping column 24 inspects column 25 and the reverse. For any other column,
                // Other_Weapon_Cal_Dummy keeps its earlier value.
                if (Inventory_UI.Drag_Equip[0] == "24")
                    Other_Weapon_Cal_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 25].Split(new Char[] { "_"[0] });
                else if(Inventory_UI.Drag_Equip[0] == "25")
                    Other_Weapon_Cal_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 24].Split(new Char[] { "_"[0] });
                // With hero column 79 "false" and a weapon being equipped: when either the new
                // weapon or the other weapon has WeaponData column 6 "true", the other column's
                // item is returned through ItemInsertOk and that column becomes "-1_null". An
                // other weapon of "-1" is skipped before WeaponData is indexed.
                if ( GameManager.StageHeroArray[State_Script.State_Character_Num,79] == "false" && InventoryDataSheet.Inventory[Item_Num,1] == "WeaponData")
                {
                    if (InventoryDataSheet.WeaponData[System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 2]), 6] == "true" || (Other_Weapon_Cal_Dummy[0] != "-1" && InventoryDataSheet.WeaponData[System.Int32.Parse(Other_Weapon_Cal_Dummy[0]), 6] == "true"))
                    {
                        if (Inventory_UI.Drag_Equip[0] == "24")
                        {

                            if (GameManager.StageHeroArray[State_Script.State_Character_Num, 25] != "-1_null")
                            {
                                StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 25], "WeaponData", 1, 0, -10000, false, true);
                                GameManager.StageHeroArray[State_Script.State_Character_Num, 25] = "-1_null";
                            }
                        }
                        else if (GameManager.StageHeroArray[State_Script.State_Character_Num, 24] != "-1_null")
                        {
                            StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 24], "WeaponData", 1, 0, -10000, false, true);
                            GameManager.StageHeroArray[State_Script.State_Character_Num, 24] = "-1_null";
                        }
                    }
                }
            }
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
                GameManager.HeroCalculation(State_Script.State_Character_Num, false, false, null);
            else
            {
                GameManager.HeroCalculation(State_Script.State_Character_Num, true, true, null);
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 26] = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 27] = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
                CharacterDataSheet.HeroArrayData[System.Int32.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 28] = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];
            }
        }
        else if (State_Script.State_Character_Type == "friend")
        {
            // Friend equipment text is "Type_row_column4", with "false" for empty; friend stats
            // are recomputed with false, false in every scene.
            if (InventoryDataSheet.Inventory[Item_Num, 1] == Inventory_UI.Drag_Equip[1] && InventoryDataSheet.Inventory[Item_Num, 2] == Inventory_UI.Drag_Equip[2]
                && InventoryDataSheet.Inventory[Item_Num, 4] == Inventory_UI.Drag_Equip[3])
                GameManager.StageFriendArray[State_Script.State_Character_Num, System.Int32.Parse(Inventory_UI.Drag_Equip[0])] = "false";
            else
                GameManager.StageFriendArray[State_Script.State_Character_Num, System.Int32.Parse(Inventory_UI.Drag_Equip[0])] = InventoryDataSheet.Inventory[Item_Num, 1] + "_" + InventoryDataSheet.Inventory[Item_Num, 2] + "_" + InventoryDataSheet.Inventory[Item_Num, 4];
            GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, false, false);
        }
        // The row has not changed since the earlier check, so this is true exactly when an item
        // was equipped rather than taken off. A row with a count of "1" is overwritten with the
        // old equipment; a larger stack is reduced by one and the old equipment is inserted.
        // Example: 3 items dropped onto a different equipped item leave 2 in the row and insert
        // the old one.
        if (InventoryDataSheet.Inventory[Item_Num, 1] != Inventory_UI.Drag_Equip[1] || InventoryDataSheet.Inventory[Item_Num, 2] != Inventory_UI.Drag_Equip[2]
                || InventoryDataSheet.Inventory[Item_Num, 4] != Inventory_UI.Drag_Equip[3])
        {
            if (InventoryDataSheet.Inventory[Item_Num, 3] == "1")
            {
                InventoryDataSheet.Inventory[Item_Num, 0] = Item_Num.ToString();
                InventoryDataSheet.Inventory[Item_Num, 1] = Inventory_UI.Drag_Equip[1];
                InventoryDataSheet.Inventory[Item_Num, 2] = Inventory_UI.Drag_Equip[2];
                InventoryDataSheet.Inventory[Item_Num, 3] = "1";
                InventoryDataSheet.Inventory[Item_Num, 4] = Inventory_UI.Drag_Equip[3];
            }
            else
            {
                InventoryDataSheet.Inventory[Item_Num, 3] = (System.Int32.Parse(InventoryDataSheet.Inventory[Item_Num, 3]) - 1).ToString();
                StaticFunction.ItemInsertOk(Inventory_UI.Drag_Equip[2] + "_" + Inventory_UI.Drag_Equip[3], Inventory_UI.Drag_Equip[1], 1, 0, -10000,false,true);
            }
        }
        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
        State_Script.Data_Start = true;
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
            GameManager.CreatPlayerButton(State_Script.State_Character_Type, State_Script.State_Character_Num, GameManager.FirstClik);
    }
    
    /// <summary>
    /// Selects this slot for the detail view, or clears the selection when the row is empty, and
    /// places or hides the cursor. ItemDragStart also calls it for skill items.
    /// </summary>
    public virtual  void Item_Button_Click()
    {
        if (InventoryDataSheet.Inventory[Item_Num, 0] != "null")
        {
            print("inven true");
            Inventory_UI.Now_Detail_View_Source = "Inventory";
            Inventory_UI.Inven_Click_List_Num = Item_Num;
            // The view is closed before Item_View_On and the View_Item fields are set, and
            // Cal_Start then asks Item_View to recalculate.
            Item_View.CloseButton();
            Inventory_UI.Item_View_On();
            Item_View.View_Item_Type = InventoryDataSheet.Inventory[Item_Num, 1];
            Item_View.View_Item_Num = InventoryDataSheet.Inventory[Item_Num, 2];
            Item_View.View_Item_Build_Up = InventoryDataSheet.Inventory[Item_Num, 4];
            Item_View.Cal_Start = true;

            switch (InventoryDataSheet.Inventory[Item_Num, 1])
            {
                case "ItemData":
                    GameManager.Skill_Item_Select = "Item";
                    // Item_UI_Data gets the item row in [0], the icon path in [1], the name text
                    // from ItemStringArray at ItemData column 1 (with newlines turned into spaces)
                    // in [3], this inventory row in [4], and the next string entry in [6].
                    StaticData.Item_UI_Data[0] = Item_View.View_Item_Num;
                    StaticData.Item_UI_Data[1] = "Texture/B4_UI_Ico/Icon_" + InventoryDataSheet.ItemData[System.Int32.Parse(Item_View.View_Item_Num), 0];
                    StaticData.Item_UI_Data[2] = "true";
                    StaticData.Item_UI_Data[3] = StaticData.ItemStringArray[System.Int32.Parse(InventoryDataSheet.ItemData[System.Int32.Parse(Item_View.View_Item_Num), 1])].Replace("\n", " ");
                    StaticData.Item_UI_Data[4] = Inventory_UI.Inven_Click_List_Num.ToString();
                    StaticData.Item_UI_Data[5] = "0";
                    StaticData.Item_UI_Data[6] = StaticData.ItemStringArray[System.Int32.Parse(InventoryDataSheet.ItemData[System.Int32.Parse(Item_View.View_Item_Num), 1]) + 1].Replace("\n", " ");
                    // ItemData column 10 from "-1" to "5" picks the icon and label for entries 7
                    // and 8; any other value leaves the previous entries in place.
                    switch (InventoryDataSheet.ItemData[System.Int32.Parse(Item_View.View_Item_Num), 10])
                    {
                        case "-1":
                            StaticData.Item_UI_Data[7] = "Texture/B6_NewButton/Skill/Skill_Close";
                            StaticData.Item_UI_Data[8] = StaticData.MessageBoxStringArray[201];
                            break;
                        case "0":
                            StaticData.Item_UI_Data[7] = "Texture/B6_NewButton/Skill/AttackTypeIcon_0";
                            StaticData.Item_UI_Data[8] = StaticData.MessageBoxStringArray[164];
                            break;
                        case "1":
                            StaticData.Item_UI_Data[7] = "Texture/B6_NewButton/Skill/AttackTypeIcon_1";
                            StaticData.Item_UI_Data[8] = StaticData.MessageBoxStringArray[166];
                            break;
                        case "2":
                            StaticData.Item_UI_Data[7] = "Texture/B6_NewButton/Skill/AttackTypeIcon_2";
                            StaticData.Item_UI_Data[8] = StaticData.MessageBoxStringArray[167];
                            break;
                        case "3":
                            StaticData.Item_UI_Data[7] = "Texture/B6_NewButton/Skill/AttackTypeIcon_3";
                            StaticData.Item_UI_Data[8] = StaticData.MessageBoxStringArray[168];
                            break;
                        case "4":
                            StaticData.Item_UI_Data[7] = "Texture/B6_NewButton/Skill/AttackTypeIcon_4";
                            StaticData.Item_UI_Data[8] = StaticData.MessageBoxStringArray[169];
                            break;
                        case "5":
                            StaticData.Item_UI_Data[7] = "Texture/B6_NewButton/Skill/AttackTypeIcon_5";
                            StaticData.Item_UI_Data[8] = StaticData.MessageBoxStringArray[170];
                            break;
                    }
                    StaticData.Item_UI_Data[9] = StaticData.MessageBoxStringArray[438];
                    StaticData.Item_UI_Data[10] = "All";
                    StaticData.Item_UI_Data[11] = StaticData.MessageBoxStringArray[439];
                    StaticData.Item_UI_Data[12] = "Item";
                    break;
                case "WeaponData":
                    GameManager.Skill_Item_Select = null;
                    break;
                case "ArmorData":
                default:
                    GameManager.Skill_Item_Select = null;
                    break;
            }

            StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
        }
        else
        {
            print("inven false");
            Inventory_UI.Inven_Click_List_Num = -1;
            Item_View.View_Item_Type = null;
            Item_View.View_Item_Num = null;
            Item_View.View_Item_Build_Up = null;
            if (Inventory_UI.Now_Detail_View_Source == "Inventory")
            {
                Inventory_UI.Now_Detail_View_Source = null;
                Item_View.CloseButton();
            }

            // With DragItem at -1, the "Inven" case of ItemDrop refuses drops until the next
            // ItemDragStart sets it again.
            InventoryDataSheet.DragItem = -1;
        }
        // A negative selection hides the cursor at (-1, -1); otherwise the cursor moves to this
        // slot.
        if (Inventory_UI.Inven_Click_List_Num < 0)
            Inventory_UI.Inven_Cursor("Inventory", -1, -1);
        else
            Inventory_UI.Inven_Cursor("Inventory", this.transform.position.x, this.transform.position.y);
    }
}

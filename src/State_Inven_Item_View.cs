/*
 * Draws one equipment slot for the hero currently chosen in State_Inventory, and starts click and
 * drag actions from that slot. Start takes the slot number from the GameObject name, and that
 * number picks one column of the hero's row in GameManager.StageHeroArray: 0→24, 1→25, 2→26, 3→27,
 * 4→28. Each cell holds an item number and a build-up value joined by '_', and a negative item
 * number marks an empty slot. Update redraws the icons from that cell every frame.
 * Item_Button_Click and Equip_Drag_Begin read the same cell and pass its values to Item_View,
 * Inventory_UI and Inventory_View through their static fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class State_Inven_Item_View : MonoBehaviour
{   //다른 아이템들과 겹쳐서 사용됨, if문을 사용해 사용되는 아이템을 나누어 줘야한다.
    /// <summary>
    /// Icon of the equipped item; it is hidden by setting its alpha to 0, not by disabling the
    /// Image.
    /// </summary>
    public Image                     Item_Image;
    /// <summary>
    /// Grade badge; its sprite name ends with the item's grade column from the data sheet (column
    /// 12 for weapons, 10 for armor).
    /// </summary>
    public Image                     Item_Level;
    /// <summary>
    /// Build-up marker; its sprite is reloaded every frame and each slot only changes its alpha.
    /// </summary>
    public Image                     Item_Build_Up;
    /// <summary>
    /// Highlight overlay, enabled only while this slot is the item picked in Build_Up_Slot.
    /// </summary>
    public Image                     Item_Bing;
    /// <summary>
    /// Two-handed marker, switched only in the weapon slots 0 and 1 from WeaponData column 6.
    /// </summary>
    public Image                     DoubleHand;
    /// <summary>
    /// Slot key taken from the object name, e.g. "Dummy_Slot_3" becomes "3"; every switch in this
    /// class branches on it.
    /// </summary>
    private string                   Inven_Name;
    /// <summary>
    /// Results of splitting the hero's equipment cells on '_': index 0 is the item number and index
    /// 1 is the build-up value; all five are refreshed every Update.
    /// </summary>
    private string[]                 Accessory_Dummy;
    private string[]                 Weapon0_Dummy;
    private string[]                 Weapon1_Dummy;
    private string[]                 Headgear_Dummy;
    private string[]                 Armor_Dummy;
    private string[]                 Enemy_Equip_Dummy;
    /// <summary>
    /// Data sheet name, item number and build-up value handed to Item_View; reset to null at the
    /// start of each Equip_Play_Button call.
    /// </summary>
    private string                   Equip_Type;
    private string                   Equip_Num;
    private string                   Equip_Build_Up;
    private int                      Equip_Slot_Num;
    private string[]                 Equip_Dummy;
    private int                      EW_i;

    private int                      Change_Item_Weight;
    private bool                     Equip_Change_Ok;
    private string[]                 Change_WeaponType_Dummy;
    private string[]                 ToInventoryItem;
    private string                   ToInventoryItemType;


    public virtual void Start () {
        Inven_Name      = this.name;
        // Both prefixes are removed, so names with or without them give the same key; a key other
        // than "0" to "4" matches no case, so Update draws nothing for this object.
        Inven_Name      = Inven_Name.Replace("Dummy_", string.Empty);
        Inven_Name      = Inven_Name.Replace("Slot_", string.Empty);
    }

    /// <summary>
    /// Runs every frame, so the slot follows hero switches and equipment changes without any
    /// refresh call. The hero row is
    /// StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num] parsed as an int, and all
    /// five cells are split even though one slot reads at most two of them.
    /// </summary>
    public virtual void Update () {
        Accessory_Dummy        = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 28].Split(new char[]{'_'});
        Weapon0_Dummy          = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 24].Split(new char[]{'_'});
        Weapon1_Dummy          = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 25].Split(new char[]{'_'});
        Headgear_Dummy         = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 26].Split(new char[]{'_'});
        Armor_Dummy            = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 27].Split(new char[]{'_'});
        // Loaded for every slot each frame; whether it shows is decided by its alpha in the
        // switch.
        Item_Build_Up.sprite   =  Resources.Load("Texture/B5_State_Inventory/Item_Level_BuildUp", typeof(Sprite)) as Sprite; // 빌드업

        // Armor slots (2, 3, 4) read ArmorData with the grade in column 10; weapon slots (0, 1)
        // read WeaponData with the grade in column 12; both use column 0 for the icon name.
        switch (Inven_Name) {
            case "4" :
                // An item number below 0 marks an empty slot: "-1_null" hides all three images,
                // while "12_null" shows item 12's grade and icon and keeps the build-up marker
                // hidden.
                if (Accessory_Dummy[0] != null && int.Parse(Accessory_Dummy[0]) >= 0) {
                    Item_Level.color       = new Color(1, 1, 1, 1);
                    Item_Image.color       = new Color(1, 1, 1, 1);

                    Item_Level.sprite      = Resources.Load("Texture/B5_State_Inventory/Item_Level_"+InventoryDataSheet.ArmorData[int.Parse(Accessory_Dummy[0]), 10], typeof(Sprite)) as Sprite; // 아이템 등급 자리
                    Item_Image.sprite      = Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_"+InventoryDataSheet.ArmorData[int.Parse(Accessory_Dummy[0]), 0], typeof(Sprite)) as Sprite; // 해당 아이템 이미지 자리

                    // The string "null" in the second part means no build-up, and any other value
                    // shows the marker; this part is read only for a non-negative item number.
                    if (Accessory_Dummy[1] != "null") {
                        Item_Build_Up.color           = new Color(1, 1, 1, 1); // 빌드업 아이콘 자리
                    } else {
                        Item_Build_Up.color           = new Color(1, 1, 1, 0);
                    }  
                } else {
                    Item_Level.color             = new Color(1, 1, 1, 0);
                    Item_Image.color             = new Color(1, 1, 1, 0);
                    Item_Build_Up.color          = new Color(1, 1, 1, 0);
                }

                // Highlight rule: Build_Up_Slot's inventory slot number must equal this hero's row
                // index, the build-up target must be "State_Inven", and its first slot must name
                // this slot's column, here "28".
                if (Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num == int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]) && 
                            Build_Up_Slot.BuildUp_Target == "State_Inven" && Build_Up_Slot.BuildUp_Item_Slot[0] == "28") {
                    Item_Bing.enabled   = true;
                    Item_Bing.color     = new Color(1, 0.8f, 0, 0.6f);
                } else {
                    Item_Bing.enabled   = false;
                }
                break;

            case "0" :
                if (Weapon0_Dummy[0] != null && int.Parse(Weapon0_Dummy[0]) >= 0) {
                    Item_Level.color       = new Color(1, 1, 1, 1);
                    Item_Image.color       = new Color(1, 1, 1, 1);

                    Item_Level.sprite      = Resources.Load("Texture/B5_State_Inventory/Item_Level_"+InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 12], typeof(Sprite)) as Sprite; // 아이템 등급 자리
                    Item_Image.sprite      = Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_"+InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 0], typeof(Sprite)) as Sprite; // 해당 아이템 이미지 자리

                    if (Weapon0_Dummy[1] != "null") {
                        Item_Build_Up.color           = new Color(1, 1, 1, 1); // 빌드업 아이콘 자리
                    } else {
                        Item_Build_Up.color           = new Color(1, 1, 1, 0);
                    }    

                    if (InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 6] == "true") { // 양손 표시 유무
                        DoubleHand.enabled           = true;
                    } else {
                        DoubleHand.enabled          = false;
                    }                                                       
                } else {
                    // An empty slot 0 can still show the other hand's weapon at half alpha if two
                    // conditions hold: the hero's column 79 is "false", and slot 1 holds an item
                    // whose WeaponData column 6 is "true". For example, slot 1 = "7_null" with
                    // WeaponData[7, 6] = "true" draws weapon 7's icon faintly here. DoubleHand
                    // keeps its last state on this path.
                    if (GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 79] == "false" && Weapon1_Dummy[0] != null  
                                && int.Parse(Weapon1_Dummy[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 6] == "true") {
                        Item_Image.color           = new Color(1, 1, 1, 0.5f);
                        Item_Image.sprite          = Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_"+InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 0], typeof(Sprite)) as Sprite;
                    } else {
                        Item_Image.color           = new Color(1, 1, 1, 0);
                    }

                    // The grade and build-up markers stay hidden for an empty slot, even when the
                    // other hand's icon is shown.
                    Item_Level.color               = new Color(1, 1, 1, 0);
                    Item_Build_Up.color            = new Color(1, 1, 1, 0);
                }

                // Same highlight rule as the accessory slot, matched against column "24".
                if (Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num == int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]) && 
                            Build_Up_Slot.BuildUp_Target == "State_Inven" && Build_Up_Slot.BuildUp_Item_Slot[0] == "24") {
                    Item_Bing.enabled   = true;
                    Item_Bing.color     = new Color(1, 0.8f, 0, 0.6f);
                } else {
                    Item_Bing.enabled   = false;
                }
                break;

            case "1" :
                if (Weapon1_Dummy[0] != null && int.Parse(Weapon1_Dummy[0]) >= 0) {
                    Item_Level.color       = new Color(1, 1, 1, 1);
                    Item_Image.color       = new Color(1, 1, 1, 1);

                    Item_Level.sprite      = Resources.Load("Texture/B5_State_Inventory/Item_Level_"+InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 12], typeof(Sprite)) as Sprite; // 아이템 등급 자리
                    Item_Image.sprite      = Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_"+InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 0], typeof(Sprite)) as Sprite; // 해당 아이템 이미지 자리

                    if (Weapon1_Dummy[1] != "null") {
                        Item_Build_Up.color           = new Color(1, 1, 1, 1); // 빌드업 아이콘 자리
                    } else {
                        Item_Build_Up.color           = new Color(1, 1, 1, 0);
                    }   

                    if (InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 6] == "true") { // 양손 표시 유무
                        DoubleHand.enabled           = true;
                    } else {
                        DoubleHand.enabled          = false;
                    }                                                        
                } else {
                    // Mirror of slot 0 with the two weapon cells swapped: an empty slot 1 shows
                    // slot 0's two-handed weapon at half alpha.
                    if (GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 79] == "false" && Weapon0_Dummy[0] != null  
                                && int.Parse(Weapon0_Dummy[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 6] == "true") {
                        Item_Image.color           = new Color(1, 1, 1, 0.5f);
                        Item_Image.sprite          = Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_"+InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 0], typeof(Sprite)) as Sprite;
                    } else {
                        Item_Image.color           = new Color(1, 1, 1, 0);
                    }

                    Item_Level.color               = new Color(1, 1, 1, 0);
                    Item_Build_Up.color            = new Color(1, 1, 1, 0);
                }

                // Highlight matched against column "25".
                if (Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num == int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]) && 
                            Build_Up_Slot.BuildUp_Target == "State_Inven" && Build_Up_Slot.BuildUp_Item_Slot[0] == "25") {
                    Item_Bing.enabled   = true;
                    Item_Bing.color     = new Color(1, 0.8f, 0, 0.6f);
                } else {
                    Item_Bing.enabled   = false;
                }
                break;

            case "2" :
                // Headgear uses ArmorData in the same way as the accessory and armor slots.
                if (Headgear_Dummy[0] != null && int.Parse(Headgear_Dummy[0]) >= 0) {
                    Item_Level.color       = new Color(1, 1, 1, 1);
                    Item_Image.color       = new Color(1, 1, 1, 1);

                    Item_Level.sprite      = Resources.Load("Texture/B5_State_Inventory/Item_Level_"+InventoryDataSheet.ArmorData[int.Parse(Headgear_Dummy[0]), 10], typeof(Sprite)) as Sprite; // 아이템 등급 자리
                    Item_Image.sprite      = Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_"+InventoryDataSheet.ArmorData[int.Parse(Headgear_Dummy[0]), 0], typeof(Sprite)) as Sprite; // 해당 아이템 이미지 자리

                    if (Headgear_Dummy[1] != "null") {
                        Item_Build_Up.color           = new Color(1, 1, 1, 1); // 빌드업 아이콘 자리
                    } else {
                        Item_Build_Up.color           = new Color(1, 1, 1, 0);
                    }  
                } else {
                    Item_Level.color             = new Color(1, 1, 1, 0);
                    Item_Image.color             = new Color(1, 1, 1, 0);
                    Item_Build_Up.color          = new Color(1, 1, 1, 0);
                }

                // Highlight matched against column "26".
                if (Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num == int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]) && 
                            Build_Up_Slot.BuildUp_Target == "State_Inven" && Build_Up_Slot.BuildUp_Item_Slot[0] == "26") {
                    Item_Bing.enabled   = true;
                    Item_Bing.color     = new Color(1, 0.8f, 0, 0.6f);
                } else {
                    Item_Bing.enabled   = false;
                }
                break;

            case "3" :
                if (Armor_Dummy[0] != null && int.Parse(Armor_Dummy[0]) >= 0) {
                    Item_Level.color      = new Color(1, 1, 1, 1);
                    Item_Image.color      = new Color(1, 1, 1, 1);

                    Item_Level.sprite     = Resources.Load("Texture/B5_State_Inventory/Item_Level_"+InventoryDataSheet.ArmorData[int.Parse(Armor_Dummy[0]), 10], typeof(Sprite)) as Sprite; // 아이템 등급 자리
                    Item_Image.sprite     = Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_"+InventoryDataSheet.ArmorData[int.Parse(Armor_Dummy[0]), 0], typeof(Sprite)) as Sprite; // 해당 아이템 이미지 자리

                    if (Armor_Dummy[1] != "null") {
                        Item_Build_Up.color           = new Color(1, 1, 1, 1); // 빌드업 아이콘 자리
                    } else {
                        Item_Build_Up.color           = new Color(1, 1, 1, 0);
                    }  
                } else {
                    Item_Level.color          = new Color(1, 1, 1, 0);
                    Item_Image.color          = new Color(1, 1, 1, 0);
                    Item_Build_Up.color       = new Color(1, 1, 1, 0);
                }

                // Highlight matched against column "27".
                if (Build_Up_Slot.BuildUp_Item_Inventory_Slot_Num == int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]) && 
                            Build_Up_Slot.BuildUp_Target == "State_Inven" && Build_Up_Slot.BuildUp_Item_Slot[0] == "27") {
                    Item_Bing.enabled   = true;
                    Item_Bing.color     = new Color(1, 0.8f, 0, 0.6f);
                } else {
                    Item_Bing.enabled   = false;
                }
                break;
        }
    }

    /// <summary>
    /// Passes the only Button_Type value that Equip_Play_Button acts on.
    /// </summary>
    public virtual void Item_Button_Click() {
        Equip_Play_Button("Item_Button_Click");
    }

    /// <summary>
    /// Re-reads the cell for this slot instead of using the arrays filled by Update, so the values
    /// match the stored data at the time of the click. Index 1 is read whether or not the slot is
    /// empty, so the cell must contain a '_'. Any Button_Type other than "Item_Button_Click" only
    /// fills the Equip_ fields.
    /// </summary>
    public virtual void Equip_Play_Button(string Button_Type) {
        // Cleared first, so a slot key that matches no case leaves Equip_Num null, and
        // int.Parse(null) then throws ArgumentNullException on a click.
        Equip_Type         = null;
        Equip_Num          = null;
        Equip_Build_Up     = null;

        switch (Inven_Name) {
            case "0" :
                Equip_Dummy        = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 24].Split(new char[]{'_'});
                Equip_Num          = Equip_Dummy[0];
                Equip_Build_Up     = Equip_Dummy[1];         
                Equip_Type         = "WeaponData";
                break;
            case "1" :
                Equip_Dummy        = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 25].Split(new char[]{'_'});
                Equip_Num          = Equip_Dummy[0];
                Equip_Build_Up     = Equip_Dummy[1];         
                Equip_Type         = "WeaponData";
                break;
            case "2" :
                Equip_Dummy        = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 26].Split(new char[]{'_'});
                Equip_Num          = Equip_Dummy[0];
                Equip_Build_Up     = Equip_Dummy[1];                        
                Equip_Type         = "ArmorData";
                break;
            case "3" :
                Equip_Dummy        = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 27].Split(new char[]{'_'});
                Equip_Num          = Equip_Dummy[0];
                Equip_Build_Up     = Equip_Dummy[1];                       
                Equip_Type         = "ArmorData";
                break;
            case "4" :
                Equip_Dummy        = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 28].Split(new char[]{'_'});
                Equip_Num          = Equip_Dummy[0];
                Equip_Build_Up     = Equip_Dummy[1];
                Equip_Type         = "ArmorData";
                break;
        }

        if (Button_Type == "Item_Button_Click") {
            // Filled slot: Item_View.CloseButton runs before Inventory_UI.Item_View_On, and
            // Cal_Start is set only after the view's type, number and build-up fields are
            // assigned.
            if (int.Parse(Equip_Num) >= 0) {
                StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);               
                // Records that the detail view came from this panel; the empty-slot branch checks
                // this value before it closes the view.
                Inventory_UI.Now_Detail_View_Source        = "State_Inven";
                Item_View.CloseButton();
                Inventory_UI.Item_View_On();

                Item_View.View_Item_Type                   = Equip_Type;
                Item_View.View_Item_Num                    = Equip_Num;
                Item_View.View_Item_Build_Up               = Equip_Build_Up;
                // Places the State_Inven cursor at this slot's world position.
                Inventory_UI.Inven_Cursor("State_Inven", transform.position.x, transform.position.y);
                Item_View.Cal_Start                        = true;
            } else {
                // Empty slot: the detail view is closed only when this panel opened it, so a view
                // opened from another source stays open.
                if (Inventory_UI.Now_Detail_View_Source == "State_Inven") {
                    Inventory_UI.Now_Detail_View_Source = null;
                    Item_View.CloseButton();  
                }

                // (-1, -1) is the position passed for the State_Inven cursor when no slot is
                // chosen; InvenPageEndDrag passes the same values.
                Inventory_UI.Inven_Cursor("State_Inven", -1, -1);
            }
        }
    }

    /// <summary>
    /// Fills the shared Inventory_UI.Drag_Equip array with this slot's item for a drag: [0] hero
    /// column, [1] data sheet name, [2] item number, [3] build-up value, [4] equipment category,
    /// [5] slot key. Index 5 is written before the switch, so it is set even when the key matches
    /// no case.
    /// </summary>
    public virtual void Equip_Drag_Begin() {
        Inventory_UI.Drag_Equip[5]     = Inven_Name;

        switch (Inven_Name) {
            case "4" :
                Inventory_UI.Drag_Equip[0]     = "28"; // 슬롯 넘버
                Inventory_UI.Drag_Equip[1]     = "ArmorData"; // 타입 이름
                // The split cell is also kept in Inventory_UI.Drag_Equip_Dummy, which decides
                // below whether the drag starts.
                Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 28].Split(new char[]{'_'});
                Inventory_UI.Drag_Equip[2]     = Inventory_UI.Drag_Equip_Dummy[0]; // 아이템 번호 셋팅
                Inventory_UI.Drag_Equip[3]     = Inventory_UI.Drag_Equip_Dummy[1]; // 빌드업 번호 셋팅
                Inventory_UI.Drag_Equip[4]     = "Accessory";
                break;
            case "0" :
                Inventory_UI.Drag_Equip[0]     = "24";
                Inventory_UI.Drag_Equip[1]     = "WeaponData";
                Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 24].Split(new char[]{'_'});
                Inventory_UI.Drag_Equip[2]     = Inventory_UI.Drag_Equip_Dummy[0];
                Inventory_UI.Drag_Equip[3]     = Inventory_UI.Drag_Equip_Dummy[1];
                Inventory_UI.Drag_Equip[4]     = "Weapon";
                break;
            case "1" :
                Inventory_UI.Drag_Equip[0]     = "25";
                Inventory_UI.Drag_Equip[1]     = "WeaponData";
                Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 25].Split(new char[]{'_'});
                Inventory_UI.Drag_Equip[2]     = Inventory_UI.Drag_Equip_Dummy[0];
                Inventory_UI.Drag_Equip[3]     = Inventory_UI.Drag_Equip_Dummy[1];
                Inventory_UI.Drag_Equip[4]     = "Weapon";
                break;
            case "2" :
                Inventory_UI.Drag_Equip[0]     = "26";
                Inventory_UI.Drag_Equip[1]     = "ArmorData";
                Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 26].Split(new char[]{'_'});
                Inventory_UI.Drag_Equip[2]     = Inventory_UI.Drag_Equip_Dummy[0];
                Inventory_UI.Drag_Equip[3]     = Inventory_UI.Drag_Equip_Dummy[1];
                Inventory_UI.Drag_Equip[4]     = "Headgear";
                break;
            case "3" :
                Inventory_UI.Drag_Equip[0]     = "27";
                Inventory_UI.Drag_Equip[1]     = "ArmorData";
                Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]), 27].Split(new char[]{'_'});
                Inventory_UI.Drag_Equip[2]     = Inventory_UI.Drag_Equip_Dummy[0];
                Inventory_UI.Drag_Equip[3]     = Inventory_UI.Drag_Equip_Dummy[1];
                Inventory_UI.Drag_Equip[4]     = "Armor";
                break;
        }

        // A drag starts only for a non-negative item number; an empty slot clears Drag_Type and
        // Drag_On. If no case matched, this tests whatever Drag_Equip_Dummy held from an earlier
        // drag.
        if (int.Parse(Inventory_UI.Drag_Equip_Dummy[0]) >= 0) {
            Inventory_View.Drag_Type       = "State_Inven";
            Inventory_View.Drag_On         = true;
            Inventory_UI.Inven_Cursor("State_Inven", transform.position.x, transform.position.y);
        } else {
            Inventory_View.Drag_Type       = null;
            Inventory_View.Drag_On         = false;
        }
    }

    public virtual void Main () {

    }
}

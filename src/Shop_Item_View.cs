/*
 * A shop slot widget. Each frame it shows the listing at its page-adjusted index in
 * Shop_UI_Script.BuyShopArray: the icon, the two-hand marker, the level badge, and the price with
 * the listing's markup added, coloured gold or red against StaticData.HeroGold. On click,
 * BuyShopButton resolves the same index and writes shared static state on Item_View, Inventory_UI
 * and Shop_UI_Script so the detail view opens on that listing. It also builds
 * Shop_UI_Script.EquipUseCharacter, the heroes that could equip the item, each with a slot code.
 * Start must run before Update or the click, because it derives the slot number from the
 * GameObject name.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Shop_Item_View : MonoBehaviour {
	
	//Items
    string Slot_Name;
    int Slot_Num;
	
	//Sell Items
    public Text Item_Cost;
    public Image Item_Icon;
    public Image Item_DoublHandIcon;
    public Image Item_Level;
	
	//Sell_Equip_Items
	float CostCalDummy;
	/// <summary>
	/// Row index into the data sheet named by listing column 1. It is -1 until the first valid
	/// listing has been displayed.
	/// </summary>
	int Item_OrgNum;
	int Shop_SlotOrgNum;
	int Sell_Item_OrgNum;
	int IC_i;
	int Equip_Weight;
	/// <summary>
	/// Built from hero columns 24 and 25 joined by '_' and split again. Elements 0 and 2 are read
	/// as weapon row numbers, and "-1" skips the lookup.
	/// </summary>
	string[] HeroWeapon;
	int HeroWeapon_R_Attack;
	int HeroWeapon_L_Attack;
	string HeroWeapon_R_EquipT;
	string HeroWeapon_L_EquipT;
	int IC_x;
	/// <summary>
	/// Underscore-split flags from hero column 29. Headgear reads index 0, Armor reads 1, weapons
	/// read 2 or 3, and Accessory reads 4. A "0" at the read index lets the hero be listed.
	/// </summary>
	string[] Character_Equip_Change_OnOff;
	/// <summary>
	/// Weapon type names from hero columns 19 and 20. Any one of them must equal the sold weapon's
	/// column 4.
	/// </summary>
	string[] Character_Equip_Change_Type;
	bool Character_Equip_Change_On;
	string Item_Isert_Slot_Type;
	int UseCharacterCount;
	HeroButtonScript Hero_Button_Script;
	/// <summary>
	/// RGB components set by ChageTextColor and applied to Item_Cost with alpha 1 at the end of
	/// Update.
	/// </summary>
	float TextColor_0;
	float TextColor_1;
	float TextColor_2;
		
	public virtual void Awake()
	{
		
	}
	
    // Use this for initialization
    public virtual void Start() {
        // A name such as "Slot_3" gives 3. Int32.Parse throws if the remainder is not an integer.
        Slot_Name = name.Replace("Slot_", "");
        Slot_Num = System.Int32.Parse(Slot_Name);
		Item_OrgNum = -1;
    }

    // Update is called once per frame
    public virtual void Update() {		
		// Scales the base size of 32 by the screen ratio. For example, a ratio of 1.5 gives a
		// maximum of 48.
		Item_Cost.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H/StaticData.Text_Size_Scrren));
		
		// Global listing index: slot plus full pages skipped. With Shop_PageMax 8, Shop_PageNum 2
		// and Slot_Num 3, it is 3 + 16 = 19.
		Shop_SlotOrgNum = Slot_Num + (Shop_UI_Script.Shop_PageMax)*Shop_UI_Script.Shop_PageNum;
		
		// Listing columns: 0 marks a filled entry, 1 names the sheet, 2 is the row number and 3 is
		// the markup percent. If the index is out of range or empty, nothing is reset, so the slot
		// keeps its last display.
		if(Shop_SlotOrgNum < Shop_UI_Script.BuyShopArrayMax && Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 0] != null)
		{
			Item_OrgNum = System.Int32.Parse(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 2]);
			if(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 1] == "ItemData")
			{
				Item_DoublHandIcon.enabled = false;
                Item_Icon.sprite = Resources.Load("Texture/B4_UI_Ico/Icon_" + InventoryDataSheet.ItemData[Item_OrgNum, 0], typeof(Sprite)) as Sprite;
                Item_Level.enabled = false;
				// Price = round(sheet column 2 × (1 + markup/100)). For example, base 200 with
				// markup 15 gives 230.
				CostCalDummy = Mathf.Round(float.Parse(InventoryDataSheet.ItemData[Item_OrgNum, 2])*(1+(0.01f*float.Parse(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 3]))));
				Item_Cost.text = CostCalDummy.ToString();
				// Child 5 of this slot is an Image shown while the listing's markup is below
				// BuyShop_Commission. This relies on the prefab's child order.
				if(float.Parse(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 3]) < Shop_UI_Script.BuyShop_Commission)
					transform.GetChild(5).GetComponent<Image>().enabled = true;
				else
					transform.GetChild(5).GetComponent<Image>().enabled = false;
			}
			else if(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 1] == "WeaponData")
			{
				// Weapon column 6 equal to "true" shows the two-hand icon. Column 12 picks the
				// level badge sprite.
				if(InventoryDataSheet.WeaponData[Item_OrgNum, 6] == "true")
					Item_DoublHandIcon.enabled = true;
				else
					Item_DoublHandIcon.enabled = false;
                Item_Icon.sprite = Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[Item_OrgNum, 0], typeof(Sprite)) as Sprite;
                Item_Level.enabled = true;
                Item_Level.sprite = Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[Item_OrgNum, 12], typeof(Sprite)) as Sprite;
				CostCalDummy = Mathf.Round(float.Parse(InventoryDataSheet.WeaponData[Item_OrgNum, 2])*(1+(0.01f*float.Parse(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 3]))));
				Item_Cost.text = CostCalDummy.ToString();
				if(float.Parse(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 3]) < Shop_UI_Script.BuyShop_Commission)
					transform.GetChild(5).GetComponent<Image>().enabled = true;
				else
					transform.GetChild(5).GetComponent<Image>().enabled = false;
			}
			else if(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 1] == "ArmorData")
			{
				Item_DoublHandIcon.enabled = false;
                // Armor never shows the two-hand icon. Its level badge comes from column 10 rather
                // than the weapon sheet's column 12.
                Item_Icon.sprite = Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[Item_OrgNum, 0], typeof(Sprite)) as Sprite;
                Item_Level.enabled = true;
                Item_Level.sprite = Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[Item_OrgNum, 10], typeof(Sprite)) as Sprite;
				CostCalDummy = Mathf.Round(float.Parse(InventoryDataSheet.ArmorData[Item_OrgNum, 2])*(1+(0.01f*float.Parse(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 3]))));
				Item_Cost.text = CostCalDummy.ToString();
				if(float.Parse(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 3]) < Shop_UI_Script.BuyShop_Commission)
					transform.GetChild(5).GetComponent<Image>().enabled = true;
				else
					transform.GetChild(5).GetComponent<Image>().enabled = false;	
			}
			
			// Parses the price text just written. If column 1 matched none of the three sheets,
			// the text is whatever it already held.
			if(StaticData.HeroGold >= System.Int32.Parse(Item_Cost.text))
				ChageTextColor ("Gold");
			else
				ChageTextColor("Red");
			
			Item_Cost.color = new Color (TextColor_0, TextColor_1, TextColor_2, 1);
		}
    }

    //////////////////// Button /////////////////////////
    public virtual void BuyShopButton() {
        // Plays the click sound before any validation. The valid branch plays the same sound again
        // at its end.
        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		
		
		// Recomputes the same index as Update, so the current page number applies even if it
		// changed since the last frame.
		Shop_SlotOrgNum = Slot_Num + (Shop_UI_Script.Shop_PageMax)*Shop_UI_Script.Shop_PageNum;
		if(Shop_SlotOrgNum < Shop_UI_Script.BuyShopArrayMax && Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 0] != null)
			Sell_Item_OrgNum = System.Int32.Parse(Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum, 2]);
		else
			Sell_Item_OrgNum = -1;
			
		// Cleared on every click, before knowing whether the slot holds a listing.
		Item_View.Shop_HeroButton_Num = -1;
		
		if(Sell_Item_OrgNum >= 0)
		{
			// The cursor is set and both item views are closed before Item_View_On, and the
			// View_Item_* fields are filled after it.
			Inventory_UI.Inven_Cursor("Shop" , -1, -1);
	    	Shop_UI_Script.Select_Slot_Num = Slot_Num;
        	Item_View.CloseButton();
            Item_View_2.CloseButton();
	    	Inventory_UI.Item_View_On();
			Item_View.View_Item_Type = Shop_UI_Script.BuyShopArray[Shop_SlotOrgNum,1];
			Item_View.View_Item_Num = Sell_Item_OrgNum.ToString();
			// The string "null" is stored here, not a null reference.
			Item_View.View_Item_Build_Up = "null";
			// The price is passed as the displayed text, so it is the value Update computed from
			// the current markup.
			Shop_UI_Script.Item_Cost = Item_Cost.text;
			// Affordability sets both the colour name and whether the shared buy button can be
			// pressed. Equal gold counts as affordable.
			if(StaticData.HeroGold >= System.Int32.Parse(Shop_UI_Script.Item_Cost))
			{
				Shop_UI_Script.Item_Cost_Color = "Gold";
				Shop_UI_Script.Static_BuyButton.interactable = true;
			}
			else
			{
				Shop_UI_Script.Item_Cost_Color = "Red";
				Shop_UI_Script.Static_BuyButton.interactable = false;
			}
			
        	Inventory_UI.Now_Detail_View_Source = "Shop";
        	// Set only after every View_Item_* field and the cost have been filled in.
        	Item_View.Cal_Start = true;
        	Shop_UI_Script.Data_Start = true;
	    	StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
			
	    	// Plain items hide the hero group entirely, and their switch case below adds no rows.
	    	if(Item_View.View_Item_Type == "ItemData")
	   		    Inventory_UI.Static_UseCharacterGroup.SetActive(false);
	    	else
	   		    Inventory_UI.Static_UseCharacterGroup.SetActive(true);
	    	
	    	// Every hero button is hidden first, so buttons shown for a previous listing do not
	    	// linger.
	    	for(IC_i=0; IC_i < Inventory_UI.Static_UseCharacter_Button.Length; IC_i++)
	    	    Inventory_UI.Static_UseCharacter_Button[IC_i].SetActive(false);
			
			UseCharacterCount = 0;
			// A fresh table with one row per village hero. Column 0 is the hero id, column 1 a
			// slot code string, and column 2 the sheet name. Rows past UseCharacterCount stay
			// null.
			Shop_UI_Script.EquipUseCharacter = new string[StaticData.VillageHeroArray.Length, 3];
	    	Inventory_UI.EquipUseCharacter_List = 0;
			
		    switch(Item_View.View_Item_Type)
		    {
		    	case "ItemData":
		    	break;
		    	
		    	case "ArmorData":
		    	// Armor column 4 selects the slot type. A value other than Accessory, Headgear or
		    	// Armor adds no rows and leaves buttons 5 and 6 untouched.
		    	Item_Isert_Slot_Type = InventoryDataSheet.ArmorData[Sell_Item_OrgNum, 4];
		    	switch(Item_Isert_Slot_Type)
		    	{
		    		case "Accessory":
			    	for(IC_i=0; IC_i < StaticData.VillageHeroArray.Length; IC_i++)
			    	{
			    		// In the "Stage" scene, IC_i indexes GameManager.StageHeroArray directly.
			    		// Elsewhere the row is the parsed VillageHeroArray entry. The loop runs
			    		// VillageHeroArray.Length times in both scenes.
			    		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
				    		Character_Equip_Change_OnOff = GameManager.StageHeroArray[IC_i, 29].Split('_');
				    	else
				    	 	Character_Equip_Change_OnOff = GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]), 29].Split('_');
				    	 	
				        // Accessories check only flag index 4, with no weight test, and record
				        // slot code "28".
				        if(Character_Equip_Change_OnOff[4] == "0")
				        {
					   		// Only the first Length-2 buttons are lit here. Further heroes still
					   		// get table rows but no button from this loop.
					   		if(UseCharacterCount < Inventory_UI.Static_UseCharacter_Button.Length-2) 
					       	    Inventory_UI.Static_UseCharacter_Button[UseCharacterCount].SetActive(true);
					        if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
					   	    	Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 0] = IC_i.ToString();
							else
								Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 0] = StaticData.VillageHeroArray[IC_i];
					    		Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "28";
								Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 2] = Item_View.View_Item_Type;
							UseCharacterCount = UseCharacterCount +1;
						}
					}	
					// Button 5 is shown but disabled. Button 6 becomes pressable only when a sixth
					// row, index 5, was filled.
					Inventory_UI.Static_UseCharacter_Button[5].SetActive(true);
					Inventory_UI.Static_UseCharacter_Button[5].GetComponent<Button>().interactable = false;
					Inventory_UI.Static_UseCharacter_Button[6].SetActive(true);
					if(StaticData.VillageHeroArray.Length > 5 && Shop_UI_Script.EquipUseCharacter[5,0] != null)
						Inventory_UI.Static_UseCharacter_Button[6].GetComponent<Button>().interactable = true;
				        else
						Inventory_UI.Static_UseCharacter_Button[6].GetComponent<Button>().interactable = false;	
		    		break;
		    		
					case "Headgear":
			    	for(IC_i=0; IC_i < StaticData.VillageHeroArray.Length; IC_i++)
			    	{
			    		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
				   	   	{
				    		Character_Equip_Change_OnOff = GameManager.StageHeroArray[IC_i, 29].Split('_');
							Equip_Weight = System.Int32.Parse(GameManager.StageHeroArray[IC_i,22]);
				    	}
						else
						{
					    	Character_Equip_Change_OnOff = GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]), 29].Split('_');
							Equip_Weight = System.Int32.Parse(GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]),22]);
						}
				        // Headgear needs flag index 0 at "0" and hero column 22 at least armor
				        // column 5. For example, 30 against 25 lists the hero with code "26".
				        if(Character_Equip_Change_OnOff[0] == "0" && Equip_Weight >= System.Int32.Parse(InventoryDataSheet.ArmorData[Sell_Item_OrgNum, 5]))
				        {
						    if(UseCharacterCount < Inventory_UI.Static_UseCharacter_Button.Length-2) 
						        Inventory_UI.Static_UseCharacter_Button[UseCharacterCount].SetActive(true);
						    if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
						    	Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 0] = IC_i.ToString();
						    else
							Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 0] = StaticData.VillageHeroArray[IC_i];
						    Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "26";
							Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 2] = Item_View.View_Item_Type;
							UseCharacterCount = UseCharacterCount +1;
						}
					}	
					Inventory_UI.Static_UseCharacter_Button[5].SetActive(true);
					Inventory_UI.Static_UseCharacter_Button[5].GetComponent<Button>().interactable = false;
					Inventory_UI.Static_UseCharacter_Button[6].SetActive(true);
					if(StaticData.VillageHeroArray.Length > 5 && Shop_UI_Script.EquipUseCharacter[5,0] != null)
					    Inventory_UI.Static_UseCharacter_Button[6].GetComponent<Button>().interactable = true;
				    else
						Inventory_UI.Static_UseCharacter_Button[6].GetComponent<Button>().interactable = false;	
		    		break;
		    		
		    		case "Armor":
			    	for(IC_i=0; IC_i < StaticData.VillageHeroArray.Length; IC_i++)
			    	{
				    	if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
				   	  	{
				    	    Character_Equip_Change_OnOff = GameManager.StageHeroArray[IC_i, 29].Split('_');
							Equip_Weight = System.Int32.Parse(GameManager.StageHeroArray[IC_i,22]);
				    	}
						else
						{
					    	Character_Equip_Change_OnOff = GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]), 29].Split('_');
							Equip_Weight = System.Int32.Parse(GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]),22]);
						}
				        // Same weight test as Headgear, but it reads flag index 1 and records code
				        // "27".
				        if(Character_Equip_Change_OnOff[1] == "0" && Equip_Weight >= System.Int32.Parse(InventoryDataSheet.ArmorData[Sell_Item_OrgNum, 5]))
				        {
						    if(UseCharacterCount < Inventory_UI.Static_UseCharacter_Button.Length-2) 
						       	Inventory_UI.Static_UseCharacter_Button[UseCharacterCount].SetActive(true);
						    if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
						    	Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 0] = IC_i.ToString();
						    else
							Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 0] = StaticData.VillageHeroArray[IC_i];
						    Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "27";
							Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 2] = Item_View.View_Item_Type;
							UseCharacterCount = UseCharacterCount +1;
						}
					}	
					Inventory_UI.Static_UseCharacter_Button[5].SetActive(true);
					Inventory_UI.Static_UseCharacter_Button[5].GetComponent<Button>().interactable = false;
					Inventory_UI.Static_UseCharacter_Button[6].SetActive(true);
					if(StaticData.VillageHeroArray.Length > 5 && Shop_UI_Script.EquipUseCharacter[5,0] != null)
					    Inventory_UI.Static_UseCharacter_Button[6].GetComponent<Button>().interactable = true;
				    else
						Inventory_UI.Static_UseCharacter_Button[6].GetComponent<Button>().interactable = false;	
		    		break;
		    	}
		    	break;
		    	
		    	case "WeaponData":
			    	for(IC_i=0; IC_i < StaticData.VillageHeroArray.Length; IC_i++)
			    	{
			    		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
			    		{
				    		HeroWeapon = (GameManager.StageHeroArray[IC_i, 24]+"_"+GameManager.StageHeroArray[IC_i, 25]).Split('_');
				    		Character_Equip_Change_OnOff = GameManager.StageHeroArray[IC_i, 29].Split('_');
				    		Character_Equip_Change_Type = (GameManager.StageHeroArray[IC_i, 19]+"_"+GameManager.StageHeroArray[IC_i, 20]).Split('_');
				    		Equip_Weight = System.Int32.Parse(GameManager.StageHeroArray[IC_i,22]);
				    	}
						else
						{
					    	HeroWeapon = (GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]), 24]+"_"+GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]), 25]).Split('_');
					    	Character_Equip_Change_OnOff = GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]), 29].Split('_');
					    	Character_Equip_Change_Type = (GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]), 19]+"_"+GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]), 20]).Split('_');
							Equip_Weight = System.Int32.Parse(GameManager.StageHeroArray[System.Int32.Parse(StaticData.VillageHeroArray[IC_i]),22]);
						}
						// Becomes true when any of the hero's type names equals weapon column 4
						// and hero column 22 reaches weapon column 5.
						Character_Equip_Change_On = false;
						for(IC_x=0; IC_x < Character_Equip_Change_Type.Length; IC_x++)
							if(Character_Equip_Change_Type[IC_x] == InventoryDataSheet.WeaponData[Sell_Item_OrgNum , 4] && Equip_Weight >= System.Int32.Parse(InventoryDataSheet.WeaponData[Sell_Item_OrgNum,5]))
								Character_Equip_Change_On = true;
							
				        // Either of flags 2 or 3 being "0" is enough, but the type-and-weight
				        // match is still required.
				        if(Character_Equip_Change_OnOff[2] == "0" || Character_Equip_Change_OnOff[3] == "0")
				        {
				        	if(Character_Equip_Change_On == true)
					        {
						   		if(UseCharacterCount < Inventory_UI.Static_UseCharacter_Button.Length-2) 
						       	    Inventory_UI.Static_UseCharacter_Button[UseCharacterCount].SetActive(true);
						       	if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Stage")
					   	        	Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 0] = IC_i.ToString();
						        else
							        Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 0] = StaticData.VillageHeroArray[IC_i];
						    	Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 2] = Item_View.View_Item_Type;
						    	// A placeholder; the checks below always overwrite it with "24" or
						    	// "25".
						    	Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "0";
						    	HeroWeapon_R_Attack = 0;
						    	HeroWeapon_L_Attack = 0;
						    	HeroWeapon_R_EquipT = null;
						    	HeroWeapon_L_EquipT = null;
							
							    // Current weapons supply attack from column 11 and type from
							    // column 4. An empty side keeps attack 0 and type null.
							    if(HeroWeapon[0] != "-1")
							    {
							    	HeroWeapon_R_Attack = System.Int32.Parse(InventoryDataSheet.WeaponData[System.Int32.Parse(HeroWeapon[0]), 11]);
							    	HeroWeapon_R_EquipT = InventoryDataSheet.WeaponData[System.Int32.Parse(HeroWeapon[0]), 4];
							    }	
							    if(HeroWeapon[2] != "-1")
							    {
							    	HeroWeapon_L_Attack = System.Int32.Parse(InventoryDataSheet.WeaponData[System.Int32.Parse(HeroWeapon[2]), 11]);
							    	HeroWeapon_L_EquipT = InventoryDataSheet.WeaponData[System.Int32.Parse(HeroWeapon[2]), 4];
							    }
						    	
						    	// A shield takes code "24" or "25" for whichever of
						    	// HeroWeapon_R_EquipT or HeroWeapon_L_EquipT already holds a
						    	// shield. When both or neither do, attack decides: L 12 against R
						    	// 8 gives "25", and a tie gives "24".
						    	if(InventoryDataSheet.WeaponData[Sell_Item_OrgNum,4] == "Shield")
						    	{
						    		if(HeroWeapon_R_EquipT == "Shield" && HeroWeapon_L_EquipT == "Shield")
						    		{
						    			if(HeroWeapon_L_Attack > HeroWeapon_R_Attack)
						    			    Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "25";
						    			else
						    				Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "24";
						    		}
						    		else if(HeroWeapon_R_EquipT == "Shield")
						    			Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "24";
						    		else if(HeroWeapon_L_EquipT == "Shield")
						    			Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "25";
						    		else
						    		{
						    			if(HeroWeapon_L_Attack > HeroWeapon_R_Attack)
						    			    Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "25";
						    			else
						    				Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "24";
						    		}
						    	}
						    	else
						    	{
					    			// Non-shields choose "25" only when HeroWeapon_L_Attack is
					    			// strictly higher. Equal attacks, including both 0, give "24".
					    			if(HeroWeapon_L_Attack > HeroWeapon_R_Attack)
					    			    Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "25";
					    			else
					    				Shop_UI_Script.EquipUseCharacter[UseCharacterCount, 1] = "24";
						    	}

						    	
							    UseCharacterCount = UseCharacterCount +1;
						    }
						}
					}
	    	        Inventory_UI.Static_UseCharacter_Button[5].SetActive(true);
					Inventory_UI.Static_UseCharacter_Button[5].GetComponent<Button>().interactable = false;
					Inventory_UI.Static_UseCharacter_Button[6].SetActive(true);
					if(StaticData.VillageHeroArray.Length > 5 && Shop_UI_Script.EquipUseCharacter[5,0] != null)
					    Inventory_UI.Static_UseCharacter_Button[6].GetComponent<Button>().interactable = true;
				    	else
						Inventory_UI.Static_UseCharacter_Button[6].GetComponent<Button>().interactable = false;
		    	break;
		    	
		    }
		    
		}
		else
		{
			// An empty or out-of-range slot closes the detail view only if the shop opened it,
			// then clears the cursor.
			if(Inventory_UI.Now_Detail_View_Source == "Shop")
			{
				Inventory_UI.Now_Detail_View_Source = null;
				Item_View.CloseButton();
			}
			Inventory_UI.Inven_Cursor("null" , -1, -1);
			print("Cursor null"); 
		}

    }
	
	/// <summary>
	/// Sets the three Item_Cost colour components by name. An unrecognised name leaves the previous
	/// components. Before any call they are all 0, which is black. Only "Gold" and "Red" are passed
	/// in this class.
	/// </summary>
	public virtual void ChageTextColor(string ChageColor)
	{
	    switch(ChageColor)
	    {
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
		    	TextColor_1 = 0.50f;
		    	TextColor_2 = 1;
	    	break;
	    	
	    	case "Green":
		    	TextColor_0 = 0.28f;
		    	TextColor_1 = 1;
		    	TextColor_2 = 0.20f;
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
}

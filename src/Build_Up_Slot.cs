/*
 * Shows one build-up slot and loads items dropped onto it, keeping the slot's contents in static
 * arrays that every instance and other scripts share. Update only reads BuildUp_Item_Slot to
 * redraw the icons each frame. BuildUp_Item_Drop writes that array, takes the item out of the
 * inventory or copies it from the hero's equipment, and gives any earlier inventory item back. It
 * then fills BuildUp_Buff and BuildUp_Buff_Random from the build-up table. RandomBuff_Origin_Cal
 * must run after those are filled, because it turns each marker into a table row index in
 * BuildUp_Origin_Data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Build_Up_Slot: MonoBehaviour {

	
	public  Image BuildUp_Item;
	public  Image BuildUp_Item_Level;
	public  Image BuildUp_Item_Mark;
	public  Image BuildUp_BuildUp_Mark;
	public  Image BuildUp_DHW;
	public  GameObject BuildUp_CountDummy;


	public static bool Open_BuidUp_Hide;

	public static int BuildUp_Item_Inventory_Slot_Num;

	bool BuildUp_Plus_Action;
	int Drop_i;

	string EquipType_Now;
	string EquipNum_Now;
	string BuildUp_Now;


	public static string BuildUp_Target;
	/// <summary>
	/// The code reads the slot by index: 0 tells whether it is full (the string "null" means
	/// empty), 1 names the table ("WeaponData" or "ArmorData"), 2 is the row in that table, 3 is
	/// the count, and 4 is the build-up value ("null" when there is none).
	/// </summary>
	public static string[] BuildUp_Item_Slot = new string[InventoryDataSheet.AllInventoryCountMax];
	/// <summary>
	/// Each of the four entries is the BuildUpData row index chosen for the matching BuildUp_Buff
	/// entry, set directly for fixed buffs and by RandomBuff_Origin_Cal for marker entries.
	/// </summary>
	public static string[] BuildUp_Origin_Data = new string[4];
	/// <summary>
	/// Each entry is either a BuildUpData row index as a string or a marker: "Random", "AllRandom",
	/// "W_Random" or "A_Random".
	/// </summary>
	public static string[] BuildUp_Buff = new string[4];

	bool BuildUp_Ok;
	public static int BuildUp_Random;
	public static int B_R_i;
	public static int BuildUp_Random_Count;
	public static int Buff_i;

	public static string BuildUp_Item_Type;
	public static string[] BuildUp_Buff_Random;
	public static string[] BuildUp_Buff_Temp_Random;
	int Buff_Count;
	int Buff_Count_2;
	int Buff_x;

	public virtual void Start (){
	}
	
	public virtual void  Update (){

		// Both checks are needed: before any drop the static array holds C# nulls, while a slot
		// that has been emptied holds the string "null".
		if (BuildUp_Item_Slot[0] != "null" && BuildUp_Item_Slot[0] != null) {
			BuildUp_CountDummy.SetActive(true);
			if (BuildUp_Item_Slot[4] != "null") BuildUp_Item_Mark.enabled = true; else BuildUp_Item_Mark.enabled = false;


		// Any other table name leaves the sprites as they were set last.
		switch (BuildUp_Item_Slot[1]) {
			case "WeaponData":
				BuildUp_Item.color = new Color(1, 1, 1, 1);
				// Weapon rows supply the icon suffix from column 0 and the level sprite from
				// column 12, and the DHW image is shown when column 6 is "true". Armor rows use
				// column 10 for the level instead.
				BuildUp_Item.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(BuildUp_Item_Slot[2]), 0], typeof(Sprite));
				BuildUp_Item_Level.enabled = true;
				BuildUp_Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[int.Parse(BuildUp_Item_Slot[2]), 12], typeof(Sprite));
				if (InventoryDataSheet.WeaponData[int.Parse(BuildUp_Item_Slot[2]), 6] == "true") BuildUp_DHW.enabled = true; else BuildUp_DHW.enabled = false;
				if (BuildUp_Item_Slot[4] == "null") BuildUp_BuildUp_Mark.enabled = false; else BuildUp_BuildUp_Mark.enabled = true;
				break;
			case "ArmorData":
				BuildUp_Item.color = new Color(1, 1, 1, 1);
				BuildUp_Item.sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(BuildUp_Item_Slot[2]), 0], typeof(Sprite));
				BuildUp_Item_Level.enabled = true;
				BuildUp_Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(BuildUp_Item_Slot[2]), 10], typeof(Sprite));
				BuildUp_DHW.enabled = false;
				if (BuildUp_Item_Slot[4] == "null") BuildUp_BuildUp_Mark.enabled = false; else BuildUp_BuildUp_Mark.enabled = true;
				break;
			}
		}

		else {
			BuildUp_Item_Level.enabled = false;
			BuildUp_Item_Mark.enabled = false;
			BuildUp_DHW.enabled = false;
			// Setting alpha to 0 hides the empty icon while its Image component stays enabled.
			BuildUp_Item.color = new Color(1, 1, 1, 0);
			BuildUp_CountDummy.SetActive(false);
			BuildUp_BuildUp_Mark.enabled = false;
		}

	}
	
	public void  BuildUp_Item_DragStart (){

		print ("Drage");
			if (BuildUp_Item_Slot[0] != "null") {
			
			// A slot filled from the hero's equipment is dragged as "State_Inven_Erase"; any other
			// is dragged as "BuildUp".
			if (BuildUp_Target == "State_Inven") Inventory_View.Drag_Type = "State_Inven_Erase"; else Inventory_View.Drag_Type = "BuildUp";
				Inventory_View.Drag_On = true;
				Inventory_UI.Inven_Cursor("BuildUp", transform.position.x, transform.position.y);
			
			}
		else Inventory_View.Drag_On = false;
		
	}
	
	void  OnGUI (){

	}
	
	public void  BuildUp_Item_Drop (){ // 드랍 Drop !


		print (Inventory_View.Drag_Type);
		print (Inventory_UI.Drag_Equip[3]);
		print (Inventory_UI.Drag_Equip[0]);
		print (BuildUp_Item_Slot[0]);

		BuildUp_Ok = false;

		// On difficulty 2, items that already have a build-up value (column 4 or Drag_Equip[3] not
		// "null") are refused. On other difficulties only inventory rows of "ItemData" are
		// refused. In both cases an equipped item is accepted only if it differs from the slotted
		// one or belongs to another hero.
		if (StaticDataSheet.Difficult_Num == 2) {

			if ((Inventory_View.Drag_Type == "Inven" && InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 1] != "ItemData" && InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 4] == "null") ||
			(Inventory_View.Drag_Type == "State_Inven" && Inventory_UI.Drag_Equip[3] == "null" && (BuildUp_Item_Slot[0] != Inventory_UI.Drag_Equip[0] || BuildUp_Item_Inventory_Slot_Num !=
			int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num])))) BuildUp_Ok = true;
			
		}
		else {

			if ((Inventory_View.Drag_Type == "Inven" && InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 1] != "ItemData") || 
				(Inventory_View.Drag_Type == "State_Inven" && (BuildUp_Item_Slot[0] != Inventory_UI.Drag_Equip[0] || BuildUp_Item_Inventory_Slot_Num != 
			    int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num])))) BuildUp_Ok = true;
			}
		
		if (BuildUp_Ok == true) {
						Open_BuidUp_Hide = false;
						StaticFunction.ButtonClickSound (StaticSoundData.MenuListCilck);

						Inventory_UI.Inven_Cursor ("BuildUp", transform.position.x, transform.position.y);


						if (Inventory_View.Drag_Type == "State_Inven") {
								
								BuildUp_Now = Inventory_UI.Drag_Equip [3];
								EquipNum_Now = Inventory_UI.Drag_Equip [2];
								EquipType_Now = Inventory_UI.Drag_Equip [1];
						} else {
								EquipType_Now = InventoryDataSheet.Inventory [InventoryDataSheet.DragItem, 1];
								EquipNum_Now = InventoryDataSheet.Inventory [InventoryDataSheet.DragItem, 2];
								BuildUp_Now = InventoryDataSheet.Inventory [InventoryDataSheet.DragItem, 4];
						}

						if (BuildUp_Now == "null")
								Build_Up_UI_Script.Contents_Ani_String = "Down"; else 
								Build_Up_UI_Script.Contents_Ani_String = "Down+Change";

						// Everything through the BuildUp_Target assignment runs only when the drop
						// differs from what the slot holds in source, type, number or build-up
						// value, so dropping the same item again leaves all state untouched.
						if (BuildUp_Target != Inventory_View.Drag_Type || BuildUp_Item_Slot [0] == "null" ||
								BuildUp_Item_Slot [2] != EquipNum_Now || BuildUp_Item_Slot [1] != EquipType_Now || BuildUp_Item_Slot [4] != BuildUp_Now) {
								if (Inventory_View.Drag_Type == "Inven")
										InventoryDataSheet.Inventory [InventoryDataSheet.DragItem, 3] = (int.Parse (InventoryDataSheet.Inventory [InventoryDataSheet.DragItem, 3]) - 1).ToString ();

						// If the slot held an item taken from the inventory, it goes back there.
						// It is stacked onto the first row with the same table, number and
						// build-up value, or else inserted as "number_buildup". An item that came
						// from the hero was never removed, so nothing is written back.
						if (BuildUp_Item_Slot[0] == "null") Build_Up_UI_Script.Select_Cover_Action = "Open"; else {

									Build_Up_UI_Script.Select_Cover_Action = "ReOpen";
								/// 인벤토리만 적용
								BuildUp_Plus_Action = true;

								if (BuildUp_Target == "Inven") {
										Drop_i = 0;				
										for (; Drop_i < InventoryDataSheet.AllInventoryMax; Drop_i++) {
												// Clearing the flag after the first match makes only
												// one row gain the returned item, even if several
												// rows match.
												if (BuildUp_Plus_Action == true && BuildUp_Item_Slot [1] == InventoryDataSheet.Inventory [Drop_i, 1]
										    && BuildUp_Item_Slot [2] == InventoryDataSheet.Inventory [Drop_i, 2] && BuildUp_Item_Slot [4] == InventoryDataSheet.Inventory [Drop_i, 4]) {
														InventoryDataSheet.Inventory [Drop_i, 3] = (int.Parse (InventoryDataSheet.Inventory [Drop_i, 3]) + 1).ToString ();
														BuildUp_Plus_Action = false;
												}
				

										}

										print (BuildUp_Plus_Action);
										if (BuildUp_Plus_Action == true)
												StaticFunction.ItemInsertOk (BuildUp_Item_Slot [2] + "_" + BuildUp_Item_Slot [4], BuildUp_Item_Slot [1], 1, 0, -10000, false, true); //빈슬롯에 입력 실행
								}
						}
								
				
						print (BuildUp_Item_Slot [1]);

						// The full dragged row is copied, then the count is forced to "1" because
						// the slot holds a single item. If the decrement above left the inventory
						// row at "0", every column of that row is set to "null".
						if (Inventory_View.Drag_Type == "Inven") {
								Drop_i = 0;	
								for (; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++) {

										BuildUp_Item_Slot [Drop_i] = InventoryDataSheet.DragInventory [Drop_i];
										print (InventoryDataSheet.DragItem);
										print (BuildUp_Item_Slot [Drop_i]);
								}

								BuildUp_Item_Slot [3] = "1";

				


								if (InventoryDataSheet.Inventory [InventoryDataSheet.DragItem, 3] == "0") {
										Drop_i = 0;	
										for (; Drop_i < InventoryDataSheet.AllInventoryCountMax; Drop_i++) {
							
												InventoryDataSheet.Inventory [InventoryDataSheet.DragItem, Drop_i] = "null";

										}
								}
								// Records the source index, the inventory row or the hero index,
								// that later drops compare against.
								BuildUp_Item_Inventory_Slot_Num = InventoryDataSheet.DragItem;
						} else {
							// From the hero, Drag_Equip[3] (the build-up value) goes to slot index
							// 4, matching the inventory row layout.
							BuildUp_Item_Inventory_Slot_Num = int.Parse(StaticData.VillageHeroArray[State_Inventory.VillageHeroArray_Num]);

							BuildUp_Item_Slot[0] = Inventory_UI.Drag_Equip[0];
							BuildUp_Item_Slot[1] = Inventory_UI.Drag_Equip[1];
							BuildUp_Item_Slot[2] = Inventory_UI.Drag_Equip[2];
							BuildUp_Item_Slot[3] = "1";
							BuildUp_Item_Slot[4] = Inventory_UI.Drag_Equip[3];
						}
								
								
								print (BuildUp_Item_Slot [1]);


								// Column 4 of the item's table row decides its buff category:
								// Accessory or Armor for armor rows, Shield or Weapon for weapon
								// rows.
								if (BuildUp_Item_Slot [1] == "ArmorData") {
										if (InventoryDataSheet.ArmorData [int.Parse (BuildUp_Item_Slot[2]), 4] == "Accessory")
												BuildUp_Item_Type = "Accessory"; else
										BuildUp_Item_Type = "Armor";
											
								} else {
										if (InventoryDataSheet.WeaponData [int.Parse (BuildUp_Item_Slot[2]), 4] == "Shield")
												BuildUp_Item_Type = "Shield"; else
										BuildUp_Item_Type = "Weapon";
								}

							// For Armor, Weapon or Shield, the first three BuildUpData rows of
							// that category become fixed buffs 0–2, later matching rows form the
							// random pool, and buff 3 is "Random". For example, matching rows 5,
							// 9, 12, 20 and 31 give buffs "5", "9", "12", "Random" and the pool
							// "20", "31". For Accessory, every matching row goes into the pool and
							// all four buffs are markers.
							Buff_Count = 0;
							Buff_Count_2 = 0;
							// A new array on each drop leaves the unused pool entries null, and
							// RandomBuff_Origin_Cal relies on that to count the valid entries.
							BuildUp_Buff_Random = new string[InventoryDataSheet.BuildUpCountMax];

							switch(BuildUp_Item_Type){

							case "Armor":
							case "Weapon":
							case "Shield":
								Buff_x = 0;
								for (; Buff_x < InventoryDataSheet.BuildUpCountMax; Buff_x++) {
									if (InventoryDataSheet.BuildUpData [Buff_x, 0] == BuildUp_Item_Type) {									
										if (Buff_Count <= 2) {
										BuildUp_Buff [Buff_Count] = Buff_x.ToString ();
										BuildUp_Origin_Data[Buff_Count] = Buff_x.ToString ();
												Buff_Count ++;
									}
										 else {

										BuildUp_Buff_Random[Buff_Count_2] = Buff_x.ToString ();
										Buff_Count_2 ++;
										}
									}
								}
								
									BuildUp_Buff [3] = "Random";
								
								break;

							case "Accessory":

								Buff_x = 0;
								for (; Buff_x < InventoryDataSheet.BuildUpCountMax; Buff_x++) {
									if (InventoryDataSheet.BuildUpData [Buff_x, 0] == BuildUp_Item_Type) {
										BuildUp_Buff_Random[Buff_Count_2] = Buff_x.ToString ();
										Buff_Count_2 ++;							
									}
								}
			

								BuildUp_Buff[0] = "Random";
								BuildUp_Buff[1] = "AllRandom";
								BuildUp_Buff[2] = "W_Random";
								BuildUp_Buff[3] = "A_Random";

								break;
							}

							RandomBuff_Origin_Cal();
							
							// Sets the selection to -1 so no buff is selected when the new item is
							// loaded.
							Build_Up_UI_Script.BuildUp_Select_Num = -1;

							// This is assigned last so the comparisons above still see the
							// previous source.
							BuildUp_Target = Inventory_View.Drag_Type;
			
			//------ 여기선 실제 테이블에 적용 시키지 않고 실제 인벤토리에서 변화가 일어날때 적용 시킨다.
							
		}

		}
		else if (Inventory_View.Drag_Type == "Inven" && InventoryDataSheet.Inventory[InventoryDataSheet.DragItem, 1] == "ItemData") Inventory_UI.ErrorMessage (StaticData.MessageBoxStringArray[450]); //"강화불가능 합니다."
		else if ((Inventory_View.Drag_Type == "State_Inven" && Inventory_UI.Drag_Equip [3] != "null") || 
			(Inventory_View.Drag_Type == "Inven" && InventoryDataSheet.Inventory [InventoryDataSheet.DragItem, 4] != "null")) Inventory_UI.ErrorMessage (StaticData.MessageBoxStringArray[458]); //"강화에는 강화가능한 무기 혹은 아머등을 선택해야 합니다."
		

	
	}

	/// <summary>
	/// Turns each marker in BuildUp_Buff into a BuildUpData row index and leaves numeric entries as
	/// set during the drop. Random.Range with int bounds excludes the upper bound, so a pool of 2
	/// yields index 0 or 1.
	/// </summary>
	public static void RandomBuff_Origin_Cal(){

		Buff_i = 0;
		for (; Buff_i < BuildUp_Buff.Length; Buff_i++) {

			if (BuildUp_Buff [Buff_i] == "Random") {
						
						BuildUp_Random_Count = 0;

						B_R_i = 0;
						// Counting the non-null entries works because the pool is filled from
						// index 0 without gaps, so the count is also the valid index range.
						for (; B_R_i < InventoryDataSheet.BuildUpCountMax; B_R_i++)
								if (BuildUp_Buff_Random [B_R_i] != null)
										BuildUp_Random_Count++;

						BuildUp_Random = Random.Range (0, BuildUp_Random_Count);
						BuildUp_Origin_Data [Buff_i] = BuildUp_Buff_Random [BuildUp_Random];
						print (BuildUp_Origin_Data [Buff_i]);
			
				}

			else if (BuildUp_Buff [Buff_i] == "W_Random") {

						BuildUp_Random_Count = 0;
						BuildUp_Buff_Temp_Random = new string[InventoryDataSheet.BuildUpCountMax];
						B_R_i = 0;
						// The candidate rows are those in the Weapon or Shield category, plus any
						// row of the current item's own category.
						for (; B_R_i < InventoryDataSheet.BuildUpCountMax; B_R_i++)
								if (InventoryDataSheet.BuildUpData [B_R_i, 0] == "Weapon" || InventoryDataSheet.BuildUpData [B_R_i, 0] == "Shield" || InventoryDataSheet.BuildUpData [B_R_i, 0] == BuildUp_Item_Type) {
										BuildUp_Buff_Temp_Random [BuildUp_Random_Count] = B_R_i.ToString ();
										BuildUp_Random_Count++;
								}


						BuildUp_Random = Random.Range (0, BuildUp_Random_Count);
						BuildUp_Origin_Data [Buff_i] = BuildUp_Buff_Temp_Random [BuildUp_Random];
						print (BuildUp_Origin_Data [Buff_i]);
							
				}

			else if (BuildUp_Buff [Buff_i] == "A_Random") {

						BuildUp_Random_Count = 0;
						BuildUp_Buff_Temp_Random = new string[InventoryDataSheet.BuildUpCountMax];
						B_R_i = 0;
						// The candidate rows are those in the Armor or Headgear category, plus any
						// row of the current item's own category.
						for (; B_R_i < InventoryDataSheet.BuildUpCountMax; B_R_i++)
								if (InventoryDataSheet.BuildUpData [B_R_i, 0] == "Armor" || InventoryDataSheet.BuildUpData [B_R_i, 0] == "Headgear" || InventoryDataSheet.BuildUpData [B_R_i, 0] == BuildUp_Item_Type) {
										BuildUp_Buff_Temp_Random [BuildUp_Random_Count] = B_R_i.ToString ();
										BuildUp_Random_Count++;
								}


						BuildUp_Random = Random.Range (0, BuildUp_Random_Count);
						BuildUp_Origin_Data [Buff_i] = BuildUp_Buff_Temp_Random [BuildUp_Random];
						print (BuildUp_Origin_Data [Buff_i]);
						
				} else if (BuildUp_Buff [Buff_i] == "AllRandom") {
						// Picks any table row, whatever its category, from 0 to BuildUpCountMax -
						// 1.
						BuildUp_Random = Random.Range (0, InventoryDataSheet.BuildUpCountMax);
						BuildUp_Origin_Data [Buff_i] = BuildUp_Random.ToString ();
						print (BuildUp_Origin_Data [Buff_i]);
				}


		}
	}

	/// <summary>
	/// Opens the detail view for the slotted item. The view is reset and opened first, then given
	/// the type, number and build-up value, and Cal_Start is raised last.
	/// </summary>
	public void  BuildUp_Item_Button_Click () {
		if (BuildUp_Item_Slot[0] != "null" && BuildUp_Item_Slot[0] != null) {
			
			StaticFunction.ButtonClickSound (StaticSoundData.MenuListCilck);
			
			Inventory_UI.Inven_Cursor ("BuildUp", transform.position.x, transform.position.y);
			
			
			
			Inventory_UI.Now_Detail_View_Source = "BuildUp";
			
			Item_View.CloseButton ();
			
			Inventory_UI.Item_View_On ();
			
			Item_View.View_Item_Type = BuildUp_Item_Slot[1];
			Item_View.View_Item_Num = BuildUp_Item_Slot[2];
			Item_View.View_Item_Build_Up = BuildUp_Item_Slot[4];
			Item_View.Cal_Start = true;


		}
	}
 }

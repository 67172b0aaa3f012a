/*
 * Drives one equipment slot cell on a character status panel. The slot number comes from the
 * GameObject name, and each frame Update redraws the icon, level badge and build-up marker from
 * the selected character's row in GameManager's hero, friend or enemy arrays.
 * State_Script.State_Character_Type and State_Character_Num choose that row. Heroes store each
 * slot as an "index_buildUp" string in its own column, while friends and enemies keep four indices
 * in one column plus a separate column for slot 4. Equip_Drag_Begin publishes the slot's contents
 * in Inventory_UI.Drag_Equip, Equip_Drop validates an item dropped here and calls Change_Equip to
 * swap it with the inventory, and Item_Button_Click opens the item detail view through
 * Equip_Play_Button.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

/// <summary>
/// One instance per slot object. All character and inventory data is read from static members of
/// other classes, so this component only caches split strings between calls.
/// </summary>
[Serializable]
public class State_Item_View : MonoBehaviour
{
	/// <summary>
	/// Item icon. Its alpha carries the slot state: 0 hidden, 0.5 a ghost of the other weapon, 0.75
	/// the drop chest, 1 shown.
	/// </summary>
	public Image Item_Image;

	/// <summary>
	/// Level badge whose sprite is picked by the item's level column; it is hidden with alpha 0
	/// when the slot is empty.
	/// </summary>
	public Image Item_Level;

	/// <summary>
	/// Build-up marker, visible only when the stored build-up part is not the text "null"; slots 0
	/// to 3 of friends and enemies always hide it.
	/// </summary>
	public Image Item_Build_Up;

	/// <summary>
	/// Used only by slot 4. For enemies it shows the drop chance as "NN%"; for heroes and friends
	/// it is cleared.
	/// </summary>
	public Text DropPercent;

	/// <summary>
	/// Slot id "0" to "4", left after stripping "Dummy_" and "Slot_" from the object name; every
	/// method branches on it.
	/// </summary>
	private string Inven_Name;

	/// <summary>
	/// Hero slot strings split on '_'. Element 0 is the item index (negative when empty) and
	/// element 1 is the build-up text. These arrays are rebuilt every frame in Update.
	/// </summary>
	private string[] Accessory_Dummy;

	private string[] Weapon0_Dummy;

	private string[] Weapon1_Dummy;

	private string[] Headgear_Dummy;

	private string[] Armor_Dummy;

	/// <summary>
	/// Friend or enemy column 57 split on '_'; elements 0 to 3 feed slots 0 to 3.
	/// </summary>
	private string[] Enemy_Equip_Dummy;

	/// <summary>
	/// Enemy column 63 split on '%'. Element 0 is the percentage shown in DropPercent and element 1
	/// is the drop item list; the array becomes a single "false" when the column is "false".
	/// </summary>
	private string[] Enemy_Equip_Drop_Per;

	/// <summary>
	/// Item part of the drop data: for enemies, element 1 of Enemy_Equip_Drop_Per split on '/'; for
	/// friends, column 63 split on '_'.
	/// </summary>
	private string[] Enemy_Equip_Drop_Item;

	private string[] Enemy_Equip_Drop_ItemData;

	/// <summary>
	/// Sheet name, item index and build-up resolved by Equip_Play_Button for the detail view; all
	/// three are reset to null on each call.
	/// </summary>
	private string Equip_Type;

	private string Equip_Num;

	private string Equip_Build_Up;

	private int Equip_Slot_Num;

	private string[] Equip_Dummy;

	/// <summary>
	/// Loop counter kept as a field and shared by the weapon-type scans and the build-up clearing
	/// loops in Equip_Drop.
	/// </summary>
	private int EW_i;

	/// <summary>
	/// Column 5 of the dragged item's sheet row, compared against hero column 22. It is 0 when the
	/// dragged item comes from a sheet the slot does not read.
	/// </summary>
	private int Change_Item_Weight;

	/// <summary>
	/// Cleared after the first matching weapon type, so the scan acts at most once and the no-match
	/// message is skipped.
	/// </summary>
	private bool Equip_Change_Ok;

	/// <summary>
	/// Hero column 19 (slot 0) or 20 (slot 1) split on '_', giving the weapon types that slot
	/// accepts.
	/// </summary>
	private string[] Change_WeaponType_Dummy;

	/// <summary>
	/// Class string split on '%'; element 0 is appended to the class-mismatch message.
	/// </summary>
	private string[] Class_Dummy;

	/// <summary>
	/// The other weapon slot's stored string split on '_', checked in Change_Equip against the new
	/// weapon.
	/// </summary>
	private string[] Other_Weapon_Cal_Dummy;

	/// <summary>
	/// Split string and sheet name of the item leaving the slot; Change_Equip puts that item back
	/// into the inventory.
	/// </summary>
	private string[] ToInventoryItem;

	private string ToInventoryItemType;

	/// <summary>
	/// Resolves the slot id once, and every other method depends on it. For example, "Dummy_Slot_4"
	/// loses "Dummy_" and then "Slot_", leaving "4".
	/// </summary>
	public virtual void Start()
	{
		Inven_Name = base.name;
		Inven_Name = Inven_Name.Replace("Dummy_", string.Empty);
		Inven_Name = Inven_Name.Replace("Slot_", string.Empty);
		if (true)
		{
			if (Inven_Name == "4")
			{
				// Scales the drop-percent font cap with screen height; for example, a ratio of 1.5
				// gives 32 * 1.5 = 48.
				DropPercent.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			}
		}
	}

	/// <summary>
	/// Redraws the slot every frame from the live arrays, so a change to a stored string shows on
	/// the next frame without an explicit refresh call.
	/// </summary>
	public virtual void Update()
	{
		if (true)
		{
			if (State_Script.State_Character_Type == "hero")
			{
				// Each hero slot lives in its own column as "index_buildUp"; "-1_null" marks an
				// empty slot, which is what Change_Equip writes.
				Accessory_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 28].Split(new char[1] { '_' });
				Weapon0_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 24].Split(new char[1] { '_' });
				Weapon1_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 25].Split(new char[1] { '_' });
				Headgear_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 26].Split(new char[1] { '_' });
				Armor_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 27].Split(new char[1] { '_' });
				// The build-up sprite is reloaded every frame; only its alpha varies per slot
				// below.
				Item_Build_Up.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_BuildUp", typeof(Sprite));
				if (true)
				{
					if (Inven_Name == "4")
					{
						DropPercent.text = null;
						// An index of 0 or above marks an occupied slot. int.Parse throws if the
						// stored part is not numeric.
						if (!(Accessory_Dummy[0] == null) && int.Parse(Accessory_Dummy[0]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							// The badge name appends ArmorData column 10 and the icon name appends
							// column 0; a column 10 value of "3", for instance, loads
							// Item_Level_3.
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(Accessory_Dummy[0]), 10], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(Accessory_Dummy[0]), 0], typeof(Sprite));
							// Compared with the literal text "null", not with a null reference.
							if (Accessory_Dummy[1] != "null")
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 1f);
							}
							else
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
							}
						}
						else
						{
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
							Item_Image.color = new Color(1f, 1f, 1f, 0f);
							Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						}
					}
					else if (Inven_Name == "0")
					{
						if (!(Weapon0_Dummy[0] == null) && int.Parse(Weapon0_Dummy[0]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 12], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 0], typeof(Sprite));
							if (Weapon0_Dummy[1] != "null")
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 1f);
							}
							else
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
							}
						}
						else
						{
							// An empty weapon slot shows the other weapon's icon at half alpha
							// when hero column 79 is "false" and that weapon's WeaponData column 6
							// is "true". Otherwise the slot is fully hidden.
							if (GameManager.StageHeroArray[State_Script.State_Character_Num, 79] == "false" && !(Weapon1_Dummy[0] == null) && int.Parse(Weapon1_Dummy[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 6] == "true")
							{
								Item_Image.color = new Color(1f, 1f, 1f, 0.5f);
								Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 0], typeof(Sprite));
							}
							else
							{
								Item_Image.color = new Color(1f, 1f, 1f, 0f);
							}
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
							Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						}
					}
					else if (Inven_Name == "1")
					{
						if (!(Weapon1_Dummy[0] == null) && int.Parse(Weapon1_Dummy[0]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 12], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Weapon1_Dummy[0]), 0], typeof(Sprite));
							if (Weapon1_Dummy[1] != "null")
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 1f);
							}
							else
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
							}
						}
						else
						{
							// Mirror of slot 0's ghost rule, with Weapon0_Dummy as the other
							// weapon.
							if (GameManager.StageHeroArray[State_Script.State_Character_Num, 79] == "false" && !(Weapon0_Dummy[0] == null) && int.Parse(Weapon0_Dummy[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 6] == "true")
							{
								Item_Image.color = new Color(1f, 1f, 1f, 0.5f);
								Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Weapon0_Dummy[0]), 0], typeof(Sprite));
							}
							else
							{
								Item_Image.color = new Color(1f, 1f, 1f, 0f);
							}
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
							Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						}
					}
					else if (Inven_Name == "2")
					{
						if (!(Headgear_Dummy[0] == null) && int.Parse(Headgear_Dummy[0]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(Headgear_Dummy[0]), 10], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(Headgear_Dummy[0]), 0], typeof(Sprite));
							if (Headgear_Dummy[1] != "null")
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 1f);
							}
							else
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
							}
						}
						else
						{
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
							Item_Image.color = new Color(1f, 1f, 1f, 0f);
							Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						}
					}
					else if (Inven_Name == "3")
					{
						if (!(Armor_Dummy[0] == null) && int.Parse(Armor_Dummy[0]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(Armor_Dummy[0]), 10], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(Armor_Dummy[0]), 0], typeof(Sprite));
							if (Armor_Dummy[1] != "null")
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 1f);
							}
							else
							{
								Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
							}
						}
						else
						{
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
							Item_Image.color = new Color(1f, 1f, 1f, 0f);
							Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						}
					}
				}
			}
			else
			{
				// Friends and enemies keep weapons and armor together in column 57 as four
				// '_'-separated indices with no build-up part, and their slot 4 data in column 63.
				if (State_Script.State_Character_Type == "friend")
				{
					Enemy_Equip_Dummy = GameManager.StageFriendArray[State_Script.State_Character_Num, 57].Split(new char[1] { '_' });
					Enemy_Equip_Drop_Item = GameManager.StageFriendArray[State_Script.State_Character_Num, 63].Split(new char[1] { '_' });
				}
				else
				{
					Enemy_Equip_Dummy = GameManager.StageEnemyArray[State_Script.State_Character_Num, 57].Split(new char[1] { '_' });
					// Enemy column 63 is either "false" or "percent%items"; for example, "25%12/4"
					// splits into Per ["25","12/4"] and Drop_Item ["12","4"]. The "false" case
					// builds one-element arrays so that later reads of element 0 still work.
					if (GameManager.StageEnemyArray[State_Script.State_Character_Num, 63] == "false")
					{
						Enemy_Equip_Drop_Per = new string[1];
						Enemy_Equip_Drop_Item = new string[1];
						Enemy_Equip_Drop_Per[0] = "false";
						Enemy_Equip_Drop_Item[0] = "false";
					}
					else
					{
						Enemy_Equip_Drop_Per = GameManager.StageEnemyArray[State_Script.State_Character_Num, 63].Split(new char[1] { '%' });
						Enemy_Equip_Drop_Item = Enemy_Equip_Drop_Per[1].Split(new char[1] { '/' });
					}
				}
				string text2 = Inven_Name;
				if (true)
				{
					if (text2 == "4")
					{
						// A friend's slot 4 holds a real accessory as "index_buildUp" in column 63
						// and is drawn like a hero accessory.
						if (State_Script.State_Character_Type == "friend")
						{
							DropPercent.text = null;
							if (Enemy_Equip_Drop_Item[0] != "false")
							{
								Item_Level.color = new Color(1f, 1f, 1f, 1f);
								Item_Image.color = new Color(1f, 1f, 1f, 1f);
								Item_Image.sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(Enemy_Equip_Drop_Item[0]), 0], typeof(Sprite));
								Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(Enemy_Equip_Drop_Item[0]), 10], typeof(Sprite));
								if (Enemy_Equip_Drop_Item[1] != "null")
								{
									Item_Build_Up.color = new Color(1f, 1f, 1f, 1f);
								}
								else
								{
									Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
								}
							}
							else
							{
								Item_Level.color = new Color(1f, 1f, 1f, 0f);
								Item_Image.color = new Color(1f, 1f, 1f, 0f);
								Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
							}
						}
						else
						{
							Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
							// For enemies, slot 4 shows drop information instead of an item. When
							// View_All_Drop_Item is "true" and a drop exists it shows a chest with
							// the percentage; otherwise it shows a question-mark icon.
							if (StaticData.View_All_Drop_Item == "true")
							{
								if (Enemy_Equip_Drop_Per[0] == "false")
								{
									Item_Image.color = new Color(1f, 1f, 1f, 0f);
									Item_Level.color = new Color(1f, 1f, 1f, 0f);
									DropPercent.text = null;
								}
								else
								{
									Item_Image.color = new Color(1f, 1f, 1f, 0.75f);
									Item_Image.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/chest", typeof(Sprite));
									Item_Level.color = new Color(1f, 1f, 1f, 1f);
									Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_0", typeof(Sprite));
									// Element 0 is shown verbatim, so "25" appears as "25%".
									DropPercent.text = Enemy_Equip_Drop_Per[0] + "%";
								}
							}
							else
							{
								Item_Image.color = new Color(1f, 1f, 1f, 1f);
								Item_Image.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/question", typeof(Sprite));
								Item_Level.color = new Color(1f, 1f, 1f, 1f);
								Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_0", typeof(Sprite));
								DropPercent.text = null;
							}
						}
					}
					else if (text2 == "0")
					{
						Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						if (int.Parse(Enemy_Equip_Dummy[0]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[int.Parse(Enemy_Equip_Dummy[0]), 12], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Enemy_Equip_Dummy[0]), 0], typeof(Sprite));
						}
						else
						{
							// Same ghost rule as for heroes but without the column 79 test;
							// element 1 of Enemy_Equip_Dummy is the other weapon.
							if (int.Parse(Enemy_Equip_Dummy[1]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Enemy_Equip_Dummy[1]), 6] == "true")
							{
								Item_Image.color = new Color(1f, 1f, 1f, 0.5f);
								Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Enemy_Equip_Dummy[1]), 0], typeof(Sprite));
							}
							else
							{
								Item_Image.color = new Color(1f, 1f, 1f, 0f);
							}
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
						}
					}
					else if (text2 == "1")
					{
						Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						if (int.Parse(Enemy_Equip_Dummy[1]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.WeaponData[int.Parse(Enemy_Equip_Dummy[1]), 12], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Enemy_Equip_Dummy[1]), 0], typeof(Sprite));
						}
						else
						{
							if (int.Parse(Enemy_Equip_Dummy[0]) >= 0 && InventoryDataSheet.WeaponData[int.Parse(Enemy_Equip_Dummy[0]), 6] == "true")
							{
								Item_Image.color = new Color(1f, 1f, 1f, 0.5f);
								Item_Image.sprite = (Sprite)Resources.Load("Texture/B2_UI_Weapon_Ico/Weapon_Ico_" + InventoryDataSheet.WeaponData[int.Parse(Enemy_Equip_Dummy[0]), 0], typeof(Sprite));
							}
							else
							{
								Item_Image.color = new Color(1f, 1f, 1f, 0f);
							}
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
						}
					}
					else if (text2 == "2")
					{
						Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						// Elements 2 and 3 are looked up in ArmorData, while elements 0 and 1 are
						// looked up in WeaponData.
						if (int.Parse(Enemy_Equip_Dummy[2]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(Enemy_Equip_Dummy[2]), 10], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(Enemy_Equip_Dummy[2]), 0], typeof(Sprite));
						}
						else
						{
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
							Item_Image.color = new Color(1f, 1f, 1f, 0f);
						}
					}
					else if (text2 == "3")
					{
						Item_Build_Up.color = new Color(1f, 1f, 1f, 0f);
						if (int.Parse(Enemy_Equip_Dummy[3]) >= 0)
						{
							Item_Level.color = new Color(1f, 1f, 1f, 1f);
							Item_Image.color = new Color(1f, 1f, 1f, 1f);
							Item_Level.sprite = (Sprite)Resources.Load("Texture/B5_State_Inventory/Item_Level_" + InventoryDataSheet.ArmorData[int.Parse(Enemy_Equip_Dummy[3]), 10], typeof(Sprite));
							Item_Image.sprite = (Sprite)Resources.Load("Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[int.Parse(Enemy_Equip_Dummy[3]), 0], typeof(Sprite));
						}
						else
						{
							Item_Level.color = new Color(1f, 1f, 1f, 0f);
							Item_Image.color = new Color(1f, 1f, 1f, 0f);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Click handler that routes to Equip_Play_Button with the only Button_Type that method acts
	/// on.
	/// </summary>
	public virtual void Item_Button_Click()
	{
		Equip_Play_Button("Item_Button_Click");
	}

	/// <summary>
	/// Handles an item dropped on this slot. Items dragged from the inventory are validated and
	/// passed to Change_Equip, and a weapon dragged from the other weapon slot is swapped directly.
	/// Both paths end by resetting the build-up panel when it targets this character.
	/// </summary>
	public virtual void Equip_Drop()
	{
		// The two State_Script flags tested next are read after this call with the slot id, so
		// this call must stay first.
		State_Script.State_Equip_Drop_ActiveData(Inven_Name);
		// When either flag is false, one message is shown and nothing changes. Enemies are
		// rejected first, then a bad slot, then a false Equip_Action.
		if (!(State_Script.Equip_Action == true && State_Script.Equip_OkSlot == true))
		{
			if (State_Script.State_Character_Type == "enemy")
			{
				Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[423]);
				return;
			}
			if (State_Script.Equip_OkSlot != true)
			{
				Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[422]);
				return;
			}
			if (State_Script.Equip_Action != true)
			{
				Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[171]);
				return;
			}
		}
		if (true)
		{
			string text;
			string text2;
			// With Drag_Type "Inven", the dragged item is described by
			// InventoryDataSheet.DragInventory: [0] is the inventory row, [1] the sheet name, [2]
			// the item index and [4] the text stored after the '_'.
			if (Inventory_View.Drag_On == true && !(Inventory_View.Drag_Type != "Inven"))
			{
				if (State_Script.State_Character_Type == "hero")
				{
					text = Inven_Name;
					if (true)
					{
						if (text == "4")
						{
							// An accessory must come from ArmorData with column 4 "Accessory". Its
							// column 14 must be "All" or equal hero column 2; otherwise the class
							// found in ClassStringArray at that index is reported.
							if (InventoryDataSheet.DragInventory[1] == "ArmorData" && InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] == "Accessory")
							{
								if (InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14] == "All" || InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14] == GameManager.StageHeroArray[State_Script.State_Character_Num, 2])
								{
									Change_Equip();
									Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
								}
								else
								{
									// The class column is parsed as an index into
									// ClassStringArray, so int.Parse throws if it is neither
									// "All", the hero's value, nor numeric.
									Class_Dummy = StaticData.ClassStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14])].Split(new char[1] { '%' });
									Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + " " + Class_Dummy[0]);
								}
							}
							else
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[420]);
							}
						}
						else if (text == "0")
						{
							// Slot 0 accepts the weapon types listed in hero column 19; slot 1
							// uses column 20.
							Equip_Change_Ok = true;
							Change_WeaponType_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 19].Split(new char[1] { '_' });
							// Weight is read only for WeaponData items. Other sheets give 0, so
							// the bound test passes and the wrong-type message is chosen.
							Change_Item_Weight = ((InventoryDataSheet.DragInventory[1] == "WeaponData") ? int.Parse(InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 5]) : 0);
							// Hero column 22 acts as an upper bound on the item's column 5. For
							// example, a bound of 10 and a weight of 12 fails this test, and
							// message 415 follows.
							if (InventoryDataSheet.DragInventory[1] == "WeaponData" && int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
							{
								// Scans the accepted types for the item's WeaponData column 4. The
								// first match either equips the item or reports the class
								// mismatch, then Equip_Change_Ok goes false so later entries are
								// ignored.
								for (EW_i = 0; EW_i < Change_WeaponType_Dummy.Length; EW_i++)
								{
									if (!(Equip_Change_Ok != true || InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] != Change_WeaponType_Dummy[EW_i]) && Equip_Change_Ok == true)
									{
										if (InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 19] == "All" || InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 19] == GameManager.StageHeroArray[State_Script.State_Character_Num, 2])
										{
											Change_Equip();
											Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
										}
										else
										{
											Class_Dummy = StaticData.ClassStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 19])].Split(new char[1] { '%' });
											Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + Class_Dummy[0]);
										}
										Equip_Change_Ok = false;
									}
								}
								// Still true only when no accepted type matched.
								if (Equip_Change_Ok == true)
								{
									Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[416]);
								}
							}
							else if (int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
							{
								// Reached when the item is not from WeaponData (weight 0) or is
								// over the bound. Within the bound this reports the wrong kind of
								// item; over it, message 415 is shown.
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[417]);
							}
							else
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[415]);
							}
						}
						else if (text == "1")
						{
							// Same checks as slot 0, against the types listed in column 20.
							Equip_Change_Ok = true;
							Change_WeaponType_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 20].Split(new char[1] { '_' });
							Change_Item_Weight = ((InventoryDataSheet.DragInventory[1] == "WeaponData") ? int.Parse(InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 5]) : 0);
							if (InventoryDataSheet.DragInventory[1] == "WeaponData" && int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
							{
								for (EW_i = 0; EW_i < Change_WeaponType_Dummy.Length; EW_i++)
								{
									if (!(Equip_Change_Ok != true || InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] != Change_WeaponType_Dummy[EW_i]) && Equip_Change_Ok == true)
									{
										if (InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 19] == "All" || InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 19] == GameManager.StageHeroArray[State_Script.State_Character_Num, 2])
										{
											Change_Equip();
											Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
										}
										else
										{
											Class_Dummy = StaticData.ClassStringArray[int.Parse(InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 19])].Split(new char[1] { '%' });
											Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + Class_Dummy[0]);
										}
										Equip_Change_Ok = false;
									}
								}
								if (Equip_Change_Ok == true)
								{
									Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[416]);
								}
							}
							else if (int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[417]);
							}
							else
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[415]);
							}
						}
						else if (text == "2")
						{
							// Headgear uses ArmorData weight column 5 and requires column 4
							// "Headgear". The failure message again depends only on the weight
							// bound.
							Change_Item_Weight = ((InventoryDataSheet.DragInventory[1] == "ArmorData") ? int.Parse(InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 5]) : 0);
							if (InventoryDataSheet.DragInventory[1] == "ArmorData" && InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] == "Headgear" && int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
							{
								if (InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14] == "All" || InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14] == GameManager.StageHeroArray[State_Script.State_Character_Num, 2])
								{
									Change_Equip();
									Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
								}
								else
								{
									Class_Dummy = StaticData.ClassStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14])].Split(new char[1] { '%' });
									Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + Class_Dummy[0]);
								}
							}
							else if (int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[419]);
							}
							else
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[415]);
							}
						}
						else if (text == "3")
						{
							// Same as headgear, but requires column 4 "Armor" and has its own type
							// message.
							Change_Item_Weight = ((InventoryDataSheet.DragInventory[1] == "ArmorData") ? int.Parse(InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 5]) : 0);
							if (InventoryDataSheet.DragInventory[1] == "ArmorData" && InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] == "Armor" && int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
							{
								if (InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14] == "All" || InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14] == GameManager.StageHeroArray[State_Script.State_Character_Num, 2])
								{
									Change_Equip();
									Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
								}
								else
								{
									Class_Dummy = StaticData.ClassStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14])].Split(new char[1] { '%' });
									Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + " " + Class_Dummy[0]);
								}
							}
							else if (int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 22]) >= Change_Item_Weight)
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[418]);
							}
							else
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[415]);
							}
						}
					}
					// After any hero drop, whether it succeeded or not, a build-up panel aimed at
					// this character's state inventory is emptied and closed, clearing
					// AllInventoryCountMax entries.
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
				else if (State_Script.State_Character_Type == "friend")
				{
					// Friends can change only slot 4; drops on any other slot get message 422.
					if (Inven_Name == "4")
					{
						if (InventoryDataSheet.DragInventory[1] == "ArmorData" && InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] == "Accessory")
						{
							if (InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14] == "All" || InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14] == GameManager.StageFriendArray[State_Script.State_Character_Num, 2])
							{
								Change_Equip();
								Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
							}
							else
							{
								Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[448] + " " + StaticData.ClassStringArray[int.Parse(InventoryDataSheet.ArmorData[int.Parse(InventoryDataSheet.DragInventory[2]), 14])]);
							}
						}
						else
						{
							Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[450]);
						}
					}
					else
					{
						Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[422]);
					}
				}
			}
			else
			{
				// Drag_Type "State" means Equip_Drag_Begin on a filled slot set up
				// Inventory_UI.Drag_Equip. Only moving a weapon between slots 0 and 1 is accepted.
				if (Inventory_View.Drag_Type == "State")
				{
					if (Inventory_UI.Drag_Equip[0] == "24" && Inven_Name == "1")
					{
						// Dragged from slot 0 (tag "24") onto slot 1: slot 0 takes slot 1's
						// current string and slot 1 takes the dragged "index_buildUp", swapping
						// the two. For example, "5_null" and "-1_null" become "-1_null" and
						// "5_null".
						GameManager.StageHeroArray[State_Script.State_Character_Num, 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
						GameManager.StageHeroArray[State_Script.State_Character_Num, 25] = Inventory_UI.Drag_Equip[2] + "_" + Inventory_UI.Drag_Equip[3];
						// Mirrors both columns into HeroArrayData, at the row given by the stage
						// hero's column 0.
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
						StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
						Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
					}
					else if (Inventory_UI.Drag_Equip[0] == "25" && Inven_Name == "0")
					{
						GameManager.StageHeroArray[State_Script.State_Character_Num, 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
						GameManager.StageHeroArray[State_Script.State_Character_Num, 24] = Inventory_UI.Drag_Equip[2] + "_" + Inventory_UI.Drag_Equip[3];
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
						CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
						StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
						Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
					}
					else
					{
						// Any other state-to-state drop shows that slot's wrong-item message and
						// changes nothing.
						text2 = Inven_Name;
						if (text2 == "4")
						{
							Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[420]);
						}
						else if (text2 == "0")
						{
							Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[417]);
						}
						else if (text2 == "1")
						{
							Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[417]);
						}
						else if (text2 == "2")
						{
							Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[419]);
						}
						else if (text2 == "3")
						{
							Inventory_UI.ErrorMessage(StaticData.MessageBoxStringArray[418]);
						}
					}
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
		}
	}

	/// <summary>
	/// Puts the dragged inventory item into this slot and returns the previous item to the
	/// inventory. Callers must validate the item first, because the stored string is written before
	/// any check.
	/// </summary>
	public virtual void Change_Equip()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		if (State_Script.State_Character_Type == "hero")
		{
			if (true)
			{
				if (Inven_Name == "4")
				{
					// The old value is split before it is overwritten, so it can be returned to
					// the inventory below.
					ToInventoryItem = GameManager.StageHeroArray[State_Script.State_Character_Num, 28].Split(new char[1] { '_' });
					ToInventoryItemType = "ArmorData";
					GameManager.StageHeroArray[State_Script.State_Character_Num, 28] = InventoryDataSheet.DragInventory[2] + "_" + InventoryDataSheet.DragInventory[4];
				}
				else if (Inven_Name == "0")
				{
					ToInventoryItem = GameManager.StageHeroArray[State_Script.State_Character_Num, 24].Split(new char[1] { '_' });
					ToInventoryItemType = "WeaponData";
					GameManager.StageHeroArray[State_Script.State_Character_Num, 24] = InventoryDataSheet.DragInventory[2] + "_" + InventoryDataSheet.DragInventory[4];
					// After slot 0 changes, the other weapon is unequipped into the inventory if
					// both weapons are "Shield" in WeaponData column 4, or if hero column 79 is
					// "false" and either weapon has column 6 "true". An index of "-1" skips the
					// lookups on the other weapon.
					Other_Weapon_Cal_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 25].Split(new char[1] { '_' });
					if ((Other_Weapon_Cal_Dummy[0] != "-1" && InventoryDataSheet.WeaponData[int.Parse(Other_Weapon_Cal_Dummy[0]), 4] == "Shield" && InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] == "Shield") || (GameManager.StageHeroArray[State_Script.State_Character_Num, 79] == "false" && (InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 6] == "true" || (Other_Weapon_Cal_Dummy[0] != "-1" && InventoryDataSheet.WeaponData[int.Parse(Other_Weapon_Cal_Dummy[0]), 6] == "true"))))
					{
						// ItemInsertOk receives the removed weapon's whole "index_buildUp" string
						// before its slot is set to "-1_null".
						StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 25], ToInventoryItemType, 1, 0, -10000, false, false);
						GameManager.StageHeroArray[State_Script.State_Character_Num, 25] = "-1_null";
					}
				}
				else if (Inven_Name == "1")
				{
					ToInventoryItem = GameManager.StageHeroArray[State_Script.State_Character_Num, 25].Split(new char[1] { '_' });
					ToInventoryItemType = "WeaponData";
					GameManager.StageHeroArray[State_Script.State_Character_Num, 25] = InventoryDataSheet.DragInventory[2] + "_" + InventoryDataSheet.DragInventory[4];
					Other_Weapon_Cal_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 24].Split(new char[1] { '_' });
					if ((Other_Weapon_Cal_Dummy[0] != "-1" && InventoryDataSheet.WeaponData[int.Parse(Other_Weapon_Cal_Dummy[0]), 4] == "Shield" && InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] == "Shield") || (GameManager.StageHeroArray[State_Script.State_Character_Num, 79] == "false" && (InventoryDataSheet.WeaponData[int.Parse(InventoryDataSheet.DragInventory[2]), 6] == "true" || (Other_Weapon_Cal_Dummy[0] != "-1" && InventoryDataSheet.WeaponData[int.Parse(Other_Weapon_Cal_Dummy[0]), 6] == "true"))))
					{
						StaticFunction.ItemInsertOk(GameManager.StageHeroArray[State_Script.State_Character_Num, 24], ToInventoryItemType, 1, 0, -10000, false, false);
						GameManager.StageHeroArray[State_Script.State_Character_Num, 24] = "-1_null";
					}
				}
				else if (Inven_Name == "2")
				{
					ToInventoryItem = GameManager.StageHeroArray[State_Script.State_Character_Num, 26].Split(new char[1] { '_' });
					ToInventoryItemType = "ArmorData";
					GameManager.StageHeroArray[State_Script.State_Character_Num, 26] = InventoryDataSheet.DragInventory[2] + "_" + InventoryDataSheet.DragInventory[4];
				}
				else if (Inven_Name == "3")
				{
					ToInventoryItem = GameManager.StageHeroArray[State_Script.State_Character_Num, 27].Split(new char[1] { '_' });
					ToInventoryItemType = "ArmorData";
					GameManager.StageHeroArray[State_Script.State_Character_Num, 27] = InventoryDataSheet.DragInventory[2] + "_" + InventoryDataSheet.DragInventory[4];
				}
			}
			// Inside the Stage scene only the stage array changes. Outside it, stats are
			// recalculated with both flags true and all five slot columns are copied into
			// HeroArrayData.
			if (SceneManager.GetActiveScene().name == "Stage")
			{
				GameManager.HeroCalculation(State_Script.State_Character_Num, false, false, null);
			}
			else
			{
				GameManager.HeroCalculation(State_Script.State_Character_Num, true, true, null);
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 24] = GameManager.StageHeroArray[State_Script.State_Character_Num, 24];
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 25] = GameManager.StageHeroArray[State_Script.State_Character_Num, 25];
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 26] = GameManager.StageHeroArray[State_Script.State_Character_Num, 26];
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 27] = GameManager.StageHeroArray[State_Script.State_Character_Num, 27];
				CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), 28] = GameManager.StageHeroArray[State_Script.State_Character_Num, 28];
			}
			State_Script.Data_Start = true;
		}
		else if (State_Script.State_Character_Type == "friend")
		{
			if (Inven_Name == "4")
			{
				// "false" in column 63 means no accessory. It is treated as "-1_null", so nothing
				// is returned to the inventory.
				if (GameManager.StageFriendArray[State_Script.State_Character_Num, 63] == "false")
				{
					ToInventoryItem = "-1_null".Split(new char[1] { '_' });
					ToInventoryItemType = "ArmorData";
				}
				else
				{
					ToInventoryItem = GameManager.StageFriendArray[State_Script.State_Character_Num, 63].Split(new char[1] { '_' });
					ToInventoryItemType = "ArmorData";
				}
				GameManager.StageFriendArray[State_Script.State_Character_Num, 63] = InventoryDataSheet.DragInventory[2] + "_" + InventoryDataSheet.DragInventory[4];
				if (SceneManager.GetActiveScene().name == "Stage")
				{
					GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, false, false);
				}
				else
				{
					GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, true, true);
				}
				State_Script.Data_Start = true;
			}
		}
		// Swaps with the dragged inventory row, whose column 3 holds a count stored as text. With
		// a count of "1" the row is overwritten in place with the old item; with more, the count
		// drops by one and the old item is inserted elsewhere, so "3" becomes "2".
		if (int.Parse(ToInventoryItem[0]) >= 0)
		{
			if (InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3] == "1")
			{
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 1] = ToInventoryItemType;
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 2] = ToInventoryItem[0];
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3] = "1";
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 4] = ToInventoryItem[1];
			}
			else
			{
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3] = (int.Parse(InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3]) - 1).ToString();
				StaticFunction.ItemInsertOk(ToInventoryItem[0] + "_" + ToInventoryItem[1], ToInventoryItemType, 1, 0, -10000, false, false);
			}
		}
		else
		{
			// Nothing to return: the count drops by one, and when it reaches "0" the row's other
			// columns become "null" and the inventory cursor is hidden.
			InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3] = (int.Parse(InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3]) - 1).ToString();
			if (InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 3] == "0")
			{
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 0] = "null";
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 1] = "null";
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 2] = "null";
				InventoryDataSheet.Inventory[int.Parse(InventoryDataSheet.DragInventory[0]), 4] = "null";
				Inventory_UI.Inven_Cursor("Inventory", -1, -1);
			}
		}
		// Runs after every change. In the Stage scene, the character's button is also rebuilt
		// using GameManager.FirstClik.
		GameManager.Stage_Skill_Black_Cal();
		if (SceneManager.GetActiveScene().name == "Stage")
		{
			GameManager.CreatPlayerButton(State_Script.State_Character_Type, State_Script.State_Character_Num, GameManager.FirstClik);
		}
	}

	/// <summary>
	/// Resolves this slot's item into Equip_Type, Equip_Num and Equip_Build_Up, then for
	/// "Item_Button_Click" opens or closes the detail view. Hero slots read their own column, while
	/// friend and enemy slots 0 to 3 index the column 57 split, with build-up fixed to "null".
	/// </summary>
	public virtual void Equip_Play_Button(string Button_Type)
	{
		Equip_Type = null;
		Equip_Num = null;
		Equip_Build_Up = null;
		// Friend or enemy column 57 is split once up front; hero branches overwrite Equip_Dummy
		// per slot.
		if (State_Script.State_Character_Type == "friend")
		{
			Equip_Dummy = GameManager.StageFriendArray[State_Script.State_Character_Num, 57].Split(new char[1] { '_' });
		}
		else if (State_Script.State_Character_Type == "enemy")
		{
			Equip_Dummy = GameManager.StageEnemyArray[State_Script.State_Character_Num, 57].Split(new char[1] { '_' });
		}
		if (true)
		{
			if (Inven_Name == "0")
			{
				if (State_Script.State_Character_Type == "hero")
				{
					Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 24].Split(new char[1] { '_' });
					Equip_Num = Equip_Dummy[0];
					Equip_Build_Up = Equip_Dummy[1];
					Equip_Type = "WeaponData";
				}
				else
				{
					Equip_Num = Equip_Dummy[0];
					Equip_Build_Up = "null";
					Equip_Type = "WeaponData";
				}
			}
			else if (Inven_Name == "1")
			{
				if (State_Script.State_Character_Type == "hero")
				{
					Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 25].Split(new char[1] { '_' });
					Equip_Num = Equip_Dummy[0];
					Equip_Build_Up = Equip_Dummy[1];
					Equip_Type = "WeaponData";
				}
				else
				{
					Equip_Num = Equip_Dummy[1];
					Equip_Build_Up = "null";
					Equip_Type = "WeaponData";
				}
			}
			else if (Inven_Name == "2")
			{
				if (State_Script.State_Character_Type == "hero")
				{
					Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 26].Split(new char[1] { '_' });
					Equip_Num = Equip_Dummy[0];
					Equip_Build_Up = Equip_Dummy[1];
					Equip_Type = "ArmorData";
				}
				else
				{
					Equip_Num = Equip_Dummy[2];
					Equip_Build_Up = "null";
					Equip_Type = "ArmorData";
				}
			}
			else if (Inven_Name == "3")
			{
				if (State_Script.State_Character_Type == "hero")
				{
					Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 27].Split(new char[1] { '_' });
					Equip_Num = Equip_Dummy[0];
					Equip_Build_Up = Equip_Dummy[1];
					Equip_Type = "ArmorData";
				}
				else
				{
					Equip_Num = Equip_Dummy[3];
					Equip_Build_Up = "null";
					Equip_Type = "ArmorData";
				}
			}
			else if (Inven_Name == "4")
			{
				if (State_Script.State_Character_Type == "hero")
				{
					Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 28].Split(new char[1] { '_' });
					Equip_Num = Equip_Dummy[0];
					Equip_Build_Up = Equip_Dummy[1];
					Equip_Type = "ArmorData";
				}
				else if (State_Script.State_Character_Type == "friend")
				{
					// Column 63 "false" maps to index "-1", so the click below closes the view
					// instead of opening one.
					if (GameManager.StageFriendArray[State_Script.State_Character_Num, 63] == "false")
					{
						Equip_Num = "-1";
						Equip_Build_Up = "null";
					}
					else
					{
						Equip_Dummy = GameManager.StageFriendArray[State_Script.State_Character_Num, 63].Split(new char[1] { '_' });
						Equip_Num = Equip_Dummy[0];
						Equip_Build_Up = Equip_Dummy[1];
					}
					Equip_Type = "ArmorData";
				}
				else
				{
					// Enemy slot 4 holds no item. It calls State_Script.Static_State_Help_On
					// instead, and Equip_Type stays null.
					Equip_Num = "-1";
					State_Script.Static_State_Help_On();
				}
			}
		}
		string text2 = Button_Type;
		if (true)
		{
			if (text2 == "Item_Button_Click")
			{
				// Any index of 0 or above opens the view. int.Parse throws if Equip_Num was never
				// set by the branches above.
				if (int.Parse(Equip_Num) >= 0)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
					// The old view is closed and reopened before the three item fields are set,
					// and Cal_Start is set last, after all of them.
					Inventory_UI.Now_Detail_View_Source = "State";
					Item_View.CloseButton();
					Inventory_UI.Item_View_On();
					Item_View.View_Item_Type = Equip_Type;
					Item_View.View_Item_Num = Equip_Num;
					Item_View.View_Item_Build_Up = Equip_Build_Up;
					Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
					Item_View.Cal_Start = true;
				}
				else
				{
					// An empty slot closes the detail view only if this screen opened it, leaving
					// views from other sources alone, and then hides the cursor with -1, -1.
					if (Inventory_UI.Now_Detail_View_Source == "State")
					{
						Inventory_UI.Now_Detail_View_Source = null;
						Item_View.CloseButton();
					}
					Inventory_UI.Inven_Cursor("State", -1, -1);
				}
			}
		}
	}

	/// <summary>
	/// Publishes the slot's contents into Inventory_UI.Drag_Equip: [0] the source column as text,
	/// [1] the sheet name, [2] the item index, [3] the build-up, [4] the item category and [5] the
	/// slot id. Equip_Drop on the target slot reads [0], [2] and [3] to swap weapons.
	/// </summary>
	public virtual void Equip_Drag_Begin()
	{
		Inventory_UI.Drag_Equip[5] = Inven_Name;
		if (State_Script.State_Character_Type == "hero")
		{
			if (true)
			{
				if (Inven_Name == "4")
				{
					Inventory_UI.Drag_Equip[0] = "28";
					Inventory_UI.Drag_Equip[1] = "ArmorData";
					Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 28].Split(new char[1] { '_' });
					Inventory_UI.Drag_Equip[2] = Inventory_UI.Drag_Equip_Dummy[0];
					Inventory_UI.Drag_Equip[3] = Inventory_UI.Drag_Equip_Dummy[1];
					Inventory_UI.Drag_Equip[4] = "Accessory";
				}
				else if (Inven_Name == "0")
				{
					Inventory_UI.Drag_Equip[0] = "24";
					Inventory_UI.Drag_Equip[1] = "WeaponData";
					Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 24].Split(new char[1] { '_' });
					Inventory_UI.Drag_Equip[2] = Inventory_UI.Drag_Equip_Dummy[0];
					Inventory_UI.Drag_Equip[3] = Inventory_UI.Drag_Equip_Dummy[1];
					Inventory_UI.Drag_Equip[4] = "Weapon";
				}
				else if (Inven_Name == "1")
				{
					Inventory_UI.Drag_Equip[0] = "25";
					Inventory_UI.Drag_Equip[1] = "WeaponData";
					Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 25].Split(new char[1] { '_' });
					Inventory_UI.Drag_Equip[2] = Inventory_UI.Drag_Equip_Dummy[0];
					Inventory_UI.Drag_Equip[3] = Inventory_UI.Drag_Equip_Dummy[1];
					Inventory_UI.Drag_Equip[4] = "Weapon";
				}
				else if (Inven_Name == "2")
				{
					Inventory_UI.Drag_Equip[0] = "26";
					Inventory_UI.Drag_Equip[1] = "ArmorData";
					Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 26].Split(new char[1] { '_' });
					Inventory_UI.Drag_Equip[2] = Inventory_UI.Drag_Equip_Dummy[0];
					Inventory_UI.Drag_Equip[3] = Inventory_UI.Drag_Equip_Dummy[1];
					Inventory_UI.Drag_Equip[4] = "Headgear";
				}
				else if (Inven_Name == "3")
				{
					Inventory_UI.Drag_Equip[0] = "27";
					Inventory_UI.Drag_Equip[1] = "ArmorData";
					Inventory_UI.Drag_Equip_Dummy = GameManager.StageHeroArray[State_Script.State_Character_Num, 27].Split(new char[1] { '_' });
					Inventory_UI.Drag_Equip[2] = Inventory_UI.Drag_Equip_Dummy[0];
					Inventory_UI.Drag_Equip[3] = Inventory_UI.Drag_Equip_Dummy[1];
					Inventory_UI.Drag_Equip[4] = "Armor";
				}
			}
			// Only an occupied slot starts a drag. Empty slots clear Drag_Type and Drag_On, so a
			// later drop does nothing.
			if (int.Parse(Inventory_UI.Drag_Equip_Dummy[0]) >= 0)
			{
				GameManager.Skill_Item_Select = "State";
				Inventory_View.Drag_Type = "State";
				Inventory_View.Drag_On = true;
				Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
			}
			else
			{
				Inventory_View.Drag_Type = null;
				Inventory_View.Drag_On = false;
			}
		}
		else
		{
			// Enemies cannot start a drag, and friends can start one only from slot 4, where
			// column 63 is read.
			if (!(State_Script.State_Character_Type == "friend"))
			{
				return;
			}
			string text2 = Inven_Name;
			if (text2 == "4")
			{
				Inventory_UI.Drag_Equip[0] = "63";
				Inventory_UI.Drag_Equip_Dummy = GameManager.StageFriendArray[State_Script.State_Character_Num, 63].Split(new char[1] { '_' });
				Inventory_UI.Drag_Equip[1] = "ArmorData";
				Inventory_UI.Drag_Equip[2] = Inventory_UI.Drag_Equip_Dummy[0];
				// A friend value of "false" has no '_' part, so [3] falls back to "null".
				Inventory_UI.Drag_Equip[3] = ((Inventory_UI.Drag_Equip_Dummy.Length > 1) ? Inventory_UI.Drag_Equip_Dummy[1] : "null");
				Inventory_UI.Drag_Equip[4] = "Accessory";
			}
			// A "false" value cancels the drag, just as a negative hero index does.
			if (Inventory_UI.Drag_Equip_Dummy[0] == "false")
			{
				Inventory_View.Drag_Type = null;
				Inventory_View.Drag_On = false;
			}
			else
			{
				GameManager.Skill_Item_Select = "State";
				Inventory_View.Drag_Type = "State";
				Inventory_View.Drag_On = true;
				Inventory_UI.Inven_Cursor("State", base.transform.position.x, base.transform.position.y);
			}
		}
	}

	public void Main()
	{
	}
}

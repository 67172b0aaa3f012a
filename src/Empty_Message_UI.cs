/*
 * A discard dialog: its static fields (target kind, item number, type, build-up, maximum and
 * chosen count) are read when its buttons are pressed. Plus and minus move the chosen count, and
 * Yes removes items from the inventory, clears every build-up slot, or empties one equipment slot
 * of a hero or friend, depending on Erase_Target. Yes and Close both reset the inventory's empty
 * icon sprite and destroy the dialog. Awake copies the three button objects into statics, so those
 * statics point at the dialog awoken last.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class Empty_Message_UI : MonoBehaviour
{
	[NonSerialized]
	public static string Erase_Target;

	[NonSerialized]
	public static string Item_Type;

	[NonSerialized]
	public static string Item_Num;

	[NonSerialized]
	public static string Item_BuildUp;

	[NonSerialized]
	public static int Item_MaxCount;

	[NonSerialized]
	public static int Item_CalCount;

	public Text Item_Count;

	public GameObject Empty_Yes_Button;

	[NonSerialized]
	public static GameObject Static_Empty_Yes_Button;

	public GameObject Item_Count_Plus;

	public GameObject Item_Count_Minus;

	[NonSerialized]
	public static GameObject Static_Item_Count_Minus;

	[NonSerialized]
	public static GameObject Static_Item_Count_Plus;

	private int DE_i;

	public virtual void Awake()
	{
		Static_Item_Count_Minus = Item_Count_Minus;
		Static_Item_Count_Plus = Item_Count_Plus;
		Static_Empty_Yes_Button = Empty_Yes_Button;
	}

	public virtual void Update()
	{
		// With no item number set, the label is left untouched; otherwise it shows the chosen
		// count every frame.
		if (Item_Num == null)
		{
			return;
		}
		Item_Count.text = Item_CalCount.ToString();
	}

	public virtual void Item_Minus_Button()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		// The count has no lower bound here: only turning minus off once it reaches 1 stops it,
		// e.g. 2 gives 1 and minus goes inactive.
		Item_CalCount--;
		Item_Count_Plus.GetComponent<Button>().interactable = true;
		if (Item_CalCount <= 1)
		{
			Item_Count_Minus.GetComponent<Button>().interactable = false;
		}
	}

	public virtual void Item_Plus_Button()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		Item_CalCount++;
		Item_Count_Minus.GetComponent<Button>().interactable = true;
		// Only an exact match turns plus off, e.g. with a maximum of 3, going from 2 to 3 makes
		// plus inactive.
		if (Item_CalCount == Item_MaxCount)
		{
			Item_Count_Plus.GetComponent<Button>().interactable = false;
		}
	}

	public virtual void EmptyMessageClose()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
		Inventory_UI.Static_Empty_Icon.sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Empty_Icon", typeof(Sprite));
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void EmptyMessageYes()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Empty);
		if (Erase_Target == "Inven")
		{
			// The key joins number and build-up with '_', e.g. 12 and 3 give "12_3", and the count
			// is passed negated, e.g. 2 gives -2.
			StaticFunction.ItemInsertOk(Item_Num + "_" + Item_BuildUp, Item_Type, -Item_CalCount, 0, -1, false, true);
			// Discarding the whole stack resets the inventory cursor to -1,-1.
			if (Item_CalCount == Item_MaxCount)
			{
				Inventory_UI.Inven_Cursor("Inventory", -1, -1);
			}
		}
		else if (Erase_Target == "BuildUp")
		{
			DE_i = 0;
			while (DE_i < InventoryDataSheet.AllInventoryCountMax)
			{
				Build_Up_Slot.BuildUp_Item_Slot[DE_i] = "null";
				DE_i++;
			}
			Build_Up_UI_Script.BuildUp_Select_Num = -1;
			Build_Up_UI_Script.Select_Cover_Action = "Close";
			Build_Up_UI_Script.Contents_Ani_String = "Left";
			Inventory_UI.Inven_Cursor("BuildUp", -1, -1);
		}
		else if (Erase_Target == "State")
		{
			if (State_Script.State_Character_Type == "hero")
			{
				// Drag_Equip[0] gives the equipment column; outside Stage, the hero's row in
				// HeroArrayData comes from column 0 of StageHeroArray.
				GameManager.StageHeroArray[State_Script.State_Character_Num, int.Parse(Inventory_UI.Drag_Equip[0])] = "-1_null";
				if (SceneManager.GetActiveScene().name == "Stage")
				{
					GameManager.HeroCalculation(State_Script.State_Character_Num, false, false, null);
				}
				else
				{
					GameManager.HeroCalculation(State_Script.State_Character_Num, true, true, null);
					CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[State_Script.State_Character_Num, 0]), int.Parse(Inventory_UI.Drag_Equip[0])] = "-1_null";
				}
			}
			else if (State_Script.State_Character_Type == "friend")
			{
				GameManager.StageFriendArray[State_Script.State_Character_Num, int.Parse(Inventory_UI.Drag_Equip[0])] = "false";
				if (SceneManager.GetActiveScene().name == "Stage")
				{
					GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, false, false);
				}
				else
				{
					GameManager.FriendEnemyCalculation(4, State_Script.State_Character_Num, true, true);
				}
			}
			State_Script.Data_Start = true;
			Inventory_UI.Inven_Cursor("State", -1, -1);
		}
		Inventory_UI.Static_Empty_Icon.sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Empty_Icon", typeof(Sprite));
		UnityEngine.Object.Destroy(gameObject);
	}
}

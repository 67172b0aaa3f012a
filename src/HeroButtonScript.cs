/*
 * Drives one hero portrait button in the inventory UI, working in two modes chosen by
 * Inventory_UI.Shop_BuildUp_CList. Each frame, Update maps the button's index and the current list
 * page to a hero, loads that hero's face sprite, and in "Shop" mode tints Guide white or red
 * depending on whether the chosen equipment slot holds an item. Pressing the button in "Shop" mode
 * opens Item_View_2 for that slot's item, or an empty view. Otherwise the press hides the
 * inventory and opens the state inventory for that hero.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class HeroButtonScript : MonoBehaviour 
{
	int Hero_Num;
	int SlotNum;
	string Equip_Item_Type;
	public Image Guide;
	int ObjNum;
	string[] Non_Item_Num;

    
    
    public void Awake()

	{
         
	}

	// Use this for initialization
	public void Start () {

		// ObjNum comes from the GameObject name, so "Hero_Button_3" gives 3. Any other text after
		// the prefix makes int.Parse throw.
		ObjNum = int.Parse(  this.name.Replace("Hero_Button_","")   );

	}

	// Update is called once per frame
	public void Update () {

		if(Inventory_UI.Shop_BuildUp_CList == "Shop")
		{
			// The list index is ObjNum plus the page times (button count minus 2). With 7 buttons,
			// page 2 and ObjNum 1 it is 1 + 2*5 = 11. It is bounded by VillageHeroArray.Length in
			// both modes.
			if(ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2) < StaticData.VillageHeroArray.Length)
			{
				if(Shop_UI_Script.EquipUseCharacter[ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2),0] != null)
				{
					// Columns 0, 1 and 2 of the row hold the hero index, the slot column and the
					// item type, all as strings.
					Hero_Num = int.Parse( Shop_UI_Script.EquipUseCharacter[ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2),0] );
					SlotNum = int.Parse( Shop_UI_Script.EquipUseCharacter[ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2),1] );
					Equip_Item_Type = Shop_UI_Script.EquipUseCharacter[ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2),2];

					this.GetComponent<Image>().sprite = Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageHeroArray[Hero_Num,4], typeof(Sprite)) as Sprite;

					// "-1_null" marks an empty slot, which turns Guide red.
					if(GameManager.StageHeroArray[Hero_Num,SlotNum] != "-1_null") Guide.color = new Color(1f,1f,1f,1f);
					else Guide.color = new Color(1f,0f,0f,1f);
				}
			}
		}
		else
		{
			if(ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2) < StaticData.VillageHeroArray.Length)
			{
				Hero_Num = int.Parse( StaticData.VillageHeroArray[ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2)] );

				this.GetComponent<Image>().sprite = Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageHeroArray[Hero_Num,4], typeof(Sprite)) as Sprite;
				Guide.color = new Color(1f,1f,1f,1f);
			}
		}

	}

	public void HeroButton_Down()
	{
		if(Inventory_UI.Shop_BuildUp_CList == "Shop")
		{
			// Hero_Num, SlotNum and Equip_Item_Type are not recomputed here; they are the values
			// the last Update stored.
			if(Shop_UI_Script.EquipUseCharacter[ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2),0] != null)
			{
				// The slot value splits on '_' into an item number and a build-up value. An item
				// number of "-1" means the slot is empty.
				Non_Item_Num = GameManager.StageHeroArray[Hero_Num,SlotNum].Split('_');


				if(Non_Item_Num[0] == "-1")
				{
					
					StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);

					Item_View_2.CloseButton ();

					Inventory_UI.Item_View_2_On();
								
					Item_View_2.View_Item_Num = "null";
					Item_View_2.View_Item_Type = "null";
					Item_View_2.View_Item_Build_Up = "null";

					Item_View_2.HeroFace_Data = GameManager.StageHeroArray[Hero_Num,4];
					Item_View_2.HeroFace_Guide = "Red";

					Item_View_2.Cal_Start = true;

					// Shop_HeroButton_Num is -1 for an empty slot and the hero index otherwise.
					Item_View.Shop_HeroButton_Num = -1;
					Item_View.Cal_Start = true;
				}
				else
				{

					StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);

					Inventory_UI.Inven_Cursor("Shop",this.transform.position.x,this.transform.position.y);

					Item_View_2.CloseButton ();

					Inventory_UI.Item_View_2_On();



					Item_View_2.View_Item_Type = Equip_Item_Type;
					Item_View_2.View_Item_Num = Non_Item_Num[0];
					Item_View_2.View_Item_Build_Up = Non_Item_Num[1];

					Item_View_2.HeroFace_Data = GameManager.StageHeroArray[Hero_Num,4];
					Item_View_2.HeroFace_Guide = "Gold";

					Item_View_2.Cal_Start = true;

					Item_View.Shop_HeroButton_Num = Hero_Num;
					Item_View.Cal_Start = true;
				}

			}

		}
		else
		{
			Inventory_UI.Static_Inventory_UI.SetActive(false);
			Inventory_UI.Inventory_On = false;

			if(Inventory_UI.Now_Detail_View_Source == "Inventory")
			{
				Inventory_UI.Now_Detail_View_Source = null;
				Item_View.CloseButton();
			}


			Inventory_UI.Inven_Cursor("State_Inven",this.transform.position.x,this.transform.position.y);


			//가상의 페이지 변수를 넣어 해당하는 몹에 대한 스탯을 표현해준다.
			StaticFunction.InvetoryPageNum = 0;

			// The state view gets the same page-adjusted index that Update used.
			State_Inventory.VillageHeroArray_Num = ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2);
			StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
			Inventory_UI.Static_State_Inven.SetActive(true);

			State_Inventory.Data_Start = true;

		}

	}

	public void HeroButton_Up()
	{
		if(Inventory_UI.Shop_BuildUp_CList == "Shop")
		if(Shop_UI_Script.EquipUseCharacter[ObjNum + Inventory_UI.EquipUseCharacter_List * (Inventory_UI.Static_UseCharacter_Button.Length -2),0] != null)
		{
			Non_Item_Num = GameManager.StageHeroArray[Hero_Num,SlotNum].Split('_');
			// On release, the empty-slot view is closed again, so it stays open only while the
			// button is held.
			if(Non_Item_Num[0] == "-1") Item_View_2.CloseButton();
		}
	}


	public void Main () {}
}

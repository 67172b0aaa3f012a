/*
 * Shows the face of the hero chosen by a shared static index and switches heroes on swipes. It
 * also clears the build-up selection when a "State_Inven_Erase" drag is dropped.
 * State_Inven_Item_View reads VillageHeroArray_Num to pick the hero's row, and Data_Start makes
 * Update reload the face once after each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class State_Inventory : MonoBehaviour
{
    /// <summary>
    /// Index into StaticData.VillageHeroArray; InvenPageEndDrag wraps it at both ends to keep it in
    /// range.
    /// </summary>
    public static int             VillageHeroArray_Num = 0;
    public Image                  HeroFace;
    private int                   HeroArrayNum;
    /// <summary>
    /// Starts true so the first Update loads the face, and is set again after each hero switch.
    /// </summary>
    public static bool            Data_Start = true;
    private float                 InvenPageStart_X;
    private float                 InvenPageEnd_X;
    private int                   EW_i;

    public virtual void Start () {

    }
	
    public virtual void Update () {
        if (Data_Start == true)
        {
            HeroArrayNum      = int.Parse(StaticData.VillageHeroArray[VillageHeroArray_Num]);
            HeroFace.sprite   = Resources.Load("Texture/A1_FaceTexture/Game_Face_"+GameManager.StageHeroArray[HeroArrayNum, 4], typeof(Sprite)) as Sprite;

            Data_Start = false;
        }
    }

    /// <summary>
    /// Stores the start coordinate from the mouse when Staic_Out_platform is 2, and from the first
    /// touch otherwise. When the flag is true it stores y instead of x, so InvenPageStart_X may
    /// hold a y value.
    /// </summary>
    public virtual void InvenPageBeginDrag (bool Up_Menual_Begin) { // 유니티 웹 - 마우스 입력 Android - 터치 입력
        if (StartStageSheet.Staic_Out_platform == 2)
        {
            if (Up_Menual_Begin == false)
            {
                InvenPageStart_X = Input.mousePosition.x;
            }
            else
            {
                InvenPageStart_X = Input.mousePosition.y;
            }
        }            
        else
        {         
            if (Up_Menual_Begin == false)
            {
                InvenPageStart_X = Input.GetTouch(0).position.x;
            }
            else
            {
                InvenPageStart_X = Input.GetTouch(0).position.y;
            }
        }            
    }

    public virtual void InvenPageEndDrag (bool Up_Menual_End) {  // 유니티 웹 - 마우스 입력 Android - 터치 입력
        Inventory_UI.Inven_Cursor("State_Inven", -1, -1);
        StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);

        if (StartStageSheet.Staic_Out_platform == 2)
        {
            if (Up_Menual_End == false)
            {
                InvenPageEnd_X = Input.mousePosition.x;
            }
            else
            {
                InvenPageEnd_X = Input.mousePosition.y;
            }
        }            
        else
        {         
            if (Up_Menual_End == false)
            {
                InvenPageEnd_X = Input.GetTouch(0).position.x;
            }
            else
            {
                InvenPageEnd_X = Input.GetTouch(0).position.y;
            }
        }

        // A negative delta moves to the next hero, a positive one to the previous hero, and zero
        // changes nothing. With three heroes at index 2, a swipe from 300 to 100 gives -200 and
        // wraps to index 0.
        if (!(0 <= InvenPageEnd_X - InvenPageStart_X)) 
        {
            if(VillageHeroArray_Num + 1  < StaticData.VillageHeroArray.Length)
            {
                VillageHeroArray_Num = VillageHeroArray_Num + 1;
            } else 
            {
                VillageHeroArray_Num = 0;
            }

            Data_Start = true;
        } else if(!(0 >= InvenPageEnd_X - InvenPageStart_X)) 
        {
            if (VillageHeroArray_Num - 1 < 0) 
            {
                VillageHeroArray_Num = StaticData.VillageHeroArray.Length - 1;
            } else 
            {
                VillageHeroArray_Num = VillageHeroArray_Num - 1;
            }

            Data_Start = true;
        }
        print("EndD rag");
    }

    public virtual void Equip_Drop() {
        if (Inventory_View.Drag_Type == "State_Inven_Erase") {
            Inventory_UI.Inven_Cursor("BuildUp", -1, -1);
            StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);

            // Every build-up slot up to AllInventoryCountMax is reset to the string "null", the
            // same marker used elsewhere for an empty value.
            for (EW_i = 0; EW_i < InventoryDataSheet.AllInventoryCountMax; EW_i++) {
                Build_Up_Slot.BuildUp_Item_Slot[EW_i] = "null";
            }

            Build_Up_UI_Script.BuildUp_Select_Num       = -1;
            Build_Up_UI_Script.Select_Cover_Action      = "Close";
            Build_Up_UI_Script.Contents_Ani_String      = "Left";
        }
    }

    public virtual void Main () {

    }
}

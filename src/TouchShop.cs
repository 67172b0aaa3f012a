/*
 * Opens a buy shop when the player clicks or taps this object in the village. Each frame, Update
 * chooses mouse or touch input from the platform flag and casts a ray from the main camera. If the
 * ray strikes this object while the village menu is "NotUse" or "NowDraw", it resets the shared
 * shop selection state in StaticData, builds the shop and spawns a screen cover.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class TouchShop : MonoBehaviour
{
    public virtual void Main()
    {
    }

    /// <summary>
    /// Shop list number, turned into a string and passed to CreatBuyShop as the list to build.
    /// </summary>
    public int BuyList;
    /// <summary>
    /// Only the exact, case-sensitive string "true" enables the shop open button; any other value,
    /// including null or "True", disables it.
    /// </summary>
    public string SmithOpen;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // A nonzero hotControl means an IMGUI control is in use, so presses are ignored that
        // frame; platform value 2 then takes the mouse path and every other value the touch path.
        if (GUIUtility.hotControl == 0)
            if (StartStageSheet.Staic_Out_platform == 2)
            {
                // The non-short-circuit & evaluates both sides, and the click is skipped whenever
                // the pointer is over an EventSystem UI element.
                if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() & Input.GetButtonDown("Fire1"))
                {
                    ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
                    // The hit must be this object itself, not a child collider, and the village
                    // menu state must be "NotUse" or "NowDraw" for the shop to open.
                    if (Physics.Raycast(ray2, out hit2))
                        if (gameObject == hit2.transform.gameObject)
                            if (Game_SceneManager.S_Village_Menu_Now == "NotUse" | Game_SceneManager.S_Village_Menu_Now == "NowDraw")
                            {
                                StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
                                StaticSystemFunction.HeroEquipShop = true;
                                StaticSystemFunction.CreatBuyShop(BuyList.ToString());
                                // Selection and cursor go to -1 and the list page to 0, so the new
                                // shop starts with nothing chosen on its first page.
                                StaticData.ShopSelectItemNum = -1;
                                StaticData.SL_SystemSelect = -1;
                                if (SmithOpen == "true") Inventory_UI.Static_Shop_Open_Button(true);
                                else Inventory_UI.Static_Shop_Open_Button(false);
                                StaticData.SL_SystemListPage = 0;
                                StaticData.ShopSelectCursorInt = -1;
                                // The cover prefab is spawned at the world origin with no
                                // rotation, and its instance replaces any earlier reference in
                                // StaticData.S_Touch_Cover.
                                StaticData.S_Touch_Cover
                                = Instantiate((GameObject)Resources.Load("Prefab/UI/S_Touch_Cover", typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                            }
                }
            }
            else
            {
                // Only the first touch is checked, and only in the frame its phase is Began, so
                // holding or dragging a finger does not reopen the shop.
                if (Input.touchCount > 0 && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray2, out hit2))
                            if (gameObject == hit2.transform.gameObject)
                                if (Game_SceneManager.S_Village_Menu_Now == "NotUse" | Game_SceneManager.S_Village_Menu_Now == "NowDraw")
                                {
                                    // Same opening steps as the mouse path above.
                                    StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
                                    StaticSystemFunction.HeroEquipShop = true;
                                    StaticSystemFunction.CreatBuyShop(BuyList.ToString());
                                    StaticData.ShopSelectItemNum = -1;
                                    StaticData.SL_SystemSelect = -1;
                                    if (SmithOpen == "true") Inventory_UI.Static_Shop_Open_Button(true);
                                    else Inventory_UI.Static_Shop_Open_Button(false);
                                    StaticData.SL_SystemListPage = 0;
                                    StaticData.ShopSelectCursorInt = -1;
                                    StaticData.S_Touch_Cover
                                    = Instantiate((GameObject)Resources.Load("Prefab/UI/S_Touch_Cover", typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                                }
                    }
            }
    }

    public virtual void OnGUI()
    {
    }

    /// <summary>
    /// Reused each frame for the camera ray and its hit result.
    /// </summary>
    private Ray ray2;
    private RaycastHit hit2;
}

/*
 * Runs a drag-and-drop of an inventory or skill icon. OnBeginDrag records the icon's start
 * position and parent and shows a shared dummy icon in its place. OnDrag moves the icon with the
 * touch or mouse and, in the Stage scene, raycasts the world to highlight the character or tile
 * under it. OnEndDrag resolves the drop, dispatching by GameManager.Skill_Item_Select and
 * Skill_Use_Array to DragUseItem (then EndScroll_AutoSkill), DragNextTarget or EndScroll_AutoMove,
 * which write their outcome into static GameManager fields. IsPointerOverUIObject sets UI_Block so
 * a pointer over any UI canvas is not treated as a world target, and OnBeginDrag must run first in
 * each drag because OnDrag reads the object it stores.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Scripting;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class DragHandler : MonoBehaviour
{
    /// <summary>
    /// Set to this object in OnBeginDrag and cleared at the end of OnEndDrag; OnDrag and OnEndDrag
    /// read its position as the pointer's screen position, so it must be set while a drag is
    /// running.
    /// </summary>
    public GameObject ItemBeginDragged;

    /// <summary>
    /// Position captured at drag start; OnEndDrag puts the icon back here after a skill or item
    /// drop, and again when the parent has not changed.
    /// </summary>
    public Vector3 StartPosition;

    /// <summary>
    /// Parent at drag start; OnEndDrag compares the current parent with it to decide whether to
    /// reset the icon's position and opacity.
    /// </summary>
    public Transform startParent;

    /// <summary>
    /// Static and so shared by every instance: set true while the dummy icon is in use for a drag,
    /// false at the end of OnEndDrag and whenever OnDrag runs with Inventory_View.Drag_On false.
    /// </summary>
    [NonSerialized]
    public static bool Dummy_ItemIcon;

    private string Drag_String;

    /// <summary>
    /// Recreated on each IsPointerOverUIObject call and used only within that call.
    /// </summary>
    private PointerEventData eventDataCurrentPosition;

    private GraphicRaycaster uiRaycaster;

    private GraphicRaycaster uiRaycaster_Inven;

    /// <summary>
    /// One list collects hits from every canvas raycast in IsPointerOverUIObject, so a hit on any
    /// single canvas is enough to block.
    /// </summary>
    private List<RaycastResult> results;

    /// <summary>
    /// Result of the most recent IsPointerOverUIObject call: true when any raycast canvas had a
    /// graphic under the pointer. OnDrag and OnEndDrag allow world targeting only while it is
    /// false.
    /// </summary>
    private bool UI_Block;

    public CharacterState Character_DummyScript;

    /// <summary>
    /// Static gate checked together with UI_Block; world targeting during the drag and on the drop
    /// happens only while it is true.
    /// </summary>
    [NonSerialized]
    public static bool SkillItemTurnActive;

    /// <summary>
    /// Last world object hit during the drag. OnDrag compares each new hit with it so the cursor,
    /// face panel and scope tiles are redrawn only when the hit changes, and OnEndDrag clears it at
    /// the end of every drag.
    /// </summary>
    [NonSerialized]
    public static GameObject Start_Skill_DragCharacter;

    /// <summary>
    /// Shared between OnDrag and OnEndDrag; after a successful raycast hit2 holds the object the
    /// drop handlers receive.
    /// </summary>
    private Ray ray2;

    private RaycastHit hit2;

    private string ClickObject_Tag;

    /// <summary>
    /// Set by DragNextTarget when the tile under the drop matches a target kind the use rule
    /// allows.
    /// </summary>
    private bool Friend_Menual_Click_Ok;

    /// <summary>
    /// Rounded tile coordinates of the last target, used as array indices in the drop handlers.
    /// </summary>
    private int Slide_Control_X;

    private int Slide_Control_Y;

    private int Direction_Random;

    /// <summary>
    /// Validation result of a drop: "true", "false", "Scope_false" or "Range_false" in
    /// EndScroll_AutoSkill, "true" or "false" in EndScroll_AutoMove; it picks the success path or
    /// which error message to show.
    /// </summary>
    private string Slide_Control;

    /// <summary>
    /// Holds a flat index into GameManager.StageTileSetArray computed from Slide_Control_X and
    /// Slide_Control_Y.
    /// </summary>
    private int SkillTargetType;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Starts a drag: flags UI scrolling as active and remembers the dragged object, its position
    /// and its parent for OnDrag and OnEndDrag.
    /// </summary>
    public virtual void OnBeginDrag()
    {
        StaticData.UI_Scroll_On = true;
        this.ItemBeginDragged = this.gameObject;
        this.StartPosition = this.gameObject.transform.position;
        this.startParent = this.gameObject.transform.parent.transform;
        // Lets UI raycasts pass through the dragged icon while it moves; OnEndDrag turns this back
        // on.
        this.gameObject.GetComponent<CanvasGroup>().blocksRaycasts = false;
        // In the Stage scene the dummy icon is used only when Skill_Item_Select is neither "Skill"
        // nor "Move"; for those two the real icon stays visible and no dummy is shown.
        if (SceneManager.GetActiveScene().name == "Stage")
        {
            if (GameManager.Skill_Item_Select != "Skill")
            {
                if (GameManager.Skill_Item_Select != "Move")
                {
                    // The dummy copies this icon's sprite and takes its place while this icon's
                    // alpha goes to 0, so only one copy is visible; OnEndDrag restores opaque
                    // white.
                    Inventory_UI.Static_DragDummyIcon.SetActive(true);
                    Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().sprite = this.GetComponent<Image>().sprite;
                    DragHandler.Dummy_ItemIcon = true;
                    Color itemColor = this.GetComponent<Image>().color;
                    itemColor.a = 0;
                    this.GetComponent<Image>().color = itemColor;
                    Inventory_UI.Static_DragDummyIcon.transform.position = this.ItemBeginDragged.transform.position;
                }
            }
        }
        else
        {
            // Outside the Stage scene every drag uses the dummy icon, whatever Skill_Item_Select
            // holds.
            Inventory_UI.Static_DragDummyIcon.SetActive(true);
            Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().sprite = this.GetComponent<Image>().sprite;
            DragHandler.Dummy_ItemIcon = true;
            Color itemColor = this.GetComponent<Image>().color;
            itemColor.a = 0;
            this.GetComponent<Image>().color = itemColor;
            Inventory_UI.Static_DragDummyIcon.transform.position = this.ItemBeginDragged.transform.position;
        }
    }

    /// <summary>
    /// Called per drag update. Nothing is moved unless Inventory_View.Drag_On is true; otherwise
    /// the dummy is made invisible and Dummy_ItemIcon cleared.
    /// </summary>
    public virtual void OnDrag()
    {
        if (Inventory_View.Drag_On == true)
        {
            // Platform values 0 and 1 follow the first touch and any other value follows the
            // mouse; both give screen pixels, which the later ScreenPointToRay and UI raycasts
            // take as input.
            if (StartStageSheet.Staic_Out_platform == 0 | StartStageSheet.Staic_Out_platform == 1)
            {
                this.ItemBeginDragged.transform.position = Input.GetTouch(0).position;
            }
            else
            {
                this.ItemBeginDragged.transform.position = Input.mousePosition;
            }
            if (SceneManager.GetActiveScene().name == "Stage")
            {
                // Refreshes UI_Block for the pointer before the world raycast below, so a pointer
                // over any canvas suppresses targeting this frame.
                this.IsPointerOverUIObject(new Vector2(this.ItemBeginDragged.transform.position.x, this.ItemBeginDragged.transform.position.y), this.ItemBeginDragged.transform.position);
                // For item drags the dummy follows the pointer at full alpha; for Skill and Move
                // drags the dummy stays invisible and the real icon is shown at full alpha
                // instead.
                if (GameManager.Skill_Item_Select != "Skill" && GameManager.Skill_Item_Select != "Move")
                {
                    Color dummyColor = Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color;
                    dummyColor.a = 1;
                    Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color = dummyColor;
                    Inventory_UI.Static_DragDummyIcon.transform.position = this.ItemBeginDragged.transform.position;
                }
                else
                {
                    Color dummyColor = Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color;
                    dummyColor.a = 0;
                    Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color = dummyColor;
                    Color itemColor = this.GetComponent<Image>().color;
                    itemColor.a = 1;
                    this.GetComponent<Image>().color = itemColor;
                }
                DragHandler.Dummy_ItemIcon = true;
                // World targeting runs only while the turn gate is open and no UI lies under the
                // pointer.
                if (DragHandler.SkillItemTurnActive == true & !this.UI_Block)
                {
                    // Skill drags, and item drags whose DragInventory[1] is "ItemData", both pick
                    // a target character or tile here.
                    if (GameManager.Skill_Item_Select == "Skill" | (GameManager.Skill_Item_Select == "Item" && InventoryDataSheet.DragInventory[1] == "ItemData"))
                    {
                        this.ray2 = Camera.main.ScreenPointToRay(this.ItemBeginDragged.transform.position);
                        // The hit is handled only when it differs from the previous one, so moving
                        // within one collider does not redraw the cursor, face panel or scope
                        // every frame.
                        if (Physics.Raycast(this.ray2, out this.hit2, float.PositiveInfinity) && this.hit2.transform.gameObject && this.hit2.transform.gameObject != DragHandler.Start_Skill_DragCharacter)
                        {
                            DragHandler.Start_Skill_DragCharacter = this.hit2.transform.gameObject;
                            GameManager.SelectCursorCenter(DragHandler.Start_Skill_DragCharacter.transform.position.x, DragHandler.Start_Skill_DragCharacter.transform.position.y);
                            // A hit tagged Character shows its face panel through
                            // GUI_Draw_RightFace; any other hit hides both right-face objects. In
                            // both cases an open Item_View is closed together with the inventory
                            // for skills, or repositioned for items (centred on a character,
                            // returned otherwise).
                            if (DragHandler.Start_Skill_DragCharacter.transform.gameObject.transform.tag == "Character")
                            {
                                this.Character_DummyScript = (CharacterState)DragHandler.Start_Skill_DragCharacter.transform.gameObject.GetComponent(typeof(CharacterState));
                                GameManager.R_Skill_UI_Ckeck = "Defense";
                                GameManager.GUI_Draw_RightFace(this.Character_DummyScript.Character_Type, this.Character_DummyScript.Character_Num, false);
                                if (StaticData.Item_View_Canvas)
                                {
                                    if (GameManager.Skill_Item_Select == "Skill")
                                    {
                                        Item_View.CloseButton();
                                        Inventory_UI.Static_Inventory_UI.SetActive(false);
                                        Inventory_UI.Inventory_On = false;
                                    }
                                    else
                                    {
                                        if (GameManager.Skill_Item_Select == "Item")
                                        {
                                            Item_View.Center_ItemView();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (StaticData.Item_View_Canvas)
                                {
                                    if (GameManager.Skill_Item_Select == "Skill")
                                    {
                                        Item_View.CloseButton();
                                        Inventory_UI.Static_Inventory_UI.SetActive(false);
                                        Inventory_UI.Inventory_On = false;
                                    }
                                    else
                                    {
                                        if (GameManager.Skill_Item_Select == "Item")
                                        {
                                            Item_View.Return_ItemView();
                                        }
                                    }
                                }
                                GameManager.Static_Face_Right_Object.SetActive(false);
                                GameManager.Static_Face_Right_Buff_Object.SetActive(false);
                            }
                            // A positive scope size redraws the scope tiles around the hit
                            // object's rounded position, clearing the previous ones first so only
                            // one scope is shown.
                            if (GameManager.CreatTargetTileScope > 0)
                            {
                                GameManager.ClearScopeObjectArray();
                                GameManager.CreatScopeTile((int)Mathf.Round(DragHandler.Start_Skill_DragCharacter.transform.position.x), (int)Mathf.Round(DragHandler.Start_Skill_DragCharacter.transform.position.y), GameManager.CreatTargetTileScope, GameManager.CreatTargetTileScopeOriginal, true);
                            }
                        }
                    }
                    else if (GameManager.Skill_Item_Select == "Move")
                    {
                        // Move drags only move the selection cursor to the new hit; no face panel
                        // or scope tiles are drawn.
                        this.ray2 = Camera.main.ScreenPointToRay(this.ItemBeginDragged.transform.position);
                        if (Physics.Raycast(this.ray2, out this.hit2, float.PositiveInfinity) && this.hit2.transform.gameObject && this.hit2.transform.gameObject != DragHandler.Start_Skill_DragCharacter)
                        {
                            DragHandler.Start_Skill_DragCharacter = this.hit2.transform.gameObject;
                            GameManager.SelectCursorCenter(DragHandler.Start_Skill_DragCharacter.transform.position.x, DragHandler.Start_Skill_DragCharacter.transform.position.y);
                        }
                    }
                }
            }
            else
            {
                // Outside the Stage scene the dummy simply follows the pointer at full alpha, with
                // no UI or world raycasts.
                Color dummyColor = Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color;
                dummyColor.a = 1;
                Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color = dummyColor;
                Inventory_UI.Static_DragDummyIcon.transform.position = this.ItemBeginDragged.transform.position;
                DragHandler.Dummy_ItemIcon = true;
            }
        }
        else
        {
            // With dragging disabled the dummy is hidden by alpha but left active, and the icon is
            // not moved.
            Color dummyColor = Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color;
            dummyColor.a = 0;
            Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color = dummyColor;
            DragHandler.Dummy_ItemIcon = false;
        }
    }

    /// <summary>
    /// Sets UI_Block to whether any graphic lies under screenPosition on the game-manager canvas or
    /// on any of the optional canvases whose static reference is currently set. All raycasts append
    /// to the same results list, so the order of the checks does not change the outcome.
    /// </summary>
    public virtual void IsPointerOverUIObject(Vector2 screenPosition, Vector3 T_screenPosition)
    {
        this.eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        this.eventDataCurrentPosition.position = screenPosition;
        this.results = new List<RaycastResult>();
        // The game-manager canvas is always raycast; each canvas below is raycast only when its
        // reference tests true, and a destroyed Unity object tests false.
        this.uiRaycaster = GameManager.Static_GameManager_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
        this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        if (GameManager.Static_Inventory_Object)
        {
            this.uiRaycaster = GameManager.Static_Inventory_Object.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        if (StaticFunction.HelpMessageObject)
        {
            this.uiRaycaster = StaticFunction.HelpMessageObject.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        if (StaticData.System_Canvas)
        {
            this.uiRaycaster = StaticData.System_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        if (StaticData.SystemSubCanvas)
        {
            this.uiRaycaster = StaticData.SystemSubCanvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        if (StaticData.Select_Message_Canvas)
        {
            this.uiRaycaster = StaticData.Select_Message_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        if (StaticData.Touch_Message_Canvas)
        {
            this.uiRaycaster = StaticData.Touch_Message_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        if (StaticData.Item_View_Canvas)
        {
            this.uiRaycaster = StaticData.Item_View_Canvas.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        if (StaticData.Item_View_Canvas2)
        {
            this.uiRaycaster = StaticData.Item_View_Canvas2.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        if (StaticData.Item_Detail_View)
        {
            this.uiRaycaster = StaticData.Item_Detail_View.GetComponent<Canvas>().gameObject.GetComponent<GraphicRaycaster>();
            this.uiRaycaster.Raycast(this.eventDataCurrentPosition, this.results);
        }
        // For example, a pointer over an open help message adds at least one result, so UI_Block
        // becomes true and world targeting stays off until the pointer leaves every canvas.
        if (this.results.Count <= 0)
        {
            this.UI_Block = false;
        }
        else
        {
            this.UI_Block = true;
        }
    }

    /// <summary>
    /// Resolves the drop, then resets the drag state whatever the outcome. An open Item_View is
    /// returned to place first, before the drop is examined.
    /// </summary>
    public virtual void OnEndDrag()
    {
        if (StaticData.Item_View_Canvas)
        {
            Item_View.Return_ItemView();
        }
        if (Inventory_View.Drag_On == true)
        {
            if (SceneManager.GetActiveScene().name == "Stage")
            {
                // UI_Block is recomputed at the release point, so a release over UI cancels
                // instead of targeting.
                this.IsPointerOverUIObject(new Vector2(this.ItemBeginDragged.transform.position.x, this.ItemBeginDragged.transform.position.y), this.ItemBeginDragged.transform.position);
                this.ray2 = Camera.main.ScreenPointToRay(this.ItemBeginDragged.transform.position);
                // A ray that hits no collider cancels the pending skill or item through
                // GUI__SkillItemCancelButton, or the pending move through GUI__MoveCancelButton.
                if (Physics.Raycast(this.ray2, out this.hit2, float.PositiveInfinity))
                {
                    if (!this.hit2.transform.gameObject)
                    {
                        if (GameManager.Skill_Item_Select == "Skill" | (GameManager.Skill_Item_Select == "Item" && InventoryDataSheet.DragInventory[1] == "ItemData"))
                        {
                            GameManager.GUI__SkillItemCancelButton("Skill_UI");
                        }
                        else
                        {
                            if (GameManager.Skill_Item_Select == "Move")
                            {
                                GameManager.GUI__MoveCancelButton();
                            }
                        }
                    }
                    else
                    {
                        // A world hit is used only while the turn gate is open and no UI is under
                        // the pointer; otherwise the cancel button that matches Skill_Item_Select
                        // is invoked.
                        if (DragHandler.SkillItemTurnActive == true & !this.UI_Block)
                        {
                            if (GameManager.Skill_Item_Select == "Skill" | (GameManager.Skill_Item_Select == "Item" && InventoryDataSheet.DragInventory[1] == "ItemData"))
                            {
                                // For skill or item drops the icon is returned to its start
                                // position and the dummy hidden before the effect runs.
                                // Skill_Use_Array "hero" goes through DragUseItem; any other value
                                // records a manual target in DragNextTarget.
                                this.gameObject.transform.position = this.StartPosition;
                                Inventory_UI.Static_DragDummyIcon.SetActive(false);
                                this.GetComponent<Image>().color = new Color(1, 1, 1, 1);
                                if (GameManager.Skill_Use_Array == "hero")
                                {
                                    this.DragUseItem(this.hit2.transform.gameObject);
                                }
                                else
                                {
                                    this.DragNextTarget(this.hit2.transform.gameObject);
                                }
                            }
                            else
                            {
                                if (GameManager.Skill_Item_Select == "Move")
                                {
                                    // Move drops are validated against the movable tiles in
                                    // EndScroll_AutoMove.
                                    this.EndScroll_AutoMove(this.hit2.transform.gameObject);
                                }
                            }
                        }
                        else
                        {
                            if (GameManager.Skill_Item_Select == "Move")
                            {
                                GameManager.GUI__MoveCancelButton();
                            }
                            else
                            {
                                if (GameManager.Skill_Item_Select == "Skill" | (GameManager.Skill_Item_Select == "Item" && InventoryDataSheet.DragInventory[1] == "ItemData"))
                                {
                                    GameManager.GUI__SkillItemCancelButton("Skill_UI");
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (GameManager.Skill_Item_Select == "Skill" | (GameManager.Skill_Item_Select == "Item" && InventoryDataSheet.DragInventory[1] == "ItemData"))
                    {
                        GameManager.GUI__SkillItemCancelButton("Skill_UI");
                    }
                    else
                    {
                        if (GameManager.Skill_Item_Select == "Move")
                        {
                            GameManager.GUI__MoveCancelButton();
                        }
                    }
                }
            }
        }
        // The reset below runs on every call, including when Drag_On was false and no drop was
        // resolved.
        StaticData.UI_Scroll_On = false;
        DragHandler.Dummy_ItemIcon = false;
        this.ItemBeginDragged = default(GameObject);
        Inventory_View.Drag_On = false;
        this.gameObject.GetComponent<CanvasGroup>().blocksRaycasts = true;
        // If the icon still has its starting parent, it goes back to its start position at full
        // opacity and the dummy is hidden; if it was reparented during the drag, it keeps its new
        // position.
        if (this.gameObject.transform.parent.transform == this.startParent)
        {
            this.gameObject.transform.position = this.StartPosition;
            Color dummyColor = Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color;
            dummyColor.a = 0;
            Inventory_UI.Static_DragDummyIcon.GetComponent<Image>().color = dummyColor;
            Inventory_UI.Static_DragDummyIcon.SetActive(false);
            this.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        }
        // Cleared so the first hit of the next drag always counts as a new target in OnDrag.
        DragHandler.Start_Skill_DragCharacter = default(GameObject);
    }

    /// <summary>
    /// Closes both item views, then hands the hit object's position and tag to EndScroll_AutoSkill,
    /// which does the validation.
    /// </summary>
    public virtual void DragUseItem(GameObject ClickEvent_Object)
    {
        Item_View.CloseButton();
        Item_View_2.CloseButton();
        this.ClickObject_Tag = ClickEvent_Object.transform.gameObject.transform.tag;
        this.EndScroll_AutoSkill(ClickEvent_Object.transform.position, this.ClickObject_Tag);
    }

    /// <summary>
    /// Records a manual target for row GameManager.Skill_Use_Int of StageFriendArray: column 43
    /// gets "&lt;SkillSelectCheckInt&gt;_&lt;StageTileCharArray entry&gt;_M" and column 44 the tile
    /// set value. FriendMenualTarget_Type and FriendMenualTarget_Num are then derived from those
    /// columns. The select sound and the skill cancel button run even when no target was accepted.
    /// </summary>
    public virtual void DragNextTarget(GameObject FriendDragEvent_Object)
    {
        this.Slide_Control_X = (int)Mathf.Round(FriendDragEvent_Object.transform.position.x);
        this.Slide_Control_Y = (int)Mathf.Round(FriendDragEvent_Object.transform.position.y);
        // Flat tile index with rows counted from the top: with tileMaxX 10, tileMaxY 8 and a hit
        // at (3, 2), the index is (8 - 2 - 1) * 10 + 3 = 53.
        this.SkillTargetType = ((GameManager.tileMaxY - this.Slide_Control_Y - 1) * GameManager.tileMaxX) + this.Slide_Control_X;
        this.Friend_Menual_Click_Ok = false;
        // Tile value 3 is accepted when the rule is All, and also when it is Enemy through the
        // inner check. With All on any other tile, control falls to the else branch, where values
        // 2 and 4 are accepted for All or Friend; None accepts nothing.
        if ((GameManager.OriginalItemUseFriend == "All" && GameManager.StageTileSetArray[this.SkillTargetType] == 3) | GameManager.OriginalItemUseFriend == "Enemy")
        {
            if (GameManager.StageTileSetArray[this.SkillTargetType] == 3)
            {
                GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43] = (GameManager.SkillSelectCheckInt.ToString() + "_") + GameManager.StageTileCharArray[this.Slide_Control_X, this.Slide_Control_Y] + "_M";
                GameManager.StageFriendArray[GameManager.Skill_Use_Int, 44] = GameManager.StageTileSetArray[this.SkillTargetType].ToString();
                this.Friend_Menual_Click_Ok = true;
            }
        }
        else
        {
            if (GameManager.OriginalItemUseFriend == "All" | GameManager.OriginalItemUseFriend == "Friend")
            {
                if ((GameManager.StageTileSetArray[this.SkillTargetType] == 2) | (GameManager.StageTileSetArray[this.SkillTargetType] == 4))
                {
                    GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43] = (GameManager.SkillSelectCheckInt.ToString() + "_") + GameManager.StageTileCharArray[this.Slide_Control_X, this.Slide_Control_Y] + "_M";
                    GameManager.StageFriendArray[GameManager.Skill_Use_Int, 44] = GameManager.StageTileSetArray[this.SkillTargetType].ToString();
                    this.Friend_Menual_Click_Ok = true;
                }
            }
        }
        if (this.Friend_Menual_Click_Ok == true)
        {
            string SwitchInsert_214;
            SwitchInsert_214 = GameManager.StageFriendArray[GameManager.Skill_Use_Int, 44];
            // Maps the stored tile value to a target kind: 2 becomes hero, 4 friend and 3 enemy.
            switch (SwitchInsert_214)
            {
                case "2":
                    GameManager.FriendMenualTarget_Type = "hero";
                    break;
                case "4":
                    GameManager.FriendMenualTarget_Type = "friend";
                    break;
                case "3":
                    GameManager.FriendMenualTarget_Type = "enemy";
                    break;
            }
            // Splits on the '_' character: "7_12_M" becomes ["7", "12", "M"], so
            // FriendMenualTarget_Num is "12"; a string without '_' yields a one-element array and
            // the whole string is used.
            GameManager.FriendMenualTarget_Num_Dummy = GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43].Split("_"[0]);
            if (GameManager.FriendMenualTarget_Num_Dummy.Length > 1)
            {
                GameManager.FriendMenualTarget_Num = GameManager.FriendMenualTarget_Num_Dummy[1];
            }
            else
            {
                GameManager.FriendMenualTarget_Num = GameManager.FriendMenualTarget_Num_Dummy[0];
            }
        }
        else
        {
            print("error");
        }
        StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);
        GameManager.GUI__SkillItemCancelButton("Skill_UI");
    }

    /// <summary>
    /// Validates a skill or item drop at Skill_Position, then either starts the automatic skill
    /// action or shows an error. Items whose ItemData column 4 is "0" take a short path that only
    /// compares the drop tile with the clicked hero's columns 36 and 37. Everything else picks a
    /// target, decides GameManager.Character_Auto_Action and sets Slide_Control, which chooses
    /// between success and an error message.
    /// </summary>
    public virtual void EndScroll_AutoSkill(Vector3 Skill_Position, string DragObjectTag)
    {
        // The ItemData row comes from int.Parse of DragInventory[2], so that entry must hold a
        // number or a FormatException is thrown.
        if (GameManager.Skill_Item_Select == "Item" && InventoryDataSheet.ItemData[int.Parse(InventoryDataSheet.DragInventory[2]), 4] == "0")
        {
            this.Slide_Control_X = (int)Mathf.Round(Skill_Position.x);
            this.Slide_Control_Y = (int)Mathf.Round(Skill_Position.y);
            // Clicks are switched off and Game_Click_Time is moved Game_Click_Delay seconds ahead,
            // on this path and on the one below alike.
            GameManager.Game_Click_On = false;
            GameManager.Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
            // Dropping on the tile whose rounded X and Y equal columns 36 and 37 of the clicked
            // hero's row calls Inventory_UI.Drop_Empty; any other tile shows error 5.
            if (int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 36]) == this.Slide_Control_X && int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 37]) == this.Slide_Control_Y)
            {
                Inventory_UI.Drop_Empty();
            }
            else
            {
                GameManager.Error_Message(5);
            }
        }
        else
        {
            // A null facing gets a random one: the integer Random.Range(0, 4) returns 0 to 3,
            // mapped to Up, Left, Right and Down.
            if (GameManager.Character_Mouse_Change_Direction == null)
            {
                this.Direction_Random = UnityEngine.Random.Range(0, 4);
                switch (this.Direction_Random)
                {
                    case 0:
                        GameManager.Character_Mouse_Change_Direction = "Up";
                        break;
                    case 1:
                        GameManager.Character_Mouse_Change_Direction = "Left";
                        break;
                    case 2:
                        GameManager.Character_Mouse_Change_Direction = "Right";
                        break;
                    case 3:
                    case 4:
                        GameManager.Character_Mouse_Change_Direction = "Down";
                        break;
                }
            }
            // The target fields are reset before being filled below; a null Auto_Skill_Target_Type
            // with Auto_Skill_Target_Num -1 means no character target has been chosen.
            StaticDataSheet.Insert_Touch_Ok = false;
            this.Slide_Control_X = (int)Mathf.Round(Skill_Position.x);
            this.Slide_Control_Y = (int)Mathf.Round(Skill_Position.y);
            GameManager.TargetPositionX = this.Slide_Control_X;
            GameManager.TargetPositionY = this.Slide_Control_Y;
            GameManager.Game_Click_On = false;
            GameManager.Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
            GameManager.Auto_Skill_Target_Type = null;
            GameManager.Auto_Skill_Target_Num = -1;
            // Same flat index as in DragNextTarget: rows are counted from the top, so Y is flipped
            // before multiplying by tileMaxX.
            this.SkillTargetType = ((GameManager.tileMaxY - this.Slide_Control_Y - 1) * GameManager.tileMaxX) + this.Slide_Control_X;
            // On a Character hit the tile set value selects hero (2), enemy (3) or friend (4), and
            // the character number is parsed from StageTileCharArray and its face panel drawn; any
            // other value leaves TargetSelect as it was. Other hits use the object's tag as
            // TargetSelect, which the checks below compare with "TileArray".
            if (DragObjectTag == "Character")
            {
                int num3 = GameManager.StageTileSetArray[this.SkillTargetType];
                switch (num3)
                {
                    case 2:
                        GameManager.TargetSelect = "hero";
                        GameManager.Auto_Skill_Target_Type = GameManager.TargetSelect;
                        GameManager.ClickTargetCheckInt = int.Parse(GameManager.StageTileCharArray[this.Slide_Control_X, this.Slide_Control_Y]);
                        GameManager.Auto_Skill_Target_Num = GameManager.ClickTargetCheckInt;
                        GameManager.R_Skill_UI_Ckeck = "Defense";
                        GameManager.GUI_Draw_RightFace(GameManager.TargetSelect, GameManager.ClickTargetCheckInt, false);
                        break;
                    case 3:
                        GameManager.TargetSelect = "enemy";
                        GameManager.Auto_Skill_Target_Type = GameManager.TargetSelect;
                        GameManager.ClickTargetCheckInt = int.Parse(GameManager.StageTileCharArray[this.Slide_Control_X, this.Slide_Control_Y]);
                        GameManager.Auto_Skill_Target_Num = GameManager.ClickTargetCheckInt;
                        GameManager.R_Skill_UI_Ckeck = "Defense";
                        GameManager.GUI_Draw_RightFace(GameManager.TargetSelect, GameManager.ClickTargetCheckInt, false);
                        break;
                    case 4:
                        GameManager.TargetSelect = "friend";
                        GameManager.Auto_Skill_Target_Type = GameManager.TargetSelect;
                        GameManager.ClickTargetCheckInt = int.Parse(GameManager.StageTileCharArray[this.Slide_Control_X, this.Slide_Control_Y]);
                        GameManager.Auto_Skill_Target_Num = GameManager.ClickTargetCheckInt;
                        GameManager.R_Skill_UI_Ckeck = "Defense";
                        GameManager.GUI_Draw_RightFace(GameManager.TargetSelect, GameManager.ClickTargetCheckInt, false);
                        break;
                }
            }
            else
            {
                GameManager.TargetSelect = DragObjectTag;
            }
            // With a positive scope size the action is always Auto_Skill. The scope is redrawn
            // around the drop when its centre moved and the drop is inside the target area. The
            // result is "true" when inside and ScopeCheckGroup[0, 0] is non-negative,
            // "Scope_false" when inside but that entry is negative, and "Range_false" when
            // outside.
            if (GameManager.CreatTargetTileScope > 0)
            {
                GameManager.Character_Auto_Action = "Auto_Skill";
                if ((GameManager.Draw_Scope_Center.x != this.Slide_Control_X | GameManager.Draw_Scope_Center.y != this.Slide_Control_Y) && GameManager.TargetObjectArrayString[GameManager.TargetPositionX, GameManager.TargetPositionY] == "true")
                {
                    GameManager.ClearScopeObjectArray();
                    GameManager.CreatScopeTile(GameManager.TargetPositionX, GameManager.TargetPositionY, GameManager.CreatTargetTileScope, GameManager.CreatTargetTileScopeOriginal, true);
                }
                if (GameManager.TargetObjectArrayString[GameManager.TargetPositionX, GameManager.TargetPositionY] == "true")
                {
                    if (GameManager.ScopeCheckGroup[0, 0] >= 0)
                    {
                        this.Slide_Control = "true";
                    }
                    else
                    {
                        this.Slide_Control = "Scope_false";
                    }
                }
                else
                {
                    this.Slide_Control = "Range_false";
                }
            }
            else
            {
                // Without a scope, SkillButton_MoveAction lets the hero move first: a drop on the
                // tile given by its columns 36 and 37 is an immediate Auto_Skill. Otherwise the
                // action is "Start", TargetObjectArrayString_Search is filled from the hero's
                // tile, and the action becomes Auto_Skill when the drop is marked there and the
                // target kind fits the use rule. Slide_Control here depends only on
                // CharacterAutoSelect_Tile at the drop being 1.
                if (GameManager.SkillButton_MoveAction == true)
                {
                    print("Auto Move");
                    if (GameManager.TargetPositionX == int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 36]) && GameManager.TargetPositionY == int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 37]))
                    {
                        GameManager.Character_Auto_Action = "Auto_Skill";
                    }
                    else
                    {
                        GameManager.Character_Auto_Action = "Start";
                    }
                    if (GameManager.Character_Auto_Action == "Start")
                    {
                        GameManager.CreatTargetTileSearchOnly(int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 36]), int.Parse(GameManager.StageHeroArray[GameManager.ClickHeroCheckInt, 37]), GameManager.CreatTargetTileME, GameManager.CreatTargetTileRange);
                        if (GameManager.TargetObjectArrayString_Search[GameManager.TargetPositionX, GameManager.TargetPositionY] == "true")
                        {
                            // Accepted pairs: None with a TileArray target on tile value 1, Enemy
                            // with an enemy, Friend with a hero or friend, All with a hero, friend
                            // or enemy.
                            if (GameManager.OriginalItemUseFriend == "None" && GameManager.TargetSelect == "TileArray" && GameManager.StageTileSetArray[this.SkillTargetType] == 1 || GameManager.OriginalItemUseFriend == "Enemy" && GameManager.TargetSelect == "enemy" || (GameManager.OriginalItemUseFriend == "Friend" && (GameManager.TargetSelect == "hero" || GameManager.TargetSelect == "friend") || GameManager.OriginalItemUseFriend == "All" && (GameManager.TargetSelect == "hero" || GameManager.TargetSelect == "friend" || GameManager.TargetSelect == "enemy")))
                            {
                                GameManager.Character_Auto_Action = "Auto_Skill";
                            }
                        }
                    }
                    if (GameManager.CharacterAutoSelect_Tile[GameManager.TargetPositionX, GameManager.TargetPositionY] == 1)
                    {
                        this.Slide_Control = "true";
                    }
                    else
                    {
                        this.Slide_Control = "false";
                    }
                }
                else
                {
                    // With neither a scope nor a move, the drop must be marked "true" in
                    // TargetObjectArrayString and pass the same target-kind rule; Slide_Control
                    // starts at "false" so any other case fails.
                    print("Auto Skill");
                    print(GameManager.TargetObjectArrayString[GameManager.TargetPositionX, GameManager.TargetPositionY]);
                    GameManager.Character_Auto_Action = "Auto_Skill";
                    this.Slide_Control = "false";
                    if (GameManager.TargetObjectArrayString[GameManager.TargetPositionX, GameManager.TargetPositionY] == "true")
                    {
                        if (GameManager.OriginalItemUseFriend == "None" && GameManager.TargetSelect == "TileArray" && GameManager.StageTileSetArray[this.SkillTargetType] == 1 || GameManager.OriginalItemUseFriend == "Enemy" && GameManager.TargetSelect == "enemy" || (GameManager.OriginalItemUseFriend == "Friend" && (GameManager.TargetSelect == "hero" || GameManager.TargetSelect == "friend") || GameManager.OriginalItemUseFriend == "All" && (GameManager.TargetSelect == "hero" || GameManager.TargetSelect == "friend" || GameManager.TargetSelect == "enemy")))
                        {
                            this.Slide_Control = "true";
                        }
                    }
                }
            }
            print(this.Slide_Control);
            // On success, system buttons are locked, movement and effect animation state is set,
            // camera touch is turned off, AutoSkillAction_On is raised and the inventory is
            // hidden.
            if (this.Slide_Control == "true")
            {
                GameManager.SystemButton_interactable(false);
                StaticData.CharacterMoveAnimation_End = false;
                StaticDataSheet.Animation_Effect_ing = true;
                StaticDataSheet.CameraTouch = false;
                GameManager.AutoSkillAction_On = true;
                Inventory_UI.Inventory_On = false;
                Inventory_UI.Static_Inventory_UI.SetActive(false);
            }
            else
            {
                // Failures pick an error code: Scope_false shows 4 and Range_false 6. A plain
                // false depends on the use rule: All or Enemy show 1, Friend 2, None 3, and any
                // other rule value shows nothing.
                if (this.Slide_Control == "Scope_false")
                {
                    GameManager.Error_Message(4);
                }
                else
                {
                    if (this.Slide_Control == "Range_false")
                    {
                        GameManager.Error_Message(6);
                    }
                    else
                    {
                        string SwitchInsert_1517;
                        SwitchInsert_1517 = GameManager.OriginalItemUseFriend;
                        switch (SwitchInsert_1517)
                        {
                            case "All":
                            case "Enemy":
                                GameManager.Error_Message(1);
                                break;
                            case "Friend":
                                GameManager.Error_Message(2);
                                break;
                            case "None":
                                GameManager.Error_Message(3);
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Accepts a move drop when MoveObjectArrayString at the rounded drop tile is "true": it stores
    /// MoveTargetX and MoveTargetY, sets MoveOkPhase to "Start" and raises
    /// GUI__DirectionOkButton_On. Any other tile shows error 0. Slide_Control ends as "false" in
    /// both outcomes.
    /// </summary>
    public virtual void EndScroll_AutoMove(GameObject Move_PositionObject)
    {
        StaticDataSheet.Insert_Touch_Ok = false;
        // The rounded world coordinates index MoveObjectArrayString directly, so the hit object
        // must lie within that array's bounds.
        this.Slide_Control_X = (int)Mathf.Round(Move_PositionObject.transform.position.x);
        this.Slide_Control_Y = (int)Mathf.Round(Move_PositionObject.transform.position.y);
        GameManager.Game_Click_On = false;
        GameManager.Game_Click_Time = Time.time + GameManager.Game_Click_Delay;
        if (GameManager.MoveObjectArrayString[this.Slide_Control_X, this.Slide_Control_Y] == "true")
        {
            this.Slide_Control = "true";
        }
        else
        {
            this.Slide_Control = "false";
        }
        if (this.Slide_Control == "true")
        {
            this.Slide_Control = "false";
            GameManager.MoveTargetX = this.Slide_Control_X;
            GameManager.MoveTargetY = this.Slide_Control_Y;
            GameManager.MoveOkPhase = "Start";
            GameManager.GUI__DirectionOkButton_On = true;
            print("play Move");
        }
        else
        {
            GameManager.Error_Message(0);
        }
    }

    public virtual void Main()
    {
    }
}

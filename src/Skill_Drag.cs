/*
 * Starts a drag from a skill button: it stores the button index and drag type in static fields,
 * then decides from shared GameManager state whether the drag may go ahead. The chosen character's
 * flags set DragHandler.SkillItemTurnActive. Only when that flag ends true is
 * Inventory_View.Drag_On set and GameManager.Skill_Button called with the stored index; otherwise
 * Drag_On is cleared.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class Skill_Drag : MonoBehaviour
{
    public string[] ProkedDataDummy;
    /// <summary>
    /// Static, so other code can read the index of the current drag; it is set on every call,
    /// before any check.
    /// </summary>
    [NonSerialized]
    public static int Drag_SkillButtonNum;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void SkillDragStart(int ButtonNum)
    {
        var active = true;
        // Cleared first, so a case that matches no branch below leaves the drag inactive.
        DragHandler.SkillItemTurnActive = false;
        GameManager.Skill_Item_Select = "Skill";
        Inventory_View.Drag_Type = "SkillButton";
        Drag_SkillButtonNum = ButtonNum;
        // Row ButtonNum of Skill_UI_Data must have "true" in column 2, and column 0 must not be
        // "Shop".
        if (StaticDataSheet.Insert_Touch_Ok == active && !GameManager.SkillButton_On && GameManager.Skill_UI_Data[ButtonNum, 2] == "true" && GameManager.Skill_UI_Data[ButtonNum, 0] != "Shop") {
            if (GameManager.Skill_Use_Array == "hero" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 40] == "true" && GameManager.StageHeroArray[GameManager.Skill_Use_Int, 64] == "true") {
                DragHandler.SkillItemTurnActive = true;
            }
            if (GameManager.Skill_Use_Array == "friend" && GameManager.StageFriendArray[GameManager.Skill_Use_Int, 40] == "true" && GameManager.StageFriendArray[GameManager.Skill_Use_Int, 46] == "true") {
                if (GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43].Contains("_M") || GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43] == "false") {
                    // Column 0 is parsed as an integer and a negative value blocks the drag; a
                    // non-numeric value makes int.Parse throw.
                    if (int.Parse(GameManager.Skill_UI_Data[ButtonNum, 0]) < 0) {
                        DragHandler.SkillItemTurnActive = false;
                    }
                    else {
                        DragHandler.SkillItemTurnActive = true;
                    }
                }
                else {
                    DragHandler.SkillItemTurnActive = false;
                }
            }
            // The drag image is set even when the drag is refused; any other array name leaves the
            // previous image in place.
            string useArray = GameManager.Skill_Use_Array;
            if (useArray == "hero") {
                DragHandler.Start_Skill_DragCharacter = GameManager.StageHeroImgArray[GameManager.Skill_Use_Int];
            }
            else if (useArray == "friend") {
                DragHandler.Start_Skill_DragCharacter = GameManager.StageFriendImgArray[GameManager.Skill_Use_Int];
            }
            if (DragHandler.SkillItemTurnActive == active) {
                Inventory_View.Drag_On = true;
                GameManager.Skill_Button(Skill_Drag.Drag_SkillButtonNum);
            }
            else {
                Inventory_View.Drag_On = false;
            }
        }
        else {
            Inventory_View.Drag_On = false;
        }
    }
    
    public virtual void Main()
    {
    }
}

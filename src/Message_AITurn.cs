/*
 * Handles the prompt for ending the player's turn. Yes destroys the prompt, hides inventory panels
 * and battle buttons, and starts the hero dot sequence in its "End" mode. Close only raises the
 * cancel flag and plays a click.
 */
using UnityEngine;
[System.Serializable]
public class Message_AITurn : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
    }

    public void Message_Yes()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
        Destroy(StaticData.Message_AI_Turn);
        Inventory_UI.Static_State_UI.SetActive(false);
        Inventory_UI.Static_Build_Up_UI.SetActive(false);
        Inventory_UI.Static_State_UI.SetActive(false);
        Inventory_UI.Static_Shop_UI.SetActive(false);
        Item_View.CloseButton();
        Item_View_2.CloseButton();
        Inventory_UI.Static_Inventory_UI.SetActive(false);
        // Clearing Inventory_On keeps the inventory state in line with the hidden panels.
        Inventory_UI.Inventory_On = false;
        GameManager.Static_Move_Button.SetActive(false);
        GameManager.Static_Skill_Bar.SetActive(false);
        GameManager.Static_System_Button.SetActive(false);
        GameManager.Static_NextPlayer_Button.SetActive(false);
        GameManager.Static_NextTurn_Button.SetActive(false);
        // The sequence runs from phase "Start" with the "End" variant once Hero_Dot_Play_On is
        // set.
        GameManager.Hero_Dot_Start_End = "End";
        GameManager.Hero_Dot_Phase = "Start";
        GameManager.Hero_Dot_Play_On = true;
        // Blocks insert touches while the turn hand-over runs.
        StaticDataSheet.Insert_Touch_Ok = false;
    }

    public void Message_Close()
    {
        // Close leaves the prompt in place; the flag is left for other code to handle.
        GameManager.EnemyTrunButton_CancelButton = true;
        StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
    }
}

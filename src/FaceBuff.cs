/*
 * Drives one buff slot in a left or right unit info panel. Each frame it reads from GameManager
 * which kind of unit the side shows (hero, friend or enemy) and at which index, looks up this
 * slot's entry in the matching buff view table, and then either shows the slot with an icon and a
 * type cover or hides it. Start reads the side and slot number once from the GameObject's name, so
 * Update depends on Start having run and on the name following the Left_Buff_N / Right_Buff_N
 * pattern. The raycast target of the slot's own Image follows the same show/hide decision, so the
 * slot is clickable only while it has data.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class FaceBuff : MonoBehaviour {

	/// <summary>
	/// Holds the current entry split on '/'. Element 0 is parsed as a row index into
	/// ConditionDataSheet.ConditionData, and element 1 is the type that picks the cover sprite. It
	/// is refreshed on every frame in which the slot has data.
	/// </summary>
	private string[] Buff_Data_Array;

	/// <summary>
	/// Side of the panel, "Left" or "Right". It stays null when the name contains neither word, and
	/// Update then falls through to the right-hand state.
	/// </summary>
	private string Buff_type;
	/// <summary>
	/// Slot index kept as text and parsed with int.Parse on every use, so the name must leave only
	/// digits once the prefixes are removed.
	/// </summary>
	private string Buff_Num;

    /// <summary>
    /// Copies of the side's state, taken at the top of each Update. A State_Int below zero means
    /// the side shows no unit, and the slot is hidden.
    /// </summary>
    private string State_Type;
    private int State_Int;


    /// <summary>
    /// Background, icon and cover are shown and hidden together, except that Cover is switched on
    /// only for a recognised type.
    /// </summary>
    public Image BG;

	public Image Icon;
	public Image Cover;
	// Use this for initialization
	void Start () {
		// Strips both prefixes so that only the slot number remains; for example, "Left_Buff_3"
		// becomes "3". Only the prefix that is present changes anything.
		Buff_Num = name.Replace ("Left_Buff_", string.Empty);
		Buff_Num = Buff_Num.Replace ("Right_Buff_", string.Empty);

		// Right is tested second, so a name containing both words counts as Right.
		if (name.Contains ("Left"))
			Buff_type = "Left";
		if (name.Contains ("Right"))
			Buff_type = "Right";
	}
	
	// Update is called once per frame
	void Update () {




             // Any value other than "Left", including null, reads the right-hand state.
             if (Buff_type == "Left")
             {
                 State_Type = GameManager.Left_State_Type;
                 State_Int = GameManager.Left_State_Int;
             }
            else
             {
                 State_Type = GameManager.Right_State_Type;
                 State_Int = GameManager.Right_State_Int;
             }


             // A State_Type other than the three cases below leaves the slot exactly as the
             // previous frame left it.
             switch(State_Type)
             {
                 case "hero":

                 // The State_Int check comes first, so a negative index never reaches the table. A
                 // null entry at row State_Int, column Buff_Num means this slot has no buff.
                 if (State_Int >= 0 && GameManager.Hero_Buff_ViewData[State_Int, int.Parse(Buff_Num)] != null)
                 {
                     // An entry such as "12/Active" splits into ["12","Active"]: the icon path
                     // becomes "Icon_" plus ConditionData[12, 0], and the cover becomes
                     // AttackTypeIcon_20.
                     Buff_Data_Array = GameManager.Hero_Buff_ViewData[State_Int, int.Parse(Buff_Num)].Split('/');
                     GetComponent<Image>().raycastTarget = true;
                 BG.enabled = true;
                     Icon.enabled = true;
                     // The sprite is loaded again on every frame the slot is visible. If nothing
                     // is found at the path, the icon's sprite becomes null.
                     Icon.sprite = Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 0], typeof(Sprite)) as Sprite;

                 // Passive and Passive_IM share one cover, Active and Active_IM share another, and
                 // Broken and Broken_Block share a third. Any other type leaves Cover's enabled
                 // state and sprite as they were.
                 switch(Buff_Data_Array[1])
                 {
                     case "Passive" :
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_13", typeof(Sprite)) as Sprite;
                         break;
                     case "Active":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_20", typeof(Sprite)) as Sprite;
                         break;
                     case "Passive_IM":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_13", typeof(Sprite)) as Sprite;
                         break;
                     case "Active_IM":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_20", typeof(Sprite)) as Sprite;
                         break;
                     case "Broken":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_14", typeof(Sprite)) as Sprite;
                         break;
                     case "Broken_Block":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_14", typeof(Sprite)) as Sprite;
                         break;

                     }

                 }
                 else
                 {
                 // Turning off all three images and the raycast target keeps an empty slot both
                 // invisible and unclickable.
                 BG.enabled = false;
                     Icon.enabled = false;
                         Cover.enabled = false;
                         GetComponent<Image>().raycastTarget = false;
                 }

                     break;

                 case "friend":

                     // Same flow as the hero case, but reading Friend_Buff_ViewData.
                     if (State_Int >= 0 && GameManager.Friend_Buff_ViewData[State_Int, int.Parse(Buff_Num)] != null)
                     {
                         Buff_Data_Array = GameManager.Friend_Buff_ViewData[State_Int, int.Parse(Buff_Num)].Split('/');
                         GetComponent<Image>().raycastTarget = true;
                     BG.enabled = true;
                         Icon.enabled = true;
                         Icon.sprite = Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 0], typeof(Sprite)) as Sprite;

                     switch(Buff_Data_Array[1])
                     {
                         case "Passive" :
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_13", typeof(Sprite)) as Sprite;
                             break;
                         case "Active":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_20", typeof(Sprite)) as Sprite;
                             break;
                         case "Passive_IM":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_13", typeof(Sprite)) as Sprite;
                             break;
                         case "Active_IM":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_20", typeof(Sprite)) as Sprite;
                             break;
                         case "Broken":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_14", typeof(Sprite)) as Sprite;
                             break;
                         case "Broken_Block":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_14", typeof(Sprite)) as Sprite;
                             break;

                     }

                 }
                     else
                     {
                     BG.enabled = false;
                         Icon.enabled = false;
                         Cover.enabled = false;
                         GetComponent<Image>().raycastTarget = false;

                     }
                     break;

                 case "enemy":

                     // Same flow as the hero case, but reading Enemy_Buff_ViewData.
                     if (State_Int >= 0 && GameManager.Enemy_Buff_ViewData[State_Int, int.Parse(Buff_Num)] != null)
                     {
                         Buff_Data_Array = GameManager.Enemy_Buff_ViewData[State_Int, int.Parse(Buff_Num)].Split('/');
                         GetComponent<Image>().raycastTarget = true;
                     BG.enabled = true;
                         Icon.enabled = true;
                         Icon.sprite = Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[int.Parse(Buff_Data_Array[0]), 0], typeof(Sprite)) as Sprite;

                     switch (Buff_Data_Array[1])
                     {
                         case "Passive":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_13", typeof(Sprite)) as Sprite;
                             break;
                         case "Active":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_20", typeof(Sprite)) as Sprite;
                             break;
                         case "Passive_IM":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_13", typeof(Sprite)) as Sprite;
                             break;
                         case "Active_IM":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_20", typeof(Sprite)) as Sprite;
                             break;
                         case "Broken":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_14", typeof(Sprite)) as Sprite;
                             break;
                         case "Broken_Block":
                             Cover.enabled = true;
                             Cover.sprite = Resources.Load("Texture/F0_UI_AttackType/AttackTypeIcon_14", typeof(Sprite)) as Sprite;
                             break;

                     }

                 }
                     else
                     {
                     BG.enabled = false;
                         Icon.enabled = false;
                         Cover.enabled = false;
                         GetComponent<Image>().raycastTarget = false;

                     }
                     break;
             }
    }
}

/*
 * A Unity skill bar that restyles its buttons only when the static flag Data_Start is set, reading
 * shared state from GameManager's static fields and writing sprites, colours and interactable
 * flags onto the assigned UI objects. Update checks the flag each frame, chooses passive or normal
 * layout, then walks the slots and clears the flag so one request gives one redraw. In passive
 * mode, slots 11 to 13 mirror Skill_UI_Data rows 0 to 2 with sliders. Normal slots 0 to 10 then
 * follow a fixed priority of cases. Every sprite is fetched by path through Resources.Load on each
 * redraw.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using System.Runtime.CompilerServices;

/// <summary>
/// Marked Serializable, but as a MonoBehaviour its public fields are set in the Inspector; the
/// three Passive_Skill_Slider entries must be assigned before Start runs.
/// </summary>
[Serializable]
public class Skill_Bar_Script : MonoBehaviour
{
    /// <summary>
    /// Slot arrays are indexed 0 to 13; the passive loop reaches index 13, so button_Cover_BG,
    /// button_Cover and button_Object need at least 14 entries each.
    /// </summary>
    public GameObject[] button_Cover_BG;
    public GameObject[] button_Cover;
    /// <summary>
    /// For slots 0 to 9 the icon lives on child 0 of each object, while slots 10 to 13 tint the
    /// object's own Image, so the prefab hierarchy must match.
    /// </summary>
    public GameObject[] button_Object;
    /// <summary>
    /// Only indices 0 to 9 are touched, so ten entries are enough; each needs an Image whose
    /// enabled flag shows or hides the active-skill animation.
    /// </summary>
    public GameObject[] Skill_Active_Ani;
    /// <summary>
    /// Normal_Set and Passive_Set are always toggled as a pair, one on and one off, by the mode
    /// check in Update.
    /// </summary>
    public GameObject Normal_Set;
    public GameObject Passive_Set;
    /// <summary>
    /// Overwritten in Start with the GameObject's name, so any Inspector value is lost.
    /// </summary>
    public string SkillBarName;
    /// <summary>
    /// First slot the normal loop restyles: 3 in passive mode and 0 otherwise. In passive mode, for
    /// example, slots 0 to 2 keep whatever look they last had.
    /// </summary>
    public int SkillButtonStart = 0;

    /// <summary>
    /// Static, so all instances share one flag. Update resets it after a redraw, so within a frame
    /// only instances whose Update runs before that reset see it true.
    /// </summary>
    [NonSerialized]
    public static bool Data_Start = false;

    /// <summary>
    /// Held as a field rather than a local; both loops reassign it before use, so no value carries
    /// over between them.
    /// </summary>
    int Skill_Bar_i = 0;
    /// <summary>
    /// Set true at the start of every redraw and cleared by the first "-1" slot handled for a
    /// non-MagicKali friend, so only that first empty slot gets the interactive None icon; later
    /// "-1" slots fall through to the closed look.
    /// </summary>
    bool Friend_Skill_DisableButton = false;

    /// <summary>
    /// Hidden at the top of every redraw and shown again only when the selected slot is drawn
    /// outside the hero turn, so it never lingers on a stale slot.
    /// </summary>
    public GameObject AI_Select_Guide = null;

    /// <summary>
    /// Alpha for normal slots, either 1 or 0.5, chosen per slot by the dimming test in the normal
    /// loop.
    /// </summary>
    float button_A;
    float button_PA;

    /// <summary>
    /// Now_PassiveNum, Return_PassiveNum and Temp_PassiveNum index Slider_value, so each must be 0,
    /// 1 or 2 or Update throws IndexOutOfRangeException.
    /// </summary>
    [NonSerialized]
    public static int Now_PassiveNum = 0;

    [NonSerialized]
    public static int Return_PassiveNum = 0;

    [NonSerialized]
    public static int Temp_PassiveNum = 0;

    /// <summary>
    /// Filled by Start so the three passive sliders can be reached through the class. With several
    /// instances, the last Start to run decides which sliders are stored.
    /// </summary>
    [NonSerialized]
    public static GameObject[] Static_Passive_Skill_Slider = new GameObject[3];

    public GameObject[] Passive_Skill_Slider;
    /// <summary>
    /// Persists between redraws, so a slider not named by any of the three passive indices keeps
    /// its previous value.
    /// </summary>
    float[] Slider_value = new float[3];

    /// <summary>
    /// Copies exactly three slider references; a Passive_Skill_Slider array shorter than three
    /// throws here.
    /// </summary>
    public virtual void Start()
    {
        SkillBarName = gameObject.name;
        Static_Passive_Skill_Slider[0] = Passive_Skill_Slider[0];
        Static_Passive_Skill_Slider[1] = Passive_Skill_Slider[1];
        Static_Passive_Skill_Slider[2] = Passive_Skill_Slider[2];
    }
    
    /// <summary>
    /// Nothing is restyled unless Data_Start is true; callers must set it whenever GameManager
    /// state changes, and the flag is cleared at the end.
    /// </summary>
    public virtual void Update()
    {
    if (Data_Start == true)
    {
        // Hidden first so that only the branches further down that need the guide can turn it back
        // on.
        AI_Select_Guide.SetActive(false);
        // Re-armed each redraw so the first "-1" slot test below can fire once again.
        Friend_Skill_DisableButton = true;

        if (GameManager.PassiveSkill_OK == true)
        {
                // Starting the normal loop at 3 keeps slots 0 to 2 out of it, since in this mode
                // rows 0 to 2 of Skill_UI_Data drive the passive slots instead.
                SkillButtonStart = 3;
                Normal_Set.SetActive(false);
                Passive_Set.SetActive(true);
                // Write order matters: Now is set to 1 first, then Return and Temp to 0, so a
                // clash lets 0 win. With Now=1 and Return=1, slider 1 ends at 0.
                Slider_value[Now_PassiveNum] = 1;
                Slider_value[Return_PassiveNum] = 0;
                Slider_value[Temp_PassiveNum] = 0;
                Passive_Skill_Slider[0].GetComponent<Slider>().value = Slider_value[0];
                Passive_Skill_Slider[1].GetComponent<Slider>().value = Slider_value[1];
                Passive_Skill_Slider[2].GetComponent<Slider>().value = Slider_value[2];

                // Slot i maps to row and slider i-11. Slot 12, for example, reads Skill_UI_Data
                // row 1 and drives Passive_Skill_Slider[1].
                for (Skill_Bar_i = 11; Skill_Bar_i < 14; Skill_Bar_i++)
                {
                        // While a skill or move button is active, all passive slots dim to 0.5 and
                        // their sliders are disabled whatever column 2 says.
                        if (GameManager.SkillButton_On == true || GameManager.MoveButton_OnOff == true)
                        {
                            button_PA = 0.5f;
                            Passive_Skill_Slider[Skill_Bar_i - 11].GetComponent<Slider>().enabled = false;
                        }
                        else
                        {
                            button_PA = 1;
                            // Column 2 holding the string "false" disables the slider; any other
                            // value enables it.
                            if (GameManager.Skill_UI_Data[Skill_Bar_i - 11, 2] == "false")
                                Passive_Skill_Slider[Skill_Bar_i - 11].GetComponent<Slider>().enabled = false;
                            else
                                Passive_Skill_Slider[Skill_Bar_i - 11].GetComponent<Slider>().enabled = true;
                        }

                        // Column 1 is used as a Resources path; Resources.Load gives null for a
                        // missing path, which leaves the Image with no sprite.
                        button_Object[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load(GameManager.Skill_UI_Data[Skill_Bar_i - 11, 1], typeof(Sprite));
                        button_Object[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, button_PA);

                        button_Cover_BG[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, button_PA);

                        // The selected passive number is compared as text with column 0. The match
                        // gets a white cover and the others a 0.5 grey tint. The cover sprite
                        // depends only on column 2 in both branches.
                        if (GameManager.Passive_SkillSelectNum.ToString() == GameManager.Skill_UI_Data[Skill_Bar_i - 11, 0])
                        {
                            button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, button_PA);

                            if (GameManager.Skill_UI_Data[Skill_Bar_i - 11, 2] == "false")
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Select_2_D", typeof(Sprite));
                            else
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Select_2", typeof(Sprite));
                        }
                        else
                        {
                            button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, button_PA);

                            if (GameManager.Skill_UI_Data[Skill_Bar_i - 11, 2] == "false")
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Select_2_D", typeof(Sprite));
                            else
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Select_2", typeof(Sprite));
                        }
                }
        }
        else
        {
            // Normal mode shows all eleven normal slots from 0 and hides the passive panel.
            SkillButtonStart = 0;
            Normal_Set.SetActive(true);
            Passive_Set.SetActive(false);
        }

        // Slot 10 is the inventory button and slots 0 to 9 are skills; indices 11 to 13 are never
        // visited here.
        for (Skill_Bar_i = SkillButtonStart; Skill_Bar_i < 11; Skill_Bar_i++)
        {
            button_A = 1;

            // && binds tighter than ||, so an active move button alone dims every slot. Otherwise
            // a slot dims only if a skill is selected, it is not that skill, and the skill button
            // is on. With SkillSelectNum=4 and SkillButton_On true, slot 2 gets 0.5 and slot 4
            // gets 1.
            if (GameManager.SkillSelectNum >= 0 && GameManager.SkillSelectNum != Skill_Bar_i && GameManager.SkillButton_On == true || GameManager.MoveButton_OnOff == true)
                button_A = 0.5f;

            // The background uses 0.25 rather than button_A when dimmed, so it fades further than
            // the icon.
            if (button_A == 1)
                button_Cover_BG[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
            else
                button_Cover_BG[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, 0.25f);

            if (Skill_Bar_i == 10)
            {
                // An enemy turn locks the inventory slot with a closed icon and a passive cover.
                if (GameManager.PlayerButtonType == "enemy")
                {
                    button_Object[Skill_Bar_i].GetComponent<Button>().interactable = false;
                    button_Object[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/Skill_Close", typeof(Sprite));
                    button_Cover[Skill_Bar_i].SetActive(true);
                    button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_0_Passive", typeof(Sprite));
                }
                else
                {
                    button_Object[Skill_Bar_i].GetComponent<Button>().interactable = true;
                    button_Object[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/InvenButton", typeof(Sprite));

                    // An open inventory forces the pressed cover whatever the selection.
                    if (Inventory_UI.Inventory_On == false)
                    {
                        if (GameManager.SkillSelectNum == Skill_Bar_i)
                        {
                            button_Cover[Skill_Bar_i].SetActive(true);
                            button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Down", typeof(Sprite));
                        }
                        else
                        {
                            button_Cover[Skill_Bar_i].SetActive(true);
                            // Uses the Skill_Use_Int row of StageFriendArray. Column 43 without
                            // "_M" and not "false" gives the disabled cover for a friend.
                            if (GameManager.PlayerButtonType == "friend" && GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43].Contains("_M") == false && GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43] != "false")
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Disable", typeof(Sprite));
                            else
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Up", typeof(Sprite));
                        }
                    }
                    else
                    {
                        button_Cover[Skill_Bar_i].SetActive(true);
                        button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Down", typeof(Sprite));
                    }
                }
            }

            else if (Skill_Bar_i < 10)
            {
                    // The Shop case never sets interactable, so the button keeps whatever state an
                    // earlier redraw left.
                    if (GameManager.Skill_UI_Data[Skill_Bar_i, 0] == "Shop")
                    {
                        Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;

                        // With no skill button active the Shop slot is drawn at full alpha.
                        // Otherwise it takes button_A, and the selected slot gets the pressed
                        // cover.
                        if (GameManager.SkillButton_On == false)
                        {
                            button_Cover[Skill_Bar_i].SetActive(true);

                            if (GameManager.Skill_UI_Data[Skill_Bar_i, 2] == "false")
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Disable", typeof(Sprite));
                            else
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Up", typeof(Sprite));

                            button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(GameManager.Skill_UI_Data[Skill_Bar_i, 1], typeof(Sprite));
                            button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                            button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        }
                        else
                        {
                            button_Cover[Skill_Bar_i].SetActive(true);
                            button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(GameManager.Skill_UI_Data[Skill_Bar_i, 1], typeof(Sprite));

                            if (GameManager.SkillSelectNum >= 0 && GameManager.SkillSelectNum == Skill_Bar_i)
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Down", typeof(Sprite));
                            else
                            {
                                if (GameManager.Skill_UI_Data[Skill_Bar_i, 2] == "false")
                                    button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Disable", typeof(Sprite));
                                else
                                    button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Up", typeof(Sprite));
                            }

                            button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, button_A);
                            button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, button_A);
                        }
                    }

                else if(GameManager.Skill_UI_Data[Skill_Bar_i, 0] == "-1")
                {
                    // A MagicKali friend (column 29 of the PlayerButtonInt row) is excluded and
                    // treated like an enemy in the else branch.
                    if (GameManager.PlayerButtonType == "friend" && Friend_Skill_DisableButton == true 
                        && GameManager.StageFriendArray[GameManager.PlayerButtonInt, 29] != "MagicKali")
                    {
                        Friend_Skill_DisableButton = false;

                        if (GameManager.SkillButton_On == false)
                        {
                            button_Object[Skill_Bar_i].GetComponent<Button>().interactable = true;
                            button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                            button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_None", typeof(Sprite));

                            // Same column 43 rule as the inventory slot, but read from the
                            // PlayerButtonInt row: "_M" or "false" gives the normal cover,
                            // anything else the disabled one.
                            if (GameManager.StageFriendArray[GameManager.PlayerButtonInt, 43].Contains("_M") || GameManager.StageFriendArray[GameManager.PlayerButtonInt, 43] == "false")
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Up", typeof(Sprite));
                            else
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Disable", typeof(Sprite));

                            button_Cover[Skill_Bar_i].SetActive(true);
                            button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        }
                        else
                        {
                            // While a skill button is active the empty slot is non-interactive and
                            // dimmed by button_A, but still shows pressed if it is the selected
                            // index.
                            button_Object[Skill_Bar_i].GetComponent<Button>().interactable = false;
                            button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, button_A);
                            button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_None", typeof(Sprite));

                            if (GameManager.SkillSelectNum >= 0 && GameManager.SkillSelectNum == Skill_Bar_i)
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Down", typeof(Sprite));
                            else
                                button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Up", typeof(Sprite));

                            button_Cover[Skill_Bar_i].SetActive(true);
                            button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, button_A);
                        }

                        Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;
                    }
                    else
                    {
                        // Any other empty slot shows the closed icon and is never interactive.
                        button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/Skill_Close", typeof(Sprite));
                        button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, button_A);

                        // Enemy or MagicKali ownership swaps in the passive cover, a test repeated
                        // by the Lock, move and usable branches.
                        if (GameManager.PlayerButtonType == "enemy" || (GameManager.PlayerButtonType == "friend" && GameManager.StageFriendArray[GameManager.PlayerButtonInt, 29] == "MagicKali"))
                        {
                            button_Cover[Skill_Bar_i].SetActive(true);
                            button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_0_Passive", typeof(Sprite));
                        }
                        else
                        {
                            button_Cover[Skill_Bar_i].SetActive(true);
                            button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Up", typeof(Sprite));
                        }

                        Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;
                        button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, button_A);
                        button_Object[Skill_Bar_i].GetComponent<Button>().interactable = false;
                    }
                }
                else if(GameManager.Skill_UI_Data[Skill_Bar_i, 1] == "Lock")
                {
                    // Locked slots get a grey 0.5 cover tint on top of button_A and are never
                    // interactive.
                    button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/Skill_Lock", typeof(Sprite));

                    if (GameManager.PlayerButtonType == "enemy" || (GameManager.PlayerButtonType == "friend" && GameManager.StageFriendArray[GameManager.PlayerButtonInt, 29] == "MagicKali"))
                        button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_0_Passive", typeof(Sprite));
                    else
                        button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Up", typeof(Sprite));

                    button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, button_A);
                    button_Cover[Skill_Bar_i].SetActive(true);
                    button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, button_A);
                    Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;
                    button_Object[Skill_Bar_i].GetComponent<Button>().interactable = false;
                }
                else if (GameManager.MoveButton_OnOff == true)
                {
                    // While the move button is active every skill slot is non-interactive. Column
                    // 2 "false" greys the icon to 0.5 RGB at full alpha instead of using button_A.
                    if (GameManager.Skill_UI_Data[Skill_Bar_i, 2] == "false")
                    {
                        button_Cover[Skill_Bar_i].SetActive(true);
                        button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(GameManager.Skill_UI_Data[Skill_Bar_i, 1], typeof(Sprite));
                        button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);

                        if (GameManager.PlayerButtonType == "enemy" || (GameManager.PlayerButtonType == "friend" && GameManager.StageFriendArray[GameManager.PlayerButtonInt, 29] == "MagicKali"))
                            button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_0_Passive", typeof(Sprite));
                        else
                            button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Disable", typeof(Sprite));

                        Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;
                        button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    }
                    else
                    {
                        button_Cover[Skill_Bar_i].SetActive(true);
                        button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(GameManager.Skill_UI_Data[Skill_Bar_i, 1], typeof(Sprite));
                        button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, button_A);

                        if (GameManager.PlayerButtonType == "enemy" || (GameManager.PlayerButtonType == "friend" && GameManager.StageFriendArray[GameManager.PlayerButtonInt, 29] == "MagicKali"))
                            button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_0_Passive", typeof(Sprite));
                        else
                            button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Up", typeof(Sprite));

                        Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;
                        button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, button_A);
                    }

                    button_Object[Skill_Bar_i].GetComponent<Button>().interactable = false;
                }
                else if (GameManager.Skill_UI_Data[Skill_Bar_i, 2] == "false")
                {
                    button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(GameManager.Skill_UI_Data[Skill_Bar_i, 1], typeof(Sprite));
                    button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
                    button_Object[Skill_Bar_i].GetComponent<Button>().interactable = false;

                    if (GameManager.PlayerButtonType == "enemy" || (GameManager.PlayerButtonType == "friend" && GameManager.StageFriendArray[GameManager.PlayerButtonInt, 29] == "MagicKali"))
                    {
                        button_Cover[Skill_Bar_i].SetActive(true);
                        button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_0_Passive", typeof(Sprite));
                    }
                    else
                    {
                        button_Cover[Skill_Bar_i].SetActive(true);
                        button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Disable", typeof(Sprite));
                    }

                    Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;
                    button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                }
                else
                {
                    // A usable skill is clickable only when it is not dimmed, that is when
                    // button_A is 1.
                    if (button_A == 1)
                        button_Object[Skill_Bar_i].GetComponent<Button>().interactable = true;
                    else
                        button_Object[Skill_Bar_i].GetComponent<Button>().interactable = false;

                    button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().sprite = (Sprite)Resources.Load(GameManager.Skill_UI_Data[Skill_Bar_i, 1], typeof(Sprite));
                    button_Object[Skill_Bar_i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, button_A);

                    // Enemy or MagicKali skills stay display-only behind the passive cover, at
                    // full alpha whatever button_A is.
                    if (GameManager.PlayerButtonType == "enemy" || (GameManager.PlayerButtonType == "friend" && GameManager.StageFriendArray[GameManager.PlayerButtonInt, 29] == "MagicKali"))
                    {
                        button_Cover[Skill_Bar_i].SetActive(true);
                        button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_0_Passive", typeof(Sprite));
                        button_Cover[Skill_Bar_i].GetComponent<Image>().color = new Color(1, 1, 1, 1);

                                // Outside the hero turn the guide is moved onto the selected
                                // slot's cover, first in x and then in y, keeping its own z.
                                if (GameManager.TurnPhase != "hero" && GameManager.SkillSelectNum == Skill_Bar_i)
                                {
                                    AI_Select_Guide.SetActive(true);
                                    float Select_ani_x = button_Cover[Skill_Bar_i].transform.position.x;
                                    Vector3 temp = AI_Select_Guide.transform.position;
                                    temp.x = Select_ani_x;
                                    AI_Select_Guide.transform.position = temp;
                                    float Select_ani_y = button_Cover[Skill_Bar_i].transform.position.y;
                                    Vector3 temp2 = AI_Select_Guide.transform.position;
                                    temp2.y = Select_ani_y;
                                    AI_Select_Guide.transform.position = temp2;
                                }
                         Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;
                    }
                    else if (GameManager.SkillSelectNum == Skill_Bar_i)
                    {
                        if (GameManager.TurnPhase == "hero")
                        {
                            button_Cover[Skill_Bar_i].SetActive(false);
                            Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = true;
                        }
                        else
                        {
                            AI_Select_Guide.SetActive(true);
                            float Select_ani_x = button_Cover[Skill_Bar_i].transform.position.x;
                            Vector3 temp = AI_Select_Guide.transform.position;
                            temp.x = Select_ani_x;
                            AI_Select_Guide.transform.position = temp;
                            float Select_ani_y = button_Cover[Skill_Bar_i].transform.position.y;
                            Vector3 temp2 = AI_Select_Guide.transform.position;
                            temp2.y = Select_ani_y;
                            AI_Select_Guide.transform.position = temp2;
                            button_Cover[Skill_Bar_i].SetActive(false);
                            Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = true;
                        }
                    }
                    else if (GameManager.PlayerButtonType == "friend" && GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43].Contains("_M") == false && GameManager.StageFriendArray[GameManager.Skill_Use_Int, 43] != "false")
                    {
                        button_Cover[Skill_Bar_i].SetActive(true);
                        button_Cover[Skill_Bar_i].GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill_Bar_Cover_Disable", typeof(Sprite));
                        Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = false;
                    }
                    else
                    {
                        // Default usable look: cover hidden, active animation on.
                        button_Cover[Skill_Bar_i].SetActive(false);
                        Skill_Active_Ani[Skill_Bar_i].GetComponent<Image>().enabled = true;
                    }
                }
            }
        }
        
        // Cleared only inside the Data_Start branch, so the next redraw waits for the flag to be
        // set again.
        Data_Start = false;
    }

   }

    /// <summary>
    /// Writes SliderNum to the Unity console and changes no slider or static state.
    /// </summary>
    public virtual void Passive_Slider_On(int SliderNum)
    {
        UnityEngine.Debug.Log(SliderNum);
    }

}

/*
 * Fills one row of a paged save/load list each frame, according to StaticData.SystemListPart. The
 * row number comes from the object's name, and StaticData.SL_SystemCountString maps it to the slot
 * index used in the save and stage arrays. Filled slots show a title and save time. The
 * highlighted row, whose page-adjusted number equals StaticData.SaveDataInt, gets black and yellow
 * text; others get white. When loading, an empty slot is covered by Close_Object and its button
 * disabled, while saving leaves every slot clickable.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[Serializable]
public class Load_Button : MonoBehaviour
{
    public GameObject Open_Object;

    public GameObject Select_Object;

    public GameObject Close_Object;

    public Text First_Line;

    public Text Second_Line;

    public Button Click_Button;

    private string Bar_Num;

    /// <summary>
    /// Row number parsed from the object name in Start. The object must be named "LoadButton_"
    /// followed by digits, or int.Parse throws.
    /// </summary>
    private int Bar_Num_Int;

    /// <summary>
    /// Channels last set by ChageTextColor. Each colour must be copied into a Color before the next
    /// call overwrites them.
    /// </summary>
    private float TextColor_0;

    private float TextColor_1;

    private float TextColor_2;

    public void Start()
    {
        // Replacing with null removes the prefix, e.g. "LoadButton_3" gives "3" and then row 3.
        Bar_Num = ((UnityEngine.Object)this).name.Replace("LoadButton_", null);
        Bar_Num_Int = int.Parse(Bar_Num);
        First_Line.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
        Second_Line.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
    }

    /// <summary>
    /// Runs every frame, so the row follows page changes and new saves without an explicit refresh.
    /// A SystemListPart value other than the three handled leaves the row unchanged.
    /// </summary>
    public void Update()
    {
        string listPart = StaticData.SystemListPart;
        if (listPart == "SaveGame")
        {
            // The row's entry in SL_SystemCountString is parsed to pick the slot in
            // SaveGameData_On and in the date array below. The same text also starts the title
            // line.
            if (StaticSystemFunction.SaveGameData_On[int.Parse(StaticData.SL_SystemCountString[Bar_Num_Int])] == true)
            {
                First_Line.text = RuntimeServices.op_Addition(StaticData.SL_SystemCountString[Bar_Num_Int], StaticData.MessageBoxStringArray[155]);
                Second_Line.text = StaticSystemFunction.Load_DateTimeStringArray[int.Parse(StaticData.SL_SystemCountString[Bar_Num_Int])];
                Close_Object.SetActive(false);
                Click_Button.interactable = true;
                // The row is highlighted when its number plus the page times the page size equals
                // the selected slot: row 2 on page 1 with a page size of 5 gives 7.
                if (Bar_Num_Int + StaticData.SL_SystemListPage * StaticData.ItemInvetoryPageMaxInt == StaticData.SaveDataInt)
                {
                    Select_Object.SetActive(true);
                    // ChageTextColor is called twice because both lines share the same three
                    // fields: black is copied into the first line before yellow replaces it.
                    ChageTextColor("Black");
                    First_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    ChageTextColor("Yellow");
                    Second_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                }
                else
                {
                    Select_Object.SetActive(false);
                    ChageTextColor("White");
                    First_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    Second_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                }
            }
            else
            {
                First_Line.text = RuntimeServices.op_Addition(StaticData.SL_SystemCountString[Bar_Num_Int], StaticData.MessageBoxStringArray[155]);
                // An empty slot can still be saved into, so it stays clickable and shows a blank
                // date pattern instead of a save time.
                Second_Line.text = "    -  -     :  ";
                Close_Object.SetActive(false);
                Click_Button.interactable = true;
                if (Bar_Num_Int + StaticData.SL_SystemListPage * StaticData.ItemInvetoryPageMaxInt == StaticData.SaveDataInt)
                {
                    Select_Object.SetActive(true);
                    ChageTextColor("Black");
                    First_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    ChageTextColor("Yellow");
                    Second_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                }
                else
                {
                    Select_Object.SetActive(false);
                    ChageTextColor("White");
                    First_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    Second_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                }
            }
        }
        else if (listPart == "LoadGame")
        {
            if (StaticSystemFunction.SaveGameData_On[int.Parse(StaticData.SL_SystemCountString[Bar_Num_Int])] == true)
            {
                First_Line.text = RuntimeServices.op_Addition(StaticData.SL_SystemCountString[Bar_Num_Int], StaticData.MessageBoxStringArray[155]);
                Second_Line.text = StaticSystemFunction.Load_DateTimeStringArray[int.Parse(StaticData.SL_SystemCountString[Bar_Num_Int])];
                Close_Object.SetActive(false);
                Click_Button.interactable = true;
                if (Bar_Num_Int + StaticData.SL_SystemListPage * StaticData.ItemInvetoryPageMaxInt == StaticData.SaveDataInt)
                {
                    Select_Object.SetActive(true);
                    ChageTextColor("Black");
                    First_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    ChageTextColor("Yellow");
                    Second_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                }
                else
                {
                    Select_Object.SetActive(false);
                    ChageTextColor("White");
                    First_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    Second_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                }
            }
            else
            {
                // Empty slots cannot be loaded: Close_Object covers the row and the button is
                // disabled. The text lines keep whatever they last held.
                Close_Object.SetActive(true);
                Click_Button.interactable = false;
            }
        }
        else if (listPart == "LoadStage")
        {
            // The upper bound is checked first, and && stops before StageSaveData_On is indexed
            // with a slot above SaveStageMaxInt.
            if (int.Parse(StaticData.SL_SystemCountString[Bar_Num_Int]) <= StaticData.SaveStageMaxInt && StaticSystemFunction.StageSaveData_On[int.Parse(StaticData.SL_SystemCountString[Bar_Num_Int])] == true)
            {
                // Line breaks in the stage name are removed so the title stays on one line.
                First_Line.text = StaticSystemFunction.StageLoad_NameStringArray[int.Parse(StaticData.SL_SystemCountString[Bar_Num_Int])].Replace("\n", string.Empty);
                Second_Line.text = StaticSystemFunction.StageLoad_DateTimeStringArray[int.Parse(StaticData.SL_SystemCountString[Bar_Num_Int])];
                Close_Object.SetActive(false);
                Click_Button.interactable = true;
                if (Bar_Num_Int + StaticData.SL_SystemListPage * StaticData.ItemInvetoryPageMaxInt == StaticData.SaveDataInt)
                {
                    Select_Object.SetActive(true);
                    ChageTextColor("Black");
                    First_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    ChageTextColor("Yellow");
                    Second_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                }
                else
                {
                    Select_Object.SetActive(false);
                    ChageTextColor("White");
                    First_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                    Second_Line.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
                }
            }
            else
            {
                Close_Object.SetActive(true);
                Click_Button.interactable = false;
            }
        }
    }

    /// <summary>
    /// Same colour table as ItemGetMessage.ChageTextColor; an unlisted name leaves the previous
    /// channels unchanged.
    /// </summary>
    public void ChageTextColor(string ChageColor)
    {
        string colorName = ChageColor;
        if (colorName == "Black")
        {
            TextColor_0 = (float)(0.0);
            TextColor_1 = (float)(0.0);
            TextColor_2 = (float)(0.0);
        }
        else if (colorName == "Yellow")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.94);
            TextColor_2 = (float)(0.03);
        }
        else if (colorName == "Purple")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.0);
            TextColor_2 = (float)(0.89);
        }
        else if (colorName == "Blue")
        {
            TextColor_0 = (float)(0.13);
            TextColor_1 = (float)(0.5);
            TextColor_2 = (float)(1.0);
        }
        else if (colorName == "Green")
        {
            TextColor_0 = (float)(0.28);
            TextColor_1 = (float)(1.0);
            TextColor_2 = (float)(0.2);
        }
        else if (colorName == "White")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(1.0);
            TextColor_2 = (float)(1.0);
        }
        else if (colorName == "Red")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.0);
            TextColor_2 = (float)(0.0);
        }
        else if (colorName == "Gold")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.7);
            TextColor_2 = (float)(0.0);
        }
        else if (colorName == "Pink")
        {
            TextColor_0 = (float)(1.0);
            TextColor_1 = (float)(0.7);
            TextColor_2 = (float)(0.95);
        }
    }
}

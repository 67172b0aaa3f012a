/*
 * Fills in the text and icon of a first-buff card from ConditionDataSheet.FirstConditionData,
 * either for one of the selectable cards or for the message panel that shows the chosen buff. The
 * mode comes from the parent's name. A parent named First_Select_Message shows
 * GameManager.StartFirstBuff_Int; any other parent must be named Select_N and shows entry N of
 * GameManager.StartFirstBuff_Array. Update rewrites every field on each frame, so changes to those
 * GameManager values appear at once.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class FirstSelectCard_View : MonoBehaviour {

    /// <summary>
    /// Card position parsed from the parent's name; for example, "Select_2" gives 2. It stays 0 in
    /// message mode.
    /// </summary>
    private int ThisCardNum;

    private string[] StringDataDummy;

    public Text Fbuff_Name;
    public Image Fbuff_Icon;
    public Text Fbuff_Text;
    public Text Fbuff_Target;

    // Use this for initialization
    void Start ()
    {
        if (gameObject.transform.parent.name != "First_Select_Message")
            ThisCardNum = int.Parse(gameObject.transform.parent.name.Replace("Select_", string.Empty));

        // The font caps scale with screen height relative to the reference value. If the ratio
        // comes out as 2, the caps are 64 for the text and the name and 60 for the target line.
        Fbuff_Text.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
        Fbuff_Name.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
        Fbuff_Target.resizeTextMaxSize = (int)(30 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (gameObject.transform.parent.name == "First_Select_Message")
        {
            // Column 2 of the row indexes FirstSelectStringArray, column 1 is the icon suffix, and
            // column 3 is the target kind. The looked-up string holds the name and the
            // description, separated by '^'.
            StringDataDummy = StaticData.FirstSelectStringArray[int.Parse(ConditionDataSheet.FirstConditionData[GameManager.StartFirstBuff_Int, 2])].Split('^');
            Fbuff_Name.text = StringDataDummy[0];
            Fbuff_Icon.sprite = Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.FirstConditionData[GameManager.StartFirstBuff_Int, 1], typeof(Sprite)) as Sprite;
            Fbuff_Text.text = StringDataDummy[1];

            // Each target kind picks a fixed message entry and a colour: Hero is orange, Enemy
            // red, Ally blue and All white. Any other value leaves the previous text and colour in
            // place.
            switch (ConditionDataSheet.FirstConditionData[GameManager.StartFirstBuff_Int, 3])
            {
                case "Hero":
                    Fbuff_Target.text = StaticData.MessageBoxStringArray[467];
                    Fbuff_Target.color = new Color(1, 0.7f, 0, 1);
                    break;
                case "Enemy":
                    Fbuff_Target.text = StaticData.MessageBoxStringArray[469];
                    Fbuff_Target.color = new Color(1, 0f, 0, 1);
                    break;
                case "Ally":
                    Fbuff_Target.text = StaticData.MessageBoxStringArray[468];
                    Fbuff_Target.color = new Color(0.13f, 0.5f, 1, 1);
                    break;
                case "All":
                    Fbuff_Target.text = StaticData.MessageBoxStringArray[470];
                    Fbuff_Target.color = new Color(1, 1, 1, 1);
                    break;
            }

        }

        else if (GameManager.StartFirstBuff_Array[ThisCardNum] != null)
        {
            StringDataDummy = StaticData.FirstSelectStringArray[int.Parse(ConditionDataSheet.FirstConditionData[int.Parse(GameManager.StartFirstBuff_Array[ThisCardNum]), 2])].Split('^');
            Fbuff_Name.text = StringDataDummy[0];
            Fbuff_Icon.sprite = Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.FirstConditionData[int.Parse(GameManager.StartFirstBuff_Array[ThisCardNum]), 1], typeof(Sprite)) as Sprite;
            Fbuff_Text.text = StringDataDummy[1];

            switch (ConditionDataSheet.FirstConditionData[int.Parse(GameManager.StartFirstBuff_Array[ThisCardNum]), 3])
            {
                case "Hero":
                    Fbuff_Target.text = StaticData.MessageBoxStringArray[467];
                    Fbuff_Target.color = new Color(1, 0.7f, 0, 1);
                    break;
                case "Enemy":
                    Fbuff_Target.text = StaticData.MessageBoxStringArray[469];
                    Fbuff_Target.color = new Color(1, 0f, 0, 1);
                    break;
                case "Ally":
                    Fbuff_Target.text = StaticData.MessageBoxStringArray[468];
                    Fbuff_Target.color = new Color(0.13f, 0.5f, 1, 1);
                    break;
                case "All":
                    Fbuff_Target.text = StaticData.MessageBoxStringArray[470];
                    Fbuff_Target.color = new Color(1, 1, 1, 1);
                    break;
            }
        }

    }

    /// <summary>
    /// Plays the click sound and destroys the object stored in StaticData.FirstSelectBuff_Message.
    /// </summary>
    public void MessageCloseButton()
    {
        StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
        Destroy(StaticData.FirstSelectBuff_Message);
    }
}

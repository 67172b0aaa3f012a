/*
 * Shows a row of icons and labels built from the static StrongWeakData string, which holds one
 * underscore-separated code per slot. While the string is non-null, Update rebuilds every slot
 * each frame. The slot index picks the label text and the icon sprite, and a code from "0" to "3"
 * picks a suffix string and a tint, which is set through ChageTextColor.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Message_DF : MonoBehaviour
{
	string TextDummy;
	int SW_i;

	public GameObject[] StrongWeakIcon;
	public GameObject[] StrongWeakText;
	[System.NonSerialized] public static string StrongWeakData;
	string[] StrongWeakDataDummy;

	float TextColor_0;
	float TextColor_1;
	float TextColor_2;

	public void Start ()
	{
		// StrongWeakText is indexed up to the length of StrongWeakIcon, so it needs at least as
		// many entries. Each font cap scales a base size of 32 by Screen_H relative to
		// Text_Size_Scrren.
		for (SW_i = 0; SW_i < StrongWeakIcon.Length; SW_i ++)
			StrongWeakText[SW_i].GetComponent <Text>().resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
	}

	// Update is called once per frame
	public void Update ()
	{
		print (StrongWeakData);

		if (StrongWeakData != null)
		{
			// Example: "0_2_1" gives three tokens. Slot 0 gets suffix 386 in red, slot 1 gets
			// suffix 388 in blue and slot 2 gets suffix 387 in gray.
			StrongWeakDataDummy = StrongWeakData.Split(char.Parse("_"));

			for (SW_i = 0; SW_i < StrongWeakDataDummy.Length; )
			{
				switch (SW_i)
				{
					case 0: TextDummy = StaticData.MessageBoxStringArray[164];break;
					case 1: TextDummy = StaticData.MessageBoxStringArray[166];break;
					case 2: TextDummy = StaticData.MessageBoxStringArray[167];break;
					case 3: TextDummy = StaticData.MessageBoxStringArray[168];break;
					case 4: TextDummy = StaticData.MessageBoxStringArray[169];break;
					case 5: TextDummy = StaticData.MessageBoxStringArray[170];break;
				}

				// A token other than "0" to "3" leaves that slot's text and tint as they were, but
				// the slot's sprite is still reloaded below.
				switch (StrongWeakDataDummy[SW_i])
				{
					case "0":
					StrongWeakText[SW_i].GetComponent <Text>().text = TextDummy + " : " + StaticData.MessageBoxStringArray[386];
					ChageTextColor("Red");
					StrongWeakIcon[SW_i].transform.GetChild(0).GetComponent <Image>().color = new Color (TextColor_0, TextColor_1, TextColor_2, 1f);break;
					case "1":
					StrongWeakText[SW_i].GetComponent <Text>().text = TextDummy + " : " + StaticData.MessageBoxStringArray[387];
					ChageTextColor("Gray");
					StrongWeakIcon[SW_i].transform.GetChild(0).GetComponent <Image>().color = new Color (TextColor_0, TextColor_1, TextColor_2, 1f);break;
					case "2":
					StrongWeakText[SW_i].GetComponent <Text>().text = TextDummy + " : " + StaticData.MessageBoxStringArray[388];
					ChageTextColor("Blue");
					StrongWeakIcon[SW_i].transform.GetChild(0).GetComponent <Image>().color = new Color (TextColor_0, TextColor_1, TextColor_2, 1f);break;
					case "3":
					StrongWeakText[SW_i].GetComponent <Text>().text = TextDummy + " : " + StaticData.MessageBoxStringArray[389];
					ChageTextColor("Yellow");
					StrongWeakIcon[SW_i].transform.GetChild(0).GetComponent <Image>().color = new Color (TextColor_0, TextColor_1, TextColor_2, 1f);break;
				}

				// The sprite path ends in the slot index, so slot 2 loads AttackTypeIcon_2. The as
				// cast gives null if no Sprite is found at that path.
				StrongWeakIcon[SW_i].transform.GetChild(0).GetComponent <Image>().sprite = Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + SW_i, typeof(Sprite)) as Sprite;

				SW_i ++;
			}
		} // End of the if (StrongWeakData != null) {}
	}

	public void MessageClose ()
	{
		Destroy (this.gameObject);
	}

	/// <summary>
	/// Stores the red, green and blue parts, each from 0 to 1, in three fields that Update reads
	/// right after the call. A name not listed keeps the previous values.
	/// </summary>
	public void ChageTextColor (string ChageColor)
	{
		switch (ChageColor)
		{
			case "Gray": TextColor_0 = 0.5f; TextColor_1 = 0.5f; TextColor_2 = 0.5f;break;
			case "Black": TextColor_0 = 0; TextColor_1 = 0; TextColor_2 = 0;break;
			case "Yellow": TextColor_0 = 1; TextColor_1 = 0.94f; TextColor_2 = 0.03f;break;
			case "Purple": TextColor_0 = 1; TextColor_1 = 0; TextColor_2 = 0.89f;break;
			case "Blue": TextColor_0 = 0.13f; TextColor_1 = 0.5f; TextColor_2 = 1f;break;
			case "Green": TextColor_0 = 0.28f; TextColor_1 = 1; TextColor_2 = 0.2f;break;
			case "White": TextColor_0 = 1f; TextColor_1 = 1f; TextColor_2 = 1f;break;
			case "Red": TextColor_0 = 1f; TextColor_1 = 0f; TextColor_2 = 0f;break;
			case "Gold": TextColor_0 = 1; TextColor_1 = 0.7f; TextColor_2 = 0f;break;
			case "Pink": TextColor_0 = 1; TextColor_1 = 0.7f; TextColor_2 = 0.95f;break;
		}
	}
}

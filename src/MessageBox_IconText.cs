/*
 * One script drives several children of a result message box, and what it does is chosen by the
 * GameObject's name. Objects with the "D_" prefix show only when StaticFunction.ItemInsert_View is
 * "UI_D", and "S_" objects only when it is "UI_S". Otherwise their Image is disabled or their Text
 * is cleared. Message_Text always mirrors MessageBoxString. Any Text component also gets its font
 * cap set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class MessageBox_IconText : MonoBehaviour//戦闘結果を表示する
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// An object with a name not listed here only gets the font cap below.
		switch (gameObject.name)
		{
			case "D_Item_Level":
				if (StaticFunction.ItemInsert_View == "UI_D")
				{
					GetComponent<Image>().enabled = true;
					GetComponent<Image>().sprite = StaticFunction.Item_Level;
				}
				else GetComponent<Image>().enabled = false;
				break;
			case "S_Item_Level":
				if (StaticFunction.ItemInsert_View == "UI_S")
				{
					GetComponent<Image>().enabled = true;
					GetComponent<Image>().sprite = StaticFunction.Item_Level;
				}
				else GetComponent<Image>().enabled = false;
				break;
			case "Message_Text":
				GetComponent<Text>().text = StaticFunction.MessageBoxString;
				break;
			case "S_Item_Icon":
				if (StaticFunction.ItemInsert_View == "UI_S")
				{
					GetComponent<Image>().enabled = true;
					GetComponent<Image>().sprite = StaticFunction.Item_Icon;
				}
				else GetComponent<Image>().enabled = false;
				break;
			case "S_Item_Text":
				if (StaticFunction.ItemInsert_View == "UI_S")
				{
					// Adding "" turns a null MessageBoxString into an empty string.
					GetComponent<Text>().text = "" + StaticFunction.MessageBoxString;
				}
				else GetComponent<Text>().text = null;
				break;
			case "D_Item_Icon":
				if (StaticFunction.ItemInsert_View == "UI_D")
				{
					GetComponent<Image>().enabled = true;
					GetComponent<Image>().sprite = StaticFunction.Item_Icon;
				}
				else GetComponent<Image>().enabled = false;
				break;
			case "D_Item_Text":
				if (StaticFunction.ItemInsert_View == "UI_D")
				{
					GetComponent<Text>().text = "" + StaticFunction.MessageBoxString;
				}
				else GetComponent<Text>().text = null;
				break;
			case "D_Gold_Icon":
				if (StaticFunction.ItemInsert_View == "UI_D")
				{
					GetComponent<Image>().enabled = true;
					// The gold mark is loaded from Resources on every frame while shown.
					GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B6_NewButton/Skill/Gold_Mark", typeof(Sprite));
				}
				else GetComponent<Image>().enabled = false;
				break;
			case "D_Gold_Text":
				if (StaticFunction.ItemInsert_View == "UI_D")
				{
					GetComponent<Text>().text = "" + StaticFunction.GoldGetMessage;
				}
				else GetComponent<Text>().text = null;
				break;
		}
		// Image-only children have no Text, so the null check skips them.
		Text text = GetComponent<Text>();
		// The cap scales 40 by Screen_H / 768, so a Screen_H of 1536 gives 80.
		if (text != null) text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / 768));
	}

	public virtual void Main()
	{
	}
}

/*
 * Fills a condition message from ConditionDataSheet row Defense_Condition_Num every frame and
 * handles its two answer buttons.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class NormalDefenseMessage : MonoBehaviour
{
	public int Defense_Condition_Num;

	public Image Condition_Icon;

	public Text Condition_Name;

	public Text Condition_Discription;

	public virtual void Start()
	{
		// The max size is 32 times the ratio of Screen_H to Text_Size_Scrren, so a ratio of 1.5
		// gives 48.
		Condition_Discription.resizeTextMaxSize = (int) (32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Condition_Name.resizeTextMaxSize = (int) (32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
	}

	public virtual void Update()
	{
		Condition_Icon.sprite = (Sprite) Resources.Load("Texture/B4_UI_Ico/Icon_" + ConditionDataSheet.ConditionData[Defense_Condition_Num, 0], typeof(Sprite));
		// Column 2 indexes ConditionStringArray for the name, and the next entry holds the
		// description, so "10" reads entries 10 and 11.
		Condition_Name.text = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[Defense_Condition_Num, 2])];
		Condition_Discription.text = StaticData.ConditionStringArray[int.Parse(ConditionDataSheet.ConditionData[Defense_Condition_Num, 2]) + 1];
	}

	public virtual void Message_No()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
		Destroy(StaticData.Message_AI_Turn);
		StaticDataSheet.Insert_Touch_Ok = true;
		StaticDataSheet.CameraTouch = true;
		StaticDataSheet.Animation_Effect_ing = false;
	}

	/// <summary>
	/// Unlike Message_No, this neither destroys the message nor re-enables touch. It only sets
	/// GameManager.NormalDefensButton_Phase and its on flag.
	/// </summary>
	public virtual void Message_Yes()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
		GameManager.NormalDefensButton_Phase = "Start";
		GameManager.NormalDefensButton_On = true;
	}
}

/*
 * Shows an end-of-turn buff message: an icon, a name, a description and a coloured target label,
 * all from static Discript_* fields that other code sets. Update refreshes them every frame, so
 * changing the statics updates an open box. The click icon shows only during the "hero" turn
 * phase. Closing either asks GameManager to remove the box through Mom_Phase or destroys it
 * directly, depending on MessageFaceData.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class MessageBox_MomBuff : MonoBehaviour//ターン終了時バフのメッセージ
{
	public Image Data_Icon;
	public Text Data_Name;
	public Text Data_Text;
	public Text Target_Text;
	public static string Discript_Icon;
	public static string Discript_Name;
	public static string Discript_Data;
	public static string Discript_Target;
	public static string MessageViewType;
	private string[] Data_Dummy;
	public static bool Data_Start;
	public static bool MessageFaceData;
	public GameObject Click_Icon;
	private float TextColor_0;
	private float TextColor_1;
	private float TextColor_2;
	public virtual void Start()
	{
		// Font caps are set once at Start, so a later change to Screen_H does not resize this box.
		Data_Name.resizeTextMaxSize = (int)(32*(StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Data_Text.resizeTextMaxSize = (int)(32*(StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Target_Text.resizeTextMaxSize = (int)(32 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
	}
	public virtual void Update()
	{
		// A null icon path hides the image. Otherwise the path is loaded as a sprite every frame.
		if (Discript_Icon == null) Data_Icon.enabled = false;
		else
		{
			Data_Icon.enabled = true;
			Data_Icon.sprite = (Sprite)Resources.Load(Discript_Icon, typeof(Sprite));
		}

		Data_Name.text = Discript_Name;
		Data_Text.text = Discript_Data;
		// Ally targets are blue and enemy targets red. The "enemy" case is lower-case and is
		// matched exactly. Any other value leaves the label's text and colour as they were last
		// set.
		switch (Discript_Target)
		{
			case "Ally":
				ChageTextColor("Blue");
				Target_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				// Joins two message strings with a space.
				Target_Text.text = StaticData.MessageBoxStringArray[383] + " " + StaticData.MessageBoxStringArray[281];
				break;
			case "enemy":
				ChageTextColor("Red");
				Target_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				Target_Text.text = StaticData.MessageBoxStringArray[384] + " " + StaticData.MessageBoxStringArray[281];
				break;
			case "AllyTarget":
				ChageTextColor("Blue");
				Target_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				Target_Text.text = StaticData.MessageBoxStringArray[40];
				break;
			case "EnemyTarget":
				ChageTextColor("Red");
				Target_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				Target_Text.text = StaticData.MessageBoxStringArray[41];
				break;
		}
		if (GameManager.TurnPhase == "hero") Click_Icon.SetActive(true);
		else Click_Icon.SetActive(false);
	}

	/// <summary>
	/// When MessageFaceData is false, the box does not destroy itself. During the "hero" phase it
	/// sets Mom_Phase to request removal, and in any other phase the press does nothing. When
	/// MessageFaceData is true, it clears the flag and destroys the box.
	/// </summary>
	public virtual void CloseButton()
	{
		if (!MessageFaceData)
		{
			if (GameManager.TurnPhase == "hero") GameManager.Mom_Phase = "Momentum_Bonuse_Buff_Message_Destroy";
		}
		else
		{
			MessageFaceData = false;
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Same colour table as in MessageBox_Character: writes TextColor_0..2, and unknown names keep
	/// the previous values.
	/// </summary>
	public virtual void ChageTextColor(string ChageColor)
	{
		switch (ChageColor)
		{
			case "Black":
				TextColor_0 = 0;
				TextColor_1 = 0;
				TextColor_2 = 0;
				break;
			case "Yellow":
				TextColor_0 = 1;
				TextColor_1 = (float)(0.94);
				TextColor_2 = (float)(0.03);
				break;
			case "Purple":
				TextColor_0 = 1;
				TextColor_1 = 0;
				TextColor_2 = (float)(0.89);

				break;
			case "Blue":
				TextColor_0 = (float)(0.13);
				TextColor_1 = (float)(0.5);
				TextColor_2 = 1;
				break;
			case "Green":
				TextColor_0 = (float)(0.28);
				TextColor_1 = 1;
				TextColor_2 = (float)(0.2);
				break;
			case "White":
				TextColor_0 = 1;
				TextColor_1 = 1;
				TextColor_2 = 1;
				break;
			case "Red":
				TextColor_0 = 1;
				TextColor_1 = 0;
				TextColor_2 = 0;
				break;
			case "Gold":
				TextColor_0 = 1;
				TextColor_1 = (float)(0.7);
				TextColor_2 = 0;
				break;
			case "Pink":
				TextColor_0 = 1;
				TextColor_1 = (float)(0.7);
				TextColor_2 = (float)(0.95);
				break;
			case "Gray":
				TextColor_0 = (float)(0.5);
				TextColor_1 = (float)(0.5);
				TextColor_2 = (float)(0.5);
				break;
		}
	}

	public virtual void Main()
	{
	}
}

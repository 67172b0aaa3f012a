/*
 * Shows a character's face, name and line of speech in combat from static fields that other code
 * sets. Update repeats the same steps each frame: it resizes the text, reloads the face sprite by
 * FaceNum, colours the name gold and the text white, and copies in the strings. ChageTextColor
 * writes the colour into three private RGB fields, so each call must come before the Color built
 * from them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class MessageBox_Character : MonoBehaviour//戦闘中に会話テキストを表示する
{
	public Image Face;
	public Text Data_Name;
	public Text Data_Text;
	public static string FaceNum;
	public static string CharacterStoryData;
	public static string CharacterName;
	public static bool Data_Start;
	private string Defense_Dummy;
	private string[] StrongWeakMessage_EngDummy;
	private float TextColor_0;
	private float TextColor_1;
	private float TextColor_2;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Data_Name.resizeTextMaxSize = (int)(32*(StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Data_Text.resizeTextMaxSize = (int)(32*(StaticData.Screen_H / StaticData.Text_Size_Scrren));
		// The sprite is loaded by path "Game_Face_" + FaceNum every frame, so changing FaceNum
		// takes effect on the next frame.
		Face.sprite = (Sprite)Resources.Load("Texture/A1_FaceTexture/Game_Face_" + FaceNum, typeof(Sprite));
		//名前
        ChageTextColor("Gold");
		Data_Name.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
		Data_Name.text = CharacterName;
		//テキスト
		ChageTextColor("White");
		Data_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
		Data_Text.text = CharacterStoryData;
	}

	/// <summary>
	/// Destroys the whole message box object.
	/// </summary>
	public virtual void MessageClose()
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// Sets TextColor_0..2 as red, green and blue instead of returning a value. A name not in the
	/// list leaves the previous values, so the Color built next reuses the last colour.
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

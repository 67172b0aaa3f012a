/*
 * Runs one character's portrait panel in battle, showing name, experience, HP and MP bars, attack
 * type, defense modifier and six damage-type chips, and adds touch handlers that open help popups.
 * When DataCal is set, the next Update applies every color once and then clears the flag. Colors
 * come from ChageTextColor, which writes three shared channel fields that each caller reads right
 * after it returns. Setting HP_Bar_Ani eases the HP bar toward NextHP. Face_ArrayType and
 * Face_ArrayNum name the character used for the state highlight, the buff view and the strong-weak
 * lookup.
 */
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;
[System.Serializable]
public class StageFace : MonoBehaviour{
	public Image Cover;
	public GameObject TP_Objects;
	public Image[] TP_gem;
	public Text Name_Text;
	public Text Exp_Text;
	public string Exp_Color;
	public Image Exp_bar;
	public Image Face;
	public GameObject Face_Proked;
	public Image A_Type;
	public Image A_Type_Color;
	public string A_Type_Color_String;
	public Image Skill_Icon;
	public GameObject SkillButton;
	public Text Defense_Per;
	public string[] DT_Color_String;
	public Image[] DT_Color;
	public Text CharacterType;
	public Image CharacterType_BG;
	public string CharacterTypeColor;
	public Image HP_Bar;
	public Image MP_Bar;
	public float HP_Bar_Percent;
	public float MP_Bar_Percent;
	public bool DataCal;
	public bool HP_Bar_Ani;
	public bool MP_Bar_Ani;
	public float NextHP;
	public float NextMP;
	public Text HP_Text;
	public Text MP_Text;
	public string Face_ArrayType;
	public int Face_ArrayNum;
	private int C_i;
	private object A_Type_Color_String_Dummy;
	public GameObject State_Select_Object;
	private string HP_Cal_Type;
	private string MP_Cal_Type;
	private float TextColor_0;
	private float TextColor_1;
	private float TextColor_2;

	public  StageFace()
	{
		// Holds one color name for each of the six DT_Color images that Update paints.
		DT_Color_String = new string[6];
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		MP_Bar_Ani = false;
		HP_Bar_Ani = false;
		// Maximum font sizes scale with Screen_H relative to Text_Size_Scrren, so 64 stays 64 when
		// the two are equal; the cast truncates any fraction.
		Name_Text.resizeTextMaxSize = (int)(64 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Exp_Text.resizeTextMaxSize = (int)(64 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Defense_Per.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		CharacterType.resizeTextMaxSize = (int)(64 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
	}

	public virtual void Update()
	{
		if (DataCal == true)
		{
			ChageTextColor(Exp_Color);
			print(Exp_Color);
			Exp_Text.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
			ChageTextColor(CharacterTypeColor);
			CharacterType.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
			HP_Bar.fillAmount = HP_Bar_Percent;
			MP_Bar.fillAmount = MP_Bar_Percent;
			// A "D_" prefix flips the scheme: "D_Red" colors the glyph red on a black backing,
			// while a plain "Red" gives a white glyph on a red backing.
			A_Type_Color_String_Dummy = A_Type_Color_String.Replace("D_", null);
			ChageTextColor((string)A_Type_Color_String_Dummy);
			if (A_Type_Color_String.Contains("D_"))
			{
				A_Type.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				A_Type_Color.color = new Color(0, 0, 0, 1);
			}
			else
			{
				A_Type.color = new Color(1, 1, 1, 1);
				A_Type_Color.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
			}
			C_i = 0;
			while (C_i < 6)
			{
				// A name that ChageTextColor does not recognize, null included, leaves the
				// channels unchanged, so that chip takes the previous chip's color.
				ChageTextColor(DT_Color_String[C_i]);
				DT_Color[C_i].color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
				C_i++;
			}
			// "+" is checked first, so text that holds both signs shows blue.
			if (Defense_Per.text.Contains("+"))
			{
				ChageTextColor("Blue");
			}
			else if (Defense_Per.text.Contains("-"))
			{
				ChageTextColor("Red");
			}
			else
			{
				ChageTextColor("White");
			}
			Defense_Per.color = new Color(TextColor_0, TextColor_1, TextColor_2, 1);
			DataCal = false;
		}
		if (HP_Bar_Ani == true)
		{
			// The direction is chosen on the first frame and kept in HP_Cal_Type until the target
			// is reached. At 0.7 per second, going from 0.2 to 0.9 takes about one second.
			if (!(NextHP <= HP_Bar_Percent))
			{
				if (HP_Cal_Type == null)
				{
					HP_Cal_Type = "Plus";
				}
				HP_Bar_Percent += (float)0.7 * Time.deltaTime;
			}
			else
			{
				if (HP_Cal_Type == null)
				{
					HP_Cal_Type = "Minus";
				}
				HP_Bar_Percent -= (float)0.7 * Time.deltaTime;
			}
			HP_Bar.fillAmount = HP_Bar_Percent;
			// Stops on the first frame the bar reaches or passes NextHP, so the fill can overshoot
			// by up to one frame's step. If the bar already equals NextHP, the Minus path runs for
			// one frame before stopping.
			if (HP_Cal_Type == "Plus" && !(NextHP > HP_Bar_Percent))
			{
				HP_Cal_Type = null;
				HP_Bar_Ani = false;
			}
			else if (HP_Cal_Type == "Minus" && !(NextHP < HP_Bar_Percent))
			{
				HP_Cal_Type = null;
				HP_Bar_Ani = false;
			}
		}
		if (MP_Bar_Ani == true)
		{
			// MP does not ease: while MP_Bar_Ani is set, the bar snaps to NextMP every frame, and
			// nothing here clears the flag.
			MP_Bar.fillAmount = NextMP;
		}
		// Lights the selection frame only while the state screen is open and this face matches the
		// selected character's type and number.
		if (GameManager.NowStateOn == true && Face_ArrayType == State_Script.State_Character_Type && Face_ArrayNum == State_Script.State_Character_Num)
		{
			State_Select_Object.SetActive(true);
		}
		else
		{
			State_Select_Object.SetActive(false);
		}
	}

	public virtual void ViewDetailBuff(int Buff_Num)
	{
		// Each touch handler does nothing unless touch input is allowed and the turn phase is
		// "hero".
		if (StaticDataSheet.Insert_Touch_Ok == true && GameManager.TurnPhase == "hero")
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
			State_Buff_View.DetailBuff_CharacterType = Face_ArrayType;
			State_Buff_View.DetailBuff_CharacterNum = Face_ArrayNum;
			// Buttons are numbered from 1, while the buff view's index starts at 0.
			State_Buff_View.Buff_View_Num = Buff_Num - 1;
			// The view's static fields are set before the prefab is made, and Data_Start is set
			// after, which tells the view its data is ready.
			StaticData.Touch_Message_Canvas = Object.Instantiate((GameObject)Resources.Load((RuntimeServices.op_Addition("Prefab/UI/Buff_View", StaticData.Canvas_Screen_Data)), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
			StaticData.Touch_Message_Canvas.SetActive(true);
			State_Buff_View.Data_Start = true;
		}
	}

	public virtual void Message_Touch_AttackType(string A_LR)
	{
		if (StaticDataSheet.Insert_Touch_Ok == true && GameManager.TurnPhase == "hero")
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
			StaticData.Touch_Message_Canvas = Object.Instantiate((GameObject)Resources.Load((RuntimeServices.op_Addition("Prefab/UI/Game/Message_Touch", StaticData.Canvas_Screen_Data)), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
			StaticData.Touch_Message_Canvas.SetActive(true);
			MessageBox_Touch.Discript_Name = "OffenseType";
			// Any side other than "Left" is handled as the right side. For either side, "Defense"
			// picks the defense data and any other value, null included, picks the offense data.
			if (A_LR == "Left")
			{
				if (GameManager.L_Skill_UI_Ckeck == "Defense")
				{
					MessageBox_Touch.Discript_Name = "DefenseType";
					MessageBox_Touch.Discript_Data = GameManager.Left_DefenseType_Data;
				}
				else
				{
					MessageBox_Touch.Discript_Name = "OffenseType";
					MessageBox_Touch.Discript_Data = GameManager.Left_OffenseType_Data;
				}
			}
			else if (GameManager.R_Skill_UI_Ckeck == "Defense")
			{
				MessageBox_Touch.Discript_Name = "DefenseType";
				MessageBox_Touch.Discript_Data = GameManager.Right_DefenseType_Data;
			}
			else
			{
				MessageBox_Touch.Discript_Name = "OffenseType";
				MessageBox_Touch.Discript_Data = GameManager.Right_OffenseType_Data;
			}
			MessageBox_Touch.Data_Start = true;
		}
	}

	public virtual void Message_Touch_Momentum(string M_LR)
	{
		if (StaticDataSheet.Insert_Touch_Ok == true && GameManager.TurnPhase == "hero")
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
			if (M_LR == "Left")
			{
				StaticData.Touch_Message_Canvas = Object.Instantiate((GameObject)Resources.Load((RuntimeServices.op_Addition("Prefab/UI/Game/Message_MomBuff", StaticData.Canvas_Screen_Data)), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
				StaticData.Touch_Message_Canvas.SetActive(true);
				MessageBox_MomBuff.Discript_Icon = GameManager.Left_Mom_Icon_Data;
				MessageBox_MomBuff.Discript_Name = GameManager.Left_Mom_Name_Data;
				MessageBox_MomBuff.Discript_Data = GameManager.Left_Mom_Discription_Data;
				MessageBox_MomBuff.Discript_Target = GameManager.Left_Mom_Target_Data;
				MessageBox_MomBuff.MessageViewType = "View";
			}
			else
			{
				StaticData.Touch_Message_Canvas = Object.Instantiate((GameObject)Resources.Load((RuntimeServices.op_Addition("Prefab/UI/Game/Message_MomBuff", StaticData.Canvas_Screen_Data)), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
				StaticData.Touch_Message_Canvas.SetActive(true);
				MessageBox_MomBuff.Discript_Icon = GameManager.Right_Mom_Icon_Data;
				MessageBox_MomBuff.Discript_Name = GameManager.Right_Mom_Name_Data;
				MessageBox_MomBuff.Discript_Data = GameManager.Right_Mom_Discription_Data;
				MessageBox_MomBuff.Discript_Target = GameManager.Right_Mom_Target_Data;
				MessageBox_MomBuff.MessageViewType = "View";
			}
			MessageBox_MomBuff.MessageFaceData = true;
		}
	}

	public virtual void Message_Touch_DT(string E_LR)
	{
		if (StaticDataSheet.Insert_Touch_Ok == true && GameManager.TurnPhase == "hero")
		{
			StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
			if (E_LR == "Left")
			{
				// The popup opens only while that side's skill UI check is null. Heroes read
				// column 66 of their row, and enemies and friends read column 58. Any other face
				// type opens the popup without setting StrongWeakData.
				if (GameManager.L_Skill_UI_Ckeck == null)
				{
					StaticData.Touch_Message_Canvas = Object.Instantiate((GameObject)Resources.Load((RuntimeServices.op_Addition("Prefab/UI/Game/Message_DF", StaticData.Canvas_Screen_Data)), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
					StaticData.Touch_Message_Canvas.SetActive(true);
					string faceType = Face_ArrayType;
					if (faceType == "hero")
					{
						Message_DF.StrongWeakData = GameManager.StageHeroArray[Face_ArrayNum, 66];
					}
					else if (faceType == "enemy")
					{
						Message_DF.StrongWeakData = GameManager.StageEnemyArray[Face_ArrayNum, 58];
					}
					else if (faceType == "friend")
					{
						Message_DF.StrongWeakData = GameManager.StageFriendArray[Face_ArrayNum, 58];
					}
				}
			}
			else if (GameManager.R_Skill_UI_Ckeck == null)
			{
				StaticData.Touch_Message_Canvas = Object.Instantiate((GameObject)Resources.Load((RuntimeServices.op_Addition("Prefab/UI/Game/Message_DF", StaticData.Canvas_Screen_Data)), typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
				StaticData.Touch_Message_Canvas.SetActive(true);
				string faceType = Face_ArrayType;
				if (faceType == "hero")
				{
					Message_DF.StrongWeakData = GameManager.StageHeroArray[Face_ArrayNum, 66];
				}
				else if (faceType == "enemy")
				{
					Message_DF.StrongWeakData = GameManager.StageEnemyArray[Face_ArrayNum, 58];
				}
				else if (faceType == "friend")
				{
					Message_DF.StrongWeakData = GameManager.StageFriendArray[Face_ArrayNum, 58];
				}
			}
		}
	}

	/// <summary>
	/// Maps a color name to RGB in the shared fields, for example "Yellow" gives 1, 0.94, 0.03.
	/// Unknown names leave the last values in place.
	/// </summary>
	public virtual void ChageTextColor(string ChageColor)
	{
		string colorName = ChageColor;
		if (colorName == "Black")
		{
			TextColor_0 = 0;
			TextColor_1 = 0;
			TextColor_2 = 0;
		}
		else if (colorName == "Yellow")
		{
			TextColor_0 = 1;
			TextColor_1 = (float)0.94;
			TextColor_2 = (float)0.03;
		}
		else if (colorName == "Purple")
		{
			TextColor_0 = 1;
			TextColor_1 = 0;
			TextColor_2 = (float)0.89;
		}
		else if (colorName == "Blue")
		{
			TextColor_0 = (float)0.13;
			TextColor_1 = (float)0.5;
			TextColor_2 = 1;
		}
		else if (colorName == "Green")
		{
			TextColor_0 = (float)0.28;
			TextColor_1 = 1;
			TextColor_2 = (float)0.2;
		}
		else if (colorName == "White")
		{
			TextColor_0 = 1;
			TextColor_1 = 1;
			TextColor_2 = 1;
		}
		else if (colorName == "Red")
		{
			TextColor_0 = 1;
			TextColor_1 = 0;
			TextColor_2 = 0;
		}
		else if (colorName == "Gold")
		{
			TextColor_0 = 1;
			TextColor_1 = (float)0.7;
			TextColor_2 = 0;
		}
		else if (colorName == "Pink")
		{
			TextColor_0 = 1;
			TextColor_1 = (float)0.7;
			TextColor_2 = (float)0.95;
		}
		else if (colorName == "Gray")
		{
			TextColor_0 = (float)0.5;
			TextColor_1 = (float)0.5;
			TextColor_2 = (float)0.5;
		}
	}

	public virtual void Main()
	{
	}
}

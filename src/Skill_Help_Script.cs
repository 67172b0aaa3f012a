/*
 * Fills a skill help panel from static game tables whenever another part of the game sets the
 * static flag Skill_Help_Cal. Update checks that flag each frame, rebuilds the panel once for the
 * entry named by GameManager.NowClickViewSkill, and then clears both static flags. There are three
 * layouts: the "Move" entry, a "Shop" slot, and a skill. A skill's data comes from
 * SkillDataSheet.SkillData when Skill_LevelUp is set, and from the GameManager.Skill_UI_Data row
 * otherwise. ChageTextColor writes three shared colour fields, so it is called just before each
 * place that builds a Color from them.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Skill_Help_Script : MonoBehaviour {
	public UnityEngine.UI.Image Cover;
	public UnityEngine.UI.Text Name;
	public UnityEngine.UI.Image Icon;
	public UnityEngine.UI.Image Icon_None;
	public UnityEngine.UI.Image UsePoint_Icon;
	public UnityEngine.UI.Text UsePoint_Count;

	public UnityEngine.UI. Image AttackType_Icon;
    public UnityEngine.UI. Text AttackType_Text;
    public UnityEngine.UI. Text AttackType_Text_HP;
    public UnityEngine.UI. Text AttackType_Text_MP;

    public UnityEngine.UI. Text Now_Use_Text_Center;
	public UnityEngine.UI. Text Now_Use_Text;
	public UnityEngine.UI. Image Use_Weapon_Icon_O_G;
	public UnityEngine.UI. Image Use_Weapon_Icon_O_R;
	public UnityEngine.UI. Image Use_Weapon_Icon;

	public UnityEngine.UI.Text Skill_Discript;
	public UnityEngine.UI.Text Skill_Discript_None;

	/// <summary>
	/// Row of SkillDataSheet.SkillData read by the active-skill damage code. It equals
	/// NowClickViewSkill in level-up mode, and column 0 of the Skill_UI_Data row otherwise.
	/// </summary>
	private int ViewSkillNum;
	/// <summary>
	/// These damage strings and bounds are recomputed by Update on each refresh. Modes that do not
	/// write a field leave its value from the previous refresh.
	/// </summary>
	public string OffenseHP_Damage_String;
	public string OffenseMP_Damage_String;
	public int OffenseHP_Damage_Min;
	public int OffenseHP_Damage_Max;
	public int OffenseMP_Damage_Min;
	public int OffenseMP_Damage_Max;
	/// <summary>
	/// Holds the two halves of a character's "min~max" stat string. When momentum scaling applies,
	/// both elements are overwritten with the scaled integers.
	/// </summary>
	public string[] HP_Damage_Cal_ImportString;
	/// <summary>
	/// Bounds after momentum scaling, rounded up. They are only written when the selected
	/// character's momentum entry is 0.
	/// </summary>
	public int Attck_Min;
	public int Attck_Max;
	
	/// <summary>
	/// Values gathered from whichever source table is in use, then read by the shared passive and
	/// active display code below. A value that is not reassigned keeps the previous refresh's
	/// content.
	/// </summary>
	private string Passive_Skill;
	private string Icon_Source;
	private string SkillName_Source;
	private string SkillContents_Source_1;
	private string SkillUseOn;
	private string SkillUseWeapon;
	private string SkillUse_HMA;
	private string SkillUse_HMA_Point;
	private string SkillUseString;
	
	private string AttackType_Icon_Source;
	private string AttackType_Icon_Text;
	/// <summary>
	/// When true, Update reads the raw SkillDataSheet row directly and treats the entry as usable.
	/// It is reset to false after every refresh.
	/// </summary>
	public static bool Skill_LevelUp= false;
	
	/// <summary>
	/// RGB components written by ChageTextColor and read immediately after it into a Color with
	/// alpha 1.
	/// </summary>
	private float TextColor_0;
	private float TextColor_1;
	private float TextColor_2;
	/// <summary>
	/// Set elsewhere to request one refresh of the panel. Update clears it once the refresh
	/// completes.
	/// </summary>
	public static bool Skill_Help_Cal= false;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if(Skill_Help_Cal == true)
		{
			// The maximum font size scales with the ratio of StaticData.Screen_H to
			// StaticData.Text_Size_Scrren, for example 32 * (1440 / 720) = 64. If both operands
			// are integers, the division truncates before the multiply.
			Now_Use_Text_Center.resizeTextMaxSize= (int)(32* (StaticData.Screen_H/StaticData.Text_Size_Scrren));
			Now_Use_Text.resizeTextMaxSize= (int)(32* (StaticData.Screen_H/StaticData.Text_Size_Scrren));

			Skill_Discript.resizeTextMaxSize= (int)(32* (StaticData.Screen_H/StaticData.Text_Size_Scrren));
			Skill_Discript_None.resizeTextMaxSize= (int)(32* (StaticData.Screen_H/StaticData.Text_Size_Scrren));
			
			Name.resizeTextMaxSize= (int)(32* (StaticData.Screen_H/StaticData.Text_Size_Scrren));
			AttackType_Text.resizeTextMaxSize= (int)(28* (StaticData.Screen_H/StaticData.Text_Size_Scrren));
			AttackType_Text_HP.resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
			AttackType_Text_MP.resizeTextMaxSize = (int)(28 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

			UsePoint_Count.resizeTextMaxSize= (int)(32* (StaticData.Screen_H/StaticData.Text_Size_Scrren));
			// "Move" is tested before any int.Parse, because any other non-numeric value in
			// NowClickViewSkill makes int.Parse throw a FormatException.
			if(GameManager.NowClickViewSkill == "Move")
			{
				Cover.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/Game_Help_None") as Sprite;
				Icon_None.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/MoveMark") as Sprite;
				Icon_None.enabled = true;
				Icon.enabled = false;
				
				Use_Weapon_Icon_O_R.enabled = false;
				Use_Weapon_Icon_O_G.enabled = false;
				Use_Weapon_Icon.enabled = false;
				
				AttackType_Icon.enabled = false;
				AttackType_Text.enabled = false;
                AttackType_Text_HP.enabled = false;
                AttackType_Text_MP.enabled = false;
                UsePoint_Icon.enabled = false;
				UsePoint_Count.enabled = false;
				Use_Weapon_Icon.enabled = false;
				
				Skill_Discript_None.enabled = true;
				Skill_Discript.enabled = false;
				// MoveViewData[1] supplies the description. MoveViewData[0] equal to "true"
				// selects the green status text; anything else selects red.
				Skill_Discript_None.text = GameManager.MoveViewData[1];
				
				Now_Use_Text.enabled = false;
				Now_Use_Text_Center.enabled = true;
				
				Name.text = StaticData.MessageBoxStringArray[61];
				if(GameManager.MoveViewData[0] == "true")
				{
					ChageTextColor("Green");
					Now_Use_Text_Center.text = StaticData.MessageBoxStringArray[407];
					
				}
				else
				{
					ChageTextColor("Red");
					Now_Use_Text_Center.text =StaticData.MessageBoxStringArray[406];
					
				}
				// ChageTextColor must run first, since this reads the fields it just set.
				Now_Use_Text_Center.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
				
			}
			else if(int.Parse(GameManager.NowClickViewSkill) >=0)
			{
				// A negative index skips every layout, but the flags are still cleared at the end.
				// A "Shop" slot is only shown outside level-up mode. Its row gives the icon path
				// in column 1, availability in column 2, and status text in column 11.
				if(Skill_LevelUp == false && GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),0] =="Shop")
				{
					Cover.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/Game_Help_None") as Sprite;
					
					Icon_None.sprite = Resources.Load<Sprite>(GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),1]) as Sprite;
					Icon_None.enabled = true;
					Icon.enabled = false;
					Use_Weapon_Icon_O_R.enabled = false;
					Use_Weapon_Icon_O_G.enabled = false;
					
					Use_Weapon_Icon.enabled = false;
					AttackType_Icon.enabled = false;
					AttackType_Text.enabled = false;
                    AttackType_Text_HP.enabled = false;
                    AttackType_Text_MP.enabled = false;
                    UsePoint_Icon.enabled = false;
					UsePoint_Count.enabled = false;
					Use_Weapon_Icon.enabled = false;
					
					Skill_Discript_None.enabled = true;
					Skill_Discript.enabled = false;
					
					Name.text = StaticData.MessageBoxStringArray[454];
					Skill_Discript_None.text =StaticData.MessageBoxStringArray[455];
					
					Now_Use_Text.enabled = false;
					Now_Use_Text_Center.enabled = true;
					
					if(GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),2] =="true")
						ChageTextColor("Green");
					else
						ChageTextColor("Red");
					Now_Use_Text_Center.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
					
					Now_Use_Text_Center.text = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),11];
				}
				else
				{
					// The level-up source reads SkillDataSheet.SkillData with NowClickViewSkill
					// used directly as the row index.
					if(Skill_LevelUp == true)
					{
							//이 버튼이 패시브제~~~
							if(SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),30] == "false")
							{
								// Column 30 equal to "false" marks an active skill. Any other
								// value falls to the passive branch below.
								Passive_Skill = "Active";
								// The cost columns are checked in the order 39 (Tp), 37 (Gold), 21
								// (Hp+Mp), 19 (Hp), 20 (Mp), and the first positive value wins.
								// For example, a row with 37 = "50" and 19 = "30" shows Gold 50.
								// Each column is parsed with int.Parse only when the chain reaches
								// it, so a non-numeric value there throws.
								if(int.Parse(SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),39]) >0)
								{
									SkillUse_HMA = "Tp";
									SkillUse_HMA_Point = SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),39];
								}
								else if(int.Parse(SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),37]) >0)
								{
									SkillUse_HMA = "Gold";
									SkillUse_HMA_Point = SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),37];
								}
								else if(int.Parse(SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),21]) >0)
								{
									SkillUse_HMA = "Hp+Mp";
									SkillUse_HMA_Point = SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),21];
								}
								else if(int.Parse(SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),19]) >0)
								{
									SkillUse_HMA = "Hp";
									SkillUse_HMA_Point = SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),19];
								}
								else if(int.Parse(SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),20]) >0)
								{
									SkillUse_HMA = "Mp";
									SkillUse_HMA_Point = SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),20];
								}
                                else
                                {
									// With no positive cost, the cost icon still shows, with the
									// amount "0".
									SkillUse_HMA = "None";
									SkillUse_HMA_Point = "0";
								}
							
								// Column 40 values "0" to "6" map to message entries 277 to 283.
								// Any other value leaves AttackType_Icon_Text as it was from the
								// previous refresh.
								string Skill_MOA_Num = SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),40];
								if(Skill_MOA_Num == "0")AttackType_Icon_Text = StaticData.MessageBoxStringArray[277];
								else if(Skill_MOA_Num == "1")AttackType_Icon_Text = StaticData.MessageBoxStringArray[278];
								else if(Skill_MOA_Num == "2")AttackType_Icon_Text = StaticData.MessageBoxStringArray[279];
								else if(Skill_MOA_Num == "3")AttackType_Icon_Text = StaticData.MessageBoxStringArray[280];
								else if(Skill_MOA_Num == "4")AttackType_Icon_Text = StaticData.MessageBoxStringArray[281];
								else if(Skill_MOA_Num == "5")AttackType_Icon_Text = StaticData.MessageBoxStringArray[282];
								else if(Skill_MOA_Num == "6")AttackType_Icon_Text = StaticData.MessageBoxStringArray[283];
								
								// Column 26 selects the attack-type icon path. An unmatched value
								// keeps the previous path.
								string Skill_AttackTypeNum = SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),26];
								if(Skill_AttackTypeNum == "-1")AttackType_Icon_Source = "Texture/B6_NewButton/Skill/Skill_Close";
								else if(Skill_AttackTypeNum == "0")AttackType_Icon_Source = "Texture/B6_NewButton/Skill/AttackTypeIcon_0";
								
								else if(Skill_AttackTypeNum == "1")AttackType_Icon_Source = "Texture/B6_NewButton/Skill/AttackTypeIcon_1";
								else if(Skill_AttackTypeNum == "2")AttackType_Icon_Source = "Texture/B6_NewButton/Skill/AttackTypeIcon_2";
								else if(Skill_AttackTypeNum == "3")AttackType_Icon_Source = "Texture/B6_NewButton/Skill/AttackTypeIcon_3";
								
								else if(Skill_AttackTypeNum == "4")AttackType_Icon_Source = "Texture/B6_NewButton/Skill/AttackTypeIcon_4";
								else if(Skill_AttackTypeNum == "5")AttackType_Icon_Source = "Texture/B6_NewButton/Skill/AttackTypeIcon_5";
								
								else if(Skill_AttackTypeNum == "false")AttackType_Icon_Source = "Texture/B6_NewButton/Skill/AttackTypeIcon_7";
								
							}
							else
							{
								// A passive skill uses message entry 281 as its type text.
								Passive_Skill = "Passive";
								AttackType_Icon_Text = StaticData.MessageBoxStringArray[281];
							}
							// The icon path is built from column 0. Column 1 indexes
							// SkillStringArray for the name, and the next index holds the
							// description.
							Icon_Source = "Texture/B4_UI_Ico/Icon_"+SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),0];
							SkillName_Source = StaticData.SkillStringArray[int.Parse(SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),1])];
							SkillContents_Source_1 = StaticData.SkillStringArray[int.Parse(SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),1])+1];
							
							// In level-up mode the skill is shown as usable, with its weapon taken
							// from column 22 and status text from message entry 397.
							SkillUseOn ="true";
							SkillUseWeapon = SkillDataSheet.SkillData[int.Parse(GameManager.NowClickViewSkill),22];
							SkillUseString = StaticData.MessageBoxStringArray[397];
					
					}
					else
					{
						
						// Columns of the Skill_UI_Data row: 12 passive flag, 1 icon path, 3 name,
						// 6 description, 2 usable flag, 4 cost kind, 5 cost amount, 10 weapon, 11
						// status text, 7 attack icon path, 9 type text.
						Passive_Skill = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),12];
						Icon_Source = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),1];
						SkillName_Source = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),3];
						SkillContents_Source_1 = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),6];
						
						SkillUseOn = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),2];
						SkillUse_HMA = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),4];
						SkillUse_HMA_Point = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),5];
						SkillUseWeapon = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),10];
						SkillUseString = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),11];
						
						AttackType_Icon_Source =GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),7];
						AttackType_Icon_Text = GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),9];
						
					}
					
					// The passive layout shows the icon in Icon_None instead of Icon, hides the
					// cost, and forces the attack-type icon to Skill_Close.
					if(Passive_Skill ==  "Passive")
					{
						Cover.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/Game_Help_Passive") as Sprite;
						
						Icon.enabled = false;
						Icon_None.enabled = true;
						Icon_None.sprite = Resources.Load<Sprite>(Icon_Source) as Sprite;
						Name.text = SkillName_Source;
						
						UsePoint_Icon.enabled = false;
						UsePoint_Count.enabled = false;
						
						AttackType_Icon.enabled = true;
						AttackType_Icon.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/Skill_Close") as Sprite;
						AttackType_Text.enabled = true;
                        AttackType_Text_HP.enabled = false;
                        AttackType_Text_MP.enabled = false;
                        AttackType_Text.text = AttackType_Icon_Text;
						
						Skill_Discript.enabled = true;
						// Line breaks in the description become spaces.
						Skill_Discript.text = SkillContents_Source_1.Replace("\n"," ");
						Skill_Discript_None.enabled = false;
						
						Now_Use_Text.enabled = false;
						Now_Use_Text_Center.enabled = true;
						Use_Weapon_Icon.enabled = false;
						
						// Only the colour differs between the two cases. The status text is the
						// same either way.
						if(SkillUseOn ==  "true")
						{
							ChageTextColor("Green");
							Now_Use_Text_Center.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
							Now_Use_Text_Center.text = SkillUseString;
							
						}
			            else
			            {
							ChageTextColor("Red");
							Now_Use_Text_Center.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
							Now_Use_Text_Center.text = SkillUseString;
						}
						Use_Weapon_Icon_O_R.enabled = false;
						Use_Weapon_Icon_O_G.enabled = false;
						
					}//패시브
					else
					{
						// The active layout shows the full icon, the attack-type icon, damage
						// figures, cost and weapon requirement.
						Cover.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/Game_Help") as Sprite;
						
						Icon.enabled = true;
						Icon.sprite = Resources.Load<Sprite>(Icon_Source) as Sprite;
						Icon_None.enabled = false;
						Name.text = SkillName_Source;
						
						AttackType_Icon.enabled = true;
						AttackType_Icon.sprite = Resources.Load<Sprite>(AttackType_Icon_Source) as Sprite;
						// Writes the selected index to the Unity console on each active refresh.
						print(GameManager.NowClickViewSkill);
						// In level-up mode the clicked index is already a SkillDataSheet row.
						// Otherwise column 0 of the UI row holds that row number.
						if(Skill_LevelUp == true)ViewSkillNum =int.Parse(GameManager.NowClickViewSkill);
						else ViewSkillNum =int.Parse(GameManager.Skill_UI_Data[int.Parse(GameManager.NowClickViewSkill),0]);
						
						// Only column 40 values "0" or "2" compute HP/MP numbers. Other values
						// show the type text instead.
						if(SkillDataSheet.SkillData[ViewSkillNum,40] == "0" || SkillDataSheet.SkillData[ViewSkillNum,40] == "2")
						{
							// ItemView_Character_Use_Array names which stage array holds the
							// viewed character, and ItemView_Character_Use_Int is its row. If no
							// name matches, HP_Damage_Cal_ImportString keeps its previous
							// contents.
							string Attack_ObjectArray = GameManager.ItemView_Character_Use_Array;
								if(Attack_ObjectArray == "hero")
								{
									// Hero column 52 holds "min~max". "~"[0] is the char '~', and
									// both halves must exist for the indexing below.
									HP_Damage_Cal_ImportString = GameManager.StageHeroArray[GameManager.ItemView_Character_Use_Int,52].Split("~"[0]);
									// When this character's momentum entry is 0, each bound
									// becomes ceil(value * count * MOM_Data_Max[0] * 0.0001). For
									// example, 200 * 5 * 100 * 0.0001 = 10. Heroes use
									// Momentum_Friend_Count here.
									if(GameManager.Momentum_HeroArray[GameManager.ItemView_Character_Use_Int] ==0)
									{
										Attck_Max = (int)Mathf.Ceil(float.Parse(HP_Damage_Cal_ImportString[1]) * GameManager.Momentum_Friend_Count* GameManager.MOM_Data_Max[0]* 0.0001f);
										Attck_Min = (int)Mathf.Ceil(float.Parse(HP_Damage_Cal_ImportString[0]) * GameManager.Momentum_Friend_Count* GameManager.MOM_Data_Max[0]* 0.0001f);
										
										// Writing the scaled values back as integer strings means
										// the later int.Parse and float.Parse calls read scaled
										// bounds.
										HP_Damage_Cal_ImportString[1] =Attck_Max.ToString();
										HP_Damage_Cal_ImportString[0] =Attck_Min.ToString();
									}
								}
								else if(Attack_ObjectArray == "enemy")
								{
									// Enemies read column 50 and scale with Momentum_Enemy_Count.
									HP_Damage_Cal_ImportString = GameManager.StageEnemyArray[GameManager.ItemView_Character_Use_Int,50].Split("~"[0]);
									if(GameManager.Momentum_EnemyArray[GameManager.ItemView_Character_Use_Int] ==0)
									{
										Attck_Max = (int)Mathf.Ceil(float.Parse(HP_Damage_Cal_ImportString[1]) * GameManager.Momentum_Enemy_Count* GameManager.MOM_Data_Max[0]* 0.0001f);
										Attck_Min = (int)Mathf.Ceil(float.Parse(HP_Damage_Cal_ImportString[0]) * GameManager.Momentum_Enemy_Count* GameManager.MOM_Data_Max[0]* 0.0001f);
										
										HP_Damage_Cal_ImportString[1] =Attck_Max.ToString();
										HP_Damage_Cal_ImportString[0] =Attck_Min.ToString();
									}
								}
								else if(Attack_ObjectArray == "friend")
								{
									// Friends read column 50 and scale with Momentum_Friend_Count.
									HP_Damage_Cal_ImportString = GameManager.StageFriendArray[GameManager.ItemView_Character_Use_Int,50].Split("~"[0]);
									if(GameManager.Momentum_FriendArray[GameManager.ItemView_Character_Use_Int] ==0)
									{
										Attck_Max = (int)Mathf.Ceil(float.Parse(HP_Damage_Cal_ImportString[1]) * GameManager.Momentum_Friend_Count* GameManager.MOM_Data_Max[0]* 0.0001f);
										Attck_Min = (int)Mathf.Ceil(float.Parse(HP_Damage_Cal_ImportString[0]) * GameManager.Momentum_Friend_Count* GameManager.MOM_Data_Max[0]* 0.0001f);
										
										HP_Damage_Cal_ImportString[1] = Attck_Max.ToString();
										HP_Damage_Cal_ImportString[0] = Attck_Min.ToString();
									}
								}
					
							// Column 11 picks the damage mode: "false" uses fixed values from
							// columns 13 and 14, "+" adds column 13 to the bounds, and "*" takes
							// column 13 as a percentage of the bounds. Any other value leaves the
							// damage fields from the previous refresh.
							string Skill_HP_Damage_Cal_A = SkillDataSheet.SkillData[ViewSkillNum,11];
							if(Skill_HP_Damage_Cal_A == "false")
							{
							
								// Fixed mode shows the absolute value, so the sign is carried only
								// by the Min field.
								OffenseHP_Damage_Min = int.Parse(SkillDataSheet.SkillData[ViewSkillNum,13]);
								OffenseHP_Damage_String = Mathf.Abs(OffenseHP_Damage_Min).ToString();
								
								OffenseMP_Damage_Min = int.Parse(SkillDataSheet.SkillData[ViewSkillNum,14]);
								OffenseMP_Damage_String = Mathf.Abs(OffenseMP_Damage_Min).ToString();
							}//설정 아님
							else if(Skill_HP_Damage_Cal_A=="+")
							{
								// Example: bounds "10~20" with column 13 = "5" give 15 and 25,
								// shown as "15~25". If column 34 is not "false", only the max "25"
								// is shown. int.Parse here requires integer bound strings.
								OffenseHP_Damage_Min = int.Parse(HP_Damage_Cal_ImportString[0]) +int.Parse(SkillDataSheet.SkillData[ViewSkillNum,13]);
								OffenseHP_Damage_Max = int.Parse(HP_Damage_Cal_ImportString[1]) +int.Parse(SkillDataSheet.SkillData[ViewSkillNum,13]);
								
								if(SkillDataSheet.SkillData[ViewSkillNum,34] == "false")
									OffenseHP_Damage_String = Mathf.Abs(OffenseHP_Damage_Min)+"~"+ Mathf.Abs(OffenseHP_Damage_Max);
								else
									OffenseHP_Damage_String = Mathf.Abs(OffenseHP_Damage_Max).ToString();
								
								// A range of "0~0" collapses to "0" so that the zero test below
								// recognises it.
								if(OffenseHP_Damage_String =="0~0")OffenseHP_Damage_String = "0";
								
								// MP in "+" mode is the fixed column 14 value.
								OffenseMP_Damage_Min = int.Parse(SkillDataSheet.SkillData[ViewSkillNum,14]);
								OffenseMP_Damage_String = Mathf.Abs(OffenseMP_Damage_Min).ToString();
								
							}
							else if(Skill_HP_Damage_Cal_A=="*")
							{
								// Example: column 13 = "150" with bounds 10 and 20 gives round(150
								// * 10 * 0.01) = 15 and round(150 * 20 * 0.01) = 30. This mode
								// forces MP to 0.
								OffenseHP_Damage_Min = (int)Mathf.Round(float.Parse(SkillDataSheet.SkillData[ViewSkillNum,13]) * (float.Parse(HP_Damage_Cal_ImportString[0])) *0.01f );
								OffenseHP_Damage_Max = (int)Mathf.Round(float.Parse(SkillDataSheet.SkillData[ViewSkillNum,13]) * (float.Parse(HP_Damage_Cal_ImportString[1])) *0.01f );
								
								if(SkillDataSheet.SkillData[ViewSkillNum,34] == "false")
									OffenseHP_Damage_String = Mathf.Abs(OffenseHP_Damage_Min)+"~"+ Mathf.Abs(OffenseHP_Damage_Max);
								else
									OffenseHP_Damage_String = Mathf.Abs(OffenseHP_Damage_Max).ToString();
								
								if(OffenseHP_Damage_String =="0~0")OffenseHP_Damage_String = "0";
								
								OffenseMP_Damage_Min =0;
								OffenseMP_Damage_String = "0";
							}
							
							// With zero HP, only MP is shown, in blue. A positive min is prefixed
							// "-", a negative min "+", and zero gets no sign.
							if(OffenseHP_Damage_String =="0")
							{
								AttackType_Text.enabled = true;
                                AttackType_Text_HP.enabled = false;
                                AttackType_Text_MP.enabled = false;
                                
								AttackType_Text.text = OffenseMP_Damage_String;
								AttackType_Text.color = new Color(0.28f,0.5f,1f,1f);
								if(OffenseMP_Damage_Min>0 )
									{
										AttackType_Text.text ="-"+AttackType_Text.text;
									}
				                else if(OffenseMP_Damage_Min<0)
									{
										AttackType_Text.text = "+"+AttackType_Text.text;
									}
							}
							else if(OffenseMP_Damage_String =="0")
							{
								// With zero MP, only HP is shown. A positive min is red with "-",
								// a negative min green with "+", and zero is white with no sign.
								AttackType_Text.enabled = true;
                                AttackType_Text_HP.enabled = false;
                                AttackType_Text_MP.enabled = false;

								AttackType_Text.text = OffenseHP_Damage_String;
								if(OffenseHP_Damage_Min>0 )
									{
										AttackType_Text.color = new Color(1f,0f,0f,1f);
										AttackType_Text.text ="-"+AttackType_Text.text;
									}
				                else if(OffenseHP_Damage_Min<0)
									{
										AttackType_Text.color = new Color(0.28f,1f,0.2f,1f);
										AttackType_Text.text = "+"+AttackType_Text.text;
									}
								else
									{
										AttackType_Text.color = new Color(1f,1f,1f,1f);
									}
							}
							else
							{
								// When both values are non-zero, they get separate texts. A zero
								// or negative min is prefixed "+".
								AttackType_Text.enabled = false;
                                AttackType_Text_HP.enabled = true;
                                AttackType_Text_MP.enabled = true;
                                
                                if(OffenseHP_Damage_Min>0 )
								AttackType_Text_HP.text ="-"+OffenseHP_Damage_String;
				                else
								AttackType_Text_HP.text = "+"+OffenseHP_Damage_String;
								
								if(OffenseMP_Damage_Min>0 )
								AttackType_Text_MP.text ="-"+OffenseMP_Damage_String;
				                else
								AttackType_Text_MP.text = "+"+OffenseMP_Damage_String;
					
								
								AttackType_Text_HP.color = new Color(1f,0f,0f,1f);
								AttackType_Text_MP.color = new Color(0.28f,0.5f,1f,1f);
							
							}

							// Column 12 equal to "1" adds "%". The HP and MP texts are rebuilt
							// here from the unsigned strings, while the single text keeps its
							// sign.
							if(SkillDataSheet.SkillData[ViewSkillNum,12] == "1")
							{
								AttackType_Text_HP.text = OffenseHP_Damage_String+"%";
								AttackType_Text_MP.text = OffenseMP_Damage_String+"%";
								AttackType_Text.text = AttackType_Text.text +"%";
							}
						}//기본 공격
						else
						{

							// Non-damage skills show the type text in white.
							AttackType_Text.enabled = true;
                            AttackType_Text_HP.enabled = false;
                            AttackType_Text_MP.enabled = false;

                            AttackType_Text.color = new Color(1f,1f,1f,1f);
							AttackType_Text.text = AttackType_Icon_Text;
						}

							
						
						// Each cost kind sets its own icon, colour and amount. A kind not listed
						// leaves the cost icon and count as the previous refresh set them.
						if(SkillUse_HMA == "Gold")
						{
								UsePoint_Icon.enabled = true;
								UsePoint_Icon.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/Gold_Mark") as Sprite;
								ChageTextColor("Gold");
								
								UsePoint_Count.enabled = true;
								UsePoint_Count.color = new Color(TextColor_0 ,TextColor_1,TextColor_2,1);
								UsePoint_Count.text = SkillUse_HMA_Point;

						}//골드만
						else if(SkillUse_HMA == "Hp")
						{
								UsePoint_Icon.enabled = true;
								UsePoint_Icon.sprite = Resources.Load<Sprite>("Texture/B5_State_Inventory/Item_State_Icon_11") as Sprite;
								ChageTextColor("Red");
								
								UsePoint_Count.enabled = true;
								UsePoint_Count.color = new Color(TextColor_0 ,TextColor_1,TextColor_2,1);
								UsePoint_Count.text = SkillUse_HMA_Point;
								
						}//Hp만
						else if(SkillUse_HMA == "Mp")
						{
								UsePoint_Icon.enabled = true;
								UsePoint_Icon.sprite = Resources.Load<Sprite>("Texture/B5_State_Inventory/Item_State_Icon_15") as Sprite;
								ChageTextColor("Blue");
								
								UsePoint_Count.enabled = true;
								UsePoint_Count.color = new Color(TextColor_0 ,TextColor_1,TextColor_2,1);
								UsePoint_Count.text = SkillUse_HMA_Point;
								
						}
						else if(SkillUse_HMA == "Hp+Mp")
						{
								UsePoint_Icon.enabled = true;
								UsePoint_Icon.sprite = Resources.Load<Sprite>("Texture/B5_State_Inventory/Item_State_Icon_16") as Sprite;
								ChageTextColor("Pink");
								
								UsePoint_Count.enabled = true;
								UsePoint_Count.color = new Color(TextColor_0 ,TextColor_1,TextColor_2,1);
								UsePoint_Count.text = SkillUse_HMA_Point;
								
						}
						else if(SkillUse_HMA == "Tp")
						{
								UsePoint_Icon.enabled = true;
								UsePoint_Icon.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/TP_Mark") as Sprite;
								ChageTextColor("Green");
								
								UsePoint_Count.enabled = true;
								UsePoint_Count.color = new Color(TextColor_0 ,TextColor_1,TextColor_2,1);
								UsePoint_Count.text = SkillUse_HMA_Point;
								
						}
						else if(SkillUse_HMA == "None")
						{
								UsePoint_Icon.enabled = true;
								UsePoint_Icon.sprite = Resources.Load<Sprite>("Texture/B6_NewButton/Skill/AttackTypeIcon_None") as Sprite;
								ChageTextColor("White");
								
								UsePoint_Count.enabled = true;
								UsePoint_Count.color = new Color(TextColor_0 ,TextColor_1,TextColor_2,1);
								UsePoint_Count.text = SkillUse_HMA_Point;
								
						}

						
						Skill_Discript_None.enabled = false;
						Skill_Discript.enabled = true;
						Skill_Discript.text = SkillContents_Source_1.Replace("\n"," ");
						
						// "All" hides the weapon icon and uses the centred status text. Any other
						// weapon uses the side text next to the weapon icon.
						if(SkillUseWeapon =="All")
						{
							Use_Weapon_Icon.enabled = false;
							
							Now_Use_Text.enabled = false;
							Now_Use_Text_Center.enabled = true;
							

						}//All
						else
						{
							Use_Weapon_Icon.enabled = true;
							
							Now_Use_Text.enabled = true;
							Now_Use_Text_Center.enabled = false;
							
							
						}
						
						// Weapon names map to icons Weapon_Ico_128_0 to Weapon_Ico_128_7. An
						// unmatched name leaves the icon enabled, as set above, with its previous
						// sprite.
						if(SkillUseWeapon =="Sword")	{Use_Weapon_Icon.enabled = true;	Use_Weapon_Icon.sprite = UnityEngine.Resources.Load<Sprite>("Texture/F1_UI_WeaponType/Weapon_Ico_128_0") as Sprite;}
						else if(SkillUseWeapon =="Bow"){Use_Weapon_Icon.enabled = true;	Use_Weapon_Icon.sprite = UnityEngine.Resources.Load<Sprite>("Texture/F1_UI_WeaponType/Weapon_Ico_128_1") as Sprite;}
						else if(SkillUseWeapon =="Staff"){Use_Weapon_Icon.enabled = true;	Use_Weapon_Icon.sprite = UnityEngine.Resources.Load<Sprite>("Texture/F1_UI_WeaponType/Weapon_Ico_128_2") as Sprite;}
						else if(SkillUseWeapon =="Spear"){Use_Weapon_Icon.enabled = true;	Use_Weapon_Icon.sprite = UnityEngine.Resources.Load<Sprite>("Texture/F1_UI_WeaponType/Weapon_Ico_128_3") as Sprite;}
						else if(SkillUseWeapon =="Mace"){	Use_Weapon_Icon.enabled = true;	Use_Weapon_Icon.sprite = UnityEngine.Resources.Load<Sprite>("Texture/F1_UI_WeaponType/Weapon_Ico_128_4") as Sprite;}
						else if(SkillUseWeapon =="Gun"){	Use_Weapon_Icon.enabled = true;	Use_Weapon_Icon.sprite = UnityEngine.Resources.Load<Sprite>("Texture/F1_UI_WeaponType/Weapon_Ico_128_5") as Sprite;}
						else if(SkillUseWeapon =="Shield")	{	Use_Weapon_Icon.enabled = true;	Use_Weapon_Icon.sprite = UnityEngine.Resources.Load<Sprite>("Texture/F1_UI_WeaponType/Weapon_Ico_128_6") as Sprite;}
						else if(SkillUseWeapon =="Glove")	{Use_Weapon_Icon.enabled = true; 	Use_Weapon_Icon.sprite = UnityEngine.Resources.Load<Sprite>("Texture/F1_UI_WeaponType/Weapon_Ico_128_7") as Sprite;}
						else if(SkillUseWeapon =="All"){	Use_Weapon_Icon.enabled = false;}
						
						
						// For weapon-specific skills, the green or red overlay is toggled to match
						// the usable flag, alongside the text colour.
						if(SkillUseWeapon =="All")
						{
							Use_Weapon_Icon_O_R.enabled = false;
							Use_Weapon_Icon_O_G.enabled = false;
							
							Now_Use_Text_Center.enabled = true;
							Now_Use_Text_Center.text = SkillUseString;
							Now_Use_Text.enabled = false;
							
							
							if(SkillUseOn ==  "true")
							{
								ChageTextColor("Green");
								Now_Use_Text_Center.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
								
							}
				            else
				            {
								ChageTextColor("Red");
								Now_Use_Text_Center.color =new Color(TextColor_0,TextColor_1,TextColor_2,1);
							}
						}
						else
						{
							
							Now_Use_Text.enabled = true;
							Now_Use_Text.text = SkillUseString;
							Now_Use_Text_Center.enabled = false;
							
							if(SkillUseOn ==  "true")
							{
								ChageTextColor("Green");
								Now_Use_Text.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
								Use_Weapon_Icon_O_R.enabled = false;
								Use_Weapon_Icon_O_G.enabled = true;
							}
				            else
				            {
								ChageTextColor("Red");
								Now_Use_Text.color = new Color(TextColor_0,TextColor_1,TextColor_2,1);
								Use_Weapon_Icon_O_R.enabled = true;
								Use_Weapon_Icon_O_G.enabled = false;
							}
						}
						

					}//액티브
					
				}
				
			}
			// Clearing both flags makes the panel rebuild only once per request, including when
			// the index is negative. If an exception is thrown earlier, these lines are skipped
			// and the refresh is tried again next frame.
			Skill_LevelUp = false;
			Skill_Help_Cal = false;
		}
	}
	
	/// <summary>
	/// Sets TextColor_0 to TextColor_2 from a colour name, for example "Gold" gives (1, 0.7, 0). An
	/// unknown name leaves the previous values, so the caller's next Color repeats the last colour.
	/// </summary>
	public virtual void ChageTextColor(string ChageColor)
	{
		if(ChageColor == "Black")
		{
			TextColor_0 = 0.0f;
			TextColor_1 = 0.0f;
			TextColor_2 = 0.0f;
		}
		else if(ChageColor == "Yellow")
		{
			TextColor_0 = 1.0f;
			TextColor_1 = 0.94f;
			TextColor_2 = 0.03f;
		}
		else if(ChageColor == "Purple")
		{		
			TextColor_0 = 1.0f;
			TextColor_1 = 0f;
			TextColor_2 = 0.89f;
		}
		else if(ChageColor == "Blue")
		{
			TextColor_0 = 0.13f;
			TextColor_1 = 0.5f;
			TextColor_2 = 1.0f;
		}
		else if(ChageColor == "Green")
		{
			TextColor_0 = 0.28f;
			TextColor_1 = 1f;
			TextColor_2 = 0.2f;
		}
		else if(ChageColor == "White")
		{
			TextColor_0 = 1f;
			TextColor_1 = 1f;
			TextColor_2 = 1f;
		}
		else if(ChageColor == "Red")
		{
			TextColor_0 = 1f;
			TextColor_1 = 0f;
			TextColor_2 = 0f;
		}
		else if(ChageColor == "Gold")
		{
			TextColor_0 = 1.0f;
			TextColor_1 = 0.7f;
			TextColor_2 = 0f;
		}
		else if(ChageColor == "Pink")
		{
			TextColor_0 = 1.0f;
			TextColor_1 = 0.7f;
			TextColor_2 = 0.95f;
		}
		
		
	}
	
	/// <summary>
	/// Has no body and is never called here.
	/// </summary>
	public virtual void Main()
	{
	}
}

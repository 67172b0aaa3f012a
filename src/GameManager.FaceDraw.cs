/*
 * Fills the right-hand face panel from the stage data tables, and sets the attack or defense type
 * colors and icons that the left and right face panels show. GUI_Draw_RightFace chooses a hero,
 * friend or enemy branch from its type string. It reads string columns for one index from
 * StageHeroArray, StageFriendArray or StageEnemyArray and writes bar fractions, texts, sprites and
 * color names into RightFace_Script, then sets DataCal at the end. Along the way it calls
 * Face_Defense_StrongWeakType_Icon, RightFace_StrongWeak_Icon and Draw_FaceMomentum, each driven
 * by underscore-separated type strings. Loop counters and split results are static GameManager
 * fields shared by every call, not locals, and CharacterShot separately switches a character's
 * extra motion on or off.
 */
using System;
public partial class GameManager : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Counter_Attack is read only on the "Skill_Offense" path, where true forces a Red attack-type
	/// color whatever the side. The type strings "2"/"hero", "4"/"friend" and "3"/"enemy" pick the
	/// branch. Any other type string that passes the state guard still activates the panel, the
	/// buff object and the skill button, but refreshes none of the fields, so the panel keeps
	/// whatever it showed last.
	/// </summary>
	public static void GUI_Draw_RightFace(string RightFace_Type, int RightFace_Num, bool Counter_Attack)
	{
		// "false" only deactivates the two panel objects. No field of RightFace_Script is cleared,
		// so the next draw overwrites the old values.
		if (RightFace_Type == "false")
		{
			GameManager.Static_Face_Right_Object.SetActive(false);
			GameManager.Static_Face_Right_Buff_Object.SetActive(false);
		}
		else if (!GameManager.Victory_On && !GameManager.GameOver_On && !(GameManager.TurnPhase == "event") && GameManager.TurnPhase != null)
		{
			// The type and index are stored both on GameManager and on the face script before any
			// branch runs, so they are recorded even when the index check below rejects the index.
			GameManager.Right_State_Type = RightFace_Type;
			GameManager.Right_State_Int = RightFace_Num;
			GameManager.RightFace_Script.Face_ArrayType = RightFace_Type;
			GameManager.RightFace_Script.Face_ArrayNum = RightFace_Num;
			GameManager.Static_Face_Right_Object.SetActive(true);
			GameManager.Static_Face_Right_Buff_Object.SetActive(true);
			GameManager.RightFace_Script.SkillButton.SetActive(true);
			if (!(RightFace_Type == "3") && !(RightFace_Type == "enemy"))
			{
				if (!(RightFace_Type == "4") && !(RightFace_Type == "friend"))
				{
					if (RightFace_Type == "2" || RightFace_Type == "hero")
					{
						// The index must lie in 0..MaxHeroCount-1 and its image entry must test
						// true. Otherwise the panel stays active but none of its contents are
						// updated.
						if (RightFace_Num >= 0 && GameManager.MaxHeroCount > RightFace_Num && GameManager.StageHeroImgArray[RightFace_Num])
						{
							// R_Skill_UI_Ckeck chooses the type icon. Null shows the normal attack
							// type from column 69 in Black. "Skill_Offense" shows the current
							// skill's type. Any other value shows the defense view for the skill
							// type against this hero's column 66.
							if (GameManager.R_Skill_UI_Ckeck == null)
							{
								GameManager.Right_OffenseType_Data = "Normal_" + GameManager.StageHeroArray[RightFace_Num, 69];
								GameManager.RightFace_Script.A_Type_Color_String = "Black";
								GameManager.RightFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + GameManager.StageHeroArray[RightFace_Num, 69], typeof(UnityEngine.Sprite));
							}
							else
							{
								if (GameManager.R_Skill_UI_Ckeck == "Skill_Offense")
								{
									GameManager.Right_OffenseType_Data = "Skill_" + GameManager.GameFace_SkillMessage_SkillAttackType;
									// The color is Red for a counter attack. Otherwise it is Blue
									// when OriginalItemUseFriend is "Friend" or "None", and Red
									// for any other value. The friend branch uses the same test,
									// while the enemy branch checks "Enemy" instead of "Friend".
									if (Counter_Attack == true)
									{
										GameManager.RightFace_Script.A_Type_Color_String = "Red";
									}
									else if (GameManager.OriginalItemUseFriend == "Friend" || GameManager.OriginalItemUseFriend == "None")
									{
										GameManager.RightFace_Script.A_Type_Color_String = "Blue";
									}
									else
									{
										GameManager.RightFace_Script.A_Type_Color_String = "Red";
									}
									GameManager.RightFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load(GameManager.DrawOffenseFace_SkillIcon_TypeIcon, typeof(UnityEngine.Sprite));
								}
								else
								{
									GameManager.Face_Defense_StrongWeakType_Icon("Right", GameManager.GameFace_SkillMessage_SkillAttackType, GameManager.StageHeroArray[RightFace_Num, 66]);
								}
							}
							// A zero divisor gives an empty bar instead of a division by zero.
							// float.Parse throws on a non-numeric column, which aborts the rest of
							// the draw, so DataCal is not set on that call.
							if (float.Parse(GameManager.StageHeroArray[RightFace_Num, 50]) == 0f)
							{
								GameManager.RightFace_Script.HP_Bar_Percent = 0f;
							}
							else
							{
								// For example, a column 7 of "45" over a column 50 of "90" gives
								// 0.5. HP_Text below then shows the same two columns as "45 / 90".
								GameManager.RightFace_Script.HP_Bar_Percent = float.Parse(GameManager.StageHeroArray[RightFace_Num, 7]) / float.Parse(GameManager.StageHeroArray[RightFace_Num, 50]);
							}
							if (float.Parse(GameManager.StageHeroArray[RightFace_Num, 51]) == 0f)
							{
								GameManager.RightFace_Script.MP_Bar_Percent = 0f;
							}
							else
							{
								GameManager.RightFace_Script.MP_Bar_Percent = float.Parse(GameManager.StageHeroArray[RightFace_Num, 8]) / float.Parse(GameManager.StageHeroArray[RightFace_Num, 51]);
							}
							GameManager.RightFace_Script.HP_Text.text = GameManager.StageHeroArray[RightFace_Num, 7] + " / " + GameManager.StageHeroArray[RightFace_Num, 50];
							GameManager.RightFace_Script.MP_Text.text = GameManager.StageHeroArray[RightFace_Num, 8] + " / " + GameManager.StageHeroArray[RightFace_Num, 51];
							// NextHP and NextMP are set to the fractions just computed, so the
							// target values match the displayed bars right after a redraw.
							GameManager.RightFace_Script.NextHP = GameManager.RightFace_Script.HP_Bar_Percent;
							GameManager.RightFace_Script.NextMP = GameManager.RightFace_Script.MP_Bar_Percent;
							// The literal "false" in column 77 gives the red HP and blue MP bar
							// sprites. Any other value makes both bars purple.
							if (GameManager.StageHeroArray[RightFace_Num, 77] == "false")
							{
								GameManager.RightFace_Script.HP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Red", typeof(UnityEngine.Sprite));
								GameManager.RightFace_Script.MP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Blue", typeof(UnityEngine.Sprite));
							}
							else
							{
								GameManager.RightFace_Script.HP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Purple", typeof(UnityEngine.Sprite));
								GameManager.RightFace_Script.MP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Purple", typeof(UnityEngine.Sprite));
							}
							// The hero branch always hides Face_Proked and resets the face tint to
							// opaque white. The friend and enemy branches instead decide this from
							// column 43.
							GameManager.RightFace_Script.Face_Proked.SetActive(false);
							GameManager.RightFace_Script.Face.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
							// The alternate face in column 80 is used only when that column is not
							// "false" and column 7 is below column 50 times
							// BuffActiveImage_HPPercent. With column 50 at 200, column 7 must be
							// under 200 times that constant. Column 7 goes through int.Parse here,
							// so a decimal value throws.
							if (GameManager.StageHeroArray[RightFace_Num, 80] != "false" && int.Parse(GameManager.StageHeroArray[RightFace_Num, 7]) < float.Parse(GameManager.StageHeroArray[RightFace_Num, 50]) * StaticData.BuffActiveImage_HPPercent)
							{
								GameManager.RightFace_Script.Face.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageHeroArray[RightFace_Num, 80], typeof(UnityEngine.Sprite));
							}
							else
							{
								GameManager.RightFace_Script.Face.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageHeroArray[RightFace_Num, 4], typeof(UnityEngine.Sprite));
							}
							GameManager.RightFace_StrongWeak_Icon(GameManager.StageHeroArray[RightFace_Num, 66]);
							// The momentum entry comes from the hero-side momentum array at the
							// same index. The friend and enemy branches pass Momentum_FriendArray
							// and Momentum_EnemyArray instead, with the same two counts.
							GameManager.Draw_FaceMomentum(RightFace_Type, "Right", GameManager.Momentum_HeroArray[RightFace_Num], GameManager.Momentum_Friend_Count, GameManager.Momentum_Enemy_Count);
							// Heroes show no character-type label. The friend and enemy branches
							// enable it and fill it from MessageBoxStringArray.
							GameManager.RightFace_Script.CharacterType_BG.enabled = false;
							GameManager.RightFace_Script.CharacterType.enabled = false;
							// A column 86 of "0" hides the TP gems completely. Any other value
							// shows all five gems, lit according to column 87.
							if (GameManager.StageHeroArray[RightFace_Num, 86] == "0")
							{
								GameManager.RightFace_Script.TP_Objects.SetActive(false);
							}
							else
							{
								GameManager.RightFace_Script.TP_Objects.SetActive(true);
								GameManager.RF_i = 0;
								// RF_i is a static field, so it ends the loop at 5. For example, a
								// column 87 of "3" lights gems 0 to 2 and dims gems 3 and 4.
								// Values of 5 or more light all gems, and 0 or less lights none.
								while (GameManager.RF_i < 5)
								{
									if (int.Parse(GameManager.StageHeroArray[RightFace_Num, 87]) > GameManager.RF_i)
									{
										GameManager.RightFace_Script.TP_gem[GameManager.RF_i].sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/Face_TP_On", typeof(UnityEngine.Sprite));
									}
									else
									{
										GameManager.RightFace_Script.TP_gem[GameManager.RF_i].sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/Face_TP_Off", typeof(UnityEngine.Sprite));
									}
									GameManager.RF_i++;
								}
							}
							// Column 68 chooses between the two hero cover sprites: "false" gives
							// the B cover, and any other value the A cover.
							if (GameManager.StageHeroArray[RightFace_Num, 68] == "false")
							{
								GameManager.RightFace_Script.Cover.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/Face_Cover_Hero_B_R", typeof(UnityEngine.Sprite));
							}
							else
							{
								GameManager.RightFace_Script.Cover.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/Face_Cover_Hero_A_R", typeof(UnityEngine.Sprite));
							}
							// The experience fill is progress within the current level. Column 6
							// is the level, used as an index into ExpArray. For example, with
							// ExpArray[level] = 100, column 12 = 160 and column 59 = 200, the size
							// is (160-100)/(200-100) = 0.6.
							GameManager.Right_Exp_Bar_Size = (float.Parse(GameManager.StageHeroArray[RightFace_Num, 12]) - CharacterDataSheet.ExpArray[int.Parse(GameManager.StageHeroArray[RightFace_Num, 6])]) / (float.Parse(GameManager.StageHeroArray[RightFace_Num, 59]) - CharacterDataSheet.ExpArray[int.Parse(GameManager.StageHeroArray[RightFace_Num, 6])]);
							GameManager.RightFace_Script.Exp_bar.fillAmount = GameManager.Right_Exp_Bar_Size;
							// Sizes above 0.75 are Yellow, sizes in (0.4, 0.75] are Green, and the
							// rest are Red, so the 0.6 example is Green. A NaN size fails every
							// comparison and therefore also lands on Yellow.
							if (!(GameManager.Right_Exp_Bar_Size <= 0.75f))
							{
								GameManager.RightFace_Script.Exp_Color = "Yellow";
							}
							else if (GameManager.Right_Exp_Bar_Size <= 0.75f && GameManager.Right_Exp_Bar_Size > 0.4f)
							{
								GameManager.RightFace_Script.Exp_Color = "Green";
							}
							else
							{
								GameManager.RightFace_Script.Exp_Color = "Red";
							}
							GameManager.RightFace_Script.Exp_Text.text = "LV." + GameManager.StageHeroArray[RightFace_Num, 6];
							GameManager.RightFace_Script.Name_Text.text = StaticData.NameStringArray[int.Parse(GameManager.StageHeroArray[RightFace_Num, 1])];
							// DataCal is set only after every field above has been written. An
							// exception earlier in the branch leaves it as it was.
							GameManager.RightFace_Script.DataCal = true;
						}
					}
				}
				else if (RightFace_Num >= 0 && GameManager.MaxFriendCount > RightFace_Num && GameManager.StageFriendImgArray[RightFace_Num])
				{
					if (GameManager.R_Skill_UI_Ckeck == null)
					{
						// Friends take their normal attack type from Friend_NormalAttack[n, 0]
						// rather than from a column of StageFriendArray.
						GameManager.Right_OffenseType_Data = "Normal_" + GameManager.Friend_NormalAttack[RightFace_Num, 0];
						GameManager.RightFace_Script.A_Type_Color_String = "Black";
						GameManager.RightFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + GameManager.Friend_NormalAttack[RightFace_Num, 0], typeof(UnityEngine.Sprite));
					}
					else
					{
						if (GameManager.R_Skill_UI_Ckeck == "Skill_Offense")
						{
							GameManager.Right_OffenseType_Data = "Skill_" + GameManager.GameFace_SkillMessage_SkillAttackType;
							if (Counter_Attack == true)
							{
								GameManager.RightFace_Script.A_Type_Color_String = "Red";
							}
							else if (GameManager.OriginalItemUseFriend == "Friend" || GameManager.OriginalItemUseFriend == "None")
							{
								GameManager.RightFace_Script.A_Type_Color_String = "Blue";
							}
							else
							{
								GameManager.RightFace_Script.A_Type_Color_String = "Red";
							}
							GameManager.RightFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load(GameManager.DrawOffenseFace_SkillIcon_TypeIcon, typeof(UnityEngine.Sprite));
						}
						else
						{
							GameManager.Face_Defense_StrongWeakType_Icon("Right", GameManager.GameFace_SkillMessage_SkillAttackType, GameManager.StageFriendArray[RightFace_Num, 58]);
						}
					}
					// Friend and enemy rows keep the HP and MP maximums in columns 47 and 48,
					// where the hero rows use 50 and 51. The current values are still in columns 7
					// and 8.
					if (float.Parse(GameManager.StageFriendArray[RightFace_Num, 47]) == 0f)
					{
						GameManager.RightFace_Script.HP_Bar_Percent = 0f;
					}
					else
					{
						GameManager.RightFace_Script.HP_Bar_Percent = float.Parse(GameManager.StageFriendArray[RightFace_Num, 7]) / float.Parse(GameManager.StageFriendArray[RightFace_Num, 47]);
					}
					if (float.Parse(GameManager.StageFriendArray[RightFace_Num, 48]) == 0f)
					{
						GameManager.RightFace_Script.MP_Bar_Percent = 0f;
					}
					else
					{
						GameManager.RightFace_Script.MP_Bar_Percent = float.Parse(GameManager.StageFriendArray[RightFace_Num, 8]) / float.Parse(GameManager.StageFriendArray[RightFace_Num, 48]);
					}
					GameManager.RightFace_Script.HP_Text.text = GameManager.StageFriendArray[RightFace_Num, 7] + " / " + GameManager.StageFriendArray[RightFace_Num, 47];
					GameManager.RightFace_Script.MP_Text.text = GameManager.StageFriendArray[RightFace_Num, 8] + " / " + GameManager.StageFriendArray[RightFace_Num, 48];
					GameManager.RightFace_Script.NextHP = GameManager.RightFace_Script.HP_Bar_Percent;
					GameManager.RightFace_Script.NextMP = GameManager.RightFace_Script.MP_Bar_Percent;
					// The bar sprite switch reads column 66 here and in the enemy branch, where
					// the hero branch reads column 77.
					if (GameManager.StageFriendArray[RightFace_Num, 66] == "false")
					{
						GameManager.RightFace_Script.HP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Red", typeof(UnityEngine.Sprite));
						GameManager.RightFace_Script.MP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Blue", typeof(UnityEngine.Sprite));
					}
					else
					{
						GameManager.RightFace_Script.HP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Purple", typeof(UnityEngine.Sprite));
						GameManager.RightFace_Script.MP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Purple", typeof(UnityEngine.Sprite));
					}
					// Friends and enemies never show TP gems.
					GameManager.RightFace_Script.TP_Objects.SetActive(false);
					if (GameManager.StageFriendArray[RightFace_Num, 67] != "false" && int.Parse(GameManager.StageFriendArray[RightFace_Num, 7]) < float.Parse(GameManager.StageFriendArray[RightFace_Num, 47]) * StaticData.BuffActiveImage_HPPercent)
					{
						GameManager.RightFace_Script.Face.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageFriendArray[RightFace_Num, 67], typeof(UnityEngine.Sprite));
					}
					else
					{
						GameManager.RightFace_Script.Face.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageFriendArray[RightFace_Num, 4], typeof(UnityEngine.Sprite));
					}
					// The face is dimmed to half-grey and Face_Proked shown only when column 43 is
					// neither "false" nor contains "_M". The enemy branch skips the "_M"
					// exception.
					if (GameManager.StageFriendArray[RightFace_Num, 43].Contains("_M") || GameManager.StageFriendArray[RightFace_Num, 43] == "false")
					{
						GameManager.RightFace_Script.Face_Proked.SetActive(false);
						GameManager.RightFace_Script.Face.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
					}
					else
					{
						GameManager.RightFace_Script.Face_Proked.SetActive(true);
						GameManager.RightFace_Script.Face.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1f);
					}
					GameManager.RightFace_StrongWeak_Icon(GameManager.StageFriendArray[RightFace_Num, 58]);
					GameManager.Draw_FaceMomentum(RightFace_Type, "Right", GameManager.Momentum_FriendArray[RightFace_Num], GameManager.Momentum_Friend_Count, GameManager.Momentum_Enemy_Count);
					GameManager.RightFace_Script.CharacterType_BG.enabled = true;
					GameManager.RightFace_Script.CharacterType.enabled = true;
					GameManager.RightFace_Script.CharacterTypeColor = "Blue";
					GameManager.RightFace_Script.CharacterType.text = StaticData.MessageBoxStringArray[383];
					GameManager.RightFace_Script.Cover.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/Face_Cover_Friend_R", typeof(UnityEngine.Sprite));
					// Friends and enemies have no experience progress, so the bar is drawn full in
					// Yellow and only the level text changes.
					GameManager.RightFace_Script.Exp_Color = "Yellow";
					GameManager.RightFace_Script.Exp_Text.text = "LV." + GameManager.StageFriendArray[RightFace_Num, 6];
					GameManager.RightFace_Script.Exp_bar.fillAmount = 1f;
					GameManager.RightFace_Script.Name_Text.text = StaticData.NameStringArray[int.Parse(GameManager.StageFriendArray[RightFace_Num, 1])];
					GameManager.RightFace_Script.DataCal = true;
				}
			}
			else if (RightFace_Num >= 0 && GameManager.MaxEnemyCount > RightFace_Num && GameManager.StageEnemyImgArray[RightFace_Num])
			{
				// The enemy branch reads StageEnemyArray with the same columns as the friend
				// branch, and Enemy_NormalAttack for the normal attack type.
				if (GameManager.R_Skill_UI_Ckeck == null)
				{
					GameManager.Right_OffenseType_Data = "Normal_" + GameManager.Enemy_NormalAttack[RightFace_Num, 0];
					GameManager.RightFace_Script.A_Type_Color_String = "Black";
					GameManager.RightFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + GameManager.Enemy_NormalAttack[RightFace_Num, 0], typeof(UnityEngine.Sprite));
				}
				else
				{
					if (GameManager.R_Skill_UI_Ckeck == "Skill_Offense")
					{
						GameManager.Right_OffenseType_Data = "Skill_" + GameManager.GameFace_SkillMessage_SkillAttackType;
						if (Counter_Attack == true)
						{
							GameManager.RightFace_Script.A_Type_Color_String = "Red";
						}
						else if (GameManager.OriginalItemUseFriend == "Enemy" || GameManager.OriginalItemUseFriend == "None")
						{
							GameManager.RightFace_Script.A_Type_Color_String = "Blue";
						}
						else
						{
							GameManager.RightFace_Script.A_Type_Color_String = "Red";
						}
						GameManager.RightFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load(GameManager.DrawOffenseFace_SkillIcon_TypeIcon, typeof(UnityEngine.Sprite));
					}
					else
					{
						GameManager.Face_Defense_StrongWeakType_Icon("Right", GameManager.GameFace_SkillMessage_SkillAttackType, GameManager.StageEnemyArray[RightFace_Num, 58]);
					}
				}
				if (float.Parse(GameManager.StageEnemyArray[RightFace_Num, 47]) == 0f)
				{
					GameManager.RightFace_Script.HP_Bar_Percent = 0f;
				}
				else
				{
					GameManager.RightFace_Script.HP_Bar_Percent = float.Parse(GameManager.StageEnemyArray[RightFace_Num, 7]) / float.Parse(GameManager.StageEnemyArray[RightFace_Num, 47]);
				}
				if (float.Parse(GameManager.StageEnemyArray[RightFace_Num, 48]) == 0f)
				{
					GameManager.RightFace_Script.MP_Bar_Percent = 0f;
				}
				else
				{
					GameManager.RightFace_Script.MP_Bar_Percent = float.Parse(GameManager.StageEnemyArray[RightFace_Num, 8]) / float.Parse(GameManager.StageEnemyArray[RightFace_Num, 48]);
				}
				GameManager.RightFace_Script.HP_Text.text = GameManager.StageEnemyArray[RightFace_Num, 7] + " / " + GameManager.StageEnemyArray[RightFace_Num, 47];
				GameManager.RightFace_Script.MP_Text.text = GameManager.StageEnemyArray[RightFace_Num, 8] + " / " + GameManager.StageEnemyArray[RightFace_Num, 48];
				GameManager.RightFace_Script.NextHP = GameManager.RightFace_Script.HP_Bar_Percent;
				GameManager.RightFace_Script.NextMP = GameManager.RightFace_Script.MP_Bar_Percent;
				if (GameManager.StageEnemyArray[RightFace_Num, 66] == "false")
				{
					GameManager.RightFace_Script.HP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Red", typeof(UnityEngine.Sprite));
					GameManager.RightFace_Script.MP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Blue", typeof(UnityEngine.Sprite));
				}
				else
				{
					GameManager.RightFace_Script.HP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Purple", typeof(UnityEngine.Sprite));
					GameManager.RightFace_Script.MP_Bar.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/FaceBar_Purple", typeof(UnityEngine.Sprite));
				}
				GameManager.RightFace_Script.TP_Objects.SetActive(false);
				if (GameManager.StageEnemyArray[RightFace_Num, 67] != "false" && int.Parse(GameManager.StageEnemyArray[RightFace_Num, 7]) < float.Parse(GameManager.StageEnemyArray[RightFace_Num, 47]) * StaticData.BuffActiveImage_HPPercent)
				{
					GameManager.RightFace_Script.Face.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageEnemyArray[RightFace_Num, 67], typeof(UnityEngine.Sprite));
				}
				else
				{
					GameManager.RightFace_Script.Face.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/A1_FaceTexture/Game_Face_" + GameManager.StageEnemyArray[RightFace_Num, 4], typeof(UnityEngine.Sprite));
				}
				// Any value in column 43 other than "false" dims the enemy face, including values
				// containing "_M".
				if (GameManager.StageEnemyArray[RightFace_Num, 43] != "false")
				{
					GameManager.RightFace_Script.Face_Proked.SetActive(true);
					GameManager.RightFace_Script.Face.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1f);
				}
				else
				{
					GameManager.RightFace_Script.Face_Proked.SetActive(false);
					GameManager.RightFace_Script.Face.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
				}
				GameManager.RightFace_StrongWeak_Icon(GameManager.StageEnemyArray[RightFace_Num, 58]);
				GameManager.Draw_FaceMomentum(RightFace_Type, "Right", GameManager.Momentum_EnemyArray[RightFace_Num], GameManager.Momentum_Friend_Count, GameManager.Momentum_Enemy_Count);
				GameManager.RightFace_Script.CharacterType_BG.enabled = true;
				GameManager.RightFace_Script.CharacterType.enabled = true;
				// Column 62 chooses between the regular enemy look (Red label,
				// MessageBoxStringArray[384], enemy cover) and the boss look (Gold label, entry
				// 385, boss cover). Only the literal "false" counts as regular.
				if (GameManager.StageEnemyArray[RightFace_Num, 62] == "false")
				{
					GameManager.RightFace_Script.CharacterTypeColor = "Red";
					GameManager.RightFace_Script.CharacterType.text = StaticData.MessageBoxStringArray[384];
					GameManager.RightFace_Script.Cover.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/Face_Cover_Enemy_R", typeof(UnityEngine.Sprite));
				}
				else
				{
					GameManager.RightFace_Script.CharacterTypeColor = "Gold";
					GameManager.RightFace_Script.CharacterType.text = StaticData.MessageBoxStringArray[385];
					GameManager.RightFace_Script.Cover.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B1_FaceUI/Face_Cover_Boss_R", typeof(UnityEngine.Sprite));
				}
				GameManager.RightFace_Script.Exp_Color = "Yellow";
				GameManager.RightFace_Script.Exp_Text.text = "LV." + GameManager.StageEnemyArray[RightFace_Num, 6];
				GameManager.RightFace_Script.Exp_bar.fillAmount = 1f;
				GameManager.RightFace_Script.Name_Text.text = StaticData.NameStringArray[int.Parse(GameManager.StageEnemyArray[RightFace_Num, 1])];
				GameManager.RightFace_Script.DataCal = true;
			}
		}
	}
	/// <summary>
	/// Draw_LR is "Right" for the right panel, and any other string targets LeftFace_Script.
	/// DR_TypeString is an attack type index as text, or "-1" for none. Defense_Type holds six
	/// underscore-separated codes, one per attack type.
	/// </summary>
	public static void Face_Defense_StrongWeakType_Icon(string Draw_LR, string DR_TypeString, string Defense_Type)
	{
		if (Draw_LR == "Right")
		{
			UnityEngine.MonoBehaviour.print(DR_TypeString);
		}
		// A type of "-1" shows the None icon in Gray and leaves Right_DefenseType_Data and
		// Left_DefenseType_Data unchanged.
		if (DR_TypeString == "-1")
		{
			if (Draw_LR == "Right")
			{
				GameManager.RightFace_Script.A_Type_Color_String = "Gray";
				GameManager.RightFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_None", typeof(UnityEngine.Sprite));
			}
			else
			{
				GameManager.LeftFace_Script.A_Type_Color_String = "Gray";
				GameManager.LeftFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_None", typeof(UnityEngine.Sprite));
			}
		}
		else
		{
			// The loop looks only at the entry whose index equals the parsed DR_TypeString. For
			// example, Defense_Type "0_1_2_3_1_0" with DR_TypeString "2" reads "2", sets D_Blue
			// and stores "2_2". int.Parse runs on every pass, so a non-numeric type throws before
			// any color is set.
			GameManager.DR_Face_StrongWeakType = Defense_Type.Split('_');
			GameManager.DR_Face_SWType_i = 0;
			while (GameManager.DR_Face_SWType_i < 6)
			{
				if (GameManager.DR_Face_SWType_i == int.Parse(DR_TypeString))
				{
					string text = GameManager.DR_Face_StrongWeakType[GameManager.DR_Face_SWType_i];
					// Codes map 0 to D_Red, 1 to D_Gray, 2 to D_Blue and 3 to D_Yellow. Any other
					// code leaves the previous color but still records the type-code pair below.
					if (!(text == "0"))
					{
						if (!(text == "1"))
						{
							if (!(text == "2"))
							{
								if (text == "3")
								{
									if (Draw_LR == "Right")
									{
										GameManager.RightFace_Script.A_Type_Color_String = "D_Yellow";
									}
									else
									{
										GameManager.LeftFace_Script.A_Type_Color_String = "D_Yellow";
									}
								}
							}
							else if (Draw_LR == "Right")
							{
								GameManager.RightFace_Script.A_Type_Color_String = "D_Blue";
							}
							else
							{
								GameManager.LeftFace_Script.A_Type_Color_String = "D_Blue";
							}
						}
						else if (Draw_LR == "Right")
						{
							GameManager.RightFace_Script.A_Type_Color_String = "D_Gray";
						}
						else
						{
							GameManager.LeftFace_Script.A_Type_Color_String = "D_Gray";
						}
					}
					else if (Draw_LR == "Right")
					{
						GameManager.RightFace_Script.A_Type_Color_String = "D_Red";
					}
					else
					{
						GameManager.LeftFace_Script.A_Type_Color_String = "D_Red";
					}
					if (Draw_LR == "Right")
					{
						GameManager.Right_DefenseType_Data = DR_TypeString + "_" + GameManager.DR_Face_StrongWeakType[GameManager.DR_Face_SWType_i];
					}
					else
					{
						GameManager.Left_DefenseType_Data = DR_TypeString + "_" + GameManager.DR_Face_StrongWeakType[GameManager.DR_Face_SWType_i];
					}
				}
				GameManager.DR_Face_SWType_i++;
			}
			// The icon is loaded from DR_TypeString even when it matched no index in 0..5. In that
			// case no color or defense data is written.
			if (Draw_LR == "Right")
			{
				GameManager.RightFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + DR_TypeString, typeof(UnityEngine.Sprite));
			}
			else
			{
				GameManager.LeftFace_Script.A_Type.sprite = (UnityEngine.Sprite)UnityEngine.Resources.Load("Texture/B6_NewButton/Skill/AttackTypeIcon_" + DR_TypeString, typeof(UnityEngine.Sprite));
			}
		}
	}
	/// <summary>
	/// The component is looked up by its type name and kept in the static CharacterShot_Script.
	/// Unity's object truth test skips null or destroyed objects. true sets ExtraMotion to "Shot",
	/// and false clears it to null.
	/// </summary>
	public static void CharacterShot(UnityEngine.GameObject ShotChatacter, bool Enabled)
	{
		if (ShotChatacter)
		{
			GameManager.CharacterShot_Script = (CharacterState)ShotChatacter.transform.gameObject.GetComponent("CharacterState");
			if (Enabled == true)
			{
				GameManager.CharacterShot_Script.ExtraMotion = "Shot";
			}
			else
			{
				GameManager.CharacterShot_Script.ExtraMotion = null;
			}
		}
	}
	/// <summary>
	/// Writes a color name for each of the six defense slots on the left panel, using the code
	/// mapping 0 Red, 1 Gray, 2 Blue, 3 Yellow. For example, "0_1_2_3_0_1" gives Red, Gray, Blue,
	/// Yellow, Red, Gray. The string must split into at least six parts or the indexer throws.
	/// Codes outside 0..3 leave that slot's previous color.
	/// </summary>
	public static void LeftFace_StrongWeak_Icon(string L_TypeString)
	{
		GameManager.LeftFace_StrongWeakType = L_TypeString.Split('_');
		GameManager.LeftFace_SWType_i = 0;
		while (GameManager.LeftFace_SWType_i < 6)
		{
			string text = GameManager.LeftFace_StrongWeakType[GameManager.LeftFace_SWType_i];
			if (!(text == "0"))
			{
				if (!(text == "1"))
				{
					if (!(text == "2"))
					{
						if (text == "3")
						{
							GameManager.LeftFace_Script.DT_Color_String[GameManager.LeftFace_SWType_i] = "Yellow";
						}
					}
					else
					{
						GameManager.LeftFace_Script.DT_Color_String[GameManager.LeftFace_SWType_i] = "Blue";
					}
				}
				else
				{
					GameManager.LeftFace_Script.DT_Color_String[GameManager.LeftFace_SWType_i] = "Gray";
				}
			}
			else
			{
				GameManager.LeftFace_Script.DT_Color_String[GameManager.LeftFace_SWType_i] = "Red";
			}
			GameManager.LeftFace_SWType_i++;
		}
	}
	/// <summary>
	/// This is the right-panel counterpart with the same mapping and six-part requirement, called
	/// from each branch of GUI_Draw_RightFace with the row's type column. An entry such as "5"
	/// leaves that slot of DT_Color_String as it was.
	/// </summary>
	public static void RightFace_StrongWeak_Icon(string R_TypeString)
	{
		GameManager.RightFace_StrongWeakType = R_TypeString.Split('_');
		GameManager.RightFace_SWType_i = 0;
		while (GameManager.RightFace_SWType_i < 6)
		{
			string text = GameManager.RightFace_StrongWeakType[GameManager.RightFace_SWType_i];
			if (!(text == "0"))
			{
				if (!(text == "1"))
				{
					if (!(text == "2"))
					{
						if (text == "3")
						{
							GameManager.RightFace_Script.DT_Color_String[GameManager.RightFace_SWType_i] = "Yellow";
						}
					}
					else
					{
						GameManager.RightFace_Script.DT_Color_String[GameManager.RightFace_SWType_i] = "Blue";
					}
				}
				else
				{
					GameManager.RightFace_Script.DT_Color_String[GameManager.RightFace_SWType_i] = "Gray";
				}
			}
			else
			{
				GameManager.RightFace_Script.DT_Color_String[GameManager.RightFace_SWType_i] = "Red";
			}
			GameManager.RightFace_SWType_i++;
		}
	}
}

/*
 * Fills in the left-hand portrait panel of the battle screen from one unit's row in the enemy,
 * friend or hero stage tables, and sets the momentum bonus readout for either the left or the
 * right panel. GUI_Draw_LeftFace picks the table from a type string, which can be a word or a
 * digit code. It checks the index, then writes the attack-type icon, HP and MP bars and text, bar
 * sprites, portrait, provoked tint, level and name into LeftFace_Script, calling Draw_FaceMomentum
 * partway through. Draw_FaceMomentum turns a momentum icon number and a side percentage into a
 * signed percent, an icon and a description. It stores them both on the face script and in static
 * Left_/Right_Mom_ fields. All working values are static fields of GameManager, so each call
 * overwrites what the previous call left there.
 */
using UnityEngine;
using Boo.Lang;

public partial class GameManager : MonoBehaviour {
	/// <summary>
	/// Passing "false" as the type hides the face and its buff object. Any other type is drawn only
	/// when no stage-win page, victory or game-over screen is up and TurnPhase is set and not
	/// "event"; otherwise nothing changes. If the index fails the bounds or image check, the panel
	/// is still switched on, but its contents keep whatever an earlier call wrote.
	/// </summary>
	public static void GUI_Draw_LeftFace ( string LeftFaceArrayType  ,   int LeftFaceArrayInt  ,  bool L_Counter_Attack  ) {
		  // Always true, so every comparison or assignment with it acts as the literal true.
		  var LeftFace_D_true = true;
		if (Equals(LeftFaceArrayType, "false"))  {
			Static_Face_Left_Object.SetActive(false);
			Static_Face_Left_Buff_Object.SetActive(false);
		}else if (!StartStageWinPageOn && !Victory_On && !GameOver_On && TurnPhase != "event" && TurnPhase != null) {
			// These are stored before the index check, so they change even when the later check
			// rejects the index.
			Left_State_Type = LeftFaceArrayType;
			Left_State_Int = LeftFaceArrayInt;
			LeftFace_Script.Face_ArrayType = LeftFaceArrayType;
			LeftFace_Script.Face_ArrayNum = LeftFaceArrayInt;
			Static_Face_Left_Object.SetActive(true);
			Static_Face_Left_Buff_Object.SetActive(true);
			LeftFace_Script.SkillButton.SetActive(true);
			// Each table is reached by a word or a digit: "3"/"enemy", "4"/"friend", "2"/"hero".
			// Any other string matches no case and leaves the activated panel showing its old
			// contents.
			switch (LeftFaceArrayType ) {
			case "3":
			case "enemy" :
				// The index must lie in [0, MaxEnemyCount) and have a loaded image, or the whole
				// block is skipped.
				if (LeftFaceArrayInt >= 0 && MaxEnemyCount > LeftFaceArrayInt && StageEnemyImgArray[LeftFaceArrayInt] != null) {
					// A null L_Skill_UI_Ckeck shows the unit's normal attack icon in black.
					// "Skill_Offense" shows the current skill's icon. Any other value draws a
					// defence strong/weak icon from column 58 instead.
					if (L_Skill_UI_Ckeck == null) {
						Left_OffenseType_Data = "Normal_" + Enemy_NormalAttack[LeftFaceArrayInt, 0];
						LeftFace_Script.A_Type_Color_String = "Black";
						LeftFace_Script.A_Type.sprite =(Sprite)(Resources.Load ("Texture/B6_NewButton/Skill/AttackTypeIcon_" + Enemy_NormalAttack[LeftFaceArrayInt, 0] , typeof(Sprite)));
					}else if (L_Skill_UI_Ckeck == "Skill_Offense") {
						// A counterattack is always red. Otherwise the icon is blue when
						// OriginalItemUseFriend is "Enemy" or "None", and red for any other value.
						if (L_Counter_Attack == LeftFace_D_true)
							LeftFace_Script.A_Type_Color_String = "Red";
						else if (OriginalItemUseFriend == "Enemy" || OriginalItemUseFriend == "None")
							LeftFace_Script.A_Type_Color_String = "Blue";
						else
							LeftFace_Script.A_Type_Color_String = "Red";
						LeftFace_Script.A_Type.sprite = (Sprite)(Resources.Load(DrawOffenseFace_SkillIcon_TypeIcon , typeof(Sprite)));
						Left_OffenseType_Data = "Skill_" + GameFace_SkillMessage_SkillAttackType;
					}else
						Face_Defense_StrongWeakType_Icon ( "Left"  ,   GameFace_SkillMessage_SkillAttackType  ,   StageEnemyArray[LeftFaceArrayInt ,  58] );
					// HP fraction is column 7 over column 47; a zero column 47 gives 0 rather than
					// dividing by zero. Example: 30 and 120 give 0.25.
					if (float.Parse(StageEnemyArray[LeftFaceArrayInt ,  47]) == 0)
						LeftFace_Script.HP_Bar_Percent = 0;
					else
						LeftFace_Script.HP_Bar_Percent = float.Parse (StageEnemyArray[LeftFaceArrayInt ,7]) / float.Parse (StageEnemyArray[LeftFaceArrayInt ,47]);
					// MP fraction uses columns 8 and 48 with the same zero rule.
					if (float.Parse(StageEnemyArray[LeftFaceArrayInt ,  48]) == 0)
						LeftFace_Script.MP_Bar_Percent = 0;
					else
						LeftFace_Script.MP_Bar_Percent = float.Parse (StageEnemyArray[LeftFaceArrayInt ,  8]) / float.Parse (StageEnemyArray[LeftFaceArrayInt ,  48]);
					LeftFace_Script.HP_Text.text = StageEnemyArray[LeftFaceArrayInt ,   7] + " / " + StageEnemyArray[LeftFaceArrayInt ,   47];
					LeftFace_Script.MP_Text.text = StageEnemyArray[LeftFaceArrayInt ,   8] + " / " + StageEnemyArray[LeftFaceArrayInt, 48];
					LeftFace_Script.NextHP = LeftFace_Script.HP_Bar_Percent;
					LeftFace_Script.NextMP = LeftFace_Script.MP_Bar_Percent;
					// Column 66 equal to "false" gives red HP and blue MP bars; any other value
					// turns both bars purple.
					if (StageEnemyArray[LeftFaceArrayInt ,   66] == "false") {
						LeftFace_Script.HP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Red"  , typeof(Sprite)));
						LeftFace_Script.MP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Blue"  , typeof(Sprite)));
					} else {
						LeftFace_Script.HP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Purple"  , typeof(Sprite)));
						LeftFace_Script.MP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Purple"  , typeof(Sprite)));
					}
					LeftFace_Script.TP_Objects.SetActive ( false );
					// The alternate portrait from column 67 is used only when that column is not
					// "false" and current HP is below max HP times BuffActiveImage_HPPercent.
					// Example: with max 200 and a factor of 0.5, HP 99 uses column 67 and HP 100
					// uses column 4. Column 7 goes through int.Parse here, so it must hold a whole
					// number or a FormatException is thrown.
					if (StageEnemyArray[LeftFaceArrayInt ,  67] != "false" && !(int.Parse (StageEnemyArray[LeftFaceArrayInt ,  7]) >= float.Parse (StageEnemyArray[LeftFaceArrayInt ,  47]) * StaticData.BuffActiveImage_HPPercent)) LeftFace_Script.Face.sprite = (Sprite)(Resources.Load ("Texture/A1_FaceTexture/Game_Face_" + StageEnemyArray[LeftFaceArrayInt ,  67]  , typeof(Sprite)));
					else LeftFace_Script.Face.sprite = (Sprite)(Resources.Load ("Texture/A1_FaceTexture/Game_Face_" + StageEnemyArray[LeftFaceArrayInt ,   4]  , typeof(Sprite)));
					// Any column 43 value other than "false" shows the provoked marker and dims
					// the portrait to half brightness.
					if (StageEnemyArray[LeftFaceArrayInt ,   43] != "false"){
						LeftFace_Script.Face_Proked.SetActive(true);
						LeftFace_Script.Face.color = new Color (0.5f  ,   0.5f  ,   0.5f  ,  1);
					}else{
						LeftFace_Script.Face_Proked.SetActive(false );
						LeftFace_Script.Face.color = new Color (1  ,  1  ,  1  ,  1);
					}
					LeftFace_StrongWeak_Icon ( StageEnemyArray[LeftFaceArrayInt ,   58] );
					// The momentum entry comes from Momentum_EnemyArray at this index. Both side
					// counts are passed, and Draw_FaceMomentum picks the enemy count because the
					// type is "enemy" or "3".
					Draw_FaceMomentum  (  LeftFaceArrayType  ,   "Left"  ,   Momentum_EnemyArray[LeftFaceArrayInt]  ,  Momentum_Friend_Count  ,  Momentum_Enemy_Count  );
					LeftFace_Script.CharacterType_BG.enabled = LeftFace_D_true;
					LeftFace_Script.CharacterType.enabled = LeftFace_D_true;
					// Column 62 equal to "false" labels the unit with message 384 in red on the
					// enemy cover. Any other value uses message 385 in gold on the boss cover.
					if (Equals(StageEnemyArray[LeftFaceArrayInt, 62], "false")) {
						LeftFace_Script.CharacterTypeColor = "Red";
						LeftFace_Script.CharacterType.text = StaticData.MessageBoxStringArray[384];
						LeftFace_Script.Cover.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/Face_Cover_Enemy", typeof(Sprite)));
					} else {
						LeftFace_Script.CharacterTypeColor = "Gold";
						LeftFace_Script.CharacterType.text = StaticData.MessageBoxStringArray[385];
						LeftFace_Script.Cover.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/Face_Cover_Boss", typeof(Sprite)));
					}
					// Enemies get no experience progress: the bar is always full and yellow, with
					// only the level from column 6.
					LeftFace_Script.Exp_Color = "Yellow";
					LeftFace_Script.Exp_Text.text = "LV." + StageEnemyArray[LeftFaceArrayInt ,   6];
					LeftFace_Script.Exp_bar.fillAmount =1;
					// Column 1 is parsed as an index into NameStringArray.
					LeftFace_Script.Name_Text.text = StaticData.NameStringArray[int.Parse (StageEnemyArray[LeftFaceArrayInt ,   1])];
					// Set only after every field above has been written.
					LeftFace_Script.DataCal = LeftFace_D_true;
				}
				break;
			case "4" :
			case "friend":
				// Mirrors the enemy branch on the friend table and bounds. It differs in three
				// places: the colour test, the provoked test, and a fixed label and cover.
				if (LeftFaceArrayInt >= 0 && MaxFriendCount > LeftFaceArrayInt && StageFriendImgArray[LeftFaceArrayInt] != null){
					if ( L_Skill_UI_Ckeck == null){
						Left_OffenseType_Data = "Normal_" + Friend_NormalAttack[LeftFaceArrayInt, 0] ;
						LeftFace_Script.A_Type_Color_String = "Black" ;
						LeftFace_Script.A_Type.sprite = (Sprite)(Resources.Load ("Texture/B6_NewButton/Skill/AttackTypeIcon_" + Friend_NormalAttack[LeftFaceArrayInt, 0] , typeof(Sprite)));
					}else if ( L_Skill_UI_Ckeck == "Skill_Offense"){
						// Same colour rule as for enemies, except that "Friend" or "None" gives
						// blue.
						if (L_Counter_Attack == LeftFace_D_true)
							LeftFace_Script.A_Type_Color_String = "Red";
						else if (OriginalItemUseFriend == "Friend" || OriginalItemUseFriend == "None")
							LeftFace_Script.A_Type_Color_String = "Blue";
						else
							LeftFace_Script.A_Type_Color_String = "Red";
						LeftFace_Script.A_Type.sprite = (Sprite)(Resources.Load (DrawOffenseFace_SkillIcon_TypeIcon , typeof(Sprite)));
						Left_OffenseType_Data = "Skill_" + GameFace_SkillMessage_SkillAttackType;
					} else
						Face_Defense_StrongWeakType_Icon ( "Left"  ,   GameFace_SkillMessage_SkillAttackType  ,   StageFriendArray[LeftFaceArrayInt ,  58] );
					if (float.Parse(StageFriendArray[LeftFaceArrayInt ,  47]) == 0)
						LeftFace_Script.HP_Bar_Percent = 0;
					else
						LeftFace_Script.HP_Bar_Percent = float.Parse (StageFriendArray[LeftFaceArrayInt ,  7]) / float.Parse (StageFriendArray[LeftFaceArrayInt ,  47]);
					if (float.Parse(StageFriendArray[LeftFaceArrayInt ,  48]) == 0)
						LeftFace_Script.MP_Bar_Percent = 0;
					else
						LeftFace_Script.MP_Bar_Percent = float.Parse (StageFriendArray[LeftFaceArrayInt ,  8]) / float.Parse (StageFriendArray[LeftFaceArrayInt ,  48]);
					LeftFace_Script.HP_Text.text = StageFriendArray[LeftFaceArrayInt ,   7] + " / " + StageFriendArray[LeftFaceArrayInt ,   47];
					LeftFace_Script.MP_Text.text = StageFriendArray[LeftFaceArrayInt ,   8] + " / " + StageFriendArray[LeftFaceArrayInt ,  48];
					LeftFace_Script.NextHP = LeftFace_Script.HP_Bar_Percent;
					LeftFace_Script.NextMP = LeftFace_Script.MP_Bar_Percent;
					if (StageFriendArray[LeftFaceArrayInt ,   66] == "false"){
						LeftFace_Script.HP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Red"  , typeof(Sprite)));
						LeftFace_Script.MP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Blue"  , typeof(Sprite)));
					} else{
						LeftFace_Script.HP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Purple"  , typeof(Sprite)));
						LeftFace_Script.MP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Purple"  , typeof(Sprite)));
					}
					LeftFace_Script.TP_Objects.SetActive(false );
					if (StageFriendArray[LeftFaceArrayInt ,  67] != "false" && !(int.Parse (StageFriendArray[LeftFaceArrayInt ,   7]) >= float.Parse (StageFriendArray[LeftFaceArrayInt ,   47]) * StaticData.BuffActiveImage_HPPercent))
						LeftFace_Script.Face.sprite = (Sprite)(Resources.Load ("Texture/A1_FaceTexture/Game_Face_" + StageFriendArray[LeftFaceArrayInt ,  67] , typeof(Sprite)));
					else
						LeftFace_Script.Face.sprite = (Sprite)(Resources.Load ("Texture/A1_FaceTexture/Game_Face_" + StageFriendArray[LeftFaceArrayInt ,  4] , typeof(Sprite)));
					// Unlike enemies, a column 43 value containing "_M" counts as not provoked,
					// just like "false".
					if (StageFriendArray[LeftFaceArrayInt ,  43].Contains ("_M") || StageFriendArray[LeftFaceArrayInt ,  43] == "false"){
						LeftFace_Script.Face_Proked.SetActive(false );
						LeftFace_Script.Face.color = new Color (1  ,  1  ,  1  ,  1);
					}else{
						LeftFace_Script.Face_Proked.SetActive(true );
						LeftFace_Script.Face.color = new Color (0.5f  ,  0.5f  ,  0.5f  ,  1);
					}
					LeftFace_StrongWeak_Icon ( StageFriendArray[LeftFaceArrayInt ,  58] );
					Draw_FaceMomentum  (  LeftFaceArrayType  ,   "Left"  ,   Momentum_FriendArray[LeftFaceArrayInt]  ,  Momentum_Friend_Count  ,  Momentum_Enemy_Count  );
					LeftFace_Script.CharacterType_BG.enabled = LeftFace_D_true;
					LeftFace_Script.CharacterType.enabled = LeftFace_D_true;
					// Friends always get message 383 in blue with the friend cover, with no boss
					// variant.
					LeftFace_Script.CharacterTypeColor = "Blue";
					LeftFace_Script.CharacterType.text = StaticData.MessageBoxStringArray[383];
					LeftFace_Script.Cover.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/Face_Cover_Friend" , typeof(Sprite)));
					LeftFace_Script.Exp_Color = "Yellow";
					LeftFace_Script.Exp_Text.text = "LV." + StageFriendArray[LeftFaceArrayInt ,   6];
					LeftFace_Script.Exp_bar.fillAmount =1;
					LeftFace_Script.Name_Text.text = StaticData.NameStringArray[int.Parse (StageFriendArray[LeftFaceArrayInt ,  1])];
					LeftFace_Script.DataCal = LeftFace_D_true;
				}
				break;
			case "2" :
			case "hero":
				// Heroes use different columns. Normal attack type is column 69 and strong/weak is
				// column 66. Max HP and MP are columns 50 and 51, and bar colour is column 77. The
				// alternate face is column 80, the cover is column 68, and TP is columns 86 and
				// 87.
				if (LeftFaceArrayInt >= 0 && MaxHeroCount > LeftFaceArrayInt && StageHeroImgArray[LeftFaceArrayInt] != null){
					if ( L_Skill_UI_Ckeck == null){
						Left_OffenseType_Data = "Normal_" + StageHeroArray[LeftFaceArrayInt ,  69] ;
						LeftFace_Script.A_Type_Color_String = "Black" ;
						LeftFace_Script.A_Type.sprite = (Sprite)(Resources.Load ("Texture/B6_NewButton/Skill/AttackTypeIcon_" + StageHeroArray[LeftFaceArrayInt ,  69] , typeof(Sprite)));
					}else if ( L_Skill_UI_Ckeck == "Skill_Offense"){
						if (L_Counter_Attack == LeftFace_D_true)
							LeftFace_Script.A_Type_Color_String = "Red";
						else if (OriginalItemUseFriend == "Friend" || OriginalItemUseFriend == "None")
							LeftFace_Script.A_Type_Color_String = "Blue";
						else
							LeftFace_Script.A_Type_Color_String = "Red";
						LeftFace_Script.A_Type.sprite = (Sprite)(Resources.Load (DrawOffenseFace_SkillIcon_TypeIcon , typeof(Sprite)));
						Left_OffenseType_Data = "Skill_" + GameFace_SkillMessage_SkillAttackType;
					} else
						Face_Defense_StrongWeakType_Icon ( "Left"  ,   GameFace_SkillMessage_SkillAttackType  ,   StageHeroArray[LeftFaceArrayInt ,  66] );
					if (float.Parse(StageHeroArray[LeftFaceArrayInt ,  50]) == 0)
						LeftFace_Script.HP_Bar_Percent = 0;
					else
						LeftFace_Script.HP_Bar_Percent = float.Parse (StageHeroArray[LeftFaceArrayInt ,  7]) / float.Parse (StageHeroArray[LeftFaceArrayInt ,  50]);
					if (float.Parse(StageHeroArray[LeftFaceArrayInt ,  51]) == 0)
						LeftFace_Script.MP_Bar_Percent = 0;
					else
						LeftFace_Script.MP_Bar_Percent = float.Parse (StageHeroArray[LeftFaceArrayInt ,  8]) / float.Parse (StageHeroArray[LeftFaceArrayInt ,  51]);
					LeftFace_Script.HP_Text.text = StageHeroArray[LeftFaceArrayInt ,   7] + " / " + StageHeroArray[LeftFaceArrayInt ,   50];
					LeftFace_Script.MP_Text.text = StageHeroArray[LeftFaceArrayInt ,   8] + " / " + StageHeroArray[LeftFaceArrayInt ,   51];
					LeftFace_Script.NextHP = LeftFace_Script.HP_Bar_Percent;
					LeftFace_Script.NextMP = LeftFace_Script.MP_Bar_Percent;
					if (StageHeroArray[LeftFaceArrayInt ,  77] == "false"){
						LeftFace_Script.HP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Red"  , typeof(Sprite)));
						LeftFace_Script.MP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Blue"  , typeof(Sprite)));
					}else{
						LeftFace_Script.HP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Purple"  , typeof(Sprite)));
						LeftFace_Script.MP_Bar.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/FaceBar_Purple"  , typeof(Sprite)));
					}
					// Heroes are never shown as provoked, so the marker and tint are reset on
					// every draw.
					LeftFace_Script.Face_Proked.SetActive(false);
					LeftFace_Script.Face.color = new Color (1  ,  1  ,  1  ,  1);
					if (StageHeroArray[LeftFaceArrayInt ,  80] != "false" && !(int.Parse (StageHeroArray[LeftFaceArrayInt ,  7]) >= float.Parse (StageHeroArray[LeftFaceArrayInt ,  50]) * StaticData.BuffActiveImage_HPPercent))
						LeftFace_Script.Face.sprite = (Sprite)(Resources.Load ("Texture/A1_FaceTexture/Game_Face_" + StageHeroArray[LeftFaceArrayInt ,  80] , typeof(Sprite)));
					else
						LeftFace_Script.Face.sprite = (Sprite)(Resources.Load ("Texture/A1_FaceTexture/Game_Face_" + StageHeroArray[LeftFaceArrayInt ,  4] , typeof(Sprite)));
					LeftFace_StrongWeak_Icon ( StageHeroArray[LeftFaceArrayInt ,  66] );
					// Writes both momentum counts to the Unity console on each hero draw.
					print  ( "Momentum_Friend_Count" + Momentum_Friend_Count.ToString () );
					print  ( "Momentum_Enemy_Count" + Momentum_Enemy_Count.ToString () );
					Draw_FaceMomentum  (  LeftFaceArrayType  ,   "Left"  ,   Momentum_HeroArray[LeftFaceArrayInt]  ,  Momentum_Friend_Count  ,  Momentum_Enemy_Count  );
					// The character-type label and its background are hidden for heroes.
					LeftFace_Script.CharacterType_BG.enabled = false;
					LeftFace_Script.CharacterType.enabled = false;
					// Column 86 equal to "0" hides the TP gems. Otherwise five gems are drawn, and
					// the first N are lit, where N comes from column 87. Example: 3 lights gems 0
					// to 2 and leaves 3 and 4 off. LF_i is a shared static loop counter.
					if (Equals(StageHeroArray[LeftFaceArrayInt, 86] , "0"))
						LeftFace_Script.TP_Objects.SetActive(false );
					else{
						LeftFace_Script.TP_Objects.SetActive(true );
						for ( LF_i = 0; LF_i < 5; LF_i++) {
							if (int.Parse ( StageHeroArray[LeftFaceArrayInt ,  87]) > LF_i)
								LeftFace_Script.TP_gem[LF_i].sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/Face_TP_On" , typeof(Sprite)));
							else
								LeftFace_Script.TP_gem[LF_i].sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/Face_TP_Off" , typeof(Sprite)));
						}
					}
					// Column 68 equal to "false" uses cover B; any other value uses cover A.
					if (StageHeroArray[LeftFaceArrayInt ,  68] == "false")
						LeftFace_Script.Cover.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/Face_Cover_Hero_B" , typeof(Sprite)));
					else
						LeftFace_Script.Cover.sprite = (Sprite)(Resources.Load ("Texture/B1_FaceUI/Face_Cover_Hero_A" , typeof(Sprite)));
					// Progress within the current level is (column 12 minus ExpArray at the level
					// in column 6) over (column 59 minus that same ExpArray entry). Example:
					// ExpArray value 100, column 12 at 160 and column 59 at 200 give 60/100 = 0.6.
					Left_Exp_Bar_Size = (float.Parse ( StageHeroArray[LeftFaceArrayInt ,  12]) - CharacterDataSheet.ExpArray[int.Parse ( StageHeroArray[LeftFaceArrayInt ,   6])]) / ( float.Parse( StageHeroArray[LeftFaceArrayInt ,   59]) - CharacterDataSheet.ExpArray[int.Parse ( StageHeroArray[LeftFaceArrayInt ,   6])]);
					LeftFace_Script.Exp_bar.fillAmount = Left_Exp_Bar_Size;
					// Above 0.75 is yellow, above 0.4 up to 0.75 is green, and 0.4 or below is
					// red; 0.6 gives green. A NaN or infinite fraction fails the first
					// comparison's negated test, so it ends up yellow.
					if (!(Left_Exp_Bar_Size <= 0.75f))
						LeftFace_Script.Exp_Color = "Yellow";
					else if (Left_Exp_Bar_Size <= 0.75f && Left_Exp_Bar_Size > 0.4f)
						LeftFace_Script.Exp_Color = "Green";
					else
						LeftFace_Script.Exp_Color = "Red";
					LeftFace_Script.Exp_Text.text = "LV." + StageHeroArray[LeftFaceArrayInt ,   6];
					LeftFace_Script.Name_Text.text = StaticData.NameStringArray[int.Parse (StageHeroArray[LeftFaceArrayInt ,   1])];
					LeftFace_Script.DataCal = LeftFace_D_true;
				}
				break;
			}
		}
	}
	/// <summary>
	/// The bonus percent is MOM_Data_Max at the icon number, times the chosen side count, times
	/// 0.01. The enemy count is used for "enemy" or "3"; every other type uses the friend count.
	/// Example: a max of 20 and a count of 50 give 10. DFM_LR equal to "Left" writes the left
	/// panel, and any other value writes the right.
	/// </summary>
	public static void Draw_FaceMomentum(string DFM_Array ,  string DFM_LR ,  int DFM_IconNum , float Friend_Percent  ,  float Enemy_Percent) {
		if (DFM_Array == "enemy" || DFM_Array == "3")
			DFM_Percent = MOM_Data_Max[DFM_IconNum] * Enemy_Percent * 0.01f;
		else
			DFM_Percent = MOM_Data_Max[DFM_IconNum] * Friend_Percent * 0.01f;
		// Only icon numbers 0 to 8 set the icon path and name. Any other number leaves the values
		// from the previous call in these shared fields.
		switch (DFM_IconNum ) {
		case 0 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_0";
			Mom_MessageName = StaticData.MessageBoxStringArray[65];
			break;
		case 1 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_8";
			Mom_MessageName = StaticData.MessageBoxStringArray[67];
			break;
		case 2 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_4";
			Mom_MessageName = StaticData.MessageBoxStringArray[66];
			break;
		case 3 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_3";
			Mom_MessageName = StaticData.MessageBoxStringArray[72];
			break;
		case 4 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_1";
			Mom_MessageName = StaticData.MessageBoxStringArray[69];
			break;
		case 5 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_5";
			Mom_MessageName = StaticData.MessageBoxStringArray[70];
			break;
		case 6 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_9";
			Mom_MessageName = StaticData.MessageBoxStringArray[71];
			break;
		case 7 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_13";
			Mom_MessageName = StaticData.MessageBoxStringArray[68];
			break;
		case 8 :
			FeceMomentum_Skill_Icon = "Texture/B5_State_Inventory/Item_State_Icon_10";
			Mom_MessageName = StaticData.MessageBoxStringArray[289];
			break;
		}
		// Equals compares the string contents, so only an exact "Left" selects the left panel.
		if (Equals(DFM_LR , "Left")){
			Left_Mom_Icon_Data = FeceMomentum_Skill_Icon;
			Left_Mom_Name_Data = StaticData.MessageBoxStringArray[456];
			LeftFace_Script.Skill_Icon.enabled = true;
			LeftFace_Script.Skill_Icon.sprite = (Sprite)(Resources.Load (FeceMomentum_Skill_Icon  ,  typeof(Sprite)));
			// Positive values get an explicit "+". Negative values already carry their minus sign
			// from number formatting, and zero shows as "0%".
			if (DFM_Percent > 0)
				LeftFace_Script.Defense_Per.text = "+" + DFM_Percent + "%";
			else
				LeftFace_Script.Defense_Per.text = DFM_Percent + "%";
			// Positive is blue, negative is red and zero is white.
			if (DFM_Percent > 0)
				LeftFace_Script.Defense_Per.color = new Color (0.13f,0.5f, 1,1);
			else if (DFM_Percent < 0)
				LeftFace_Script.Defense_Per.color = new Color (1,0,0,1);
			else
				LeftFace_Script.Defense_Per.color = new Color (1,1,1,1);
			// The tooltip text is message 227, the momentum name, a blank line, then the percent
			// text just formatted. It must come after the text is set.
			Left_Mom_Discription_Data = StaticData.MessageBoxStringArray[227] +" "+ Mom_MessageName + "\n\n"+ LeftFace_Script.Defense_Per.text;
			// Enemy types mark the bonus target as "enemy"; all others mark it "Ally".
			if (DFM_Array == "enemy" || DFM_Array == "3")
				Left_Mom_Target_Data = "enemy";
			else
				Left_Mom_Target_Data = "Ally";
		}else{
			// Mirrors the left branch on RightFace_Script and the Right_Mom_ fields, with the same
			// sign, colour and target rules.
			Right_Mom_Icon_Data = FeceMomentum_Skill_Icon;
			Right_Mom_Name_Data = StaticData.MessageBoxStringArray[456];
			RightFace_Script.Skill_Icon.enabled = true;
			RightFace_Script.Skill_Icon.sprite = (Sprite)(Resources.Load(FeceMomentum_Skill_Icon , typeof(Sprite)));
			if (DFM_Percent > 0)
				RightFace_Script.Defense_Per.text = "+" + DFM_Percent + "%";
			else
				RightFace_Script.Defense_Per.text = DFM_Percent + "%";
			if (DFM_Percent > 0)
				RightFace_Script.Defense_Per.color = new Color (0.13f,0.5f, 1,1);
			else if (DFM_Percent < 0)
				RightFace_Script.Defense_Per.color = new Color (1,0,0,1);
			else
				RightFace_Script.Defense_Per.color = new Color (1,1,1,1);
			Right_Mom_Discription_Data = StaticData.MessageBoxStringArray[227] +" "+ Mom_MessageName + "\n\n"+ RightFace_Script.Defense_Per.text;
			if (DFM_Array == "enemy" || DFM_Array == "3")
				Right_Mom_Target_Data = "enemy";
			else
				Right_Mom_Target_Data = "Ally";
		}
	}
}

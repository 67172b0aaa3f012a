/*
 * Runs one skill or item use as a step-by-step state machine. Each call reads SkillUsePlay_Phase,
 * does the work of that one phase and names the next, so the method has to be called again and
 * again, starting from "Start". Timed pauses go through "Wait", which holds until Time.time
 * reaches SkillUsePlay_Wait and then resumes at SkillUsePlay_PhaseNext. A single target follows
 * the SCM_Part_5 phases and may branch into an enemy counter. An area use follows the SC0_Part_4
 * and SC0_Part_5 phases over ScopeCheckGroup. Both join at the experience, drop-item and victory
 * phases, and all state lives in shared GameManager fields.
 */
using UnityEngine;
using System.Linq;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// InsertPart "Item" reads the used entry from InventoryDataSheet.ItemData and skips the
    /// skill-only steps; any other value reads SkillDataSheet.SkillData. Both tables are indexed by
    /// SkillSelectCheckInt. Item_AutoBomb true separately skips the steps tied to the clicked hero
    /// ClickHeroCheckInt, such as its cursors, action points, costs and turn handling.
    /// </summary>
    public virtual void GUI__SkillUseOkButton(string InsertPart)
	{
		// Logs the phase on each call, so the console traces every step of the sequence.
		print(SkillUsePlay_Phase);
		switch(SkillUsePlay_Phase)
		{
			// Shared pause used by every timed phase: they set SkillUsePlay_Wait to an absolute
			// Time.time deadline and SkillUsePlay_PhaseNext to the phase to resume at. Before the
			// deadline a call returns without progress. Afterwards the stored phase becomes
			// current and runs on the following call, and PhaseNext is cleared once taken.
			case "Wait":
				if(Time.time >= SkillUsePlay_Wait)
				{
					SkillUsePlay_Phase = SkillUsePlay_PhaseNext;
					SkillUsePlay_PhaseNext = null;
				}
				break;
			// First phase of every use. The per-use fields are reset here because they are
			// GameManager fields that keep their values from the previous use. For instance,
			// TargetEffectArrayCount returns to zero so the later effect loops only read rows
			// written during this use, and EnemyDropItemDummy is cleared so SCM_ExpPart-3 does not
			// carry old drop items forward.
			case "Start":
				MoveSkillEXPDragSetting("Skill_Off");
				Inventory_UI.DragInventoryReset();
				CharacterLevelUp=false;
				CharacterInsertSkill = false;
				ConditionInsert_HP_Full = false;
				Mometum_Friend_Data = 0;
				Mometum_Enemy_Data = 0;
				// Records the attacker for DamageCalculation as a side code plus an index. In this
				// method side 2 maps to heroes, 3 to enemies and 4 to friends, as the
				// ScopeCheckGroup and CharacterShotArray switches show. An auto bomb is therefore
				// filed as side 3, index 0, instead of under the clicked hero.
				if(Item_AutoBomb == false)
				{
					Skill_Use_OffenseArray[0] = 2;
					Skill_Use_OffenseArray[1] = ClickHeroCheckInt;
				}
				else
				{
					Skill_Use_OffenseArray[0] = 3;
					Skill_Use_OffenseArray[1] = 0;
				}
				StaticDataSheet.CameraTouch = false;
				FirstClik = "true";
				SkillUsePlay_PhaseNext = null;
				StaticData.AttackType_Cursor_Off = false;
				AtteckTypeEffectCursor = SkillUse_OffenseAttackStyle.ToString();
				BloodsuckingDummyCalculation = 0;
				CharacterLevelUp = false;
				EnemyDropItem = new string[0];
				EnemyDropItemDummy = null;
				SkillActivebuff="false";
				SkillUseDeadMessage="false";
				SelfActivebuff_i = 0;
				SelfActivebuff_On = false;
				SelfActivebuffRandomInt = 0;
				SkillActionTurn_Save = false;
				DeadEffectOn = false;
				StaticDataSheet.Insert_Touch_Ok = false;
				StaticDataSheet.Animation_Effect_ing = true;
				SkillUseScopeFaceDummy=false;
				SkillUseScopeTypeFaceDummy = null;
				HeroExpUpInt=0;
				TargetEffectArrayCount = 0;
				Defense_Counter = false;
				// Snapshot of the target tile taken at the start. The attack cursors and the area
				// target effects in later phases draw at this copy rather than reading
				// TargetPositionX and TargetPositionY again.
				EffectTargetDummy_X = TargetPositionX;
				EffectTargetDummy_Y = TargetPositionY;
				CriticalEffect_OnBackup = null;
				// Builds the condition list the target will receive. For a skill it is column 29
				// of the skill row, followed by a "/" and the hero's own column 93 when that is
				// set; for example "5" and "12" give "5/12". ConditionInsert later receives this
				// whole string.
				if(InsertPart != "Item")
				{
					if(StageHeroArray[ClickHeroCheckInt,93] == null)
						SkillActivebuff = SkillDataSheet.SkillData[SkillSelectCheckInt,29];
					else
						SkillActivebuff = SkillDataSheet.SkillData[SkillSelectCheckInt,29]+"/"+StageHeroArray[ClickHeroCheckInt,93];
					// SkillUseDeadMessage stays "false" unless set here; SCM_Part_5-3 writes it
					// into the target's row only when it differs from "false".
					SkillUseDeadMessage=SkillDataSheet.SkillData[SkillSelectCheckInt,41];
				}
				else
				{
					// Items take their condition list from item column 11. When the clicked hero's
					// Hero_NotAction_Part entry contains "Item", SkillActionTurn_Save is set, and
					// the End phase then skips the branch that closes that hero's action.
					SkillActivebuff=InventoryDataSheet.ItemData[SkillSelectCheckInt,11];
					if(Item_AutoBomb == false && Hero_NotAction_Part[ClickHeroCheckInt] != null && Hero_NotAction_Part[ClickHeroCheckInt].Contains("Item"))
						SkillActionTurn_Save=true;
				}
				// Push_Move_On starts false on every use. Push_On is set when skill column 24
				// parses above zero, and the same column is passed to Push_Move as its last
				// argument in SCM_Part_5-1. int.Parse throws if that column is not numeric, and
				// items never push.
				Push_Move_On = false;
				if(InsertPart != "Item")
				{
					if(int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,24]) > 0)
						Push_On=true;
					else
						Push_On=false;
				}
				else
				{
					Push_On=false;
					// Item column 14 holds two effect ids joined by "_": the first is played at
					// the user and the second at the target. A negative id skips that effect,
					// since the phases test >= 0, so "12_-1" plays effect 12 at the user and
					// nothing at the target. A value without "_" leaves index 1 missing and
					// throws.
					UseEffectNumArray = InventoryDataSheet.ItemData[SkillSelectCheckInt,14].Split("_"[0]);
					UseEffectNum_From = int.Parse(UseEffectNumArray[0]);
					UseEffectNum_Target = int.Parse(UseEffectNumArray[1]);
				}
				//B45 ActiveBuff_Effects 추가

				ActiveBuff_Effect_From = null;
				// Together with ActiveBuff_Effect_From above, this list is rebuilt in
				// SC0_Part_2_Active_2 as "/"-joined effect ids. Null means the later loop phases
				// play no self-buff effect.
				ActiveBuff_Effect_Target = null;
				// A positive CreatTargetTileScope selects the area path. The clicked target's side
				// and index are copied into the FaceDummy fields because SC0_Part_5-1 overwrites
				// TargetSelect and ClickTargetCheckInt with each scope member, and the final HP/MP
				// bar refresh needs the original. TargetEffectArray gets ten rows per scope member
				// here and a fixed 100 rows for a single target.
				if(CreatTargetTileScope > 0)
				{
					SkillUseScopeFaceDummy=true;
					SkillUseScopeTypeFaceDummy=TargetSelect;
					SkillUseCharacterIntFaceDummy=ClickTargetCheckInt;
					TargetEffectArray = new string[ScopeCheckCounter*10,8];
					if(Item_AutoBomb == false)
					{
						//B10 자기리턴 강제취소
						for(SelfActivebuff_i=0; SelfActivebuff_i < MaxHeroCount; SelfActivebuff_i++)
						{
							// Any hero in the "return" state (column 39) whose tile stored in
							// columns 42 and 43 lies inside the scope grid gets that tile reset to
							// its current position from columns 36 and 37 and loses the return
							// state. This has to run before SC0_Part_3 calls
							// ClearScopeObjectArray, which wipes the grid read here.
							if(StageHeroArray[SelfActivebuff_i,39] == "return" && ScopeObjectArrayString[int.Parse(StageHeroArray[SelfActivebuff_i,42]), int.Parse(StageHeroArray[SelfActivebuff_i,43])] == "true")
							{
								StageHeroArray[SelfActivebuff_i,42] = StageHeroArray[SelfActivebuff_i,36];
								StageHeroArray[SelfActivebuff_i,43] = StageHeroArray[SelfActivebuff_i,37];
								StageHeroArray[SelfActivebuff_i,39] = "false";
							}
						}
					}
				}
				else
				{
					TargetEffectArray = new string[100,8];
				}
				// The acting hero drops its own "return" state on both the area and the
				// single-target path.
				if(Item_AutoBomb == false && StageHeroArray[ClickHeroCheckInt,39] == "return")
					StageHeroArray[ClickHeroCheckInt,39] = "false";
				//자가 액티브 버프 컨디션 계산
				if(InsertPart != "Item")
				{
					// Self active buff roll. One 0-99 draw is taken per condition index, even when
					// the hero lacks that condition, so the number of draws is always
					// ConditionSheet_Max. A condition fires when the hero carries it as "U", its
					// chance in condition column 39 is not "false" and that chance is at least the
					// draw. For a chance of 30, the draws 0 to 30 pass: 31 outcomes in 100.
					for(SelfActivebuff_i = 0; SelfActivebuff_i < StaticData.ConditionSheet_Max; SelfActivebuff_i++)
					{
						SelfActivebuffRandomInt = Random.Range(0, 100);
						if(PassiveStageHeroConditionArray[ClickHeroCheckInt,SelfActivebuff_i] == "U" || StageHeroConditionArray[ClickHeroCheckInt,SelfActivebuff_i] == "U")
						{
							if(ConditionDataSheet.ConditionData[SelfActivebuff_i,39] != "false" && int.Parse(ConditionDataSheet.ConditionData[SelfActivebuff_i,39]) >= SelfActivebuffRandomInt)
							{
								// Column 40 "All" lets the condition fire for any skill; any other
								// value fires only when skill column 27 is "true".
								if(ConditionDataSheet.ConditionData[SelfActivebuff_i,40] == "All" || (ConditionDataSheet.ConditionData[SelfActivebuff_i,40] != "All" && SkillDataSheet.SkillData[SkillSelectCheckInt,27] == "true"))
								{
									Active_On_Condition[SelfActivebuff_i] = true;
									SelfActivebuff_On = true;
								}
							}
						}
					}
				}
				// Flags set here stay in Active_On_Condition until SC0_Part_7 or SCM_CounterPart-1
				// allocate a fresh array. Only this branch reaches SC0_Part_2_Active_2, where the
				// damage figures are derived. When no self buff fired, SC0_Part_3 runs with the
				// Offense fields as they already stand.
				if(SelfActivebuff_On == true)
					SkillUsePlay_Phase = "SC0_Part_2_Active_1";
				else
					SkillUsePlay_Phase = "SC0_Part_3";
				break;

			// Recomputes the acting hero in the "Active_Buff_On" mode before the next phase reads
			// its stat columns; auto bombs skip this.
			case "SC0_Part_2_Active_1":
				if(Item_AutoBomb == false)
					HeroCalculation(ClickHeroCheckInt ,false, false, "Active_Buff_On");
				SkillUsePlay_Phase = "SC0_Part_2_Active_2";
				break;

			case "SC0_Part_2_Active_2":
				if(InsertPart != "Item")
				{
					//자가 버프 적용 컨디션 적용
					for(SelfActivebuff_i = 0; SelfActivebuff_i < StaticData.ConditionSheet_Max; SelfActivebuff_i++)
					{
						// Only conditions that fired and whose slot for this hero in
						// SkillActionTurn_SaveArray is "true" contribute. The first of them whose
						// column 36 is "true" spends its slot and sets SkillActionTurn_Save. Once
						// that flag is set, later conditions cannot spend theirs, so at most one
						// slot is consumed per use.
						if(Active_On_Condition[SelfActivebuff_i] == true && SkillActionTurn_SaveArray[ClickHeroCheckInt,SelfActivebuff_i] == "true")
						{
							if(SkillActionTurn_Save == false && ConditionDataSheet.ConditionData[SelfActivebuff_i,36] == "true")
							{
								SkillActionTurn_SaveArray[ClickHeroCheckInt,SelfActivebuff_i] = "false";
								SkillActionTurn_Save = true;
							}
							//Effect 적용
							ActiveBuff_Effect_Dummy = ConditionDataSheet.ConditionData[SelfActivebuff_i,38].Split("_"[0]);
							if(ActiveBuff_Effect_From == null)
								ActiveBuff_Effect_From = ActiveBuff_Effect_Dummy[0];
							else
								ActiveBuff_Effect_From = ActiveBuff_Effect_From+"/"+ActiveBuff_Effect_Dummy[0];
							if(ActiveBuff_Effect_Target == null)
								ActiveBuff_Effect_Target = ActiveBuff_Effect_Dummy[1];
							else
								ActiveBuff_Effect_Target = ActiveBuff_Effect_Target+"/"+ActiveBuff_Effect_Dummy[1];
						}
					}
					//HP 데미지 기본치 구하기
					HP_Damage_Cal_ImportString = StageHeroArray[ClickHeroCheckInt,52].Split("~"[0]);
					// The base HP roll comes from hero column 52, written as "min~max". When skill
					// column 34 is "false", the integer overload of Random.Range is used, and its
					// upper bound is exclusive: "10~20" yields 10 to 19.
					if(SkillDataSheet.SkillData[SkillSelectCheckInt,34] == "false")
						HP_Damage_CalInt = Random.Range(int.Parse(HP_Damage_Cal_ImportString[0]), int.Parse(HP_Damage_Cal_ImportString[1]));
					else
					{
						// Otherwise column 34 is a percentage added to hero column 84. The roll
						// then runs from max minus that percentage of max up to max, using the
						// float overload, which includes both ends. With "10~20" and a total of
						// 25, the minimum is 20 - 20*0.25 = 15 and the result lies between 15 and
						// 20, possibly fractional. A negative total fixes the roll at max.
						Skill_HP_Damage_Cal_Range = float.Parse(StageHeroArray[ClickHeroCheckInt,84]) + float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,34]);
						if(Skill_HP_Damage_Cal_Range < 0)
							HP_Damage_CalInt = int.Parse(HP_Damage_Cal_ImportString[1]);
						else
						{
							Skill_HP_Damage_Cal_Min = int.Parse(HP_Damage_Cal_ImportString[1]) - int.Parse(HP_Damage_Cal_ImportString[1])*Skill_HP_Damage_Cal_Range*0.01f;
							HP_Damage_CalInt = Random.Range(Skill_HP_Damage_Cal_Min, int.Parse(HP_Damage_Cal_ImportString[1]));
						}
					}
					//데미지 계산
					switch(SkillDataSheet.SkillData[SkillSelectCheckInt,11])
					{
						// Skill column 11 picks the damage formula. "false" uses column 13 as a
						// flat HP value, "+" adds the roll to column 13, and "*" treats column 13
						// as a percentage of the roll, rounded: 150 with a roll of 20 gives
						// round(150*20*0.01) = 30. Any other value leaves the Offense fields
						// unchanged.
						case "false":
							//B9 HP 데미지 수식 추가
							OffenseHP_Damage = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,13]);
							// "false" and "+" take MP damage from column 14, while "*" multiplies
							// it by zero, so that formula always deals 0 MP damage.
							OffenseMP_Damage = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,14]);
							// Life drain comes from column 23, plus GUI_BloodsuckingInt for "+"
							// and "*". These branches only clear BloodsuckingOn when the total is
							// zero; none of them sets it true.
							SkillUse_Bloodsucking = float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,23]);
							if(SkillUse_Bloodsucking == 0)
								BloodsuckingOn = false;
							break;
						case "+":
							OffenseHP_Damage = (int)(int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,13]) + HP_Damage_CalInt);
							OffenseMP_Damage = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,14]);
							SkillUse_Bloodsucking = GUI_BloodsuckingInt  + float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,23]);
							if(SkillUse_Bloodsucking == 0)
								BloodsuckingOn = false;
							break;
						case "*":
							OffenseHP_Damage = (int)Mathf.Round(float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,13])*HP_Damage_CalInt*0.01f);
							OffenseMP_Damage = 0*int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,14]);
							SkillUse_Bloodsucking =GUI_BloodsuckingInt  + float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,23]);
							if(SkillUse_Bloodsucking == 0)
								BloodsuckingOn = false;
							break;
					}
					//B45 헤드샷
					if(SkillDataSheet.SkillData[SkillSelectCheckInt,36] == "true")
						SkillUseHeadShot = float.Parse(StageHeroArray[ClickHeroCheckInt,23])+float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,35]);
					else
						SkillUseHeadShot = 0;
					// The headshot chance set above is hero column 23 plus skill column 35 when
					// skill column 36 is "true", and 0 otherwise; only the single-target enemy hit
					// passes it on. Provocation is forced by skill column 18. Otherwise it needs a
					// 0-99 draw below hero column 82, so a value of 25 provokes on draws 0 to 24,
					// 25 in 100.
					if(SkillDataSheet.SkillData[SkillSelectCheckInt,18] == "true")
						TargetProked = "true";
					else
					{
						TargetProkedRange = Random.Range(0, 100);
						if(TargetProkedRange < int.Parse(StageHeroArray[ClickHeroCheckInt,82]))
							TargetProked = "true";
						else
							TargetProked = "false";
					}
					//명중률 계산
					if(SkillDataSheet.SkillData[SkillSelectCheckInt,10] == "false")
						OffenseAcc = int.Parse(StageHeroArray[ClickHeroCheckInt,55]);
					// Critical chance always comes from hero column 57. The accuracy just above is
					// read from column 55 only when skill column 10 is "false"; otherwise
					// OffenseAcc keeps its current value.
					OffenseCritical = int.Parse(StageHeroArray[ClickHeroCheckInt,57]);
					//반격 체크
					Counter_On = StageHeroArray[ClickHeroCheckInt,67];
					if(Counter_On == "true")
						Counter_On = SkillDataSheet.SkillData[SkillSelectCheckInt,32];
					//공격 이펙트 타입 중계
					if(StageHeroArray[ClickHeroCheckInt,91] == "false" && SkillDataSheet.SkillData[SkillSelectCheckInt,26] != "false")
						SkillUse_OffenseAttackStyle = int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,26]);
					else
						SkillUse_OffenseAttackStyle = int.Parse(StageHeroArray[ClickHeroCheckInt,69]);
				}

				SkillUsePlay_Phase = "SC0_Part_3";
				break;


			// Pays the skill's costs. Hero column 94 cuts each cost by that percentage, and the
			// cost field is overwritten with the reduced value: a cost of 50 with 20 gives
			// (int)(50 - 20*0.01*50) = 40. HP comes out of column 7 and MP out of column 8.
			case "SC0_Part_3":
				if(InsertPart != "Item")
				{
					//HP 소비 처리
					if(SkillUseHp != 0)
					{
						SkillUseHp = (int)(SkillUseHp - int.Parse(StageHeroArray[ClickHeroCheckInt,94])*0.01f*SkillUseHp);
						
						HeroSkillHpBackup = int.Parse(StageHeroArray[ClickHeroCheckInt,7]);
						StageHeroArray[ClickHeroCheckInt,7] = (HeroSkillHpBackup - SkillUseHp).ToString();
					}
					if(SkillUseMp != 0)
					{
						SkillUseMp = (int)(SkillUseMp - int.Parse(StageHeroArray[ClickHeroCheckInt,94])*0.01f*SkillUseMp);
						
						HeroSkillMpBackup = int.Parse(StageHeroArray[ClickHeroCheckInt,8]);
						StageHeroArray[ClickHeroCheckInt,8] = (HeroSkillMpBackup - SkillUseMp).ToString();
					}
					// SkillUseAll is paid from MP first and any shortfall from HP. With 30 MP and
					// a reduced cost of 50, the difference is -20, so MP becomes 0 and HP drops by
					// 20.
					if(SkillUseAll != 0)
					{
						SkillUseAll = (int)(SkillUseAll - int.Parse(StageHeroArray[ClickHeroCheckInt,94])*0.01f*SkillUseAll);
						
						HeroSkillHpBackup = int.Parse(StageHeroArray[ClickHeroCheckInt,7]);
						HeroSkillMpBackup = int.Parse(StageHeroArray[ClickHeroCheckInt,8]);
						HeroSkillUseAllDummy = HeroSkillMpBackup - SkillUseAll;
						if(HeroSkillUseAllDummy >= 0)
						{
							StageHeroArray[ClickHeroCheckInt,8] = HeroSkillUseAllDummy.ToString();
						}
						else
						{												
							HeroSkillHpBackup = HeroSkillHpBackup + HeroSkillUseAllDummy;
							StageHeroArray[ClickHeroCheckInt,8] = "0";
							StageHeroArray[ClickHeroCheckInt,7] = HeroSkillHpBackup.ToString();
						}
					}
				}
				else
				{
					// Items replace the derived combat figures with fixed ones: accuracy 100, and
					// no critical, headshot, provocation, drain or counter. Damage comes from item
					// columns 8 and 9 and the style from column 10. Item column 12 "false" keeps
					// the hero's turn through SkillActionTurn_Save.
					SkillUseHeadShot=0;
					BloodsuckingOn=false;
					TargetProked = "false";
					OffenseCritical=0;
					Bloodsucking=0;
					OffenseAcc=100;
					OffenseHP_Damage = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,8]);
					OffenseMP_Damage = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,9]);
					Counter_On = "false";
					SkillUse_OffenseAttackStyle = int.Parse(InventoryDataSheet.ItemData[SkillSelectCheckInt,10]);
					if(InventoryDataSheet.ItemData[SkillSelectCheckInt,12] == "false")
						SkillActionTurn_Save = true;
				}

				//카메라 이동
				if(CreatTargetTileScope > 0)
					CameraCenter(TargetPositionX, TargetPositionY);
				// The camera above recentres only for area uses. CharacterTargetDirection receives
				// side 2, the hero index, the hero's tile from columns 36 and 37, and the target
				// tile.
				if(Item_AutoBomb == false)
					CharacterTargetDirection(2, ClickHeroCheckInt, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), TargetPositionX, TargetPositionY);
				// Both tile grids are cleared here, after Start's return check has read the scope
				// grid. Area uses continue with their effects in SC0_Part_4-0, while a single
				// target goes straight to its hit in SCM_Part_5-1.
				ClearTargetObjectArray();
				ClearScopeObjectArray();
				if(CreatTargetTileScope > 0)
					SkillUsePlay_Phase = "SC0_Part_4-0";
				else
				{
					DamageScopeCount_i = 0;
					SkillUsePlay_Phase = "SCM_Part_5-1";
				}
				break;

			// Single-target hit. For each side the target is pushed first, then damaged, then
			// given SkillActivebuff. DamageCalculation is skipped when both HP and MP damage are
			// zero, so a pure buff only goes through ConditionInsert. The fourteenth argument is
			// the defender's side code: 2 for hero, 4 for friend, 3 for enemy.
			case "SCM_Part_5-1":
				switch(TargetSelect)
				{
					case "hero":
						if(Push_On == true)
							Push_Move("hero", ClickTargetCheckInt, Push_On, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), float.Parse(StageHeroArray[ClickTargetCheckInt,36]), float.Parse(StageHeroArray[ClickTargetCheckInt,37]), float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,24]));
						DefenseEvasion = int.Parse(StageHeroArray[ClickTargetCheckInt,62]);
						// With OffenseDirectionDamageOn, the direction value is looked up in
						// AI_TargetSearchDirection at the acting hero's tile.
						if(OffenseDirectionDamageOn == true)
							OffenseDirectionDamage = AI_TargetSearchDirection[int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37])];
						if(OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
							DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle, StageHeroArray[ClickTargetCheckInt,66], OffenseAcc, DefenseEvasion, UseCriticalOn, OffenseCritical,OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage,Skill_Use_OffenseArray[0], Skill_Use_OffenseArray[1], 2, ClickTargetCheckInt, OffenseDirectionDamageOn, OffenseDirectionDamage, StageHeroArray[ClickTargetCheckInt,77], 0, "true", Skill_OffenseSkillType);
						//컨디션 적용
						ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillActivebuff, "false");
						break;

					case "friend":
						if(Push_On == true)
							Push_Move("friend", ClickTargetCheckInt, Push_On, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), float.Parse(StageFriendArray[ClickTargetCheckInt,36]), float.Parse(StageFriendArray[ClickTargetCheckInt,37]), float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,24]));
						DefenseEvasion = int.Parse(StageFriendArray[ClickTargetCheckInt,56]);
						if(OffenseDirectionDamageOn == true)
							OffenseDirectionDamage = AI_TargetSearchDirection[int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37])];
						if(OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
							DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle, StageFriendArray[ClickTargetCheckInt,58], OffenseAcc, DefenseEvasion, UseCriticalOn, OffenseCritical,OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage,Skill_Use_OffenseArray[0], Skill_Use_OffenseArray[1], 4, ClickTargetCheckInt, OffenseDirectionDamageOn, OffenseDirectionDamage, StageFriendArray[ClickTargetCheckInt,66], 0, StageFriendArray[ClickTargetCheckInt,70], Skill_OffenseSkillType);
						//컨디션 적용
						ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillActivebuff, "false");
						break;

					case "enemy":
						//B9 공격한 적 위치 체크
						if(Push_On == true)
							Push_Move("enemy", ClickTargetCheckInt, Push_On, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), float.Parse(StageEnemyArray[ClickTargetCheckInt,36]), float.Parse(StageEnemyArray[ClickTargetCheckInt,37]), float.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,24]));
						// Enemy column 42 is set to "99" on every enemy that is hit; the area path
						// in SC0_Part_5-1 does the same.
						StageEnemyArray[ClickTargetCheckInt,42]="99";
						DefenseEvasion = int.Parse(StageEnemyArray[ClickTargetCheckInt,56]);
						if(OffenseDirectionDamageOn == true)
							OffenseDirectionDamage = AI_TargetSearchDirection[int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37])];
						if(OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
							DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle,StageEnemyArray[ClickTargetCheckInt,58], OffenseAcc, DefenseEvasion, UseCriticalOn, OffenseCritical,OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage, Skill_Use_OffenseArray[0], Skill_Use_OffenseArray[1], 3, ClickTargetCheckInt, OffenseDirectionDamageOn, OffenseDirectionDamage, StageEnemyArray[ClickTargetCheckInt,66], SkillUseHeadShot, StageEnemyArray[ClickTargetCheckInt,70], Skill_OffenseSkillType);
						//컨디션 적용
						if(SkillUseOK_Check == true)
						{
							// Enemy conditions are applied only with SkillUseOK_Check. They carry
							// the hero index as their last argument unless the use is an auto
							// bomb, which passes "false" as hero and friend targets do.
							if(Item_AutoBomb == false)
								ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillActivebuff, ClickHeroCheckInt.ToString());
							else
								ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillActivebuff, "false");
						}
						break;
				}
				SkillUsePlay_Phase = "SCM_Part_5-3";
				break;

			// Post-hit bookkeeping per side. A skill's dead message goes into hero column 90 or
			// into friend and enemy column 28, and then the side's Calculation method recomputes
			// the target.
			case "SCM_Part_5-3":
				switch(TargetSelect)
				{
					case "hero":
						if(InsertPart != "Item" && SkillUseDeadMessage != "false")
							StageHeroArray[ClickTargetCheckInt,90] = SkillUseDeadMessage;
						HeroCalculation(ClickTargetCheckInt, false, false, null);
						break;

					case "friend":
						if(InsertPart != "Item")
						{
							if(SkillUseDeadMessage != "false")
								StageFriendArray[ClickTargetCheckInt,28] = SkillUseDeadMessage;
							// Revive rule shared by friends and enemies: skill column 33 is copied
							// into target column 23 only when both differ from "false".
							if(TargetSelect == "friend" && SkillDataSheet.SkillData[SkillSelectCheckInt,33] != "false" && StageFriendArray[ClickTargetCheckInt, 23] != "false")
								StageFriendArray[ClickTargetCheckInt, 23] = SkillDataSheet.SkillData[SkillSelectCheckInt,33];
						}
						FriendEnemyCalculation(4, ClickTargetCheckInt, false, false);
						break;

					case "enemy":
						if(InsertPart != "Item" && SkillUseOK_Check == true)
						{
							if(SkillUseDeadMessage != "false")
								StageEnemyArray[ClickTargetCheckInt,28] = SkillUseDeadMessage;
							//B76 공격형 스킬의 경우 무기 컨디션 활용도 추가
							if(SkillDataSheet.SkillData[SkillSelectCheckInt,3] == "true")
							{
								// Skills whose column 3 is "true" also apply the weapon conditions
								// in OffenseCondition_Array_Attack_R and _L, each only when it is
								// not "false". They then step through WeaponActiveCondition, one
								// entry per call. FriendEnemyCalculation still runs in this same
								// call before the loop starts.
								if(OffenseCondition_Array_Attack_R != "false")
								{
									OffenseCondition_Array = OffenseCondition_Array_Attack_R;
									ConditionInsert(TargetSelect, ClickTargetCheckInt, OffenseCondition_Array, ClickHeroCheckInt.ToString());
								}
								if(OffenseCondition_Array_Attack_L != "false")
								{
									OffenseCondition_Array = OffenseCondition_Array_Attack_L;
									ConditionInsert(TargetSelect, ClickTargetCheckInt, OffenseCondition_Array, ClickHeroCheckInt.ToString());
								}
								if(WeaponActiveCondition.Length > 0)
								{
									WACI_i = 0;
									SkillUsePlay_Phase = "SCM_Part_5-3_enemyLoop_0";
								}
							}
							//B9 부활 명령시 부활
							if(TargetSelect == "enemy" && SkillDataSheet.SkillData[SkillSelectCheckInt,33] != "false" && StageEnemyArray[ClickTargetCheckInt, 23] != "false")
								StageEnemyArray[ClickTargetCheckInt, 23] = SkillDataSheet.SkillData[SkillSelectCheckInt,33];
						}
						FriendEnemyCalculation(3, ClickTargetCheckInt, false, false);
						break;
				}
				// Moves on only when no weapon loop was started above; otherwise the loop phase
				// set in the enemy case would be overwritten.
				if(SkillUsePlay_Phase != "SCM_Part_5-3_enemyLoop_0")
					SkillUsePlay_Phase = "SCM_Part_5-4";
				break;
			// Weapon condition loop: one ConditionInsert per call, after which
			// SCM_Part_5-3_enemyLoop_1 advances the index. With three entries, indices 0, 1 and 2
			// are applied on separate calls before enemyLoop_2.
			case "SCM_Part_5-3_enemyLoop_0":
				print(WACI_i);
				print(WeaponActiveCondition.Length);
				ConditionInsert(TargetSelect, ClickTargetCheckInt, WeaponActiveCondition[WACI_i], ClickHeroCheckInt.ToString());
				SkillUsePlay_Phase = "SCM_Part_5-3_enemyLoop_1";
				break;

			case "SCM_Part_5-3_enemyLoop_1":
				if(WACI_i < WeaponActiveCondition.Length-1)
				{
					WACI_i ++;
					SkillUsePlay_Phase = "SCM_Part_5-3_enemyLoop_0";
				}
				else
					SkillUsePlay_Phase = "SCM_Part_5-3_enemyLoop_2";
				break;

			// Applies the same revive rule as SCM_Part_5-3 before joining SCM_Part_5-4.
			case "SCM_Part_5-3_enemyLoop_2":
				if(TargetSelect == "enemy" && SkillDataSheet.SkillData[SkillSelectCheckInt,33] != "false" && StageEnemyArray[ClickTargetCheckInt, 23] != "false")
					StageEnemyArray[ClickTargetCheckInt, 23] = SkillDataSheet.SkillData[SkillSelectCheckInt,33];
				SkillUsePlay_Phase = "SCM_Part_5-4";
				break;
				
			// Experience for the user. A skill earns it only when it deals no HP or MP damage and
			// any of skill columns 19, 20, 21 or 39 is not "0"; items always earn it. The nested
			// if without braces makes the column test depend on the damage test.
			case "SCM_Part_5-4":
				if(Item_AutoBomb == false)
				{
					switch(TargetSelect)
					{
						case "hero":
							CharacterOverDataCal(2, ClickTargetCheckInt);
							//B9 에너미경험치 강화
							if(InsertPart != "Item")
							{
								if(OffenseHP_Damage == 0 && OffenseMP_Damage == 0)
								if(SkillDataSheet.SkillData[SkillSelectCheckInt,19] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,20] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,21] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,39] != "0")
								{
									// A hero target gives ExpArray at its level from column 6
									// minus one. That value is scaled by SelfExpPercent when the
									// hero targets itself and by HealExpPercent otherwise,
									// rounded, and added to HeroExpUpInt; 200 scaled by 0.1 adds
									// 20. A level of 0 would index -1 and throw.
									TargetExpUpInt = CharacterDataSheet.ExpArray[int.Parse(StageHeroArray[ClickTargetCheckInt,6])-1];
									if(ClickTargetCheckInt == ClickHeroCheckInt)
										HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.SelfExpPercent));
									else
										HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.HealExpPercent));
								}
							}
							else
							{
								TargetExpUpInt = CharacterDataSheet.ExpArray[int.Parse(StageHeroArray[ClickTargetCheckInt,6])-1];
								if(ClickTargetCheckInt == ClickHeroCheckInt)
									HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.SelfExpPercent));
								else
									HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.HealExpPercent));
							}
							break;
						case "friend":
							CharacterOverDataCal(4, ClickTargetCheckInt);
							if(InsertPart != "Item")
							{
								if(OffenseHP_Damage == 0 && OffenseMP_Damage == 0)
								if(SkillDataSheet.SkillData[SkillSelectCheckInt,19] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,20] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,21] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,39] != "0")
								{
									// A friend target gives its column 12, scaled by
									// HealExpPercent and rounded.
									TargetExpUpInt = float.Parse(StageFriendArray[ClickTargetCheckInt,12]);
									HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.HealExpPercent));
								}
							}
							else
							{
								TargetExpUpInt = float.Parse(StageFriendArray[ClickTargetCheckInt,12]);
								HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.HealExpPercent));
							}
							break;
						case "enemy":
							CharacterOverDataCal(3, ClickTargetCheckInt);
							//적 반격 처리
							if(Counter_On == "true")
							{
								// Counter check. A range-1 tile set is built around the target in
								// "AI" mode, and the enemy can counter only if the tile at ClickX,
								// ClickY is marked in it. The chance is enemy column 53, plus
								// Momentum_Enemy_Count times MOM_Data_Max[7] percent when the
								// enemy's momentum entry equals 7. A 0-99 draw below it counters
								// only while enemy column 35 is "0" and column 46 is "true"; a
								// column 53 of 20 gives 20 in 100.
								Defense_Counter = false;
								CreatTargetTileME = 1;
								CreatTargetTileAttackType = 0;
								CreatTargetTileRange = 1;
								CreatTargetTileRangeType = 0;
								CreatTargetTileRangeHole = 0;
								CreatTargetTileScopeOriginal = "0";
								CreatTargetTileScope = 0;
								CreatTargetTile("AI", TargetPositionX, TargetPositionY, CreatTargetTileME, CreatTargetTileRange, false);
								if(TargetObjectArrayString[ClickX , ClickY] == "true")
								{
									if(Momentum_EnemyArray[ClickTargetCheckInt] == 7)
										DefenseCounter = Momentum_Enemy_Count*MOM_Data_Max[7]*0.01f;
									else
										DefenseCounter = 0;
									DefenseCounter = DefenseCounter + int.Parse(StageEnemyArray[ClickTargetCheckInt,53]);
									DefenseCounterRandomInt = Random.Range(0, 100);
									if(DefenseCounterRandomInt < DefenseCounter && StageEnemyArray[ClickTargetCheckInt,35] == "0" && StageEnemyArray[ClickTargetCheckInt,46] == "true")
									{
										Defense_Counter = true;
									}
								}
							}
							ClearTargetObjectArray();
							if(InsertPart != "Item")
							{
								if(OffenseHP_Damage == 0 && OffenseMP_Damage == 0)
								if(SkillDataSheet.SkillData[SkillSelectCheckInt,19] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,20] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,21] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,39] != "0")
								{
									// An enemy target gives its column 12, scaled by
									// NormalAttackEXP; the tile set from the counter check was
									// cleared just above.
									TargetExpUpInt = float.Parse(StageEnemyArray[ClickTargetCheckInt,12]);
									HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP));
								}
							}
							else
							{
								TargetExpUpInt = float.Parse(StageEnemyArray[ClickTargetCheckInt,12]);
								HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP));
							}
							break;
					}
				}
				SkillUsePlay_Phase = "SCM_Part_5-5";
				break;

			// Finishes the user's side: a skill applies its self condition from skill column 28 to
			// the hero, then recomputes the hero and runs CharacterOverDataCal on it.
			case "SCM_Part_5-5":
				if(InsertPart != "Item")
				{
					//자신 조건 삽입
					ConditionInsert("hero", ClickHeroCheckInt, SkillDataSheet.SkillData[SkillSelectCheckInt,28], "false");
					//공격자
					HeroCalculation(ClickHeroCheckInt ,false, false, null);
					//공격자 HP 상한선 체크
					CharacterOverDataCal(2, ClickHeroCheckInt);
				}

				//모든 액션을 행한 경우 최대액션수치를 증가시킴
				if(Item_AutoBomb == false)
				{
					StageHeroActionNowPoint[ClickHeroCheckInt] = StageHeroActionNowPoint[ClickHeroCheckInt] + 1;
					// The action counter goes up by one, and End compares it with
					// StageHeroActionFullPoint. The attack cursor runs from the hero's tile to the
					// target snapshot from Start; the defense cursor below is drawn for auto bombs
					// as well.
					Creat_AtteckTypeEffectCursor(SkillUse_OffenseAttackStyle.ToString(), OffenseHP_Damage, OffenseMP_Damage, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), EffectTargetDummy_X, EffectTargetDummy_Y);
				}
				Creat_DefenseTypeEffectCursor(SkillUse_OffenseAttackStyle.ToString(), TargetSelect, ClickTargetCheckInt);
				SkillUsePlay_Phase = "SCM_Part_5-6";
				break;

			// Splits the self-buff "from" list and starts at its first entry; null means no self
			// buff fired, so the loop is skipped.
			case "SCM_Part_5-6":
				SkillUsePlay_Wait = 0;
				if(ActiveBuff_Effect_From != null)
				{
					//B45 ActiveBuff_Effects 추가
					ActiveBuff_Effect_Dummy = ActiveBuff_Effect_From.Split("/"[0]);
					SelfActivebuff_i = 0;
					SkillUsePlay_Phase = "SCM_Part_5-6_Loop_0";
				}
				else
					SkillUsePlay_Phase = "SCM_Part_5-7";
				break;

			// Plays one "from" effect at the hero per call. Its pause comes from the
			// EffectAniState on the prefab loaded from EffectAnimation/EffectArray_ plus the id,
			// so it matches that effect. SkillUsePlay_Wait is zeroed first, so a zero afterwards
			// means "-1" or an empty entry was skipped and the loop moves on without pausing.
			case "SCM_Part_5-6_Loop_0":
				SkillUsePlay_Wait = 0;
				if(ActiveBuff_Effect_Dummy[SelfActivebuff_i] != "-1" && ActiveBuff_Effect_Dummy[SelfActivebuff_i] != string.Empty)
				{
					CameraCenter(int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]));
					StaticFunction.PlayEffect(int.Parse(ActiveBuff_Effect_Dummy[SelfActivebuff_i]), int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), false);
					//B28 필요 1개 추가
					EffectObject = (GameObject)Resources.Load("EffectAnimation/EffectArray_"+ActiveBuff_Effect_Dummy[SelfActivebuff_i], typeof(GameObject));
					EffectObjectScript = (EffectObject.transform.gameObject.GetComponent("EffectAniState") as EffectAniState);
					EffectDummyWaitSec = EffectObjectScript.EffectWaitSec;
					SkillUsePlay_Wait = Time.time + EffectDummyWaitSec;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-6_Loop_1";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-6_Loop_1";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Loop step: advances until the last index, so a list "21/4" of length 2 ends after
			// index 1.
			case "SCM_Part_5-6_Loop_1":
				if(SelfActivebuff_i < ActiveBuff_Effect_Dummy.Length -1)
				{
					SkillUsePlay_Phase = "SCM_Part_5-6_Loop_0";
					SelfActivebuff_i ++;
				}
				else
					SkillUsePlay_Phase = "SCM_Part_5-7";
				break;

			// Plays the use's "from" effect at the hero. CriticalEffect_On is saved and cleared
			// for this effect and restored in SCM_Part_5-9 before the target effect, so the user's
			// effect runs without it and the target effect with it.
			case "SCM_Part_5-7":
				SkillUsePlay_Wait = 0;
				if(Item_AutoBomb == false)
				{
					CriticalEffect_OnBackup = StaticData.CriticalEffect_On;
					if(UseEffectNum_From >= 0)
					{
						StaticData.CriticalEffect_On = null;
						StaticFunction.PlayEffect(UseEffectNum_From, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), false);
						SkillUsePlay_Wait = Time.time + StaticData.PlayEffectWaitFromSec;
					}
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-8";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-8";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Refreshes the hero's bars, including the right-hand bar when the hero targeted
			// itself, and its buffs. It then starts the self-buff "target" effects at the target
			// tile, one per call, in the same way as the SCM_Part_5-6 loop.
			case "SCM_Part_5-8":
				if(Item_AutoBomb == false)
				{
					//HP/MP 바 재계산
					HP_MP_Bar_Calculation("Left", "hero", ClickHeroCheckInt);
					if(TargetSelect == "hero" && ClickTargetCheckInt == ClickHeroCheckInt)
						HP_MP_Bar_Calculation("Right", "hero", ClickTargetCheckInt);
					CharacterWACal("hero", ClickHeroCheckInt);
					//B45 B45 ActiveBuff_Effects 추가
					SelfActivebuff_i = 0;
					if(ActiveBuff_Effect_Target != null)
					{
						ActiveBuff_Effect_Dummy = ActiveBuff_Effect_Target.Split("/"[0]);
						SkillUsePlay_Phase = "SCM_Part_5-8_Loop_0";
						SelfActivebuff_i = 0;
					}
				}
				// Moves on unless the target-effect loop was just started.
				if(SkillUsePlay_Phase != "SCM_Part_5-8_Loop_0")
					SkillUsePlay_Phase = "SCM_Part_5-9";
				break;
			case "SCM_Part_5-8_Loop_0":
				SkillUsePlay_Wait = 0;
				if(ActiveBuff_Effect_Dummy[SelfActivebuff_i] != "-1" && ActiveBuff_Effect_Dummy[SelfActivebuff_i] != string.Empty)
				{
					StaticFunction.PlayEffect(int.Parse(ActiveBuff_Effect_Dummy[SelfActivebuff_i]), TargetPositionX, TargetPositionY, false);
					//B28 필요 1개 추가
					EffectObject = (GameObject)Resources.Load("EffectAnimation/EffectArray_"+ActiveBuff_Effect_Dummy[SelfActivebuff_i], typeof(GameObject));
					EffectObjectScript = (EffectObject.transform.gameObject.GetComponent("EffectAniState") as EffectAniState);
					EffectDummyWaitSec = EffectObjectScript.EffectWaitSec;
					SkillUsePlay_Wait = Time.time + EffectDummyWaitSec;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-8_Loop_1";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-8_Loop_1";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			case "SCM_Part_5-8_Loop_1":
				if(SelfActivebuff_i < ActiveBuff_Effect_Dummy.Length -1)
				{
					SkillUsePlay_Phase = "SCM_Part_5-8_Loop_0";
					SelfActivebuff_i ++;
				}
				else
					SkillUsePlay_Phase = "SCM_Part_5-9";
				break;

			// The phase is cleared here and set again on both exits below. The target effect
			// pauses here only when no push moved the target. After a push, SCM_Part_5-11 moves
			// the figure and takes this wait instead.
			case "SCM_Part_5-9":
				CameraCenter(TargetPositionX, TargetPositionY);
				SkillUsePlay_Phase = null;
				SkillUsePlay_Wait = 0;
				if(UseEffectNum_Target >= 0)
				{
					StaticData.CriticalEffect_On = CriticalEffect_OnBackup;
					StaticFunction.PlayEffect(UseEffectNum_Target, TargetPositionX, TargetPositionY, false);
					if(Push_On == false || Push_Move_On == false)
						SkillUsePlay_Wait = Time.time + StaticData.PlayEffectWaitTargetSec;
				}
				// CharacterShotArray holds "side_index" strings, so "3_2" calls CharacterShot on
				// StageEnemyImgArray[2]. Null or empty entries and other side codes are skipped.
				ScoreEffect_i = 0;
				while (ScoreEffect_i < CharacterShotArray.Length)
				{
					if(!string.IsNullOrEmpty(CharacterShotArray[ScoreEffect_i]))
					{
						CharacterShotArrayDummy = CharacterShotArray[ScoreEffect_i].Split("_"[0]);
						switch (CharacterShotArrayDummy[0])
						{
							case "2":
								CharacterShot(StageHeroImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
								break;
							case "3":
								CharacterShot(StageEnemyImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
								break;
							case "4":
								CharacterShot(StageFriendImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
								break;
						}
					}
					ScoreEffect_i =ScoreEffect_i + 1 ;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-11";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-11";
					SkillUsePlay_Phase = "Wait";
				}
				break;
			// Full-HP follow-up: when ConditionInsert_HP_Full was raised during this use, the
			// target is recomputed with both flags true and the flag is cleared.
			case "SCM_Part_5-11":
				//HP풀상 회복시 상한도달 처리
				if(Item_AutoBomb == false && ConditionInsert_HP_Full == true)
				{
					switch(TargetSelect)
					{
						case "hero":
							HeroCalculation(ClickTargetCheckInt ,true, true, null);
							break;
						case "friend":
							FriendEnemyCalculation(4, ClickTargetCheckInt, true, true);
							break;
						case "enemy":
							FriendEnemyCalculation(3, ClickTargetCheckInt, true, true);
							break;
					}
					//자가 HP 풀상한 턴 처리
					ConditionInsert_HP_Full = false;
				}
				//버프 재계산
				CharacterWACal(TargetSelect, ClickTargetCheckInt);
				// Momentum_Action gets Mometum_Friend_Data and Mometum_Enemy_Data, which Start set
				// to zero at the beginning of the use.
				Momentum_Action(Mometum_Friend_Data, Mometum_Enemy_Data);
				//이펙트 파일 Off
				StaticData.CriticalEffect_On = null;
				// Another hero hit by this use drops its "return" state; the acting hero already
				// dropped it in Start.
				if(Item_AutoBomb == false && TargetSelect == "hero" && StageHeroArray[ClickTargetCheckInt,39] == "return" && ClickTargetCheckInt != ClickHeroCheckInt)
					StageHeroArray[ClickTargetCheckInt,39] = "false";

				// A skill aimed at a tile, with OriginalItemUseFriend "None" and skill column 38
				// not "false", starts the ImportCharacter coroutine with MrBankInsertArray. It
				// also counts one more entry in SkillUse_ReCall at the index held in column 38.
				// The coroutine runs alongside this state machine rather than blocking it.
				if(InsertPart != "Item" && OriginalItemUseFriend == "None" && TargetSelect == "TileArray" && SkillDataSheet.SkillData[SkillSelectCheckInt,38] != "false")
				{
					ImportMrBank = true;
					StartCoroutine(ImportCharacter("Hero", MrBankInsertArray, "Skill"));
					SkillUse_ReCall[int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,38])] = SkillUse_ReCall[int.Parse(SkillDataSheet.SkillData[SkillSelectCheckInt,38])] + 1;
				}

				//타일이 대상인 경우 캐릭터 사망이 일어나지 않기 때문에 대상이 밀려나야 이펙트가 나옴
				SkillUsePlay_Wait = 0;
				// When a push actually happened, the target is moved from its tile in columns 36
				// and 37 to Push_Position_X, Push_Position_Y. The target-effect wait that
				// SCM_Part_5-9 skipped is taken here.
				if(Push_On == true && Push_Move_On == true)
				{
					switch(TargetSelect)
					{
						case "hero": 
							CharacterPosition(TargetSelect, ClickTargetCheckInt, int.Parse(StageHeroArray[ClickTargetCheckInt,36]), int.Parse(StageHeroArray[ClickTargetCheckInt,37]), Push_Position_X, Push_Position_Y);
							break;
						case "enemy":
							CharacterPosition(TargetSelect, ClickTargetCheckInt, int.Parse(StageEnemyArray[ClickTargetCheckInt,36]), int.Parse(StageEnemyArray[ClickTargetCheckInt,37]), Push_Position_X, Push_Position_Y);
							break;
						case "friend":
							CharacterPosition(TargetSelect, ClickTargetCheckInt, int.Parse(StageFriendArray[ClickTargetCheckInt,36]), int.Parse(StageFriendArray[ClickTargetCheckInt,37]), Push_Position_X, Push_Position_Y);
							break;
					}
					if(UseEffectNum_Target >= 0)
						SkillUsePlay_Wait = Time.time + StaticData.PlayEffectWaitTargetSec;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-Lucky";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-Lucky";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Plays every "Lucky!" row at once through ConditionEffect, with columns 1 to 3 parsed
			// as integers. Each match pushes the deadline to now plus NumEffectWait, so one wait
			// covers them all, and the sound plays only when at least one row matched.
			case "SCM_Part_5-Lucky":
				SkillUsePlay_Wait = 0;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] == "Lucky!")
					{
						ConditionEffect(int.Parse(TargetEffectArray[ScoreEffect_i,1]),int.Parse(TargetEffectArray[ScoreEffect_i,2]), int.Parse(TargetEffectArray[ScoreEffect_i,3]));
						SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
					}
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-12";
				else
				{
					StaticFunction.ButtonClickSound(87);
					SkillUsePlay_PhaseNext = "SCM_Part_5-12";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Refreshes bars: the hero on the left and the target on the right, unless the target
			// was a plain tile. An auto bomb shows the target on the left instead.
			case "SCM_Part_5-12":
				if(Item_AutoBomb == false)
				{
					//공격자 HP/MP 바 재계산
					HP_MP_Bar_Calculation("Left", "hero", ClickHeroCheckInt);
					//타겟 HP/MP 바 재설정
					if(OriginalItemUseFriend != "None" || TargetSelect != "TileArray")
						HP_MP_Bar_Calculation("Right", TargetSelect, ClickTargetCheckInt);
				}
				else
					HP_MP_Bar_Calculation("Left", TargetSelect, ClickTargetCheckInt);

				// Only enemy targets call Character_AI_Associated. The shared sound flag is reset
				// before the call and again after its sound plays.
				Character_AI_Associated_ClipSound = false;
				if(TargetSelect == "enemy")
				{
					Character_AI_Associated(TargetSelect, ClickTargetCheckInt);
				}
				if(Character_AI_Associated_ClipSound == true)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.AssociatedSound);
					Character_AI_Associated_ClipSound = false;
				}
				// ExpDelay starts at 0 and becomes 1 when any popup is shown below. The
				// single-target path subtracts the gold cost next; the area path does it in
				// SC0_Part_12.
				ExpDelay = 0;
				//골드 다운
				StaticData.HeroGold = StaticData.HeroGold - HeroSkill_Use_Gold;

				// TargetEffectArray rows hold a kind in column 0, a text in column 1 and a
				// position in columns 2 and 3. This pass shows the ordinary score popups and skips
				// the kinds other phases play (ConditionIcon, Lucky!, EnemyDropGold), as well as
				// Critical! and HeadShot! texts. DeadEffectOn is reused as an "anything shown"
				// flag that decides the wait.
				DeadEffectOn = false;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] != null && TargetEffectArray[ScoreEffect_i,0] != "ConditionIcon" && TargetEffectArray[ScoreEffect_i,0] != "Lucky!" && TargetEffectArray[ScoreEffect_i,1] != "Critical!" && TargetEffectArray[ScoreEffect_i,1] != "HeadShot!" && TargetEffectArray[ScoreEffect_i,0] != "EnemyDropGold")
					{
						ExpDelay = 1;
						ScoreEffect(TargetEffectArray[ScoreEffect_i,0],TargetEffectArray[ScoreEffect_i,1],float.Parse(TargetEffectArray[ScoreEffect_i,2]), float.Parse(TargetEffectArray[ScoreEffect_i,3]));
						DeadEffectOn = true;
					}
				}
				SkillUsePlay_Wait = 0;
				if(DeadEffectOn == true)
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-13";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-13";
					SkillUsePlay_Phase = "Wait";
				}
				break;
			// Plays the ConditionIcon rows, again all at once with a single NumEffectWait pause.
			case "SCM_Part_5-13":
				DeadEffectOn = false;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] != null && TargetEffectArray[ScoreEffect_i,0] == "ConditionIcon")
					{
						ExpDelay = 1;
						ConditionEffect(int.Parse(TargetEffectArray[ScoreEffect_i,1]), int.Parse(TargetEffectArray[ScoreEffect_i,2]), int.Parse(TargetEffectArray[ScoreEffect_i,3]));
						DeadEffectOn = true;
					}
				}
				SkillUsePlay_Wait = 0;
				if(DeadEffectOn == true)
				{
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
					DeadEffectOn = false;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-14";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-14";
					SkillUsePlay_Phase = "Wait";
				}
				break;
			// Hands over to the character-destroy sequence. Destroy_Character_Phase is primed with
			// "Start", and the Skill_DestroyCharacter phase calls Destroy_Character_Effect on each
			// call while it stays current. SkillUsePlay_Phase_DeadNext names the phase that
			// follows, so the single-target, counter and area paths can share it.
			case "SCM_Part_5-14":
				DeadEffectOn = false;
				Destroy_Character_Phase = "Start";
				SkillUsePlay_Phase = "Skill_DestroyCharacter";
				SkillUsePlay_Phase_DeadNext = "SCM_Part_5-15";
				break;
			case "Skill_DestroyCharacter":
				Destroy_Character_Effect("Hero_Skill", SkillUsePlay_Phase_DeadNext);
				break;
			// Waits after the destroy sequence only if DeadEffectOn is true at this point;
			// FASTGAME "1" picks S_DeadEffectWait instead of DeadEffectWait.
			case "SCM_Part_5-15":
				SkillUsePlay_Wait = 0;
				DestroyAtteckTypeEffectCursor_Object();
				if(DeadEffectOn == true)
				{
					if(StaticData.FASTGAME == "1")
						SkillUsePlay_Wait = Time.time + StaticData.S_DeadEffectWait;
					else
						SkillUsePlay_Wait = Time.time + StaticData.DeadEffectWait;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-16";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-16";
					SkillUsePlay_Phase = "Wait";
				}
				break;
			// Runs DestroyCharacterCalculation for the target with its side code, then pauses by
			// DeadEffectWait when DeadEffectOn is set, clearing it.
			case "SCM_Part_5-16":
				//파괴 예약
				SkillUsePlay_Wait = 0;
				switch(TargetSelect)
				{
					case "hero":
						DestroyCharacterCalculation(2, ClickTargetCheckInt);
						break;
					case "friend":
						DestroyCharacterCalculation(4, ClickTargetCheckInt);
						break;
					case "enemy":
						DestroyCharacterCalculation(3, ClickTargetCheckInt);
						break;
				}
				if(DeadEffectOn == true)
				{
					SkillUsePlay_Wait = Time.time + StaticData.DeadEffectWait;
					DeadEffectOn = false;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-16-1";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-16-1";
					SkillUsePlay_Phase = "Wait";
				}
				break;
			// Provocation reactions: rows with a null kind and the text "Proked!" name a side in
			// column 2 and an index in column 3. Each such character still at column 35 "0" shows
			// an "Angry" emotion, and the sequence then pauses one second.
			case "SCM_Part_5-16-1":
				SkillUsePlay_Wait = 0;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] == null && TargetEffectArray[ScoreEffect_i,1] == "Proked!")
					{
						switch(TargetEffectArray[ScoreEffect_i,2])
						{
							case "Friend":
								if(StageFriendArray[int.Parse(TargetEffectArray[ScoreEffect_i,3]),35] == "0")
								{
									Emotion(TargetEffectArray[ScoreEffect_i,2],int.Parse(TargetEffectArray[ScoreEffect_i,3]),"Angry", "true");
									SkillUsePlay_Wait = Time.time + 1;
								}
								break;
							case "Enemy":
								if(StageEnemyArray[int.Parse(TargetEffectArray[ScoreEffect_i,3]),35] == "0")
								{
									Emotion(TargetEffectArray[ScoreEffect_i,2],int.Parse(TargetEffectArray[ScoreEffect_i,3]),"Angry", "true");
									SkillUsePlay_Wait = Time.time + 1;
								}
								break;
						}
					}
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-17";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-17";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Drain popup for the hero, skipped when the target was a plain tile. A drained amount
			// of 12 shows as "+12" in green at the hero's tile.
			case "SCM_Part_5-17":
				SkillUsePlay_Wait = 0;
				//흡혈 표시
				if(OriginalItemUseFriend != "None" || TargetSelect != "TileArray")
				if(Bloodsucking > 0 && BloodsuckingDummyCalculation > 0)
				{
					HP_MP_Bar_Calculation("Left", "hero", ClickHeroCheckInt);
					BloodsuckingDummyCalculationString = "+"+BloodsuckingDummyCalculation.ToString();
					ScoreEffect("Green",BloodsuckingDummyCalculationString,int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]));
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_Part_5-18";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_Part_5-18";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Takes the PP cost from hero column 87. A pending counter is dropped if the target's
			// flag column (64 for heroes, 46 for enemies and friends) is "false".
			case "SCM_Part_5-18":
				if(Item_AutoBomb == false)
				{
					//B9 PP 스킬사용시 PP감소
					if(SkillUsePp != 0)
						StageHeroArray[ClickHeroCheckInt,87] = (int.Parse(StageHeroArray[ClickHeroCheckInt,87]) - SkillUsePp).ToString();
					//이동 배열 초기화
					ClearTargetObjectArray();
					//카운터 계산
					if(Defense_Counter == true)
					{
						switch(TargetSelect)
						{
							case "hero":
								if(StageHeroArray[ClickTargetCheckInt,64] == "false")
									Defense_Counter = false;
								break;
							case "enemy":
								if(StageEnemyArray[ClickTargetCheckInt,46] == "false")
									Defense_Counter = false;
								break;
							case "friend":
								if(StageFriendArray[ClickTargetCheckInt,46] == "false")
									Defense_Counter = false;
								break;
						}
					}
				}
				SkillUsePlay_Phase = "SCM_Part_5-19";
				break;

			// The counter branch is taken only for a single target, with no push, with
			// Defense_Counter still set and a character rather than a plain tile as target. The
			// break inside the if leaves the switch at once, so the experience phase below is not
			// chosen.
			case "SCM_Part_5-19":
				if(CreatTargetTileScope == 0 && Push_Move_On == false && Defense_Counter == true)
				{
					if(OriginalItemUseFriend != "None" || TargetSelect != "TileArray")
					{
						SkillUsePlay_Phase = "SCM_CounterPart-0";
						break;
					}
				}
				if(Item_AutoBomb == false)
					SkillUsePlay_Phase = "SCM_ExpPart-0";
				else
					SkillUsePlay_Phase = "SCM_ExpPart-4";
				break;

			// Enemy counter-attack, step one. The momentum counters are reset again so the
			// counter's momentum is counted apart from the skill's. Column 0 of Enemy_NormalAttack
			// is the attack type, and a negative type uses the None icon. The faces swap roles:
			// the enemy is drawn on the right as attacker and the hero on the left as defender.
			case "SCM_CounterPart-0":
				//적 반격 처리
				Mometum_Friend_Data = 0;
				Mometum_Enemy_Data = 0;
				GameFace_SkillMessage_SkillAttackType = Enemy_NormalAttack[ClickTargetCheckInt, 0].ToString();
				if(int.Parse(GameFace_SkillMessage_SkillAttackType) >= 0)
					DrawOffenseFace_SkillIcon_TypeIcon = "Texture/B6_NewButton/Skill/AttackTypeIcon_"+GameFace_SkillMessage_SkillAttackType;
				else
					DrawOffenseFace_SkillIcon_TypeIcon = "Texture/B6_NewButton/Skill/AttackTypeIcon_None";
				R_Skill_UI_Ckeck = "Skill_Offense";
				GUI_Draw_RightFace("enemy",ClickTargetCheckInt, true);
				L_Skill_UI_Ckeck = "Defense";
				GUI_Draw_LeftFace("hero",ClickHeroCheckInt, false);
				SkillUsePlay_Wait = 0;
				if(Defense_Counter == true)
				{
					ScoreEffect("White","Counter!",TargetPositionX, TargetPositionY);
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_CounterPart-1";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_CounterPart-1";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Sets up the counter. A weapon whose type in WeaponData column 4 is Bow, Staff or Gun
			// uses the pair "-1_0", which skips the "from" effect and plays target effect 0; other
			// weapons take enemy column 22. Attack types 1, 2 and 5 are shown with style 4, and
			// any other type keeps its own value.
			case "SCM_CounterPart-1":
				//무기 타입 체크
				if(InventoryDataSheet.WeaponData[Enemy_NormalAttack[ClickTargetCheckInt,1], 4] == "Bow"|| InventoryDataSheet.WeaponData[Enemy_NormalAttack[ClickTargetCheckInt,1], 4] == "Staff"|| InventoryDataSheet.WeaponData[Enemy_NormalAttack[ClickTargetCheckInt,1], 4] == "Gun")
					UseEffectNumArray = "-1_0".Split("_"[0]);
				else
					UseEffectNumArray = StageEnemyArray[ClickTargetCheckInt,22].Split("_"[0]);
				if(Enemy_NormalAttack[ClickTargetCheckInt,0] == 1 || Enemy_NormalAttack[ClickTargetCheckInt,0] == 2 || Enemy_NormalAttack[ClickTargetCheckInt,0] == 5)
					CounterAttackStyle = 4;
				else
					CounterAttackStyle = Enemy_NormalAttack[ClickTargetCheckInt,0];
				UseEffectNum_From = int.Parse(UseEffectNumArray[0]);
				UseEffectNum_Target = int.Parse(UseEffectNumArray[1]);
				FriendEnemyCalculation(3, ClickTargetCheckInt, false, false);
				Bloodsucking = FE_GUI_BloodsuckingInt;
				BloodsuckingDummyCalculation = 0;
				CharacterTargetDirection(3, ClickTargetCheckInt, TargetPositionX, TargetPositionY, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]));
				TargetEffectArrayCount = 0;
				// The enemy's damage roll uses its column 50, "min~max" with an exclusive upper
				// bound. DamageCalculation then runs with the enemy as attacker (side 3) and the
				// hero as defender (side 2). TargetEffectArrayCount was reset just above, so only
				// counter results are shown next.
				HP_Damage_Cal_ImportString = StageEnemyArray[ClickTargetCheckInt,50].Split("~"[0]);
				HP_Damage_CalInt = Random.Range(int.Parse(HP_Damage_Cal_ImportString[0]), int.Parse(HP_Damage_Cal_ImportString[1]));
				EnemyGiftBombtoInventory(ClickTargetCheckInt);
				DamageCalculation("false", CounterAttackStyle,StageHeroArray[ClickHeroCheckInt,66], int.Parse(StageEnemyArray[ClickTargetCheckInt,52]), int.Parse(StageHeroArray[ClickHeroCheckInt,60]),"true", int.Parse(StageEnemyArray[ClickTargetCheckInt,54]), "2", int.Parse(StageEnemyArray[ClickTargetCheckInt,19]), (int)HP_Damage_CalInt, 0,3, ClickTargetCheckInt, 2, ClickHeroCheckInt, false, 0, StageHeroArray[ClickHeroCheckInt,77], 0, "true", 0);
				// A fresh Active_On_Condition array drops the self-buff flags of this use.
				Active_On_Condition = new bool[StaticData.ConditionSheet_Max];
				SelectCursorCenter(int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]));
				StaticData.AttackType_Cursor_Off = false;
				AtteckTypeEffectCursor = CounterAttackStyle.ToString();
				// The counter's cursors run from the target snapshot back to the hero's tile.
				Creat_AtteckTypeEffectCursor(AtteckTypeEffectCursor, OffenseHP_Damage, OffenseMP_Damage, EffectTargetDummy_X, EffectTargetDummy_Y, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]));
				Creat_DefenseTypeEffectCursor(AtteckTypeEffectCursor.ToString(), "2", ClickHeroCheckInt);

				SkillUsePlay_Phase = "SCM_CounterPart-2";
				break;

			// Counter "from" effect at the enemy, with the critical state held back as in
			// SCM_Part_5-7.
			case "SCM_CounterPart-2":
				SkillUsePlay_Wait = 0;
				CriticalEffect_OnBackup = StaticData.CriticalEffect_On;
				if(UseEffectNum_From >= 0)
				{
					StaticData.CriticalEffect_On = null;
					StaticFunction.PlayEffect(UseEffectNum_From, int.Parse(StageEnemyArray[ClickTargetCheckInt,36]), int.Parse(StageEnemyArray[ClickTargetCheckInt,37]), false);
					SkillUsePlay_Wait = Time.time + StaticData.PlayEffectWaitFromSec;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_CounterPart-3";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_CounterPart-3";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Counter target effect at the hero, with the saved critical state restored, followed
			// by the same CharacterShot pass as SCM_Part_5-9.
			case "SCM_CounterPart-3":
				SkillUsePlay_Wait = 0;
				if(UseEffectNum_Target >= 0)
				{
					StaticData.CriticalEffect_On = CriticalEffect_OnBackup;
					StaticFunction.PlayEffect(UseEffectNum_Target, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), false);
					SkillUsePlay_Wait = Time.time + StaticData.PlayEffectWaitTargetSec;
				}
				ScoreEffect_i = 0;
				while (ScoreEffect_i < CharacterShotArray.Length)
				{
					if(!string.IsNullOrEmpty(CharacterShotArray[ScoreEffect_i]))
					{
						CharacterShotArrayDummy = CharacterShotArray[ScoreEffect_i].Split("_"[0]);
						switch (CharacterShotArrayDummy[0])
						{
							case "2":
								CharacterShot(StageHeroImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
								break;
							case "3":
								CharacterShot(StageEnemyImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
								break;
							case "4":
								CharacterShot(StageFriendImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
								break;
						}
					}
					ScoreEffect_i =ScoreEffect_i + 1 ;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_CounterPart-Lucky";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_CounterPart-Lucky";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Applies the counter's momentum and plays its Lucky! rows, as SCM_Part_5-Lucky does
			// for the skill.
			case "SCM_CounterPart-Lucky":
				Momentum_Action(Mometum_Friend_Data, Mometum_Enemy_Data);
				SkillUsePlay_Wait = 0;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] == "Lucky!")
					{
						ConditionEffect(int.Parse(TargetEffectArray[ScoreEffect_i,1]),int.Parse(TargetEffectArray[ScoreEffect_i,2]), int.Parse(TargetEffectArray[ScoreEffect_i,3]));
						SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
					}
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_CounterPart-4";
				else
				{
					StaticFunction.ButtonClickSound(87);
					SkillUsePlay_PhaseNext = "SCM_CounterPart-4";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Refreshes the hero's buffs and left-hand bar, then shows the counter's score popups
			// with a NumEffectWait pause if any row was shown.
			case "SCM_CounterPart-4":
				//버프 재계산
				CharacterWACal("hero", ClickHeroCheckInt);
				//이펙트 파일 Off
				StaticData.CriticalEffect_On = null;
				//공격자 HP/MP 바 재계산
				HP_MP_Bar_Calculation("Left", "hero", ClickHeroCheckInt);

				ExpDelay = 0;
				DeadEffectOn = false;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i ++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] != null && TargetEffectArray[ScoreEffect_i,0] != "ConditionIcon" && TargetEffectArray[ScoreEffect_i,1] != "Critical!" && TargetEffectArray[ScoreEffect_i,0] != "Lucky!")
					{
						ExpDelay = 1;
						ScoreEffect(TargetEffectArray[ScoreEffect_i,0],TargetEffectArray[ScoreEffect_i,1],float.Parse(TargetEffectArray[ScoreEffect_i,2]), float.Parse(TargetEffectArray[ScoreEffect_i,3]));
						DeadEffectOn = true;
					}
				}
				SkillUsePlay_Wait = 0;
				if(DeadEffectOn == true)
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_CounterPart-5";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_CounterPart-5";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			case "SCM_CounterPart-5":
				DeadEffectOn = false;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i ++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] != null && TargetEffectArray[ScoreEffect_i,0] == "ConditionIcon")
					{
						ExpDelay = 1;
						ConditionEffect(int.Parse(TargetEffectArray[ScoreEffect_i,1]), int.Parse(TargetEffectArray[ScoreEffect_i,2]), int.Parse(TargetEffectArray[ScoreEffect_i,3]));
						DeadEffectOn = true;
					}
				}
				SkillUsePlay_Wait = 0;
				if(DeadEffectOn == true)
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_CounterPart-6";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_CounterPart-6";
					SkillUsePlay_Phase = "Wait";
				}
				break;
				
			// Same hand-off to the destroy sequence as SCM_Part_5-14, returning at
			// SCM_CounterPart-7.
			case "SCM_CounterPart-6":
				DeadEffectOn = false;
				DestroyAtteckTypeEffectCursor_Object();
				Destroy_Character_Phase = "Start";
				SkillUsePlay_Phase = "Skill_DestroyCharacter";
				SkillUsePlay_Phase_DeadNext = "SCM_CounterPart-7";
				break;

			case "SCM_CounterPart-7":
				SkillUsePlay_Wait = 0;
				if(DeadEffectOn == true)
				{
					if(StaticData.FASTGAME == "1")
						SkillUsePlay_Wait = Time.time + StaticData.S_DeadEffectWait;
					else
						SkillUsePlay_Wait = Time.time + StaticData.DeadEffectWait;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_CounterPart-8";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_CounterPart-8";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// This step checks only the acting hero, side 2, with the usual DeadEffectWait pause.
			case "SCM_CounterPart-8":
				SkillUsePlay_Wait = 0;
				DestroyCharacterCalculation(2, ClickHeroCheckInt);
				if(DeadEffectOn == true)
				{
					SkillUsePlay_Wait = Time.time + StaticData.DeadEffectWait;
					DeadEffectOn = false;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_CounterPart-9";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_CounterPart-9";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Drain popup for the counter: the enemy's right-hand bar is refreshed and the amount
			// is shown at the target tile.
			case "SCM_CounterPart-9":
				SkillUsePlay_Wait = 0;
				//흡혈 표시
				if(Bloodsucking > 0 && BloodsuckingDummyCalculation > 0)
				{
					HP_MP_Bar_Calculation("Right", "enemy", ClickTargetCheckInt);
					BloodsuckingDummyCalculationString = "+"+BloodsuckingDummyCalculation.ToString();
					ScoreEffect("Green",BloodsuckingDummyCalculationString,TargetPositionX, TargetPositionY);					
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_ExpPart-0";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_ExpPart-0";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Adds the earned experience to hero column 12 while the hero's column 35 is "0".
			// CharacterInsertSkill is raised before LevelUpCalculation runs, and SCM_ExpPart-1
			// goes to the new-skill messages if it is still raised afterwards. A level up
			// recomputes the hero before its bars are refreshed.
			case "SCM_ExpPart-0":
				//레벨업 경험치 계산
				if(StageHeroArray[ClickHeroCheckInt,35] == "0" && HeroExpUpInt > 0)
				{	
					HeroExpDummyInt = HeroExpUpInt + int.Parse(StageHeroArray[ClickHeroCheckInt,12]);
						
					StageHeroArray[ClickHeroCheckInt,12] = HeroExpDummyInt.ToString();
					CharacterInsertSkill = true;
					LevelUpCalculation(ClickHeroCheckInt);
					if(CharacterLevelUp == true)
					{
						HeroCalculation(ClickHeroCheckInt ,true, true, null);
						print("Skill Momentum"+Mometum_Friend_Data.ToString());
						print("Skill Momentum"+Mometum_Enemy_Data.ToString());
					}
					HP_MP_Bar_Calculation("Left", "hero", ClickHeroCheckInt);
					//공격자가 아니고 타겟이 자신일 경우
					if(TargetSelect == "hero" && ClickTargetCheckInt == ClickHeroCheckInt)
						HP_MP_Bar_Calculation("Right", TargetSelect, ClickTargetCheckInt);
				}

				SkillUsePlay_Wait = 0;
				// On a level up, the camera and cursor centre on the hero, an effect plays there
				// and LevelUpEffectWait follows.
				if(CharacterLevelUp == true)
				{
					CameraCenter(int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]));
					SelectCursorCenter(int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]));
					StaticFunction.PlayEffect(78, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), false);
					SkillUsePlay_Wait = Time.time + StaticData.LevelUpEffectWait;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_ExpPart-1";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_ExpPart-1";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			case "SCM_ExpPart-1":
				if(CharacterInsertSkill == false)
					SkillUsePlay_Phase = "SCM_ExpPart-2";
				else
					SkillUsePlay_Phase = "SCM_LevelUpInsertSkill-0";
				break;

			// Plays the EnemyDropGold rows as yellow popups with the cash sound and a
			// GoldEffectWait pause.
			case "SCM_ExpPart-2":
				DeadEffectOn = false;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i ++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] != null && TargetEffectArray[ScoreEffect_i,0] == "EnemyDropGold")
					{
						ExpDelay = 1;
						ScoreEffect("Yellow",TargetEffectArray[ScoreEffect_i,1],float.Parse(TargetEffectArray[ScoreEffect_i,2]), float.Parse(TargetEffectArray[ScoreEffect_i,3]));
						DeadEffectOn = true;
					}
				}
				SkillUsePlay_Wait = 0;
				if(DeadEffectOn == true)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.CasherClipSound);
					SkillUsePlay_Wait = Time.time + StaticData.GoldEffectWait;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SCM_ExpPart-3";
				else
				{
					SkillUsePlay_PhaseNext = "SCM_ExpPart-3";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Collects drop items into one ">"-separated list with Move_Get_Item first: "A" before
			// an existing "B" gives "A>B". With no items the sequence goes to the alive check;
			// otherwise SCM_ExpPart-5 shows the items one at a time.
			case "SCM_ExpPart-3":
				if(Move_Get_Item != null)
				{
					//B16 보상 아이템 추가 가방 가득찰때 인벤토리에 넣는 방식 수정
					if(EnemyDropItemDummy != null)
						EnemyDropItemDummy = Move_Get_Item+">"+EnemyDropItemDummy;
					else
						EnemyDropItemDummy = Move_Get_Item;
				}
				if(EnemyDropItemDummy == null)
					SkillUsePlay_Phase = "SCM_ExpPart-4";
				else
				{
					SkillUsePlay_Phase = "SCM_ExpPart-5";
					EnemyDropItem_Array = EnemyDropItemDummy.Split(">"[0]);
					EnemyDropItem_Insert_i = 0;
				}
				break;
				
			// Checks which characters are still alive. On the next call the phase is cleared and
			// VictoryDefeat runs, so unless that sets a new phase the sequence stops there.
			case "SCM_ExpPart-4":
				StageHeroEnemyAliveSearch();
				SkillUsePlay_Phase = "SCM_ExpPart-4(1)";
				break;

			case "SCM_ExpPart-4(1)":
				SkillUsePlay_Phase = null;
				VictoryDefeat();
				break;
				
			// Each drop entry is ":"-separated, with a type in part 1, data in part 2 and a count
			// in part 3; "p:T:5:2" adds 2 of "5" as "TData". The message box then opens and the
			// sequence parks in "Message-Wait", which has no case here, so calls do nothing until
			// the phase is changed.
			case "SCM_ExpPart-5":
				StaticFunction.ButtonClickSound(StaticSoundData.ItemGet_ClipSound);
				EnemyDropItem_Insert = EnemyDropItem_Array[EnemyDropItem_Insert_i].Split(":"[0]);
				StaticFunction.ItemInsertOk(EnemyDropItem_Insert[2],EnemyDropItem_Insert[1]+"Data",int.Parse(EnemyDropItem_Insert[3]),0,-1,false,false);
				StaticData.Item_View_Get = true;
				StaticData.Touch_Message_Canvas = Instantiate((GameObject)Resources.Load("Prefab/UI/SystemGroup/ItemGet_Message"+StaticData.Canvas_Screen_Data, typeof(GameObject)),new Vector3(0,0,0),Quaternion.Euler(0,0,0));
				StaticData.Touch_Message_Canvas.SetActive(true);
				ItemGetMessage.Get_Item_Type = EnemyDropItem_Insert[1]+"Data";
				ItemGetMessage.Get_Item_Data = EnemyDropItem_Insert[2];
				ItemGetMessage.Get_Item_Count = EnemyDropItem_Insert[3];
				StaticSystemFunction.StaticFunction_UI_MessageBox = true;
				SkillUsePlay_Phase = "SCM_ExpPart-EnemyItemGet!";
				break;

			case "SCM_ExpPart-EnemyItemGet!":
				SkillUsePlay_Phase = "Message-Wait";
				break;

			// Continues the drop loop once the phase is set to it; no case in this switch sets
			// SCM_ExpPart-6. After the last entry the alive check follows.
			case "SCM_ExpPart-6":
				if(EnemyDropItem_Insert_i +1 < EnemyDropItem_Array.Length)
				{
					EnemyDropItem_Insert_i ++;
					SkillUsePlay_Phase = "SCM_ExpPart-5";
				}
				else
					SkillUsePlay_Phase = "SCM_ExpPart-4";
				break;

			// New-skill message for the hero. SearchInsertSkill[LevelUp_InsertCheckInt] is the
			// skill row, and the text joins that skill's name from StaticData.SkillStringArray
			// with a fixed message string. Like the drop message, this parks in "Message-Wait".
			case "SCM_LevelUpInsertSkill-0":
				StaticFunction.ButtonClickSound(StaticSoundData.ItemGet_ClipSound);
				ItemView_Character_Use_Array = "hero";
				ItemView_Character_Use_Int = ClickHeroCheckInt;
				StaticFunction.UI_MessageBox = true;
				StaticData.Touch_Message_Canvas = Instantiate((GameObject)Resources.Load("Prefab/UI/Game/Message_Box_Skill"+StaticData.Canvas_Screen_Data, typeof(GameObject)),new Vector3(0,0,0),Quaternion.Euler(0,0,0));
				StaticData.Touch_Message_Canvas.SetActive(true);
				NowClickViewSkill = SearchInsertSkill[LevelUp_InsertCheckInt];
				Skill_Help_Script.Skill_LevelUp = true;
				Skill_Help_Script.Skill_Help_Cal = true;
				StaticFunction.MessageBoxString = StaticData.SkillStringArray[int.Parse(SkillDataSheet.SkillData[int.Parse(SearchInsertSkill[LevelUp_InsertCheckInt]),1])] + " " + StaticData.MessageBoxStringArray[293];
				SkillUsePlay_Phase = "Message-Wait";
				break;

			// Shows the next learned skill while the next slot is in range and not null; after
			// that the gold popups follow.
			case "SCM_LevelUpInsertSkill-1":
				if(LevelUp_InsertCheckInt+1 < SearchInsertSkill.Length && SearchInsertSkill[LevelUp_InsertCheckInt+1] != null)
				{
					LevelUp_InsertCheckInt = LevelUp_InsertCheckInt +1;
					SkillUsePlay_Phase = "SCM_LevelUpInsertSkill-0";
				}
				else
					SkillUsePlay_Phase = "SCM_ExpPart-2";
				break;


			//스킬 사용 처리 ---- 오브젝트 출력에 스킬 이펙트 출력으로 연결이 전부 되어있음
			case "SC0_Part_4-0":
				//공격 이펙트 타입 발현 (여기 포함)
				if(Item_AutoBomb == false)
				{
					// Area use, step one: the attack cursor, then a defense cursor for every
					// ScopeCheckGroup row whose side code in column 0 is not negative. Rows hold
					// side, index and tile (columns 2 and 3), and rows with a negative side are
					// skipped in every area phase that checks it.
					Creat_AtteckTypeEffectCursor(SkillUse_OffenseAttackStyle.ToString(), OffenseHP_Damage, OffenseMP_Damage, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), EffectTargetDummy_X, EffectTargetDummy_Y);
					//최종 이펙트 타입 발현
					for(SelfActivebuff_i = 0; SelfActivebuff_i < BaseMaxCharacterCount; SelfActivebuff_i ++)
					{
						if(ScopeCheckGroup[SelfActivebuff_i, 0] >= 0)
							Creat_DefenseTypeEffectCursor(SkillUse_OffenseAttackStyle.ToString(), ScopeCheckGroup[SelfActivebuff_i, 0].ToString(), ScopeCheckGroup[SelfActivebuff_i, 1]);
					}
				}

				SkillUsePlay_Wait = 0;
				// Unlike the SCM_Part_5-6 loop, all self-buff "from" effects start in this one
				// call. Each one overwrites the deadline, so the pause follows the wait time of
				// the last one played.
				if(Item_AutoBomb == false && ActiveBuff_Effect_From != null)
				{
					//B45 ActiveBuff_Effects 추가
					ActiveBuff_Effect_Dummy = ActiveBuff_Effect_From.Split("/"[0]);
					for(SelfActivebuff_i = 0; SelfActivebuff_i < ActiveBuff_Effect_Dummy.Length; SelfActivebuff_i ++)
					{
						if(ActiveBuff_Effect_Dummy[SelfActivebuff_i] != "-1" && ActiveBuff_Effect_Dummy[SelfActivebuff_i] != string.Empty)
						{
							StaticFunction.PlayEffect(int.Parse(ActiveBuff_Effect_Dummy[SelfActivebuff_i]), int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), false);
							//B28 필요 1개 추가
							EffectObject = (GameObject)Resources.Load("EffectAnimation/EffectArray_"+ActiveBuff_Effect_Dummy[SelfActivebuff_i], typeof(GameObject));
							EffectObjectScript = (EffectObject.transform.gameObject.GetComponent("EffectAniState") as EffectAniState);
							EffectDummyWaitSec = EffectObjectScript.EffectWaitSec;
							SkillUsePlay_Wait = Time.time + EffectDummyWaitSec;
						}
					}
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SC0_Part_4-1";
				else
				{
					SkillUsePlay_PhaseNext = "SC0_Part_4-1";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Area "from" effect at the hero. DamageScopeCount_i is reset on both branches so the
			// hit pass starts at row 0.
			case "SC0_Part_4-1":
				SkillUsePlay_Wait = 0;
				if(Item_AutoBomb == false)
				{
					CriticalEffect_OnBackup = StaticData.CriticalEffect_On;
					if(UseEffectNum_From >= 0)
					{
						StaticData.CriticalEffect_On = null;
						StaticFunction.PlayEffect(UseEffectNum_From, int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]), false);
						SkillUsePlay_Wait = Time.time + StaticData.PlayEffectWaitFromSec;
					}
				}

				if(SkillUsePlay_Wait == 0)
				{
					DamageScopeCount_i = 0;
					SkillUsePlay_Phase = "SC0_Part_4-2";
				}
				else
				{
					DamageScopeCount_i = 0;
					SkillUsePlay_PhaseNext = "SC0_Part_4-2";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Self-buff "target" effects at the snapshot tile, all in one call, with the same
			// last-one-wins pause.
			case "SC0_Part_4-2":
				SkillUsePlay_Wait = 0;
				if(Item_AutoBomb == false && ActiveBuff_Effect_Target != null)
				{
					//B45 ActiveBuff_Effects 추가
					ActiveBuff_Effect_Dummy = ActiveBuff_Effect_Target.Split("/"[0]);
					for(SelfActivebuff_i = 0; SelfActivebuff_i < ActiveBuff_Effect_Dummy.Length; SelfActivebuff_i ++)
					{
						if(ActiveBuff_Effect_Dummy[SelfActivebuff_i] != "-1" && ActiveBuff_Effect_Dummy[SelfActivebuff_i] != string.Empty)
						{
							StaticFunction.PlayEffect(int.Parse(ActiveBuff_Effect_Dummy[SelfActivebuff_i]), EffectTargetDummy_X, EffectTargetDummy_Y, false);
							//B28 필요 1개 추가
							EffectObject = (GameObject)Resources.Load("EffectAnimation/EffectArray_"+ActiveBuff_Effect_Dummy[SelfActivebuff_i], typeof(GameObject));
							EffectObjectScript = (EffectObject.transform.gameObject.GetComponent("EffectAniState") as EffectAniState);
							EffectDummyWaitSec = EffectObjectScript.EffectWaitSec;
							SkillUsePlay_Wait = Time.time + EffectDummyWaitSec;
						}
					}
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SC0_Part_4-3";
				else
				{
					SkillUsePlay_PhaseNext = "SC0_Part_4-3";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// The target effect plays once at the centre tile and again on every scope member with
			// the final flag true, and a saved "Critical" state becomes "Scope_Critical". The
			// deadline is parked in Target_Effect_Wait instead of pausing. Hits are therefore
			// processed while the effects play, and SC0_Part_5_Loop waits only for the time still
			// left.
			case "SC0_Part_4-3":
				SkillUsePlay_Wait = 0;
				Target_Effect_Wait = 0;
				if(UseEffectNum_Target >= 0)
				{
					//Scope 이펙트는 첫 1개만 센터에서 출현
					if(CriticalEffect_OnBackup == "Critical")
						StaticData.CriticalEffect_On = "Scope_Critical";
					StaticFunction.PlayEffect(UseEffectNum_Target, EffectTargetDummy_X, EffectTargetDummy_Y, false);
					for(DamageScopeCount_i = 0; DamageScopeCount_i < BaseMaxCharacterCount; DamageScopeCount_i++)
						if(ScopeCheckGroup[DamageScopeCount_i,0] >= 0)
							StaticFunction.PlayEffect(UseEffectNum_Target, ScopeCheckGroup[DamageScopeCount_i,2], ScopeCheckGroup[DamageScopeCount_i,3], true);
					SkillUsePlay_Wait = Time.time + StaticData.PlayEffectWaitTargetSec;
				}
				DamageScopeCount_i = 0;
				Target_Effect_Wait = SkillUsePlay_Wait;
				SkillUsePlay_Phase = "SC0_Part_5-1";
				break;

			// Per-member hit, one row per call. TargetSelect and ClickTargetCheckInt are
			// overwritten with the member, so later phases read the last member, while the clicked
			// target survives in the FaceDummy fields from Start. Area hits pass 0 as the headshot
			// chance.
			case "SC0_Part_5-1":
				if(ScopeCheckGroup[DamageScopeCount_i,0] >= 0)
				{
					switch(ScopeCheckGroup[DamageScopeCount_i,0])
					{
						case 2:
							TargetSelect = "hero";
							ClickTargetCheckInt = ScopeCheckGroup[DamageScopeCount_i,1];
							if(OffenseDirectionDamageOn == true)
								OffenseDirectionDamage = AI_TargetSearchDirection[int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37])];
							DefenseEvasion = int.Parse(StageHeroArray[ClickTargetCheckInt,62]);

							if(OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
								DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle, StageHeroArray[ClickTargetCheckInt,66], OffenseAcc, DefenseEvasion, UseCriticalOn, OffenseCritical,OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage,Skill_Use_OffenseArray[0], Skill_Use_OffenseArray[1], 2, ClickTargetCheckInt, OffenseDirectionDamageOn, OffenseDirectionDamage, StageHeroArray[ClickTargetCheckInt,77], 0, "true", Skill_OffenseSkillType);
							break;

						case 4:
							TargetSelect = "friend";
							ClickTargetCheckInt = ScopeCheckGroup[DamageScopeCount_i,1];
							if(OffenseDirectionDamageOn == true)
								OffenseDirectionDamage = AI_TargetSearchDirection[int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37])];
							DefenseEvasion = int.Parse(StageFriendArray[ClickTargetCheckInt,56]);
							if(OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
								DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle, StageFriendArray[ClickTargetCheckInt,58], OffenseAcc, DefenseEvasion, UseCriticalOn, OffenseCritical,OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage,Skill_Use_OffenseArray[0], Skill_Use_OffenseArray[1], 4, ClickTargetCheckInt, OffenseDirectionDamageOn, OffenseDirectionDamage, StageFriendArray[ClickTargetCheckInt,66], 0, "true", Skill_OffenseSkillType);
							break;

						case 3:
							TargetSelect = "enemy";
							ClickTargetCheckInt = ScopeCheckGroup[DamageScopeCount_i,1];
							StageEnemyArray[ClickTargetCheckInt,42]="99";
							if(OffenseDirectionDamageOn == true)
								OffenseDirectionDamage = AI_TargetSearchDirection[int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37])];
							DefenseEvasion = int.Parse(StageEnemyArray[ClickTargetCheckInt,56]);
							if(OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
								DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle,StageEnemyArray[ClickTargetCheckInt,58], OffenseAcc, DefenseEvasion, UseCriticalOn, OffenseCritical,OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage, Skill_Use_OffenseArray[0], Skill_Use_OffenseArray[1], 3, ClickTargetCheckInt, OffenseDirectionDamageOn, OffenseDirectionDamage, StageEnemyArray[ClickTargetCheckInt,66], 0, "true", Skill_OffenseSkillType);

							break;
					}
					SkillUsePlay_Phase = "SC0_Part_5-3";
				}
				else
					SkillUsePlay_Phase = "SC0_Part_5_Loop";
				break;

			// Applies SkillActivebuff to the member. Friends also get the revive rule. Enemies get
			// the condition only with SkillUseOK_Check, and an attacking skill with weapon
			// conditions then steps through WeaponActiveCondition.
			case "SC0_Part_5-3":
				if(ScopeCheckGroup[DamageScopeCount_i,0] >= 0)
				{
					switch(ScopeCheckGroup[DamageScopeCount_i,0])
					{
						case 2:
							//컨디션 적용
							ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillActivebuff, "false");
							break;

						case 4:
							ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillActivebuff, "false");
							//B9 부활 명령시 부활
							if(InsertPart != "Item" && TargetSelect == "friend" && SkillDataSheet.SkillData[SkillSelectCheckInt,33] != "false" && StageFriendArray[ClickTargetCheckInt, 23] != "false")
								StageFriendArray[ClickTargetCheckInt, 23] = SkillDataSheet.SkillData[SkillSelectCheckInt,33];
							break;

						case 3:
							if(SkillUseOK_Check == true)
							{
								ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillActivebuff, ClickHeroCheckInt.ToString());
								//B76 공격형 스킬의 경우 무기 컨디션 활용도 추가
								if(InsertPart != "Item" && SkillDataSheet.SkillData[SkillSelectCheckInt,3] == "true" && WeaponActiveCondition != null && WeaponActiveCondition.Length > 0)
								{
									SkillUsePlay_Phase = "SC0_Part_5-3_enemyLoop_0";
									WACI_i = 0;
								}
							}
							break;
					}
				}
				if(SkillUsePlay_Phase != "SC0_Part_5-3_enemyLoop_0")
					SkillUsePlay_Phase = "SC0_Part_5-4";
				break;
			// One weapon condition per call. The index is advanced and checked in the same call,
			// so two entries take two calls before enemyLoop_2.
			case "SC0_Part_5-3_enemyLoop_0":
				ConditionInsert(TargetSelect, ClickTargetCheckInt, WeaponActiveCondition[WACI_i], ClickHeroCheckInt.ToString());
				WACI_i ++;
				if(WACI_i < WeaponActiveCondition.Length)
					SkillUsePlay_Phase = "SC0_Part_5-3_enemyLoop_0";
				else
					SkillUsePlay_Phase = "SC0_Part_5-3_enemyLoop_2";
				break;

			case "SC0_Part_5-3_enemyLoop_2":
				//B9 부활 명령시 부활
				if(TargetSelect == "enemy" && SkillDataSheet.SkillData[SkillSelectCheckInt,33] != "false" && StageEnemyArray[ClickTargetCheckInt, 23] != "false")
					StageEnemyArray[ClickTargetCheckInt, 23] = SkillDataSheet.SkillData[SkillSelectCheckInt,33];
				SkillUsePlay_Phase = "SC0_Part_5-4";
				break;

			// Recomputes the member and adds experience. Here only skill columns 19 to 21 are
			// tested. Hero members give their column 59, friends and enemies their column 12, all
			// scaled by NormalAttackEXP.
			case "SC0_Part_5-4":
				if(ScopeCheckGroup[DamageScopeCount_i,0] >= 0)
				{
					switch(ScopeCheckGroup[DamageScopeCount_i,0])
					{
						case 2:
							HeroCalculation(ClickTargetCheckInt, false, false, null);
							CharacterOverDataCal(2, ClickTargetCheckInt);
							if(InsertPart != "Item")
							{	
								if(OffenseHP_Damage == 0 && OffenseMP_Damage == 0)
								if(SkillDataSheet.SkillData[SkillSelectCheckInt,19] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,20] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,21] != "0")
								{
									TargetExpUpInt = int.Parse(StageHeroArray[ClickTargetCheckInt,59]);
									HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP));
								}
							}
							else
							{
								TargetExpUpInt = int.Parse(StageHeroArray[ClickTargetCheckInt,59]);
								HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP));
							}
							break;
						case 4:
							FriendEnemyCalculation(ScopeCheckGroup[DamageScopeCount_i,0], ClickTargetCheckInt, false, false);
							CharacterOverDataCal(ScopeCheckGroup[DamageScopeCount_i,0], ClickTargetCheckInt);
							if(InsertPart != "Item")
							{
								if(OffenseHP_Damage == 0 && OffenseMP_Damage == 0)
								if(SkillDataSheet.SkillData[SkillSelectCheckInt,19] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,20] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,21] != "0")
								{
									TargetExpUpInt = int.Parse(StageFriendArray[ClickTargetCheckInt,12]);
									HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP));
								}
							}
							else
							{
								TargetExpUpInt = int.Parse(StageFriendArray[ClickTargetCheckInt,12]);
								HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP));
							}
							break;
						case 3:
							FriendEnemyCalculation(ScopeCheckGroup[DamageScopeCount_i,0], ClickTargetCheckInt, false, false);
							CharacterOverDataCal(ScopeCheckGroup[DamageScopeCount_i,0], ClickTargetCheckInt);
							if(InsertPart != "Item")
							{
								if(OffenseHP_Damage == 0 && OffenseMP_Damage == 0)
								if(SkillDataSheet.SkillData[SkillSelectCheckInt,19] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,20] != "0" || SkillDataSheet.SkillData[SkillSelectCheckInt,21] != "0")
								{
									TargetExpUpInt = int.Parse(StageEnemyArray[ClickTargetCheckInt,12]);
									HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP));
								}
							}
							else
							{
								TargetExpUpInt = int.Parse(StageEnemyArray[ClickTargetCheckInt,12]);
								HeroExpUpInt = (int)(HeroExpUpInt + Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP));
							}
							break;
					}
				}
				SkillUsePlay_Phase = "SC0_Part_5_Loop";
				break;

			// Visits every row from 0 to BaseMaxCharacterCount - 1 by returning to SC0_Part_5-1
			// with the next index; skipped rows come straight back here. After the last row the
			// bars and the CharacterShot pass run, and the sequence waits only if
			// Target_Effect_Wait is still in the future.
			case "SC0_Part_5_Loop":
				if(DamageScopeCount_i < BaseMaxCharacterCount -1)
				{
					DamageScopeCount_i ++;
					SkillUsePlay_Phase = "SC0_Part_5-1";
				}
				else
				{
					if(Item_AutoBomb == false)
					{
						//HP/MP 바 재계산
						HP_MP_Bar_Calculation("Left", "hero", ClickHeroCheckInt);
						if(SkillUseScopeTypeFaceDummy == "hero" && SkillUseCharacterIntFaceDummy == ClickHeroCheckInt)
							HP_MP_Bar_Calculation("Right", "hero", ClickHeroCheckInt);
						CharacterWACal("hero", ClickHeroCheckInt);
					}

					ScoreEffect_i = 0;
					while (ScoreEffect_i < CharacterShotArray.Length)
					{
						if(!string.IsNullOrEmpty(CharacterShotArray[ScoreEffect_i]))
						{
							CharacterShotArrayDummy = CharacterShotArray[ScoreEffect_i].Split("_"[0]);
							switch (CharacterShotArrayDummy[0])
							{
								case "2":
									CharacterShot(StageHeroImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
									break;
								case "3":
									CharacterShot(StageEnemyImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
									break;
								case "4":
									CharacterShot(StageFriendImgArray[int.Parse(CharacterShotArrayDummy[1])], true);
									break;
							}
						}
						ScoreEffect_i =ScoreEffect_i + 1 ;
					}
					if(Target_Effect_Wait > Time.time)
					{
						SkillUsePlay_Wait = Target_Effect_Wait;
						SkillUsePlay_PhaseNext = "SC0_Part_7";
						SkillUsePlay_Phase = "Wait";
					}
					else
						SkillUsePlay_Phase = "SC0_Part_7";
				}
				break;

			// Finishes the user's side for the area path: self condition from skill column 28,
			// recompute, one more action point and a fresh Active_On_Condition array.
			case "SC0_Part_7":
				if(Item_AutoBomb == false)
				{
					//자신 조건 삽입
					if(InsertPart != "Item")
						ConditionInsert("hero", ClickHeroCheckInt, SkillDataSheet.SkillData[SkillSelectCheckInt,28], "false");
					//공격자
					HeroCalculation(ClickHeroCheckInt, false, false, null);
					CharacterOverDataCal(2, ClickHeroCheckInt);
					StageHeroActionNowPoint[ClickHeroCheckInt] = StageHeroActionNowPoint[ClickHeroCheckInt] + 1;
					Active_On_Condition = new bool[StaticData.ConditionSheet_Max];
				}
				//모든 액션을 행한 경우 최대액션수치를 증가시킴

				SkillUsePlay_Phase = "SC0_Part-Lucky";
				break;

			// Applies momentum and plays Lucky! rows, as SCM_Part_5-Lucky does.
			case "SC0_Part-Lucky":
				Momentum_Action(Mometum_Friend_Data, Mometum_Enemy_Data);
				SkillUsePlay_Wait = 0;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] == "Lucky!")
					{
						ConditionEffect(int.Parse(TargetEffectArray[ScoreEffect_i,1]),int.Parse(TargetEffectArray[ScoreEffect_i,2]), int.Parse(TargetEffectArray[ScoreEffect_i,3]));
						SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
					}
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SC0_Part_12";
				else
				{
					StaticFunction.ButtonClickSound(87);
					SkillUsePlay_PhaseNext = "SC0_Part_12";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Refreshes buffs and bars for every member, passing its numeric side code as a
			// string, and clears the return state of other heroes that were hit.
			case "SC0_Part_12":
				SkillUsePlay_Wait = 0;
				for(DamageScopeCount_i = 0; DamageScopeCount_i < BaseMaxCharacterCount; DamageScopeCount_i++)
				{
					if(ScopeCheckGroup[DamageScopeCount_i,0] >= 0)
					{
						CharacterWACal(ScopeCheckGroup[DamageScopeCount_i,0].ToString(), ScopeCheckGroup[DamageScopeCount_i,1]);
						HP_MP_Bar_Calculation("false", ScopeCheckGroup[DamageScopeCount_i,0].ToString(), ScopeCheckGroup[DamageScopeCount_i,1]);
						//자기 리턴 설정을 off
						if(ScopeCheckGroup[DamageScopeCount_i,0] == 2 && ScopeCheckGroup[DamageScopeCount_i,1] != ClickHeroCheckInt && StageHeroArray[ScopeCheckGroup[DamageScopeCount_i,1], 39] == "return")
							StageHeroArray[ScopeCheckGroup[DamageScopeCount_i,1], 39] = "false";
					}
				}
				//이펙트 파일 Off
				StaticData.CriticalEffect_On = null;
				// The right-hand bar goes back to the originally clicked target kept in the
				// FaceDummy fields. Auto bombs neither refresh the hero's bars nor pay the gold
				// cost on this path.
				if(Item_AutoBomb == false)
				{
					//공격자 HP/MP 바 재계산
					HP_MP_Bar_Calculation("Left", "hero", ClickHeroCheckInt);
					if(SkillUseScopeTypeFaceDummy == "hero" || SkillUseScopeTypeFaceDummy == "friend" || SkillUseScopeTypeFaceDummy == "enemy")
						HP_MP_Bar_Calculation("Right", SkillUseScopeTypeFaceDummy, SkillUseCharacterIntFaceDummy);

					//스킬 사용시 골드 감소
					StaticData.HeroGold = StaticData.HeroGold - HeroSkill_Use_Gold;
				}

				// Only enemy members, side 3, call Character_AI_Associated, and one sound covers
				// all of them.
				Character_AI_Associated_ClipSound = false;
				for(DamageScopeCount_i = 0; DamageScopeCount_i < BaseMaxCharacterCount; DamageScopeCount_i++)
					if(ScopeCheckGroup[DamageScopeCount_i,0] == 3)
						Character_AI_Associated(ScopeCheckGroup[DamageScopeCount_i,0].ToString(), ScopeCheckGroup[DamageScopeCount_i,1]);
				if(Character_AI_Associated_ClipSound == true)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.AssociatedSound);
					Character_AI_Associated_ClipSound = false;
				}
				DeadEffectOn = false;
				// Same score-popup filter and NumEffectWait pause as SCM_Part_5-12.
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] != null && TargetEffectArray[ScoreEffect_i,0] != "ConditionIcon" && TargetEffectArray[ScoreEffect_i,0] != "Lucky!" && TargetEffectArray[ScoreEffect_i,1] != "Critical!" && TargetEffectArray[ScoreEffect_i,1] != "HeadShot!" && TargetEffectArray[ScoreEffect_i,0] != "EnemyDropGold")
					{
						ExpDelay = 1;
						ScoreEffect(TargetEffectArray[ScoreEffect_i,0],TargetEffectArray[ScoreEffect_i,1],float.Parse(TargetEffectArray[ScoreEffect_i,2]), float.Parse(TargetEffectArray[ScoreEffect_i,3]));
						DeadEffectOn = true;
					}
				}
				if(DeadEffectOn == true)
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SC0_Part_13";
				else
				{
					SkillUsePlay_PhaseNext = "SC0_Part_13";
					SkillUsePlay_Phase = "Wait";
				}
				break;
			// ConditionIcon rows are played all at once, as in SCM_Part_5-13.
			case "SC0_Part_13":
				SkillUsePlay_Wait = 0;
				DeadEffectOn = false;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] != null && TargetEffectArray[ScoreEffect_i,0] == "ConditionIcon")
					{
						ExpDelay = 1;
						ConditionEffect(int.Parse(TargetEffectArray[ScoreEffect_i,1]), int.Parse(TargetEffectArray[ScoreEffect_i,2]), int.Parse(TargetEffectArray[ScoreEffect_i,3]));
						DeadEffectOn = true;
					}
				}
				if(DeadEffectOn == true)
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SC0_Part_14";
				else
				{
					SkillUsePlay_PhaseNext = "SC0_Part_14";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Removes the attack cursors and hands over to the destroy sequence, returning at
			// SC0_Part_15.
			case "SC0_Part_14":
				SkillUsePlay_Wait = 0;
				DestroyAtteckTypeEffectCursor_Object();
				DeadEffectOn = false;
				Destroy_Character_Phase = "Start";
				SkillUsePlay_Phase = "Skill_DestroyCharacter";
				SkillUsePlay_Phase_DeadNext = "SC0_Part_15";
				break;

			// DestroyCharacterCalculation runs for each ScopeCheckGroup row with its side and
			// index as stored.
			case "SC0_Part_15":
				SkillUsePlay_Wait = 0;
				for(DamageScopeCount_i = 0; DamageScopeCount_i < BaseMaxCharacterCount; DamageScopeCount_i++)
					DestroyCharacterCalculation(ScopeCheckGroup[DamageScopeCount_i, 0], ScopeCheckGroup[DamageScopeCount_i, 1]);
				if(DeadEffectOn == true)
				{
					SkillUsePlay_Wait = Time.time + StaticData.DeadEffectWait;
					DeadEffectOn = false;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SC0_Part_15-1";
				else
				{
					SkillUsePlay_PhaseNext = "SC0_Part_15-1";
					SkillUsePlay_Phase = "Wait";
				}
				break;

			// Provocation reactions, handled as in SCM_Part_5-16-1.
			case "SC0_Part_15-1":
				SkillUsePlay_Wait = 0;
				for(ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if(TargetEffectArray[ScoreEffect_i,0] == null && TargetEffectArray[ScoreEffect_i,1] == "Proked!")
					{
						switch(TargetEffectArray[ScoreEffect_i,2])
						{
							case "Friend":
								if(StageFriendArray[int.Parse(TargetEffectArray[ScoreEffect_i,3]),35] == "0")
								{
									Emotion(TargetEffectArray[ScoreEffect_i,2],int.Parse(TargetEffectArray[ScoreEffect_i,3]),"Angry", "true");
									SkillUsePlay_Wait = Time.time + 1;
								}
								break;
							case "Enemy":
								if(StageEnemyArray[int.Parse(TargetEffectArray[ScoreEffect_i,3]),35] == "0")
								{
									Emotion(TargetEffectArray[ScoreEffect_i,2],int.Parse(TargetEffectArray[ScoreEffect_i,3]),"Angry", "true");
									SkillUsePlay_Wait = Time.time + 1;
								}
								break;
						}
					}
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SC0_Part_16";
				else
				{
					SkillUsePlay_PhaseNext = "SC0_Part_16";
					SkillUsePlay_Phase = "Wait";
				}
				break;
				
			// Drain popup at the hero, skipped for auto bombs.
			case "SC0_Part_16":
				SkillUsePlay_Wait = 0;
				//흡혈 표시
				if(Item_AutoBomb == false && Bloodsucking > 0 && BloodsuckingDummyCalculation > 0)
				{
					HP_MP_Bar_Calculation("Left", "hero", ClickHeroCheckInt);
					BloodsuckingDummyCalculationString = "+"+BloodsuckingDummyCalculation.ToString();
					ScoreEffect("Green",BloodsuckingDummyCalculationString,int.Parse(StageHeroArray[ClickHeroCheckInt,36]), int.Parse(StageHeroArray[ClickHeroCheckInt,37]));
					SkillUsePlay_Wait = Time.time + StaticData.NumEffectWait;
				}
				if(SkillUsePlay_Wait == 0)
					SkillUsePlay_Phase = "SC0_Part_17";
				else
				{
					SkillUsePlay_PhaseNext = "SC0_Part_17";
					SkillUsePlay_Phase = "Wait";
				}
				break;
			// Pays the PP cost and joins the experience phases; auto bombs skip straight to the
			// alive check.
			case "SC0_Part_17":
				//스킬 사용시 Pp 감소
				SkillUsePlay_Wait = 0;
				if(Item_AutoBomb == false)
				{
					if(SkillUsePp != 0)
						StageHeroArray[ClickHeroCheckInt,87] = (int.Parse(StageHeroArray[ClickHeroCheckInt,87]) - SkillUsePp).ToString();
					SkillUsePlay_Phase = "SCM_ExpPart-0";
				}
				else
					SkillUsePlay_Phase = "SCM_ExpPart-4";
				break;

			// No case in this switch sets this phase. Once it is set, it recomputes provocation
			// and the buffs of all MaxHeroCount heroes, switches pushing off and starts the
			// end-of-turn momentum buff. Momentum_Bonuse_Buff then calls Momentum_Buff_Go on each
			// call while it stays current.
			case "Last_Cal":
				CharacterProkedCal();
				for(CharacterWACal_i = 0; CharacterWACal_i < MaxHeroCount; CharacterWACal_i++)
				CharacterWACal("hero", CharacterWACal_i);

				Push_On = false;
				//전투 종료 ME 모멘텀
				Momentum_Buff_Next = "End";
				Mom_Phase = "Start";
				SkillUsePlay_Phase = "Momentum_Bonuse_Buff";
				break;

			case "Momentum_Bonuse_Buff":
				Momentum_Buff_Go("Skill_Use_Ok");
				break;

			// Closes the use. A hero-used item is removed with a count of -1, and if item column
			// 16 is not "false", one of the item named there is added. The help messages are tried
			// only when no item was consumed, and at most one is shown per use.
			case "End":
				//아이템 사용시 아이템 소모
				if(Item_AutoBomb == false && InsertPart == "Item")
				{
					StaticFunction.ItemInsertOk(SkillSelectCheckInt.ToString()+"_null", "ItemData",-1,0,-1,false,true);
					if(InventoryDataSheet.ItemData[SkillSelectCheckInt,16] != "false")
						StaticFunction.ItemInsertOk(InventoryDataSheet.ItemData[SkillSelectCheckInt,16]+"_null", "ItemData",1,0,-1,false, false);
				}
				//헬프 메세지 중 캐릭터 ME 턴 종료 설명의 경우 출력
				else if(StaticFunction.ViewHelpMessage[11] == "false" && StaticData.UseHelpMessage == 0)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
					StaticFunction.Draw_HelpMessage_On(11, false);
				}
				//헬프 메세지 중 아이템 사용하기 설명의 경우 출력
				else if(StaticFunction.ViewHelpMessage[14] == "false" && StaticData.UseHelpMessage == 0)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
					StaticFunction.Draw_HelpMessage_On(14, false);
				}

				// The sequence is marked finished before turn handling, and
				// GUI__SkillUseOkButton_On is cleared with it.
				SkillUsePlay_Phase = null;
				GUI__SkillUseOkButton_On = false;
				if(Item_AutoBomb == false)
				{
					if(StageInHero == true)
					{
						//액션이 있음
						if(!SkillActionTurn_Save && StageHeroActionFullPoint[ClickHeroCheckInt] < StageHeroActionNowPoint[ClickHeroCheckInt])
						{
							// Reached when no turn save was recorded and the action count now
							// exceeds StageHeroActionFullPoint; for example, a full point of 1 and
							// a count raised from 1 to 2 closes the action.
							StageHeroArray[ClickHeroCheckInt,40] = "false";
							CharacterWACal("hero", ClickHeroCheckInt);
							// Column 39 "return" or "false" clears columns 39 and 41 and searches
							// for the next character, as does "true" with column 63 "false". Any
							// other state keeps the hero selected.
							if(StageHeroArray[ClickHeroCheckInt,39] == "return" || StageHeroArray[ClickHeroCheckInt,39] == "false")
							{
								StageHeroArray[ClickHeroCheckInt,39] = "false";
								StageHeroArray[ClickHeroCheckInt,41] = "false";
								CharacterWACal("hero", ClickHeroCheckInt);
								AliveCharacterSearch();
							}
							else if(StageHeroArray[ClickHeroCheckInt,39] == "true" && StageHeroArray[ClickHeroCheckInt,63] == "false")
								AliveCharacterSearch();
							else
								HeroMenualSelect_InGame(ClickHeroCheckInt , true);
						}
						else
							HeroMenualSelect_InGame(ClickHeroCheckInt , true);
					}
				}
				else
					Itembomb_Phase = "Auto_BombLoop";			
				// System buttons are re-enabled on every path through End, auto bombs included.
				SystemButton_interactable(true);
				break;
		}
   }
}

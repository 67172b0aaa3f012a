/*
 * Recomputes one hero's battle stats from the hero's stage row in StageHeroArray, the five
 * equipment slots and the condition tables, then writes the results back into that row and into
 * shared static fields. Control runs straight through in this order: scratch statics are reset,
 * passive condition marks are rebuilt from columns 65, 75 and 76 and from equipment tags, and each
 * slot's item stats and enchant modifiers are summed. Base stats then grow over the column 6
 * count, and the marked conditions add their bonuses and build the icon list. Final values are
 * combined, clamped and stored, the attacking weapon and its targeting are chosen, scratch fields
 * are cleared, and Buff_Data_Cal runs last. All intermediate state lives in static fields of
 * GameManager and StaticFunction, so every step depends on the ones before it and calls for two
 * heroes must not overlap.
 */
using System;
using System.Linq;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Rebuilds row HeroCalculationCheckIntTo of StageHeroArray and of the per-hero arrays.
	/// HeroHpReset and HeroMpReset, when true, set current HP and MP (columns 7 and 8) to the new
	/// maximums, also in the hero's HeroArrayData row. ActiveBuffReset matters only as null versus
	/// non-null: null clears Active_On_Condition. Every cell read with int.Parse or float.Parse
	/// must hold a number; otherwise a FormatException stops the method midway and leaves the
	/// statics half updated.
	/// </summary>
	public static void HeroCalculation(int HeroCalculationCheckIntTo, bool HeroHpReset, bool HeroMpReset, string ActiveBuffReset)
	{
		// The per-hero accumulators that the condition loops add into must start from zero on
		// every call, or bonuses would pile up across recalculations. Only slots 0 to 2 of
		// Hero_DirectAttack are cleared, and condition column 49 picks the slot to add to.
		GameManager.Hero_DirectAttack[HeroCalculationCheckIntTo, 0] = 0;
		GameManager.Hero_DirectAttack[HeroCalculationCheckIntTo, 1] = 0;
		GameManager.Hero_DirectAttack[HeroCalculationCheckIntTo, 2] = 0;
		// Gold and exp bonuses are kept as decimal strings. They start at "0" because the
		// condition loops parse them, add to them and format them again.
		GameManager.Hero_Plus_Gold[HeroCalculationCheckIntTo] = "0";
		GameManager.Hero_Plus_Exp[HeroCalculationCheckIntTo] = "0";
		// Null means no entries yet. The condition loops test for null before joining further
		// entries with "_".
		GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] = null;
		GameManager.Hero_Plus_Power[HeroCalculationCheckIntTo] = 0;
		// Condition column 47 replaces Hero_NotKill rather than adding to it, so the value starts
		// each call at 0.
		GameManager.Hero_NotKill[HeroCalculationCheckIntTo] = 0;
		GameManager.Hero_NotDead[HeroCalculationCheckIntTo] = false;
		// The per-slot display values are cleared here. Each slot section below sets them again
		// from the item, or zeroes them in its else branch when the slot is empty.
		GameManager.GUI_HeadgearAttackInt = 0;
		GameManager.GUI_HeadgearDefenseInt = 0;
		GameManager.GUI_HeadgearCounterInt = 0;
		GameManager.GUI_HeadgearResistInt = 0;
		GameManager.GUI_HeadgearEvasionInt = 0;
		GameManager.GUI_HeadgearMovePointInt = 0;
		GameManager.GUI_HeadgearAccInt = 0;
		GameManager.GUI_HeadgearCriticalInt = 0;
		GameManager.GUI_ArmorAttackInt = 0;
		GameManager.GUI_ArmorDefenseInt = 0;
		GameManager.GUI_ArmorCounterInt = 0;
		GameManager.GUI_ArmorResistInt = 0;
		GameManager.GUI_ArmorEvasionInt = 0;
		GameManager.GUI_ArmorMovePointInt = 0;
		GameManager.GUI_ArmorAccInt = 0;
		GameManager.GUI_ArmorCriticalInt = 0;
		GameManager.GUI_AccessoryAttackInt = 0;
		GameManager.GUI_AccessoryDefenseInt = 0;
		GameManager.GUI_AccessoryCounterInt = 0;
		GameManager.GUI_AccessoryResistInt = 0;
		GameManager.GUI_AccessoryEvasionInt = 0;
		GameManager.GUI_AccessoryMovePointInt = 0;
		GameManager.GUI_AccessoryAccInt = 0;
		GameManager.GUI_AccessoryCriticalInt = 0;
		GameManager.GUI_R_HandAttackInt = 0;
		GameManager.GUI_R_HandDefenseInt = 0;
		GameManager.GUI_R_HandCriticalInt = 0;
		GameManager.GUI_R_HandCounterInt = 0;
		GameManager.GUI_R_HandAccInt = 0;
		GameManager.GUI_L_HandAttackInt = 0;
		GameManager.GUI_L_HandDefenseInt = 0;
		GameManager.GUI_L_HandCriticalInt = 0;
		GameManager.GUI_L_HandCounterInt = 0;
		GameManager.GUI_L_HandAccInt = 0;
		// GUI_HandAccInt is set again in every branch of the hand accuracy choice further down.
		GameManager.GUI_HandAccInt = 0;
		GameManager.StageInMaxExp = 0;
		// Passing null replaces the activation flags with a new array of ConditionSheet_Max false
		// entries. Every condition whose column 39 is not "false" then stops applying until its
		// flag is set again. Any non-null value keeps the current flags.
		if (ActiveBuffReset == null)
		{
			GameManager.Active_On_Condition = new bool[StaticData.ConditionSheet_Max];
		}
		// Extra action points are rebuilt from condition column 36 on each call.
		GameManager.StageHeroActionFullPoint[HeroCalculationCheckIntTo] = 0;
		// These condition totals are set to their real starting values again just before the
		// condition loops. There the percent multipliers start at 1, not 0.
		GameManager.ConditionMaxHp = 0;
		GameManager.ConditionMaxMp = 0;
		GameManager.ConditionPercentMaxHp = 0;
		GameManager.ConditionPercentMaxMp = 0;
		// HP_PlusAttack sums condition column 41 and later turns missing HP into extra attack.
		GameManager.HP_PlusAttack = 0;
		GameManager.ActiveConditionManaSave = 0;
		// Each *_Off flag turns true when an applied condition's matching stat column holds
		// exactly "-100". The flag then forces that final stat to zero after clamping.
		GameManager.Hero_Offense_Off = false;
		GameManager.Hero_Defense_Off = false;
		GameManager.Hero_Acc_Off = false;
		GameManager.Hero_Critical_Off = false;
		GameManager.Hero_Counter_Off = false;
		GameManager.Hero_Rasist_Off = false;
		GameManager.Hero_Evasion_Off = false;
		GameManager.StageHeroPassiveNotReset_On = false;
		GameManager.Hero_Debuff_FaceChange = false;
		GameManager.Hero_Debuff_ImageChange = false;
		GameManager.CharacterHeadShot = 0;
		GameManager.PassiveProvoke = null;
		GameManager.HeadshotBlock = null;
		// Move and action start out allowed. Any applied condition whose column 3 or 4 is "false"
		// clears them, and the results go to columns 63 and 64.
		GameManager.HeroDebuffMove = true;
		GameManager.HeroDebuffAction = true;
		GameManager.MagicAttackDown = null;
		GameManager.NormalActiveDebuff = null;
		GameManager.ActiveConditionArrayDummy2 = null;
		GameManager.ActiveConditionDummy = null;
		GameManager.MagicAttackDown = "false";
		GameManager.HeroConditionBlock = null;
		// "0" is the provoke start value: the first applied condition copies its column 27, and
		// later ones add to it numerically.
		GameManager.PassiveProvoke = "0";
		GameManager.Hero_Debuff_FaceChange = false;
		GameManager.Hero_Debuff_ImageChange = false;
		// Outside the scene named "Stage", column 65 holds a "/"-separated list of condition tags
		// that are copied into PassiveStageHeroConditionArray. Only tags shaped B<n> or U<n> set a
		// mark; D tags and anything else fall through. Example: "U7/B12" marks index 7 "U" and
		// index 12 "B".
		if (SceneManager.GetActiveScene().name != "Stage" && GameManager.StageHeroArray[HeroCalculationCheckIntTo, 65] != "false")
		{
			GameManager.StageHeroPassiveNotReset = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 65].Split(new char[]
			{
				char.Parse("/")
			});
			GameManager.Calculation_i = 0;
			while (GameManager.Calculation_i < ((GameManager.StageHeroPassiveNotReset != null) ? GameManager.StageHeroPassiveNotReset.Length : 0))
			{
				// Removing D, U and B anywhere in the tag leaves the number. Comparing the
				// original with letter plus number then confirms that the letter was a single
				// leading prefix. Example: "B12" strips to "12", and "B"+"12" matches the first
				// branch.
				GameManager.HeroConditionNum_Dummy = GameManager.StageHeroPassiveNotReset[GameManager.Calculation_i].Replace("D", string.Empty);
				GameManager.HeroConditionNum_Dummy = GameManager.HeroConditionNum_Dummy.Replace("U", string.Empty);
				GameManager.HeroConditionNum_Dummy = GameManager.HeroConditionNum_Dummy.Replace("B", string.Empty);
				// int.Parse runs only inside a matching branch, so a tag that is neither B<n> nor
				// U<n> is never parsed here.
				if (GameManager.StageHeroPassiveNotReset[GameManager.Calculation_i] == "B" + GameManager.HeroConditionNum_Dummy)
				{
					GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.HeroConditionNum_Dummy)] = "B";
				}
				else if (GameManager.StageHeroPassiveNotReset[GameManager.Calculation_i] == "U" + GameManager.HeroConditionNum_Dummy)
				{
					GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.HeroConditionNum_Dummy)] = "U";
				}
				// checked makes an overflowing counter throw instead of wrapping. Every loop below
				// uses the same pattern.
				GameManager.Calculation_i = checked(GameManager.Calculation_i + 1);
			}
		}
		// Column 76 is a "/"-separated list of condition indices whose passive marks are kept.
		// When it is "false", the split gives a single "false" entry, and the column 76 check in
		// the loop below keeps that entry from being parsed.
		GameManager.StageHeroPassiveNotReset = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 76].Split(new char[]
		{
			char.Parse("/")
		});
		// StrongWeakType starts from column 66 of the hero's template row in HeroArrayData (the
		// row named by column 0), split on "_". Each equipped item and applied condition then
		// raises its entries to the element-wise maximum. The result is written back to column 66
		// with six entries, so the template string needs at least six parts and at least
		// StrongTypeMax parts.
		GameManager.StrongWeakType = CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 0]), 66].Split(new char[]
		{
			char.Parse("_")
		});
		// Column 75 holds one tag such as "U4" or "B4", or "false". Stripping B, U, P and A leaves
		// the index. Replace is case-sensitive, so "false" stays "false" and the check below skips
		// it.
		GameManager.HeroConditionNum_Dummy = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 75].Replace("B", string.Empty);
		GameManager.HeroConditionNum_Dummy = GameManager.HeroConditionNum_Dummy.Replace("U", string.Empty);
		GameManager.HeroConditionNum_Dummy = GameManager.HeroConditionNum_Dummy.Replace("P", string.Empty);
		GameManager.HeroConditionNum_Dummy = GameManager.HeroConditionNum_Dummy.Replace("A", string.Empty);
		// Every passive mark is reset to "false" except the column 75 index and the indices listed
		// in column 76. Example: column 75 "U4" and column 76 "2/9" keep entries 2, 4 and 9 and
		// clear all others.
		GameManager.Calculation_i = 0;
		while (GameManager.Calculation_i < StaticData.ConditionSheet_Max)
		{
			GameManager.StageHeroPassiveNotReset_On = true;
			// This is parsed on every pass, so column 75 must hold a number once its letters are
			// removed.
			if (GameManager.HeroConditionNum_Dummy != "false" && int.Parse(GameManager.HeroConditionNum_Dummy) == GameManager.Calculation_i)
			{
				GameManager.StageHeroPassiveNotReset_On = false;
			}
			if (GameManager.StageHeroArray[HeroCalculationCheckIntTo, 76] != "false")
			{
				GameManager.Calculation_j = 0;
				while (GameManager.Calculation_j < ((GameManager.StageHeroPassiveNotReset != null) ? GameManager.StageHeroPassiveNotReset.Length : 0))
				{
					// Each column 76 entry must be a plain integer.
					if (int.Parse(GameManager.StageHeroPassiveNotReset[GameManager.Calculation_j]) == GameManager.Calculation_i)
					{
						GameManager.StageHeroPassiveNotReset_On = false;
					}
					GameManager.Calculation_j = checked(GameManager.Calculation_j + 1);
				}
			}
			if (GameManager.StageHeroPassiveNotReset_On == true)
			{
				GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, GameManager.Calculation_i] = "false";
			}
			GameManager.Calculation_i = checked(GameManager.Calculation_i + 1);
		}
		// The slot cells are columns 26, 27, 24, 25 and 28, for headgear, armor, right hand, left
		// hand and accessory. Each has the form index_tag: part 0 is the item row, negative for an
		// empty slot, and part 1 is "null" or a condition tag with a P, A, B or U prefix. Example:
		// "12_P3" is item 12 with tag P3. Every cell needs both parts, because part 1 is read
		// without a guard.
		StaticFunction.CharacterHeadgearArray = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 26].Split(new char[]
		{
			char.Parse("_")
		});
		StaticFunction.CharacterArmorArray = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 27].Split(new char[]
		{
			char.Parse("_")
		});
		StaticFunction.CharacterR_HandArray = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 24].Split(new char[]
		{
			char.Parse("_")
		});
		StaticFunction.CharacterL_HandArray = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 25].Split(new char[]
		{
			char.Parse("_")
		});
		StaticFunction.CharacterAccessoryArray = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 28].Split(new char[]
		{
			char.Parse("_")
		});
		// A negative index marks an empty slot. Each section below checks for >= 0 before indexing
		// the item tables.
		StaticFunction.CharacterHeadgearInt = int.Parse(StaticFunction.CharacterHeadgearArray[0]);
		StaticFunction.CharacterArmorInt = int.Parse(StaticFunction.CharacterArmorArray[0]);
		StaticFunction.CharacterR_HandInt = int.Parse(StaticFunction.CharacterR_HandArray[0]);
		StaticFunction.CharacterL_HandInt = int.Parse(StaticFunction.CharacterL_HandArray[0]);
		StaticFunction.CharacterAccessoryInt = int.Parse(StaticFunction.CharacterAccessoryArray[0]);
		// Slot modifiers default to zero here. Each slot section sets its own defaults again
		// before reading its tag.
		GameManager.EquipConditionNum = null;
		GameManager.EquipPlus_Attak = 0f;
		GameManager.EquipPlus_Critical = 0f;
		GameManager.EquipPlus_Acc = 0f;
		GameManager.EquipPlus_Defense = 0f;
		GameManager.EquipPlus_Counter = 0f;
		GameManager.EquipPlus_Resist = 0f;
		GameManager.EquipPlus_Evasion = 0f;
		GameManager.EquipPlus_Invest = 0f;
		GameManager.EquipPlus_Blood = 0f;
		GameManager.EquipPlus_CriticalBlock = 0f;
		// GUI_EquipHP is summed from column 23 of the headgear, armor and accessory; weapons add
		// nothing to it.
		GameManager.GUI_EquipHP = 0;
		GameManager.GUI_EquipHP = 0;
		GameManager.HeadshotBlock = "false";
		GameManager.CharacterHeadShot = 0;
		// TwoHand_OneHand stays "false" until the first applied condition copies its column 23.
		// Once that copy is not "false", it is kept. The value goes to column 79 and to the
		// template row.
		GameManager.TwoHand_OneHand = "false";
		// Headgear column 3 sets this value, and armor and accessory add theirs to it. The total
		// is written to column 30.
		GameManager.GUI_HalfMp_Use_Int = 0;
		StaticFunction.GUI_HeadgearName = "None";
		StaticFunction.GUI_ArmorName = "None";
		StaticFunction.GUI_AccessoryName = "None";
		GameManager.GUI_BloodsuckingInt = 0;
		// This starts as "true". While it is still "true", each applied condition copies its
		// column 20, so the first value other than "true" sticks. It is written to column 67.
		GameManager.GUI_TargetUseCounter = "true";
		GameManager.GUI_ManaDefense = "false";
		// Index 0 is the right-hand weapon type and index 1 the left (WeaponData column 4).
		// Conditions apply only when their column 22 is "All" or equals one of these.
		GameManager.CharacterAttacktype[0] = null;
		GameManager.CharacterAttacktype[1] = null;
		// If either held weapon has column 6 "true", both hand names start as "(Two hands)". A
		// hand that holds a weapon then overwrites its own name, so only the free hand keeps the
		// placeholder. Example: a two-handed weapon in the right hand and nothing in the left
		// shows the weapon name on the right and "(Two hands)" on the left.
		if ((StaticFunction.CharacterR_HandInt >= 0 && InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 6] == "true") || (StaticFunction.CharacterL_HandInt >= 0 && InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 6] == "true"))
		{
			StaticFunction.GUI_L_HandName = "(Two hands)";
			StaticFunction.GUI_R_HandName = "(Two hands)";
		}
		else
		{
			StaticFunction.GUI_L_HandName = "None";
			StaticFunction.GUI_R_HandName = "None";
		}
		// -1 means that slot has no item number.
		StaticFunction.GUI_HeadgearNum = -1;
		StaticFunction.GUI_ArmorNum = -1;
		StaticFunction.GUI_L_HandNum = -1;
		StaticFunction.GUI_R_HandNum = -1;
		StaticFunction.GUI_AccessoryNum = -1;
		// StageInAttack_MinRange is the percentage cut from maximum attack to get minimum attack.
		// It starts at 90 bare-handed and at 0 with any weapon. Each item adds its spread column
		// minus EquipPlus_Invest, conditions add column 28, dual wielding halves it, and it is
		// clamped to 0..100.
		if (StaticFunction.CharacterL_HandInt < 0 && StaticFunction.CharacterR_HandInt < 0)
		{
			GameManager.StageInAttack_MinRange = 90;
		}
		else
		{
			GameManager.StageInAttack_MinRange = 0f;
		}
		// Headgear defaults are additive modifiers of 0 and a defense multiplier of 1, so an
		// untagged item keeps its table values.
		GameManager.EquipPlus_Attak = 0f;
		GameManager.EquipPlus_Critical = 0f;
		GameManager.EquipPlus_Acc = 0f;
		GameManager.EquipPlus_Defense = 1f;
		GameManager.EquipPlus_Counter = 0f;
		GameManager.EquipPlus_Resist = 0f;
		GameManager.EquipPlus_Evasion = 0f;
		GameManager.EquipPlus_Invest = 0f;
		GameManager.EquipPlus_Blood = 0f;
		GameManager.EquipPlus_CriticalBlock = 0f;
		// The tag acts by prefix. P loads stat modifiers from EquipConditionData, U marks the
		// passive condition unless it is already B, and B marks it B. A tags change nothing here
		// and are gathered near the end into WeaponActiveCondition. The tag applies even when the
		// slot's item index is negative.
		if (StaticFunction.CharacterHeadgearArray[1] != "null")
		{
			MonoBehaviour.print("H");
			// Stripping P, A, B and U leaves the number, and the equality tests below confirm
			// which single prefix it had. Example: "P3" gives "3", and "P"+"3" matches.
			GameManager.EquipConditionNum = StaticFunction.CharacterHeadgearArray[1].Replace("P", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("A", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("B", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("U", string.Empty);
			if ("P" + GameManager.EquipConditionNum == StaticFunction.CharacterHeadgearArray[1])
			{
				// Columns 2 to 11 of the EquipConditionData row feed the ten modifiers. For armor
				// pieces, the attack modifier is added, not multiplied.
				GameManager.EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 2]);
				GameManager.EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 3]);
				GameManager.EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 4]);
				// Defense is a percent turned into a multiplier: "50" gives 0.5 + 1 = 1.5, so a
				// base defense of 16 becomes 24.
				GameManager.EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 5]) * 0.01f + 1f;
				GameManager.EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 6]);
				GameManager.EquipPlus_Resist = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 7]);
				GameManager.EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 8]);
				GameManager.EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 9]);
				GameManager.EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 10]);
				GameManager.EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 11]);
			}
			else if ("U" + GameManager.EquipConditionNum == StaticFunction.CharacterHeadgearArray[1])
			{
				MonoBehaviour.print(GameManager.EquipConditionNum);
				// B outranks U: an existing B mark is never lowered to U.
				if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] != "B")
				{
					GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "U";
				}
			}
			else if ("B" + GameManager.EquipConditionNum == StaticFunction.CharacterHeadgearArray[1])
			{
				GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "B";
			}
		}
		// Headgear stats come from ArmorData. Additive stats are CeilToInt(base + modifier) and
		// defense is CeilToInt(base * multiplier). Example: accuracy 3.2 with no modifier gives 4.
		// An empty slot zeroes the values instead.
		if (StaticFunction.CharacterHeadgearInt >= 0)
		{
			MonoBehaviour.print(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 17]);
			// This takes the element-wise maximum over the first StrongTypeMax parts, compared as
			// integers but stored as strings. Example: "0_1_0_0_0_0" merged with "2_0_0_0_0_0"
			// gives "2_1_0_0_0_0". The item's column 17 needs at least StrongTypeMax parts.
			GameManager.StrongWeakSearch = InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 17].Split(new char[]
			{
				char.Parse("_")
			});
			GameManager.Calculation_j = 0;
			while (GameManager.Calculation_j < StaticData.StrongTypeMax)
			{
				if (int.Parse(GameManager.StrongWeakSearch[GameManager.Calculation_j]) > int.Parse(GameManager.StrongWeakType[GameManager.Calculation_j]))
				{
					GameManager.StrongWeakType[GameManager.Calculation_j] = GameManager.StrongWeakSearch[GameManager.Calculation_j];
				}
				GameManager.Calculation_j = checked(GameManager.Calculation_j + 1);
			}
			// Column 1 indexes ArmorStringArray for the display name, and column 0 is the item
			// number shown.
			StaticFunction.GUI_HeadgearName = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 1])];
			StaticFunction.GUI_HeadgearNum = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 0]);
			// Headgear assigns this value instead of adding to it. The value was cleared above, so
			// armor and accessory can add to it afterwards.
			GameManager.GUI_HalfMp_Use_Int = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 3]);
			// Attack from armor pieces is used later as a percent on top of base and weapon
			// attack, not as a flat value.
			GameManager.GUI_HeadgearAttackInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 6]) + GameManager.EquipPlus_Attak);
			GameManager.GUI_HeadgearDefenseInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 7]) * GameManager.EquipPlus_Defense);
			GameManager.GUI_HeadgearCriticalInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 22]) + GameManager.EquipPlus_Critical);
			GameManager.GUI_HeadgearCounterInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 8]) + GameManager.EquipPlus_Counter);
			GameManager.GUI_HeadgearResistInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 9]) + GameManager.EquipPlus_Resist);
			GameManager.GUI_HeadgearEvasionInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 16]) + GameManager.EquipPlus_Evasion);
			GameManager.GUI_HeadgearMovePointInt = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 15]);
			GameManager.GUI_HeadgearAccInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 13]) + GameManager.EquipPlus_Acc);
			GameManager.CharacterStrongWeaktype[0] = InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 17];
			GameManager.GUI_BloodsuckingInt += Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 18]) + GameManager.EquipPlus_Blood);
			// Column 20 widens the attack spread, and EquipPlus_Invest from a P tag narrows it.
			GameManager.StageInAttack_MinRange = GameManager.StageInAttack_MinRange + float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 20]) - GameManager.EquipPlus_Invest;
			// The cast truncates toward zero, unlike the CeilToInt used for the other stats.
			GameManager.GUI_HeadgearCriticalBlockInt = (int)(int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 21]) + GameManager.EquipPlus_CriticalBlock);
			GameManager.GUI_EquipHP = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 23]) + GameManager.GUI_EquipHP;
		}
		else
		{
			// GUI_HeadgearCriticalBlockInt is not in the reset list at the top, so this branch is
			// what keeps an old value out of the critical block sum.
			GameManager.GUI_HeadgearAccInt = 0;
			GameManager.GUI_HeadgearAttackInt = 0;
			GameManager.GUI_HeadgearDefenseInt = 0;
			GameManager.GUI_HeadgearCriticalInt = 0;
			GameManager.GUI_HeadgearResistInt = 0;
			GameManager.GUI_HeadgearEvasionInt = 0;
			GameManager.GUI_HeadgearMovePointInt = 0;
			GameManager.CharacterStrongWeaktype[0] = null;
			GameManager.GUI_HeadgearCriticalBlockInt = 0;
			GameManager.GUI_HeadgearCounterInt = 0;
		}
		// Defaults are restored before each slot so that one slot's enchant cannot leak into the
		// next.
		GameManager.EquipPlus_Attak = 0f;
		GameManager.EquipPlus_Critical = 0f;
		GameManager.EquipPlus_Acc = 0f;
		GameManager.EquipPlus_Defense = 1f;
		GameManager.EquipPlus_Counter = 0f;
		GameManager.EquipPlus_Resist = 0f;
		GameManager.EquipPlus_Evasion = 0f;
		GameManager.EquipPlus_Invest = 0f;
		GameManager.EquipPlus_Blood = 0f;
		GameManager.EquipPlus_CriticalBlock = 0f;
		// Armor tags follow the same P, U and B rules as the headgear tag above.
		if (StaticFunction.CharacterArmorArray[1] != "null")
		{
			GameManager.EquipConditionNum = StaticFunction.CharacterArmorArray[1].Replace("P", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("A", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("B", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("U", string.Empty);
			if ("P" + GameManager.EquipConditionNum == StaticFunction.CharacterArmorArray[1])
			{
				GameManager.EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 2]);
				GameManager.EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 3]);
				GameManager.EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 4]);
				GameManager.EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 5]) * 0.01f + 1f;
				GameManager.EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 6]);
				GameManager.EquipPlus_Resist = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 7]);
				GameManager.EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 8]);
				GameManager.EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 9]);
				GameManager.EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 10]);
				GameManager.EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 11]);
			}
			else if ("U" + GameManager.EquipConditionNum == StaticFunction.CharacterArmorArray[1])
			{
				MonoBehaviour.print(GameManager.EquipConditionNum);
				if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] != "B")
				{
					GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "U";
				}
			}
			else if ("B" + GameManager.EquipConditionNum == StaticFunction.CharacterArmorArray[1])
			{
				GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "B";
			}
		}
		// Armor stats follow the headgear rules, except that GUI_HalfMp_Use_Int is added to the
		// running total instead of assigned.
		if (StaticFunction.CharacterArmorInt >= 0)
		{
			GameManager.StrongWeakSearch = InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 17].Split(new char[]
			{
				char.Parse("_")
			});
			GameManager.Calculation_j = 0;
			while (GameManager.Calculation_j < StaticData.StrongTypeMax)
			{
				if (int.Parse(GameManager.StrongWeakSearch[GameManager.Calculation_j]) > int.Parse(GameManager.StrongWeakType[GameManager.Calculation_j]))
				{
					GameManager.StrongWeakType[GameManager.Calculation_j] = GameManager.StrongWeakSearch[GameManager.Calculation_j];
				}
				GameManager.Calculation_j = checked(GameManager.Calculation_j + 1);
			}
			StaticFunction.GUI_ArmorName = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 1])];
			StaticFunction.GUI_ArmorNum = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 0]);
			GameManager.GUI_HalfMp_Use_Int = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 3]) + GameManager.GUI_HalfMp_Use_Int;
			GameManager.GUI_ArmorAttackInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 6]) + GameManager.EquipPlus_Attak);
			GameManager.GUI_ArmorDefenseInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 7]) * GameManager.EquipPlus_Defense);
			GameManager.GUI_ArmorCriticalInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 22]) + GameManager.EquipPlus_Critical);
			GameManager.GUI_ArmorCounterInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 8]) + GameManager.EquipPlus_Counter);
			GameManager.GUI_ArmorResistInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 9]) + GameManager.EquipPlus_Resist);
			GameManager.GUI_ArmorEvasionInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 16]) + GameManager.EquipPlus_Evasion);
			GameManager.GUI_ArmorMovePointInt = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 15]);
			GameManager.GUI_ArmorAccInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 13]) + GameManager.EquipPlus_Acc);
			// Index 1 of CharacterStrongWeaktype holds the armor's raw column 17. Index 0 is the
			// headgear, 2 and 3 are the hands, and 4 is the accessory.
			GameManager.CharacterStrongWeaktype[1] = InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 17];
			GameManager.GUI_BloodsuckingInt += Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 18]) + GameManager.EquipPlus_Blood);
			GameManager.StageInAttack_MinRange = GameManager.StageInAttack_MinRange + float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 20]) - GameManager.EquipPlus_Invest;
			GameManager.GUI_ArmorCriticalBlockInt = (int)(int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 21]) + GameManager.EquipPlus_CriticalBlock);
			GameManager.GUI_EquipHP = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 23]) + GameManager.GUI_EquipHP;
		}
		else
		{
			GameManager.GUI_ArmorAccInt = 0;
			GameManager.GUI_ArmorAttackInt = 0;
			GameManager.GUI_ArmorDefenseInt = 0;
			GameManager.GUI_ArmorCriticalInt = 0;
			GameManager.GUI_ArmorResistInt = 0;
			GameManager.GUI_ArmorEvasionInt = 0;
			GameManager.GUI_ArmorMovePointInt = 0;
			GameManager.CharacterStrongWeaktype[1] = null;
			GameManager.GUI_ArmorCriticalBlockInt = 0;
			GameManager.GUI_ArmorCounterInt = 0;
		}
		// Weapons default EquipPlus_Attak to 1, not 0, because weapon attack is multiplied by it.
		// The armor and accessory sections add it instead.
		GameManager.EquipPlus_Attak = 1f;
		GameManager.EquipPlus_Critical = 0f;
		GameManager.EquipPlus_Acc = 0f;
		GameManager.EquipPlus_Defense = 1f;
		GameManager.EquipPlus_Counter = 0f;
		GameManager.EquipPlus_Resist = 0f;
		GameManager.EquipPlus_Evasion = 0f;
		GameManager.EquipPlus_Invest = 0f;
		GameManager.EquipPlus_Blood = 0f;
		GameManager.EquipPlus_CriticalBlock = 0f;
		// Right-hand tags follow the same rules, but a P tag turns both attack and defense into
		// multipliers.
		if (StaticFunction.CharacterR_HandArray[1] != "null")
		{
			GameManager.EquipConditionNum = StaticFunction.CharacterR_HandArray[1].Replace("P", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("A", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("B", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("U", string.Empty);
			if ("P" + GameManager.EquipConditionNum == StaticFunction.CharacterR_HandArray[1])
			{
				// For weapons, a P tag's attack column becomes a multiplier: "50" gives 1.5, so a
				// base attack of 40 becomes 60.
				GameManager.EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 2]) * 0.01f + 1f;
				GameManager.EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 3]);
				GameManager.EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 4]);
				GameManager.EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 5]) * 0.01f + 1f;
				GameManager.EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 6]);
				GameManager.EquipPlus_Resist = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 7]);
				GameManager.EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 8]);
				GameManager.EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 9]);
				GameManager.EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 10]);
				GameManager.EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 11]);
			}
			else if ("U" + GameManager.EquipConditionNum == StaticFunction.CharacterR_HandArray[1])
			{
				if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] != "B")
				{
					GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "U";
				}
			}
			else if ("B" + GameManager.EquipConditionNum == StaticFunction.CharacterR_HandArray[1])
			{
				GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "B";
			}
		}
		// Right-hand weapon stats come from WeaponData. Attack and defense are multiplied by their
		// modifiers, and the other stats add theirs. Resist is truncated in the same way as
		// critical block.
		if (StaticFunction.CharacterR_HandInt >= 0)
		{
			GameManager.StrongWeakSearch = InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 23].Split(new char[]
			{
				char.Parse("_")
			});
			GameManager.Calculation_j = 0;
			while (GameManager.Calculation_j < StaticData.StrongTypeMax)
			{
				if (int.Parse(GameManager.StrongWeakSearch[GameManager.Calculation_j]) > int.Parse(GameManager.StrongWeakType[GameManager.Calculation_j]))
				{
					GameManager.StrongWeakType[GameManager.Calculation_j] = GameManager.StrongWeakSearch[GameManager.Calculation_j];
				}
				GameManager.Calculation_j = checked(GameManager.Calculation_j + 1);
			}
			// CharacterAttacktype[0] is compared with condition column 22 to decide which
			// conditions apply.
			GameManager.CharacterAttacktype[0] = InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 4];
			StaticFunction.GUI_R_HandName = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 1])];
			StaticFunction.GUI_R_HandNum = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 0]);
			// Column 22 is the hand's attack style. The hand chosen further down copies it into
			// GUI_OffenseAttackStyle.
			GameManager.GUI_R_Hand_OffenseAttackStyle = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 22]);
			GameManager.GUI_R_HandAttackInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 11]) * GameManager.EquipPlus_Attak);
			GameManager.GUI_R_HandDefenseInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 15]) * GameManager.EquipPlus_Defense);
			GameManager.GUI_R_HandCriticalInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 16]) + GameManager.EquipPlus_Critical);
			GameManager.GUI_R_HandCounterInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 21]) + GameManager.EquipPlus_Counter);
			GameManager.GUI_R_HandAccInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 20]) + GameManager.EquipPlus_Acc);
			// Weapon evasion has no table column; only a P tag's evasion modifier contributes.
			GameManager.GUI_R_HandEvasionInt = Mathf.CeilToInt(GameManager.EquipPlus_Evasion);
			GameManager.CharacterStrongWeaktype[2] = InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 23];
			GameManager.GUI_BloodsuckingInt += Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 24]) + GameManager.EquipPlus_Blood);
			// Column 18 is the weapon's addition to the attack spread.
			GameManager.StageInAttack_MinRange = GameManager.StageInAttack_MinRange + float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 18]) - GameManager.EquipPlus_Invest;
			GameManager.GUI_R_HandCriticalBlockInt = (int)(int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 26]) + GameManager.EquipPlus_CriticalBlock);
			GameManager.GUI_R_HandResist = (int)(int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 27]) + GameManager.EquipPlus_Resist);
		}
		else
		{
			// -1 marks an empty hand. If neither hand is picked later, the final style becomes 7.
			GameManager.GUI_R_HandAttackInt = 0;
			GameManager.GUI_R_HandDefenseInt = 0;
			GameManager.GUI_R_HandCriticalInt = 0;
			GameManager.GUI_R_HandCounterInt = 0;
			GameManager.GUI_R_HandAccInt = 0;
			GameManager.GUI_R_HandEvasionInt = 0;
			GameManager.CharacterStrongWeaktype[2] = null;
			GameManager.GUI_R_Hand_OffenseAttackStyle = -1;
			GameManager.GUI_R_HandCriticalBlockInt = 0;
			GameManager.GUI_R_HandResist = 0;
		}
		// Left-hand defaults mirror the right hand's, including the attack multiplier of 1.
		GameManager.EquipPlus_Attak = 1f;
		GameManager.EquipPlus_Critical = 0f;
		GameManager.EquipPlus_Acc = 0f;
		GameManager.EquipPlus_Defense = 1f;
		GameManager.EquipPlus_Counter = 0f;
		GameManager.EquipPlus_Resist = 0f;
		GameManager.EquipPlus_Evasion = 0f;
		GameManager.EquipPlus_Invest = 0f;
		GameManager.EquipPlus_Blood = 0f;
		GameManager.EquipPlus_CriticalBlock = 0f;
		// Left-hand tags use the weapon form, where P attack and defense become multipliers.
		if (StaticFunction.CharacterL_HandArray[1] != "null")
		{
			GameManager.EquipConditionNum = StaticFunction.CharacterL_HandArray[1].Replace("P", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("A", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("B", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("U", string.Empty);
			if ("P" + GameManager.EquipConditionNum == StaticFunction.CharacterL_HandArray[1])
			{
				GameManager.EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 2]) * 0.01f + 1f;
				GameManager.EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 3]);
				GameManager.EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 4]);
				GameManager.EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 5]) * 0.01f + 1f;
				GameManager.EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 6]);
				GameManager.EquipPlus_Resist = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 7]);
				GameManager.EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 8]);
				GameManager.EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 9]);
				GameManager.EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 10]);
				GameManager.EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 11]);
			}
			else if ("U" + GameManager.EquipConditionNum == StaticFunction.CharacterL_HandArray[1])
			{
				MonoBehaviour.print(GameManager.EquipConditionNum);
				if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] != "B")
				{
					GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "U";
				}
			}
			else if ("B" + GameManager.EquipConditionNum == StaticFunction.CharacterL_HandArray[1])
			{
				GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "B";
			}
		}
		// Left-hand stats use the same WeaponData columns as the right hand.
		if (StaticFunction.CharacterL_HandInt >= 0)
		{
			GameManager.StrongWeakSearch = InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 23].Split(new char[]
			{
				char.Parse("_")
			});
			GameManager.Calculation_j = 0;
			while (GameManager.Calculation_j < StaticData.StrongTypeMax)
			{
				if (int.Parse(GameManager.StrongWeakSearch[GameManager.Calculation_j]) > int.Parse(GameManager.StrongWeakType[GameManager.Calculation_j]))
				{
					GameManager.StrongWeakType[GameManager.Calculation_j] = GameManager.StrongWeakSearch[GameManager.Calculation_j];
				}
				GameManager.Calculation_j = checked(GameManager.Calculation_j + 1);
			}
			GameManager.CharacterAttacktype[1] = InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 4];
			StaticFunction.GUI_L_HandName = StaticData.WeaponStringArray[int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 1])];
			StaticFunction.GUI_L_HandNum = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 0]);
			GameManager.GUI_L_Hand_OffenseAttackStyle = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 22]);
			GameManager.GUI_L_HandAttackInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 11]) * GameManager.EquipPlus_Attak);
			GameManager.GUI_L_HandDefenseInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 15]) * GameManager.EquipPlus_Defense);
			GameManager.GUI_L_HandCriticalInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 16]) + GameManager.EquipPlus_Critical);
			GameManager.GUI_L_HandCounterInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 21]) + GameManager.EquipPlus_Counter);
			GameManager.GUI_L_HandAccInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 20]) + GameManager.EquipPlus_Acc);
			GameManager.GUI_L_HandEvasionInt = Mathf.CeilToInt(GameManager.EquipPlus_Evasion);
			GameManager.CharacterStrongWeaktype[3] = InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 23];
			GameManager.GUI_BloodsuckingInt += Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 24]) + GameManager.EquipPlus_Blood);
			GameManager.StageInAttack_MinRange = GameManager.StageInAttack_MinRange + float.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 18]) - GameManager.EquipPlus_Invest;
			GameManager.GUI_L_HandCriticalBlockInt = (int)(int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 26]) + GameManager.EquipPlus_CriticalBlock);
			GameManager.GUI_L_HandResist = (int)(int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 27]) + GameManager.EquipPlus_Resist);
		}
		else
		{
			GameManager.GUI_L_HandAttackInt = 0;
			GameManager.GUI_L_HandDefenseInt = 0;
			GameManager.GUI_L_HandCriticalInt = 0;
			GameManager.GUI_L_HandCounterInt = 0;
			GameManager.GUI_L_HandAccInt = 0;
			GameManager.GUI_L_HandEvasionInt = 0;
			GameManager.CharacterStrongWeaktype[3] = null;
			GameManager.GUI_L_Hand_OffenseAttackStyle = -1;
			GameManager.GUI_L_HandCriticalBlockInt = 0;
			GameManager.GUI_L_HandResist = 0;
		}
		// The accessory goes back to additive attack, so its default is 0, as for the other armor
		// pieces.
		GameManager.EquipPlus_Attak = 0f;
		GameManager.EquipPlus_Critical = 0f;
		GameManager.EquipPlus_Acc = 0f;
		GameManager.EquipPlus_Defense = 1f;
		GameManager.EquipPlus_Counter = 0f;
		GameManager.EquipPlus_Resist = 0f;
		GameManager.EquipPlus_Evasion = 0f;
		GameManager.EquipPlus_Invest = 0f;
		GameManager.EquipPlus_Blood = 0f;
		GameManager.EquipPlus_CriticalBlock = 0f;
		// Accessory tags follow the same P, U and B rules as the other slots.
		if (StaticFunction.CharacterAccessoryArray[1] != "null")
		{
			GameManager.EquipConditionNum = StaticFunction.CharacterAccessoryArray[1].Replace("P", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("A", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("B", string.Empty);
			GameManager.EquipConditionNum = GameManager.EquipConditionNum.Replace("U", string.Empty);
			if ("P" + GameManager.EquipConditionNum == StaticFunction.CharacterAccessoryArray[1])
			{
				GameManager.EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 2]);
				GameManager.EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 3]);
				GameManager.EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 4]);
				GameManager.EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 5]) * 0.01f + 1f;
				GameManager.EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 6]);
				GameManager.EquipPlus_Resist = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 7]);
				GameManager.EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 8]);
				GameManager.EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 9]);
				GameManager.EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 10]);
				GameManager.EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(GameManager.EquipConditionNum), 11]);
			}
			else if ("U" + GameManager.EquipConditionNum == StaticFunction.CharacterAccessoryArray[1])
			{
				if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] != "B")
				{
					GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "U";
				}
			}
			else if ("B" + GameManager.EquipConditionNum == StaticFunction.CharacterAccessoryArray[1])
			{
				GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.EquipConditionNum)] = "B";
			}
		}
		// Accessory stats follow the armor rules, including attack used as a percent and HP taken
		// from column 23.
		if (StaticFunction.CharacterAccessoryInt >= 0)
		{
			GameManager.StrongWeakSearch = InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 17].Split(new char[]
			{
				char.Parse("_")
			});
			GameManager.Calculation_j = 0;
			while (GameManager.Calculation_j < StaticData.StrongTypeMax)
			{
				if (int.Parse(GameManager.StrongWeakSearch[GameManager.Calculation_j]) > int.Parse(GameManager.StrongWeakType[GameManager.Calculation_j]))
				{
					GameManager.StrongWeakType[GameManager.Calculation_j] = GameManager.StrongWeakSearch[GameManager.Calculation_j];
				}
				GameManager.Calculation_j = checked(GameManager.Calculation_j + 1);
			}
			StaticFunction.GUI_AccessoryName = StaticData.ArmorStringArray[int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 1])];
			StaticFunction.GUI_AccessoryNum = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 0]);
			GameManager.GUI_HalfMp_Use_Int = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 3]) + GameManager.GUI_HalfMp_Use_Int;
			GameManager.GUI_AccessoryAttackInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 6]) + GameManager.EquipPlus_Attak);
			GameManager.GUI_AccessoryDefenseInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 7]) * GameManager.EquipPlus_Defense);
			GameManager.GUI_AccessoryCriticalInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 22]) + GameManager.EquipPlus_Critical);
			GameManager.GUI_AccessoryCounterInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 8]) + GameManager.EquipPlus_Counter);
			GameManager.GUI_AccessoryResistInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 9]) + GameManager.EquipPlus_Resist);
			GameManager.GUI_AccessoryEvasionInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 16]) + GameManager.EquipPlus_Evasion);
			GameManager.GUI_AccessoryMovePointInt = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 15]);
			GameManager.GUI_AccessoryAccInt = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 13]) + GameManager.EquipPlus_Acc);
			GameManager.CharacterStrongWeaktype[4] = InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 17];
			GameManager.GUI_BloodsuckingInt += Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 18]) + GameManager.EquipPlus_Blood);
			// Column 20 is parsed here with int.Parse rather than float.Parse, so the accessory's
			// value must be a whole number.
			GameManager.StageInAttack_MinRange = GameManager.StageInAttack_MinRange + int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 20]) - GameManager.EquipPlus_Invest;
			GameManager.GUI_AccessoryCriticalBlockInt = (int)(int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 21]) + GameManager.EquipPlus_CriticalBlock);
			GameManager.GUI_EquipHP = int.Parse(InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 23]) + GameManager.GUI_EquipHP;
		}
		else
		{
			GameManager.GUI_AccessoryAttackInt = 0;
			GameManager.GUI_AccessoryDefenseInt = 0;
			GameManager.GUI_AccessoryCriticalInt = 0;
			GameManager.GUI_AccessoryCounterInt = 0;
			GameManager.GUI_AccessoryResistInt = 0;
			GameManager.GUI_AccessoryEvasionInt = 0;
			GameManager.GUI_AccessoryMovePointInt = 0;
			GameManager.GUI_AccessoryAccInt = 0;
			GameManager.CharacterStrongWeaktype[4] = null;
			GameManager.GUI_AccessoryCriticalBlockInt = 0;
		}
		// Critical block is summed from all five slots. Conditions add column 21 later, and the
		// total is capped at 100 before being stored as a string in column 78.
		GameManager.GUI_CriticalBlockInt = GameManager.GUI_HeadgearCriticalBlockInt + GameManager.GUI_ArmorCriticalBlockInt + GameManager.GUI_R_HandCriticalBlockInt + GameManager.GUI_L_HandCriticalBlockInt + GameManager.GUI_AccessoryCriticalBlockInt;
		// The hand with the stronger modified attack supplies the weapon icon and attack style;
		// ties, and a lone right weapon, go to the right. An empty hand has attack 0, so with only
		// a left weapon the second test wins. Example: right 30 and left 30 picks right; right 10
		// and left 20 picks left; no weapons gives -1.
		if (StaticFunction.CharacterR_HandInt >= 0 && GameManager.GUI_R_HandAttackInt >= GameManager.GUI_L_HandAttackInt)
		{
			GameManager.HeroUseWeaponIcon[HeroCalculationCheckIntTo] = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 0]);
			GameManager.GUI_OffenseAttackStyle = GameManager.GUI_R_Hand_OffenseAttackStyle;
		}
		else if (StaticFunction.CharacterL_HandInt >= 0 && GameManager.GUI_L_HandAttackInt >= GameManager.GUI_R_HandAttackInt)
		{
			GameManager.HeroUseWeaponIcon[HeroCalculationCheckIntTo] = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 0]);
			GameManager.GUI_OffenseAttackStyle = GameManager.GUI_L_Hand_OffenseAttackStyle;
		}
		else
		{
			GameManager.HeroUseWeaponIcon[HeroCalculationCheckIntTo] = -1;
			GameManager.GUI_OffenseAttackStyle = -1;
		}
		// Two weapons average their accuracy and round down: 85 and 90 give 87. With no weapon the
		// value 100 is stored here, but the accuracy total below then ignores it.
		if (StaticFunction.CharacterR_HandInt >= 0 && StaticFunction.CharacterL_HandInt >= 0)
		{
			GameManager.GUI_HandAccInt = (int)Mathf.Floor((GUI_R_HandAccInt + (float)GameManager.GUI_L_HandAccInt) * 0.5f);
		}
		else if (StaticFunction.CharacterR_HandInt >= 0 && StaticFunction.CharacterL_HandInt < 0)
		{
			GameManager.GUI_HandAccInt = GameManager.GUI_R_HandAccInt;
		}
		else if (StaticFunction.CharacterL_HandInt >= 0 && StaticFunction.CharacterR_HandInt < 0)
		{
			GameManager.GUI_HandAccInt = GameManager.GUI_L_HandAccInt;
		}
		else
		{
			GameManager.GUI_HandAccInt = 100;
		}
		// Base HP, attack and defense (columns 16, 9 and 10) grow column 6 minus 1 times. Each
		// step multiplies them by the growth columns 31, 33 and 34 and rounds up. Example: HP 100,
		// factor 1.5 and column 6 = 3 give 150, then 225. A column 6 of 1 or less leaves the base
		// unchanged.
		GameManager.StageInMaxHP_Equip = int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 16]);
		GameManager.StageInAttack_Equip = int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 9]);
		GameManager.StageInDefense_Equip = int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 10]);
		GameManager.CP_Condition_x = 0;
		while (GameManager.CP_Condition_x < int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 6]) - 1)
		{
			GameManager.StageInMaxHP_Equip = Mathf.Ceil(GameManager.StageInMaxHP_Equip * float.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 31]));
			GameManager.StageInAttack_Equip = Mathf.Ceil(GameManager.StageInAttack_Equip * float.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 33]));
			GameManager.StageInDefense_Equip = Mathf.Ceil(GameManager.StageInDefense_Equip * float.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 34]));
			GameManager.CP_Condition_x = checked(GameManager.CP_Condition_x + 1);
		}
		// Defense adds every slot's defense as flat points. Attack adds both weapons as flat
		// points, then headgear, armor and accessory attack act as a percent: 275 with 10 percent
		// in total becomes about 302.5.
		GameManager.StageInDefense_Equip = GameManager.StageInDefense_Equip + GUI_HeadgearDefenseInt + GUI_AccessoryDefenseInt + GUI_R_HandDefenseInt + GUI_L_HandDefenseInt + GUI_ArmorDefenseInt;
		GameManager.StageInAttack_Equip = GameManager.StageInAttack_Equip + GUI_R_HandAttackInt + GUI_L_HandAttackInt;
		GameManager.StageInAttack_Equip = GameManager.StageInAttack_Equip + GameManager.StageInAttack_Equip * (GUI_HeadgearAttackInt + (float)GameManager.GUI_ArmorAttackInt + GUI_AccessoryAttackInt) * 0.01f;
		// MP grows linearly: base + base * column 32 * (column 6 - 1) / 1000. The arithmetic is in
		// integers, so the division truncates before Mathf.Round. Example: 50, 20 and column 6 = 3
		// give 50 * 20 * 2 / 1000 = 2, so 52.
		GameManager.StageInMaxMP_Equip = Mathf.Round(int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 17]) + int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 17]) * int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 32]) * (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 6]) - 1) / 1000);
		// Resist sums the slot resists with column 11, plus column 46 for each step of column 6
		// above 1.
		GameManager.StageInResist_Equip = Mathf.Round(GameManager.GUI_HeadgearResistInt + GameManager.GUI_ArmorResistInt + GameManager.GUI_AccessoryResistInt + GameManager.GUI_R_HandResist + GameManager.GUI_L_HandResist + (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 11]) + int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 46]) * (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 6]) - 1)));
		// Bare-handed accuracy is column 13 alone. With a weapon, it is the hand accuracy plus the
		// armor pieces' accuracy plus column 47 per step, and column 13 is not used.
		if (StaticFunction.CharacterL_HandInt < 0 && StaticFunction.CharacterR_HandInt < 0)
		{
			GameManager.StageInAcc_Equip = int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 13]);
		}
		else
		{
			GameManager.StageInAcc_Equip = GameManager.GUI_HandAccInt + GameManager.GUI_HeadgearAccInt + GameManager.GUI_ArmorAccInt + GameManager.GUI_AccessoryAccInt + int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 47]) * (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 6]) - 1);
		}
		// Counter and critical follow the resist pattern: base columns 21 and 14, per-step columns
		// 48 and 49, plus every slot's value.
		GameManager.StageInCounter_Equip = GameManager.GUI_R_HandCounterInt + GameManager.GUI_L_HandCounterInt + GameManager.GUI_AccessoryCounterInt + GameManager.GUI_ArmorCounterInt + GameManager.GUI_HeadgearCounterInt + (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 21]) + int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 48]) * (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 6]) - 1));
		GameManager.StageInCritical_Equip = GameManager.GUI_R_HandCriticalInt + GameManager.GUI_L_HandCriticalInt + GameManager.GUI_HeadgearCriticalInt + GameManager.GUI_ArmorCriticalInt + GameManager.GUI_AccessoryCriticalInt + (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 14]) + int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 49]) * (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 6]) - 1));
		// Move points have no per-step growth: column 15 plus the armor pieces.
		GameManager.StageInMovePoint_Equip = int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 15]) + GameManager.GUI_AccessoryMovePointInt + GameManager.GUI_ArmorMovePointInt + GameManager.GUI_HeadgearMovePointInt;
		// Evasion growth is a percent of column 60: column 60 * column 61 * (column 6 - 1) / 100,
		// in integers. Example: 10, 20 and column 6 = 3 give 400 / 100 = 4, added on top of 10 and
		// the slot values.
		GameManager.StageInEvasion_Equip = int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 60]) + GameManager.GUI_AccessoryEvasionInt + GameManager.GUI_HeadgearEvasionInt + GameManager.GUI_ArmorEvasionInt + GameManager.GUI_R_HandEvasionInt + GameManager.GUI_L_HandEvasionInt + int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 60]) * int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 61]) * (int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 6]) - 1) / 100;
		// Each occupied slot's built-in condition list (ArmorData column 12, WeaponData column 14)
		// adjusts the passive marks, together with the slot's own tag when it has one. When an
		// entry's mark is "false" or null, B<n> sets B and U<n> sets U. On a "U" mark, D<n> clears
		// it to "false" and B<n> raises it to B. A "B" mark is not changed. Slots run in the order
		// headgear, armor, right, left, accessory, so a later slot can re-add what an earlier D
		// removed.
		GameManager.Hero_CPCondition_Dummy_Insert = null;
		if (StaticFunction.CharacterHeadgearInt >= 0)
		{
			GameManager.CharacterP_ConditionSearch_Insert_Plus = null;
			if (InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 12] != null && InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 12] != "false")
			{
				if (StaticFunction.CharacterHeadgearArray[1] == "null")
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 12];
				}
				else
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.ArmorData[StaticFunction.CharacterHeadgearInt, 12] + "/" + StaticFunction.CharacterHeadgearArray[1];
				}
				// Example: the list "U4/D9" with the tag "P3" becomes "U4", "D9" and "P3". P and A
				// entries still need a numeric index, but they match none of the prefix tests, so
				// they change nothing.
				GameManager.CharacterP_ConditionSearch_Insert = GameManager.CharacterP_ConditionSearch_Insert_Plus.Split(new char[]
				{
					char.Parse("/")
				});
				GameManager.CP_Condition_HeadGear = 0;
				while (GameManager.CP_Condition_HeadGear < ((GameManager.CharacterP_ConditionSearch_Insert != null) ? GameManager.CharacterP_ConditionSearch_Insert.Length : 0))
				{
					// All five prefix letters are stripped to get the index. An empty result, such
					// as one from a doubled "/", is skipped before int.Parse.
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_HeadGear].Replace("D", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("U", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("B", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("A", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("P", string.Empty);
					if (!string.IsNullOrEmpty(GameManager.Hero_CPCondition_Dummy_Insert))
					{
						// The current mark decides what an entry may do: from an empty mark, only
						// B or U can be set.
						if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "false" || GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == null)
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_HeadGear] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
							else if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_HeadGear] == "U" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "U";
							}
						}
						else if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "U")
						{
							// Both tests run, but an entry has only one prefix, so at most one of
							// them applies.
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_HeadGear] == "D" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "false";
							}
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_HeadGear] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
						}
					}
					GameManager.CP_Condition_HeadGear = checked(GameManager.CP_Condition_HeadGear + 1);
				}
			}
		}
		// Armor uses the same rules, reading its list from ArmorData column 12.
		if (StaticFunction.CharacterArmorInt >= 0)
		{
			GameManager.CharacterP_ConditionSearch_Insert_Plus = null;
			if (InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 12] != null && InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 12] != "false")
			{
				if (StaticFunction.CharacterArmorArray[1] == "null")
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 12];
				}
				else
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.ArmorData[StaticFunction.CharacterArmorInt, 12] + "/" + StaticFunction.CharacterArmorArray[1];
				}
				GameManager.CharacterP_ConditionSearch_Insert = GameManager.CharacterP_ConditionSearch_Insert_Plus.Split(new char[]
				{
					char.Parse("/")
				});
				GameManager.CP_Condition_Armor = 0;
				while (GameManager.CP_Condition_Armor < ((GameManager.CharacterP_ConditionSearch_Insert != null) ? GameManager.CharacterP_ConditionSearch_Insert.Length : 0))
				{
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Armor].Replace("D", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("U", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("B", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("A", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("P", string.Empty);
					if (!string.IsNullOrEmpty(GameManager.Hero_CPCondition_Dummy_Insert))
					{
						if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "false" || GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == null)
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Armor] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
							else if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Armor] == "U" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "U";
							}
						}
						else if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "U")
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Armor] == "D" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "false";
							}
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Armor] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
						}
					}
					GameManager.CP_Condition_Armor = checked(GameManager.CP_Condition_Armor + 1);
				}
			}
		}
		// The right hand uses the same rules, reading its list from WeaponData column 14.
		if (StaticFunction.CharacterR_HandInt >= 0)
		{
			GameManager.CharacterP_ConditionSearch_Insert_Plus = null;
			if (InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 14] != null && InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 14] != "false")
			{
				if (StaticFunction.CharacterR_HandArray[1] == "null")
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 14];
				}
				else
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 14] + "/" + StaticFunction.CharacterR_HandArray[1];
				}
				GameManager.CharacterP_ConditionSearch_Insert = GameManager.CharacterP_ConditionSearch_Insert_Plus.Split(new char[]
				{
					char.Parse("/")
				});
				GameManager.CP_Condition_RHand = 0;
				while (GameManager.CP_Condition_RHand < ((GameManager.CharacterP_ConditionSearch_Insert != null) ? GameManager.CharacterP_ConditionSearch_Insert.Length : 0))
				{
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_RHand].Replace("D", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("U", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("B", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("A", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("P", string.Empty);
					if (!string.IsNullOrEmpty(GameManager.Hero_CPCondition_Dummy_Insert))
					{
						if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "false" || GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == null)
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_RHand] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
							else if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_RHand] == "U" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "U";
							}
						}
						else if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "U")
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_RHand] == "D" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "false";
							}
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_RHand] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
						}
					}
					GameManager.CP_Condition_RHand = checked(GameManager.CP_Condition_RHand + 1);
				}
			}
		}
		// The left hand uses the same rules, reading its list from WeaponData column 14.
		if (StaticFunction.CharacterL_HandInt >= 0)
		{
			GameManager.CharacterP_ConditionSearch_Insert_Plus = null;
			if (InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 14] != null && InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 14] != "false")
			{
				if (StaticFunction.CharacterL_HandArray[1] == "null")
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 14];
				}
				else
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 14] + "/" + StaticFunction.CharacterL_HandArray[1];
				}
				GameManager.CharacterP_ConditionSearch_Insert = GameManager.CharacterP_ConditionSearch_Insert_Plus.Split(new char[]
				{
					char.Parse("/")
				});
				GameManager.CP_Condition_LHand = 0;
				while (GameManager.CP_Condition_LHand < ((GameManager.CharacterP_ConditionSearch_Insert != null) ? GameManager.CharacterP_ConditionSearch_Insert.Length : 0))
				{
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_LHand].Replace("D", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("U", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("B", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("A", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("P", string.Empty);
					if (!string.IsNullOrEmpty(GameManager.Hero_CPCondition_Dummy_Insert))
					{
						if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "false" || GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == null)
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_LHand] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
							else if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_LHand] == "U" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "U";
							}
						}
						else if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "U")
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_LHand] == "D" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "false";
							}
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_LHand] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
						}
					}
					GameManager.CP_Condition_LHand = checked(GameManager.CP_Condition_LHand + 1);
				}
			}
		}
		// The accessory runs last, so its entries have the final say on these marks.
		if (StaticFunction.CharacterAccessoryInt >= 0)
		{
			GameManager.CharacterP_ConditionSearch_Insert_Plus = null;
			if (InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 12] != null && InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 12] != "false")
			{
				if (StaticFunction.CharacterAccessoryArray[1] == "null")
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 12];
				}
				else
				{
					GameManager.CharacterP_ConditionSearch_Insert_Plus = InventoryDataSheet.ArmorData[StaticFunction.CharacterAccessoryInt, 12] + "/" + StaticFunction.CharacterAccessoryArray[1];
				}
				GameManager.CharacterP_ConditionSearch_Insert = GameManager.CharacterP_ConditionSearch_Insert_Plus.Split(new char[]
				{
					char.Parse("/")
				});
				GameManager.CP_Condition_Acc = 0;
				while (GameManager.CP_Condition_Acc < ((GameManager.CharacterP_ConditionSearch_Insert != null) ? GameManager.CharacterP_ConditionSearch_Insert.Length : 0))
				{
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Acc].Replace("D", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("U", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("B", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("A", string.Empty);
					GameManager.Hero_CPCondition_Dummy_Insert = GameManager.Hero_CPCondition_Dummy_Insert.Replace("P", string.Empty);
					if (!string.IsNullOrEmpty(GameManager.Hero_CPCondition_Dummy_Insert))
					{
						if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "false" || GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == null)
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Acc] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
							else if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Acc] == "U" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "U";
							}
						}
						else if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] == "U")
						{
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Acc] == "D" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "false";
							}
							if (GameManager.CharacterP_ConditionSearch_Insert[GameManager.CP_Condition_Acc] == "B" + GameManager.Hero_CPCondition_Dummy_Insert)
							{
								GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, int.Parse(GameManager.Hero_CPCondition_Dummy_Insert)] = "B";
							}
						}
					}
					GameManager.CP_Condition_Acc = checked(GameManager.CP_Condition_Acc + 1);
				}
			}
		}
		// Condition totals restart here: flat HP and MP at 0, and the percent multipliers at 1 so
		// that percent entries can multiply in.
		GameManager.ConditionMovePointInt = 0;
		GameManager.ConditionMaxHp = 0f;
		GameManager.ConditionPercentMaxHp = 1f;
		GameManager.ConditionPercentMaxMp = 1f;
		GameManager.ConditionMaxMp = 0f;
		GameManager.ConditionAttack = 0;
		GameManager.ConditionDefense = 0;
		GameManager.ConditionAcc = 0;
		GameManager.ConditionCritical = 0;
		GameManager.ConditionCounter = 0;
		GameManager.ConditionResist = 0;
		GameManager.ConditionEvasion = 0;
		// ConditionIconCount is the next free slot in this hero's HeroConditionNum row. The row is
		// filled from slot 0, and its tail is zeroed at the end.
		GameManager.ConditionIconPageNum = 0;
		GameManager.ConditionIconCount = 0;
		// Slot 0 holds the column 75 condition, encoded as a number. U<n> gives n+1 when the
		// condition suits a held weapon type (column 22 is "All" or matches) and n+1+1000
		// otherwise. B<n> gives -(n+1) when it suits and n+1+10000 otherwise. Example: "U4" with
		// column 22 "All" gives 5, and "B4" gives -5. "false" stores 0.
		if (GameManager.StageHeroArray[HeroCalculationCheckIntTo, 75] == "false")
		{
			GameManager.HeroConditionNum[HeroCalculationCheckIntTo, 0] = 0;
		}
		else
		{
			GameManager.HeroConditionNum_Dummy = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 75].Replace("U", string.Empty);
			GameManager.HeroConditionNum_Dummy = GameManager.HeroConditionNum_Dummy.Replace("B", string.Empty);
			if ("U" + GameManager.HeroConditionNum_Dummy == GameManager.StageHeroArray[HeroCalculationCheckIntTo, 75])
			{
				if (ConditionDataSheet.ConditionData[int.Parse(GameManager.HeroConditionNum_Dummy), 22] == "All" || ConditionDataSheet.ConditionData[int.Parse(GameManager.HeroConditionNum_Dummy), 22] == GameManager.CharacterAttacktype[0] || ConditionDataSheet.ConditionData[int.Parse(GameManager.HeroConditionNum_Dummy), 22] == GameManager.CharacterAttacktype[1])
				{
					GameManager.HeroConditionNum[HeroCalculationCheckIntTo, 0] = int.Parse(GameManager.HeroConditionNum_Dummy) + 1;
				}
				else
				{
					GameManager.HeroConditionNum[HeroCalculationCheckIntTo, 0] = int.Parse(GameManager.HeroConditionNum_Dummy) + 1 + 1000;
				}
			}
			else if ("B" + GameManager.HeroConditionNum_Dummy == GameManager.StageHeroArray[HeroCalculationCheckIntTo, 75])
			{
				if (ConditionDataSheet.ConditionData[int.Parse(GameManager.HeroConditionNum_Dummy), 22] == "All" || ConditionDataSheet.ConditionData[int.Parse(GameManager.HeroConditionNum_Dummy), 22] == GameManager.CharacterAttacktype[0] || ConditionDataSheet.ConditionData[int.Parse(GameManager.HeroConditionNum_Dummy), 22] == GameManager.CharacterAttacktype[1])
				{
					GameManager.HeroConditionNum[HeroCalculationCheckIntTo, 0] = (int.Parse(GameManager.HeroConditionNum_Dummy) + 1) * -1;
				}
				else
				{
					GameManager.HeroConditionNum[HeroCalculationCheckIntTo, 0] = int.Parse(GameManager.HeroConditionNum_Dummy) + 1 + 10000;
				}
			}
			// The count becomes 1 whenever column 75 is not "false", so the loops below never
			// overwrite slot 0.
			GameManager.ConditionIconCount = checked(GameManager.ConditionIconCount + 1);
		}
		// Passive B marks only add icons, stored as -(index+1); no stats are taken from them here.
		GameManager.Calculation_i = 0;
		while (GameManager.Calculation_i < StaticData.ConditionSheet_Max)
		{
			if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, GameManager.Calculation_i] == "B")
			{
				GameManager.HeroConditionNum[HeroCalculationCheckIntTo, GameManager.ConditionIconCount] = (GameManager.Calculation_i + 1) * -1;
				GameManager.ConditionIconCount = checked(GameManager.ConditionIconCount + 1);
			}
			GameManager.Calculation_i = checked(GameManager.Calculation_i + 1);
		}
		// Passive U marks apply a condition's effects when it suits a held weapon type and is
		// either always on (column 39 "false") or switched on in Active_On_Condition. A condition
		// that suits but is inactive still gets an icon. One that does not suit gets the +1000
		// icon, and its SkillActionTurn_SaveArray entry is set to "false".
		GameManager.Calculation_i = 0;
		while (GameManager.Calculation_i < StaticData.ConditionSheet_Max)
		{
			if (GameManager.PassiveStageHeroConditionArray[HeroCalculationCheckIntTo, GameManager.Calculation_i] == "U")
			{
				// With no weapons, both attack types are null, so a condition that names a weapon
				// type does not suit.
				if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 22] == "All" || ConditionDataSheet.ConditionData[GameManager.Calculation_i, 22] == GameManager.CharacterAttacktype[0] || ConditionDataSheet.ConditionData[GameManager.Calculation_i, 22] == GameManager.CharacterAttacktype[1])
				{
					if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 39] == "false" || GameManager.Active_On_Condition[GameManager.Calculation_i] == true)
					{
						// Condition column 18 is merged into StrongWeakType with the same
						// element-wise maximum used for equipment.
						GameManager.StrongWeakSearch = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 18].Split(new char[]
						{
							char.Parse("_")
						});
						GameManager.Calculation_j = 0;
						while (GameManager.Calculation_j < StaticData.StrongTypeMax)
						{
							if (int.Parse(GameManager.StrongWeakSearch[GameManager.Calculation_j]) > int.Parse(GameManager.StrongWeakType[GameManager.Calculation_j]))
							{
								GameManager.StrongWeakType[GameManager.Calculation_j] = GameManager.StrongWeakSearch[GameManager.Calculation_j];
							}
							GameManager.Calculation_j = checked(GameManager.Calculation_j + 1);
						}
						// Extra action points come only from always-on conditions whose column 36
						// is a number rather than "true" or "false".
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 39] == "false" && ConditionDataSheet.ConditionData[GameManager.Calculation_i, 36] != "false" && ConditionDataSheet.ConditionData[GameManager.Calculation_i, 36] != "true")
						{
							GameManager.StageHeroActionFullPoint[HeroCalculationCheckIntTo] = GameManager.StageHeroActionFullPoint[HeroCalculationCheckIntTo] + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 36]);
						}
						// Column 37 lists are split by scope. Weapon-type conditions go to
						// ActiveConditionArrayDummy2, which later becomes WeaponActiveCondition,
						// and "All" conditions go to NormalActiveDebuff, which is written to
						// column 93. Both join their entries with "/".
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37] != "false")
						{
							if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 22] != "All")
							{
								if (GameManager.ActiveConditionArrayDummy2 == null)
								{
									GameManager.ActiveConditionArrayDummy2 = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37];
								}
								else
								{
									GameManager.ActiveConditionArrayDummy2 = GameManager.ActiveConditionArrayDummy2 + "/" + ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37];
								}
							}
							else if (GameManager.NormalActiveDebuff == null)
							{
								GameManager.NormalActiveDebuff = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37];
							}
							else
							{
								GameManager.NormalActiveDebuff = GameManager.NormalActiveDebuff + "/" + ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37];
							}
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 49] != "false")
						{
							// Column 49 has the form slot_amount: "1_5" adds 5 to this hero's
							// Hero_DirectAttack slot 1.
							GameManager.DirectAttackDummy = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 49].Split(new char[]
							{
								char.Parse("_")
							});
							GameManager.Hero_DirectAttack[HeroCalculationCheckIntTo, int.Parse(GameManager.DirectAttackDummy[0])] = GameManager.Hero_DirectAttack[HeroCalculationCheckIntTo, int.Parse(GameManager.DirectAttackDummy[0])] + int.Parse(GameManager.DirectAttackDummy[1]);
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 43] != "false")
						{
							// Exp and gold bonuses are parsed, summed and turned back into
							// strings.
							GameManager.Hero_Plus_Exp[HeroCalculationCheckIntTo] = (int.Parse(GameManager.Hero_Plus_Exp[HeroCalculationCheckIntTo]) + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 43])).ToString();
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 44] != "false")
						{
							GameManager.Hero_Plus_Gold[HeroCalculationCheckIntTo] = (int.Parse(GameManager.Hero_Plus_Gold[HeroCalculationCheckIntTo]) + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 44])).ToString();
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 46] != "false")
						{
							GameManager.Hero_Plus_Power[HeroCalculationCheckIntTo] = GameManager.Hero_Plus_Power[HeroCalculationCheckIntTo] + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 46]);
						}
						// A column 47 value of "NEXT_DEAD" sets Hero_NotDead. Any other value
						// replaces Hero_NotKill, so the last applied condition wins.
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 47] != "false")
						{
							if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 47] == "NEXT_DEAD")
							{
								GameManager.Hero_NotDead[HeroCalculationCheckIntTo] = true;
							}
							else
							{
								GameManager.Hero_NotKill[HeroCalculationCheckIntTo] = int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 47]);
							}
						}
						// Column 45 values are joined with "_". A value already contained in the
						// joined string, tested as a substring, is not added again.
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 45] != "false")
						{
							if (GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] == null)
							{
								GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 45];
							}
							else if (!GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo].Contains(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 45]))
							{
								GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] = GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] + "_" + ConditionDataSheet.ConditionData[GameManager.Calculation_i, 45];
							}
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 41] != "false")
						{
							// HP_PlusAttack later turns missing HP into attack: each point adds 1
							// percent of the gap between maximum and current HP.
							GameManager.HP_PlusAttack += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 41]);
						}
						// Mana saving from column 35 is summed for every applied condition with no
						// "false" check, so the column must be numeric. The total is capped at 100
						// and stored in column 94.
						GameManager.ActiveConditionManaSave += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 35]);
						// Column 33 entries are joined with "/", and a fixed "32" entry is
						// appended at the end in every case.
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 33] != "false")
						{
							if (GameManager.HeroConditionBlock == null)
							{
								GameManager.HeroConditionBlock = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 33];
							}
							else
							{
								GameManager.HeroConditionBlock = GameManager.HeroConditionBlock + "/" + ConditionDataSheet.ConditionData[GameManager.Calculation_i, 33];
							}
						}
						// Column 3 or 4 "false" forbids moving or acting, and no later condition
						// in this call restores it.
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 3] == "false")
						{
							GameManager.HeroDebuffMove = false;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 4] == "false")
						{
							GameManager.HeroDebuffAction = false;
						}
						// Provoke is summed as an integer string, starting from the first
						// condition's column 27. It is capped at 100 before going to column 82.
						if (GameManager.PassiveProvoke == "0")
						{
							GameManager.PassiveProvoke = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 27];
						}
						else
						{
							GameManager.PassiveProvoke = (int.Parse(GameManager.PassiveProvoke) + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 27])).ToString();
						}
						GameManager.ConditionMovePointInt = GameManager.ConditionMovePointInt + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 10]);
						// Column 5 is either flat or a percent. Without "%" it adds, so "20" adds
						// 20 HP. With "%" it multiplies, so "150%" scales by 1.5. Several percents
						// compound: "150%" and "50%" give 0.75.
						GameManager.ConditionMaxHPDummy = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 5].Replace("%", string.Empty);
						if (GameManager.ConditionMaxHPDummy == ConditionDataSheet.ConditionData[GameManager.Calculation_i, 5])
						{
							GameManager.ConditionMaxHp += float.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 5]);
						}
						else
						{
							GameManager.ConditionPercentMaxHp *= float.Parse(GameManager.ConditionMaxHPDummy) * 0.01f;
						}
						// MP column 6 follows the same flat-or-percent rule as HP.
						GameManager.ConditionMaxMPDummy = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 6].Replace("%", string.Empty);
						if (GameManager.ConditionMaxMPDummy == ConditionDataSheet.ConditionData[GameManager.Calculation_i, 6])
						{
							GameManager.ConditionMaxMp += float.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 6]);
						}
						else
						{
							GameManager.ConditionPercentMaxMp *= float.Parse(GameManager.ConditionMaxMPDummy) * 0.01f;
						}
						// Attack and defense changes are percents of the equipment totals computed
						// above, so those totals must be final before this loop runs. Example:
						// column 11 "20" with StageInAttack_Equip 300 adds about 60.
						GameManager.ConditionAttack += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 11]) * 0.01f * GameManager.StageInAttack_Equip;
						GameManager.ConditionDefense += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 12]) * 0.01f * GameManager.StageInDefense_Equip;
						// Accuracy, critical, counter, resist and evasion changes are flat points.
						GameManager.ConditionAcc += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 13]);
						GameManager.ConditionCritical += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 14]);
						GameManager.ConditionCounter += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 15]);
						GameManager.ConditionResist += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 16]);
						GameManager.ConditionEvasion += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 17]);
						// A value of exactly "-100" switches the stat off. The *_Off flag zeroes
						// it after clamping, whatever the other bonuses add.
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 11] == "-100")
						{
							GameManager.Hero_Offense_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 12] == "-100")
						{
							GameManager.Hero_Defense_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 13] == "-100")
						{
							GameManager.Hero_Acc_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 14] == "-100")
						{
							GameManager.Hero_Critical_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 15] == "-100")
						{
							GameManager.Hero_Counter_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 16] == "-100")
						{
							GameManager.Hero_Rasist_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 17] == "-100")
						{
							GameManager.Hero_Evasion_Off = true;
						}
						// Bloodsucking and the attack spread also take condition bonuses. The
						// spread is clamped only after all conditions are in.
						GameManager.GUI_BloodsuckingInt += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 19]);
						GameManager.StageInAttack_MinRange += float.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 28]);
						// Any applied condition with column 30 "true" sets the headshot block, and
						// nothing later in this call clears it.
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 30] == "true")
						{
							GameManager.HeadshotBlock = "true";
						}
						// The last applied condition with a column 34 other than "false" wins. The
						// value goes to column 91, and a "true" there changes the attack style
						// below.
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 34] != "false")
						{
							GameManager.MagicAttackDown = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 34];
						}
						// CharacterHeadShot sums column 29 as a float and is written to column 23.
						GameManager.CharacterHeadShot += float.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 29]);
						if (GameManager.TwoHand_OneHand == "false")
						{
							GameManager.TwoHand_OneHand = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 23];
						}
						// GUI_ManaDefense turns "true" if any applied condition's column 9 is
						// "true".
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 9] == "true")
						{
							GameManager.GUI_ManaDefense = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 9];
						}
						if (GameManager.GUI_TargetUseCounter == "true")
						{
							GameManager.GUI_TargetUseCounter = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 20];
						}
						GameManager.GUI_CriticalBlockInt += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 21]);
						// Columns 25 and 26 replace the row's columns 80 and 81 and set flags.
						// When no applied condition sets them, those columns are reset to "false"
						// after the loops.
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 25] != "false")
						{
							GameManager.StageHeroArray[HeroCalculationCheckIntTo, 80] = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 25];
							GameManager.Hero_Debuff_FaceChange = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 26] != "false")
						{
							GameManager.StageHeroArray[HeroCalculationCheckIntTo, 81] = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 26];
							GameManager.Hero_Debuff_ImageChange = true;
						}
					}
					// The column 75 condition already sits in slot 0 as index+1, so it is not
					// listed twice.
					if (GameManager.HeroConditionNum[HeroCalculationCheckIntTo, 0] - 1 != GameManager.Calculation_i)
					{
						GameManager.HeroConditionNum[HeroCalculationCheckIntTo, GameManager.ConditionIconCount] = GameManager.Calculation_i + 1;
						GameManager.ConditionIconCount = checked(GameManager.ConditionIconCount + 1);
					}
				}
				else if (GameManager.HeroConditionNum[HeroCalculationCheckIntTo, 0] - 1 - 1000 != GameManager.Calculation_i)
				{
					// A condition that does not suit the held weapons has its
					// SkillActionTurn_SaveArray entry cleared and is listed with +1000, unless
					// slot 0 already holds that same code.
					GameManager.SkillActionTurn_SaveArray[HeroCalculationCheckIntTo, GameManager.Calculation_i] = "false";
					GameManager.HeroConditionNum[HeroCalculationCheckIntTo, GameManager.ConditionIconCount] = GameManager.Calculation_i + 1 + 1000;
					GameManager.ConditionIconCount = checked(GameManager.ConditionIconCount + 1);
				}
			}
			GameManager.Calculation_i = checked(GameManager.Calculation_i + 1);
		}
		// The same B and U handling is repeated for StageHeroConditionArray, adding into the same
		// totals, so a condition marked in both arrays applies twice. Unlike the passive pass,
		// this pass does not compare its icons with slot 0.
		GameManager.Calculation_i = 0;
		while (GameManager.Calculation_i < StaticData.ConditionSheet_Max)
		{
			if (GameManager.StageHeroConditionArray[HeroCalculationCheckIntTo, GameManager.Calculation_i] == "B")
			{
				GameManager.HeroConditionNum[HeroCalculationCheckIntTo, GameManager.ConditionIconCount] = (GameManager.Calculation_i + 1) * -1;
				GameManager.ConditionIconCount = checked(GameManager.ConditionIconCount + 1);
			}
			GameManager.Calculation_i = checked(GameManager.Calculation_i + 1);
		}
		GameManager.Calculation_i = 0;
		while (GameManager.Calculation_i < StaticData.ConditionSheet_Max)
		{
			if (GameManager.StageHeroConditionArray[HeroCalculationCheckIntTo, GameManager.Calculation_i] == "U")
			{
				// This pass uses the same suitability test on column 22 as the passive pass.
				if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 22] == "All" || ConditionDataSheet.ConditionData[GameManager.Calculation_i, 22] == GameManager.CharacterAttacktype[0] || ConditionDataSheet.ConditionData[GameManager.Calculation_i, 22] == GameManager.CharacterAttacktype[1])
				{
					if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 39] == "false" || GameManager.Active_On_Condition[GameManager.Calculation_i] == true)
					{
						GameManager.StrongWeakSearch = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 18].Split(new char[]
						{
							char.Parse("_")
						});
						GameManager.Calculation_j = 0;
						while (GameManager.Calculation_j < StaticData.StrongTypeMax)
						{
							if (int.Parse(GameManager.StrongWeakSearch[GameManager.Calculation_j]) > int.Parse(GameManager.StrongWeakType[GameManager.Calculation_j]))
							{
								GameManager.StrongWeakType[GameManager.Calculation_j] = GameManager.StrongWeakSearch[GameManager.Calculation_j];
							}
							GameManager.Calculation_j = checked(GameManager.Calculation_j + 1);
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 39] == "false" && ConditionDataSheet.ConditionData[GameManager.Calculation_i, 36] != "false" && ConditionDataSheet.ConditionData[GameManager.Calculation_i, 36] != "true")
						{
							GameManager.StageHeroActionFullPoint[HeroCalculationCheckIntTo] = GameManager.StageHeroActionFullPoint[HeroCalculationCheckIntTo] + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 36]);
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37] != "false")
						{
							if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 22] != "All")
							{
								if (GameManager.ActiveConditionArrayDummy2 == null)
								{
									GameManager.ActiveConditionArrayDummy2 = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37];
								}
								else
								{
									GameManager.ActiveConditionArrayDummy2 = GameManager.ActiveConditionArrayDummy2 + "/" + ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37];
								}
							}
							else if (GameManager.NormalActiveDebuff == null)
							{
								GameManager.NormalActiveDebuff = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37];
							}
							else
							{
								GameManager.NormalActiveDebuff = GameManager.NormalActiveDebuff + "/" + ConditionDataSheet.ConditionData[GameManager.Calculation_i, 37];
							}
						}
						GameManager.ActiveConditionManaSave += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 35]);
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 49] != "false")
						{
							GameManager.DirectAttackDummy = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 49].Split(new char[]
							{
								char.Parse("_")
							});
							GameManager.Hero_DirectAttack[HeroCalculationCheckIntTo, int.Parse(GameManager.DirectAttackDummy[0])] = GameManager.Hero_DirectAttack[HeroCalculationCheckIntTo, int.Parse(GameManager.DirectAttackDummy[0])] + int.Parse(GameManager.DirectAttackDummy[1]);
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 43] != "false")
						{
							GameManager.Hero_Plus_Exp[HeroCalculationCheckIntTo] = (int.Parse(GameManager.Hero_Plus_Exp[HeroCalculationCheckIntTo]) + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 43])).ToString();
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 44] != "false")
						{
							GameManager.Hero_Plus_Gold[HeroCalculationCheckIntTo] = (int.Parse(GameManager.Hero_Plus_Gold[HeroCalculationCheckIntTo]) + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 44])).ToString();
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 46] != "false")
						{
							GameManager.Hero_Plus_Power[HeroCalculationCheckIntTo] = GameManager.Hero_Plus_Power[HeroCalculationCheckIntTo] + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 46]);
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 47] != "false")
						{
							if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 47] == "NEXT_DEAD")
							{
								GameManager.Hero_NotDead[HeroCalculationCheckIntTo] = true;
							}
							else
							{
								GameManager.Hero_NotKill[HeroCalculationCheckIntTo] = int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 47]);
							}
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 45] != "false")
						{
							if (GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] == null)
							{
								GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 45];
							}
							else if (!GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo].Contains(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 45]))
							{
								GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] = GameManager.Hero_NotAction_Part[HeroCalculationCheckIntTo] + "_" + ConditionDataSheet.ConditionData[GameManager.Calculation_i, 45];
							}
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 3] == "false")
						{
							GameManager.HeroDebuffMove = false;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 4] == "false")
						{
							GameManager.HeroDebuffAction = false;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 33] != "false")
						{
							if (GameManager.HeroConditionBlock == null)
							{
								GameManager.HeroConditionBlock = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 33];
							}
							else
							{
								GameManager.HeroConditionBlock = GameManager.HeroConditionBlock + "/" + ConditionDataSheet.ConditionData[GameManager.Calculation_i, 33];
							}
						}
						if (GameManager.PassiveProvoke == "0")
						{
							GameManager.PassiveProvoke = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 27];
						}
						else
						{
							GameManager.PassiveProvoke = (int.Parse(GameManager.PassiveProvoke) + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 27])).ToString();
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 41] != "false")
						{
							GameManager.HP_PlusAttack += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 41]);
						}
						GameManager.ConditionMovePointInt = GameManager.ConditionMovePointInt + int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 10]);
						GameManager.ConditionMaxHPDummy = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 5].Replace("%", string.Empty);
						if (GameManager.ConditionMaxHPDummy == ConditionDataSheet.ConditionData[GameManager.Calculation_i, 5])
						{
							GameManager.ConditionMaxHp += float.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 5]);
						}
						else
						{
							GameManager.ConditionPercentMaxHp *= float.Parse(GameManager.ConditionMaxHPDummy) * 0.01f;
						}
						GameManager.ConditionMaxMPDummy = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 6].Replace("%", string.Empty);
						if (GameManager.ConditionMaxMPDummy == ConditionDataSheet.ConditionData[GameManager.Calculation_i, 6])
						{
							GameManager.ConditionMaxMp += float.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 6]);
						}
						else
						{
							GameManager.ConditionPercentMaxMp *= float.Parse(GameManager.ConditionMaxMPDummy) * 0.01f;
						}
						GameManager.ConditionAttack += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 11]) * 0.01f * GameManager.StageInAttack_Equip;
						GameManager.ConditionDefense += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 12]) * 0.01f * GameManager.StageInDefense_Equip;
						GameManager.ConditionAcc += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 13]);
						GameManager.ConditionCritical += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 14]);
						GameManager.ConditionCounter += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 15]);
						GameManager.ConditionResist += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 16]);
						GameManager.ConditionEvasion += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 17]);
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 11] == "-100")
						{
							GameManager.Hero_Offense_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 12] == "-100")
						{
							GameManager.Hero_Defense_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 13] == "-100")
						{
							GameManager.Hero_Acc_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 14] == "-100")
						{
							GameManager.Hero_Critical_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 15] == "-100")
						{
							GameManager.Hero_Counter_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 16] == "-100")
						{
							GameManager.Hero_Rasist_Off = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 17] == "-100")
						{
							GameManager.Hero_Evasion_Off = true;
						}
						GameManager.StageInAttack_MinRange += float.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 28]);
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 30] == "true")
						{
							GameManager.HeadshotBlock = "true";
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 34] != "false")
						{
							GameManager.MagicAttackDown = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 34];
						}
						GameManager.CharacterHeadShot += float.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 29]);
						if (GameManager.TwoHand_OneHand == "false")
						{
							GameManager.TwoHand_OneHand = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 23];
						}
						GameManager.GUI_BloodsuckingInt += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 19]);
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 9] == "true")
						{
							GameManager.GUI_ManaDefense = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 9];
						}
						if (GameManager.GUI_TargetUseCounter == "true")
						{
							GameManager.GUI_TargetUseCounter = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 20];
						}
						GameManager.GUI_CriticalBlockInt += int.Parse(ConditionDataSheet.ConditionData[GameManager.Calculation_i, 21]);
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 25] != "false")
						{
							GameManager.StageHeroArray[HeroCalculationCheckIntTo, 80] = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 25];
							GameManager.Hero_Debuff_FaceChange = true;
						}
						if (ConditionDataSheet.ConditionData[GameManager.Calculation_i, 26] != "false")
						{
							GameManager.StageHeroArray[HeroCalculationCheckIntTo, 81] = ConditionDataSheet.ConditionData[GameManager.Calculation_i, 26];
							GameManager.Hero_Debuff_ImageChange = true;
						}
					}
					// Every U entry of this array that suits a held weapon gets an icon, whether
					// or not it is active.
					GameManager.HeroConditionNum[HeroCalculationCheckIntTo, GameManager.ConditionIconCount] = GameManager.Calculation_i + 1;
					GameManager.ConditionIconCount = checked(GameManager.ConditionIconCount + 1);
				}
				else
				{
					// A U entry that does not suit is handled as in the passive pass, but without
					// the slot 0 check.
					GameManager.SkillActionTurn_SaveArray[HeroCalculationCheckIntTo, GameManager.Calculation_i] = "false";
					GameManager.HeroConditionNum[HeroCalculationCheckIntTo, GameManager.ConditionIconCount] = GameManager.Calculation_i + 1 + 1000;
					GameManager.ConditionIconCount = checked(GameManager.ConditionIconCount + 1);
				}
			}
			GameManager.Calculation_i = checked(GameManager.Calculation_i + 1);
		}
		// Slots after the last icon are zeroed so that icons from an earlier call do not linger.
		// The row needs at least ConditionSheet_Max slots, and ConditionIconCount must stay within
		// it.
		GameManager.Calculation_i = GameManager.ConditionIconCount;
		while (GameManager.Calculation_i < StaticData.ConditionSheet_Max)
		{
			GameManager.HeroConditionNum[HeroCalculationCheckIntTo, GameManager.Calculation_i] = 0;
			GameManager.Calculation_i = checked(GameManager.Calculation_i + 1);
		}
		// Columns 80 and 81 are reset only when no applied condition set them during this call.
		if (!GameManager.Hero_Debuff_FaceChange)
		{
			GameManager.StageHeroArray[HeroCalculationCheckIntTo, 80] = "false";
		}
		if (!GameManager.Hero_Debuff_ImageChange)
		{
			GameManager.StageHeroArray[HeroCalculationCheckIntTo, 81] = "false";
		}
		// The bloodsucking total from items and conditions is later stored as a string in
		// StageHeroBloodArray.
		GameManager.Bloodsucking = GameManager.GUI_BloodsuckingInt;
		// Dual wielding halves the spread, and the result is then clamped to 0..100. Example: bare
		// hands give 90, and a condition's -30 brings it to 60; two weapons with a total of 40
		// give 20.
		if (StaticFunction.CharacterR_HandInt >= 0 && StaticFunction.CharacterL_HandInt >= 0)
		{
			GameManager.StageInAttack_MinRange *= 0.5f;
		}
		if (GameManager.StageInAttack_MinRange < 0f)
		{
			GameManager.StageInAttack_MinRange = 0f;
		}
		else if (GameManager.StageInAttack_MinRange > 100f)
		{
			GameManager.StageInAttack_MinRange = 100f;
		}
		// Flat HP (grown base, condition flat HP and item HP) is rounded, then scaled by the
		// compounded percent and rounded again. Example: 225 + 25 + 30 = 280, and times 1.5 that
		// gives 420.
		GameManager.StageInMaxHP = Mathf.Round(GameManager.StageInMaxHP_Equip + GameManager.ConditionMaxHp + GUI_EquipHP);
		GameManager.StageInMaxHP = Mathf.Round(GameManager.StageInMaxHP * GameManager.ConditionPercentMaxHp);
		// MP follows the same order, without an item term.
		GameManager.StageInMaxMP = Mathf.Round(GameManager.StageInMaxMP_Equip + GameManager.ConditionMaxMp);
		GameManager.StageInMaxMP = Mathf.Round(GameManager.StageInMaxMP * GameManager.ConditionPercentMaxMp);
		// When requested, current HP is set to the new maximum in the stage row and in the hero's
		// template row (columns 50 and 7). This happens before the attack formula reads column 7.
		if (HeroHpReset)
		{
			GameManager.StageHeroArray[HeroCalculationCheckIntTo, 7] = GameManager.StageInMaxHP.ToString();
			CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 0]), 50] = GameManager.StageInMaxHP.ToString();
			CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 0]), 7] = GameManager.StageInMaxHP.ToString();
		}
		// The MP reset writes columns 8 and 51 in the same way.
		if (HeroMpReset)
		{
			GameManager.StageHeroArray[HeroCalculationCheckIntTo, 8] = GameManager.StageInMaxMP.ToString();
			CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 0]), 51] = GameManager.StageInMaxMP.ToString();
			CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 0]), 8] = GameManager.StageInMaxMP.ToString();
		}
		MonoBehaviour.print(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 87]);
		MonoBehaviour.print(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 7]);
		// Attack is (equipment attack + condition attack) times the PPA_Float entry at column 87's
		// index, plus the HP gap times HP_PlusAttack percent. Example: 300 + 60 with factor 1,
		// maximum HP 330, current HP 230 and HP_PlusAttack 10 gives 360 + 10 = 370. After an HP
		// reset, the gap is 0.
		GameManager.StageInAttack = (int)Mathf.Round((GameManager.StageInAttack_Equip + GameManager.ConditionAttack) * float.Parse(StaticData.PPA_Float[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 87])]) + (GameManager.StageInMaxHP - int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 7])) * 0.01f * GameManager.HP_PlusAttack);
		// Minimum attack subtracts the spread percent and truncates: 370 with a spread of 25 gives
		// 370 - 92.5 = 277.5, stored as 277.
		GameManager.StageInAttack_Min = (int)(GameManager.StageInAttack - GameManager.StageInAttack * GameManager.StageInAttack_MinRange * 0.01f);
		GameManager.StageInDefense = (int)Mathf.Round(GameManager.StageInDefense_Equip + GameManager.ConditionDefense);
		// Resist is scaled by the PPR_Float entry at the same column 87 index.
		GameManager.StageInResist = (int)Mathf.Round((GameManager.StageInResist_Equip + ConditionResist) * float.Parse(StaticData.PPR_Float[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 87])]));
		GameManager.StageInAcc = (int)Mathf.Round(GameManager.StageInAcc_Equip + GameManager.ConditionAcc);
		GameManager.StageInCritical = (int)Mathf.Round(GameManager.StageInCritical_Equip + GameManager.ConditionCritical);
		GameManager.StageInCounter = (int)Mathf.Round(GameManager.StageInCounter_Equip + GameManager.ConditionCounter);
		GameManager.StageInEvasion = (int)Mathf.Round(GameManager.StageInEvasion_Equip + GameManager.ConditionEvasion);
		GameManager.StageInMovePoint = GameManager.StageInMovePoint_Equip + GameManager.ConditionMovePointInt;
		// HP, MP, attack, defense and move points only have a floor of 0. Resist, accuracy,
		// counter, critical and evasion are clamped to 0..100.
		if (GameManager.StageInMaxHP < 0f)
		{
			GameManager.StageInMaxHP = 0f;
		}
		if (GameManager.StageInMaxMP < 0f)
		{
			GameManager.StageInMaxMP = 0f;
		}
		if (GameManager.StageInAttack < 0)
		{
			GameManager.StageInAttack = 0;
		}
		if (GameManager.StageInDefense < 0)
		{
			GameManager.StageInDefense = 0;
		}
		if (GameManager.StageInResist < 0)
		{
			GameManager.StageInResist = 0;
		}
		else if (GameManager.StageInResist > 100)
		{
			GameManager.StageInResist = 100;
		}
		if (GameManager.StageInAcc < 0)
		{
			GameManager.StageInAcc = 0;
		}
		else if (GameManager.StageInAcc > 100)
		{
			GameManager.StageInAcc = 100;
		}
		if (GameManager.StageInCounter < 0)
		{
			GameManager.StageInCounter = 0;
		}
		else if (GameManager.StageInCounter > 100)
		{
			GameManager.StageInCounter = 100;
		}
		if (GameManager.StageInCritical < 0)
		{
			GameManager.StageInCritical = 0;
		}
		else if (GameManager.StageInCritical > 100)
		{
			GameManager.StageInCritical = 100;
		}
		if (GameManager.StageInEvasion < 0)
		{
			GameManager.StageInEvasion = 0;
		}
		else if (GameManager.StageInEvasion > 100)
		{
			GameManager.StageInEvasion = 100;
		}
		if (GameManager.StageInMovePoint < 0)
		{
			GameManager.StageInMovePoint = 0;
		}
		// The exp needed comes from ExpArray at column 6 plus 1, so ExpArray must reach that
		// index. The value is also copied to the template row.
		GameManager.StageInMaxExp = CharacterDataSheet.ExpArray[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 6]) + 1];
		// A hand's offense condition list (WeaponData column 13) is used only when that hand's
		// modified attack is not zero. An empty hand has 0 attack and gives "false".
		if (GameManager.GUI_R_HandAttackInt != 0)
		{
			GameManager.OffenseCondition_Array_Attack_R = InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 13];
		}
		else
		{
			GameManager.OffenseCondition_Array_Attack_R = "false";
		}
		if (GameManager.GUI_L_HandAttackInt != 0)
		{
			GameManager.OffenseCondition_Array_Attack_L = InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 13];
		}
		else
		{
			GameManager.OffenseCondition_Array_Attack_L = "false";
		}
		GameManager.OffenseDamageType_Attack = "2";
		// The merged StrongWeakType is stored as exactly six parts joined with "_".
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 66] = string.Concat(new string[]
		{
			GameManager.StrongWeakType[0],
			"_",
			GameManager.StrongWeakType[1],
			"_",
			GameManager.StrongWeakType[2],
			"_",
			GameManager.StrongWeakType[3],
			"_",
			GameManager.StrongWeakType[4],
			"_",
			GameManager.StrongWeakType[5]
		});
		if (int.Parse(GameManager.PassiveProvoke) > 100)
		{
			GameManager.PassiveProvoke = "100";
		}
		StaticFunction.Use_EquipChange_Ok = GameManager.StageHeroArray[HeroCalculationCheckIntTo, 29].Split(new char[]
		{
			char.Parse("_")
		});
		// An A tag on any slot adds an active condition: "A7" is stored as "U7" in
		// ActiveConditionArrayDummy2. Removing "A" and checking the prefix again makes sure the
		// tag had the form A<n>.
		if (StaticFunction.CharacterHeadgearArray[1] != "null")
		{
			GameManager.ActiveConditionDummy = StaticFunction.CharacterHeadgearArray[1].Replace("A", string.Empty);
			if ("A" + GameManager.ActiveConditionDummy == StaticFunction.CharacterHeadgearArray[1])
			{
				if (GameManager.ActiveConditionArrayDummy2 == null)
				{
					GameManager.ActiveConditionArrayDummy2 = "U" + GameManager.ActiveConditionDummy;
				}
				else
				{
					GameManager.ActiveConditionArrayDummy2 = GameManager.ActiveConditionArrayDummy2 + "/U" + GameManager.ActiveConditionDummy;
				}
			}
		}
		if (StaticFunction.CharacterArmorArray[1] != "null")
		{
			GameManager.ActiveConditionDummy = StaticFunction.CharacterArmorArray[1].Replace("A", string.Empty);
			if ("A" + GameManager.ActiveConditionDummy == StaticFunction.CharacterArmorArray[1])
			{
				if (GameManager.ActiveConditionArrayDummy2 == null)
				{
					GameManager.ActiveConditionArrayDummy2 = "U" + GameManager.ActiveConditionDummy;
				}
				else
				{
					GameManager.ActiveConditionArrayDummy2 = GameManager.ActiveConditionArrayDummy2 + "/U" + GameManager.ActiveConditionDummy;
				}
			}
		}
		if (StaticFunction.CharacterR_HandArray[1] != "null")
		{
			GameManager.ActiveConditionDummy = StaticFunction.CharacterR_HandArray[1].Replace("A", string.Empty);
			if ("A" + GameManager.ActiveConditionDummy == StaticFunction.CharacterR_HandArray[1])
			{
				if (GameManager.ActiveConditionArrayDummy2 == null)
				{
					GameManager.ActiveConditionArrayDummy2 = "U" + GameManager.ActiveConditionDummy;
				}
				else
				{
					GameManager.ActiveConditionArrayDummy2 = GameManager.ActiveConditionArrayDummy2 + "/U" + GameManager.ActiveConditionDummy;
				}
			}
		}
		if (StaticFunction.CharacterL_HandArray[1] != "null")
		{
			GameManager.ActiveConditionDummy = StaticFunction.CharacterL_HandArray[1].Replace("A", string.Empty);
			if ("A" + GameManager.ActiveConditionDummy == StaticFunction.CharacterL_HandArray[1])
			{
				if (GameManager.ActiveConditionArrayDummy2 == null)
				{
					GameManager.ActiveConditionArrayDummy2 = "U" + GameManager.ActiveConditionDummy;
				}
				else
				{
					GameManager.ActiveConditionArrayDummy2 = GameManager.ActiveConditionArrayDummy2 + "/U" + GameManager.ActiveConditionDummy;
				}
			}
		}
		if (StaticFunction.CharacterAccessoryArray[1] != "null")
		{
			GameManager.ActiveConditionDummy = StaticFunction.CharacterAccessoryArray[1].Replace("A", string.Empty);
			if ("A" + GameManager.ActiveConditionDummy == StaticFunction.CharacterAccessoryArray[1])
			{
				if (GameManager.ActiveConditionArrayDummy2 == null)
				{
					GameManager.ActiveConditionArrayDummy2 = "U" + GameManager.ActiveConditionDummy;
				}
				else
				{
					GameManager.ActiveConditionArrayDummy2 = GameManager.ActiveConditionArrayDummy2 + "/U" + GameManager.ActiveConditionDummy;
				}
			}
		}
		// The joined list becomes WeaponActiveCondition, and an empty array stands for none.
		// Example: a weapon-type condition with column 37 "U3" and an armor tag "A7" give ["U3",
		// "U7"].
		if (GameManager.ActiveConditionArrayDummy2 == null)
		{
			GameManager.WeaponActiveCondition = new string[0];
		}
		else
		{
			GameManager.WeaponActiveCondition = GameManager.ActiveConditionArrayDummy2.Split(new char[]
			{
				char.Parse("/")
			});
		}
		// Columns 63 and 64 store the move and action permissions as "true" or "false".
		if (!GameManager.HeroDebuffMove)
		{
			GameManager.StageHeroArray[HeroCalculationCheckIntTo, 63] = "false";
		}
		else
		{
			GameManager.StageHeroArray[HeroCalculationCheckIntTo, 63] = "true";
		}
		if (!GameManager.HeroDebuffAction)
		{
			GameManager.StageHeroArray[HeroCalculationCheckIntTo, 64] = "false";
		}
		else
		{
			GameManager.StageHeroArray[HeroCalculationCheckIntTo, 64] = "true";
		}
		if (GameManager.GUI_CriticalBlockInt > 100)
		{
			GameManager.GUI_CriticalBlockInt = 100;
		}
		GameManager.GUI_CriticalBlock = GameManager.GUI_CriticalBlockInt.ToString();
		if (GameManager.HeadshotBlock == null)
		{
			GameManager.HeadshotBlock = "false";
		}
		// The column 89 list always ends with an extra "32" entry and is never null. Example:
		// "5/8" becomes "5/8/32", and no entries gives "32".
		if (GameManager.HeroConditionBlock == null)
		{
			GameManager.HeroConditionBlock = "32";
		}
		else
		{
			GameManager.HeroConditionBlock = GameManager.HeroConditionBlock + "/32";
		}
		if (GameManager.ActiveConditionManaSave > 100)
		{
			GameManager.ActiveConditionManaSave = 100;
		}
		// The *_Off flags are applied after the clamps, so a switched-off stat is zero whatever
		// its sum. Turning offense off zeroes both minimum and maximum attack.
		if (GameManager.Hero_Offense_Off)
		{
			GameManager.StageInAttack_Min = 0;
			GameManager.StageInAttack = 0;
		}
		if (GameManager.Hero_Defense_Off)
		{
			GameManager.StageInDefense = 0;
		}
		if (GameManager.Hero_Acc_Off)
		{
			GameManager.StageInAcc = 0;
		}
		if (GameManager.Hero_Critical_Off)
		{
			GameManager.StageInCritical = 0;
		}
		if (GameManager.Hero_Counter_Off)
		{
			GameManager.StageInCounter = 0;
		}
		if (GameManager.Hero_Rasist_Off)
		{
			GameManager.StageInResist = 0;
		}
		if (GameManager.Hero_Evasion_Off)
		{
			GameManager.StageInEvasion = 0;
		}
		// The results are written into the hero's stage row as strings. Column 52 holds the attack
		// range as min~max, for example "277~370".
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 94] = GameManager.ActiveConditionManaSave.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 93] = GameManager.NormalActiveDebuff;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 91] = GameManager.MagicAttackDown;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 89] = GameManager.HeroConditionBlock;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 88] = GameManager.HeadshotBlock;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 23] = GameManager.CharacterHeadShot.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 30] = GameManager.GUI_HalfMp_Use_Int.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 50] = GameManager.StageInMaxHP.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 51] = GameManager.StageInMaxMP.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 52] = GameManager.StageInAttack_Min.ToString() + "~" + GameManager.StageInAttack.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 53] = GameManager.StageInDefense.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 54] = GameManager.StageInResist.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 55] = GameManager.StageInAcc.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 56] = GameManager.StageInCounter.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 57] = GameManager.StageInCritical.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 58] = GameManager.StageInMovePoint.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 59] = GameManager.StageInMaxExp.ToString();
		// The exp needed and TwoHand_OneHand are also copied into the template row in
		// HeroArrayData.
		CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 0]), 59] = GameManager.StageInMaxExp.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 62] = GameManager.StageInEvasion.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 77] = GameManager.GUI_ManaDefense;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 67] = GameManager.GUI_TargetUseCounter;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 78] = GameManager.GUI_CriticalBlock;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 79] = GameManager.TwoHand_OneHand;
		CharacterDataSheet.HeroArrayData[int.Parse(GameManager.StageHeroArray[HeroCalculationCheckIntTo, 0]), 79] = GameManager.TwoHand_OneHand;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 82] = GameManager.PassiveProvoke;
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 84] = GameManager.StageInAttack_MinRange.ToString();
		GameManager.StageHeroBloodArray[HeroCalculationCheckIntTo] = GameManager.Bloodsucking.ToString();
		// When column 79 is "true", the "(Two hands)" placeholders go back to "None". Names taken
		// from real weapons stay.
		if (GameManager.StageHeroArray[HeroCalculationCheckIntTo, 79] == "true")
		{
			if (StaticFunction.GUI_L_HandName == "(Two hands)")
			{
				StaticFunction.GUI_L_HandName = "None";
			}
			if (StaticFunction.GUI_R_HandName == "(Two hands)")
			{
				StaticFunction.GUI_R_HandName = "None";
			}
		}
		// Targeting data for each hand comes from WeaponData columns 11, 3, 10, 8, 7 and 9, and
		// empty hands keep 0.
		GameManager.R_Hand_Attack = 0;
		GameManager.CreatTargetTileAttackTypeRight = 0;
		GameManager.CreatTargetTileScopeRight = 0;
		GameManager.CreatTargetTileRangeRight = 0;
		GameManager.CreatTargetTileRangeTypeRight = 0;
		GameManager.CreatTargetTileRangeHoleRight = 0;
		GameManager.L_Hand_Attack = 0;
		GameManager.CreatTargetTileAttackTypeLeft = 0;
		GameManager.CreatTargetTileScopeLeft = 0;
		GameManager.CreatTargetTileRangeLeft = 0;
		GameManager.CreatTargetTileRangeTypeLeft = 0;
		GameManager.CreatTargetTileRangeHoleLeft = 0;
		if (StaticFunction.CharacterR_HandInt >= 0)
		{
			GameManager.R_Hand_Attack = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 11]);
			GameManager.CreatTargetTileAttackTypeRight = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 3]);
			GameManager.CreatTargetTileScopeRight = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 10]);
			GameManager.CreatTargetTileRangeRight = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 8]);
			GameManager.CreatTargetTileRangeTypeRight = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 7]);
			GameManager.CreatTargetTileRangeHoleRight = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterR_HandInt, 9]);
		}
		if (StaticFunction.CharacterL_HandInt >= 0)
		{
			GameManager.L_Hand_Attack = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 11]);
			GameManager.CreatTargetTileAttackTypeLeft = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 3]);
			GameManager.CreatTargetTileScopeLeft = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 10]);
			GameManager.CreatTargetTileRangeLeft = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 8]);
			GameManager.CreatTargetTileRangeTypeLeft = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 7]);
			GameManager.CreatTargetTileRangeHoleLeft = int.Parse(InventoryDataSheet.WeaponData[StaticFunction.CharacterL_HandInt, 9]);
		}
		// The attacking weapon decides targeting. Bare hands use a fixed range of 1 with the other
		// fields at 0. Otherwise the right hand wins if its unmodified column 11 attack is at
		// least the left's, and the left wins if not. This compares raw table attack, while the
		// icon choice above compares modified attack.
		if (StaticFunction.CharacterR_HandInt < 0 && StaticFunction.CharacterL_HandInt < 0)
		{
			GameManager.WeaponDummyInt = -1;
			GameManager.CreatTargetTileAttackType_Attack = 0;
			GameManager.CreatTargetTileScope_Attack = 0;
			GameManager.CreatTargetTileRange_Attack = 1;
			GameManager.CreatTargetTileRangeType_Attack = 0;
			GameManager.CreatTargetTileRangeHole_Attack = 0;
		}
		else if (StaticFunction.CharacterR_HandInt >= 0 && GameManager.R_Hand_Attack >= GameManager.L_Hand_Attack)
		{
			GameManager.WeaponDummyInt = StaticFunction.CharacterR_HandInt;
			GameManager.CreatTargetTileAttackType_Attack = GameManager.CreatTargetTileAttackTypeRight;
			GameManager.CreatTargetTileScope_Attack = GameManager.CreatTargetTileScopeRight;
			GameManager.CreatTargetTileRange_Attack = GameManager.CreatTargetTileRangeRight;
			GameManager.CreatTargetTileRangeType_Attack = GameManager.CreatTargetTileRangeTypeRight;
			GameManager.CreatTargetTileRangeHole_Attack = GameManager.CreatTargetTileRangeHoleRight;
		}
		else
		{
			GameManager.WeaponDummyInt = StaticFunction.CharacterL_HandInt;
			GameManager.CreatTargetTileAttackType_Attack = GameManager.CreatTargetTileAttackTypeLeft;
			GameManager.CreatTargetTileScope_Attack = GameManager.CreatTargetTileScopeLeft;
			GameManager.CreatTargetTileRange_Attack = GameManager.CreatTargetTileRangeLeft;
			GameManager.CreatTargetTileRangeType_Attack = GameManager.CreatTargetTileRangeTypeLeft;
			GameManager.CreatTargetTileRangeHole_Attack = GameManager.CreatTargetTileRangeHoleLeft;
		}
		// When column 91 is "true" and the style is 2, the style is remapped from the attacking
		// weapon's type string. An unlisted type keeps 2, and bare hands get 4. Example: a Bow
		// gives 1 and a Spear gives 3.
		if (GameManager.StageHeroArray[HeroCalculationCheckIntTo, 91] == "true")
		{
			if (GameManager.GUI_OffenseAttackStyle == 2)
			{
				if (GameManager.WeaponDummyInt >= 0)
				{
					string text = InventoryDataSheet.WeaponData[GameManager.WeaponDummyInt, 4];
					if (text == "Sword")
					{
						GameManager.GUI_OffenseAttackStyle = 0;
					}
					else if (text == "Shield")
					{
						GameManager.GUI_OffenseAttackStyle = 4;
					}
					else if (text == "Bow")
					{
						GameManager.GUI_OffenseAttackStyle = 1;
					}
					else if (text == "Gun")
					{
						GameManager.GUI_OffenseAttackStyle = 5;
					}
					else if (text == "Staff")
					{
						GameManager.GUI_OffenseAttackStyle = 4;
					}
					else if (text == "Mace")
					{
						GameManager.GUI_OffenseAttackStyle = 4;
					}
					else if (text == "Glove")
					{
						GameManager.GUI_OffenseAttackStyle = 4;
					}
					else if (text == "Spear")
					{
						GameManager.GUI_OffenseAttackStyle = 3;
					}
				}
				else
				{
					GameManager.GUI_OffenseAttackStyle = 4;
				}
			}
		}
		// -1 (no weapon picked) is stored as 7, so column 69 never holds -1.
		if (GameManager.GUI_OffenseAttackStyle == -1)
		{
			GameManager.GUI_OffenseAttackStyle = 7;
		}
		// Columns 69 to 74 receive the attack style and the chosen targeting values.
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 69] = GameManager.GUI_OffenseAttackStyle.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 70] = GameManager.CreatTargetTileAttackType_Attack.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 71] = GameManager.CreatTargetTileRange_Attack.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 72] = GameManager.CreatTargetTileRangeType_Attack.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 73] = GameManager.CreatTargetTileRangeHole_Attack.ToString();
		GameManager.StageHeroArray[HeroCalculationCheckIntTo, 74] = GameManager.CreatTargetTileScope_Attack.ToString();
		// Scratch statics are cleared so that the next call, or any other reader, does not see
		// this hero's intermediate values. EquipPlus_Defense ends at 0 here, so the per-slot
		// defaults above must stay in front of each slot.
		GameManager.StageHeroPassiveNotReset_On = false;
		GameManager.Hero_Debuff_FaceChange = false;
		GameManager.Hero_Debuff_ImageChange = false;
		GameManager.CharacterHeadShot = 0;
		GameManager.PassiveProvoke = null;
		GameManager.HeadshotBlock = null;
		GameManager.HeroDebuffMove = true;
		GameManager.HeroDebuffAction = true;
		GameManager.MagicAttackDown = null;
		GameManager.NormalActiveDebuff = null;
		GameManager.ActiveConditionArrayDummy2 = null;
		GameManager.ActiveConditionDummy = null;
		GameManager.EquipConditionNum = null;
		GameManager.EquipPlus_Attak = 0f;
		GameManager.EquipPlus_Critical = 0f;
		GameManager.EquipPlus_Acc = 0f;
		GameManager.EquipPlus_Defense = 0f;
		GameManager.EquipPlus_Counter = 0f;
		GameManager.EquipPlus_Resist = 0f;
		GameManager.EquipPlus_Evasion = 0f;
		GameManager.EquipPlus_Invest = 0f;
		GameManager.EquipPlus_Blood = 0f;
		GameManager.EquipPlus_CriticalBlock = 0f;
		GameManager.GUI_EquipHP = 0;
		GameManager.WeaponDummyInt = 0;
		// Buff_Data_Cal runs last, after the row has been fully rewritten, with the "hero" side
		// and this hero's index.
		GameManager.Buff_Data_Cal("hero", HeroCalculationCheckIntTo);
	}
}

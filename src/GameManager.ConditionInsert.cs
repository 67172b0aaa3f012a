/*
 * Applies, refreshes and removes status conditions on a hero, friend or enemy. It also moves the
 * in-game selection to the next living unit and spends one unit of an inventory item.
 * ConditionInsert reads the target's block list and a '/'-separated request list, writes state and
 * turn counts into that side's condition arrays, and queues removal icons in TargetEffectArray.
 * The next-unit buttons and AliveCharacterSearch_Update scan image arrays forward from the current
 * index, wrap to the start, and pass the index they find to the in-game selection methods. Working
 * indices and results are class fields, so each call overwrites AliveCount, NextCharacterSelect
 * and the loop counters left by the previous one.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Each request entry is a U, B or D prefix followed by a condition row number, or the word
	/// "false". U and B apply or refresh that condition and store the prefix as its state; D
	/// removes it. Every entry other than "false" must parse as an int once its letters are
	/// stripped, or int.Parse throws. DotFromHero is recorded as the source of an enemy condition
	/// unless it is "false".
	/// </summary>
	public virtual void ConditionInsert( string ConditionInsertTargetType, int ConditionInsertTargetInt, string ConditionInsertArrayString, string DotFromHero )
	{
		// The switch has no default case, so an unknown target type leaves ConditionInsertBlock
		// holding whatever the previous call stored.
		switch ( ConditionInsertTargetType )
		{
			case "hero":
				// Hero rows keep their block list in column 89, and friend and enemy rows keep it
				// in column 27. The value is either a '/'-separated list of condition numbers or
				// "false".
				ConditionInsertBlock = StageHeroArray[ConditionInsertTargetInt, 89];
				break;
			case "friend":
				ConditionInsertBlock = StageFriendArray[ConditionInsertTargetInt, 27];
				break;
			case "enemy":
				ConditionInsertBlock = StageEnemyArray[ConditionInsertTargetInt, 27];
				break;
		}
		print( ConditionInsertBlock );
		// Splitting "false" gives the one-element array ["false"]. Every later use of
		// BlockConditionNum is guarded by ConditionInsertBlock != "false", so that element is
		// never acted on.
		BlockConditionNum = ConditionInsertBlock.Split( new char[] { '/' });
		// With no requests, execution jumps straight to the block purge at the end, so blocked
		// conditions are cleared even when nothing is applied.
		if ( ConditionInsertArrayString != null && ConditionInsertArrayString != "false" )
		{
			// One roll is shared by every requested condition in this call. With a roll of 40,
			// every entry whose chance in column 31 is 40 or more succeeds together. Integer
			// Random.Range excludes its upper bound, giving 0 to 99, and a chance of "100" is
			// accepted without the comparison.
			ConditionRandomInt = UnityEngine.Random.Range( 0, 100 );
			CD_Insert_Search_ConditionArray_insert = ConditionInsertArrayString.Split( new char[] { '/' });
			// Any request whose number appears in the block list is overwritten with "false". For
			// example, block "5/12" turns the request "U12/D3" into "false/D3", so a blocked
			// condition is neither applied nor removed.
			if ( ConditionInsertBlock != "false" )
			for ( CD_Insert_x = 0; CD_Insert_x < CD_Insert_Search_ConditionArray_insert.Length; CD_Insert_x++ )
			{
				// Stripping every D, U and B leaves the bare number. "false" contains none of
				// these capital letters, so it passes through unchanged and is skipped by the
				// later "false" checks.
				CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_x].Replace( "D", string.Empty );
				CD_I_Condition_Dummy_Insert = CD_I_Condition_Dummy_Insert.Replace( "U", string.Empty );
				CD_I_Condition_Dummy_Insert = CD_I_Condition_Dummy_Insert.Replace( "B", string.Empty );
				for ( CD_Insert_y = 0; CD_Insert_y < BlockConditionNum.Length; CD_Insert_y++ )
				if ( CD_I_Condition_Dummy_Insert == BlockConditionNum[CD_Insert_y])
				CD_Insert_Search_ConditionArray_insert[CD_Insert_x] = "false";
			}
			switch ( ConditionInsertTargetType )
			{
				case "hero":
					// Condition rows are scanned in index order, and for each row every request
					// entry is tested; only an entry whose number equals the row index acts on it.
					// A passive "U" or "B" on a row makes that row immune to changes here.
					for ( CD_Insert_x = 0; CD_Insert_x < StaticData.ConditionSheet_Max; CD_Insert_x++ )
					if ( PassiveStageHeroConditionArray[ConditionInsertTargetInt, CD_Insert_x] != "U" && PassiveStageHeroConditionArray[ConditionInsertTargetInt, CD_Insert_x] != "B" )
					{
						for ( CD_Insert_y = 0; CD_Insert_y < CD_Insert_Search_ConditionArray_insert.Length; CD_Insert_y++ )
						{
							CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( "D", string.Empty );
							CD_I_Condition_Dummy_Insert = CD_I_Condition_Dummy_Insert.Replace( "U", string.Empty );
							CD_I_Condition_Dummy_Insert = CD_I_Condition_Dummy_Insert.Replace( "B", string.Empty );
							// The else further down pairs with the state check, so it is reached
							// only for a matching entry whose condition is already set.
							if ( CD_I_Condition_Dummy_Insert != "false" && CD_Insert_x == int.Parse( CD_I_Condition_Dummy_Insert ) )
							if ( StageHeroConditionArray[ConditionInsertTargetInt, CD_Insert_x] == "false" )
							{
								// For heroes, a condition is applied only when column 42 of its
								// data row is "false"; the friend and enemy paths skip this check.
								if ( !string.IsNullOrEmpty( CD_I_Condition_Dummy_Insert ) && ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 42] == "false" )
								if ( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] == "100" || ConditionRandomInt <= int.Parse( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] ) )
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "U", CD_I_Condition_Dummy_Insert ) || CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "B", CD_I_Condition_Dummy_Insert ) )
								{
									// Removing the number from the entry leaves only its prefix;
									// for example "B12" with number "12" gives "B", which becomes
									// the stored state. The turn count comes from column 1 of the
									// same condition row.
									Type_CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( CD_I_Condition_Dummy_Insert, string.Empty );
									StageHeroConditionArray[ConditionInsertTargetInt, CD_Insert_x] = Type_CD_I_Condition_Dummy_Insert;
									StageHeroConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = int.Parse( ConditionDataSheet.ConditionData[CD_Insert_x, 1] );
									// Row 126 also raises ConditionInsert_HP_Full; this method
									// only sets that flag and never clears it.
									if ( CD_Insert_x == 126 )
									ConditionInsert_HP_Full = true;
								}
							}
							else
							if ( StageHeroConditionArray[ConditionInsertTargetInt, CD_Insert_x] == "U" && ConditionDataSheet.ConditionData[CD_Insert_x, 24] != "Dead" )
							{
								// An active "U" condition whose column 24 is not "Dead" is
								// refreshed by a new U or B entry after the same checks, which
								// resets its turn count. A stored "B" state or a "Dead" condition
								// is not touched by this branch.
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "U", CD_I_Condition_Dummy_Insert ) || CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "B", CD_I_Condition_Dummy_Insert ) )
								{
									if ( !string.IsNullOrEmpty( CD_I_Condition_Dummy_Insert ) && ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 42] == "false" )
									if ( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] == "100" || ConditionRandomInt <= int.Parse( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] ) )
									{
										Type_CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( CD_I_Condition_Dummy_Insert, string.Empty );
										StageHeroConditionArray[ConditionInsertTargetInt, CD_Insert_x] = Type_CD_I_Condition_Dummy_Insert;
										StageHeroConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = int.Parse( ConditionDataSheet.ConditionData[CD_Insert_x, 1] );
									}
								}
								else
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "D", CD_I_Condition_Dummy_Insert ) )
								{
									// A D entry clears an active "U" condition and zeroes its
									// turns. It then fills the next TargetEffectArray slot with
									// "ConditionIcon", the condition's column 0 and the hero's
									// coordinates from columns 36 and 37, and advances
									// TargetEffectArrayCount. The hero entry leaves slot 4 as it
									// was.
									StageHeroConditionArray[ConditionInsertTargetInt, CD_Insert_x] = "false";
									StageHeroConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = 0;
									TargetEffectArray[TargetEffectArrayCount, 0] = "ConditionIcon";
									TargetEffectArray[TargetEffectArrayCount, 1] = ConditionDataSheet.ConditionData[CD_Insert_x, 0];
									TargetEffectArray[TargetEffectArrayCount, 2] = StageHeroArray[ConditionInsertTargetInt, 36];
									TargetEffectArray[TargetEffectArrayCount, 3] = StageHeroArray[ConditionInsertTargetInt, 37];
									TargetEffectArray[TargetEffectArrayCount, 5] = "2";
									TargetEffectArray[TargetEffectArrayCount, 6] = ConditionInsertTargetInt.ToString();
									TargetEffectArray[TargetEffectArrayCount, 7] = "-Condition";
									TargetEffectArrayCount++;
								}
							}
						}
					}
					break;
				// Friends follow the hero logic without the column 42 check. They add an extra
				// turn during the friend phase and write their own effect codes.
				case "friend":
					for ( CD_Insert_x = 0; CD_Insert_x < StaticData.ConditionSheet_Max; CD_Insert_x++ )
					if ( PassiveStageFriendConditionArray[ConditionInsertTargetInt, CD_Insert_x] != "U" && PassiveStageFriendConditionArray[ConditionInsertTargetInt, CD_Insert_x] != "B" )
					{
						for ( CD_Insert_y = 0; CD_Insert_y < CD_Insert_Search_ConditionArray_insert.Length; CD_Insert_y++ )
						{
							CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( "D", string.Empty );
							CD_I_Condition_Dummy_Insert = CD_I_Condition_Dummy_Insert.Replace( "U", string.Empty );
							CD_I_Condition_Dummy_Insert = CD_I_Condition_Dummy_Insert.Replace( "B", string.Empty );
							if ( CD_I_Condition_Dummy_Insert != "false" && CD_Insert_x == int.Parse( CD_I_Condition_Dummy_Insert ) )
							if ( StageFriendConditionArray[ConditionInsertTargetInt, CD_Insert_x] == "false" )
							{
								if ( !string.IsNullOrEmpty( CD_I_Condition_Dummy_Insert ) )
								if ( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] == "100" || ConditionRandomInt <= int.Parse( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] ) )
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "U", CD_I_Condition_Dummy_Insert ) || CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "B", CD_I_Condition_Dummy_Insert ) )
								{
									Type_CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( CD_I_Condition_Dummy_Insert, string.Empty );
									StageFriendConditionArray[ConditionInsertTargetInt, CD_Insert_x] = Type_CD_I_Condition_Dummy_Insert;
									StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = int.Parse( ConditionDataSheet.ConditionData[CD_Insert_x, 1] );
									if ( CD_Insert_x == 126 )
									ConditionInsert_HP_Full = true;
									// If a friend gains a condition during the "friend" phase,
									// with Push_Move_On off and Defense_Counter on, it gets one
									// more turn unless the runtime equality test against "99"
									// holds. For example, a row listing 3 turns in column 1 is
									// stored as 4.
									if ( TurnPhase == "friend" && !Push_Move_On && Defense_Counter == true && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x], "99" ) )
									StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] + 1;
								}
							}
							else
							if ( StageFriendConditionArray[ConditionInsertTargetInt, CD_Insert_x] == "U" && ConditionDataSheet.ConditionData[CD_Insert_x, 24] != "Dead" )
							{
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "U", CD_I_Condition_Dummy_Insert ) || CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "B", CD_I_Condition_Dummy_Insert ) )
								{
									if ( !string.IsNullOrEmpty( CD_I_Condition_Dummy_Insert ) )
									if ( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] == "100" || ConditionRandomInt <= int.Parse( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] ) )
									{
										Type_CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( CD_I_Condition_Dummy_Insert, string.Empty );
										StageFriendConditionArray[ConditionInsertTargetInt, CD_Insert_x] = Type_CD_I_Condition_Dummy_Insert;
										StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = int.Parse( ConditionDataSheet.ConditionData[CD_Insert_x, 1] );
										// Same extra-turn rule as on a fresh apply, so a refreshed
										// condition in the friend's own phase also gets the added
										// turn.
										if ( TurnPhase == "friend" && !Push_Move_On && Defense_Counter == true && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x], "99" ) )
										StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] + 1;
									}
								}
								else
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "D", CD_I_Condition_Dummy_Insert ) )
								{
									// Friend removal writes "1" into slot 4 of the effect entry
									// and "4" into slot 5, where the hero path writes only "2"
									// into slot 5.
									StageFriendConditionArray[ConditionInsertTargetInt, CD_Insert_x] = "false";
									StageFriendConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = 0;
									TargetEffectArray[TargetEffectArrayCount, 0] = "ConditionIcon";
									TargetEffectArray[TargetEffectArrayCount, 1] = ConditionDataSheet.ConditionData[CD_Insert_x, 0];
									TargetEffectArray[TargetEffectArrayCount, 2] = StageFriendArray[ConditionInsertTargetInt, 36];
									TargetEffectArray[TargetEffectArrayCount, 3] = StageFriendArray[ConditionInsertTargetInt, 37];
									TargetEffectArray[TargetEffectArrayCount, 4] = "1";
									TargetEffectArray[TargetEffectArrayCount, 5] = "4";
									TargetEffectArray[TargetEffectArrayCount, 6] = ConditionInsertTargetInt.ToString();
									TargetEffectArray[TargetEffectArrayCount, 7] = "-Condition";
									TargetEffectArrayCount++;
								}
							}
						}
					}
					break;
				// Enemies check column 24 for "Dead" on the fresh-apply path rather than the
				// refresh path. They also record who applied each condition.
				case "enemy":
					for ( CD_Insert_x = 0; CD_Insert_x < StaticData.ConditionSheet_Max; CD_Insert_x++ )
					if ( PassiveStageEnemyConditionArray[ConditionInsertTargetInt, CD_Insert_x] != "U" && PassiveStageEnemyConditionArray[ConditionInsertTargetInt, CD_Insert_x] != "B" )
					{
						for ( CD_Insert_y = 0; CD_Insert_y < CD_Insert_Search_ConditionArray_insert.Length; CD_Insert_y++ )
						{
							CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( "D", string.Empty );
							CD_I_Condition_Dummy_Insert = CD_I_Condition_Dummy_Insert.Replace( "U", string.Empty );
							CD_I_Condition_Dummy_Insert = CD_I_Condition_Dummy_Insert.Replace( "B", string.Empty );
							if ( CD_I_Condition_Dummy_Insert != "false" && CD_Insert_x == int.Parse( CD_I_Condition_Dummy_Insert ) )
							if ( StageEnemyConditionArray[ConditionInsertTargetInt, CD_Insert_x] == "false" && ConditionDataSheet.ConditionData[CD_Insert_x, 24] != "Dead" )
							{
								if ( !string.IsNullOrEmpty( CD_I_Condition_Dummy_Insert ) )
								if ( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] == "100" || ConditionRandomInt <= int.Parse( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] ) )
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "U", CD_I_Condition_Dummy_Insert ) || CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "B", CD_I_Condition_Dummy_Insert ) )
								{
									Type_CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( CD_I_Condition_Dummy_Insert, string.Empty );
									StageEnemyConditionArray[ConditionInsertTargetInt, CD_Insert_x] = Type_CD_I_Condition_Dummy_Insert;
									StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = int.Parse( ConditionDataSheet.ConditionData[CD_Insert_x, 1] );
									if ( CD_Insert_x == 126 )
									ConditionInsert_HP_Full = true;
									// The same extra-turn rule as for friends, keyed on the
									// "enemy" phase.
									if ( TurnPhase == "enemy" && !Push_Move_On && Defense_Counter == true && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x], "99" ) )
									StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] + 1;
									// A source other than "false" is stored per enemy and
									// condition. Passing "false" leaves whatever source was
									// recorded before.
									if ( DotFromHero != "false" )
									StageEnemyConditionTargetArray[ConditionInsertTargetInt, CD_Insert_x] = DotFromHero;
								}
							}
							else
							if ( StageEnemyConditionArray[ConditionInsertTargetInt, CD_Insert_x] == "U" )
							{
								// Unlike heroes and friends, an enemy's active "U" condition is
								// refreshed or removed even when its column 24 is "Dead".
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "U", CD_I_Condition_Dummy_Insert ) || CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "B", CD_I_Condition_Dummy_Insert ) )
								{
									if ( !string.IsNullOrEmpty( CD_I_Condition_Dummy_Insert ) )
									if ( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] == "100" || ConditionRandomInt <= int.Parse( ConditionDataSheet.ConditionData[int.Parse( CD_I_Condition_Dummy_Insert ), 31] ) )
									{
										Type_CD_I_Condition_Dummy_Insert = CD_Insert_Search_ConditionArray_insert[CD_Insert_y].Replace( CD_I_Condition_Dummy_Insert, string.Empty );
										StageEnemyConditionArray[ConditionInsertTargetInt, CD_Insert_x] = Type_CD_I_Condition_Dummy_Insert;
										StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = int.Parse( ConditionDataSheet.ConditionData[CD_Insert_x, 1] );
										if ( TurnPhase == "enemy" && !Push_Move_On && Defense_Counter == true && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x], "99" ) )
										StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] + 1;
										if ( DotFromHero != "false" )
										StageEnemyConditionTargetArray[ConditionInsertTargetInt, CD_Insert_x] = DotFromHero;
									}
								}
								else
								if ( CD_Insert_Search_ConditionArray_insert[CD_Insert_y] == Boo.Lang.Runtime.RuntimeServices.op_Addition( "D", CD_I_Condition_Dummy_Insert ) )
								{
									// Removal also resets the recorded source to "false", in
									// addition to the state and turn count.
									StageEnemyConditionArray[ConditionInsertTargetInt, CD_Insert_x] = "false";
									StageEnemyConditionTurnArray[ConditionInsertTargetInt, CD_Insert_x] = 0;
									StageEnemyConditionTargetArray[ConditionInsertTargetInt, CD_Insert_x] = "false";
									TargetEffectArray[TargetEffectArrayCount, 0] = "ConditionIcon";
									TargetEffectArray[TargetEffectArrayCount, 1] = ConditionDataSheet.ConditionData[CD_Insert_x, 0];
									TargetEffectArray[TargetEffectArrayCount, 2] = StageEnemyArray[ConditionInsertTargetInt, 36];
									TargetEffectArray[TargetEffectArrayCount, 3] = StageEnemyArray[ConditionInsertTargetInt, 37];
									TargetEffectArray[TargetEffectArrayCount, 4] = "1";
									TargetEffectArray[TargetEffectArrayCount, 5] = "3";
									TargetEffectArray[TargetEffectArrayCount, 6] = ConditionInsertTargetInt.ToString();
									TargetEffectArray[TargetEffectArrayCount, 7] = "-Condition";
									TargetEffectArrayCount++;
								}
							}
						}
					}
					break;
			}
		}
		// Block purge: every listed condition number is forced to "false" with zero turns for the
		// target, whether or not any requests were processed. Each listed number is passed to
		// int.Parse and used as a column index.
		if ( ConditionInsertBlock != "false" )
		{
			for ( CD_Insert_y = 0; CD_Insert_y < BlockConditionNum.Length; CD_Insert_y++ )
			{
				switch ( ConditionInsertTargetType )
				{
					case "hero":
						StageHeroConditionArray[ConditionInsertTargetInt, int.Parse( BlockConditionNum[CD_Insert_y])] = "false";
						StageHeroConditionTurnArray[ConditionInsertTargetInt, int.Parse( BlockConditionNum[CD_Insert_y])] = 0;
						break;
					case "friend":
						StageFriendConditionArray[ConditionInsertTargetInt, int.Parse( BlockConditionNum[CD_Insert_y])] = "false";
						StageFriendConditionTurnArray[ConditionInsertTargetInt, int.Parse( BlockConditionNum[CD_Insert_y])] = 0;
						break;
					case "enemy":
						StageEnemyConditionArray[ConditionInsertTargetInt, int.Parse( BlockConditionNum[CD_Insert_y])] = "false";
						StageEnemyConditionTurnArray[ConditionInsertTargetInt, int.Parse( BlockConditionNum[CD_Insert_y])] = 0;
						break;
				}
			}
		}
		// Both shared arrays are emptied so nothing from this call carries into the next one
		// through these fields.
		CD_Insert_Search_ConditionArray_insert = new string[0];
		BlockConditionNum = new string[0];
	}
	
	public virtual void GUI__NextEnemyButton()
	{
		// AliveCount serves as the found flag. The loops run to their end, but the !AliveCount
		// guard keeps the first match.
		AliveCount = false;
		// The forward search starts just after the current enemy. For example, with MaxEnemyCount
		// 5, current index 3 and only enemies 1 and 3 shown, index 4 fails and the wrap-around
		// finds 1.
		if ( ClickTargetCheckInt + 1 < MaxEnemyCount )
		{
			Enemy_AliveCount_i = ClickTargetCheckInt + 1;
			for ( ; Enemy_AliveCount_i < MaxEnemyCount; Enemy_AliveCount_i++ )
			if ( !AliveCount && (bool)StageEnemyImgArray[Enemy_AliveCount_i])
			{
				NextCharacterSelect = Enemy_AliveCount_i;
				AliveCount = true;
			}
		}
		if ( !AliveCount )
		{
			// The wrap-around includes ClickTargetCheckInt itself, so a lone living enemy is
			// selected again. If nothing matches, NextCharacterSelect keeps its earlier value.
			for ( Enemy_AliveCount_i = 0; Enemy_AliveCount_i <= ClickTargetCheckInt; Enemy_AliveCount_i++ )
			if ( !AliveCount && (bool)StageEnemyImgArray[Enemy_AliveCount_i])
			{
				NextCharacterSelect = Enemy_AliveCount_i;
				AliveCount = true;
			}
		}
		FirstClik = "true";
		TargetPositionX = int.Parse( StageEnemyArray[ClickTargetCheckInt, 36]);
		TargetPositionY = int.Parse( StageEnemyArray[ClickTargetCheckInt, 37]);
		ClickSelect = "enemy";
		CameraCenter( TargetPositionX, TargetPositionY );
		EnemyMenualSelect_InGame( NextCharacterSelect, true );
	}
	
	/// <summary>
	/// Because this method is static, every field and method it uses is static as well.
	/// </summary>
	public static void GUI__NextHeroFriendButton()
	{
		AliveCount = false;
		// From a hero, the order is: later heroes, then the first living friend when StageInFriend
		// is true, then heroes from 0 through the current one. For example, with heroes 0 and 2 of
		// 4 alive, current 2 and friend 1 alive, friend 1 is chosen before wrapping back to hero
		// 0.
		if ( ClickSelect == "hero" )
		{
			if ( ClickHeroCheckInt + 1 < MaxHeroCount )
			{
				NextHero_i = ClickHeroCheckInt + 1;
				for ( ; NextHero_i < MaxHeroCount; NextHero_i++ )
				if ( !AliveCount && (bool)StageHeroImgArray[NextHero_i])
				{
					NextCharacterSelect = NextHero_i;
					AliveCount = true;
					ClickSelect = "hero";
				}
			}
			if ( !AliveCount && StageInFriend == true )
			{
				for ( NextHero_i = 0; NextHero_i < MaxFriendCount; NextHero_i++ )
				if ( !AliveCount && (bool)StageFriendImgArray[NextHero_i])
				{
					NextCharacterSelect = NextHero_i;
					AliveCount = true;
					ClickSelect = "friend";
				}
			}
			if ( !AliveCount )
			{
				for ( NextHero_i = 0; NextHero_i <= ClickHeroCheckInt; NextHero_i++ )
				if ( (bool)StageHeroImgArray[NextHero_i] && !AliveCount && (bool)StageHeroImgArray[NextHero_i])
				{
					NextCharacterSelect = NextHero_i;
					AliveCount = true;
					ClickSelect = "hero";
				}
			}
		}
		else
		if ( ClickSelect == "friend" )
		{
			// From a friend, the forward search starts after ClickTargetCheckInt. It then falls
			// back to heroes 0 through ClickHeroCheckInt, and finally to friends from index 0,
			// which can reselect the current friend.
			if ( ClickTargetCheckInt + 1 < MaxFriendCount )
			{
				NextHero_i = ClickTargetCheckInt + 1;
				for ( ; NextHero_i < MaxFriendCount; NextHero_i++ )
				if ( !AliveCount && (bool)StageFriendImgArray[NextHero_i])
				{
					NextCharacterSelect = NextHero_i;
					AliveCount = true;
					ClickSelect = "friend";
				}
			}
			if ( !AliveCount )
			{
				for ( NextHero_i = 0; NextHero_i <= ClickHeroCheckInt; NextHero_i++ )
				if ( (bool)StageHeroImgArray[NextHero_i] && !AliveCount && (bool)StageHeroImgArray[NextHero_i])
				{
					NextCharacterSelect = NextHero_i;
					AliveCount = true;
					ClickSelect = "hero";
				}
			}
			if ( !AliveCount )
			{
				for ( NextHero_i = 0; NextHero_i < MaxFriendCount; NextHero_i++ )
				if ( !AliveCount && (bool)StageFriendImgArray[NextHero_i])
				{
					NextCharacterSelect = NextHero_i;
					AliveCount = true;
					ClickSelect = "friend";
				}
			}
		}
		else
		if ( ClickSelect == "guideTile" )
		{
			// From a guide tile, the first living hero wins, then the first living friend when
			// StageInFriend is true.
			for ( NextHero_i = 0; NextHero_i < MaxHeroCount; NextHero_i++ )
			if ( !AliveCount && (bool)StageHeroImgArray[NextHero_i])
			{
				NextCharacterSelect = NextHero_i;
				AliveCount = true;
				ClickSelect = "hero";
			}
			if ( !AliveCount && StageInFriend == true )
			{
				for ( NextHero_i = 0; NextHero_i < MaxFriendCount; NextHero_i++ )
				if ( !AliveCount && (bool)StageFriendImgArray[NextHero_i])
				{
					NextCharacterSelect = NextHero_i;
					AliveCount = true;
					ClickSelect = "friend";
				}
			}
			if ( !AliveCount )
			{
				NextHero_i = 0;
				for ( ; NextHero_i <= ClickHeroCheckInt; NextHero_i++ )
				if ( (bool)StageHeroImgArray[NextHero_i] && !AliveCount && (bool)StageHeroImgArray[NextHero_i])
				{
					NextCharacterSelect = NextHero_i;
					AliveCount = true;
					ClickSelect = "hero";
				}
			}
		}
		// Whichever loop matched has rewritten ClickSelect, so the dispatch follows the side that
		// was found. If ClickSelect still holds any other value, such as "guideTile" after a
		// fruitless search, nothing is selected.
		if ( ClickSelect == "hero" )
		{
			StaticDataSheet.Insert_Touch_Ok = false;
			FirstClik = "true";
			HeroMenualSelect_InGame( NextCharacterSelect, true );
		}
		else
		if ( ClickSelect == "friend" )
		{
			StaticDataSheet.Insert_Touch_Ok = false;
			FirstClik = "true";
			FriendMenualSelect_InGame( NextCharacterSelect, true );
		}
	}
	
	/// <summary>
	/// Only blocks touch insertion and raises AliveCharacterSearch_Do. The search itself runs in
	/// AliveCharacterSearch_Update, which lowers the flag on both outcomes.
	/// </summary>
	public virtual void AliveCharacterSearch()
	{
		StaticDataSheet.Insert_Touch_Ok = false;
		AliveCharacterSearch_Do = true;
	}
	
	public virtual void AliveCharacterSearch_Update()
	{
		StaticDataSheet.CameraTouch = false;
		AliveCount = false;
		// This uses the same forward-then-wrap order as the hero button, but over heroes only. A
		// hero qualifies when column 39 is "true" or "return" and column 63 is "true", or when
		// both columns 40 and 64 are "true"; && binds tighter than ||.
		if ( ClickHeroCheckInt + 1 < MaxHeroCount )
		{
			AliveCharacterSearch_i = ClickHeroCheckInt + 1;
			for ( ; AliveCharacterSearch_i < MaxHeroCount; AliveCharacterSearch_i++ )
			if ( !AliveCount && (bool)StageHeroImgArray[AliveCharacterSearch_i])
			if ( ( StageHeroArray[AliveCharacterSearch_i, 39] == "true" || StageHeroArray[AliveCharacterSearch_i, 39] == "return" ) && StageHeroArray[AliveCharacterSearch_i, 63] == "true" || StageHeroArray[AliveCharacterSearch_i, 40] == "true" && StageHeroArray[AliveCharacterSearch_i, 64] == "true" )
			{
				NextCharacterSelect = AliveCharacterSearch_i;
				AliveCount = true;
			}
		}
		if ( !AliveCount )
		{
			for ( AliveCharacterSearch_i = 0; AliveCharacterSearch_i <= ClickHeroCheckInt; AliveCharacterSearch_i++ )
			if ( (bool)StageHeroImgArray[AliveCharacterSearch_i] && !AliveCount && (bool)StageHeroImgArray[AliveCharacterSearch_i])
			if ( ( StageHeroArray[AliveCharacterSearch_i, 39] == "true" || StageHeroArray[AliveCharacterSearch_i, 39] == "return" ) && StageHeroArray[AliveCharacterSearch_i, 63] == "true" || StageHeroArray[AliveCharacterSearch_i, 40] == "true" && StageHeroArray[AliveCharacterSearch_i, 64] == "true" )
			{
				NextCharacterSelect = AliveCharacterSearch_i;
				AliveCount = true;
			}
		}
		// A qualifying hero is selected and both flags are cleared, so the next failed search will
		// play its sound.
		if ( AliveCount == true )
		{
			HeroMenualSelect_InGame( NextCharacterSelect, true );
			AliveCharacterSearch_Do = false;
			AliveCharacterTurnClipSound_Stop = false;
		}
		else
		{
			// When no hero qualifies, the system button sound plays unless
			// AliveCharacterTurnClipSound_Stop is set. That flag is then reset for next time and
			// EnemyturnStartMessage is called.
			if ( !AliveCharacterTurnClipSound_Stop )
			StaticFunction.ButtonClickSound( StaticSoundData.SystemButton_ClipSound );
			AliveCharacterTurnClipSound_Stop = false;
			EnemyturnStartMessage();
			AliveCharacterSearch_Do = false;
		}
	}
	
	/// <summary>
	/// Consumes one unit of the chosen item. SelectItemCount must already hold that item's stack
	/// size, since it is decremented before being written back.
	/// </summary>
	public virtual void ItemInventoryCalculation()
	{
		SelectItemCount--;
		// In "FullInventory" mode, UseSelectItemNum indexes InventoryDataSheet.Inventory directly.
		// Otherwise it indexes S_Inventory, whose column 0 holds the matching full-inventory row,
		// and the new count is copied there so both tables agree. For example, S_Inventory row 2
		// with column 0 "17" and count "3" leaves "2" in both that row and Inventory row 17.
		if ( StaticFunction.InventoryType == "FullInventory" )
		{
			InventoryDataSheet.Inventory[StaticData.UseSelectItemNum, 3] = SelectItemCount.ToString();
			SelectInventoryDataSheet = StaticData.UseSelectItemNum;
		}
		else
		{
			StaticFunction.S_Inventory[StaticData.UseSelectItemNum, 3] = SelectItemCount.ToString();
			SelectInventoryDataSheet = int.Parse( StaticFunction.S_Inventory[StaticData.UseSelectItemNum, 0]);
			InventoryDataSheet.Inventory[SelectInventoryDataSheet, 3] = StaticFunction.S_Inventory[StaticData.UseSelectItemNum, 3];
		}
		// Only an exact "0" empties the slot, setting columns 0 to 4 of the full-inventory row to
		// the string "null". The S_Inventory row keeps its "0".
		if ( InventoryDataSheet.Inventory[SelectInventoryDataSheet, 3] == "0" )
		{
			InventoryDataSheet.Inventory[SelectInventoryDataSheet, 0] = "null";
			InventoryDataSheet.Inventory[SelectInventoryDataSheet, 1] = "null";
			InventoryDataSheet.Inventory[SelectInventoryDataSheet, 2] = "null";
			InventoryDataSheet.Inventory[SelectInventoryDataSheet, 3] = "null";
			InventoryDataSheet.Inventory[SelectInventoryDataSheet, 4] = "null";
		}
	}
}

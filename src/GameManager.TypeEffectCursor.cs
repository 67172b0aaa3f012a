/*
 * Places cursor prefabs that show an attack on the board. The attack method puts a type marker on
 * the attacker's cell and an arrow pointing toward the target. The defense method then adds a
 * marker on the defender's cell, chosen from an underscore-separated list on the defender's row
 * and indexed by attack type. Defense_Cursor_On links the steps: the attack method sets it, the
 * defense method requires it, and DestroyAtteckTypeEffectCursor_Object clears it.
 * SkillUsePlayButton starts the skill-use phase once.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	public virtual void Creat_AtteckTypeEffectCursor(string AE_Cursor, int AE_Damage_HP, int AE_Damage_MP, int X_position, int Y_position, int Target_X, int Target_Y)
	{
		// Nothing is shown when attacker and target share a cell, so the direction checks below
		// always have some arrow to load.
		if (X_position == Target_X && Y_position == Target_Y)
		{
			return;
		}
		// "false" means there is no attack type and is tested before int.Parse. Only codes 0–7 are
		// drawn, and only when the attack does HP or MP damage.
		if (AE_Cursor != "false" && int.Parse(AE_Cursor) >= 0 && int.Parse(AE_Cursor) < 8 && (AE_Damage_HP > 0 || AE_Damage_MP > 0))
		{
			Defense_Cursor_On = true;
			UnityEngine.Object.Instantiate(
				UnityEngine.Resources.Load("Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_S_" + AE_Cursor, typeof(GameObject)),
				new Vector3(X_position, Y_position, StaticData.AttackMouseCursorDepth), Quaternion.Euler(0, -180, 0));
			// The offsets are reset on every call. They stay 0 for diagonal targets, so a diagonal
			// arrow sits on the attacker's own cell.
			ATEC_X_Pluse = 0;
			ATEC_Y_Pluse = 0;
			// Same row: for example, attacker x=5 and target x=2 give offset -1, so a left arrow
			// is placed at x=4.
			if (Y_position == Target_Y)
			{
				if (X_position > Target_X)
				{
					ATEC_X_Pluse = -1;
					AtteckTypeEffectCursor_ArrowObject =
						(GameObject) UnityEngine.Resources.Load("Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_Arrow_Left", typeof(GameObject));
				}
				else
				{
					ATEC_X_Pluse = 1;
					AtteckTypeEffectCursor_ArrowObject =
						(GameObject) UnityEngine.Resources.Load("Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_Arrow_Right", typeof(GameObject));
				}
			}
			// Same column: a target with a larger y gets the up arrow one cell higher.
			if (X_position == Target_X)
			{
				if (Y_position < Target_Y)
				{
					ATEC_Y_Pluse = 1;
					AtteckTypeEffectCursor_ArrowObject =
						(GameObject) UnityEngine.Resources.Load("Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_Arrow_Up", typeof(GameObject));
				}
				else
				{
					ATEC_Y_Pluse = -1;
					AtteckTypeEffectCursor_ArrowObject =
						(GameObject) UnityEngine.Resources.Load("Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_Arrow_Down", typeof(GameObject));
				}
			}
			// Diagonal targets only choose a prefab. On a shared column the strict inequalities
			// match neither branch, so the vertical arrow stays.
			if (Y_position < Target_Y)
			{
				if (Target_X < X_position)
				{
					AtteckTypeEffectCursor_ArrowObject = (GameObject) UnityEngine.Resources.Load(
						"Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_Arrow _XUL", typeof(GameObject));
				}
				else if (Target_X > X_position)
				{
					AtteckTypeEffectCursor_ArrowObject = (GameObject) UnityEngine.Resources.Load(
						"Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_Arrow _XUR", typeof(GameObject));
				}
			}
			if (Y_position > Target_Y)
			{
				if (Target_X < X_position)
				{
					AtteckTypeEffectCursor_ArrowObject = (GameObject) UnityEngine.Resources.Load(
						"Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_Arrow _XDL", typeof(GameObject));
				}
				else if (Target_X > X_position)
				{
					AtteckTypeEffectCursor_ArrowObject = (GameObject) UnityEngine.Resources.Load(
						"Prefab/Attack_Select_Cursor_S/Attack_Select_Cursor_Arrow _XDR", typeof(GameObject));
				}
			}
			UnityEngine.Object.Instantiate(AtteckTypeEffectCursor_ArrowObject,
				new Vector3(X_position + ATEC_X_Pluse, Y_position + ATEC_Y_Pluse, StaticData.AttackMouseCursorDepth), Quaternion.Euler(0, -180, 0));
			// Cleared after use so a later call cannot instantiate a stale prefab.
			AtteckTypeEffectCursor_ArrowObject = null;
		}
	}

	public virtual void Creat_DefenseTypeEffectCursor(string AttackTypeCursor, string CDTE_X_DefenseType,
		int CDTE_X_DefenseTargetInt)
	{
		// Runs only after an attack cursor was placed, and accepts only codes 0–5.
		if (Defense_Cursor_On == true && AttackTypeCursor != "false" && int.Parse(AttackTypeCursor) >= 0 &&
		    int.Parse(AttackTypeCursor) < 6)
		{
			// The type can be a word or its numeric code. Hero rows read column 66 and enemy and
			// friend rows read column 58. Columns 36 and 37 hold the cell's x and y.
			if (CDTE_X_DefenseType == "hero" || CDTE_X_DefenseType == "2")
			{
				CDTE_DefenseStrongWeak_Array = StageHeroArray[CDTE_X_DefenseTargetInt, 66].Split("_"[0]);
				CDTE_X_position = int.Parse(StageHeroArray[CDTE_X_DefenseTargetInt, 36]);
				CDTE_Y_position = int.Parse(StageHeroArray[CDTE_X_DefenseTargetInt, 37]);
			}
			else if (CDTE_X_DefenseType == "enemy" || CDTE_X_DefenseType == "3")
			{
				CDTE_DefenseStrongWeak_Array = StageEnemyArray[CDTE_X_DefenseTargetInt, 58].Split("_"[0]);
				CDTE_X_position = int.Parse(StageEnemyArray[CDTE_X_DefenseTargetInt, 36]);
				CDTE_Y_position = int.Parse(StageEnemyArray[CDTE_X_DefenseTargetInt, 37]);
			}
			else if (CDTE_X_DefenseType == "friend" || CDTE_X_DefenseType == "4")
			{
				CDTE_DefenseStrongWeak_Array = StageFriendArray[CDTE_X_DefenseTargetInt, 58].Split("_"[0]);
				CDTE_X_position = int.Parse(StageFriendArray[CDTE_X_DefenseTargetInt, 36]);
				CDTE_Y_position = int.Parse(StageFriendArray[CDTE_X_DefenseTargetInt, 37]);
			}
			// Entries of 1 or less show nothing. Otherwise the entry also picks the prefab, so an
			// entry of "3" loads Defense_Select_Cursor_S_3.
			if (int.Parse(CDTE_DefenseStrongWeak_Array[int.Parse(AttackTypeCursor)]) > 1)
			{
				UnityEngine.Object.Instantiate(
					UnityEngine.Resources.Load("Prefab/Defense_Select_Cursor_S/Defense_Select_Cursor_S_" +
					                           CDTE_DefenseStrongWeak_Array[int.Parse(AttackTypeCursor)], typeof(GameObject)),
					new Vector3(CDTE_X_position, CDTE_Y_position, StaticData.AttackMouseCursorDepth + 0.001f),
					Quaternion.Euler(0, -180, 0));
			}
		}
	}

	public virtual void DestroyAtteckTypeEffectCursor_Object()
	{
		// Destroys nothing here. It sets the static flag and clears Defense_Cursor_On, so defense
		// cursors stay off until the next attack cursor.
		StaticData.AttackType_Cursor_Off = true;
		Defense_Cursor_On = false;
	}

	public virtual void SkillUsePlayButton(bool SkillUsePlayClickSound)
	{
		// Acts as a latch: once the flag is true, later presses play no sound and do not restart
		// the phase.
		if (!GUI__SkillUseOkButton_On)
		{
			if (SkillUsePlayClickSound == true)
			{
				StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
			}
			SkillUsePlay_Phase = "Start";
			GUI__SkillUseOkButton_On = true;
		}
	}
}

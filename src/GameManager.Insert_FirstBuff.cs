/*
 * Applies one opening condition, chosen by the row StartFirstBuff_Int of
 * ConditionDataSheet.FirstConditionData, as a string-keyed state machine held in
 * Insert_FirstBuff_Phase. Each call runs one phase, so the method must be called repeatedly. Over
 * those calls it inserts the condition into each hero, friend and enemy slot of the target group,
 * one slot per call, using FirstBuff_i as the shared slot index. It then plays the effect on every
 * target, waits one second and finishes in End.
 */
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

public partial class GameManager : MonoBehaviour
{
	public virtual void Insert_FirstBuff()
	{
		int num;
		int num2;
		switch (Insert_FirstBuff_Phase)
		{
		case "Start":
			// Column 3 holds the target group ("Hero", "Friend", "Ally", "Enemy", "All" or
			// "false"), and column 4 holds the condition number passed to ConditionInsert.
			First_Condition_Target_Array = ConditionDataSheet.FirstConditionData[StartFirstBuff_Int, 3];
			First_Insert_Condition_Num = ConditionDataSheet.FirstConditionData[StartFirstBuff_Int, 4];
			print(StartFirstBuff_Int);
			print(First_Condition_Target_Array);
			print(First_Insert_Condition_Num);
			// Rows 4 and 17 have side effects of their own, set here before any insertion.
			if (StartFirstBuff_Int == 4)
			{
				BonusItemGet_Amount = 2;
			}
			if (StartFirstBuff_Int == 17)
			{
				StaticData.View_All_Drop_Item = "true";
			}
			// A target of "false" skips insertion and the effect and goes straight to End.
			// Otherwise the slot index restarts at 0 for the hero pass.
			if (!(First_Condition_Target_Array == "false"))
			{
				Insert_FirstBuff_Phase = "Insert_condition_Hero";
				FirstBuff_i = 0;
			}
			else
			{
				Insert_FirstBuff_Phase = "End";
			}
			break;
		case "Insert_condition_Hero":
			// "Ally" covers heroes and friends, and "All" covers every group. A non-matching
			// target moves on to the friend phase with FirstBuff_i still 0.
			if (First_Condition_Target_Array == "Hero" || First_Condition_Target_Array == "Ally" || First_Condition_Target_Array == "All")
			{
				ConditionInsert("hero", FirstBuff_i, First_Insert_Condition_Num, "false");
				Insert_FirstBuff_Phase = "Insert_condition_Hero_Loop";
			}
			else
			{
				Insert_FirstBuff_Phase = "Insert_condition_Friend";
			}
			break;
		case "Insert_condition_Hero_Loop":
			// The index is pre-incremented. With MaxHeroCount 3, slots 0, 1 and 2 get the
			// condition, then 3 fails the test and the index resets to 0.
			num2 = (FirstBuff_i = FirstBuff_i + 1);
			if (num2 < MaxHeroCount)
			{
				Insert_FirstBuff_Phase = "Insert_condition_Hero";
				break;
			}
			num2 = (FirstBuff_i = 0);
			// With no friends the friend phase is bypassed, so ConditionInsert is never called for
			// slot 0 of an empty group.
			if (num2 < MaxFriendCount)
			{
				Insert_FirstBuff_Phase = "Insert_condition_Friend";
			}
			else
			{
				Insert_FirstBuff_Phase = "Insert_condition_Enemy";
			}
			break;
		case "Insert_condition_Friend":
			if (First_Condition_Target_Array == "Friend" || First_Condition_Target_Array == "Ally" || First_Condition_Target_Array == "All")
			{
				ConditionInsert("friend", FirstBuff_i, First_Insert_Condition_Num, "false");
				Insert_FirstBuff_Phase = "Insert_condition_Friend_Loop";
			}
			else
			{
				Insert_FirstBuff_Phase = "Insert_condition_Enemy";
			}
			break;
		case "Insert_condition_Friend_Loop":
			num = (FirstBuff_i = FirstBuff_i + 1);
			if (num < MaxFriendCount)
			{
				Insert_FirstBuff_Phase = "Insert_condition_Friend";
				break;
			}
			// The index is reset so the enemy pass starts at slot 0.
			num = (FirstBuff_i = 0);
			Insert_FirstBuff_Phase = "Insert_condition_Enemy";
			break;
		case "Insert_condition_Enemy":
			if (First_Condition_Target_Array == "Enemy" || First_Condition_Target_Array == "All")
			{
				ConditionInsert("enemy", FirstBuff_i, First_Insert_Condition_Num, "false");
				Insert_FirstBuff_Phase = "Insert_condition_Enemy_Loop";
			}
			else
			{
				Insert_FirstBuff_Phase = "Effect";
			}
			break;
		case "Insert_condition_Enemy_Loop":
			num = (FirstBuff_i = FirstBuff_i + 1);
			if (num < MaxEnemyCount)
			{
				Insert_FirstBuff_Phase = "Insert_condition_Enemy";
				break;
			}
			num = (FirstBuff_i = 0);
			Insert_FirstBuff_Phase = "Effect";
			break;
		case "Effect":
			// The camera centres on slot 0 of the target group, with columns 36 and 37 parsed as
			// its coordinates. The Friend branch first checks that slot 0 exists.
			switch (First_Condition_Target_Array)
			{
			case "Hero":
			case "Ally":
			case "All":
				CameraCenter(int.Parse(StageHeroArray[0, 36]), int.Parse(StageHeroArray[0, 37]));
				break;
			case "Enemy":
				CameraCenter(int.Parse(StageEnemyArray[0, 36]), int.Parse(StageEnemyArray[0, 37]));
				break;
			case "Friend":
				if (MaxFriendCount > 0)
				{
					CameraCenter(int.Parse(StageFriendArray[0, 36]), int.Parse(StageFriendArray[0, 37]));
				}
				break;
			}
			// FirstBuff_i is reused as the loop counter. Column 1 of the row names the effect
			// played at each target's position.
			if (First_Condition_Target_Array == "Hero" || First_Condition_Target_Array == "Ally" || First_Condition_Target_Array == "All")
			{
				for (FirstBuff_i = 0; FirstBuff_i < MaxHeroCount; FirstBuff_i++)
				{
					Condition_In_Effect(ConditionDataSheet.FirstConditionData[StartFirstBuff_Int, 1], int.Parse(StageHeroArray[FirstBuff_i, 36]), int.Parse(StageHeroArray[FirstBuff_i, 37]));
				}
			}
			if (First_Condition_Target_Array == "Friend" || First_Condition_Target_Array == "Ally" || First_Condition_Target_Array == "All")
			{
				for (FirstBuff_i = 0; FirstBuff_i < MaxFriendCount; FirstBuff_i++)
				{
					Condition_In_Effect(ConditionDataSheet.FirstConditionData[StartFirstBuff_Int, 1], int.Parse(StageFriendArray[FirstBuff_i, 36]), int.Parse(StageFriendArray[FirstBuff_i, 37]));
				}
			}
			if (First_Condition_Target_Array == "Enemy" || First_Condition_Target_Array == "All")
			{
				for (FirstBuff_i = 0; FirstBuff_i < MaxEnemyCount; FirstBuff_i++)
				{
					Condition_In_Effect(ConditionDataSheet.FirstConditionData[StartFirstBuff_Int, 1], int.Parse(StageEnemyArray[FirstBuff_i, 36]), int.Parse(StageEnemyArray[FirstBuff_i, 37]));
				}
			}
			StaticFunction.ButtonClickSound(92);
			// The deadline is one second ahead, and Effect_Wait checks Time.time against it on
			// each call.
			FirstBuff_Wait = Time.time + 1f;
			Insert_FirstBuff_Phase = "Effect_Wait";
			break;
		case "Effect_Wait":
			if (!(Time.time < FirstBuff_Wait))
			{
				Insert_FirstBuff_Phase = "End";
			}
			break;
		case "End":
			// End leaves the phase as "End", so any further call repeats these two steps.
			Insert_FirstBuff_On = false;
			TurnMessagePlayer();
			break;
		}
	}

	public virtual void Main()
	{
	}
}

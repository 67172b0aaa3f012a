/*
 * Runs a timed tug-of-war bar while the static AI_Part flag is set. Each frame, Update adds the
 * player's and the AI's counts from GameManager to a 0.5 centre to get a bar fill, and writes a
 * matching percentage back to GameManager.Momentum_DamagePercent. Button_Push raises the player
 * count, while a difficulty-based timer lowers the AI count. A repeating drum sound plays at an
 * interval that depends on that percentage. Start zeroes both counts. Whenever AI_Part is false,
 * every bar object is hidden.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class Momentum_Script : MonoBehaviour
{
	float Test_Delay;
	float Drum_TimeMax = 1.9f;
	float Drum_TimeMin = 1.6f;
	string L_Push_SpriteNum;
	string R_Push_SpriteNum;
	float Bar_Data;
	public Image Bar;
	float WaitMessage;
	public float Bar_Movement;
	public float AI_Delay;
	public float AI_CountTime;
	public Text AI_Text;
	int AI_DamagePercent;
	float Wait_WarDrum;
	public float Drum_WaitTime;
	[System.NonSerialized]
	public static bool AI_Part;
	public GameObject FriendSideBar;
	public GameObject EnemySideBar;
	public GameObject Push_L;
	public GameObject Push_R;
	public GameObject Long_Bar;

	public virtual void Awake()
	{
		Push_L.SetActive(value: false);
		Push_R.SetActive(value: false);
		Long_Bar.SetActive(value: false);
		EnemySideBar.SetActive(value: false);
		FriendSideBar.SetActive(value: false);
	}

	public virtual void Start()
	{
		// Test_Delay scales each difficulty's base delay; for Difficult_Num 1 the AI acts every
		// 0.1 × 1.8 = 0.18 s. Any other Difficult_Num keeps the AI_Delay set in the inspector.
		Test_Delay = 1.8f;
		if (StaticDataSheet.Difficult_Num == 3)
		{
			AI_Delay = 0.17f * Test_Delay;
		}
		else if (StaticDataSheet.Difficult_Num == 0)
		{
			AI_Delay = 0.14f * Test_Delay;
		}
		else if (StaticDataSheet.Difficult_Num == 1)
		{
			AI_Delay = 0.1f * Test_Delay;
		}
		else if (StaticDataSheet.Difficult_Num == 2)
		{
			AI_Delay = 0.09f * Test_Delay;
		}
		AI_Text.resizeTextMaxSize = (int)(40 * 1 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		// Zeroing both counts puts the bar back at its 0.5 centre when the round starts.
		GameManager.Momentum_Count = 0;
		GameManager.Momentum_AI_Count = 0;
		float[] momentum_Data = GameManager.Momentum_Data;
		if (RuntimeServices.EqualityOperator(momentum_Data, 0))
		{
			L_Push_SpriteNum = "0";
		}
		else if (RuntimeServices.EqualityOperator(momentum_Data, 1))
		{
			L_Push_SpriteNum = "8";
		}
		else if (RuntimeServices.EqualityOperator(momentum_Data, 2))
		{
			L_Push_SpriteNum = "4";
		}
		else if (RuntimeServices.EqualityOperator(momentum_Data, 3))
		{
			L_Push_SpriteNum = "3";
		}
		else if (RuntimeServices.EqualityOperator(momentum_Data, 4))
		{
			R_Push_SpriteNum = "1";
		}
		else if (RuntimeServices.EqualityOperator(momentum_Data, 5))
		{
			R_Push_SpriteNum = "5";
		}
		else if (RuntimeServices.EqualityOperator(momentum_Data, 6))
		{
			R_Push_SpriteNum = "9";
		}
		else if (RuntimeServices.EqualityOperator(momentum_Data, 7))
		{
			R_Push_SpriteNum = "13";
		}
		else if (RuntimeServices.EqualityOperator(momentum_Data, 8))
		{
			R_Push_SpriteNum = "10";
		}
	}

	public virtual void Update()
	{
		// The two counts pull in opposite directions around the centre; counts of 0.3 and -0.05
		// give a fill of 0.75.
		Bar_Data = 0.5f + GameManager.Momentum_Count + GameManager.Momentum_AI_Count;
		// The offset from centre is scaled to an integer and then halved into a percentage: an
		// offset of 0.25 gives 2500, then roughly 50. A bar below centre gives a negative value.
		AI_DamagePercent = (int)Mathf.Ceil((Bar_Data - 0.5f) * 10000f);
		GameManager.Momentum_DamagePercent = Mathf.Ceil(AI_DamagePercent * 0.01f * 2f);
		if (AI_Part == true)
		{
			// Fires once AI_CountTime has passed, then schedules the next AI step AI_Delay seconds
			// later.
			if (!(AI_CountTime >= Time.time))
			{
				GameManager.Momentum_AI_Count -= Bar_Movement;
				AI_CountTime = Time.time + AI_Delay;
			}
			Push_L.SetActive(value: true);
			Push_R.SetActive(value: true);
			Long_Bar.SetActive(value: true);
			EnemySideBar.SetActive(value: true);
			FriendSideBar.SetActive(value: true);
			Bar.fillAmount = Bar_Data;
			AI_Text.text = GameManager.Momentum_DamagePercent + "%";
			if (GameManager.Momentum_DamagePercent > 100)
			{
				Drum_WaitTime = Drum_TimeMin;
			}
			else
			{
				// At 50%, this gives 1.9 − 1.6 × 0.5 = 1.1 s between drum sounds. Above 100%, the
				// interval is fixed at Drum_TimeMin instead.
				Drum_WaitTime = Drum_TimeMax - Drum_TimeMin * GameManager.Momentum_DamagePercent * 0.01f;
			}
			// Uses the same timer pattern as the AI step: play, then push Wait_WarDrum forward by
			// Drum_WaitTime.
			if (!(Wait_WarDrum >= Time.time))
			{
				StaticFunction.ButtonClickSound(95);
				Wait_WarDrum = Time.time + Drum_WaitTime;
			}
		}
		else
		{
			Push_L.SetActive(value: false);
			Push_R.SetActive(value: false);
			Long_Bar.SetActive(value: false);
			EnemySideBar.SetActive(value: false);
			FriendSideBar.SetActive(value: false);
		}
	}

	public virtual void Button_Push()
	{
		// Each press moves the bar twice as far as one AI step, so the player must press at least
		// half as often as the AI acts to hold the centre.
		GameManager.Momentum_Count += Bar_Movement * 2f;
	}
}

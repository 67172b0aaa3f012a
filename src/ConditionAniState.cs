/*
 * Shows a looping condition-effect animation for the parent character. An object named
 * "1_NowEffect" displays only entry 9 of StaticData.ConditionEffectArray, recomputed when the
 * parent raises NowCharacterConditionEffectArray_Cal_1. Any other object scans every entry except
 * 9 when NowCharacterConditionEffectArray_Cal is raised and keeps the one with the most remaining
 * turns. Each branch clears its own flag, so the choice holds until the parent asks again. Every
 * frame the chosen sprite sheet is shown, or the renderer is hidden when none is chosen, and the
 * column advances every 0.18 seconds.
 */
using UnityEngine;

[System.Serializable]
public class ConditionAniState : MonoBehaviour
{
	CharacterState ParentScript;
	/// <summary>
	/// Seconds between animation frames, set to 0.18 in Start.
	/// </summary>
	float f_timePercent;
	/// <summary>
	/// The first column change waits until Time.time reaches 0.18.
	/// </summary>
	public ConditionAniState()
	{
		f_nextTime2 = 0.18f;
	}
	GameObject ParentObject;
	string Object_Name;
	/// <summary>
	/// Largest remaining turn count seen so far in the current scan, used to compare candidates.
	/// </summary>
	int NowConditionTurn;
	/// <summary>
	/// Resources path of the chosen sprite sheet; null means no active effect, and Update then
	/// hides the renderer.
	/// </summary>
	string ConditionEffectImage;
	int ConditionNowEffect_X;
	/// <summary>
	/// Width and height of one cell in UV units, equal to 1 divided by the sheet's cell count per
	/// side.
	/// </summary>
	float ConditionEffect_Frame;
	float ConditionNowEffect_Y;
	int ConditionEffect_i;
	float f_nextTime;
	/// <summary>
	/// Time.time at or after which the next column is shown.
	/// </summary>
	float f_nextTime2;

	public virtual void Start()
	{
		// The object's name, read once here, selects which branch Update follows.
		Object_Name = name;
		
		// Requires a CharacterState on the parent, because Update uses it with no null check.
		ParentScript = (CharacterState)gameObject.transform.parent.gameObject.GetComponent("CharacterState");
		
		ConditionNowEffect_X = 0;
		f_timePercent = 0.18f;
		
		ConditionEffectImage = null;
	}
	
	public virtual void Update()
	{
		
		if(Object_Name == "1_NowEffect")
		{
			if(ParentScript.NowCharacterConditionEffectArray_Cal_1 == true)
			{
				ConditionEffectImage = null;
				
				if(ParentScript.Character_Type == "hero")
				{
					// Column 0 of the entry is the index into the per-character turn table; a
					// value above 0 means the condition is active.
					if(GameManager.StageHeroConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[9,0])] > 0)
					{
						ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[9,1]);
						// Column 2 is the number of cells per side and column 3 is the row. For
						// example, 4 cells and row 2 give a cell size of 0.25 and a Y offset of
						// 0.5.
						ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[9,2]));
						ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[9,2]))*float.Parse(StaticData.ConditionEffectArray[9,3]);
					}
				}
				else if(ParentScript.Character_Type == "enemy")
				{
					if(GameManager.StageEnemyConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[9,0])] > 0)
					{
						ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[9,1]);
						ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[9,2]));
						ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[9,2]))*float.Parse(StaticData.ConditionEffectArray[9,3]);
					}
				}
				else if(ParentScript.Character_Type == "friend")
				{
					if(GameManager.StageFriendConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[9,0])] > 0)
					{
						ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[9,1]);
						ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[9,2]));
						ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[9,2]))*float.Parse(StaticData.ConditionEffectArray[9,3]);
					}
				}
				
				// Clearing the flag keeps this choice until the parent raises it again.
				ParentScript.NowCharacterConditionEffectArray_Cal_1 = false;
			}
		}
		else if(ParentScript.NowCharacterConditionEffectArray_Cal == true)
		{
			// Resetting to null makes the first active entry in the scan the starting candidate,
			// whatever turn count the previous scan left behind.
			ConditionEffectImage = null;
			
			// 컨디션 이펙트의 갯수를 가져온다
			for(ConditionEffect_i = 0; ConditionEffect_i < StaticData.ConditionEffectArrayMax;ConditionEffect_i++)
			{
				if(ParentScript.Character_Type == "hero")
				{
					// Entry 9 is shown only by the "1_NowEffect" object, so this scan skips it.
					if(ConditionEffect_i != 9)
					{
						if(GameManager.StageHeroConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])] > 0)
						{
							// The first active entry is taken outright, and later ones replace it
							// only with strictly more turns. On a tie, the earlier entry in the
							// array wins.
							if(ConditionEffectImage == null)
							{
								ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[ConditionEffect_i,1]);
								NowConditionTurn = GameManager.StageHeroConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])];
								ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]));
								ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]))*float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,3]);
							}
							else if(NowConditionTurn < GameManager.StageHeroConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])])
							{
								ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[ConditionEffect_i,1]);
								NowConditionTurn = GameManager.StageHeroConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])];
								ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]));
								ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]))*float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,3]);
							}
						}
					}
				}
				else if(ParentScript.Character_Type == "enemy")
				{
					if(ConditionEffect_i != 9)
					{
						if(GameManager.StageEnemyConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])] > 0)
						{
							if(ConditionEffectImage == null)
							{
								ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[ConditionEffect_i,1]);
								NowConditionTurn = GameManager.StageEnemyConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])];
								ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]));
								ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]))*float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,3]);
							}
							else if(NowConditionTurn < GameManager.StageEnemyConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])])
							{
								ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[ConditionEffect_i,1]);
								NowConditionTurn = GameManager.StageEnemyConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])];
								ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]));
								ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]))*float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,3]);
							}
						}
					}

				}
				else if(ParentScript.Character_Type == "friend")
				{
					if(ConditionEffect_i != 9)
					{
						if(GameManager.StageFriendConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])] > 0)
						{
							if(ConditionEffectImage == null)
							{
								ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[ConditionEffect_i,1]);
								NowConditionTurn = GameManager.StageFriendConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])];
								ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]));
								ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]))*float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,3]);
							}
							else if(NowConditionTurn < GameManager.StageFriendConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])])
							{
								ConditionEffectImage = ("Texture/A0_ConditionEffect/ConditionEffect_" + StaticData.ConditionEffectArray[ConditionEffect_i,1]);
								NowConditionTurn = GameManager.StageFriendConditionTurnArray[ParentScript.Character_Num,int.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,0])];
								ConditionEffect_Frame = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]));
								ConditionNowEffect_Y = (1/float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,2]))*float.Parse(StaticData.ConditionEffectArray[ConditionEffect_i,3]);
							}
						}
					}
				}
			}
			
			// Clearing keeps this choice, and with it the shown or hidden state, until the parent
			// raises the flag again.
			ParentScript.NowCharacterConditionEffectArray_Cal = false;
		}
		
		
		if(ConditionEffectImage == null)
		{
			GetComponent<Renderer>().enabled = false;
		}
		else
		{
			// A scale of one cell on each axis shows a single frame of the sheet.
			GetComponent<Renderer>().material.mainTextureScale = new Vector2(ConditionEffect_Frame ,ConditionEffect_Frame);
			// The texture is loaded and reassigned on every frame while an effect is chosen.
			transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load(ConditionEffectImage, typeof(Texture2D));
			GetComponent<Renderer>().enabled = true;
		}
		
		
		
				// 타임을 구하고
		f_nextTime = Time.time;
		
		// 타임에 제한
		if(f_nextTime >= f_nextTime2)
		{
			// UV값을 바꿔준다
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2(ConditionEffect_Frame*ConditionNowEffect_X,ConditionNowEffect_Y);
			
			// The next deadline is counted from the current time, so a late frame pushes later
			// ones back instead of catching up.
			f_nextTime2 = Time.time + f_timePercent;
			
			// Columns run 0, 1, 2, 3 and then wrap to 0. With 4 cells per side, that gives offsets
			// 0, 0.25, 0.5 and 0.75.
			if(ConditionNowEffect_X >= 3)
			{
				ConditionNowEffect_X = 0;
			}
			else
			{
				ConditionNowEffect_X ++;
			}
		}	
	}
	
	public virtual void Main()
	{
	}
}

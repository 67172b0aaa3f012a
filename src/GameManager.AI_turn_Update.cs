/*
 * Runs the turn for every non-hero character, one step per call: AI_turn_Update reads AI_Phase,
 * does that step's work and names the next phase, and "Wait" holds until AI_WaitTime passes before
 * moving to WaitNext_AI_Phase. For each entry in AI_Character_Data it goes through these stages:
 * condition damage over time, a target search (a provoked target first, otherwise the nearest
 * living opponent in view), skill choice, movement toward an attack spot or just toward the
 * target, the attack itself, its effects and numbers, death handling, victory check and momentum,
 * and then the next character. Turn_End re-arms every living character and hands control back to
 * the heroes or to a turn event. "TurnMessage" and "Move_Wait" do nothing in this method, so code
 * outside it has to move AI_Phase on from them. CharacterSkipMove moves a character straight to
 * its destination and sets the same end flags a finished move animation would.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour
{
	// 예전 상점 버튼이 읽는 언어 ("eng", "han")와 턴 ("hero" 일 때만 상점 사용)
	public static string NowLanguage => StaticData.Language[StaticDataSheet.LanguageInt] == "Eng" ? "eng" : "han";

	/// <summary>
	/// A read-only view of TurnPhase, so it reports the side string that Character_Start writes and
	/// the null that Turn_End writes.
	/// </summary>
	public static string StageTurn => TurnPhase;

	public bool DEBUG_MODE = false;

	//적, 아군 턴 진행
	public virtual void AI_turn_Update()
	{
		// Enemy arrays are the default and AI_ArrayTo 4 swaps in the friend arrays. Arrays are
		// references, so writes through these locals change the stage arrays themselves.
		// AI_ArrayTo is set in Character_Start on an earlier call, which is why the character's
		// side is fixed before the phase that first uses these locals.
		string[,] AI_Array = StageEnemyArray;
		GameObject[] AI_ImgArray = StageEnemyImgArray;
		string[,] AI_ConditionArray = StageEnemyConditionArray;
		int[,] AI_ConditionTurnArray = StageEnemyConditionTurnArray;
		// AI_TargetType goes only to AoutoMove_Cal: 4 gives "friend", 3 gives "enemy", and 2 or
		// any other value keeps "hero".
		string AI_Type = "enemy";
		string AI_TargetType = "hero";
		if (AI_ArrayTo == 4)
		{
			AI_Array = StageFriendArray;
			AI_ImgArray = StageFriendImgArray;
			AI_ConditionArray = StageFriendConditionArray;
			AI_ConditionTurnArray = StageFriendConditionTurnArray;
			AI_Type = "friend";
		}
		if (AI_AttackTargetArrayType == 4)
			AI_TargetType = "friend";
		else if (AI_AttackTargetArrayType == 3)
			AI_TargetType = "enemy";
		switch (AI_Phase)
		{
			case "Wait":
				// Stays in Wait while AI_WaitTime is at or after the current time. For example,
				// with AI_WaitTime 10.5 it waits at Time.time 10.2 and moves on at 10.6. An
				// AI_WaitTime of 0 passes on the next call.
				if (!(AI_WaitTime >= Time.time))
					AI_Phase = WaitNext_AI_Phase;
				break;
			// Locks touch input and the camera and marks an animation as running for the whole AI
			// turn. It then restarts the character index at 0 and parks in "TurnMessage" while the
			// enemy turn message shows.
			case "Start":
				//턴 시작, 적 턴 메세지
				FirstClik = "AIPart";
				GameButtonClear();
				ClearTargetObjectArray();
				StaticDataSheet.Insert_Touch_Ok = false;
				StaticDataSheet.CameraTouch = false;
				StaticDataSheet.Animation_Effect_ing = true;
				CharacterProkedCal();
				AI_Reset();
				AI_Character_Int = 0;
				AI_Phase = "TurnMessage";
				TurnMessageEnemy();
				break;
			// Nothing advances from here inside this method.
			case "TurnMessage":
				break;
			// With AI_Character_Data_Count 3, indices 0, 1 and 2 act and then the turn ends.
			case "Loop_End_Cal":
				if (AI_Character_Int < AI_Character_Data_Count)
					AI_Phase = "Character_Start";
				else
					AI_Phase = "Turn_End";
				break;
			// Column 0 holds the side ("friend" gives 4, any other string gives 3), so AI_ArrayTo
			// is only ever 3 or 4 after this point. Column 1 is the row index in that side's
			// arrays. Because the locals at the top were picked on this call, the array switch
			// takes effect in Character_Dot on the next call.
			case "Character_Start":
				if (AI_Character_Data[AI_Character_Int, 0] == "friend")
					AI_ArrayTo = 4;
				else
					AI_ArrayTo = 3;
				TurnPhase = AI_Character_Data[AI_Character_Int, 0];
				AI_ArrayCount = int.Parse(AI_Character_Data[AI_Character_Int, 1]);
				Move_Only = false;
				AI_Phase = "Character_Dot";
				break;
			// Skipped characters advance the index here because they never reach Character_End.
			case "Character_Dot":
				//사망했거나 없는 캐릭터는 넘김
				if (AI_Array[AI_ArrayCount, 35] != "0" || !AI_ImgArray[AI_ArrayCount])
				{
					AI_Character_Int++;
					AI_Phase = "Loop_End_Cal";
					break;
				}
				// Momentum counters start at zero for each character so that Momentum_Action only
				// sees what this character's action adds.
				Mometum_Friend_Data = 0;
				Mometum_Enemy_Data = 0;
				CameraCenter(int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]));
				SelectCursorCenter(int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]));
				//컨디션 턴 감소, 도트 데미지
				CounditionDot_Hp = 0;
				CounditionDot_Mp = 0;
				ConditionDead = false;
				for (Turn_j = 0; Turn_j < StaticData.ConditionSheet_Max; Turn_j++)
				{
					if (AI_ConditionArray[AI_ArrayCount, Turn_j] == "U")
					{
						if (int.Parse(ConditionDataSheet.ConditionData[Turn_j, 7]) != 0)
							CounditionDot_Hp = Mathf.CeilToInt(int.Parse(ConditionDataSheet.ConditionData[Turn_j, 7]) * 0.01f * int.Parse(AI_Array[AI_ArrayCount, 47])) + CounditionDot_Hp;
						if (int.Parse(ConditionDataSheet.ConditionData[Turn_j, 8]) != 0)
							CounditionDot_Mp = Mathf.CeilToInt(int.Parse(ConditionDataSheet.ConditionData[Turn_j, 8]) * 0.01f * int.Parse(AI_Array[AI_ArrayCount, 48])) + CounditionDot_Mp;
					}
					// Counts down only conditions that are active, whose sheet column 24 is
					// "false" or "Dead", and whose counter is below 99, so counters of 99 or more
					// never expire here. A counter going from 1 to 0 clears the condition, and a
					// "Dead" type that expires this way kills the character below.
					if (AI_ConditionArray[AI_ArrayCount, Turn_j] != "false" && (ConditionDataSheet.ConditionData[Turn_j, 24] == "false" || ConditionDataSheet.ConditionData[Turn_j, 24] == "Dead") && AI_ConditionTurnArray[AI_ArrayCount, Turn_j] < 99)
					{
						AI_ConditionTurnArray[AI_ArrayCount, Turn_j] = AI_ConditionTurnArray[AI_ArrayCount, Turn_j] - 1;
						if (AI_ConditionTurnArray[AI_ArrayCount, Turn_j] <= 0)
						{
							AI_ConditionArray[AI_ArrayCount, Turn_j] = "false";
							AI_ConditionTurnArray[AI_ArrayCount, Turn_j] = 0;
							if (ConditionDataSheet.ConditionData[Turn_j, 24] == "Dead")
								ConditionDead = true;
						}
					}
				}
				// Clamps the new HP and MP to between 0 and their maximums. For example, HP 20
				// with -30 of damage over time and max 100 clamps to 0, which sets column 35 to
				// "1".
				Coundition_HpBackup = int.Parse(AI_Array[AI_ArrayCount, 7]);
				Coundition_MpBackup = int.Parse(AI_Array[AI_ArrayCount, 8]);
				CounditionDot_Hp = (int)Mathf.Clamp(Coundition_HpBackup + CounditionDot_Hp, 0, int.Parse(AI_Array[AI_ArrayCount, 47]));
				CounditionDot_Mp = (int)Mathf.Clamp(Coundition_MpBackup + CounditionDot_Mp, 0, int.Parse(AI_Array[AI_ArrayCount, 48]));
				// This comes after the clamp, so an expiring "Dead" condition kills the character
				// whatever its HP is.
				if (ConditionDead == true)
					CounditionDot_Hp = 0;
				AI_Array[AI_ArrayCount, 7] = CounditionDot_Hp.ToString();
				AI_Array[AI_ArrayCount, 8] = CounditionDot_Mp.ToString();
				if (CounditionDot_Hp <= 0)
					AI_Array[AI_ArrayCount, 35] = "1";
				// The deltas are taken after clamping, so the number shown is the real change. In
				// the example above that is -20, not -30.
				Condition_Dot_HP_Int = CounditionDot_Hp - Coundition_HpBackup;
				Condition_Dot_MP_Int = CounditionDot_Mp - Coundition_MpBackup;
				// Recalculates derived stats and the side bar after the HP and MP write, before
				// any number is shown.
				FriendEnemyCalculation(AI_ArrayTo, AI_ArrayCount, false, false);
				CharacterWACal(AI_Type, AI_ArrayCount);
				HP_MP_Bar_Calculation("Left", AI_Type, AI_ArrayCount);
				// Stays 0 when neither value changed, so Wait passes at once. HP and MP numbers
				// that both show share one wait; the waits are not added together.
				AI_WaitTime = 0;
				if (Condition_Dot_HP_Int != 0)
				{
					if (Condition_Dot_HP_Int > 0)
						ScoreEffect("Green", "+" + Condition_Dot_HP_Int.ToString(), int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]));
					else
					{
						ScoreEffect("Red", Condition_Dot_HP_Int.ToString(), int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]));
						StaticFunction.ButtonClickSound(StaticSoundData.DotDamage);
					}
					AI_WaitTime = Time.time + StaticData.NumEffectWait;
				}
				if (Condition_Dot_MP_Int != 0)
				{
					// The MP number sits 0.5 tiles to the right so that it does not cover the HP
					// number.
					if (Condition_Dot_MP_Int > 0)
						ScoreEffect("Blue", "+" + Condition_Dot_MP_Int.ToString(), int.Parse(AI_Array[AI_ArrayCount, 36]) + 0.5f, int.Parse(AI_Array[AI_ArrayCount, 37]));
					else
						ScoreEffect("Purple", Condition_Dot_MP_Int.ToString(), int.Parse(AI_Array[AI_ArrayCount, 36]) + 0.5f, int.Parse(AI_Array[AI_ArrayCount, 37]));
					AI_WaitTime = Time.time + StaticData.NumEffectWait;
				}
				// A character killed by condition damage goes through Dot_Dead and
				// DestroyCharacter and then resumes at Victory_Check, so it never searches for a
				// target.
				if (AI_Array[AI_ArrayCount, 35] == "1")
				{
					Death_Effect_AI_Phase = "Victory_Check";
					WaitNext_AI_Phase = "Dot_Dead";
				}
				else
					WaitNext_AI_Phase = "Target_Search";
				AI_Phase = "Wait";
				break;
			// Restarts the destroy sub-phase so Destroy_Character_Effect begins from its start.
			case "Dot_Dead":
				Destroy_Character_Phase = "Start";
				AI_Phase = "DestroyCharacter";
				break;
			// Called on every frame while in this phase, with the caller tag and the phase to
			// resume at afterward.
			case "DestroyCharacter":
				Destroy_Character_Effect("AI_TurnUpdate", Death_Effect_AI_Phase);
				break;
			case "Target_Search":
				//도발 대상, 없으면 시야 안의 가장 가까운 대상
				AI_TargetAction = false;
				// Starts above any distance on the board, because the largest Manhattan distance
				// is (tileMaxX-1)+(tileMaxY-1), so the first target in view always replaces it.
				// Column 42 is the view range.
				AI_TargetSerch = tileMaxX + tileMaxY;
				TargetViewPoint = int.Parse(AI_Array[AI_ArrayCount, 42]);
				// A provoke entry in column 43 overrides the distance search. Its last
				// '_'-separated piece is the target index, so a value ending in "_3" targets index
				// 3, and column 44 gives that target's array type.
				if (AI_Array[AI_ArrayCount, 43] != null && AI_Array[AI_ArrayCount, 43] != "false")
				{
					AI_M_Target_Dummy = AI_Array[AI_ArrayCount, 43].Split('_');
					AI_AttackTargetArrayType = int.Parse(AI_Array[AI_ArrayCount, 44]);
					AI_AttackTargetArray = int.Parse(AI_M_Target_Dummy[AI_M_Target_Dummy.Length - 1]);
					AI_TargetAction = true;
				}
				else if (AI_ArrayTo == 3)
				{
					// Enemies scan heroes first and then friends. The strict < keeps the earlier
					// find on a tie, so a hero at distance 4 beats a friend at distance 4. Targets
					// must also be within TargetViewPoint.
					for (AI_HeroCount_i = 0; AI_HeroCount_i < MaxHeroCount; AI_HeroCount_i++)
					{
						if (StageHeroArray[AI_HeroCount_i, 35] == "0" && StageHeroImgArray[AI_HeroCount_i])
						{
							DummyTargetRange = Mathf.Abs(int.Parse(StageHeroArray[AI_HeroCount_i, 36]) - int.Parse(AI_Array[AI_ArrayCount, 36])) + Mathf.Abs(int.Parse(StageHeroArray[AI_HeroCount_i, 37]) - int.Parse(AI_Array[AI_ArrayCount, 37]));
							if (DummyTargetRange <= TargetViewPoint && DummyTargetRange < AI_TargetSerch)
							{
								AI_TargetSerch = DummyTargetRange;
								AI_AttackTargetArrayType = 2;
								AI_AttackTargetArray = AI_HeroCount_i;
								AI_TargetAction = true;
							}
						}
					}
					for (AI_Friend_i = 0; AI_Friend_i < MaxFriendCount; AI_Friend_i++)
					{
						if (StageFriendArray[AI_Friend_i, 35] == "0" && StageFriendImgArray[AI_Friend_i])
						{
							DummyTargetRange = Mathf.Abs(int.Parse(StageFriendArray[AI_Friend_i, 36]) - int.Parse(AI_Array[AI_ArrayCount, 36])) + Mathf.Abs(int.Parse(StageFriendArray[AI_Friend_i, 37]) - int.Parse(AI_Array[AI_ArrayCount, 37]));
							if (DummyTargetRange <= TargetViewPoint && DummyTargetRange < AI_TargetSerch)
							{
								AI_TargetSerch = DummyTargetRange;
								AI_AttackTargetArrayType = 4;
								AI_AttackTargetArray = AI_Friend_i;
								AI_TargetAction = true;
							}
						}
					}
				}
				else
				{
					// Friends search only the enemy arrays, using the same view and nearest rules.
					for (AI_Friend_i = 0; AI_Friend_i < MaxEnemyCount; AI_Friend_i++)
					{
						if (StageEnemyArray[AI_Friend_i, 35] == "0" && StageEnemyImgArray[AI_Friend_i])
						{
							DummyTargetRange = Mathf.Abs(int.Parse(StageEnemyArray[AI_Friend_i, 36]) - int.Parse(AI_Array[AI_ArrayCount, 36])) + Mathf.Abs(int.Parse(StageEnemyArray[AI_Friend_i, 37]) - int.Parse(AI_Array[AI_ArrayCount, 37]));
							if (DummyTargetRange <= TargetViewPoint && DummyTargetRange < AI_TargetSerch)
							{
								AI_TargetSerch = DummyTargetRange;
								AI_AttackTargetArrayType = 3;
								AI_AttackTargetArray = AI_Friend_i;
								AI_TargetAction = true;
							}
						}
					}
				}
				// With no target the character ends its action without moving, and its associated
				// characters are not woken.
				if (AI_TargetAction == false)
				{
					AI_Phase = "Character_End";
					break;
				}
				//대상 발견, 연관 캐릭터 깨우기
				AI_Array[AI_ArrayCount, 42] = "99";
				// The sound flag is cleared first so that the call can raise it, and then one
				// sound plays however many characters it woke.
				Character_AI_Associated_ClipSound = false;
				Character_AI_Associated(AI_Type, AI_ArrayCount);
				if (Character_AI_Associated_ClipSound == true)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.AssociatedSound);
					Character_AI_Associated_ClipSound = false;
				}
				//스킬 선택
				AI_HP = int.Parse(AI_Array[AI_ArrayCount, 7]);
				AI_HP_Max = int.Parse(AI_Array[AI_ArrayCount, 47]);
				AI_MP = int.Parse(AI_Array[AI_ArrayCount, 8]);
				AI_MP_Max = int.Parse(AI_Array[AI_ArrayCount, 48]);
				AI_SkillList = AI_Array[AI_ArrayCount, 30];
				AI_SkillSearchNum = 0;
				AI_SKillSearch(AI_ArrayTo, AI_ArrayCount, AI_SkillSearchNum, AI_SkillList);
				// When skill column 3 is "false", the range and tile settings come from the skill
				// row. Otherwise they come from the character's own columns 19 and 31 to 34. The
				// "C" is stripped for the numeric scope, so "C2" gives 2, while the raw text is
				// kept in CreatTargetTileScopeOriginal.
				if (SkillDataSheet.SkillData[AI_UseSkillNum, 3] == "false")
				{
					CreatTargetTileAttackType = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 9]);
					CreatTargetTileRange = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 5]);
					CreatTargetTileRangeType = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 6]);
					CreatTargetTileRangeHole = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 7]);
					CreatTargetTileScopeOriginal = SkillDataSheet.SkillData[AI_UseSkillNum, 8];
					CreatTargetTileScope = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 8].Replace("C", String.Empty));
				}
				else
				{
					CreatTargetTileAttackType = int.Parse(AI_Array[AI_ArrayCount, 19]);
					CreatTargetTileRange = int.Parse(AI_Array[AI_ArrayCount, 31]);
					CreatTargetTileRangeType = int.Parse(AI_Array[AI_ArrayCount, 32]);
					CreatTargetTileRangeHole = int.Parse(AI_Array[AI_ArrayCount, 33]);
					CreatTargetTileScope = int.Parse(AI_Array[AI_ArrayCount, 34]);
				}
				//자신에게 쓰는 스킬
				if (AI_Array[AI_ArrayCount, 46] == "true" && SkillDataSheet.SkillData[AI_UseSkillNum, 4] == "Friend")
				{
					AI_AttackTargetArrayType = AI_ArrayTo;
					AI_AttackTargetArray = AI_ArrayCount;
					AI_Phase = "Attack_Start";
				}
				else
					AI_Phase = "Move_Search";
				break;
			case "Move_Search":
				// Target types 2, 4 and 3 read the hero, friend and enemy arrays. Any other value
				// leaves the previous coordinates.
				switch (AI_AttackTargetArrayType)
				{
					case 2:
						TargetPositionX = int.Parse(StageHeroArray[AI_AttackTargetArray, 36]);
						TargetPositionY = int.Parse(StageHeroArray[AI_AttackTargetArray, 37]);
						break;
					case 4:
						TargetPositionX = int.Parse(StageFriendArray[AI_AttackTargetArray, 36]);
						TargetPositionY = int.Parse(StageFriendArray[AI_AttackTargetArray, 37]);
						break;
					case 3:
						TargetPositionX = int.Parse(StageEnemyArray[AI_AttackTargetArray, 36]);
						TargetPositionY = int.Parse(StageEnemyArray[AI_AttackTargetArray, 37]);
						break;
				}
				MoveStartX = int.Parse(AI_Array[AI_ArrayCount, 36]);
				MoveStartY = int.Parse(AI_Array[AI_ArrayCount, 37]);
				// A column 46 value of "false" means this character only moves and never attacks.
				Move_Only = AI_Array[AI_ArrayCount, 46] == "false";
				CreatTargetTileME = 1;
				//이동 불가, 제자리에서 공격
				if (AI_Array[AI_ArrayCount, 45] == "false" || int.Parse(AI_Array[AI_ArrayCount, 49]) <= 0)
				{
					CreatTargetTile("AI", MoveStartX, MoveStartY, CreatTargetTileME, CreatTargetTileRange, false);
					CreatTargetTileME = 0;
					if (Move_Only == false && TargetObjectArrayString[TargetPositionX, TargetPositionY] == "true")
						AI_Phase = "Attack_Start";
					else
						AI_Phase = "Character_End";
					ClearTargetObjectArray();
					break;
				}
				//공격 위치 찾기
				if (Mathf.Abs(MoveStartX - TargetPositionX) >= Mathf.Abs(MoveStartY - TargetPositionY))
				{
					if (MoveStartX > TargetPositionX)
						AI_Attack_Target_Direction = "Right";
					else
						AI_Attack_Target_Direction = "Left";
				}
				else if (MoveStartY > TargetPositionY)
					AI_Attack_Target_Direction = "Up";
				else
					AI_Attack_Target_Direction = "Down";
				// End coordinates are cleared before the call. AoutoMove_End_Array above 0 counts
				// as a usable attack position, and "Auto_Skill" attacks from where the character
				// stands without a Move_Go.
				AoutoMove_End_X = 0;
				AoutoMove_End_Y = 0;
				AoutoMove_Cal(AI_Type, AI_ArrayCount, AI_TargetType, AI_AttackTargetArray, AI_Attack_Target_Direction);
				FirstClik = "AIPart";
				ClearTargetObjectArray();
				if (Move_Only == false && AoutoMove_End_Array > 0)
				{
					if (Character_Auto_Action == "Auto_Skill")
						AI_Phase = "Attack_Start";
					else
						AI_Phase = "Move_Go";
				}
				else
				{
					//공격 위치가 없으면 대상 쪽으로 이동만
					Move_Only = true;
					// The fallback accepts only tiles marked "true" in MoveObjectArrayString that
					// hold no character and are strictly closer than the current distance. On a
					// tie the first tile in x-then-y order wins. For example, from (0,0) toward
					// (4,0) with (1,0) and (2,0) open, it picks (2,0). With no closer tile the
					// character stays and ends.
					MoveDummy = Mathf.Abs(MoveStartX - TargetPositionX) + Mathf.Abs(MoveStartY - TargetPositionY);
					NonTargetMove_X = MoveStartX;
					NonTargetMove_Y = MoveStartY;
					for (AI_ArrayCount_x1 = 0; AI_ArrayCount_x1 < tileMaxX; AI_ArrayCount_x1++)
					{
						for (AI_ArrayCount_y1 = 0; AI_ArrayCount_y1 < tileMaxY; AI_ArrayCount_y1++)
						{
							if (MoveObjectArrayString[AI_ArrayCount_x1, AI_ArrayCount_y1] == "true" && StageTileCharArray[AI_ArrayCount_x1, AI_ArrayCount_y1] == null)
							{
								DummyTargetRange = Mathf.Abs(AI_ArrayCount_x1 - TargetPositionX) + Mathf.Abs(AI_ArrayCount_y1 - TargetPositionY);
								if (DummyTargetRange < MoveDummy)
								{
									MoveDummy = DummyTargetRange;
									NonTargetMove_X = AI_ArrayCount_x1;
									NonTargetMove_Y = AI_ArrayCount_y1;
								}
							}
						}
					}
					MoveTargetX = NonTargetMove_X;
					MoveTargetY = NonTargetMove_Y;
					if (NonTargetMove_X == MoveStartX && NonTargetMove_Y == MoveStartY)
						AI_Phase = "Character_End";
					else
						AI_Phase = "Move_Go";
				}
				// Cleared so that a leftover "Auto_Skill" cannot send the next character straight
				// to Attack_Start.
				Character_Auto_Action = null;
				break;
			case "Move_Go":
				// The animation flags are lowered before the move starts. In the FASTGAME path
				// CharacterSkipMove raises them again within this same call.
				CameraCenter(MoveStartX, MoveStartY);
				StaticData.CharacterMoveAnimation = false;
				StaticData.CharacterMoveAnimation_End = false;
				AI_Phase = "Move_Wait";
				if (StaticData.FASTGAME == "1")
					CharacterSkipMove(AI_ArrayTo, AI_ArrayCount, MoveTargetX, MoveTargetY);
				else
					CharacterMove_Update(AI_ArrayTo, AI_ArrayCount, MoveTargetX, MoveTargetY);
				break;
			// Nothing advances from here inside this method.
			case "Move_Wait":
				break;
			// Both move-end phases are handled the same way. Move-only characters turn to face the
			// target and end their action, and all others go on to attack from the new tile.
			case "Friend_Move_Action_End":
			case "Enemy_Move_Action_End":
				ClearMoveObjectArray();
				CharacterWACal(AI_Type, AI_ArrayCount);
				if (Move_Only == true)
				{
					// CharacterStateScript is fetched from the mover's object right before
					// MoveOnlyTargetDirection.
					CharacterStateScript = (CharacterState)AI_ImgArray[AI_ArrayCount].transform.gameObject.GetComponent("CharacterState");
					MoveOnlyTargetDirection(AI_Type, AI_ArrayCount, int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]), TargetPositionX, TargetPositionY);
					AI_Phase = "Character_End";
				}
				else
					AI_Phase = "Attack_Start";
				break;
			case "Attack_Start":
				//공격자, 대상 계산
				switch (AI_AttackTargetArrayType)
				{
					case 2:
						TargetPositionX = int.Parse(StageHeroArray[AI_AttackTargetArray, 36]);
						TargetPositionY = int.Parse(StageHeroArray[AI_AttackTargetArray, 37]);
						break;
					case 4:
						TargetPositionX = int.Parse(StageFriendArray[AI_AttackTargetArray, 36]);
						TargetPositionY = int.Parse(StageFriendArray[AI_AttackTargetArray, 37]);
						break;
					case 3:
						TargetPositionX = int.Parse(StageEnemyArray[AI_AttackTargetArray, 36]);
						TargetPositionY = int.Parse(StageEnemyArray[AI_AttackTargetArray, 37]);
						break;
				}
				// The damage switch below branches on TargetSelect and indexes with
				// ClickTargetCheckInt.
				TargetCalculation(TargetPositionX, TargetPositionY, false);
				FriendEnemyCalculation(AI_ArrayTo, AI_ArrayCount, false, false);
				Bloodsucking = FE_GUI_BloodsuckingInt;
				BloodsuckingDummyCalculation = 0;
				BloodsuckingOn = true;
				// A fresh buffer of 100 rows. Attack_Score and Attack_Condition read rows below
				// TargetEffectArrayCount.
				TargetEffectArray = new string[100, 8];
				TargetEffectArrayCount = 0;
				Mometum_Friend_Data = 0;
				Mometum_Enemy_Data = 0;
				EffectTargetDummy_X = TargetPositionX;
				EffectTargetDummy_Y = TargetPositionY;
				//스킬 소비
				SkillUseHp = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 19]);
				SkillUseMp = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 20]);
				SkillUseAll = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 21]);
				if (AI_Array[AI_ArrayCount, 66] == "true")
				{
					SkillUseAll = (int)((SkillUseHp + SkillUseMp + SkillUseAll) * StaticData.ManaDefense_UpToMana);
					SkillUseHp = 0;
					SkillUseMp = 0;
				}
				AI_HP = int.Parse(AI_Array[AI_ArrayCount, 7]) - SkillUseHp;
				AI_MP = int.Parse(AI_Array[AI_ArrayCount, 8]) - SkillUseMp - SkillUseAll;
				// An MP shortfall is taken from HP. For example, MP 5 against a cost of 8 gives MP
				// -3, so HP drops by 3 and MP becomes 0.
				if (AI_MP < 0)
				{
					AI_HP = AI_HP + AI_MP;
					AI_MP = 0;
				}
				AI_Array[AI_ArrayCount, 7] = AI_HP.ToString();
				AI_Array[AI_ArrayCount, 8] = AI_MP.ToString();
				//데미지 기본치
				HP_Damage_Cal_ImportString = AI_Array[AI_ArrayCount, 50].Split('~');
				HP_Damage_CalInt = UnityEngine.Random.Range(int.Parse(HP_Damage_Cal_ImportString[0]), int.Parse(HP_Damage_Cal_ImportString[1]));
				// Skill column 11 picks the damage mode. "false" uses the fixed values, "+" adds
				// the roll, and "*" takes a percentage of the roll, so 150 with a roll of 14 gives
				// 150*14*0.01 = 21. Any other value leaves the previous damage.
				switch (SkillDataSheet.SkillData[AI_UseSkillNum, 11])
				{
					case "false":
						OffenseHP_Damage = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 13]);
						OffenseMP_Damage = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 14]);
						SkillUse_Bloodsucking = float.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 23]);
						break;
					case "+":
						OffenseHP_Damage = (int)(int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 13]) + HP_Damage_CalInt);
						OffenseMP_Damage = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 14]);
						SkillUse_Bloodsucking = FE_GUI_BloodsuckingInt + float.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 23]);
						break;
					case "*":
						OffenseHP_Damage = (int)Mathf.Round(float.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 13]) * HP_Damage_CalInt * 0.01f);
						OffenseMP_Damage = 0;
						SkillUse_Bloodsucking = FE_GUI_BloodsuckingInt + float.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 23]);
						break;
				}
				// A total of zero turns off life drain for this attack.
				if (SkillUse_Bloodsucking == 0)
					BloodsuckingOn = false;
				// Skill column 10 overrides accuracy unless it is "false", in which case the
				// character's column 52 is used.
				if (SkillDataSheet.SkillData[AI_UseSkillNum, 10] != "false")
					OffenseAcc = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 10]);
				else
					OffenseAcc = int.Parse(AI_Array[AI_ArrayCount, 52]);
				OffenseCritical = int.Parse(AI_Array[AI_ArrayCount, 54]);
				if (SkillDataSheet.SkillData[AI_UseSkillNum, 18] == "true")
					TargetProked = "true";
				else
					TargetProked = "false";
				// Skill column 26 overrides the attack style unless it is "false". Otherwise the
				// style comes from the side's normal-attack table.
				if (SkillDataSheet.SkillData[AI_UseSkillNum, 26] != "false")
					SkillUse_OffenseAttackStyle = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 26]);
				else if (AI_ArrayTo == 3)
					SkillUse_OffenseAttackStyle = Enemy_NormalAttack[AI_ArrayCount, 0];
				else
					SkillUse_OffenseAttackStyle = Friend_NormalAttack[AI_ArrayCount, 0];
				OffenseDamageType = SkillDataSheet.SkillData[AI_UseSkillNum, 12];
				OffenseAttackType = CreatTargetTileAttackType;
				Skill_OffenseSkillType = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 40]);
				// Headshot chance applies only to skills with column 36 "true", and it adds the
				// character's column 26 to skill column 35.
				if (SkillDataSheet.SkillData[AI_UseSkillNum, 36] == "true")
					AI_HeadShot = float.Parse(AI_Array[AI_ArrayCount, 26]) + float.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 35]);
				else
					AI_HeadShot = 0;
				SkillUseDeadMessage = SkillDataSheet.SkillData[AI_UseSkillNum, 41];
				// Effect numbers come in "from_target" form, and any skill column 25 that contains
				// "Weapon" takes the pair from character column 22 instead. A negative number
				// skips that effect later.
				if (SkillDataSheet.SkillData[AI_UseSkillNum, 25].Contains("Weapon"))
					UseEffectNumArray = AI_Array[AI_ArrayCount, 22].Split('_');
				else
					UseEffectNumArray = SkillDataSheet.SkillData[AI_UseSkillNum, 25].Split('_');
				UseEffectNum_From = int.Parse(UseEffectNumArray[0]);
				UseEffectNum_Target = int.Parse(UseEffectNumArray[1]);
				// Push strength is skill column 24, and any value above 0 turns pushing on.
				Push_On = int.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 24]) > 0;
				Push_Move_On = false;
				CharacterTargetDirection(AI_ArrayTo, AI_ArrayCount, int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]), TargetPositionX, TargetPositionY);
				// Only enemy attackers make this call.
				if (AI_ArrayTo == 3)
					EnemyGiftBombtoInventory(AI_ArrayCount);
				//데미지, 컨디션
				switch (TargetSelect)
				{
					case "hero":
						if (Push_On == true)
							Push_Move("hero", ClickTargetCheckInt, Push_On, int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]), TargetPositionX, TargetPositionY, float.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 24]));
						// The hero branch has no self check, because the acting side is only ever
						// 3 or 4. Conditions from skill column 28 are applied even when the attack
						// does no damage.
						if (OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
							DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle, StageHeroArray[ClickTargetCheckInt, 66], OffenseAcc, int.Parse(StageHeroArray[ClickTargetCheckInt, 62]), "true", OffenseCritical, OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage, AI_ArrayTo, AI_ArrayCount, 2, ClickTargetCheckInt, false, 0, StageHeroArray[ClickTargetCheckInt, 77], 0, "true", Skill_OffenseSkillType);
						ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillDataSheet.SkillData[AI_UseSkillNum, 29], "false");
						if (SkillUseDeadMessage != "false")
							StageHeroArray[ClickTargetCheckInt, 90] = SkillUseDeadMessage;
						HeroCalculation(ClickTargetCheckInt, false, false, null);
						CharacterOverDataCal(2, ClickTargetCheckInt);
						break;
					case "friend":
						// Pushing is skipped when the target is the attacker itself, that is, the
						// same side and the same index.
						if (Push_On == true && (AI_ArrayTo != 4 || ClickTargetCheckInt != AI_ArrayCount))
							Push_Move("friend", ClickTargetCheckInt, Push_On, int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]), TargetPositionX, TargetPositionY, float.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 24]));
						if (OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
							DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle, StageFriendArray[ClickTargetCheckInt, 58], OffenseAcc, int.Parse(StageFriendArray[ClickTargetCheckInt, 56]), "true", OffenseCritical, OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage, AI_ArrayTo, AI_ArrayCount, 4, ClickTargetCheckInt, false, 0, StageFriendArray[ClickTargetCheckInt, 66], AI_HeadShot, StageFriendArray[ClickTargetCheckInt, 70], Skill_OffenseSkillType);
						ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillDataSheet.SkillData[AI_UseSkillNum, 29], "false");
						if (SkillUseDeadMessage != "false")
							StageFriendArray[ClickTargetCheckInt, 28] = SkillUseDeadMessage;
						FriendEnemyCalculation(4, ClickTargetCheckInt, false, false);
						CharacterOverDataCal(4, ClickTargetCheckInt);
						break;
					case "enemy":
						if (Push_On == true && (AI_ArrayTo != 3 || ClickTargetCheckInt != AI_ArrayCount))
							Push_Move("enemy", ClickTargetCheckInt, Push_On, int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]), TargetPositionX, TargetPositionY, float.Parse(SkillDataSheet.SkillData[AI_UseSkillNum, 24]));
						if (OffenseHP_Damage != 0 || OffenseMP_Damage != 0)
							DamageCalculation(TargetProked, SkillUse_OffenseAttackStyle, StageEnemyArray[ClickTargetCheckInt, 58], OffenseAcc, int.Parse(StageEnemyArray[ClickTargetCheckInt, 56]), "true", OffenseCritical, OffenseDamageType, OffenseAttackType, OffenseHP_Damage, OffenseMP_Damage, AI_ArrayTo, AI_ArrayCount, 3, ClickTargetCheckInt, false, 0, StageEnemyArray[ClickTargetCheckInt, 66], AI_HeadShot, StageEnemyArray[ClickTargetCheckInt, 70], Skill_OffenseSkillType);
						ConditionInsert(TargetSelect, ClickTargetCheckInt, SkillDataSheet.SkillData[AI_UseSkillNum, 29], "false");
						if (SkillUseDeadMessage != "false")
							StageEnemyArray[ClickTargetCheckInt, 28] = SkillUseDeadMessage;
						FriendEnemyCalculation(3, ClickTargetCheckInt, false, false);
						CharacterOverDataCal(3, ClickTargetCheckInt);
						break;
				}
				//자신 조건 삽입
				ConditionInsert(AI_Type, AI_ArrayCount, SkillDataSheet.SkillData[AI_UseSkillNum, 28], "false");
				FriendEnemyCalculation(AI_ArrayTo, AI_ArrayCount, false, false);
				CharacterOverDataCal(AI_ArrayTo, AI_ArrayCount);
				// A fresh flag set sized to the condition sheet.
				Active_On_Condition = new bool[StaticData.ConditionSheet_Max];
				// A friend attacker takes the left face and its target the right face. For an
				// enemy attacker the sides are swapped.
				if (AI_ArrayTo == 4)
				{
					GUI_Draw_LeftFace(AI_Type, AI_ArrayCount, false);
					GUI_Draw_RightFace(TargetSelect, ClickTargetCheckInt, false);
				}
				else
				{
					GUI_Draw_RightFace(AI_Type, AI_ArrayCount, false);
					GUI_Draw_LeftFace(TargetSelect, ClickTargetCheckInt, false);
				}
				StaticData.AttackType_Cursor_Off = false;
				AtteckTypeEffectCursor = SkillUse_OffenseAttackStyle.ToString();
				Creat_AtteckTypeEffectCursor(AtteckTypeEffectCursor, OffenseHP_Damage, OffenseMP_Damage, int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]), EffectTargetDummy_X, EffectTargetDummy_Y);
				Creat_DefenseTypeEffectCursor(AtteckTypeEffectCursor, TargetSelect, ClickTargetCheckInt);
				AI_Phase = "Attack_Effect_From";
				break;
			// The critical effect flag is saved and cleared so that the attacker's effect plays
			// without it, and Attack_Effect_Target puts it back. The wait comes from the
			// EffectWaitSec of the loaded effect prefab.
			case "Attack_Effect_From":
				//공격자 이펙트
				AI_WaitTime = 0;
				CriticalEffect_OnBackup = StaticData.CriticalEffect_On;
				if (UseEffectNum_From >= 0)
				{
					StaticData.CriticalEffect_On = null;
					StaticFunction.PlayEffect(UseEffectNum_From, int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]), false);
					EffectObject = (GameObject)Resources.Load("EffectAnimation/EffectArray_" + UseEffectNum_From.ToString(), typeof(GameObject));
					EffectObjectScript = (EffectObject.transform.gameObject.GetComponent("EffectAniState") as EffectAniState);
					AI_WaitTime = Time.time + EffectObjectScript.EffectWaitSec;
				}
				WaitNext_AI_Phase = "Attack_Effect_Target";
				AI_Phase = "Wait";
				break;
			// The target effect's wait is added only when no push movement happened.
			case "Attack_Effect_Target":
				//대상 이펙트
				CameraCenter(TargetPositionX, TargetPositionY);
				AI_WaitTime = 0;
				if (UseEffectNum_Target >= 0)
				{
					StaticData.CriticalEffect_On = CriticalEffect_OnBackup;
					StaticFunction.PlayEffect(UseEffectNum_Target, TargetPositionX, TargetPositionY, false);
					if (Push_On == false || Push_Move_On == false)
						AI_WaitTime = Time.time + StaticData.PlayEffectWaitTargetSec;
				}
				// Each non-empty entry is "type_index", and type 2, 3 or 4 picks the hero, enemy
				// or friend images.
				for (ScoreEffect_i = 0; ScoreEffect_i < CharacterShotArray.Length; ScoreEffect_i++)
				{
					if (!string.IsNullOrEmpty(CharacterShotArray[ScoreEffect_i]))
					{
						CharacterShotArrayDummy = CharacterShotArray[ScoreEffect_i].Split('_');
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
				}
				WaitNext_AI_Phase = "Attack_Score";
				AI_Phase = "Wait";
				break;
			// A pushed target is moved to its push position here, before the bars are redrawn.
			case "Attack_Score":
				//숫자 이펙트
				CharacterWACal(TargetSelect, ClickTargetCheckInt);
				CharacterWACal(AI_Type, AI_ArrayCount);
				Momentum_Action(Mometum_Friend_Data, Mometum_Enemy_Data);
				StaticData.CriticalEffect_On = null;
				if (Push_On == true && Push_Move_On == true)
					CharacterPosition(TargetSelect, ClickTargetCheckInt, TargetPositionX, TargetPositionY, Push_Position_X, Push_Position_Y);
				if (AI_ArrayTo == 4)
				{
					HP_MP_Bar_Calculation("Left", AI_Type, AI_ArrayCount);
					HP_MP_Bar_Calculation("Right", TargetSelect, ClickTargetCheckInt);
				}
				else
				{
					HP_MP_Bar_Calculation("Right", AI_Type, AI_ArrayCount);
					HP_MP_Bar_Calculation("Left", TargetSelect, ClickTargetCheckInt);
				}
				Character_AI_Associated_ClipSound = false;
				// Only enemy targets that are not the attacker itself wake their associated
				// characters.
				if (TargetSelect == "enemy" && (AI_ArrayTo != 3 || ClickTargetCheckInt != AI_ArrayCount))
					Character_AI_Associated(TargetSelect, ClickTargetCheckInt);
				if (Character_AI_Associated_ClipSound == true)
				{
					StaticFunction.ButtonClickSound(StaticSoundData.AssociatedSound);
					Character_AI_Associated_ClipSound = false;
				}
				AI_WaitTime = 0;
				for (ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					// "Lucky!" rows play as a condition effect. Rows that are condition icons,
					// "Critical!" or "HeadShot!" text, or enemy gold drops show no number here.
					if (TargetEffectArray[ScoreEffect_i, 0] == "Lucky!")
					{
						ConditionEffect(int.Parse(TargetEffectArray[ScoreEffect_i, 1]), int.Parse(TargetEffectArray[ScoreEffect_i, 2]), int.Parse(TargetEffectArray[ScoreEffect_i, 3]));
						AI_WaitTime = Time.time + StaticData.NumEffectWait;
					}
					else if (TargetEffectArray[ScoreEffect_i, 0] != null && TargetEffectArray[ScoreEffect_i, 0] != "ConditionIcon" && TargetEffectArray[ScoreEffect_i, 1] != "Critical!" && TargetEffectArray[ScoreEffect_i, 1] != "HeadShot!" && TargetEffectArray[ScoreEffect_i, 0] != "EnemyDropGold")
					{
						ScoreEffect(TargetEffectArray[ScoreEffect_i, 0], TargetEffectArray[ScoreEffect_i, 1], float.Parse(TargetEffectArray[ScoreEffect_i, 2]), float.Parse(TargetEffectArray[ScoreEffect_i, 3]));
						AI_WaitTime = Time.time + StaticData.NumEffectWait;
					}
				}
				WaitNext_AI_Phase = "Attack_Condition";
				AI_Phase = "Wait";
				break;
			case "Attack_Condition":
				//컨디션 아이콘
				AI_WaitTime = 0;
				for (ScoreEffect_i = 0; ScoreEffect_i < TargetEffectArrayCount; ScoreEffect_i++)
				{
					if (TargetEffectArray[ScoreEffect_i, 0] != null && TargetEffectArray[ScoreEffect_i, 0] == "ConditionIcon")
					{
						ConditionEffect(int.Parse(TargetEffectArray[ScoreEffect_i, 1]), int.Parse(TargetEffectArray[ScoreEffect_i, 2]), int.Parse(TargetEffectArray[ScoreEffect_i, 3]));
						AI_WaitTime = Time.time + StaticData.NumEffectWait;
					}
				}
				WaitNext_AI_Phase = "Attack_Dead";
				AI_Phase = "Wait";
				break;
			// The attack cursor is removed, and death handling then resumes at
			// Attack_Bloodsucking.
			case "Attack_Dead":
				//사망 처리
				DestroyAtteckTypeEffectCursor_Object();
				Death_Effect_AI_Phase = "Attack_Bloodsucking";
				Destroy_Character_Phase = "Start";
				AI_Phase = "DestroyCharacter";
				break;
			case "Attack_Bloodsucking":
				//흡혈 표시
				AI_WaitTime = 0;
				// Life drain is shown only when drain was on, something was drained, and the
				// attacker is still alive.
				if (Bloodsucking > 0 && BloodsuckingDummyCalculation > 0 && AI_Array[AI_ArrayCount, 35] == "0")
				{
					HP_MP_Bar_Calculation("Left", AI_Type, AI_ArrayCount);
					BloodsuckingDummyCalculationString = "+" + BloodsuckingDummyCalculation.ToString();
					ScoreEffect("Green", BloodsuckingDummyCalculationString, int.Parse(AI_Array[AI_ArrayCount, 36]), int.Parse(AI_Array[AI_ArrayCount, 37]));
					AI_WaitTime = Time.time + StaticData.NumEffectWait;
				}
				WaitNext_AI_Phase = "Victory_Check";
				AI_Phase = "Wait";
				break;
			// AI_Phase stays null until VictoryDefeat or other code sets it, and
			// AI_VictoryDefeat_Phase names "Momentum_Start" as the way back into this method. The
			// condition-death path also goes through here.
			case "Victory_Check":
				StageHeroEnemyAliveSearch();
				AI_VictoryDefeat_Phase = "Momentum_Start";
				AI_Phase = null;
				VictoryDefeat();
				break;
			// Provocation is recalculated after the action, and the momentum buff then hands back
			// to Character_End.
			case "Momentum_Start":
				CharacterProkedCal();
				Push_On = false;
				Momentum_Buff_Next = "Character_End";
				Mom_Phase = "Start";
				AI_Phase = "Momentum_Bonuse_Buff";
				break;
			case "Momentum_Bonuse_Buff":
				Momentum_Buff_Go("AI_Turn");
				break;
			case "Character_End":
				//행동 종료, 다음 캐릭터
				if (AI_ImgArray[AI_ArrayCount] && AI_Array[AI_ArrayCount, 35] == "0")
				{
					AI_Array[AI_ArrayCount, 39] = "false";
					AI_Array[AI_ArrayCount, 40] = "false";
					CharacterWACal(AI_Type, AI_ArrayCount);
				}
				ClearMoveObjectArray();
				ClearTargetObjectArray();
				Move_Only = false;
				AI_Reset();
				// The next character starts only after a pause of AI_ActionWait.
				AI_Character_Int++;
				AI_WaitTime = Time.time + StaticData.AI_ActionWait;
				WaitNext_AI_Phase = "Loop_End_Cal";
				AI_Phase = "Wait";
				break;
			case "Turn_End":
				//턴 종료, 용사 턴으로
				for (AllTurnOff_j = 0; AllTurnOff_j < MaxHeroCount; AllTurnOff_j++)
				{
					if (StageHeroArray[AllTurnOff_j, 35] == "0" && StageHeroImgArray[AllTurnOff_j])
					{
						StageHeroArray[AllTurnOff_j, 39] = "true";
						StageHeroArray[AllTurnOff_j, 40] = "true";
						StageHeroArray[AllTurnOff_j, 41] = "true";
						CharacterWACal("hero", AllTurnOff_j);
					}
				}
				for (AllTurnOff_j = 0; AllTurnOff_j < MaxFriendCount; AllTurnOff_j++)
				{
					if (StageFriendArray[AllTurnOff_j, 35] == "0" && StageFriendImgArray[AllTurnOff_j])
					{
						StageFriendArray[AllTurnOff_j, 39] = "true";
						StageFriendArray[AllTurnOff_j, 40] = "true";
						CharacterWACal("friend", AllTurnOff_j);
					}
				}
				for (AllTurnOff_j = 0; AllTurnOff_j < MaxEnemyCount; AllTurnOff_j++)
				{
					if (StageEnemyArray[AllTurnOff_j, 35] == "0" && StageEnemyImgArray[AllTurnOff_j])
					{
						StageEnemyArray[AllTurnOff_j, 39] = "true";
						StageEnemyArray[AllTurnOff_j, 40] = "true";
						CharacterWACal("enemy", AllTurnOff_j);
					}
				}
				// The turn number goes up before the event check. For example, going from 4 to 5
				// with the next event row's column 0 at "5" sets TurnPhase to "event" instead of
				// returning to the heroes.
				StageTurnInt = StageTurnInt + 1;
				AI_Character_Data_Count = 0;
				AI_Character_Int = 0;
				AI_Phase = null;
				AI_turn_Play = false;
				FirstClik = null;
				TurnPhase = null;
				if (EventContInt < StageSettingData.TurnEventArrayMax && StageSettingData.StageTurnEventArray[EventContInt, 0] == StageTurnInt.ToString())
					TurnPhase = "event";
				else
				{
					HeroTurnReturn_Phase = "Start";
					HeroTurnReturn_On = true;
				}
				break;
		}
	}

	//이동 애니메이션 없이 이동
	public virtual void CharacterSkipMove(int MoveCharacterArrayType, int CharacterMoveCheckInt, int MoveTargetxxTo, int MoveTargetyyTo)
	{
		// The destination is kept here because the two parameters are reused below to hold the
		// tile the character steps from.
		MoveTargetxxTo_Skip_End = MoveTargetxxTo;
		MoveTargetyyTo_Skip_End = MoveTargetyyTo;
		// Updates occupancy for each side. StageTileSetArray is flat with rows counted from the
		// top, ((tileMaxY-y)-1)*tileMaxX+x, so (3,2) on a 10 by 8 board is (8-2-1)*10+3 = 53. The
		// old cell becomes 1 and the new cell becomes 2, 4 or 3 depending on the side.
		switch (MoveCharacterArrayType)
		{
			case 2:
				StageTileCharArray[MoveTargetxxTo, MoveTargetyyTo] = CharacterMoveCheckInt.ToString();
				StageTileCharArray[int.Parse(StageHeroArray[CharacterMoveCheckInt, 36]), int.Parse(StageHeroArray[CharacterMoveCheckInt, 37])] = null;
				tileSet_Move_ANI = ((tileMaxY - int.Parse(StageHeroArray[CharacterMoveCheckInt, 37])) - 1) * tileMaxX + int.Parse(StageHeroArray[CharacterMoveCheckInt, 36]);
				StageTileSetArray[tileSet_Move_ANI] = 1;
				tileSet_Move_ANI = ((tileMaxY - (MoveTargetyyTo)) - 1) * tileMaxX + MoveTargetxxTo;
				StageTileSetArray[tileSet_Move_ANI] = 2;
				CharacterState_SkipMoveScript = (CharacterState)StageHeroImgArray[CharacterMoveCheckInt].transform.gameObject.GetComponent("CharacterState");
				break;
			case 4:
				StageTileCharArray[MoveTargetxxTo, MoveTargetyyTo] = CharacterMoveCheckInt.ToString();
				StageTileCharArray[int.Parse(StageFriendArray[CharacterMoveCheckInt, 36]), int.Parse(StageFriendArray[CharacterMoveCheckInt, 37])] = null;
				tileSet_Move_ANI = ((tileMaxY - int.Parse(StageFriendArray[CharacterMoveCheckInt, 37])) - 1) * tileMaxX + int.Parse(StageFriendArray[CharacterMoveCheckInt, 36]);
				StageTileSetArray[tileSet_Move_ANI] = 1;
				tileSet_Move_ANI = ((tileMaxY - (MoveTargetyyTo)) - 1) * tileMaxX + MoveTargetxxTo;
				StageTileSetArray[tileSet_Move_ANI] = 4;
				CharacterState_SkipMoveScript = (CharacterState)StageFriendImgArray[CharacterMoveCheckInt].transform.gameObject.GetComponent("CharacterState");
				break;
			case 3:
				StageTileCharArray[MoveTargetxxTo, MoveTargetyyTo] = CharacterMoveCheckInt.ToString();
				StageTileCharArray[int.Parse(StageEnemyArray[CharacterMoveCheckInt, 36]), int.Parse(StageEnemyArray[CharacterMoveCheckInt, 37])] = null;
				tileSet_Move_ANI = ((tileMaxY - int.Parse(StageEnemyArray[CharacterMoveCheckInt, 37])) - 1) * tileMaxX + int.Parse(StageEnemyArray[CharacterMoveCheckInt, 36]);
				StageTileSetArray[tileSet_Move_ANI] = 1;
				tileSet_Move_ANI = ((tileMaxY - (MoveTargetyyTo)) - 1) * tileMaxX + MoveTargetxxTo;
				StageTileSetArray[tileSet_Move_ANI] = 3;
				CharacterState_SkipMoveScript = (CharacterState)StageEnemyImgArray[CharacterMoveCheckInt].transform.gameObject.GetComponent("CharacterState");
				break;
			default:
				break;
		}

		//마지막 한 칸 전의 타일 (도착 방향)
		S_CMove_i = MoveGuidArrayCount[MoveTargetxxTo_Skip_End, MoveTargetyyTo_Skip_End] - 1;
		if (S_CMove_i >= 1)
		{
			if (MoveTargetxxTo > 0 && MoveGuidArrayCount[(MoveTargetxxTo - 1), MoveTargetyyTo] == S_CMove_i)
				MoveTargetxxTo -= 1;
			else if (MoveTargetxxTo < tileMaxX - 1 && MoveGuidArrayCount[(MoveTargetxxTo + 1), MoveTargetyyTo] == S_CMove_i)
				MoveTargetxxTo += 1;
			else if (MoveTargetyyTo > 0 && MoveGuidArrayCount[MoveTargetxxTo, (MoveTargetyyTo - 1)] == S_CMove_i)
				MoveTargetyyTo -= 1;
			else if (MoveTargetyyTo < tileMaxY - 1 && MoveGuidArrayCount[MoveTargetxxTo, (MoveTargetyyTo + 1)] == S_CMove_i)
				MoveTargetyyTo += 1;
		}
		else
		{
			// A count of 1 means a single step, so the tile before arrival is the character's
			// current position, rounded.
			MoveTargetxxTo = (int)Mathf.Round(CharacterState_SkipMoveScript.transform.position.x);
			MoveTargetyyTo = (int)Mathf.Round(CharacterState_SkipMoveScript.transform.position.y);
		}

		// The character is moved only when the destination has a path count of at least 1.
		if (S_CMove_i >= 0)
		{
			CharacterState_SkipMoveScript.transform.position = new Vector3(MoveTargetxxTo_Skip_End, MoveTargetyyTo_Skip_End, StaticData.characterDepth);
			// Facing is set from the tile before arrival to the destination, so it matches the
			// last step of the path.
			CharacterTargetDirection(MoveCharacterArrayType, CharacterMoveCheckInt, MoveTargetxxTo, MoveTargetyyTo, MoveTargetxxTo_Skip_End, MoveTargetyyTo_Skip_End);

			switch (MoveCharacterArrayType)
			{
				case 2:
					// Heroes take a saved direction if one is pending, resetting it to -1, and
					// clear the move buttons and marks. Friends and enemies only recentre the
					// cursor.
					if (DirectionBackup >= 0)
					{
						CharacterState_SkipMoveScript.in_direction = DirectionBackup;
						StageHeroArray[CharacterMoveCheckInt, 38] = DirectionBackup.ToString();
						DirectionBackup = -1;
					}
					GameButtonClear();
					ClearMoveObjectArray();
					StageHeroArray[CharacterMoveCheckInt, 36] = MoveTargetxxTo_Skip_End.ToString();
					StageHeroArray[CharacterMoveCheckInt, 37] = MoveTargetyyTo_Skip_End.ToString();
					break;
				case 3:
					StageEnemyArray[CharacterMoveCheckInt, 36] = MoveTargetxxTo_Skip_End.ToString();
					StageEnemyArray[CharacterMoveCheckInt, 37] = MoveTargetyyTo_Skip_End.ToString();
					SelectCursorCenter(MoveTargetxxTo_Skip_End, MoveTargetyyTo_Skip_End);
					break;
				case 4:
					StageFriendArray[CharacterMoveCheckInt, 36] = MoveTargetxxTo_Skip_End.ToString();
					StageFriendArray[CharacterMoveCheckInt, 37] = MoveTargetyyTo_Skip_End.ToString();
					SelectCursorCenter(MoveTargetxxTo_Skip_End, MoveTargetyyTo_Skip_End);
					break;
				default:
					break;
			}

			//이동 종료 (CharacterState 애니메이션 종료와 같음)
			StaticDataSheet.Insert_Touch_Ok = true;
			StaticData.CharacterMoveAnimation = true;
			StaticDataSheet.Animation_Effect_ing = false;
			StaticData.CharacterMoveAnimation_End = true;
		}
		// The reference is released so that a later call cannot reuse this character's state.
		CharacterState_SkipMoveScript = null;
	}
}

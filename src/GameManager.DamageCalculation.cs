using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	
	//데미지 계산
	public virtual void DamageCalculation(string TargetProkedTo, int OffenseAttackStyleTo, string DefenseStrongWeakTypeTo, int UseAccTo, int UseTargetEvationTo, string UseCriticalOnTo, int UseCriticalTo, string UseDamageTypeTo, int UseAttackTypeTo, int UseHP_AttackTo, int UseMP_AttackTo, int OffenseArrayType, int OffenseArrayNum, int DefenseArrayType, int DefenseArrayNum, bool UseDirectionDamageOnTo, int UseDirectionDamageTo, string MPdefenseTo, float HeadShoot, string DefenseHeaShoot, int OffenseSkillType)
	{
		// Resolves one attack or heal from an attacker (OffenseArrayType/Num) on a defender
		// (DefenseArrayType/Num). Type 2 reads StageHeroArray, 3 reads StageEnemyArray and 4 reads
		// StageFriendArray. Positive UseHP_AttackTo or UseMP_AttackTo deal damage and negative
		// ones heal. Results are written straight into the stage arrays and queued in
		// TargetEffectArray for display.
		bool SkillImmunity_On = false; //상성 면역 여부
		
		UseHP_Damage = 0; //데미지 HP, HP 회복 MP도.
		UseMP_Damage = 0; //데미지 MP, MP 회복 HP도.
		GoldRandomMin = 0;
		DeadGold = 0; //적을 죽이면 획득하는 골드
		OffenseLevel = 0; //공격자 레벨
		DefenseLevel = 0; //방어자 레벨
		OffenseLevelCal = 0; //레벨 4단계 보정
		EnemyDropGold = false; //Gold 떨어뜨림?
		Exp_Plus = 0; //경험치 보정     누적경험치 * (Exp_Plus*0.01 + 1)
		// Random.Range on ints excludes the maximum, so this rolls 1 to 100. A NotKill chance of
		// 30 triggers on rolls 1 to 30, which is 30 percent. A chance of 100 always triggers and 0
		// never does.
		NotKill_Range = Random.Range(1, 101); //주었다가 뺏긴다에서 사용하는 무적.
		Knowledge_Range = 0; //초능력자의 반전에서 사용하는 퍼센트 저항. 적만 사용.
		//부가 옵션 결정된 정보입니다.
		if (OffenseArrayType == 3) //공격자가 운영진일때
			Offense_Momentum_DamagePercent = Momentum_Enemy_Count; //운영진의 턴 정보인 Momentum_Enemy_Count를 Offense_Momentum_DamagePercent에 해준다
		else //운영진이 아니면     공격자가 용자일때와 같이
			Offense_Momentum_DamagePercent = Momentum_Friend_Count; //용사의 턴 정보인 Momentum_Friend_Count를 Offense_Momentum_DamagePercent에 해준다

		if (DefenseArrayType == 3) //수비자가 운영진일때
			Defense_Momentum_DamagePercent = Momentum_Enemy_Count; //운영진의 턴 정보인 Momentum_Enemy_Count를 Defense_Momentum_DamagePercent에 해준다
		else							//운영진이 아니면     수비자가 용자일때와 같이
			Defense_Momentum_DamagePercent = Momentum_Friend_Count; //용사의 턴 정보인 Momentum_Friend_Count를 Defense_Momentum_DamagePercent에 해준다		
		
		//공격자 레벨과, 모멘텀 찾기
		if (OffenseArrayType == 2) {
			OffenseLevel = int.Parse (StageHeroArray [OffenseArrayNum, 6]); //레벨
			// Hero_Plus_Exp holds a percent, so "25" gives 1.25. For every other attacker Exp_Plus
			// stays 0, so kill experience scaled by it adds nothing.
			Exp_Plus = float.Parse (Hero_Plus_Exp [OffenseArrayNum]) * 0.01f + 1; //경험치 증가    Hero_Plus_Exp 여기선 Hero_Plus_Exp값은 퍼센트값임
			if(Hero_NotKill[OffenseArrayNum]>=NotKill_Range) //NotKill 전개
				NotKill_Buff=true;
			else
				NotKill_Buff=false;
		
			// The momentum number picks one effect. Numbers 0 to 3 act when attacking and 4 to 8
			// when defending, and a number outside the matching range does nothing in that role.
			Offense_Momentum_Num = Momentum_HeroArray [OffenseArrayNum]; //상황변수
		} else if (OffenseArrayType == 3) {
			OffenseLevel = int.Parse (StageEnemyArray [OffenseArrayNum, 6]);
			if(Enemy_NotKill[OffenseArrayNum]>=NotKill_Range) //NotKill 전개
				NotKill_Buff=true;
			else
				NotKill_Buff=false;
			// Only enemy attackers roll this, from 0 to 1000 inclusive. It stays 0 otherwise.
			Knowledge_Range = Random.Range (0, 1001); //알면 변경
			Offense_Momentum_Num = Momentum_EnemyArray [OffenseArrayNum]; //상황변수
		} else if (OffenseArrayType == 4) {
			OffenseLevel = int.Parse (StageFriendArray [OffenseArrayNum, 6]);
			if(Friend_NotKill[OffenseArrayNum]>=NotKill_Range) //NotKill 전개
				NotKill_Buff=true;
			else
				NotKill_Buff=false;
			Offense_Momentum_Num = Momentum_FriendArray [OffenseArrayNum]; //상황변수
		}
		
		//방어자 레벨과, 모멘텀 찾기
		if (DefenseArrayType == 2) {
			DefenseLevel = int.Parse (StageHeroArray [DefenseArrayNum, 6]);	
			// The defender block runs after the attacker block, so a defender with NotDead set
			// cancels the attacker's NotKill roll.
			if(Hero_NotDead[DefenseArrayNum]==true) //DeadOnceKill 전개
				NotKill_Buff=false;
			
			Defense_Momentum_Num = Momentum_HeroArray [DefenseArrayNum]; //상황변수
		} else if (DefenseArrayType == 3) {
			DefenseLevel = int.Parse (StageEnemyArray [DefenseArrayNum, 6]);
			if(Enemy_NotDead[DefenseArrayNum]==true) //DeadOnceKill 전개
				NotKill_Buff=false;
			
			Defense_Momentum_Num = Momentum_EnemyArray [DefenseArrayNum]; //상황변수
		} else if (DefenseArrayType == 4) {
			DefenseLevel = int.Parse (StageFriendArray [DefenseArrayNum, 6]);
			if(Friend_NotDead[DefenseArrayNum]==true) //DeadOnceKill 전개
				NotKill_Buff=false;
			
			Defense_Momentum_Num = Momentum_FriendArray [DefenseArrayNum]; //상황변수
		}
		//부가 옵션 적용
		//공격자 부가 옵션 적용
		// 0   "즉시 관통 데미지:증가수치(%)"          => 체력 관통 데미지가 표준 데미지를 넘지 않음
		// 1   "크리티컬:증가수치(%)"
		// 2   "회피:증가수치(%)"
		// 3   "흡혈:증가수치(%)"
		
		
		if (Offense_Momentum_Num == 0) { //즉시 관통 데미지
			// The bonus is percent × max × 0.0001. A count of 50 with MOM_Data_Max 20 gives 0.1,
			// so 100 becomes 110. Ceil rounds toward positive, so a heal of -105 gains ceil(-10.5)
			// = -10 and becomes -115.
			if (UseHP_AttackTo != 0) //UseHP_AttackTo와 UseMP_AttackTo는 회복을 위해 음수인 경우도 있으니 !=0 으로 처리
				UseHP_AttackTo += (int)Mathf.Ceil (UseHP_AttackTo * (Offense_Momentum_DamagePercent * MOM_Data_Max [Offense_Momentum_Num] * 0.0001f)); //Offense_Momentum_DamagePercent는 도발 최대치가 100임. 
		
			if (UseMP_AttackTo != 0) 
				UseMP_AttackTo += (int)Mathf.Ceil (UseMP_AttackTo * (Offense_Momentum_DamagePercent * MOM_Data_Max [Offense_Momentum_Num] * 0.0001f)); 
		} else if (Offense_Momentum_Num == 1) { //크리티컬
			// This uses the plain percent scale: 50 × 20 × 0.01 adds 10 points of critical chance.
			UseCriticalTo += (int)Mathf.Ceil (Offense_Momentum_DamagePercent * MOM_Data_Max [Offense_Momentum_Num] * 0.01f);
		} else if (Offense_Momentum_Num == 2) { //회피
			UseAccTo += (int)Mathf.Ceil (Offense_Momentum_DamagePercent * MOM_Data_Max [Offense_Momentum_Num] * 0.01f); //회피 굳지 양수일 떄만 아니라 음수여도 더해주는 이유는 방어하는 수치가 음의값이기 때문
		} else if (Offense_Momentum_Num == 3) { //흡혈
			// This adds to whatever SkillUse_Bloodsucking already holds. Neither it nor
			// BloodsuckingOn is cleared in this method.
			SkillUse_Bloodsucking += Mathf.Ceil (Offense_Momentum_DamagePercent * MOM_Data_Max [Offense_Momentum_Num] * 0.01f);
			
			if (SkillUse_Bloodsucking < 0)
				SkillUse_Bloodsucking = 0;
			
			BloodsuckingOn = true; //흡혈 발동 on off
		}
		
		//방어자 부가 옵션 적용 정보
		// 0   "받는 데미지 증가:증가수치(%)"
		// 1   "받는 데미지 감소:증가수치(%)"
		// 2   "회피 증가:증가수치(%)"
		// 3   "치명상 회복:증가수치(%)"
		// 4   "치명타 억제:증가수치(%)"
		
		Defense_Momentum_Data = new float[5];
		// Each defensive number fills one slot: 4 fills [0], 5 fills [1], 6 fills [2] and 8 fills
		// [4]. Number 7 leaves every slot at 0. Slot [0] gets an extra × 0.01 so it acts as a
		// fraction of defense: 50 × 20 × 0.01 = 10, stored as 0.1.
		if (Defense_Momentum_Num == 4) //받는 데미지 증가
			Defense_Momentum_Data [0] = Mathf.Ceil (Defense_Momentum_DamagePercent * MOM_Data_Max [Defense_Momentum_Num] * 0.01f) * 0.01f;
		else if (Defense_Momentum_Num == 5) //받는 데미지 감소
			Defense_Momentum_Data [1] = Mathf.Ceil (Defense_Momentum_DamagePercent * MOM_Data_Max [Defense_Momentum_Num] * 0.01f);
		else if (Defense_Momentum_Num == 6) //방어자 회피
			Defense_Momentum_Data [2] = Mathf.Ceil (Defense_Momentum_DamagePercent * MOM_Data_Max [Defense_Momentum_Num] * 0.01f);
		else if (Defense_Momentum_Num == 8) //치명타 억제
			Defense_Momentum_Data [4] = Mathf.Ceil (Defense_Momentum_DamagePercent * MOM_Data_Max [Defense_Momentum_Num] * 0.01f); 		//정수만 적용되는 수치임. 그래서 0.01을 곱함으로써 정수형의 수치로 변환시킴.
		
		// Level scaling only applies to damaging weapon-type attacks (OffenseSkillType 0, 5 or 6).
		// Level_Damage[0] is for exactly one level above, [1] one below, [2] two or more above and
		// [3] two or more below. Equal levels keep the attack. The int cast truncates: 15 × "1.1"
		// gives 16.
		OffenseLevelCal = OffenseLevel - DefenseLevel;
		if (UseHP_AttackTo > 0 || UseMP_AttackTo > 0) {
			if (OffenseSkillType == 0 || OffenseSkillType == 5 || OffenseSkillType == 6) { //Skill은 제외
				if (OffenseLevelCal == 1) {
					UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.Level_Damage [0]));
					UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.Level_Damage [0]));
				} else if (OffenseLevelCal == -1) {
					UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.Level_Damage [1]));
					UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.Level_Damage [1]));
				} else if (OffenseLevelCal > 1) {
					UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.Level_Damage [2]));
					UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.Level_Damage [2]));
				} else if (OffenseLevelCal < -1) {
					UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.Level_Damage [3]));
					UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.Level_Damage [3]));
				}
			}
		}
		
		//크리티컬
		if (UseCriticalOnTo != "true" && UseCriticalOnTo != "false") { //치명타 변수에 스킬에 의한 데미지 출력이 들어온경우.
			// UseCriticalOnTo may arrive as a multiplier string instead of "true" or "false".
			// "1.5" with a chance of 20 gives 30, and from then on it counts as "true". Any other
			// text fails to parse.
			UseCriticalTo = Mathf.CeilToInt (UseCriticalTo * float.Parse (UseCriticalOnTo)); //치명타 확률을 위해 변경
			UseCriticalOnTo = "true"; //정상 실행.
		}
		// "false" zeroes the chance, so the critical rolls further down can never succeed.
		if (UseCriticalOnTo == "false")
			UseCriticalTo = 0;
		//크리티컬
		//UseCriticalOnTo는 원본 문구임. 그대로 주면 안됨.
		
		//데미지 계산식
		
		StaticData.CriticalEffect_On = null;
		SkillUseOK_Check = false; //스킬 사용 성공했는지.
		HeadShoot_On = false; //탄을 쏠 때마다 재설정해준다.
		// There is one strong/weak value per attack style, indexed by OffenseAttackStyleTo. An
		// index outside the list skips every strong/weak check below.
		DamageCalculationStrongWeak = DefenseStrongWeakTypeTo.Split ('_'); //구분가능하게 나눠줌
		// On difficulty 3, "2" and "3" read as "1" outside enemy turns, so immunity cannot fire
		// then. On enemy turns the headshot roll is off, because it needs DefenseHeaShoot to be
		// exactly "false".
		if (StaticDataSheet.Difficult_Num == 3) { 
			if (TurnPhase != "enemy") { //운영진 턴 아닌 턴에	
				if (OffenseAttackStyleTo >= 0 && OffenseAttackStyleTo < DamageCalculationStrongWeak.Length) {
					if (DamageCalculationStrongWeak [OffenseAttackStyleTo] == "3" || DamageCalculationStrongWeak [OffenseAttackStyleTo] == "2") //근육이나 지방인 경우 일반으로 표시
						DamageCalculationStrongWeak [OffenseAttackStyleTo] = "1";
				}
			} else { //운영진 턴에만
				DefenseHeaShoot = "true"; //적 턴에 절대 헤드샷 안맞음
			}
		}

		// Only damaging weapon-type attacks can meet immunity. Skills never trigger it.
		if (UseHP_AttackTo > 0 || UseMP_AttackTo > 0) {
			if (OffenseSkillType == 0 || OffenseSkillType == 5 || OffenseSkillType == 6) { //웨폰. 스킬은 할 필요 없음
				if (OffenseAttackStyleTo >= 0 && OffenseAttackStyleTo < DamageCalculationStrongWeak.Length)
					if (DamageCalculationStrongWeak [OffenseAttackStyleTo] == "3") { //강점수치 체크
						if (DefenseArrayType == 2) { //공격대상이 용자일때
							DamageTargetPositionX = int.Parse (StageHeroArray [DefenseArrayNum, 36]); //용사의 좌표
							DamageTargetPositionY = int.Parse (StageHeroArray [DefenseArrayNum, 37]);
							// ExpArray is indexed by level - 1, so hero levels start at 1.
							TargetExpUpInt = Mathf.Round(CharacterDataSheet.ExpArray [int.Parse (StageHeroArray [DefenseArrayNum, 6]) - 1]); //완전 경험치 습득 현재 변경됨
						} else if (DefenseArrayType == 4) { //공격대상이 용자아군일때
							DamageTargetPositionX = int.Parse (StageFriendArray [DefenseArrayNum, 36]); //용사의 좌표
							DamageTargetPositionY = int.Parse (StageFriendArray [DefenseArrayNum, 37]);
							DualNumber_HP_Position_LengthString = "-" + StageFriendArray [DefenseArrayNum, 7];
							TargetExpUpInt = Mathf.Round(float.Parse (StageFriendArray [DefenseArrayNum, 12]));
						} else if (DefenseArrayType == 3) {
							DamageTargetPositionX = int.Parse (StageEnemyArray [DefenseArrayNum, 36]); //운영진의 좌표
							DamageTargetPositionY = int.Parse (StageEnemyArray [DefenseArrayNum, 37]);
							DualNumber_HP_Position_LengthString = "-" + StageEnemyArray [DefenseArrayNum, 7];
							TargetExpUpInt = Mathf.Round(float.Parse (StageEnemyArray [DefenseArrayNum, 12]));
						}
						HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt * StaticData.HalfAttackEXP); // 상성의 표현인 일부 표현 
						Push_On = false; 
						Push_Move_On = false; 
						TargetEffectArray [TargetEffectArrayCount, 0] = "Red";
						TargetEffectArray [TargetEffectArrayCount, 1] = "Immunity!";
						TargetEffectArray [TargetEffectArrayCount, 2] = DamageTargetPositionX.ToString ();
						TargetEffectArray [TargetEffectArrayCount, 3] = DamageTargetPositionY.ToString ();
						TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
						TargetEffectArrayCount++;
						DamageEffectDelayTime++;
						SkillImmunity_On = true; //이후 판정은 건너뛰고 드롭 정보로 넘어감.
					}
			}	
		}
		
		// Headshots only roll for HP damage. The roll is 0 to 99 and succeeds when HeadShoot
		// exceeds it, so 25 gives 25 percent and 100 or more always succeeds. A triggered NotKill
		// cancels it.
		if (SkillImmunity_On == false && UseHP_AttackTo > 0 && DefenseHeaShoot == "false") { //실제 도달했는지를 확인해야, 실제 도달했을 때에만 헤드샷 쏜다. 또한 데미지를 주는 경우에만, 헤드샷쏴야 한다.
			HeadShootRandomInt = Random.Range (0, 100);
			if (HeadShoot > HeadShootRandomInt) { //실제 도달했는지를 확인해야, 실제 도달했을 때에만 헤드샷 쏜다.
				HeadShoot_On = true;
				if (NotKill_Buff == true)
					HeadShoot_On = false; //주었다가 뺏긴다 전개
							    
			}
		}
		if (HeadShoot_On == false && SkillImmunity_On == false) {
			// Taunt stores the attacker's number and type in columns 43 and 44 of a friend or
			// enemy defender. The effect entry is queued either way.
			if (TargetProkedTo == "true") { //도발.
				TargetEffectArray [TargetEffectArrayCount, 0] = null; //아이콘이 아닌 텍스트 임시
				TargetEffectArray [TargetEffectArrayCount, 1] = "Proked!"; //임시 텍스트 보이기
			
				if (DefenseArrayType == 4) { //타켓이 용자일때   도발.
					StageFriendArray [DefenseArrayNum, 43] = OffenseArrayNum.ToString ();
					StageFriendArray [DefenseArrayNum, 44] = OffenseArrayType.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 2] = "Friend";
					TargetEffectArray [TargetEffectArrayCount, 3] = DefenseArrayNum.ToString ();
				} else if (DefenseArrayType == 3) { //타켓이 운영진일때
					StageEnemyArray [DefenseArrayNum, 43] = OffenseArrayNum.ToString ();
					StageEnemyArray [DefenseArrayNum, 44] = OffenseArrayType.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 2] = "Enemy";	
					TargetEffectArray [TargetEffectArrayCount, 3] = DefenseArrayNum.ToString ();
				}
				TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
				TargetEffectArrayCount++;
				DamageEffectDelayTime++; //데미지 표시 텍스트 구분.
			}


			if (DefenseArrayType == 2) { //타겟이 용자일때
				// Critical resistance sits in column 78 for heroes and in column 25 for friends
				// and enemies. A total below 0 turns the critical flag off.
				UseCriticalTo -= int.Parse (StageHeroArray [DefenseArrayNum, 78]); //치명타 억제. 여기서 음수 처리
				
				UseCriticalTo -= (int)Defense_Momentum_Data [4]; //모멘텀 치명타 억제
				DamageEffectHP_Backup = int.Parse (StageHeroArray [DefenseArrayNum, 7]); //HP 백업
				DamageEffectMP_Backup = int.Parse (StageHeroArray [DefenseArrayNum, 8]); //MP 백업 //실제 적용은 나중에
				// After a knockback the text is placed at Push_Position_X/Y instead of the stored
				// position.
				if (Push_On == true && Push_Move_On == true) { //넉백 되었을 경우
					DamageTargetPositionX = Push_Position_X; //넉백 후 좌표
					DamageTargetPositionY = Push_Position_Y;
				} else { //넉백이 안됬을때
					DamageTargetPositionX = int.Parse (StageHeroArray [DefenseArrayNum, 36]); //좌표 갱신 이펙트 출력될 용사의 좌표 가져옴
					DamageTargetPositionY = int.Parse (StageHeroArray [DefenseArrayNum, 37]);
				}
			} else if (DefenseArrayType == 4) { //타겟이 용자아군일때
				UseCriticalTo -= int.Parse (StageFriendArray [DefenseArrayNum, 25]); //치명타 억제. 여기서 음수 처리
				
				UseCriticalTo -= (int)Defense_Momentum_Data [4]; //모멘텀 치명타 억제
				DamageEffectHP_Backup = int.Parse (StageFriendArray [DefenseArrayNum, 7]); //HP 백업
				DamageEffectMP_Backup = int.Parse (StageFriendArray [DefenseArrayNum, 8]); //MP 백업 //실제 적용은 나중에
				if (Push_On == true && Push_Move_On == true) { //넉백 되었을 경우
					DamageTargetPositionX = Push_Position_X; //넉백 후 좌표
					DamageTargetPositionY = Push_Position_Y;
				} else {
					DamageTargetPositionX = int.Parse (StageFriendArray [DefenseArrayNum, 36]); //좌표 갱신 이펙트 출력될 용사의 좌표 가져옴
					DamageTargetPositionY = int.Parse (StageFriendArray [DefenseArrayNum, 37]);
				}
			} else if (DefenseArrayType == 3) { //타겟이 운영진일때
				UseCriticalTo -= int.Parse (StageEnemyArray [DefenseArrayNum, 25]); //치명타 억제. 여기서 음수 처리
				
				UseCriticalTo -= (int)Defense_Momentum_Data [4]; //모멘텀 치명타 억제
				DamageEffectHP_Backup = int.Parse (StageEnemyArray [DefenseArrayNum, 7]); //HP 백업
				DamageEffectMP_Backup = int.Parse (StageEnemyArray [DefenseArrayNum, 8]); //MP 백업 //실제 적용은 나중에
				if (Push_On == true && Push_Move_On == true) { //넉백 되었을 경우
					DamageTargetPositionX = Push_Position_X; //넉백 후 좌표
					DamageTargetPositionY = Push_Position_Y;
				} else {
					DamageTargetPositionX = int.Parse (StageEnemyArray [DefenseArrayNum, 36]); //좌표 갱신
					DamageTargetPositionY = int.Parse (StageEnemyArray [DefenseArrayNum, 37]);
				}
			
			}
			if (UseCriticalTo < 0)
				UseCriticalOnTo = "false"; //크리티컬뜨지 못하게 함.
			// The delay restarts at 0 after the taunt entry has taken its slot.
			DamageEffectDelayTime = 0;
		
			// Both rolls are 0 to 99, so an accuracy of 80 passes on 80 values and a critical
			// chance of 15 on 15.
			AccRandomInt = Random.Range (0, 100);
			CriticalRandomInt = Random.Range (0, 100);
			
			// A heal can never be evaded, because its roll is fixed at 100 and evasion at 0.
			// Otherwise the roll is 1 to 99, so evasion of 99 or more evades whenever accuracy is
			// below 100.
			if (UseHP_AttackTo < 0 || UseMP_AttackTo < 0) { //회복 정보가 들어가있는 경우 회복 무조건
				TargetEvasionRandomInt = 100; //무조건 실패
				UseTargetEvationTo = 0;
			} else {		
				TargetEvasionRandomInt = Random.Range (1, 100);
				UseTargetEvationTo += (int)Defense_Momentum_Data [2]; 
			}
			//방향데미지 특성 적용
			if (UseDirectionDamageOnTo == true) { //방향데미지가 적용되어있을 경우
				// Direction tables are indexed by UseDirectionDamageTo, from 0 to 4. Evasion of
				// 100 or more is left unscaled. Below that, 40 with factor "0.5" becomes 20.
				UseCriticalTo = (int)Mathf.Round (UseCriticalTo * float.Parse (StaticData.DirectionCriticalPercent [UseDirectionDamageTo])); //적용3
				if (UseTargetEvationTo < 100) //어떻게 해서라도 무조건 회피하는 상황이 오면 회피 못함  //조건 안넣어주면 회피가 안굳어짐
					UseTargetEvationTo = (int)Mathf.Round (UseTargetEvationTo * float.Parse (StaticData.DirectionEvetionPercent [UseDirectionDamageTo])); //적용4
			}
			
			//미스던 명중이든 판정 확인하기.
			if (UseAccTo >= 100 || AccRandomInt < UseAccTo && TargetEvasionRandomInt > UseTargetEvationTo) { //회피 실패하면!
				SkillUseOK_Check = true; //스킬 사용 성공했는지.
				// Column 90 holds this message for heroes, and column 28 for enemies and friends.
				if (SkillUseDeadMessage != "false") { //SkillUseDeadMessage값이 false가 아닐 경우
					if (DefenseArrayType == 2) { //hero 배열 상태정보 저장
						StageHeroArray [DefenseArrayNum, 90] = SkillUseDeadMessage;
					} else if (DefenseArrayType == 3) { //enemy
						StageEnemyArray [DefenseArrayNum, 28] = SkillUseDeadMessage;
					} else if (DefenseArrayType == 4) { //friend
						StageFriendArray [DefenseArrayNum, 28] = SkillUseDeadMessage;
					}
				}
				// These multipliers depend on the critical flag, not on the critical roll.
				// Strong/weak "0", "1" and "2" use table slots 0, 1 and 2. Damage type "1" uses
				// the percent table and "2" the normal one, while type "0" and any other value are
				// left unchanged.
				if (UseCriticalOnTo == "true") { //치명타일때
					if (OffenseAttackStyleTo >= 0 && OffenseAttackStyleTo < DamageCalculationStrongWeak.Length)
					if (UseHP_AttackTo > 0 || UseMP_AttackTo > 0) {
						string tempStrongWeakValue = DamageCalculationStrongWeak [OffenseAttackStyleTo];
						if (tempStrongWeakValue == "0") { //강점. "0"값일 때.     1,2,3(표준값)이 아님에 유의하자
							switch (UseDamageTypeTo) {
							case "0":
								break;
							case "1":
								UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.StrongWeak_Percent_Damage [0]));
								UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.StrongWeak_Percent_Damage [0]));  
								break;
							case "2":
								UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.StrongWeak_Normal_Damage [0]));
								UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.StrongWeak_Normal_Damage [0])); 			
							
								break;
							}
						} else if (tempStrongWeakValue == "1") {
							switch (UseDamageTypeTo) {
							case "0":
								break;
							case "1":
								UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.StrongWeak_Percent_Damage [1]));
								UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.StrongWeak_Percent_Damage [1])); 			
								break;
							case "2":
							
								UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.StrongWeak_Normal_Damage [1]));
								UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.StrongWeak_Normal_Damage [1])); 			
							
							
								break;
							}
						
						} else if (tempStrongWeakValue == "2") {
							switch (UseDamageTypeTo) {
							case "0":
								break;						
							case "1":						
								UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.StrongWeak_Percent_Damage [2]));
								UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.StrongWeak_Percent_Damage [2])); 			
								break;
							case "2":
							
								UseHP_AttackTo = (int)(UseHP_AttackTo * float.Parse (StaticData.StrongWeak_Normal_Damage [2]));
								UseMP_AttackTo = (int)(UseMP_AttackTo * float.Parse (StaticData.StrongWeak_Normal_Damage [2])); 			
							
								break;
							}
						
						}
					}
				}
			
				// UseDamageTypeTo picks the base formula. "0" passes the attack through without
				// defense, "1" takes it as a percent of the target's maximum, and "2" subtracts
				// defense from it. Any other type leaves both damages at 0, which the floor below
				// lifts to 1 or -1. The direction and immunity steps still follow for every type.
				switch (UseDamageTypeTo) {
				case "0": //선공격			
					if (DefenseArrayType == 2) { //대상이 용자일때
					
										
						UseHP_Damage = UseHP_AttackTo; //방어력 무시, UseHP_AttackTo는 그대로 표기해 줌. 그래서 배율도 걸리지 않음.
						UseMP_Damage = UseMP_AttackTo; //방어력 무시, UseHP_AttackTo는 그대로 표기해 줌. 그래서 배율도 걸리지 않음.
					} else if (DefenseArrayType == 4) { //대상이 아군일때
						
						UseHP_Damage = UseHP_AttackTo; //방어력 무시, UseHP_AttackTo는 그대로 표기해 줌. 그래서 배율도 걸리지 않음.
						UseMP_Damage = UseMP_AttackTo; //방어력 무시, UseHP_AttackTo는 그대로 표기해 줌. 그래서 배율도 걸리지 않음.
					} else if (DefenseArrayType == 3) { //대상이 운영진일때
						
						UseHP_Damage = UseHP_AttackTo; //방어력 무시, UseHP_AttackTo는 그대로 표기해 줌. 그래서 배율도 걸리지 않음.
						UseMP_Damage = UseMP_AttackTo; //방어력 무시, UseHP_AttackTo는 그대로 표기해 줌. 그래서 배율도 걸리지 않음.
					}
					break;
				case "1": //선1%공격			
					if (DefenseArrayType == 2) { //대상이 용자일때
						// Only the sign of the HP attack picks the defended branch, so an MP-only
						// attack with HP 0 is never reduced by defense.
						if (UseHP_AttackTo > 0) {
							//방어력 무시 안해주면 방어력 해줌. 				
							if (UseAttackTypeTo == 2) {
								// Maximums are columns 50 and 51 for heroes and 47 and 48
								// otherwise, so 30 against a maximum HP of 200 gives 60. Defense
								// is column 53 for heroes and 51 otherwise, plus ceil(defense ×
								// Defense_Momentum_Data[0]). With defense 10 and 0.1 that is 11,
								// leaving 49. Attack type 2 skips defense, and MP is reduced by
								// the same HP defense value.
								UseHP_Damage = (int)Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageHeroArray [DefenseArrayNum, 50]));
								UseMP_Damage = (int)Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageHeroArray [DefenseArrayNum, 51]));
							} else {
								UseHP_Damage = (int)(Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageHeroArray [DefenseArrayNum, 50])) - (int.Parse (StageHeroArray [DefenseArrayNum, 53]) + Mathf.Ceil (float.Parse (StageHeroArray [DefenseArrayNum, 53]) * Defense_Momentum_Data [0])));
								UseMP_Damage = (int)(Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageHeroArray [DefenseArrayNum, 51])) - (int.Parse (StageHeroArray [DefenseArrayNum, 53]) + Mathf.Ceil (float.Parse (StageHeroArray [DefenseArrayNum, 53]) * Defense_Momentum_Data [0]))); 
							}
						} else {
							UseHP_Damage = (int)Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageHeroArray [DefenseArrayNum, 50]));	
							UseMP_Damage = (int)Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageHeroArray [DefenseArrayNum, 51]));
						}
					} else if (DefenseArrayType == 4) { //대상이 아군일때
						if (UseHP_AttackTo > 0) {
							//방어력 무시 안해주면 방어력 해줌. 				
							if (UseAttackTypeTo == 2) {
								UseHP_Damage = (int)Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageFriendArray [DefenseArrayNum, 47]));
								UseMP_Damage = (int)Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageFriendArray [DefenseArrayNum, 48]));
							} else {
								UseHP_Damage = (int)(Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageFriendArray [DefenseArrayNum, 47])) - (int.Parse (StageFriendArray [DefenseArrayNum, 51]) + Mathf.Ceil (float.Parse (StageFriendArray [DefenseArrayNum, 51]) * Defense_Momentum_Data [0])));
								UseMP_Damage = (int)(Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageFriendArray [DefenseArrayNum, 48])) - (int.Parse (StageFriendArray [DefenseArrayNum, 51]) + Mathf.Ceil (float.Parse (StageFriendArray [DefenseArrayNum, 51]) * Defense_Momentum_Data [0]))); 
							}
						} else {
							UseHP_Damage = (int)Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageFriendArray [DefenseArrayNum, 47]));	
							UseMP_Damage = (int)Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageFriendArray [DefenseArrayNum, 48]));
						}
					} else if (DefenseArrayType == 3) { //대상이 운영진일때
						if (UseHP_AttackTo > 0) {
							//방어력 무시 안해주면 방어력 해줌. 				
							if (UseAttackTypeTo == 2) {
								UseHP_Damage = (int)Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageEnemyArray [DefenseArrayNum, 47]));
								UseMP_Damage = (int)Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageEnemyArray [DefenseArrayNum, 48]));
							} else {
								UseHP_Damage = (int)(Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageEnemyArray [DefenseArrayNum, 47])) - (int.Parse (StageEnemyArray [DefenseArrayNum, 51]) + Mathf.Ceil (float.Parse (StageEnemyArray [DefenseArrayNum, 51]) * Defense_Momentum_Data [0])));
								UseMP_Damage = (int)(Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageEnemyArray [DefenseArrayNum, 48])) - (int.Parse (StageEnemyArray [DefenseArrayNum, 51]) + Mathf.Ceil (float.Parse (StageEnemyArray [DefenseArrayNum, 51]) * Defense_Momentum_Data [0]))); 
							}
						} else {
							UseHP_Damage = (int)Mathf.Round (UseHP_AttackTo * 0.01f * int.Parse (StageEnemyArray [DefenseArrayNum, 47]));	
							UseMP_Damage = (int)Mathf.Round (UseMP_AttackTo * 0.01f * int.Parse (StageEnemyArray [DefenseArrayNum, 48]));
						}
					}
					break;
				case "2": //라운드 후 공격			
					if (DefenseArrayType == 2) { //대상이 용자일때
						if (UseHP_AttackTo > 0) {
							if (UseAttackTypeTo == 2) {
								UseHP_Damage = UseHP_AttackTo;
								UseMP_Damage = UseMP_AttackTo;
							} else {
								// Flat damage minus the same defense: 40 - (10 + 1) = 29.
								UseHP_Damage = (int)(UseHP_AttackTo - (int.Parse (StageHeroArray [DefenseArrayNum, 53]) + Mathf.Ceil (float.Parse (StageHeroArray [DefenseArrayNum, 53]) * Defense_Momentum_Data [0])));
								UseMP_Damage = (int)(UseMP_AttackTo - (int.Parse (StageHeroArray [DefenseArrayNum, 53]) + Mathf.Ceil (float.Parse (StageHeroArray [DefenseArrayNum, 53]) * Defense_Momentum_Data [0])));
							}
						} else {
							UseHP_Damage = UseHP_AttackTo;
							UseMP_Damage = UseMP_AttackTo;
						}
					} else if (DefenseArrayType == 4) { //대상이 용자아군일때
						if (UseHP_AttackTo > 0) {
							if (UseAttackTypeTo == 2) {
								UseHP_Damage = UseHP_AttackTo;
								UseMP_Damage = UseMP_AttackTo;
							} else {
								UseHP_Damage = (int)(UseHP_AttackTo - (int.Parse (StageFriendArray [DefenseArrayNum, 51]) + Mathf.Ceil (float.Parse (StageFriendArray [DefenseArrayNum, 51]) * Defense_Momentum_Data [0])));
								UseMP_Damage = (int)(UseMP_AttackTo - (int.Parse (StageFriendArray [DefenseArrayNum, 51]) + Mathf.Ceil (float.Parse (StageFriendArray [DefenseArrayNum, 51]) * Defense_Momentum_Data [0])));
							}
						} else {
							UseHP_Damage = UseHP_AttackTo;
							UseMP_Damage = UseMP_AttackTo;
						}
					} else if (DefenseArrayType == 3) { //대상이 운영진일때
						if (UseHP_AttackTo > 0) {
							if (UseAttackTypeTo == 2) {
								UseHP_Damage = UseHP_AttackTo;
								UseMP_Damage = UseMP_AttackTo;
							} else {
								UseHP_Damage = (int)(UseHP_AttackTo - (int.Parse (StageEnemyArray [DefenseArrayNum, 51]) + Mathf.Ceil (float.Parse (StageEnemyArray [DefenseArrayNum, 51]) * Defense_Momentum_Data [0])));
								UseMP_Damage = (int)(UseMP_AttackTo - (int.Parse (StageEnemyArray [DefenseArrayNum, 51]) + Mathf.Ceil (float.Parse (StageEnemyArray [DefenseArrayNum, 51]) * Defense_Momentum_Data [0])));
							}
						} else {
							UseHP_Damage = UseHP_AttackTo;
							UseMP_Damage = UseMP_AttackTo;
						}
					}
					break;
				}
						
				// Knockback adds a rounded share of the damage, so 40 with Push_DamageCal 0.25
				// becomes 50.
				if (Push_On == true) //넉백 데미지
					UseHP_Damage = (int)(UseHP_Damage + Mathf.Round (UseHP_Damage * Push_DamageCal)); //소수점 적용되는걸 방지.


				//방향데미지 특성 적용
				if (UseHP_AttackTo > 0 || UseMP_AttackTo > 0) { //회복 제외.
					//공격자 데미지 특성 적용
				
					if (UseDirectionDamageOnTo == true) { //방향데미지가 적용되어있을 경우
					
						//아래의 능력치는 정수로 적용되기에. 소수점 이하가 나오지 않도록 적용해준다.
						UseHP_Damage = (int)Mathf.Round (UseHP_Damage * float.Parse (StaticData.DirectionDamage [UseDirectionDamageTo])); //적용1
						UseMP_Damage = (int)Mathf.Round (UseMP_Damage * float.Parse (StaticData.DirectionDamage [UseDirectionDamageTo])); //적용2
				
					
						// The attacker's direction bonus is in percent. Side 0 uses slot 0, sides
						// 1 to 3 slot 1 and side 4 slot 2, so a bonus of 20 multiplies by 1.2. Any
						// other side leaves the damage unchanged.
						Offense_DirectAttack = new float[3]; //공격력 증감량 저장 변수
						if (OffenseArrayType == 2) { //공격자가 용자일때
							Offense_DirectAttack [0] = Hero_DirectAttack [OffenseArrayNum, 0];
							Offense_DirectAttack [1] = Hero_DirectAttack [OffenseArrayNum, 1];
							Offense_DirectAttack [2] = Hero_DirectAttack [OffenseArrayNum, 2];
						} else if (OffenseArrayType == 3) { //공격자가 운영진일때
							Offense_DirectAttack [0] = Enemy_DirectAttack [OffenseArrayNum, 0];
							Offense_DirectAttack [1] = Enemy_DirectAttack [OffenseArrayNum, 1];
							Offense_DirectAttack [2] = Enemy_DirectAttack [OffenseArrayNum, 2];
							// Only enemy attackers holding a Damage_Give_Item hand it to
							// ItemInsertOk, once per hit that reaches this step.
							if (Damage_Give_Item != null)
								StaticFunction.ItemInsertOk (Damage_Give_Item, "ItemData", 1, 0, -1, true, !true); //주었다가 뺏긴다는 항목을 위해.
						} else if (OffenseArrayType == 4) { //공격자가 용자아군일때
							Offense_DirectAttack [0] = Friend_DirectAttack [OffenseArrayNum, 0];
							Offense_DirectAttack [1] = Friend_DirectAttack [OffenseArrayNum, 1];
							Offense_DirectAttack [2] = Friend_DirectAttack [OffenseArrayNum, 2];
						}
						switch (UseDirectionDamageTo) {
						case 0: //상단
							UseHP_Damage = (int)Mathf.Round (UseHP_Damage * (1 + (Offense_DirectAttack [0] * 0.01f))); //적용1
							UseMP_Damage = (int)Mathf.Round (UseMP_Damage * (1 + (Offense_DirectAttack [0] * 0.01f))); //적용2
							break;
						case 1:
						case 2:
						case 3:
							UseHP_Damage = (int)Mathf.Round (UseHP_Damage * (1 + (Offense_DirectAttack [1] * 0.01f))); //적용1 배율좌 방향데미지 증감 	
							UseMP_Damage = (int)Mathf.Round (UseMP_Damage * (1 + (Offense_DirectAttack [1] * 0.01f))); //적용2
							break;
						case 4:
							UseHP_Damage = (int)Mathf.Round (UseHP_Damage * (1 + (Offense_DirectAttack [2] * 0.01f))); //적용1 배율우 방향데미지 증감 
							UseMP_Damage = (int)Mathf.Round (UseMP_Damage * (1 + (Offense_DirectAttack [2] * 0.01f))); //적용2
							break;
						}
						// The critical damage multiplier only applies inside the direction branch.
						// Without direction damage, a critical roll changes the effect and
						// momentum further down but not the amount.
						if (CriticalRandomInt < UseCriticalTo) { //크리티컬 방향 데미지 적용
							UseHP_Damage = (int)Mathf.Round (UseHP_Damage * float.Parse (StaticData.DirectionCriticalDamage [UseDirectionDamageTo])); //적용1
							UseMP_Damage = (int)Mathf.Round (UseMP_Damage * float.Parse (StaticData.DirectionCriticalDamage [UseDirectionDamageTo])); //적용2
						}
					}
					//수비자의 면역력으로 감소			
					if (DefenseArrayType == 2) { //대상이 용자일때
						// Immunity in percent plus Defense_Momentum_Data[1] scales damage down,
						// from column 54 for heroes and 55 otherwise. 20 plus 10 gives × 0.7. A
						// total of 100 or more gives 0 or less and relies on the floor below.
						UseHP_Damage = (int)Mathf.Round (UseHP_Damage * (1 - ((int.Parse (StageHeroArray [DefenseArrayNum, 54]) + Defense_Momentum_Data [1]) * 0.01f)));
						UseMP_Damage = (int)Mathf.Round (UseMP_Damage * (1 - ((int.Parse (StageHeroArray [DefenseArrayNum, 54]) + Defense_Momentum_Data [1]) * 0.01f)));			
					} else if (DefenseArrayType == 4) { //대상이 용자아군일때
						UseHP_Damage = (int)Mathf.Round (UseHP_Damage * (1 - ((int.Parse (StageFriendArray [DefenseArrayNum, 55]) + Defense_Momentum_Data [1]) * 0.01f)));
						UseMP_Damage = (int)Mathf.Round (UseMP_Damage * (1 - ((int.Parse (StageFriendArray [DefenseArrayNum, 55]) + Defense_Momentum_Data [1]) * 0.01f)));
					} else if (DefenseArrayType == 3) { //대상이 운영진일때
						UseHP_Damage = (int)Mathf.Round (UseHP_Damage * (1 - ((int.Parse (StageEnemyArray [DefenseArrayNum, 55]) + Defense_Momentum_Data [1]) * 0.01f)));
						UseMP_Damage = (int)Mathf.Round (UseMP_Damage * (1 - ((int.Parse (StageEnemyArray [DefenseArrayNum, 55]) + Defense_Momentum_Data [1]) * 0.01f)));
					}
				} //UseHP_Damage와 UseMP_Damage는 회복을 위해 음수인 경우도 있으니 >0 으로 처리
				
				//면역력, 크리티컬, 회피 실패도 적용이 끝났을 때, 즉 실제 보여지는 데미지 수치가 결정되는 타이밍.
				if (UseHP_AttackTo != 0) { //회복 정보 존재
					// Any nonzero attack moves the target at least one point in its own direction,
					// so 5 damage against 10 defense gives -5, lifted to 1. A zero attack always
					// gives 0.
					if (UseHP_AttackTo > 0 && UseHP_Damage <= 0)
						UseHP_Damage = 1;
					else if (UseHP_AttackTo < 0 && UseHP_Damage >= 0)
						UseHP_Damage = -1;
				} else
					UseHP_Damage = 0;
				
				if (UseMP_AttackTo != 0) { //회복 정보 존재
					if (UseMP_AttackTo > 0 && UseMP_Damage <= 0)
						UseMP_Damage = 1;
					else if (UseMP_AttackTo < 0 && UseMP_Damage >= 0)
						UseMP_Damage = -1;
				} else
					UseMP_Damage = 0;
				
				if (DefenseArrayType == 2) { //방어자가 용사
					if (UseHP_Damage > 0 || UseMP_Damage > 0) { //회복은 몬스터 대상으로 안 함.
						// Random.Range on ints excludes the maximum. The offense range "5~10" with
						// + 1 adds 105 to 110, while the defense range's - 1 makes it add 105 to
						// 108. A hero or friend defender feeds Mometum_Enemy_Data from the offense
						// range, and an enemy defender feeds Mometum_Friend_Data from it.
						Mometum_Dummy_String = Mometum_Normal_Offense.Split ('~');
						Mometum_Enemy_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) + 1); 
						Mometum_Dummy_String = Mometum_Normal_Defense.Split ('~');
						Mometum_Friend_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) - 1); 
					}
					// Under MP defense, damage drains MP first and only the shortfall hits HP: MP
					// 30, HP 100 and 50 damage give MP -20 and HP 80, and MP is clamped to 0
					// below. A heal goes to HP and spills over max HP into MP: HP 90 of 100 healed
					// by 30 gives HP 120, so MP gains 20 and HP is clamped to 100.
					if (MPdefenseTo == "true") { //MP 방어 정보 들어옴					
						if (UseHP_Damage > 0 || UseMP_Damage > 0) { //회복 제외
							SelectCharMP = int.Parse (StageHeroArray [DefenseArrayNum, 8]) - (UseMP_Damage + UseHP_Damage); //방어에 의해 HP MP의 합쳐진 데미지를  MP에만 데미지를 줌
							if (SelectCharMP < 0) //MP만으로 부족할 시
								SelectCharHP = int.Parse (StageHeroArray [DefenseArrayNum, 7]) + SelectCharMP;
							else
								SelectCharHP = int.Parse (StageHeroArray [DefenseArrayNum, 7]);
						} else { //회복일 시 그대로
							SelectCharHP = int.Parse (StageHeroArray [DefenseArrayNum, 7]) - (UseMP_Damage + UseHP_Damage); //타겟의 HP - (HP데미지와 MP데미지의 합)을 한만큼 HP 대입
							if (SelectCharHP > int.Parse (StageHeroArray [DefenseArrayNum, 50]))
								SelectCharMP = int.Parse (StageHeroArray [DefenseArrayNum, 8]) + (SelectCharHP - int.Parse (StageHeroArray [DefenseArrayNum, 50]));
							else
								SelectCharMP = int.Parse (StageHeroArray [DefenseArrayNum, 8]);
						}
					} else { //둘 다 일반형
						SelectCharHP = int.Parse (StageHeroArray [DefenseArrayNum, 7]) - UseHP_Damage; //타겟의 HP - HP데미지를 한만큼 HP 대입
						SelectCharMP = int.Parse (StageHeroArray [DefenseArrayNum, 8]) - UseMP_Damage; //타겟의 MP - MP데미지를 한만큼 MP 대입
					}
					SelectCharMaxHP = int.Parse (StageHeroArray [DefenseArrayNum, 50]); //타겟의 최대HP
					SelectCharMaxMP = int.Parse (StageHeroArray [DefenseArrayNum, 51]); //타겟의 최대MP
					if (OffenseArrayType == 2) //공격자가 용자
						TargetExpUpInt = CharacterDataSheet.ExpArray [int.Parse (StageHeroArray [DefenseArrayNum, 6]) - 1]; //경험치   해금시 변경됨
					//갱신된 HP가 최대 HP를 넘지 않음.
					if (SelectCharHP > SelectCharMaxHP) {
						StageHeroArray [DefenseArrayNum, 7] = StageHeroArray [DefenseArrayNum, 50]; //현재 HP를 최대 HP로 바꿈
						// For a hero attacker and a surviving hero target, self-targeting uses
						// SelfExpPercent and any other hero uses HealExpPercent, whether the hit
						// healed or damaged.
						if (OffenseArrayType == 2) { //공격자가 용자
							if (DefenseArrayNum == OffenseArrayNum)
								HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt * StaticData.SelfExpPercent); //전체 경험치를 줌. 이러면 자기 자신이 침공을 보아도 전체경험치를 주게 됨.
							else
								HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt * StaticData.HealExpPercent); //회복
						}
					} else if (SelectCharHP <= SelectCharMaxHP && SelectCharHP > 0) {
						StageHeroArray [DefenseArrayNum, 7] = SelectCharHP.ToString (); //받은 대미지를 확인한 HP(현재 HP -(UseMP_NormalAttack+UseHP_NormalAttack))값을 현재 HP로 넣어줌
						if (OffenseArrayType == 2) { //공격자가 용자
							if (DefenseArrayNum == OffenseArrayNum)
								HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt * StaticData.SelfExpPercent); //전체 경험치를 줌. 이러면 자기 자신이 침공을 보아도 전체경험치를 주게 됨.
							else
								HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt * StaticData.HealExpPercent); //회복
						}
					} else if (SelectCharHP <= 0) { //0 이하일 때					
						// Death frees the tile (value 1), zeroes HP, sets the death flag in column
						// 35 and clears the character cell together, which the target grid relies
						// on. A hero attacker gains column 59 × Exp_Plus.
						if (NotKill_Buff==false) { //주었다가 뺏긴다가 발동하지 않은 경우
							if (OffenseArrayType == 2) { //공격자가 용자  //주었다가 뺏긴다는 조각을 얻지 못한다. 이유는 있어 보임.
								HeroExpUpInt += (int)Mathf.Round (float.Parse (StageHeroArray [DefenseArrayNum, 59]) * Exp_Plus); //적 사망시 경험치
							}
							// This is the same flat index as the target grid, with the row counted
							// from the top: (tileMaxY - y - 1) × tileMaxX + x.
							int tileSet = (tileMaxY - int.Parse (StageHeroArray [DefenseArrayNum, 37]) - 1) * tileMaxX + int.Parse (StageHeroArray [DefenseArrayNum, 36]); //사망 좌표에 공간이 뚫림
							StageTileSetArray [tileSet] = 1;
							StageHeroArray [DefenseArrayNum, 7] = "0"; //대상 HP를 0으로 넣어줌
							StageHeroArray [DefenseArrayNum, 35] = "1"; //방어자의 사망 on
							StageTileCharArray [int.Parse (StageHeroArray [DefenseArrayNum, 36]), int.Parse (StageHeroArray [DefenseArrayNum, 37])] = null; //사망 좌표의 캐릭터 배열 제거
						
						} else {
							if (OffenseArrayType == 2) { //공격자가 용자
								//경험치를 준다.
								if (DefenseArrayNum == OffenseArrayNum)
									HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt*StaticData.SelfExpPercent); //전체 경험치를 줌. 이러면 자기 자신이 침공을 보아도 전체경험치를 주게 됨.
								else
									HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP);
							}
							// NotKill leaves the target at 1 HP, adds condition "U152" and queues
							// a "Lucky!" entry. The delay is not advanced here.
							StageHeroArray [DefenseArrayNum, 7] = "1"; //(갱신 대상의 현재 HP를 1로 바꾼다.)
				
							ConditionInsert ("hero", DefenseArrayNum, "U152", "false"); //주는 데미지를 뺏김
							TargetEffectArray [TargetEffectArrayCount, 0] = "Lucky!"; //운 좋게 살아남았다
							TargetEffectArray [TargetEffectArrayCount, 1] = "224"; //StaticSentence 값
							TargetEffectArray [TargetEffectArrayCount, 2] = StageHeroArray [DefenseArrayNum, 36]; //공격자는 Hia에 됨.
							TargetEffectArray [TargetEffectArrayCount, 3] = StageHeroArray [DefenseArrayNum, 37];
							TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
							TargetEffectArrayCount++; //중복 출력 방지
						
						}			
					}
					//MP부분 탈진침공!
					if (SelectCharMP > SelectCharMaxMP)
						StageHeroArray [DefenseArrayNum, 8] = StageHeroArray [DefenseArrayNum, 51];
					else if (SelectCharMP <= SelectCharMaxMP && SelectCharMP > 0)
						StageHeroArray [DefenseArrayNum, 8] = SelectCharMP.ToString (); //받은 대미지를 확인한 MP값을 현재 MP로 넣어줌
					else if (SelectCharMP <= 0)
						StageHeroArray [DefenseArrayNum, 8] = "0";			
				} else if (DefenseArrayType == 4) { //방어자가 용자아군
					if (UseHP_Damage > 0 || UseMP_Damage > 0) { //회복은 몬스터 대상으로 안 함.
						Mometum_Dummy_String = Mometum_Normal_Offense.Split ('~');
						Mometum_Enemy_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) + 1);
						Mometum_Dummy_String = Mometum_Normal_Defense.Split ('~');
						Mometum_Friend_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) - 1);
					}
					if (MPdefenseTo == "true") {//MP 방어 정보 들어옴					
						if (UseHP_Damage > 0 || UseMP_Damage > 0) {//회복 제외
							SelectCharMP = int.Parse (StageFriendArray [DefenseArrayNum, 8]) - (UseMP_Damage + UseHP_Damage); //방어에 의해 HP MP의 합쳐진 데미지를  MP에만 데미지를 줌
							if (SelectCharMP < 0) //MP만으로 부족할 시
								SelectCharHP = int.Parse (StageFriendArray [DefenseArrayNum, 7]) + SelectCharMP;
							else
								SelectCharHP = int.Parse (StageFriendArray [DefenseArrayNum, 7]);
						} else {//회복일 시 그대로
							SelectCharHP = int.Parse (StageFriendArray [DefenseArrayNum, 7]) - (UseMP_Damage + UseHP_Damage); //타겟의 HP - (HP데미지와 MP데미지의 합)을 한만큼 HP 대입
							if (SelectCharHP > int.Parse (StageFriendArray [DefenseArrayNum, 47]))
								SelectCharMP = int.Parse (StageFriendArray [DefenseArrayNum, 8]) + (SelectCharHP - int.Parse (StageFriendArray [DefenseArrayNum, 47]));
							else
								SelectCharMP = int.Parse (StageFriendArray [DefenseArrayNum, 8]);
						}
					} else {//둘 다 일반형
						SelectCharHP = int.Parse (StageFriendArray [DefenseArrayNum, 7]) - UseHP_Damage; //타겟의 HP - HP데미지를 한만큼 HP 대입
						SelectCharMP = int.Parse (StageFriendArray [DefenseArrayNum, 8]) - UseMP_Damage; //타겟의 MP - MP데미지를 한만큼 MP 대입
					}
					SelectCharMaxHP = int.Parse (StageFriendArray [DefenseArrayNum, 47]); //타겟의 최대HP
					SelectCharMaxMP = int.Parse (StageFriendArray [DefenseArrayNum, 48]); //타겟의 최대MP

					if (OffenseArrayType == 2) {//공격자가 용자
						// Column 3 gets ClickHeroCheckInt whenever a hero attacks, before the
						// outcome is known.
						StageFriendArray [DefenseArrayNum, 3] = ClickHeroCheckInt.ToString (); //Kill 애니메이션 넣어주기
						TargetExpUpInt = float.Parse (StageFriendArray [DefenseArrayNum, 12]); //경험치
					}
					if (SelectCharHP > SelectCharMaxHP) { //갱신된 HP가 최대 HP를 넘지 않음.
						StageFriendArray [DefenseArrayNum, 7] = StageFriendArray [DefenseArrayNum, 47]; //현재 HP를 최대 HP로 바꿈
						// A friend or enemy target that survives gives a hero attacker the
						// NormalAttackEXP share of column 12, for a heal as well as damage.
						if (OffenseArrayType == 2) //공격자가 용자
							HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP); //일반적인 경험치                      
					} else if (SelectCharHP <= SelectCharMaxHP && SelectCharHP > 0) {
						StageFriendArray [DefenseArrayNum, 7] = SelectCharHP.ToString (); //받은 대미지를 확인한 HP(현재 HP -(UseMP_NormalAttack+UseHP_NormalAttack))값을 현재 HP로 넣어줌
						if (OffenseArrayType == 2) //공격자가 용자
							HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP); //일반적인 경험치                     
					} else if (SelectCharHP <= 0) { //0 이하일 때						
						if (NotKill_Buff==false) { //(주었다가 되돌려 준다.)
							if (OffenseArrayType == 2) //공격자가 용자
								HeroExpUpInt += (int)Mathf.Round(float.Parse (StageFriendArray [DefenseArrayNum, 12]) * Exp_Plus); //적 사망시 경험치
							int tileSet = (tileMaxY - int.Parse (StageFriendArray [DefenseArrayNum, 37]) - 1) * tileMaxX + int.Parse (StageFriendArray [DefenseArrayNum, 36]); //사망 좌표에 공간이 뚫림
							StageTileSetArray [tileSet] = 1;
							StageFriendArray [DefenseArrayNum, 7] = "0"; //대상 HP를 0으로 넣어줌
							StageFriendArray [DefenseArrayNum, 35] = "1"; //방어자의 사망 on
							StageTileCharArray [int.Parse (StageFriendArray [DefenseArrayNum, 36]), int.Parse (StageFriendArray [DefenseArrayNum, 37])] = null; //사망 좌표의 캐릭터 배열 제거
						} else {
							if (OffenseArrayType == 2) //공격자가 용자
								HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP);
							StageFriendArray [DefenseArrayNum, 7] = "1"; //(갱신 대상의 현재 HP를 1로 바꾼다.)
					
							ConditionInsert ("friend", DefenseArrayNum, "U152", "false"); //주는 데미지를 뺏김
							TargetEffectArray [TargetEffectArrayCount, 0] = "Lucky!"; //운 좋게 살아남았다
							TargetEffectArray [TargetEffectArrayCount, 1] = "224"; //StaticSentence 값
							TargetEffectArray [TargetEffectArrayCount, 2] = StageFriendArray [DefenseArrayNum, 36]; //공격자는 Hia에 됨.
							TargetEffectArray [TargetEffectArrayCount, 3] = StageFriendArray [DefenseArrayNum, 37];
							TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
							TargetEffectArrayCount++; //중복 출력 방지
						}			
					}
					//MP부분 탈진침공!
					if (SelectCharMP > SelectCharMaxMP)
						StageFriendArray [DefenseArrayNum, 8] = StageFriendArray [DefenseArrayNum, 48];
					else if (SelectCharMP <= SelectCharMaxMP && SelectCharMP > 0)
						StageFriendArray [DefenseArrayNum, 8] = SelectCharMP.ToString (); //받은 대미지를 확인한 MP값을 현재 MP로 넣어줌
					else if (SelectCharMP <= 0)
						StageFriendArray [DefenseArrayNum, 8] = "0";
				} else if (DefenseArrayType == 3) { //방어자가 운영진
					if (UseHP_Damage > 0 || UseMP_Damage > 0) { //회복은 몬스터 대상으로 안 함.
						Mometum_Dummy_String = Mometum_Normal_Offense.Split ('~');
						Mometum_Friend_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) + 1);
						Mometum_Dummy_String = Mometum_Normal_Defense.Split ('~');
						Mometum_Enemy_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) - 1);
					}
					if (MPdefenseTo == "true") { //MP 방어 정보 들어옴					
						if (UseHP_Damage > 0 || UseMP_Damage > 0) {//회복 제외
							SelectCharMP = int.Parse (StageEnemyArray [DefenseArrayNum, 8]) - (UseMP_Damage + UseHP_Damage); //방어에 의해 HP MP의 합쳐진 데미지를  MP에만 데미지를 줌
							if (SelectCharMP < 0) //MP만으로 부족할 시
								SelectCharHP = int.Parse (StageEnemyArray [DefenseArrayNum, 7]) + SelectCharMP;
							else
								SelectCharHP = int.Parse (StageEnemyArray [DefenseArrayNum, 7]);
						} else {//회복일 시 그대로
							SelectCharHP = int.Parse (StageEnemyArray [DefenseArrayNum, 7]) - (UseMP_Damage + UseHP_Damage); //타겟의 HP - (HP데미지와 MP데미지의 합)을 한만큼 HP 대입
							if (SelectCharHP > int.Parse (StageEnemyArray [DefenseArrayNum, 47]))
								SelectCharMP = int.Parse (StageEnemyArray [DefenseArrayNum, 8]) + (SelectCharHP - int.Parse (StageEnemyArray [DefenseArrayNum, 47]));
							else
								SelectCharMP = int.Parse (StageEnemyArray [DefenseArrayNum, 8]);
						}
					} else { //둘 다 일반형
						SelectCharHP = int.Parse (StageEnemyArray [DefenseArrayNum, 7]) - UseHP_Damage; //타겟의 HP - HP데미지를 한만큼 HP 대입
						SelectCharMP = int.Parse (StageEnemyArray [DefenseArrayNum, 8]) - UseMP_Damage; //타겟의 MP - MP데미지를 한만큼 MP 대입
					}
					SelectCharMaxHP = int.Parse (StageEnemyArray [DefenseArrayNum, 47]); //타겟의 최대HP
					SelectCharMaxMP = int.Parse (StageEnemyArray [DefenseArrayNum, 48]); //타겟의 최대MP

					if (OffenseArrayType == 2) { //공격자가 용자
						TargetExpUpInt = float.Parse (StageEnemyArray [DefenseArrayNum, 12]); //경험치
						StageEnemyArray [DefenseArrayNum, 3] = ClickHeroCheckInt.ToString (); //Kill 애니메이션 넣어주기
					}
					if (SelectCharHP > SelectCharMaxHP) { //갱신된 HP가 최대 HP를 넘지 않음.
						StageEnemyArray [DefenseArrayNum, 7] = StageEnemyArray [DefenseArrayNum, 47]; //현재 HP를 최대 HP로 바꿈
						if (OffenseArrayType == 2) //공격자가 용자
							HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP); //일반적인 경험치                        
					} else if (SelectCharHP <= SelectCharMaxHP && SelectCharHP > 0) {
						StageEnemyArray [DefenseArrayNum, 7] = SelectCharHP.ToString (); //받은 대미지를 확인한 HP(현재 HP -(UseMP_NormalAttack+UseHP_NormalAttack))값을 현재 HP로 넣어줌
						if (OffenseArrayType == 2) //공격자가 용자
							HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP); //일반적인 경험치                        
					} else if (SelectCharHP <= 0) { //0 이하일 때					
						if (NotKill_Buff==false) {//(주었다가 되돌려 준다.)
							// int.Parse means the enemy's column 12 must hold a whole number for a
							// kill, while the other reads of it accept decimals.
							if (OffenseArrayType == 2) //공격자가 용자
								HeroExpUpInt += (int)Mathf.Round(int.Parse (StageEnemyArray [DefenseArrayNum, 12]) * Exp_Plus); //적 사망시 경험치
							int tileSet = (tileMaxY - int.Parse (StageEnemyArray [DefenseArrayNum, 37]) - 1) * tileMaxX + int.Parse (StageEnemyArray [DefenseArrayNum, 36]); //사망 좌표에 공간이 뚫림
							StageTileSetArray [tileSet] = 1;
							StageEnemyArray [DefenseArrayNum, 7] = "0"; //대상 HP를 0으로 넣어줌
							StageEnemyArray [DefenseArrayNum, 35] = "1"; //방어자의 사망 on
							StageTileCharArray [int.Parse (StageEnemyArray [DefenseArrayNum, 36]), int.Parse (StageEnemyArray [DefenseArrayNum, 37])] = null; //사망 좌표의 캐릭터 배열 제거
						} else {
							if (OffenseArrayType == 2) //공격자가 용자
								HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt*StaticData.NormalAttackEXP);
							StageEnemyArray [DefenseArrayNum, 7] = "1"; //(갱신 대상의 현재 HP를 1로 바꾼다.)
					
							ConditionInsert ("enemy", DefenseArrayNum, "U152", "false"); //주는 데미지를 뺏김
							TargetEffectArray [TargetEffectArrayCount, 0] = "Lucky!"; //운 좋게 살아남았다
							TargetEffectArray [TargetEffectArrayCount, 1] = "224"; //StaticSentence 값
							TargetEffectArray [TargetEffectArrayCount, 2] = StageEnemyArray [DefenseArrayNum, 36]; //공격자는 Hia에 됨.
							TargetEffectArray [TargetEffectArrayCount, 3] = StageEnemyArray [DefenseArrayNum, 37];
							TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
							TargetEffectArrayCount++; //중복 출력 방지
						}				
					}
					//MP부분 탈진침공!
					if (SelectCharMP > SelectCharMaxMP)
						StageEnemyArray [DefenseArrayNum, 8] = StageEnemyArray [DefenseArrayNum, 48];
					else if (SelectCharMP <= SelectCharMaxMP && SelectCharMP > 0)
						StageEnemyArray [DefenseArrayNum, 8] = SelectCharMP.ToString (); //받은 대미지를 확인한 MP값을 현재 MP로 넣어줌
					else if (SelectCharMP <= 0)
						StageEnemyArray [DefenseArrayNum, 8] = "0";
				}
				
				//흡혈 탈진침공!
				if (BloodsuckingOn == true) { //흡혈 관련
					// Drain uses what the target really lost after clamping, backup HP minus
					// current HP, so overkill does not count and a NotKill survivor counts down to
					// 1. Abs makes a heal count too. With MP return on (column 77 for heroes, 66
					// otherwise), the MP loss is added.
					if (SkillUse_Bloodsucking > 0) {
						Bloodsucking_HP_Backup = 0;
						Bloodsucking_MP_Backup = 0;
						if (DefenseArrayType == 2) { //대상이 용자일때
							BloodUseHP_Damage = DamageEffectHP_Backup - int.Parse (StageHeroArray [DefenseArrayNum, 7]); //실제 적용 데미지. SelectCharHP이 아님.     그리고 타격대상 기준으로 계산하니.
							if (StageHeroArray [DefenseArrayNum, 77] == "true")
								BloodUseHP_Damage += (DamageEffectMP_Backup - int.Parse (StageHeroArray [DefenseArrayNum, 8])); //실제 적용 데미지. SelectCharHP이 아님.     그리고 타격대상 기준으로 계산하니.
						} else if (DefenseArrayType == 4) { //대상이 용자아군일때
							BloodUseHP_Damage = DamageEffectHP_Backup - int.Parse (StageFriendArray [DefenseArrayNum, 7]); //실제 적용 데미지. SelectCharHP이 아님.     그리고 타격대상 기준으로 계산하니.
							if (StageFriendArray [DefenseArrayNum, 66] == "true")
								BloodUseHP_Damage += (DamageEffectMP_Backup - int.Parse (StageFriendArray [DefenseArrayNum, 8])); //실제 적용 데미지. SelectCharHP이 아님.     그리고 타격대상 기준으로 계산하니.
						} else if (DefenseArrayType == 3) { //대상이 운영진일때
							BloodUseHP_Damage = DamageEffectHP_Backup - int.Parse (StageEnemyArray [DefenseArrayNum, 7]); //실제 적용 데미지. SelectCharHP이 아님.     그리고 타격대상 기준으로 계산하니.
							if (StageEnemyArray [DefenseArrayNum, 66] == "true")
								BloodUseHP_Damage += (DamageEffectMP_Backup - int.Parse (StageEnemyArray [DefenseArrayNum, 8])); //실제 적용 데미지. SelectCharHP이 아님.     그리고 타격대상 기준으로 계산하니.
						}
						BloodUseHP_Damage = (Mathf.Abs (BloodUseHP_Damage)); //절대값 처리
						if (OffenseArrayType == 2) { //공격자가 용자일때
							Bloodsucking_HP_Backup = int.Parse (StageHeroArray [OffenseArrayNum, 7]);
							Bloodsucking_MP_Backup = int.Parse (StageHeroArray [OffenseArrayNum, 8]);
							//흡혈 즉발효과고, 이게 실제 데미지, 즉 뺏긴 이후 데미지가 적용된 타이밍에 이루어져야 함.
							BloodsuckingDummy = (int)(int.Parse (StageHeroArray [OffenseArrayNum, 7]) + Mathf.Round (BloodUseHP_Damage * SkillUse_Bloodsucking * 0.01f));
							StageHeroArray [OffenseArrayNum, 7] = BloodsuckingDummy.ToString ();
							if (int.Parse (StageHeroArray [OffenseArrayNum, 50]) < BloodsuckingDummy) { //HP가 최대치를 넘어섬.
								StageHeroArray [OffenseArrayNum, 7] = StageHeroArray [OffenseArrayNum, 50];
								if (StageHeroArray [OffenseArrayNum, 77] == "true") { //흡혈 MP 반환이 on 이면 받음.
									StageHeroArray [OffenseArrayNum, 8] = (int.Parse (StageHeroArray [OffenseArrayNum, 8]) + BloodsuckingDummy - int.Parse (StageHeroArray [OffenseArrayNum, 50])).ToString ();
									if (int.Parse (StageHeroArray [OffenseArrayNum, 8]) > int.Parse (StageHeroArray [OffenseArrayNum, 51]))
										StageHeroArray [OffenseArrayNum, 8] = StageHeroArray [OffenseArrayNum, 51];
								}
							}
												
							// This accumulates the HP, and with MP return also the MP, really
							// gained, measured against the values saved before the drain.
							if (StageHeroArray [OffenseArrayNum, 77] == "true")
								BloodsuckingDummyCalculation += (int.Parse (StageHeroArray [OffenseArrayNum, 7]) - Bloodsucking_HP_Backup) + (int.Parse (StageHeroArray [OffenseArrayNum, 8]) - Bloodsucking_MP_Backup);
							else
								BloodsuckingDummyCalculation += (int.Parse (StageHeroArray [OffenseArrayNum, 7]) - Bloodsucking_HP_Backup);

						} else if (OffenseArrayType == 4) { //공격자가 용자아군일때
							Bloodsucking_HP_Backup = int.Parse (StageFriendArray [OffenseArrayNum, 7]);
							Bloodsucking_MP_Backup = int.Parse (StageFriendArray [OffenseArrayNum, 8]);
							BloodsuckingDummy = (int)(int.Parse (StageFriendArray [OffenseArrayNum, 7]) + Mathf.Round (BloodUseHP_Damage * SkillUse_Bloodsucking * 0.01f));
							StageFriendArray [OffenseArrayNum, 7] = BloodsuckingDummy.ToString ();
							if (int.Parse (StageFriendArray [OffenseArrayNum, 47]) < BloodsuckingDummy) { //HP가 최대치를 넘어섬.
								StageFriendArray [OffenseArrayNum, 7] = StageFriendArray [OffenseArrayNum, 47];
								if (StageFriendArray [OffenseArrayNum, 66] == "true") { //흡혈 MP 반환이 on 이면 받음.
									StageFriendArray [OffenseArrayNum, 8] = (int.Parse (StageFriendArray [OffenseArrayNum, 8]) + BloodsuckingDummy - int.Parse (StageFriendArray [OffenseArrayNum, 47])).ToString ();
									if (int.Parse (StageFriendArray [OffenseArrayNum, 8]) > int.Parse (StageFriendArray [OffenseArrayNum, 48]))
										StageFriendArray [OffenseArrayNum, 8] = StageFriendArray [OffenseArrayNum, 48];
								}
							}
												
							if (StageFriendArray [OffenseArrayNum, 66] == "true")
								BloodsuckingDummyCalculation += (int.Parse (StageFriendArray [OffenseArrayNum, 7]) - Bloodsucking_HP_Backup) + (int.Parse (StageFriendArray [OffenseArrayNum, 8]) - Bloodsucking_MP_Backup);
							else
								BloodsuckingDummyCalculation += (int.Parse (StageFriendArray [OffenseArrayNum, 7]) - Bloodsucking_HP_Backup);



							
						} else if (OffenseArrayType == 3) { //공격자가 운영진일때
							Bloodsucking_HP_Backup = int.Parse (StageEnemyArray [OffenseArrayNum, 7]);
							Bloodsucking_MP_Backup = int.Parse (StageEnemyArray [OffenseArrayNum, 8]);
							BloodsuckingDummy = (int)(int.Parse (StageEnemyArray [OffenseArrayNum, 7]) + Mathf.Round (BloodUseHP_Damage * SkillUse_Bloodsucking * 0.01f));
							StageEnemyArray [OffenseArrayNum, 7] = BloodsuckingDummy.ToString ();
							if (int.Parse (StageEnemyArray [OffenseArrayNum, 47]) < BloodsuckingDummy) { //HP가 최대치를 넘어섬.
								StageEnemyArray [OffenseArrayNum, 7] = StageEnemyArray [OffenseArrayNum, 47];
								if (StageEnemyArray [OffenseArrayNum, 66] == "true") { //흡혈 MP 반환이 on 이면 받음.
									StageEnemyArray [OffenseArrayNum, 8] = (int.Parse (StageEnemyArray [OffenseArrayNum, 8]) + BloodsuckingDummy - int.Parse (StageEnemyArray [OffenseArrayNum, 47])).ToString ();
									if (int.Parse (StageEnemyArray [OffenseArrayNum, 8]) > int.Parse (StageEnemyArray [OffenseArrayNum, 48]))
										StageEnemyArray [OffenseArrayNum, 8] = StageEnemyArray [OffenseArrayNum, 48];
								}
							}
												
							if (StageEnemyArray [OffenseArrayNum, 66] == "true")
								BloodsuckingDummyCalculation += (int.Parse (StageEnemyArray [OffenseArrayNum, 7]) - Bloodsucking_HP_Backup) + (int.Parse (StageEnemyArray [OffenseArrayNum, 8]) - Bloodsucking_MP_Backup);
							else
								BloodsuckingDummyCalculation += (int.Parse (StageEnemyArray [OffenseArrayNum, 7]) - Bloodsucking_HP_Backup);
						}
					}
				}
				BloodUseHP_Damage = 0; //최종적으로 줄어든 데미지 값.
				// From here the backups hold the real change, where positive is a loss and
				// negative a gain.
				if (DefenseArrayType == 2) { //대상이 용자일때
					DamageEffectHP_Backup = DamageEffectHP_Backup - int.Parse (StageHeroArray [DefenseArrayNum, 7]); //백업정보에 타격지정을 가지고 옴
					DamageEffectMP_Backup = DamageEffectMP_Backup - int.Parse (StageHeroArray [DefenseArrayNum, 8]); //백업정보에 타격지정을 가지고 옴
				} else if (DefenseArrayType == 4) { //대상이 용자아군일때
					DamageEffectHP_Backup = DamageEffectHP_Backup - int.Parse (StageFriendArray [DefenseArrayNum, 7]); //백업정보에 타격지정을 가지고 옴
					DamageEffectMP_Backup = DamageEffectMP_Backup - int.Parse (StageFriendArray [DefenseArrayNum, 8]); //백업정보에 타격지정을 가지고 옴
				} else if (DefenseArrayType == 3) { //대상이 운영진일때
					DamageEffectHP_Backup = DamageEffectHP_Backup - int.Parse (StageEnemyArray [DefenseArrayNum, 7]); //백업정보에 타격지정을 가지고 옴
					DamageEffectMP_Backup = DamageEffectMP_Backup - int.Parse (StageEnemyArray [DefenseArrayNum, 8]); //백업정보에 타격지정을 가지고 옴
				}
				// A defender is recorded as shot only when HP or MP actually went down.
				if (DamageEffectHP_Backup > 0 || DamageEffectMP_Backup > 0) { //공격으로 인한 피격일 경우
					CharacterShotArray [CharacterShotArray_i] = DefenseArrayType + "_" + DefenseArrayNum; //CharacterShotArray 에 피격 대상 저장.
					CharacterShotArray_i++;
				}
				
				// Under MP defense the combined loss is shown as a single HP figure.
				if (MPdefenseTo == "true") { //MP방어일 시 같은 수치에서 나온 HP와 MP를 합쳐 HP에만 넣는다.
					DamageEffectHP_Backup = DamageEffectMP_Backup + DamageEffectHP_Backup;
					DamageEffectMP_Backup = 0; //MP는 완전히 사용.
				}
				DualNumberEffect = false; //이중표시 여부 초기화
				// The sign is added separately, so the strings start as absolute values: a loss of
				// 120 becomes "-120" and a gain of 15 becomes "+15".
				DualNumber_HP_Position_LengthFloat = Mathf.Abs (DamageEffectHP_Backup); //절대값
				DualNumber_MP_Position_LengthFloat = Mathf.Abs (DamageEffectMP_Backup);
				DualNumber_HP_Position_LengthString = DualNumber_HP_Position_LengthFloat.ToString (); //"-","+"부호 달기 위한 절대값임
				DualNumber_MP_Position_LengthString = DualNumber_MP_Position_LengthFloat.ToString ();
				
				if (DamageEffectHP_Backup > 0)
					DualNumber_HP_Position_LengthString = "-" + DualNumber_HP_Position_LengthString;
				else if (DamageEffectHP_Backup < 0)
					DualNumber_HP_Position_LengthString = "+" + DualNumber_HP_Position_LengthString;
				
				if (DamageEffectMP_Backup > 0)
					DualNumber_MP_Position_LengthString = "-" + DualNumber_MP_Position_LengthString;
				else if (DamageEffectMP_Backup < 0)
					DualNumber_MP_Position_LengthString = "+" + DualNumber_MP_Position_LengthString;
				
				
				// With both figures present, the float fields switch from values to string
				// lengths. "-120" is 4 long, so the HP text moves left by 1.0 and the MP text
				// lands 1.0 + its own length / 4 to the right of it, 0.5 later.
				if (DamageEffectHP_Backup != 0 && DamageEffectMP_Backup != 0) { //기준값을 나누기 위한 설정
					DualNumber_HP_Position_LengthFloat = (DualNumber_HP_Position_LengthString.Length);
					DualNumber_MP_Position_LengthFloat = (DualNumber_MP_Position_LengthString.Length); //HP 와 MP 모두
					DualNumberEffect = true;
				}
				if (DualNumberEffect == true) //HP MP 모두 존재
					DamageTargetPositionX -= DualNumber_HP_Position_LengthFloat / 4.0f; //기준값
				// This roll only drives the camera effect and the critical momentum gains. A
				// result that changed nothing shows no effect.
				if (CriticalRandomInt < UseCriticalTo) { //크리티컬 판정			
					if (DamageEffectHP_Backup != 0 || DamageEffectMP_Backup != 0) {
						StaticData.CriticalEffect_On = "Critical"; //카메라 효과
						if (UseHP_Damage > 0 || UseMP_Damage > 0) { //회복 제외.
							if (DefenseArrayType == 3) {//방어자가 운영진
								Mometum_Dummy_String = Mometum_Critical_Offense.Split ('~');
								Mometum_Friend_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) + 1);
								Mometum_Dummy_String = Mometum_Critical_Defense.Split ('~');
								Mometum_Enemy_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) - 1);
							} else {
								Mometum_Dummy_String = Mometum_Critical_Offense.Split ('~');
								Mometum_Enemy_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) + 1);
								Mometum_Dummy_String = Mometum_Critical_Defense.Split ('~');
								Mometum_Friend_Data += 100 + UnityEngine.Random.Range (int.Parse (Mometum_Dummy_String [0]), int.Parse (Mometum_Dummy_String [1]) - 1);
							}
						}
					}
				}
				// HP text is red for a loss and green for a gain.
				if (DamageEffectHP_Backup != 0) { //HP 변화가 있을 때. 이펙트 관련이기에 Backup
					if (DamageEffectHP_Backup > 0)
						TargetEffectArray [TargetEffectArrayCount, 0] = "Red";
					else
						TargetEffectArray [TargetEffectArrayCount, 0] = "Green";
					TargetEffectArray [TargetEffectArrayCount, 1] = DualNumber_HP_Position_LengthString;
					TargetEffectArray [TargetEffectArrayCount, 2] = DamageTargetPositionX.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 3] = DamageTargetPositionY.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
					TargetEffectArrayCount++;
				} else
					Effect_HP_Miss = true;
				if (DualNumberEffect == true) {//이중 표시 종료
					DamageTargetPositionX += DualNumber_HP_Position_LengthFloat / 4.0f + DualNumber_MP_Position_LengthFloat / 4.0f; //HP안에 MP가있는 이상한 상황 방지 
					DamageEffectDelayTime += 0.5f;
				}
				if (DamageEffectMP_Backup != 0) {
					// The MP colour follows the HP sign: purple when HP was lost, blue otherwise.
					if (DamageEffectHP_Backup > 0)
						TargetEffectArray [TargetEffectArrayCount, 0] = "Purple";
					else
						TargetEffectArray [TargetEffectArrayCount, 0] = "Blue";
					TargetEffectArray [TargetEffectArrayCount, 1] = DualNumber_MP_Position_LengthString;
					TargetEffectArray [TargetEffectArrayCount, 2] = DamageTargetPositionX.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 3] = DamageTargetPositionY.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
					TargetEffectArrayCount++;
				} else
					Effect_MP_Miss = true;
				
				if (UseHP_AttackTo < 0 || UseMP_AttackTo < 0) {//회복 정보가 들어가있는 경우					
					// Both figures are 0 here, so the MP length field is 0 and the shift leaves X
					// unchanged. "FULL!" is green for an HP heal and blue for an MP-only heal.
					if (Effect_HP_Miss == true && Effect_MP_Miss == true) {//HP와 MP가 모두 0일때 Full로 표시해준다.
						DamageTargetPositionX -= DualNumber_MP_Position_LengthFloat / 4.0f; //Full HP 글자 넣어주기 위한 여유수치.
						if (UseHP_AttackTo < 0)
							TargetEffectArray [TargetEffectArrayCount, 0] = "Green"; //HP 회복이니 녹색.
						else
							TargetEffectArray [TargetEffectArrayCount, 0] = "Blue";
						TargetEffectArray [TargetEffectArrayCount, 1] = "FULL!";
						TargetEffectArray [TargetEffectArrayCount, 2] = DamageTargetPositionX.ToString ();
						TargetEffectArray [TargetEffectArrayCount, 3] = DamageTargetPositionY.ToString ();
						TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
						
						TargetEffectArrayCount++;
					}				
				}
				
			} else { //공격 실패
				// A failed hit still grants the NormalAttackEXP share of the target's experience
				// whatever the attacker type. It comes from column 59 for heroes and column 12
				// otherwise.
				if (DefenseArrayType == 2) { //대상이 용자일때			
					TargetExpUpInt = Mathf.Round(float.Parse (StageHeroArray [DefenseArrayNum, 59])); //일반적인 경험치
					DamageTargetPositionX = int.Parse (StageHeroArray [DefenseArrayNum, 36]);
					DamageTargetPositionY = int.Parse (StageHeroArray [DefenseArrayNum, 37]);
				} else if (DefenseArrayType == 4) { //대상이 용자아군일때
					TargetExpUpInt = Mathf.Round(float.Parse (StageFriendArray [DefenseArrayNum, 12])); //일반적인 경험치
					DamageTargetPositionX = int.Parse (StageFriendArray [DefenseArrayNum, 36]);
					DamageTargetPositionY = int.Parse (StageFriendArray [DefenseArrayNum, 37]);
				} else if (DefenseArrayType == 3) { //대상이 운영진일때
					TargetExpUpInt = Mathf.Round(float.Parse (StageEnemyArray [DefenseArrayNum, 12])); //일반적인 경험치
					DamageTargetPositionX = int.Parse (StageEnemyArray [DefenseArrayNum, 36]);
					DamageTargetPositionY = int.Parse (StageEnemyArray [DefenseArrayNum, 37]);
				}
				HeroExpUpInt += (int)Mathf.Round(TargetExpUpInt * StaticData.NormalAttackEXP);
			
				// MISS needs the accuracy roll at or above accuracy and EVADE needs it below, so
				// the two never appear together. A heal can miss but never shows EVADE.
				if (AccRandomInt >= UseAccTo) { //히트-미스판정 부분
					Push_On = false; //넉백 실패 상태.
					Push_Move_On = false; 
					TargetEffectArray [TargetEffectArrayCount, 0] = "Red"; //Miss! 효과 on
					TargetEffectArray [TargetEffectArrayCount, 1] = "MISS!"; //Miss! 효과 on
					TargetEffectArray [TargetEffectArrayCount, 2] = DamageTargetPositionX.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 3] = DamageTargetPositionY.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
					TargetEffectArrayCount++;
					DamageEffectDelayTime++;
				}
				
				if (AccRandomInt < UseAccTo && TargetEvasionRandomInt <= UseTargetEvationTo) { //히트-회피성공 부분
					Push_On = false; //넉백 실패 상태.
					Push_Move_On = false;   
					TargetEffectArray [TargetEffectArrayCount, 0] = "Blue"; //EVADE! 효과 on
					TargetEffectArray [TargetEffectArrayCount, 1] = "EVADE!"; //EVADE! 효과 on
					TargetEffectArray [TargetEffectArrayCount, 2] = DamageTargetPositionX.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 3] = DamageTargetPositionY.ToString ();
					TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
					TargetEffectArrayCount++;
					DamageEffectDelayTime++;
				}
			}
			// For every damaging attack that was neither a headshot nor immune, hit or not, each
			// active "U" condition on the defender loses one use if its sheet column 24 is "true".
			// All indexes below ConditionSheet_Max are checked. Counts of 99 or more are never
			// reduced. Reaching 0 turns the condition off and queues its icon.
			if (UseHP_AttackTo > 0 || UseMP_AttackTo > 0) { //대미지가 항상 대상에게만 들어가다 보니 이런 실수 방지되길.
				///공통 사항이니, 데미지 판정 아 void DamageCalculation 에서 적용하여 주었다.
				//MessageUI (Offense_Immunity_Message(방어자 디버프 팝업)), Effect_Message(특수효과 팝업)를 적용하여 주었다.
					DamageCondition_x=0;
					while(DamageCondition_x<StaticData.ConditionSheet_Max)
					{
						if (DefenseArrayType == 2) { //대상이 용자일때	
							if (StageHeroConditionArray [DefenseArrayNum,DamageCondition_x] == "U" & //조건 활성
								StageHeroConditionTurnArray [DefenseArrayNum,DamageCondition_x] > 0 & //1회 지속기 남아있을 때
								ConditionDataSheet.ConditionData[DamageCondition_x,24] == "true" & //턴 경과 조건식
								StageHeroConditionTurnArray [DefenseArrayNum,DamageCondition_x] < 99){ //턴 경과 조건식
								StageHeroConditionTurnArray [DefenseArrayNum,DamageCondition_x]=StageHeroConditionTurnArray [DefenseArrayNum,DamageCondition_x]-1; //1회 지속기 차감
								if (StageHeroConditionTurnArray [DefenseArrayNum,DamageCondition_x]<=0) {  //조건 해제 
									StageHeroConditionArray [DefenseArrayNum,DamageCondition_x]="false"; //지속턴 타이밍 문제로 여기 적용
									TargetEffectArray[TargetEffectArrayCount,0]="ConditionIcon"; //조건 해제 말풍선 출력
									TargetEffectArray[TargetEffectArrayCount,1]=ConditionDataSheet.ConditionData[DamageCondition_x,0].Split(':')[0]; //dbScsp 값 소환만 하면됨!
									TargetEffectArray[TargetEffectArrayCount,2]=StageHeroArray[DefenseArrayNum,36]; //공격자는 Hia에 됨.
									TargetEffectArray[TargetEffectArrayCount,3]=StageHeroArray[DefenseArrayNum,37];
									TargetEffectArray[TargetEffectArrayCount,5]="2";  //2 : 아이콘밑 이미지큰거(한글!)
									TargetEffectArray[TargetEffectArrayCount,6]=DefenseArrayNum.ToString(); //오브젝트 넘버
									TargetEffectArray[TargetEffectArrayCount,7]="-Condition"; //출력 아이콘 나오게
									TargetEffectArrayCount++;
								}
								
							}
						} else if (DefenseArrayType == 4) { //대상이 용자아군일때	
							if (StageFriendConditionArray [DefenseArrayNum,DamageCondition_x] == "U" & //조건 활성
								StageFriendConditionTurnArray [DefenseArrayNum,DamageCondition_x] > 0 & //1회 지속기 남아있을 때
								ConditionDataSheet.ConditionData[DamageCondition_x,24] == "true" & //턴 경과 조건식
								StageFriendConditionTurnArray [DefenseArrayNum,DamageCondition_x] < 99){ //턴 경과 조건식
								StageFriendConditionTurnArray [DefenseArrayNum,DamageCondition_x]=StageFriendConditionTurnArray [DefenseArrayNum,DamageCondition_x]-1; //1회 지속기 차감
								if (StageFriendConditionTurnArray [DefenseArrayNum,DamageCondition_x]<=0) {  //조건 해제 
									StageFriendConditionArray [DefenseArrayNum,DamageCondition_x]="false"; //지속턴 타이밍 문제로 여기 적용
									TargetEffectArray[TargetEffectArrayCount,0]="ConditionIcon"; //조건 해제 말풍선 출력
									TargetEffectArray[TargetEffectArrayCount,1]=ConditionDataSheet.ConditionData[DamageCondition_x,0].Split(':')[0]; //dbScsp 값 소환만 하면됨!
									TargetEffectArray[TargetEffectArrayCount,2]=StageFriendArray[DefenseArrayNum,36]; //공격자는 Hia에 됨.
									TargetEffectArray[TargetEffectArrayCount,3]=StageFriendArray[DefenseArrayNum,37];
									TargetEffectArray[TargetEffectArrayCount,5]="4";
									TargetEffectArray[TargetEffectArrayCount,6]=DefenseArrayNum.ToString(); //오브젝트 넘버
									TargetEffectArray[TargetEffectArrayCount,7]="-Condition"; //출력 아이콘 나오게
									TargetEffectArrayCount++;
								}
 			
							}
						} else if (DefenseArrayType == 3) { //대상이 운영진일때	
							if (StageEnemyConditionArray [DefenseArrayNum,DamageCondition_x] == "U" & //조건 활성
								StageEnemyConditionTurnArray [DefenseArrayNum,DamageCondition_x] > 0 & //1회 지속기 남아있을 때
								ConditionDataSheet.ConditionData[DamageCondition_x,24] == "true" & //턴 경과 조건식
								StageEnemyConditionTurnArray [DefenseArrayNum,DamageCondition_x] < 99){ //턴 경과 조건식
								StageEnemyConditionTurnArray [DefenseArrayNum,DamageCondition_x]=StageEnemyConditionTurnArray [DefenseArrayNum,DamageCondition_x]-1; //1회 지속기 차감
								if (StageEnemyConditionTurnArray [DefenseArrayNum,DamageCondition_x]<=0) {  //조건 해제 
									StageEnemyConditionArray [DefenseArrayNum,DamageCondition_x]="false"; //지속턴 타이밍 문제로 여기 적용
									TargetEffectArray[TargetEffectArrayCount,0]="ConditionIcon"; //조건 해제 말풍선 출력
									TargetEffectArray[TargetEffectArrayCount,1]=ConditionDataSheet.ConditionData[DamageCondition_x,0].Split(':')[0]; //dbScsp 값 소환만 하면됨!
									TargetEffectArray[TargetEffectArrayCount,2]=StageEnemyArray[DefenseArrayNum,36]; //공격자는 Hia에 됨.
									TargetEffectArray[TargetEffectArrayCount,3]=StageEnemyArray[DefenseArrayNum,37];
									TargetEffectArray[TargetEffectArrayCount,5]="3";
									TargetEffectArray[TargetEffectArrayCount,6]=DefenseArrayNum.ToString(); //오브젝트 넘버
									TargetEffectArray[TargetEffectArrayCount,7]="-Condition"; //출력 아이콘 나오게
									TargetEffectArrayCount++;
								}
 			
							}
						}	
						DamageCondition_x++;
					}
			}
		} else if (HeadShoot_On) { //헤드샷
			// A headshot kills outright whatever the HP. It frees the tile, sets the death flag
			// and zeroes HP, and the shown damage is the HP the target had. Experience is the kill
			// value × Exp_Plus, so only hero attackers gain from it.
			StaticData.CriticalEffect_On = "HeadShot"; //카메라 효과
			CharacterShotArray [CharacterShotArray_i] = DefenseArrayType + "_" + DefenseArrayNum; //CharacterShotArray 에 피격 대상 저장.
			CharacterShotArray_i++;
			
			if (DefenseArrayType == 2) { //타겟이 용자일때
				DamageTargetPositionX = int.Parse (StageHeroArray [DefenseArrayNum, 36]); //용사의 좌표
				DamageTargetPositionY = int.Parse (StageHeroArray [DefenseArrayNum, 37]);
				
				int tileSet = (tileMaxY - int.Parse (StageHeroArray [DefenseArrayNum, 37]) - 1) * tileMaxX + int.Parse (StageHeroArray [DefenseArrayNum, 36]); //사망 좌표에 공간이 뚫림
				StageTileSetArray [tileSet] = 1;
				DualNumber_HP_Position_LengthString = "-" + StageHeroArray [DefenseArrayNum, 7];
				TargetExpUpInt = Mathf.Round(float.Parse (StageHeroArray [DefenseArrayNum, 59]) * Exp_Plus);	//경험치 퍼센트 조작	
				StageHeroArray [DefenseArrayNum, 35] = "1"; //방어자의 사망 on
				StageHeroArray [DefenseArrayNum, 7] = "0";
				StageTileCharArray [int.Parse (StageHeroArray [DefenseArrayNum, 36]), int.Parse (StageHeroArray [DefenseArrayNum, 37])] = null; //사망 좌표의 캐릭터 배열 제거
			} else if (DefenseArrayType == 4) { //타겟이 용자아군일때		
				DamageTargetPositionX = int.Parse (StageFriendArray [DefenseArrayNum, 36]); //용사의 좌표
				DamageTargetPositionY = int.Parse (StageFriendArray [DefenseArrayNum, 37]);
				
				int tileSet = (tileMaxY - int.Parse (StageFriendArray [DefenseArrayNum, 37]) - 1) * tileMaxX + int.Parse (StageFriendArray [DefenseArrayNum, 36]); //사망 좌표에 공간이 뚫림
				StageTileSetArray [tileSet] = 1;
				DualNumber_HP_Position_LengthString = "-" + StageFriendArray [DefenseArrayNum, 7];
				TargetExpUpInt = Mathf.Round(float.Parse (StageFriendArray [DefenseArrayNum, 12]) * Exp_Plus); //경험치 퍼센트 조작	
				StageFriendArray [DefenseArrayNum, 35] = "1"; //방어자의 사망 on
				StageFriendArray [DefenseArrayNum, 7] = "0";
				StageTileCharArray [int.Parse (StageFriendArray [DefenseArrayNum, 36]), int.Parse (StageFriendArray [DefenseArrayNum, 37])] = null; //사망 좌표의 캐릭터 배열 제거
			} else if (DefenseArrayType == 3) { //타겟이 운영진일때
				DamageTargetPositionX = int.Parse (StageEnemyArray [DefenseArrayNum, 36]); //운영진의 좌표
				DamageTargetPositionY = int.Parse (StageEnemyArray [DefenseArrayNum, 37]);
				
				int tileSet = (tileMaxY - int.Parse (StageEnemyArray [DefenseArrayNum, 37]) - 1) * tileMaxX + int.Parse (StageEnemyArray [DefenseArrayNum, 36]); //사망 좌표에 공간이 뚫림
				StageTileSetArray [tileSet] = 1;
				DualNumber_HP_Position_LengthString = "-" + StageEnemyArray [DefenseArrayNum, 7];
				TargetExpUpInt = Mathf.Round(float.Parse (StageEnemyArray [DefenseArrayNum, 12]) * Exp_Plus); //경험치 퍼센트 조작	
				StageEnemyArray [DefenseArrayNum, 35] = "1"; //방어자의 사망 on
				StageEnemyArray [DefenseArrayNum, 7] = "0";
				StageTileCharArray [int.Parse (StageEnemyArray [DefenseArrayNum, 36]), int.Parse (StageEnemyArray [DefenseArrayNum, 37])] = null; //사망 좌표의 캐릭터 배열 제거
			}
			HeroExpUpInt += (int)TargetExpUpInt;
			
			if (DefenseArrayType == 2) { //대상이 용자일때
				DamageEffectHP_Backup = DamageEffectHP_Backup - int.Parse (StageHeroArray [DefenseArrayNum, 7]); //백업정보에 타격지정을 가지고 옴
				DamageEffectMP_Backup = DamageEffectMP_Backup - int.Parse (StageHeroArray [DefenseArrayNum, 8]); //백업정보에 타격지정을 가지고 옴
			} else if (DefenseArrayType == 4) { //대상이 용자아군일때
				DamageEffectHP_Backup = DamageEffectHP_Backup - int.Parse (StageFriendArray [DefenseArrayNum, 7]); //백업정보에 타격지정을 가지고 옴
				DamageEffectMP_Backup = DamageEffectMP_Backup - int.Parse (StageFriendArray [DefenseArrayNum, 8]); //백업정보에 타격지정을 가지고 옴
			} else if (DefenseArrayType == 3) { //대상이 운영진일때
				DamageEffectHP_Backup = DamageEffectHP_Backup - int.Parse (StageEnemyArray [DefenseArrayNum, 7]); //백업정보에 타격지정을 가지고 옴
				DamageEffectMP_Backup = DamageEffectMP_Backup - int.Parse (StageEnemyArray [DefenseArrayNum, 8]); //백업정보에 타격지정을 가지고 옴
			}
			TargetEffectArray [TargetEffectArrayCount, 0] = "Red"; //카운트된 이후에 이루어져야 하기에.
			TargetEffectArray [TargetEffectArrayCount, 1] = DualNumber_HP_Position_LengthString;
			TargetEffectArray [TargetEffectArrayCount, 2] = DamageTargetPositionX.ToString ();
			TargetEffectArray [TargetEffectArrayCount, 3] = DamageTargetPositionY.ToString ();
			TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
			
			//실제 Hit 결과 예정 저장. 데미지 수치. 실제 예정.
			TargetEffectArrayCount++;
		}
		// Drops run whenever a hero attacks an enemy whose death flag is set, including a flag set
		// before this call.
		if (OffenseArrayType == 2 && DefenseArrayType == 3 && StageEnemyArray [DefenseArrayNum, 35] == "1") { //처치시 드롭 정보
			if (int.Parse (StageEnemyArray [DefenseArrayNum, 18]) > 0) { //처치된 위치에 골드 드롭.
				EnemyDropGold = true;
				// Gold rolls between the maximum less GoldPercent percent of it and the maximum.
				// 100 with GoldPercent 20 rolls 80 to 100, and Hero_Plus_Gold 10 then multiplies
				// it by 1.1.
				GoldRandomMin = (int)(Mathf.Round(float.Parse (StageEnemyArray [DefenseArrayNum, 18]) - StaticData.GoldPercent * float.Parse (StageEnemyArray [DefenseArrayNum, 18]) * 0.01f));
				DeadGold = UnityEngine.Random.Range (GoldRandomMin, int.Parse (StageEnemyArray [DefenseArrayNum, 18]) + 1);
				if (DEBUG_MODE)
					print ("$" + DeadGold.ToString ());
				DeadGold = (int)(Mathf.Round(DeadGold * ((float.Parse (Hero_Plus_Gold [OffenseArrayNum]) * 0.01f) + 1))); //추가 보상 획득
				if (DEBUG_MODE)
					print ("$" + DeadGold.ToString ());
				StaticData.HeroGold += DeadGold;
			} else
				EnemyDropGold = false;
			if (StageEnemyArray [DefenseArrayNum, 63] != "false") {
				ItemDropRandom_i = 0; //초기화
				ItemDropRandom = 0; //초기화
				ItemDropRandomMax = 0; //초기화
				ItemDropRandomMaxCount = null; //초기화
				EnemyDropItemSelectDummy = null; //초기화
				// Column 63 is "chance%entries". The chance is a percent against a 0 to 99 roll,
				// and the entries are split by '/', with each entry's first ':' field as its
				// weight.
				EnemyDropItem = StageEnemyArray [DefenseArrayNum, 63].Split ('%');
				if (DEBUG_MODE)
					print (StageEnemyArray [DefenseArrayNum, 63]);
				ItemDropRandom = Random.Range (0, 100);
				if (ItemDropRandom < int.Parse (EnemyDropItem [0])) {
					EnemyDropItem = EnemyDropItem [1].Split ('/');
					ItemDropRandomCal = new int[EnemyDropItem.Length];
					// Weights become running totals, so 10 and 30 give [10, 40]. A roll from 0 to
					// 39 picks the first entry below 10 and the second from 10 to 39. The weights
					// must add up to more than 0 for an entry to be picked.
					for (ItemDropRandom_i=0; ItemDropRandom_i<EnemyDropItem.Length; ItemDropRandom_i++) {
						ItemDropRandomMaxCount = EnemyDropItem [ItemDropRandom_i].Split (':');
						ItemDropRandomMax = ItemDropRandomMax + int.Parse (ItemDropRandomMaxCount [0]);
						ItemDropRandomCal [ItemDropRandom_i] = ItemDropRandomMax;
					}
					ItemDropRandom = Random.Range (0, ItemDropRandomMax);
					for (ItemDropRandom_i=0; ItemDropRandom_i<EnemyDropItem.Length; ItemDropRandom_i++) {
						if (ItemDropRandom_i == 0) {
							if (ItemDropRandom < ItemDropRandomCal [ItemDropRandom_i]) {
								EnemyDropItemSelectDummy = EnemyDropItem [ItemDropRandom_i];
							}
						} else {
							if (ItemDropRandom >= ItemDropRandomCal [ItemDropRandom_i - 1] && ItemDropRandom < ItemDropRandomCal [ItemDropRandom_i]) {
								EnemyDropItemSelectDummy = EnemyDropItem [ItemDropRandom_i];
							}
						}
					}
					Hero_Use_ItemSearch = EnemyDropItemSelectDummy.Split (':');	    
					// An entry of the form "weight:Hero:index_slot" drops that hero's equipped
					// item. Slots 0 to 4 map to equipment columns 26, 27, 24, 25 and 28. The entry
					// is rebuilt as "100:type:item:1" and the hero's slot becomes "-1_null".
					if (Hero_Use_ItemSearch [1] == "Hero") { //용을 들어오면 (웨폰:Hero:13_0)
						Hero_Use_ItemSearchDummy = Hero_Use_ItemSearch [2].Split ('_');
						switch (Hero_Use_ItemSearchDummy[1]) {
						case "0": //방어구
							Use_EquipArray = 26;
							Hero_Use_ItemType = "Armor";
							break;
						case "1": //방패
							Use_EquipArray = 27;
							Hero_Use_ItemType = "Armor";
							break;
						case "2": //주무기
							Use_EquipArray = 24;
							Hero_Use_ItemType = "Weapon";
							break;
						case "3": //보조무기
							Use_EquipArray = 25;
							Hero_Use_ItemType = "Weapon";
							break;					
						case "4": //장식
							Use_EquipArray = 28;
							Hero_Use_ItemType = "Armor";
							break;						
						}
						EnemyDropItemSelectDummy = "100:"+Hero_Use_ItemType+":"+CharacterDataSheet.HeroArrayData [int.Parse(Hero_Use_ItemSearchDummy[0]), Use_EquipArray]+":1";
						CharacterDataSheet.HeroArrayData [int.Parse(Hero_Use_ItemSearchDummy[0]), Use_EquipArray]="-1_null";
					}
				
					// Drops from several kills are chained with '>' in EnemyDropItemDummy.
					if (EnemyDropItemDummy == null)
						EnemyDropItemDummy = EnemyDropItemSelectDummy;
					else
						EnemyDropItemDummy = EnemyDropItemDummy+">"+EnemyDropItemSelectDummy; 		
				}
			}
			if (EnemyDropGold == true) {
				TargetEffectArray [TargetEffectArrayCount, 0] = "EnemyDropGold"; 
				TargetEffectArray [TargetEffectArrayCount, 1] = "$"+DeadGold.ToString (); 
				TargetEffectArray [TargetEffectArrayCount, 2] = DamageTargetPositionX.ToString (); 
				TargetEffectArray [TargetEffectArrayCount, 3] = DamageTargetPositionY.ToString (); 
				TargetEffectArray [TargetEffectArrayCount, 4] = DamageEffectDelayTime.ToString ();
				TargetEffectArrayCount++;
			}

		}
		// Per-call display and drop state is cleared so the next call starts from the same
		// defaults.
		Effect_HP_Miss = false; //Hp 미스상황.
		Effect_MP_Miss = false; //MP 미스상황.
		DualNumberEffect = false; //이중표시 여부 초기화
		ItemDropRandom_i = 0; //초기화
		ItemDropRandom = 0; //초기화
		ItemDropRandomMax = 0; //초기화
		ItemDropRandomMaxCount = null; //초기화
		ItemDropRandomCal = null; //초기화
		EnemyDropItemSelectDummy = null; //초기화
	}
}

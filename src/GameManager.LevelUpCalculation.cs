/*
 * Handles two hero-turn actions on GameManager's shared state. ItemUseButton closes the item,
 * state and shop panels, copies the 13 item slots into skill row 10, and hands off to
 * Skill_Button(10). LevelUpCalculation works on one row of StageHeroArray. It checks that row's
 * experience against CharacterDataSheet.ExpArray, raises the level, and mirrors the level,
 * experience and next-threshold columns into CharacterDataSheet.HeroArrayData, using column 0 as
 * the hero's row there.
 */
using UnityEngine;
using System;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
//24 아이템 사용버튼
public static void ItemUseButton()
{
    // Acts only during the hero phase and while touch input is allowed; otherwise the button does
    // nothing.
    if (TurnPhase == "hero" && StaticDataSheet.Insert_Touch_Ok == true)
    {
        Item_View_2.CloseButton();
        Inventory_UI.Inven_Cursor("null", -1/*행*/,-1/*열*/);
        GameManager.NowStateOn = false;
        GameManager.SystemButton_interactable(true);
        Inventory_UI.Static_State_UI.SetActive(false);
        Inventory_UI.Static_Shop_UI.SetActive(false);
        //24 인벤토리 배열 복사
        for (Item_UI_i = 0; Item_UI_i < 13; ++Item_UI_i)
        {
            GameManager.Skill_UI_Data[10, Item_UI_i] = StaticData.Item_UI_Data[Item_UI_i];
        }
        // Reuses the skill button flow with row 10, which now holds the item slots.
        GameManager.Skill_Button(10);
        GameManager.Item_AutoBomb = false;
    }
}

//24 레벨업 계산
public virtual void LevelUpCalculation(int LevelUpCalculationCheckIntTo)
{
    LevelUpHeroExpCheck = 0;
    LevelUpHeroLevelCheck = 0;
    LevelUp_i = 0;

    // When this flag is set on entry, the hero's column 18 is split on '_' into skill ids or
    // 'Shop'. Each id is marked NotUse when its required level (SkillData column 2) is above the
    // current level in column 6; every other entry is marked NowUsing.
    if (CharacterInsertSkill == true)
    {
        //24 현재 설치중인 스킬 배열 불러오기
        SearchInsertSkill = CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[LevelUpCalculationCheckIntTo, 0]), 18].Split(char.Parse("_"));
        //24 현재 설치중인 스킬에 대해서 사용 가능/불가능/상점 판단 배열
        SearchNowUseSkill = new string[SearchInsertSkill.Length];
        //24 스킬이 샵이면 넘어가고 / 샵이 아니면 카운트만큼 검색
        for (LevelUp_i = 0; LevelUp_i < SearchInsertSkill.Length; ++LevelUp_i)            
        {
            //24 스킬이름이 Shop이 아니고 고유스킬 번호가 0 이상이면
            if (SearchInsertSkill[LevelUp_i] != "Shop" && int.Parse(SearchInsertSkill[LevelUp_i]) >= 0)
            {
                if (int.Parse(SkillDataSheet.SkillData[int.Parse(SearchInsertSkill[LevelUp_i]), 2]) > int.Parse(StageHeroArray[LevelUpCalculationCheckIntTo, 6]))
                {
                    SearchNowUseSkill[LevelUp_i] = "NotUse";
                }
                else
                {
                    SearchNowUseSkill[LevelUp_i] = "NowUsing";
                }
            }
            else
            {
                SearchNowUseSkill[LevelUp_i] = "NowUsing";
            }
        }
    }

    //24 False인지 True인지 체크
    CharacterLevelUp = false;
    // Both flags start false and are set again below only on a level-up or a newly unlocked skill.
    CharacterInsertSkill = false;

    //24 숫자값을 변경 시켜주기 전에 레벨업 원본값을 확인해두고
    LevelUpHeroExpCheck = int.Parse(StageHeroArray[LevelUpCalculationCheckIntTo, 12]);
    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[LevelUpCalculationCheckIntTo, 0]), 12] = StageHeroArray[LevelUpCalculationCheckIntTo, 12];

    //24 레벨업 액수가 기존 값보다 작을 경우
    LevelUpHeroLevelCheck = int.Parse(StageHeroArray[LevelUpCalculationCheckIntTo, 6]);
    // Raises the stored experience to the current level's threshold if it is below it. The
    // level-up test still uses the original value held in LevelUpHeroExpCheck.
    if (LevelUpHeroLevelCheck < CharacterDataSheet.ExpArray.Length)
        if (CharacterDataSheet.ExpArray[LevelUpHeroLevelCheck] > LevelUpHeroExpCheck)
            StageHeroArray[LevelUpCalculationCheckIntTo, 12] = CharacterDataSheet.ExpArray[LevelUpHeroLevelCheck].ToString();

    //24 획득경험치가 다음 레벨 경험치 이상일 경우
    if (LevelUpHeroLevelCheck + 1 < CharacterDataSheet.ExpArray.Length)
        if (LevelUpHeroExpCheck >= CharacterDataSheet.ExpArray[LevelUpHeroLevelCheck + 1])
        {
            // For example, with ExpArray [0,10,30,60], level 1 and experience 35: 35 ≥ 30 triggers
            // this branch, and the scan keeps the last index whose threshold is reached. That
            // gives level 2, and column 59 becomes 60.
            CharacterLevelUp = true;
            //24 경험치 값을 확인해서 레벨업 값을 체크해준다 (최대치 검색 방식)
            for (LevelUp_i = 0; LevelUp_i < CharacterDataSheet.MaxLevel; LevelUp_i++)
            {
                //24 경험치값 비교
                if (LevelUpHeroExpCheck >= CharacterDataSheet.ExpArray[LevelUp_i])
                    LevelUpHeroLevelCheck = LevelUp_i;
            }

            //24 레벨업을 했다면 스킬을 비교해서 잠겨있는 스킬을 해금해주는 방식
            if (CharacterLevelUp == true)
            {
                //24 잠겨있는 스킬 체크
                for (LevelUp_i = 0; LevelUp_i < SearchInsertSkill.Length; LevelUp_i++)
                {
                    // Keeps only skills that were locked and are reachable at the new level; Shop
                    // entries and skills that were already usable become null.
                    if (SearchNowUseSkill[LevelUp_i] == "NotUse" && SearchInsertSkill[LevelUp_i] != "Shop" && LevelUpHeroLevelCheck >= int.Parse(SkillDataSheet.SkillData[int.Parse(SearchInsertSkill[LevelUp_i]), 2]))
                    {
                        CharacterInsertSkill = true;
                    }
                    else
                    {
                        SearchInsertSkill[LevelUp_i] = null;
                    }                
                }
                //24 잠겨있는 스킬 빈공간을 탐색
                LevelUp_InsertCheckInt = 0;
                // Packs the kept ids to the front in order, so [null, null, '7'] becomes ['7',
                // null, null].
                for (LevelUp_i = 0; LevelUp_i < SearchInsertSkill.Length; LevelUp_i++)
                {
                    if (SearchInsertSkill[LevelUp_i] != "Shop" && SearchInsertSkill[LevelUp_i] != null)
                    {
                        SearchInsertSkill[LevelUp_InsertCheckInt] = SearchInsertSkill[LevelUp_i];
                        if (LevelUp_i != LevelUp_InsertCheckInt)
                            SearchInsertSkill[LevelUp_i] = null;
                        LevelUp_InsertCheckInt = LevelUp_InsertCheckInt + 1;
                    }
                }
            }   

            //24 탐색이 끝났으면 레벨 변수에 값을 최종 입력
            StageHeroArray[LevelUpCalculationCheckIntTo, 6] = LevelUpHeroLevelCheck.ToString();
            CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[LevelUpCalculationCheckIntTo, 0]), 6] = StageHeroArray[LevelUpCalculationCheckIntTo, 6];
            // Column 59 stores the threshold of the level after the new one.
            LevelUpHeroExpCheck = CharacterDataSheet.ExpArray[LevelUpHeroLevelCheck + 1];
            StageHeroArray[LevelUpCalculationCheckIntTo, 59] = LevelUpHeroExpCheck.ToString();
        }

    //24 주머니에 경험치와 리스트 정보를 보냄
    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[LevelUpCalculationCheckIntTo, 0]), 12] = StageHeroArray[LevelUpCalculationCheckIntTo, 12];
    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[LevelUpCalculationCheckIntTo, 0]), 59] = StageHeroArray[LevelUpCalculationCheckIntTo, 59];

    //24 스킬 루프 체크1
    LevelUp_InsertCheckInt = 0;

    //24 지역변수 초기화
    LevelUpHeroExpCheck = 0;
    LevelUpHeroLevelCheck = 0;
    // SearchInsertSkill is not cleared, so after return it still holds the packed ids of the newly
    // unlocked skills.
    SearchNowUseSkill = null;
    LevelUp_i = 0;
}
}

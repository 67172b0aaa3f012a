/*
 * Builds an item's stat readout for the equipment explanation screen from the string tables in
 * InventoryDataSheet and ConditionDataSheet, working entirely through static fields.
 * Explanation_GUI first zeroes every field. It then decodes an optional strengthening code into
 * bonus values taken from one ConditionDataSheet row. Next it picks the weapon, shield or armor
 * branch from the type text and combines the item's own table columns with those bonuses into
 * integer stats and display strings. It ends by setting every field back to zero, null or false,
 * so the values exist only while the call runs.
 */
using UnityEngine;

[System.Serializable]
public class StaticExpFunction : MonoBehaviour
{
    [System.NonSerialized]
    public static int CA_Attak;
    [System.NonSerialized]
    public static int CA_Critical;
    [System.NonSerialized]
    public static int CA_Acc;
    [System.NonSerialized]
    public static int CA_Defense;
    [System.NonSerialized]
    public static int CA_Counter;
    [System.NonSerialized]
    public static int CA_Resist;
    [System.NonSerialized]
    public static int CA_Evasion;
    [System.NonSerialized]
    public static int CA_Invest;
    [System.NonSerialized]
    public static int CA_Blood;
    [System.NonSerialized]
    public static int CA_CriticalBlock;

    [System.NonSerialized]
    public static int CA_MpBuff;
    [System.NonSerialized]
    public static int CA_HP_Plus;

    /// <summary>
    /// Holds the strengthening code with every P, A, U and B removed; when it passes the check it
    /// is parsed as the ConditionDataSheet row index.
    /// </summary>
    [System.NonSerialized]
    public static string EX_StrenghCheckDummy;
    /// <summary>
    /// Column counter for the scan over the condition row; it is a shared static rather than a
    /// local.
    /// </summary>
    [System.NonSerialized]
    public static int EquipConditionStringSearch;
    /// <summary>
    /// Set true once a valid strengthening code is found and cleared on the first non-"0" column of
    /// the scan.
    /// </summary>
    [System.NonSerialized]
    public static bool EquipConditionStringSearch_End;
    /// <summary>
    /// Display texts; the item type decides which slot gets which stat, and slots a branch does not
    /// fill stay null.
    /// </summary>
    [System.NonSerialized]
    public static string EX_String0, EX_String1, EX_String2, EX_String3, EX_String4;
    [System.NonSerialized]
    public static int EX_WeaponAttakMax;
    [System.NonSerialized]
    public static int EX_WeaponAttakMin;
    [System.NonSerialized]
    public static int EX_WeaponCritical;
    [System.NonSerialized]
    public static int EX_WeaponAcc;
    [System.NonSerialized]
    public static int EX_ArmorDefense;
    [System.NonSerialized]
    public static int EX_ArmorAttack;
    [System.NonSerialized]
    public static int EX_ArmorCounter;
    [System.NonSerialized]
    public static int EX_ArmorResist;
    [System.NonSerialized]
    public static int EX_ArmorEvasion;
    [System.NonSerialized]
    public static int EX_ArmorBlood;
    [System.NonSerialized]
    public static int EX_ArmorCriticalBlock;
    [System.NonSerialized]
    public static int EX_ArmorMPBuff;
    [System.NonSerialized]
    public static int EX_Armor_HP_Plus;

    /// <summary>
    /// Bonuses read from the condition row; attack, accuracy and similar values are added or
    /// applied as percentages, while defense is kept as a multiplier.
    /// </summary>
    [System.NonSerialized]
    public static float EquipPlus_Attak;
    [System.NonSerialized]
    public static float EquipPlus_Critical;
    [System.NonSerialized]
    public static float EquipPlus_Acc;
    [System.NonSerialized]
    public static float EquipPlus_Defense;
    [System.NonSerialized]
    public static float EquipPlus_Counter;
    [System.NonSerialized]
    public static float EquipPlus_Resist;
    [System.NonSerialized]
    public static float EquipPlus_Evasion;
    [System.NonSerialized]
    public static float EquipPlus_Invest;
    [System.NonSerialized]
    public static float EquipPlus_Blood;
    [System.NonSerialized]
    public static float EquipPlus_CriticalBlock;

    void Start(){
    }

    /// <summary>
    /// EX_Type0 picks the branch (the S_Equip_, Equip_ and bare spellings act alike, except the
    /// icon path for armor); EX_OriginalItem is the row in WeaponData or ArmorData; EX_StrenghCheck
    /// is a strengthening code, or the text "null" for none.
    /// </summary>
    public static void Explanation_GUI(string EX_Type0, int EX_CharacterDataCheckInt, int EX_OriginalItem, string EX_StrenghCheck)
    {
        EX_StrenghCheckDummy = null;
        EquipConditionStringSearch = 0;
        EquipConditionStringSearch_End = false;
        EX_String0 = null;	EX_String1 = null;	EX_String2 = null;	EX_String3 = null;	EX_String4 = null;
        EX_WeaponAttakMax = 0;	EX_WeaponAttakMin = 0;	EX_WeaponCritical = 0;	EX_WeaponAcc = 0;
        EX_ArmorDefense = 0;	EX_ArmorAttack = 0;	EX_ArmorCounter = 0;	EX_ArmorResist = 0;
        EX_ArmorEvasion = 0;	EX_ArmorBlood = 0;	EX_ArmorCriticalBlock = 0;
        EX_ArmorMPBuff = 0;     EX_Armor_HP_Plus = 0;
        // EquipPlus_Defense starts at 1, not 0, because it multiplies base defense; 1 leaves
        // defense unchanged when no option applies.
        EquipPlus_Attak = 0;	EquipPlus_Critical = 0;	EquipPlus_Acc = 0;	EquipPlus_Defense = 1;	EquipPlus_Counter = 0;
        EquipPlus_Resist = 0;	EquipPlus_Evasion = 0;	EquipPlus_Invest = 0;	EquipPlus_Blood = 0;	EquipPlus_CriticalBlock = 0;

        //장비 추가 옵션 확인
        if (EX_StrenghCheck != "null")
        {

            // Callers mean "no option" by passing the text "null"; a null reference would reach
            // Replace and throw.
            EX_StrenghCheckDummy = EX_StrenghCheck.Replace("P", string.Empty);
            EX_StrenghCheckDummy = EX_StrenghCheckDummy.Replace("A", string.Empty);
            EX_StrenghCheckDummy = EX_StrenghCheckDummy.Replace("U", string.Empty);
            EX_StrenghCheckDummy = EX_StrenghCheckDummy.Replace("B", string.Empty);
            // Accepts only one leading P followed by characters other than P, A, U or B. "P12"
            // strips to "12" and matches, giving row 12; "A12" or "PP3" fails and no bonus is
            // applied. A match that is not numeric, such as "PX", makes int.Parse throw.
            if (("P" + EX_StrenghCheckDummy) == EX_StrenghCheck)
            {
                //장비 추가 옵션 준비
                EquipConditionStringSearch_End = true;
                // Columns 2 to 11 of the row hold the bonuses in a fixed order: attack, critical,
                // accuracy, defense, counter, resist, evasion, invest, blood, critical block.
                // float.Parse uses the current culture's decimal separator.
                EquipPlus_Attak = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 2]);
                EquipPlus_Critical = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 3]);
                EquipPlus_Acc = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 4]);
                // Turns a percentage into a multiplier: a cell of 20 gives 0.2 + 1 = 1.2.
                EquipPlus_Defense = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 5]) * 0.01f + 1;
                EquipPlus_Counter = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 6]);
                // Read with int.Parse, so this column must hold a whole number; a decimal here
                // throws.
                EquipPlus_Resist = int.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 7]);
                EquipPlus_Evasion = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 8]);
                EquipPlus_Invest = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 9]);
                EquipPlus_Blood = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 10]);
                EquipPlus_CriticalBlock = float.Parse(ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), 11]);

                //아이템 강화 준비
                for (EquipConditionStringSearch = 2; EquipConditionStringSearch < (ConditionDataSheet.MaxEquipConditionArrayCount - 1); EquipConditionStringSearch++)
                {
                    if (ConditionDataSheet.EquipConditionData[int.Parse(EX_StrenghCheckDummy), EquipConditionStringSearch] != "0" && EquipConditionStringSearch_End == true)
                    {
                        if (EX_Type0 == "S_Equip_Armor" || EX_Type0 == "Equip_Armor" || EX_Type0 == "Armor")
                        {
                        }
                        EquipConditionStringSearch_End = false;
                    }
                }
            }
        }
        //아이템 타입 확인
        //====================================================================================================
        //장착형
        if (EX_Type0 == "S_Equip_Weapon" || EX_Type0 == "Equip_Weapon" || EX_Type0 == "Weapon")
        { //무기 장착 화면일경우
            //계산준비
            EquipPlus_Invest = float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 18]) - EquipPlus_Invest;
            // Invest is the item's column 18 minus the option's invest value, floored at 0. For
            // example, 30 minus 10 gives 20, and 5 minus 10 gives 0.
            if (EquipPlus_Invest < 0) EquipPlus_Invest = 0;
            //공격력
            EX_WeaponAttakMax = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 11]) * (EquipPlus_Attak * 0.01f + 1)));
            // Max attack is the base from column 11 scaled by the attack percentage and rounded
            // up; min is max minus invest percent of max. Base 45 with 10% gives ceil(49.5) = 50,
            // and invest 20 gives 50 − 10 = 40. Mathf.Round sends an exact .5 to the even integer.
            EX_WeaponAttakMin = (int)Mathf.Round((EX_WeaponAttakMax - ((EX_WeaponAttakMax * 0.01f) * EquipPlus_Invest)));
            // Shown as a range, for example "40~50".
            EX_String0 = EX_WeaponAttakMin.ToString() + "~" + EX_WeaponAttakMax.ToString();

            //명중
            EX_WeaponAcc = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 20]) + EquipPlus_Acc);
            // Accuracy is capped at 100 but has no lower bound, so a negative bonus can show a
            // negative percentage.
            if (EX_WeaponAcc > 100) EX_WeaponAcc = 100;
            EX_String1 = EX_WeaponAcc.ToString() + "%";

            //치명타
            EX_WeaponCritical = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 16]) + EquipPlus_Critical);
            // Critical chance is column 16 plus the flat bonus, rounded up.
            EX_String2 = EX_WeaponCritical.ToString() + "%";

            // 활은 흡혈, 나머지는 반격
            if (InventoryDataSheet.WeaponData[EX_OriginalItem, 4] == "Bow") {
                // Column 4 holds the weapon kind; a bow shows lifesteal from column 24 in the
                // fourth slot.
                EX_ArmorBlood = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 24]) + EquipPlus_Blood);
                EX_String3 = EX_ArmorBlood.ToString() + "%";
            }
            else {
                //반격
                EX_ArmorCounter = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 21]) + EquipPlus_Counter);
                // Every weapon kind other than Bow shows counter from column 21 in that same
                // fourth slot instead.
                EX_String3 = EX_ArmorCounter.ToString() + "%";
            }

            //마법 저항
            EX_ArmorResist = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 27]) + EquipPlus_Resist);

            //치명타봉쇄
            EX_ArmorCriticalBlock = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 26]) + EquipPlus_CriticalBlock);

        }
        else if (EX_Type0 == "S_Equip_Shield" || EX_Type0 == "Equip_Shield" || EX_Type0 == "Shield")
        {
            //공격력
            EX_WeaponAttakMax = Mathf.CeilToInt((float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 11]) * (EquipPlus_Attak * 0.01f + 1)));
            //명중
            EX_WeaponAcc = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 20]) + EquipPlus_Acc);
            // The shield branch computes attack, accuracy, critical, counter and blood with the
            // weapon columns, but only resist and critical block get display strings.
            if (EX_WeaponAcc > 100) EX_WeaponAcc = 100;
            //치명타
            EX_WeaponCritical = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 16]) + EquipPlus_Critical);
            //반격
            EX_ArmorCounter = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 21]) + EquipPlus_Counter);
            //흡혈
            EX_ArmorBlood = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 24]) + EquipPlus_Blood);
            //마법 저항
            EX_ArmorResist = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 27]) + EquipPlus_Resist);
            // Magic resist is column 27 plus the option's resist value.
            EX_String0 = EX_ArmorResist.ToString() + "%";
            //치명타방어
            EX_ArmorCriticalBlock = Mathf.CeilToInt(float.Parse(InventoryDataSheet.WeaponData[EX_OriginalItem, 26]) + EquipPlus_CriticalBlock);
            // Critical block uses column 26; the weapon branch computes it too but gives it no
            // string.
            EX_String1 = EX_ArmorCriticalBlock.ToString() + "%";

        }
        else if (EX_Type0 == "S_Equip_Armor" || EX_Type0 == "Equip_Armor" || EX_Type0 == "Armor")
        {
            //방어구 타입 이미지 준비
            if (EX_Type0 != "S_Equip_Armor") StaticData.ArmorIcon_Path = "Texture/B3_UI_Armor_Ico/Armor_Ico_" + InventoryDataSheet.ArmorData[EX_OriginalItem, 0];

            if (StaticFunction.UI_MessageBox == false && StaticSystemFunction.StaticFunction_UI_MessageBox == false)
            {
            }

            //방어구 정보 준비
            switch (InventoryDataSheet.ArmorData[EX_OriginalItem, 4])
            { //머리 장식(단일옵션)
                // Column 4 of ArmorData is the armor slot; headgear shows defense plus one extra
                // stat chosen by column 0.
                case "Headgear":
                    //방어력
                    EX_ArmorDefense = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 7]) * EquipPlus_Defense);
                    // Defense is column 7 times the multiplier: 15 × 1.2 = 18; with no option the
                    // multiplier stays 1 and 15 shows as 15.
                    EX_String0 = EX_ArmorDefense.ToString();

                    // Column 0 codes "0" to "4" choose the extra stat; any other code leaves
                    // EX_String1 null.
                    switch (InventoryDataSheet.ArmorData[EX_OriginalItem, 0])
                    { // none Ex
                        case "0": //회피
                            EX_ArmorEvasion = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 16]) + EquipPlus_Evasion);
                            EX_String1 = EX_ArmorEvasion.ToString() + "%";
                            break;
                        case "1": //공격력 상승
                            // Unlike the weapon branch, the attack bonus here is added to column 6
                            // rather than used as a multiplier, and the result is shown as a
                            // percentage.
                            EX_WeaponAttakMax = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 6]) + EquipPlus_Attak);
                            EX_String1 = EX_WeaponAttakMax.ToString() + "%";
                            break;
                        case "2": //치명타 상승
                            EX_WeaponCritical = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 22]) + EquipPlus_Critical);
                            EX_String1 = EX_WeaponCritical.ToString() + "%";
                            break;
                        case "3"://치명타 방어 상승
                            EX_ArmorCriticalBlock = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 21]) + EquipPlus_CriticalBlock);
                            EX_String1 = EX_ArmorCriticalBlock.ToString() + "%";
                            break;
                        case "4"://반격 상승
                            EX_ArmorCounter = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 8]) + EquipPlus_Counter);
                            EX_String1 = EX_ArmorCounter.ToString() + "%";
                            break;
                    }
                    break;

                // Body armor also shows defense from column 7 and takes its extra stat from column
                // 0, codes "5" to "9".
                case "Armor": //갑옷
                    //방어력
                    EX_ArmorDefense = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 7]) * EquipPlus_Defense);
                    EX_String0 = EX_ArmorDefense.ToString();

                    switch (InventoryDataSheet.ArmorData[EX_OriginalItem, 0])
                    {// none Ex
                        case "5":
                            // MP uses column 3 through int.Parse and adds no option bonus, so the
                            // cell must be an integer.
                            EX_ArmorMPBuff = int.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 3]);
                            EX_String1 = EX_ArmorMPBuff.ToString()+"%";
                            break;

                        case "6": //공격력 상승
                            EX_WeaponAttakMax = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 6]) + EquipPlus_Attak);
                            EX_String1 = EX_WeaponAttakMax.ToString() + "%";
                            break;

                        case "7": //치명타 상승
                            EX_WeaponCritical = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 22]) + EquipPlus_Critical);
                            EX_String1 = EX_WeaponCritical.ToString() + "%";
                            break;

                        case "8": //HP 상승
                            // Codes "8" and "9" both read HP from column 23 and show it without a
                            // percent sign.
                            EX_Armor_HP_Plus = int.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 23]);
                            EX_String1 = EX_Armor_HP_Plus.ToString();
                            break;
                        case "9": //HP 상승
                            EX_Armor_HP_Plus = int.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 23]);
                            EX_String1 = EX_Armor_HP_Plus.ToString();
                            break;
                    }
                    break;

                // Accessories show no defense; their single stat goes to EX_String0, chosen by
                // column 5 rather than column 0.
                case "Accessory": //장식품
                    // Only "0", "-1", "-2" and "-3" are handled; any other value leaves every
                    // string null.
                    switch (InventoryDataSheet.ArmorData[EX_OriginalItem, 5])
                    { // value Ex
                        case "0": //명중 상승
                            // This accuracy has no 100 cap, unlike the weapon and shield branches.
                            EX_WeaponAcc = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 13]) + EquipPlus_Acc);
                            EX_String0 = EX_WeaponAcc.ToString() + "%";
                            break;
                        case "-1": //반격 상승
                            EX_ArmorCounter = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 8]) + EquipPlus_Counter);
                            EX_String0 = EX_ArmorCounter.ToString() + "%";
                            break;
                        case "-2": //치명타 상승
                            EX_WeaponCritical = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 22]) + EquipPlus_Critical);
                            EX_String0 = EX_WeaponCritical.ToString() + "%";
                            break;
                        case "-3": //공격력 상승
                            EX_WeaponAttakMax = Mathf.CeilToInt(float.Parse(InventoryDataSheet.ArmorData[EX_OriginalItem, 6]) + EquipPlus_Attak);
                            EX_String0 = EX_WeaponAttakMax.ToString() + "%";
                            break;
                    }
                    break;

            }//머리 장식, 갑옷, 장신구 종료
		
			//갑옷 일경우
			if(InventoryDataSheet.ArmorData[EX_OriginalItem, 4] == "Headgear") { }
            else if(InventoryDataSheet.ArmorData[EX_OriginalItem, 4] == "Armor") {
            }

        }// 방어구 종료
        //아이템일경우
        else if (EX_Type0 == "Item")
        {

        }//아이템 종료
        //====================================================================================================

        EX_StrenghCheckDummy = null;
        // Sets all fields back to their empty values, including EquipPlus_Defense, which ends at
        // 0; the next call sets it to 1 again before using it.
        EquipConditionStringSearch = 0;
        EquipConditionStringSearch_End = false;
        EX_String0 = null; EX_String1 = null; EX_String2 = null; EX_String3 = null; EX_String4 = null;
        EX_WeaponAttakMax = 0; EX_WeaponAttakMin = 0; EX_WeaponCritical = 0; EX_WeaponAcc = 0;
        EX_ArmorDefense = 0; EX_ArmorAttack = 0; EX_ArmorCounter = 0; EX_ArmorResist = 0;
        EX_ArmorEvasion = 0; EX_ArmorBlood = 0; EX_ArmorCriticalBlock = 0;
        EX_ArmorMPBuff = 0; EX_Armor_HP_Plus = 0;
        EquipPlus_Attak = 0; EquipPlus_Critical = 0; EquipPlus_Acc = 0; EquipPlus_Defense = 0; EquipPlus_Counter = 0;
        EquipPlus_Resist = 0; EquipPlus_Evasion = 0; EquipPlus_Invest = 0; EquipPlus_Blood = 0; EquipPlus_CriticalBlock = 0;
    }

}

/*
 * Cycles the game language on each accepted click, wrapping from the last entry back to the first.
 * It then reloads texts, refreshes the option view, saves, and redraws the current talk box from
 * its backed-up arguments. A 0.2 second delay, tracked in Update, blocks repeat clicks.
 */
using System;
using UnityEngine;

[Serializable]
public class LangChange_Button : MonoBehaviour
{
    public GameObject LangChnageButton;

    private float Game_Click_Time;

    private float Game_Click_Delay;

    private bool Game_Click_On;

    public void Awake()
    {
    }

    public void Start()
    {
        Game_Click_Delay = (float)0.2000000029802322;
        Game_Click_On = false;
        Game_Click_Time = Time.time;
    }

    public void Update()
    {
        if (!Game_Click_On && !(Game_Click_Time >= Time.time))
        {
            Game_Click_On = true;
        }
    }

    public void LangChangeButton()
    {
        if (Game_Click_On == true)
        {
            Game_Click_Time = (float)Time.time + Game_Click_Delay;
            // Blocks further clicks until Update sees the deadline pass.
            Game_Click_On = false;
            StaticSystemFunction.Gamming_Change_Language = true;
            StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);
            // Wraps around: with two languages, index 1 becomes 2 and then 0.
            StaticDataSheet.LanguageInt++;
            if (StaticDataSheet.LanguageInt >= StaticData.Language.Length)
            {
                StaticDataSheet.LanguageInt = 0;
            }

            StaticSystemFunction.TextLoad(StaticData.Language[StaticDataSheet.LanguageInt]);
            Option_Box.LanguageSelectView();
            StaticSystemFunction.GameBaseSave_On();
            StaticFunction.Draw_TalkBox(StaticFunction.Draw_TalkBox_BackUp_0, StaticFunction.Draw_TalkBox_BackUp_1, StaticFunction.Draw_TalkBox_BackUp_2, StaticFunction.Draw_TalkBox_BackUp_3, StaticFunction.Draw_TalkBox_BackUp_4, StaticFunction.Draw_TalkBox_BackUp_5);
        }
    }
}

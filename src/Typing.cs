/*
 * Drives the tap-to-continue step of a typewriter text box whose state lives in Game_SceneManager.
 * Update shows ClickIcon only once the whole string is typed and an end click is expected.
 * TypingTextButton first skips to the full text, then on a later press stores it, advances the
 * scene and destroys the text object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[Serializable]
public class Typing : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public GameObject ClickIcon;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        // Hidden at start; Update sets it every frame afterwards.
        ClickIcon.SetActive(false);
    }

    public virtual void Update()
    {
        var isOn = true;
        // All three must hold; an index equal to the string length means every character has been
        // shown.
        if (Game_SceneManager.Typing_TextOn == isOn && Game_SceneManager.Typing_Text_i == Game_SceneManager.Typing_TextString.Length && Game_SceneManager.Text_EndClickIcon == isOn)
            ClickIcon.SetActive(true);
        else ClickIcon.SetActive(false);
    }

    public virtual void TypingTextButton()
    {
        var isOn = true;
        // A press while characters remain shows the full string at once, e.g. index 3 of a
        // 10-character string jumps to 10.
        if (Game_SceneManager.Typing_Text_i < Game_SceneManager.Typing_TextString.Length)
        {
            Game_SceneManager.Typing_TextStringTo = Game_SceneManager.Typing_TextString;
            Game_SceneManager.Typing_Text_i = Game_SceneManager.Typing_TextString.Length;
        }
        else if (Game_SceneManager.Typing_Text_i == Game_SceneManager.Typing_TextString.Length & Game_SceneManager.Text_EndClickIcon == isOn)
        {
            // Reached only when typing is done and an end click is expected; "EndPage" plays the
            // book sound, anything else the normal click.
            if (Game_SceneManager.Text_EndClick_Sound == "EndPage")
                StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);
            else StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);
            Game_SceneManager.PlayEvent = false;
            Game_SceneManager.Text_EndClickIcon = false;
            Game_SceneManager.Typing_TextOn = false;
            // The text goes into the current count slot before the count rises, so the array needs
            // room for that index.
            Game_SceneManager.Text_Play_DummyView[Game_SceneManager.Text_Play_DummyViewCount] = Game_SceneManager.Typing_TextStringTo;
            Game_SceneManager.Typing_TextStringTo = null;
            Game_SceneManager.Text_Play_DummyViewCount++;
            Game_SceneManager.NowSceneData++;
            Game_SceneManager.PlayEvent = true;
            Destroy(StaticData.Typing_Text);
        }
    }
}

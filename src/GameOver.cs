/*
 * Fades the game over image and both background bars in over about two seconds and then shows the
 * touch prompt. A tap accepted through Go_Title plays a click, waits half a second and loads the
 * title scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
[System.Serializable]
public class GameOver : MonoBehaviour
{
    public Image GameOverImage;
    public Image UP_BG;
    public Image Down_BG;
    private float alpha_GameOver;
    public GameObject TouchClick;
    private bool GameOverButton_On;
    private string GameOver_Phase;
    private float GameOver_Wait;

    public void Start()
    {
        alpha_GameOver = 0;
        TouchClick.SetActive(false);
        GameOverButton_On = false;
        GameOverImage.color = new Color(1, 1, 1, 0);
        UP_BG.color = new Color(0, 0, 0, 0);
        Down_BG.color = new Color(0, 0, 0, 0);
    }

    public void Update()
    {
        // Alpha rises by 0.5 per second, so it takes about two seconds to reach 1. Colours stop
        // updating once alpha passes 1.
        alpha_GameOver += 0.5f * Time.deltaTime;
        if (alpha_GameOver <= 1)
        {
            GameOverImage.color = new Color(1, 1, 1, alpha_GameOver);
            UP_BG.color = new Color(0, 0, 0, alpha_GameOver);
            Down_BG.color = new Color(0, 0, 0, alpha_GameOver);
        }
        if (alpha_GameOver >= 1)
        {
            TouchClick.SetActive(true);
        }

        if (GameOverButton_On)
        {
            // The "Start" phase runs once, setting a deadline 0.5 seconds ahead. "Wait_End" then
            // polls each frame until that deadline passes.
            switch (GameOver_Phase)
            {
                case "Start":
                    StaticFunction.ButtonClickSound(StaticSoundData.SystemButton_ClipSound);
                    GameOver_Wait = Time.time + 0.5f;
                    GameOver_Phase = "Wait_End";
                    break;
                case "Wait_End":
                    if (GameOver_Wait <= Time.time)
                    {
                        StaticSystemFunction.StaticFunction_UI_MessageBox = false;
                        SceneManager.LoadScene("00_Title");
                        GameOverButton_On = false;
                    }
                    break;
            }
        }
    }

    public void Go_Title()
    {
        // Taps are ignored until the fade is complete and while a return is already under way.
        if (!GameOverButton_On && alpha_GameOver >= 1)
        {
            GameOver_Phase = "Start";
            GameOverButton_On = true;
        }
    }
}

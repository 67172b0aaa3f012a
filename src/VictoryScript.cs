/*
 * Runs the victory screen as per-frame state machines. Start fixes the star count in
 * StaticData.ClearStar, and OnGUI fades a full-screen illustration out. When alpha reaches zero,
 * OnGUI starts the animation machine in Update, which waits, spawns the star prefab for that
 * count, waits again, then shows that many reward boxes. Spawning the stars also starts a second
 * machine that plays one clip per star. The statics View_Victory_Num and Victory_NextStage_On are
 * shared with the reward messages, whose closes raise the flag; OnGUI then fades the illustration
 * back in and GoNextStage loads the following scene.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable()]
public class VictoryScript : MonoBehaviour
{
    /// <summary>
    /// Star-sound machine. StarClipSound enables it, and the phase strings step through Start,
    /// Wait, Start_1 to Start_3 and End, with StarWaitTime as the deadline for Wait.
    /// </summary>
    private bool StarClipSound;
    private string StarClipSoundPhase;
    private float StarWaitTime;
    private string StarClipSoundPhase_Next;
    /// <summary>
    /// Number of reward messages closed so far. It is reset in Start and compared against ClearStar
    /// by the message's close handler.
    /// </summary>
    [NonSerialized]
    public static int View_Victory_Num;
    public GameObject HradLeveMark;
    /// <summary>
    /// Animation machine, which runs only while Start_VictoryAnimation is true. The "Wait" phase
    /// holds until Time.time reaches WaitTime, then jumps to Victory_Animation_Phase_Next.
    /// </summary>
    public bool Start_VictoryAnimation;
    public string Victory_Animation_Phase;
    private string Victory_Animation_Phase_Next;
    private float WaitTime;
    public GameObject Star_Object_1;
    public GameObject Star_Object_2;
    public GameObject Star_Object_3;
    public GameObject VictoryBox_1;
    public GameObject[] VictoryBox_2;
    public GameObject[] VictoryBox_3;
    public bool FadeIn;
    /// <summary>
    /// Overlay alpha. It falls from 1 during the fade-in and rises back to 1 for the fade-out.
    /// </summary>
    public float alpha_Continue;
    /// <summary>
    /// Raised from outside when the last reward message closes. It is cleared here just before the
    /// scene change, so the change starts once.
    /// </summary>
    [NonSerialized]
    public static bool Victory_NextStage_On;
    private bool BlackScreen;
    private float TextColor_0;
    private float TextColor_1;
    private float TextColor_2;

    public virtual void Start()
    {
        StarClipSound = false;
        StarClipSoundPhase = null;
        Start_VictoryAnimation = false;
        Victory_Animation_Phase = null;
        // The hard-mode mark shows only for difficulty number 2.
        if (StaticDataSheet.Difficult_Num == 2) HradLeveMark.SetActive(true);
        else HradLeveMark.SetActive(false);
        VictoryScript.View_Victory_Num = 0;
        BlackScreen = true;
        // A dead hero means one star even if every item and enemy was collected. Three stars need
        // both all items and all kills, and every other case gives two.
        if (GameManager.Victory_Hero_Dead == true) StaticData.ClearStar = 1;
        else if (GameManager.Victory_All_Item_Get == true && GameManager.Victory_All_Kill_Enemy == true) StaticData.ClearStar = 3;
        else StaticData.ClearStar = 2;
        alpha_Continue = 1;
        FadeIn = true;
        StaticFunction.PlayBGS(0);
    }

    public virtual void Update()
    {
        if (Start_VictoryAnimation == true)
        {
            string _switchValue3 = Victory_Animation_Phase;
            if (_switchValue3 == "Wait")
            {
                if (Time.time >= WaitTime) Victory_Animation_Phase = Victory_Animation_Phase_Next;
            }
            else if (_switchValue3 == "Start")
            {
                // Holds for one second before the stars appear.
                WaitTime = (Time.time + 1f);
                Victory_Animation_Phase_Next = "Creat_Star";
                Victory_Animation_Phase = "Wait";
            }
            else if (_switchValue3 == "Creat_Star")
            {
                int _switchValue4 = StaticData.ClearStar;
                if (_switchValue4 == 1)
                {
                    Instantiate(Star_Object_1, new Vector3(0, 3, 0), Quaternion.Euler(0, 0, 0));
                }
                else if (_switchValue4 == 2)
                {
                    Instantiate(Star_Object_2, new Vector3(0, 3, 0), Quaternion.Euler(0, 0, 0));
                }
                else if (_switchValue4 == 3)
                {
                    Instantiate(Star_Object_3, new Vector3(0, 3, 0), Quaternion.Euler(0, 0, 0));
                }

                // Waits 0.8 s per star plus one more, and 0.7 s per star, so one star waits 2.3 s
                // and three stars wait 5.3 s.
                WaitTime = (Time.time + ((.8f * (StaticData.ClearStar + 1)) + (.7f * StaticData.ClearStar)));
                Victory_Animation_Phase_Next = "Creat_ItemBox";
                Victory_Animation_Phase = "Wait";
                // Starts the sound machine alongside the wait. Its clips follow about 1 s, 1.8 s
                // and 2.6 s after the stars spawn, up to the star count.
                StarClipSoundPhase = "Start";
                StarClipSound = true;
            }
            else if (_switchValue3 == "Creat_ItemBox")
            {
                StaticFunction.BGSClipSound(26);
                int _switchValue5 = StaticData.ClearStar;
                if (_switchValue5 == 1)
                {
                    // The number of boxes shown equals ClearStar, which is also the number of
                    // message closes needed before the next stage.
                    VictoryBox_1.SetActive(true);
                }
                else if (_switchValue5 == 2)
                {
                    VictoryBox_2[0].SetActive(true);
                    VictoryBox_2[1].SetActive(true);
                }
                else if (_switchValue5 == 3)
                {
                    VictoryBox_3[0].SetActive(true);
                    VictoryBox_3[1].SetActive(true);
                    VictoryBox_3[2].SetActive(true);
                }

                // Creat_ItemBox runs once, and End switches the machine off on the following
                // frame.
                Victory_Animation_Phase = "End";
            }
            else if (_switchValue3 == "End")
            {
                Victory_Animation_Phase = null;
                Start_VictoryAnimation = false;
            }
        }

        if (StarClipSound == true)
        {
            string _switchValue6 = StarClipSoundPhase;
            if (_switchValue6 == "Wait")
            {
                if (Time.time >= StarWaitTime) StarClipSoundPhase = StarClipSoundPhase_Next;
            }
            else if (_switchValue6 == "Start")
            {
                StarWaitTime = (Time.time + 1f);
                StarClipSoundPhase_Next = "Start_1";
                StarClipSoundPhase = "Wait";
            }
            else if (_switchValue6 == "Start_1")
            {
                StaticFunction.BGSClipSound(101);
                // Each Start_n step plays one clip and stops when n equals ClearStar, so the
                // number of clips matches the star count of 1 to 3.
                if (StaticData.ClearStar == 1) StarClipSoundPhase = "End";
                else
                {
                    StarWaitTime = (Time.time + .8f);
                    StarClipSoundPhase_Next = "Start_2";
                    StarClipSoundPhase = "Wait";
                }
            }
            else if (_switchValue6 == "Start_2")
            {
                StaticFunction.BGSClipSound(101);
                if (StaticData.ClearStar == 2) StarClipSoundPhase = "End";
                else
                {
                    StarWaitTime = (Time.time + .8f);
                    StarClipSoundPhase_Next = "Start_3";
                    StarClipSoundPhase = "Wait";
                }
            }
            else if (_switchValue6 == "Start_3")
            {
                StaticFunction.BGSClipSound(101);
                StarClipSoundPhase = "End";
            }
            else if (_switchValue6 == "End")
            {
                StarClipSound = false;
                StarClipSoundPhase = null;
            }
        }
    }

    public virtual void OnGUI()
    {
        // Before the fade-in and after the fade-out, the illustration is drawn with whatever GUI
        // colour is current, keeping the screen covered.
        if (BlackScreen == true) GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
        if (FadeIn == true)
        {
            BlackScreen = false;
            // Each call lowers alpha by half of deltaTime, so at one call per frame the fade lasts
            // about two seconds. Drawing the texture at that alpha reveals the scene underneath.
            alpha_Continue -= (.5f * Time.deltaTime);
            float _alpha6;
            Color _color6 = GUI.color;
            _color6.a = _alpha6 = alpha_Continue;
            GUI.color = _color6;
            GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
            // The animation starts only once the overlay is fully clear.
            if (alpha_Continue <= 0)
            {
                FadeIn = false;
                Victory_Animation_Phase = "Start";
                Start_VictoryAnimation = true;
            }
        }

        if (VictoryScript.Victory_NextStage_On == true)
        {
            // Starts from where the fade-in stopped, at or just below zero, and rises at the same
            // rate back to 1.
            alpha_Continue += (.5f * Time.deltaTime);
            float _alpha7;
            Color _color7 = GUI.color;
            _color7.a = _alpha7 = alpha_Continue;
            GUI.color = _color7;
            GUI.DrawTexture(RectNGUISkin.FullScreenRect, Resources.Load("Illust/Illust_11", typeof(Texture2D)) as Texture2D);
            if (alpha_Continue >= 1)
            {
                // BlackScreen makes later calls redraw the image. Clearing the flag before
                // GoNextStage stops this block from running again.
                BlackScreen = true;
                VictoryScript.Victory_NextStage_On = false;
                GoNextStage();
            }
        }
    }

    public virtual void GoNextStage()
    {
        // The shop scene takes priority. Otherwise a NextStage name such as "Stage12" becomes
        // target "Stage" and number "12" in StaticSystemFunction before "00_LoadingScene" loads.
        // Any other name is loaded directly as a scene.
        if (GameManager.StageEndShop == true) SceneManager.LoadScene(StaticData.StageShopScene);
        else if (GameManager.NextStage.Contains("Stage"))
        {
            StaticSystemFunction.GameNextStage_Target = "Stage";
            StaticSystemFunction.GameNextStage_Target_Num = GameManager.NextStage.Replace("Stage", null);
            SceneManager.LoadScene("00_LoadingScene");
        }
        else SceneManager.LoadScene(GameManager.NextStage);
    }

    /// <summary>
    /// Same colour-name table as in the reward message. It sets the three TextColor fields to RGB
    /// values from 0 to 1 and leaves them unchanged for an unknown name.
    /// </summary>
    public virtual void ChageTextColor(string ChageColor)
    {
        string _switchValue7 = ChageColor;
        if (_switchValue7 == "Black")
        {
            TextColor_0 = 0;
            TextColor_1 = 0;
            TextColor_2 = 0;
        }
        else if (_switchValue7 == "Yellow")
        {
            TextColor_0 = 1;
            TextColor_1 = .94f;
            TextColor_2 = .03f;
        }
        else if (_switchValue7 == "Purple")
        {
            TextColor_0 = 1;
            TextColor_1 = 0;
            TextColor_2 = .89f;
        }
        else if (_switchValue7 == "Blue")
        {
            TextColor_0 = .13f;
            TextColor_1 = .5f;
            TextColor_2 = 1;
        }
        else if (_switchValue7 == "Green")
        {
            TextColor_0 = .28f;
            TextColor_1 = 1;
            TextColor_2 = .2f;
        }
        else if (_switchValue7 == "White")
        {
            TextColor_0 = 1;
            TextColor_1 = 1;
            TextColor_2 = 1;
        }
        else if (_switchValue7 == "Red")
        {
            TextColor_0 = 1;
            TextColor_1 = 0;
            TextColor_2 = 0;
        }
        else if (_switchValue7 == "Gold")
        {
            TextColor_0 = 1;
            TextColor_1 = .7f;
            TextColor_2 = 0;
        }
        else if (_switchValue7 == "Pink")
        {
            TextColor_0 = 1;
            TextColor_1 = .7f;
            TextColor_2 = .95f;
        }
    }

    public virtual void Main()
    {
    }
}

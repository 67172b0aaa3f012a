/*
 * Runs the screen where the player picks one of three starting buff cards. It uses three small
 * state machines (open, close and out), each a bool flag plus a string phase that Update advances
 * at most one step per frame. Start arms the open sequence, which reveals the cards with an
 * animation chosen by StaticDataSheet.Difficult_Num. CardSelectButton and End_Button are ignored
 * while any sequence runs. When Difficult_Num is 1, a pick plays the close sequence and shows
 * EndButton, and End_Button then starts the out sequence; any other value goes straight to the
 * easy out sequence, which ends by handing GameManager the first-buff insert phase and destroying
 * this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FirstSelectCard_Script : MonoBehaviour
{

    /// <summary>
    /// Absolute deadlines compared against Time.time. PhaseSelectWaitTime is used only by the close
    /// sequence; PhaseWaitTime is used by both close and out.
    /// </summary>
    private float PhaseWaitTime;
    private float PhaseSelectWaitTime;

    /// <summary>
    /// Loop counter kept as a field and shared by every loop in Update.
    /// </summary>
    private int i;

    /// <summary>
    /// Each flag means its sequence is running, and its phase string names the step Update runs
    /// next; a null phase means idle.
    /// </summary>
    private bool Card_Out;
    private string Card_Out_Phase;

    private bool Card_Open;
    private string Card_Open_Phase;

    private bool Card_Close;
    private string Card_Close_Phase;

    /// <summary>
    /// Index of the picked card, set by CardSelectButton. The close and out animations use it to
    /// treat that card differently from the others.
    /// </summary>
    private int Select_Card_Num;

    /// <summary>
    /// Start and CardSelectButton address indices 0 to 2 directly, and Update indexes
    /// Select_Card_FinalSelect by Select_Card's length. These arrays therefore need at least three
    /// entries, and FinalSelect needs at least as many as Select_Card.
    /// </summary>
    public GameObject[] Select_Card;
    public GameObject[] Select_Card_Big;
    public GameObject[] Select_Card_Select;
    public GameObject[] Select_Card_FinalSelect;

    public GameObject EndButton;

    // Use this for initialization
    void Start()
    {
        // Only the open sequence starts armed; Card_Out relies on the bool default of false.
        Card_Close = false;
        Card_Open = true;
        Card_Close_Phase = null;
        Card_Open_Phase = "Start";

        // Cards, highlights, result overlays and the end button all start hidden; the first step
        // of the open sequence shows the cards.
        Select_Card[0].SetActive(false);
        Select_Card[1].SetActive(false);
        Select_Card[2].SetActive(false);

        Select_Card_Select[0].SetActive(false);
        Select_Card_Select[1].SetActive(false);
        Select_Card_Select[2].SetActive(false);

        Select_Card_FinalSelect[0].SetActive(false);
        Select_Card_FinalSelect[1].SetActive(false);
        Select_Card_FinalSelect[2].SetActive(false);

        EndButton.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {

        print(Card_Close);
        print(Card_Close_Phase);

        if (Card_Open == true)
        {

            // Takes three frames: Start shows the cards and picks the next phase, the following
            // frame plays the sound and sets the animator bool, and End clears the flag so that
            // the buttons are accepted.
            switch (Card_Open_Phase)
            {
                case "Start":

                    Select_Card[0].SetActive(true);
                    Select_Card[1].SetActive(true);
                    Select_Card[2].SetActive(true);

                    // Difficult_Num 1 leads to the "CardOpen" animation, and any other value to
                    // "CardEasyOpen".
                    if (StaticDataSheet.Difficult_Num == 1)
                        Card_Open_Phase = "Open";
                    else
                        Card_Open_Phase = "EasyOpen";

                    break;

                case "EasyOpen":


                    StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);


                    Select_Card[0].transform.GetComponent<Animator>().SetBool("CardEasyOpen", true);
                    Select_Card[1].transform.GetComponent<Animator>().SetBool("CardEasyOpen", true);
                    Select_Card[2].transform.GetComponent<Animator>().SetBool("CardEasyOpen", true);

                    Card_Open_Phase = "End";

                    break;

                case "Open":

                    StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);

                    Select_Card[0].transform.GetComponent<Animator>().SetBool("CardOpen", true);
                    Select_Card[1].transform.GetComponent<Animator>().SetBool("CardOpen", true);
                    Select_Card[2].transform.GetComponent<Animator>().SetBool("CardOpen", true);

                    Card_Open_Phase = "End";

                    break;

                case "End":

                    Card_Open = false;
                    Card_Open_Phase = null;

                    break;

            }

        }



        if (Card_Close == true)
        {

            // Start plays the close animations and sets deadlines 1 s and 1.5 s ahead. ViewWait
            // shows the result overlays from the 1 s mark, and from 1.5 s it clears the close
            // bools and moves to Close, which ends the sequence on the next frame.
            switch (Card_Close_Phase)
            {
                case "Start":

                    StaticFunction.ButtonClickSound(StaticSoundData.BookOpen_Click);

                    for (i = 0; i < Select_Card.Length; i++)
                    {
                        // The picked card gets "CardClose", and the others get "CardSmallClose".
                        if (i == Select_Card_Num)
                            Select_Card[i].transform.GetComponent<Animator>().SetBool("CardClose", true);
                        else
                            Select_Card[i].transform.GetComponent<Animator>().SetBool("CardSmallClose", true);
                    }


                    PhaseSelectWaitTime = Time.time + 1;
                    PhaseWaitTime = Time.time + 1.5f;


                    Card_Close_Phase = "ViewWait";

                    break;

                case "ViewWait":

                    // Between the two deadlines this block runs again on every frame, reassigning
                    // the same sprites.
                    if (PhaseSelectWaitTime <= Time.time)
                    {
                        for (i = 0; i < Select_Card.Length; i++)
                        {
                            Select_Card_FinalSelect[i].SetActive(true);

                            // The picked card's overlay gets the guide sprite with its Animator
                            // running. The others get the fail sprite, with the Animator stopped
                            // and the colour set to opaque white.
                            if (Select_Card_Num == i)
                            {
                                Select_Card_FinalSelect[i].transform.GetComponent<Image>().sprite = Resources.Load("Texture/B2_FirstSelect/FirstSelectBuff_FinalSelectGuide", typeof(Sprite)) as Sprite;
                                Select_Card_FinalSelect[i].transform.GetComponent<Animator>().enabled = true;
                            }
                            else
                            {
                                Select_Card_FinalSelect[i].transform.GetComponent<Image>().sprite = Resources.Load("Texture/B2_FirstSelect/FirstSelectBuff_FinalSelectFail", typeof(Sprite)) as Sprite;
                                Select_Card_FinalSelect[i].transform.GetComponent<Animator>().enabled = false;
                                Select_Card_FinalSelect[i].transform.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                            }



                        }
                    }

                    if (PhaseWaitTime <= Time.time)
                    {
                        for (i = 0; i < Select_Card.Length; i++)
                        {
                            if (i == Select_Card_Num)
                                Select_Card[i].transform.GetComponent<Animator>().SetBool("CardClose", false);
                            else
                                Select_Card[i].transform.GetComponent<Animator>().SetBool("CardSmallClose", false);
                        }


                        Card_Close_Phase = "Close";

                    }

                    break;

                case "Close":

                    Card_Close_Phase = null;
                    Card_Close = false;

                    break;

            }

        }

        if (Card_Out == true)
        {
            // Two variants share the End step: EasyStart/EasyViewWait follows an easy pick, and
            // Start/ViewWait follows End_Button. Each one plays out animations, waits 0.7 s,
            // deactivates every card, plays the list sound and moves to End.
            switch (Card_Out_Phase)
            {
                case "EasyStart":

                    for (i = 0; i < Select_Card.Length; i++)
                    {
                        // Unpicked cards get "CardEasyOut", and the picked card gets
                        // "CardEasySelectOut".
                        if (Select_Card_Num != i)
                            Select_Card[i].transform.GetComponent<Animator>().SetBool("CardEasyOut", true);
                        else
                            Select_Card[i].transform.GetComponent<Animator>().SetBool("CardEasySelectOut", true);
                    }

                    PhaseWaitTime = Time.time + 0.7f;
                    Card_Out_Phase = "EasyViewWait";



                    break;

                case "EasyViewWait":

                    if (PhaseWaitTime <= Time.time)
                    {
                        for (i = 0; i < Select_Card.Length; i++)
                        {
                            // Unpicked cards have their out bool cleared before deactivation,
                            // while the picked card's bool is set true again.
                            if (Select_Card_Num != i)
                            {
                                Select_Card[i].transform.GetComponent<Animator>().SetBool("CardEasyOut", false);
                                Select_Card[i].SetActive(false);
                            }
                            else
                            {
                                Select_Card[i].transform.GetComponent<Animator>().SetBool("CardEasySelectOut", true);
                                Select_Card[i].SetActive(false);
                            }
                        }

                        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);



                        Card_Out_Phase = "End";

                    }

                    break;

                case "Start":

                    for (i = 0; i < Select_Card.Length; i++)
                    {
                        if (Select_Card_Num != i)
                            Select_Card[i].transform.GetComponent<Animator>().SetBool("CardOut", true);
                        else
                            Select_Card[i].transform.GetComponent<Animator>().SetBool("CardSelectOutAll", true);
                    }

                    PhaseWaitTime = Time.time + 0.7f;
                    Card_Out_Phase = "ViewWait";



                    break;

                case "ViewWait":

                    if (PhaseWaitTime <= Time.time)
                    {
                        for (i = 0; i < Select_Card.Length; i++)
                        {
                            if (Select_Card_Num != i)
                            {
                                Select_Card[i].transform.GetComponent<Animator>().SetBool("CardOut", false);
                                Select_Card[i].SetActive(false);
                            }
                            else
                            {
                                Select_Card[i].transform.GetComponent<Animator>().SetBool("CardSelectOutAll", true);
                                Select_Card[i].SetActive(false);
                            }
                        }

                        StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);



                        Card_Out_Phase = "End";

                    }

                    break;

                // Sets Insert_FirstBuff_Phase before raising Insert_FirstBuff_On, which hands
                // control to the first-buff insertion. It then destroys this screen, so no further
                // Update runs here.
                case "End":

                    Card_Out_Phase = null;
                    Card_Out = false;

                    GameManager.Insert_FirstBuff_Phase = "Start";
                    GameManager.Insert_FirstBuff_On = true;



                    Destroy(gameObject);
                    break;
            }
        }
    }

    /// <summary>
    /// Ignored while any sequence runs. Button_Num is the card index, 0 to 2. The id stored at that
    /// position of StartFirstBuff_Array is parsed into StartFirstBuff_Int, which the message mode
    /// of FirstSelectCard_View reads.
    /// </summary>
    public void CardSelectButton(int Button_Num)
    {
        if (!Card_Close && !Card_Open && !Card_Out)
        {
            Select_Card_Num = Button_Num;

            GameManager.StartFirstBuff_Int = int.Parse(GameManager.StartFirstBuff_Array[Button_Num]);

            StaticFunction.ButtonClickSound(StaticSoundData.MenuListCilck);

            // Clears the open bools before the close or out animation starts.
            Select_Card[0].transform.GetComponent<Animator>().SetBool("CardOpen", false);
            Select_Card[1].transform.GetComponent<Animator>().SetBool("CardOpen", false);
            Select_Card[2].transform.GetComponent<Animator>().SetBool("CardOpen", false);

            // With Difficult_Num 1, the cards stay on screen until End_Button is pressed; any
            // other value runs the easy out sequence at once.
            if (StaticDataSheet.Difficult_Num == 1)
            {
                EndButton.SetActive(true);

                Card_Close_Phase = "Start";
                Card_Close = true;
            }

            else
            {
                Card_Out_Phase = "EasyStart";
                Card_Out = true;
            }



        }

    }

    /// <summary>
    /// EndButton is shown only after a Difficult_Num 1 pick. Because this handler acts only when
    /// the screen is idle, a press has effect only once the close sequence has finished, and it
    /// then starts the normal out sequence.
    /// </summary>
    public void End_Button()
    {
        if (!Card_Close && !Card_Open && !Card_Out)
        {
            StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click);

            Card_Out_Phase = "Start";
            Card_Out = true;
        }

    }

    /// <summary>
    /// Press and release handlers for card Num, which set or clear the big card's "Select_Push"
    /// bool and show or hide its highlight. Unlike the handlers above, they are not gated by the
    /// sequence flags.
    /// </summary>
    public void Push_Action(int Num)
    {
        Select_Card_Big[Num].transform.GetComponent<Animator>().SetBool("Select_Push", true);
        Select_Card_Select[Num].SetActive(true);
    }

    public void Push_Close(int Num)
    {
        Select_Card_Big[Num].transform.GetComponent<Animator>().SetBool("Select_Push", false);
        Select_Card_Select[Num].SetActive(false);
    }
}

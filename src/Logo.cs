/*
 * Plays the intro logo and then loads the title scene. The character sprite cycles frames
 * 1,2,3,2,1 every 0.18 s, with a blink frame shown in place of frame 2 every 3 s. After 3 s of
 * game time a sound plays once, the team name fills in and the home page text fades in. Once that
 * fade counter passes 2, the fade cover animates out and the title loads when the cover is opaque.
 * Start points the Now_ references at the Old_ image set, which is the set Update animates.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Logo : MonoBehaviour
{
	public Image LogoCharacter;
	public Image TeamName;
	public Text HomePageText;
	public Image Old_LogoCharacter, Old_TeamName;
	public Text Old_HomePageText;
	public GameObject Leaf;
	Image Now_TeamName;
	Text Now_HomePageText;
	float f_nextTime, f_nextTime2;
	int framePluse;
	/// <summary>
	/// Seconds between character frames.
	/// </summary>
	float f_timePercent = 0.18f;
	/// <summary>
	/// EyeClose is the blink interval, and EyeCloseTime is the next time a blink may show.
	/// </summary>
	float EyeClose, EyeCloseTime;
	int LogoFrame;
	float TeamName_Fill, HomePage_Fill;
	bool LogoSound_On;
	public GameObject FadeCover;

	public void Awake()
	{
		TeamName.fillAmount = 0;
		Old_TeamName.fillAmount = 0;
		LogoFrame = 1;
		EyeClose = 3;
		EyeCloseTime = EyeClose;
		LogoSound_On = true;

		Old_HomePageText.color = new Color(1f, 1f, 1f, 0f);
		Old_HomePageText.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / 768));

		HomePageText.color = new Color(1f, 1f, 1f, 0f);
		HomePageText.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / 768));

		FadeCover.SetActive(true);
		FadeCover.GetComponent<Animator>().SetBool("FadeOut", false);
	}

	public void Start () 
	{
		LogoCharacter.enabled = false;
		Old_LogoCharacter.enabled = true;

		TeamName.enabled = false;
		Old_TeamName.enabled = true;

		HomePageText.enabled = false;
		Old_HomePageText.enabled = true;

		Now_TeamName = Old_TeamName;
		Now_HomePageText = Old_HomePageText;

		Leaf.SetActive(false);

	}
	
	// Update is called once per frame
	public void Update () 
	{
		// Time.time counts from the start of the game, so the 3 s threshold and blink times are
		// absolute.
		f_nextTime = Time.time;

		if(f_nextTime > 3)
		{
			if(LogoSound_On == true)
			{
				// LogoSound_On ensures the sound plays on only the first qualifying frame.
				StaticFunction.BGSClipSound(39); // Logo Sound

				LogoSound_On = false;
			}

			// At 0.7 per second the fill takes about 1.43 s.
			Now_TeamName.fillAmount = Now_TeamName.fillAmount + 0.7f * Time.deltaTime;
			if(Now_TeamName.fillAmount >= 1)
			{
				// The counter keeps rising past 1 to 2, about another 2.86 s, before the fade-out
				// is requested.
				HomePage_Fill = HomePage_Fill + 0.7f * Time.deltaTime;
				Now_HomePageText.color = new Color(1f, 1f, 1f, HomePage_Fill);
				if(HomePage_Fill > 2)
				{
					FadeCover.GetComponent<Animator>().SetBool("FadeOut", true);

					// The scene loads only when the animator is in "FadeOut" and the cover's alpha
					// has reached 1. Both are checked again on each frame.
					if(FadeCover.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("FadeOut"))
					{
						if(FadeCover.GetComponent<Image>().color.a >= 1)
						{
							SceneManager.LoadScene("00_Title");
						}
					}
				}
			}			
		}


		if(f_nextTime >= f_nextTime2)
		{
			// The blink sprite replaces frame 2 once, then the next blink is pushed 3 s later.
			if((LogoFrame == 2)&&(f_nextTime > EyeCloseTime))
			{
				LogoCharacter.sprite = (Sprite)Resources.Load("Texture/J_Logo/LOGO_Character_Cut2_Eye".ToString(), typeof(Sprite));
				EyeCloseTime = EyeCloseTime + EyeClose;
			}else{
				LogoCharacter.sprite = (Sprite)Resources.Load("Texture/J_Logo/LOGO_Character_Cut" + LogoFrame, typeof(Sprite));
			}
			f_nextTime2 = Time.time + f_timePercent;

			// framePluse starts at 0, but LogoFrame starts at 1, so the first pass sets it to 1
			// and the frame ping-pongs between 1 and 3.
			if(LogoFrame == 3)
			{
				framePluse = -1;
			} else if(LogoFrame == 1){
				framePluse = 1;
			}
			LogoFrame = LogoFrame + framePluse;
		}

	}
}

/*
 * Runs the loading screen. Start picks the difficulty badge and the loading-bar sprite from
 * StaticDataSheet.Difficult_Num. Each Update advances a four-frame character animation, sets the
 * title image for the current language, shows yellow help text and grows the bar. The bar gains
 * 0.25 per second, so from 0 it fills in about four seconds. The scene named in
 * StaticSystemFunction.GameNextStage_Target is then loaded and that target is cleared.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


[System.Serializable]
public class LoadingScript : MonoBehaviour
	{
	//	 로딩신의 데이터를 불러오는 스크립트입니다.
		public GameObject Loading_HelpText;
		public GameObject Loading_Character;
		public GameObject Old_Loading_Character;
		public GameObject Loading_Title;
		public Image Loading_Var;
		public Image Difficult_Level;
		private float LoadingWaitTime;
		private float LoadingTime;
		private float Loading_ani_wait;
		private float Loading_Ani_f;
		private int Loading_Ani_cont;
		/// <summary>
		/// Sprites from LoadingBarColor, in the order Resources.LoadAll returns them; Start reads
		/// indices 0, 1 and 3, so at least four are needed.
		/// </summary>
		private object[] Loading_Bar_Color;
		private int LoadingChracter_Num;
		private float TextColor_0;
		private float TextColor_1;
		private float TextColor_2;
		public void Start()
			{
			Loading_Ani_cont=0;
			// A value of -1 means no random character has been chosen yet.
			LoadingChracter_Num=-1;
			Loading_ani_wait=0.175f;
			Loading_Ani_f=Time.time+Loading_ani_wait;
			LoadingWaitTime=3;
			LoadingTime=LoadingWaitTime+Time.time;
			Loading_Var.fillAmount=0;
			Loading_Bar_Color=Resources.LoadAll("Texture/B7_LoadingPage/LoadingBarColor",typeof(Sprite));
			int Difficult_Num = StaticDataSheet.Difficult_Num;
			// Difficulty 3 uses bar sprite 3, difficulty 1 uses sprite 1 and difficulty 2 uses
			// sprite 0; any other value keeps the sprites already on the images.
			if(Difficult_Num==3)
				{
				Difficult_Level.sprite=Resources.Load<Sprite>("Texture/Title_System_Background/LEVEL_MODE_EASY");
				Loading_Var.sprite=(Sprite)Loading_Bar_Color[3];
				}
			else if(Difficult_Num==1)
				{
				Difficult_Level.sprite=Resources.Load<Sprite>("Texture/Title_System_Background/LEVEL_MODE_NORMAL");
				Loading_Var.sprite=(Sprite)Loading_Bar_Color[1];
				}
			else if(Difficult_Num==2)
				{
				Difficult_Level.sprite=Resources.Load<Sprite>("Texture/Title_System_Background/LEVEL_MODE_HARD");
				Loading_Var.sprite=(Sprite)Loading_Bar_Color[0];
				}
			}
		public void Update()
			{
			if(Time.time>=Loading_Ani_f)
				{
				Loading_Ani_cont++;
				Loading_Ani_f=Loading_ani_wait+Time.time;
				}
			// Frames run 0 to 3, each held 0.175 seconds, and the counter wraps before the sprite
			// name is built.
			if(Loading_Ani_cont>3)
				{
				Loading_Ani_cont= 0;
				}
			// Only "Eng" and "Kor" change the title; other languages keep the current sprite.
			string get_StaticDataLanguage_Int = StaticData.Language[StaticDataSheet.LanguageInt];
			if(get_StaticDataLanguage_Int=="Eng")
				{
				Loading_Title.GetComponent<Image>().sprite=Resources.Load<Sprite>("Texture/Title_System_Background/Title_Text_Eng_0");
				}
			else if(get_StaticDataLanguage_Int=="Kor")
				{
				Loading_Title.GetComponent<Image>().sprite=Resources.Load<Sprite>("Texture/Title_System_Background/Title_Text_Kor_0");
				}
			if(StartStageSheet.Static_Old_LogoPage==false)
				{
				Old_Loading_Character.SetActive(false);
				Loading_Character.SetActive(true);
				// The sprite name joins Kali_Cape and the frame; for example, cape 2 at frame 3
				// loads kalidot_Ani_2_3.
				Loading_Character.GetComponent<Image>().sprite=Resources.Load<Sprite>(("Texture/B7_LoadingPage/kalidot_Ani_"+StaticSystemFunction.Kali_Cape.ToString())+"_"+Loading_Ani_cont);
				}
			else if(StartStageSheet.Static_Old_LogoPage==true)
				{
				if(LoadingChracter_Num<0)
					{
					// Random.Range with int bounds excludes 67, so Game_Char_0 to Game_Char_66 can
					// be chosen; the choice is made once and kept for the screen.
					LoadingChracter_Num=UnityEngine.Random.Range(0,67);
					}
				Loading_Character.SetActive(false);
				Old_Loading_Character.SetActive(true);
				Old_Loading_Character.GetComponent<Image>().material.mainTexture=Resources.Load<Texture2D>(("Texture/A2_GameCharacterTexture/Game_Char_"+LoadingChracter_Num.ToString()));
				}
			ChageTextColor("Yellow");
			Loading_HelpText.GetComponent<Text>().text=StaticData.LoadingHelpStringArray[StaticData.LoadingTextInt];
			Loading_HelpText.GetComponent<Text>().color=new Color(TextColor_0,TextColor_1,TextColor_2,1);
			Loading_HelpText.GetComponent<Text>().resizeTextMaxSize=(int)(40*(StaticData.Screen_H/StaticData.Text_Size_Scrren));
			// Image clamps fillAmount to 1, so the test below is reached; at 60 frames per second
			// each frame adds about 0.0042.
			Loading_Var.fillAmount=Loading_Var.fillAmount+0.25f*Time.deltaTime;
			if(Loading_Var.fillAmount>=1)
				{
				SceneManager.LoadScene(StaticSystemFunction.GameNextStage_Target);
				// Cleared after the load request, so a later loading screen needs a new target
				// set.
				StaticSystemFunction.GameNextStage_Target=null;
				}
			}
		/// <summary>
		/// Same name-to-RGB mapping as the album buttons; an unknown name leaves the colour
		/// unchanged.
		/// </summary>
		public virtual void ChageTextColor(string ChageColor)
			{
			string ChageColor_str = ChageColor;
			if(ChageColor_str=="Black")
				{
				TextColor_0=0;
				TextColor_1=0;
				TextColor_2=0;
				}
			else if(ChageColor_str=="Yellow")
				{
				TextColor_0=1;
				TextColor_1=0.94f;
				TextColor_2=0.03f;
				}
			else if(ChageColor_str=="Purple")
				{
				TextColor_0=1;
				TextColor_1=0;
				TextColor_2=0.89f;
				}
			else if(ChageColor_str=="Blue")
				{
				TextColor_0=0.13f;
				TextColor_1=0.5f;
				TextColor_2=1;
				}
			else if(ChageColor_str=="Green")
				{
				TextColor_0=0.28f;
				TextColor_1=1;
				TextColor_2=0.2f;
				}
			else if(ChageColor_str=="White")
				{
				TextColor_0=1;
				TextColor_1=1;
				TextColor_2=1;
				}
			else if(ChageColor_str=="Red")
				{
				TextColor_0=1;
				TextColor_1=0;
				TextColor_2=0;
				}
			else if(ChageColor_str=="Gold")
				{
				TextColor_0=1;
				TextColor_1=0.7f;
				TextColor_2=0;
				}
			else if(ChageColor_str=="Pink")
				{
				TextColor_0=1;
				TextColor_1=0.7f;
				TextColor_2=0.95f;
				}
			}
	}

/*
 * Three touch-hint animators each swap their Image sprite between two frames every 0.25 seconds.
 * Click_Icon cycles Touch_Ico_0 and 1, Click_Icon_OutLine cycles Touch_Ico_2 and 3, and
 * Click_Small_Icon cycles Touch_SmallIco_0 and 1. Each class keeps its own timer and counter and
 * reloads the sprite every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class Click_Icon : MonoBehaviour
	{
	//	 모바일에서 조작 시 해당 아이덴의 위치를 알려주는 터치 아이콘 스크립트입니다.
		private float Loading_ani_wait;
		private float Loading_Ani_f;
		private int Loading_Ani_cont;
		public void Start()
			{
			Loading_ani_wait=0.25f;
			Loading_Ani_cont=0;
			// Holds the absolute time of the next step and is reset from the current time, so a
			// slow frame delays later steps rather than catching up.
			Loading_Ani_f=Loading_ani_wait+Time.time;
			}
		public void Update()
			{
			if(Time.time>=Loading_Ani_f)
				{
				Loading_Ani_cont++;
				Loading_Ani_f=Loading_ani_wait+Time.time;
				}
			// The counter wraps from 2 to 0 in the same Update, before the sprite loads, so only
			// frames 0 and 1 are shown.
			if(Loading_Ani_cont>1)
				{
				Loading_Ani_cont= 0;
				}
			GetComponent<Image>().sprite=Resources.Load<Sprite>(("Texture/B8_UI_Ani/Touch_Ico_"+Loading_Ani_cont.ToString()));
			}
	}


[System.Serializable]
public class Click_Icon_OutLine : MonoBehaviour
	{
	//	 모바일에서 조작 시 해당 아이덴의 위치를 알려주는 터치 아이콘의 테두리 스크립트입니다.
		private float Loading_ani_wait;
		private float Loading_Ani_f;
		private int Loading_Ani_cont;
		public void Start()
			{
			Loading_ani_wait=0.25f;
			Loading_Ani_cont=2;
			Loading_Ani_f=Loading_ani_wait+Time.time;
			}
		public void Update()
			{
			if(Time.time>=Loading_Ani_f)
				{
				Loading_Ani_cont++;
				Loading_Ani_f=Loading_ani_wait+Time.time;
				}
			if(Loading_Ani_cont>3)
				{
				// Wraps 4 back to 2, keeping the outline on frames 2 and 3.
				Loading_Ani_cont= 2;
				}
			GetComponent<Image>().sprite=Resources.Load<Sprite>(("Texture/B8_UI_Ani/Touch_Ico_"+Loading_Ani_cont.ToString()));
			}
	}


[System.Serializable]
public class Click_Small_Icon : MonoBehaviour
	{
		private float Loading_ani_wait;
		private float Loading_Ani_f;
		private int Loading_Ani_cont;
		public void Start()
			{
			Loading_ani_wait=0.25f;
			Loading_Ani_cont=0;
			Loading_Ani_f=Loading_ani_wait+Time.time;
			}
		public void Update()
			{
			if(Time.time>=Loading_Ani_f)
				{
				Loading_Ani_cont++;
				Loading_Ani_f=Loading_ani_wait+Time.time;
				}
			if(Loading_Ani_cont>1)
				{
				Loading_Ani_cont= 0;
				}
			GetComponent<Image>().sprite=Resources.Load<Sprite>(("Texture/B8_UI_Ani/Touch_SmallIco_"+Loading_Ani_cont.ToString()));
			}
	}

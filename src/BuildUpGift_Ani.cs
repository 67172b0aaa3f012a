/*
 * Plays a looping flipbook on the attached UI Image by shifting its material's texture offset
 * across a 4×4 grid, one cell every speed seconds. After the 16th cell the image hides for a
 * second, the next of three sprite sheets is loaded (0, 1, 2, then 0 again) and the frame count
 * restarts. Setting the public Reset flag restarts the cycle from sheet 0 on the next Update.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BuildUpGift_Ani : MonoBehaviour
{
	public float speed;

	private string sptritNum;

	private int Loading_Ani;

	private float Loading_Ani_f;

	private float x;

	private float y;

	public bool Reset;

	private bool Sprite_Wait;

	private float Sprite_Wait_Time;

	private float NextFrame;

	public virtual void Start()
	{
		x = 0;
		y = 0.75f;
		sptritNum = "0";
		GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B9_BuildUp/BhildUp_GiftAni_0", typeof(Sprite));
		Sprite_Wait = false;
		NextFrame = Time.time + speed;
		Loading_Ani = 0;
	}

	public virtual void Update()
	{
		// Reset is cleared here, so setting it restarts the loop once; unlike Start, this path
		// also rewrites the texture offset.
		if (Reset == true)
		{
			x = 0;
			y = 0.75f;
			GetComponent<Image>().material.mainTextureOffset = new Vector2(x, y);
			sptritNum = "0";
			GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B9_BuildUp/BhildUp_GiftAni_0", typeof(Sprite));
			Sprite_Wait = false;
			NextFrame = Time.time + speed;
			Loading_Ani = 0;
			Reset = false;
		}
		if (!Sprite_Wait)
		{
			if (!(NextFrame >= Time.time))
			{
				Loading_Ani++;
				// Cell 15 is the last one and is held one extra second before the counter reaches
				// 16, which hides the image.
				if (Loading_Ani == 15)
				{
					NextFrame = Time.time + speed + 1;
				}
				else
				{
					NextFrame = Time.time + speed;
				}
			}
			if (Loading_Ani == 16)
			{
				GetComponent<Image>().enabled = false;
				Sprite_Wait_Time = Time.time + 1;
				Sprite_Wait = true;
			}
			Loading_Ani_f = Loading_Ani;
			// Column and row come from the frame count: frame 6 gives x = (6 - 4) * 0.25 = 0.5 and
			// y = 0.75 - 1 * 0.25 = 0.5, so rows are walked from the top down.
			x = (Loading_Ani - Mathf.Floor(Loading_Ani_f / 4) * 4) * 0.25f;
			y = 0.75f - Mathf.Floor(Loading_Ani / 4) * 0.25f;
			GetComponent<Image>().material.mainTextureOffset = new Vector2(x, y);
		}
		else if (!(Sprite_Wait_Time >= Time.time))
		{
			Sprite_Wait = false;
			string text = sptritNum;
			if (text == "0")
			{
				GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B9_BuildUp/BhildUp_GiftAni_1", typeof(Sprite));
				sptritNum = "1";
			}
			else if (text == "1")
			{
				GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B9_BuildUp/BhildUp_GiftAni_2", typeof(Sprite));
				sptritNum = "2";
			}
			else if (text == "2")
			{
				GetComponent<Image>().sprite = (Sprite)Resources.Load("Texture/B9_BuildUp/BhildUp_GiftAni_0", typeof(Sprite));
				sptritNum = "0";
			}
			Loading_Ani = 0;
			x = 0;
			y = 0.75f;
			GetComponent<Image>().material.mainTextureOffset = new Vector2(x, y);
			NextFrame = Time.time + speed;
			GetComponent<Image>().enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Drives a tiled texture animation paced by the shared StaticData.f_nextTime clock rather than
 * Time.time. An optional random start keeps the renderer hidden for a while. After that, frames
 * either ping-pong (Reverse) or loop forward, with AniWaitFrame extra hidden steps between loops.
 */
using UnityEngine;

[System.Serializable]
public class BG_EffectAniState : MonoBehaviour
{
	private int framePluse;
	private float f_nextTime2;
	private int frame = 0;
	public float Start_Y_TextureOffset;
	public float f_timePercent;
	public int Ani_frame;
	public bool Reverse;
	public bool RandomStart;
	private float StartTime;
	private int RandomStartCount;
	public int AniWaitFrame;
	private int AniFullFrame;

	public virtual void Start()
	{
		StartTime = 0;
		frame = 0;
		framePluse = 1;
		if (RandomStart == true)
		{
			// The integer Range excludes 10, so the count is 0 to 9; StartTime grows by 0.5 per
			// second, which gives a hidden delay of up to 18 s.
			RandomStartCount = Random.Range(0, 10);
		}
		// Counts the steps in a loop: frames per row from the texture scale plus the wait steps. A
		// scale of 0.25 and an AniWaitFrame of 2 give 6.
		AniFullFrame = (int)(1 / this.GetComponent<Renderer>().material.mainTextureScale.x + AniWaitFrame);
	}

	public virtual void Update()
	{
		StartTime += 0.5f * Time.deltaTime;
		if ((RandomStart && StartTime <= RandomStartCount))
		{
			this.gameObject.GetComponent<Renderer>().enabled = false;
		}
		else
		{
			if (Reverse == true)
			{
				this.gameObject.GetComponent<Renderer>().enabled = true;
				if (!(StaticData.f_nextTime < f_nextTime2))
				{
					this.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(frame * 0.25f, Start_Y_TextureOffset);
					f_nextTime2 = StaticData.f_nextTime + f_timePercent;
					if (frame == Ani_frame - 1)
					{
						framePluse = -1;
					}
					else if (frame == 0)
					{
						framePluse = 1;
					}
					frame += framePluse;
				}
			}
			else
			{
				if (!(StaticData.f_nextTime < f_nextTime2))
				{
					this.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(frame * 0.25f, Start_Y_TextureOffset);
					f_nextTime2 = StaticData.f_nextTime + f_timePercent;
					frame += framePluse;
					if (AniWaitFrame == 0)
					{
						this.gameObject.GetComponent<Renderer>().enabled = true;
						if (frame == Ani_frame)
						{
							frame = 0;
						}
					}
					else 
					{
						// This is checked after the increment. With Ani_frame 4 and AniFullFrame
						// 6, the steps that set offsets 4 and 5 are hidden, then frame resets to
						// 0.
						if (frame > Ani_frame)
						{
							this.gameObject.GetComponent<Renderer>().enabled = false;
						}
						else 
						{
							this.gameObject.GetComponent<Renderer>().enabled = true;
						}
						if (frame == AniFullFrame)
						{
							frame = 0;
						}
					}
				}
			}
		}
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{
	}
}

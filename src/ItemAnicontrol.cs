/*
 * Cycles an item sprite through four cells of a two-by-two texture sheet, one cell every
 * f_timePercent seconds.
 */
using UnityEngine;

[System.Serializable]
public class ItemAnicontrol : MonoBehaviour {
	
	public float FrameOffset;	// 한 프레임의 넓이(UV좌표)
	public float DirectionOffset;	// 세로 한 프레임의 넓이(UV좌표)
	
	public float f_nextTime = 0;
	public float f_nextTime2;
	public int frame = 0;
	
	public float f_timePercent=0.18f;		// 모션의 갱신 속도, 숫자가 작을 수록 빨라짐.
	
	public int in_direction = 0;		// 방향
	
	public virtual void Start () {

		FrameOffset = 0.25f;	
		DirectionOffset = 0.25f;	
		f_timePercent = 0.18f;
		
		f_nextTime = 0;
		f_nextTime2 = f_timePercent;
		
		frame = 0;
	}

	public virtual void Update ()
	{
		f_nextTime = Time.time;
		if(f_nextTime >= f_nextTime2)
		{
			switch(frame)
			{
				// 루프모션
				case 0:
					// Offsets step through (0,0.5), (0.5,0.5), (0,0) and (0.5,0), so the sheet is
					// split in halves rather than quarters.
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0.5f);
					break;
				case 1:
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, 0.5f);
					break;
				case 2:
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0);
					break;
				case 3:
					GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, 0);
					break;
			}
			
			// Rescheduling from the current time means a long frame delays the next cell instead
			// of skipping any.
			f_nextTime2 = Time.time + f_timePercent;
			frame += 1;
			// After the fourth cell the frame returns to 0, so the loop never ends.
			if(frame == 4) frame = 0;
		}
		
	}
	public virtual void resetFrame() { }

	public virtual void Main()
	{
		
	}
}

/*
 * Animates an arrow cursor by sliding the texture's horizontal offset back and forth in a six-step
 * cycle, keeping the material's existing vertical offset. The object destroys itself once
 * StaticData.AttackType_Cursor_Off is true.
 */
using UnityEngine;

[System.Serializable]
public class CursorAnicontrol_AttackType_Arrow : MonoBehaviour {
	
	//Use Cursor : Arrow
	private float FrameOffset;	// 한 프레임의 넓이(UV좌표)
	
	private float f_nextTime = 0;
	private float f_nextTime2;
	private int frame = 0;
	
	private float f_timePercent=0.09f;		// 모션의 갱신 속도, 숫자가 작을 수록 빨라짐.

	public virtual void Start () {

		FrameOffset = 0.25f;	
		// At 0.09 s per step, a full six-step cycle takes 0.54 s.
		f_timePercent = 0.09f;
		
		f_nextTime = 0;
		f_nextTime2 = f_timePercent;
		
		frame = 0;
	}

	public virtual void Update ()
	{
			
			if(StaticData.AttackType_Cursor_Off == true)
				DestroyImmediate(this.gameObject);
			
					
	
			// Setting Cursor Animation
			f_nextTime = Time.time;
			if(f_nextTime >= f_nextTime2)
			{	// option
				if(StaticData.AttackType_Cursor_Off == false)	{
					switch(frame)
					{
						// 루프모션
						case 0:
							// Only the x offset changes; y keeps whatever value the material
							// already has, so the row is chosen outside this script.
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, GetComponent<Renderer>().material.mainTextureOffset.y);
							break;
						case 1:
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.25f, GetComponent<Renderer>().material.mainTextureOffset.y);
							break;
						case 2:
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, GetComponent<Renderer>().material.mainTextureOffset.y);
							break;
						case 3:
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.75f, GetComponent<Renderer>().material.mainTextureOffset.y);
							break;
						case 4:
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f, GetComponent<Renderer>().material.mainTextureOffset.y);
							break;
						case 5:
							GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.25f, GetComponent<Renderer>().material.mainTextureOffset.y);
							break;
					}
				}
				
				f_nextTime2 = Time.time + f_timePercent;
				
				++frame;
				// Wrapping at 6 gives x offsets 0, 0.25, 0.5, 0.75, 0.5, 0.25 and then 0 again, a
				// ping-pong across four columns.
				if(frame == 6) frame = 0;
			}

		
	}
	public virtual void resetFrame() { }

	public virtual void Main()
	{
		
	}
}

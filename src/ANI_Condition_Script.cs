/*
 * Plays a one-second sprite-sheet effect and then removes its object. Update moves a frame counter
 * on every 0.0625 s, and Frame turns that counter into a cell of a 4 by 4 texture sheet, so 16
 * steps make exactly one loop before the destroy check fires.
 */
using UnityEngine;

[System.Serializable]
public class ANI_Condition_Script : MonoBehaviour
{
	private float speed = 0.0625f;
	private float EraseTime;
	private float x;
	private float y;
	private float Next_Time;
	private int frame_Num;

	public virtual void Start()
	{
		frame_Num = 0;
		// Sets the lifetime deadline one second after Start; Update destroys the object once
		// Time.time passes it.
		EraseTime = 1 + Time.time;
	}

	public virtual void Update()
	{
		// Next_Time starts at 0, so the first Update steps at once; the counter rises before Frame
		// runs, so cell 1 shows first.
		if (!(Time.time <= Next_Time))
		{
			frame_Num++;
			if (frame_Num == 16)
			{
				frame_Num = 0;
			}
			Frame();
		}
		if (!(EraseTime >= Time.time))
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Frame()
	{
		// Cells run left to right with the top row first: frame 0 is (0, 0.75), frame 5 is (0.25,
		// 0.5) and frame 15 is (0.75, 0).
		switch (frame_Num)
		{
		case 0:
			x = 0;
			y = 0.75f;
			break;
		case 1:
			x = 0.25f;
			y = 0.75f;
			break;
		case 2:
			x = 0.50f;
			y = 0.75f;
			break;
		case 3:
			x = 0.75f;
			y = 0.75f;
			break;
		case 4:
			x = 0;
			y = 0.50f;
			break;
		case 5:
			x = 0.25f;
			y = 0.50f;
			break;
		case 6:
			x = 0.50f;
			y = 0.50f;
			break;
		case 7:
			x = 0.75f;
			y = 0.50f;
			break;
		case 8:
			x = 0;
			y = 0.250f;
			break;
		case 9:
			x = 0.25f;
			y = 0.25f;
			break;
		case 10:
			x = 0.50f;
			y = 0.25f;
			break;
		case 11:
			x = 0.75f;
			y = 0.25f;
			break;
		case 12:
			x = 0;
			y = 0;
			break;
		case 13:
			x = 0.25f;
			y = 0;
			break;
		case 14:
			x = 0.50f;
			y = 0;
			break;
		case 15:
			x = 0.75f;
			y = 0;
			break;
		}
		this.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(x, y);
		Next_Time = Time.time + speed;
	}

	public virtual void Main()
	{
	}
}

/*
 * Animates a character sprite from a 4 by 4 texture sheet. Start loads the texture chosen by
 * MeterialGroup and MeterialNum and picks a row from CharacterDirection, then Update walks the
 * columns back and forth every 0.18 s.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class BG_CharacterAniState : MonoBehaviour
{
	public string MeterialGroup;
	public int MeterialNum;
	public string CharacterDirection;
	private string MeterialString;
	private float f_timePercent;
	private int in_direction;
	private float f_nextTime = 0;
	private float f_nextTime2;
	private int framePluse;
	private int frame = 0;
	public virtual void Start()
	{
		frame = 0;
		framePluse = 1;
		f_timePercent = 0.18f;
		f_nextTime = 0;
		f_nextTime2 = f_timePercent;
		if (MeterialGroup == "NPC")
		{
			// MeterialNum is appended as text, so 3 gives
			// Texture/A1_NPCTextureNormal/NPC_Normal_03; any group other than NPC uses the game
			// character folder.
			MeterialString = (RuntimeServices.op_Addition("Texture/A1_NPCTextureNormal/NPC_Normal_0", MeterialNum.ToString()));
		}
		else
		{
			MeterialString = (RuntimeServices.op_Addition("Texture/A2_GameCharacterTexture/Game_Char_", MeterialNum.ToString()));
		}
		this.gameObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D) Resources.Load(MeterialString, typeof(Texture2D));
		string switchValue384 = CharacterDirection;
		// The row index times 0.25 becomes the vertical offset: Up is 0, Right 0.25, Left 0.5 and
		// Down 0.75. An unlisted direction keeps row 0.
		switch (switchValue384)
		{
		case "Left":
		{
			in_direction = 2;
			break;
		}
		case "Right":
		{
			in_direction = 1;
			break;
		}
		case "Up":
		{
			in_direction = 0;
			break;
		}
		case "Down":
		{
			in_direction = 3;
			break;
		}
		}
	}

	public virtual void Update()
	{
		f_nextTime = Time.time;
		if (!(f_nextTime < f_nextTime2))
		{
			this.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(frame * 0.25f, in_direction * 0.25f);
			f_nextTime2 = Time.time + f_timePercent;
			// Frames run 0,1,2,1,0,1 and so on; the offset is drawn before stepping, so column 3
			// is never shown.
			if (frame == 2)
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

	public virtual void OnGUI()
	{
	}
	public virtual void Main()
	{
	}
}

/*
 * Loops all sixteen cells of a 4x4 sprite sheet at speed cells per second. It plays four columns
 * per row and steps rows from offset 0.75 down to 0, then back to 0.75.
 */
using UnityEngine;

[System.Serializable]
public class MoveTile_Animation_FullTile : MonoBehaviour
{
	public float speed ;
	int Loading_Ani ;
	float Loading_Ani_f;
	float x ;
	float y ;
	
	public virtual void Start()
	{
		x = 0;
		y = 0.75f;
	}
	
	public virtual void Update()
	{
		Loading_Ani_f  += speed * Time.deltaTime;
		
		if(Loading_Ani_f >= 4)
		{
			Loading_Ani_f = 0;
			y -= 0.25f;
			if(y < 0)
			{
				y = 0.75f;
			}
		}
		
		Loading_Ani = (int)Mathf.Floor(Loading_Ani_f);
		x = Loading_Ani * 0.25f;
		
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(x,y)
;	
	}
	
	public virtual void Main()
	{
	
	}
}

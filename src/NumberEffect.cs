/*
 * Floats this object upward at 1.5 units per second and destroys it once it is 1 unit above its
 * Start height.
 */
using UnityEngine;

[System.Serializable]
public class NumberEffect : MonoBehaviour
{
	
	float StartObjectPosition_Y;
	float Animation_End_position;	

	public virtual void Start()
	{
		Animation_End_position = 1.0f;
		StartObjectPosition_Y = gameObject.transform.position.y;
	}
	
	public virtual void NumberEffectAnimation()
	{
		// The target always lies a unit ahead, so each step is a full 1.5 × deltaTime. At 60 fps
		// that is 0.025 per frame, about 40 frames in all.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x,Mathf.MoveTowards(gameObject.transform.position.y,gameObject.transform.position.y + Animation_End_position,1.5f * Time.deltaTime),gameObject.transform.position.z);
	}
	
	public virtual void Update()
	{
		NumberEffectAnimation();
		if(gameObject.transform.position.y >= StartObjectPosition_Y + Animation_End_position)
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}

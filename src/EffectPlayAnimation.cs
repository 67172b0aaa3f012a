/*
 * Plays a sprite-sheet animation by scaling the material's texture to one cell, then stepping the
 * offset through EPA_Max cells with Aniamtion_Wait seconds between them. The object is destroyed
 * at the end. A 1x1 sheet is shown once for that wait instead, and a larger sheet starts animating
 * when Animation_On is raised.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EffectPlayAnimation : MonoBehaviour {

	public int EPA_Max;
	int EPA_i;
	public float frame_x;	//몇 개 이미지를 포함하고 있니
	public float frame_y;	//몇 개 이미지를 포함하고 있니
	float X_Frame_float;
	float Y_Frame_float;
	int frameCount;
	public float Aniamtion_Wait;
	float X;
	float Y;
	public bool Animation_On;

	IEnumerator Start ()
	{
		frameCount = 0;
		X_Frame_float = 1/frame_x;
		Y_Frame_float = 1/frame_y;

		if(frame_x == 1 && frame_y == 1)
		{
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (0, 0);
			gameObject.GetComponent<Renderer>().enabled = true;
			yield return new WaitForSeconds (Aniamtion_Wait);
			DestroyImmediate(gameObject);
		}
		else
			GetComponent<Renderer>().material.mainTextureScale = new Vector2(X_Frame_float, Y_Frame_float);
	}

	IEnumerator Aniamtion()
	{
		gameObject.GetComponent<Renderer>().enabled = true;
		for(EPA_i = 0; EPA_i < EPA_Max; EPA_i++)
		{
			// The animation moves to the next row once the index passes frame_x cells. With
			// frame_x 4, index 4 gives frameCount 1 and X 0.
			if(EPA_i - frameCount*frame_x >= frame_x)
				frameCount++;
			X = (EPA_i - frameCount * frame_x) * X_Frame_float;
			// Rows are counted down from the top, since the texture offset origin is bottom-left.
			// With frame_y 4, row 0 gives Y 0.75 and row 1 gives Y 0.5.
			Y = 1 - Y_Frame_float - frameCount * Y_Frame_float;
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2(X, Y); 
			yield return new WaitForSeconds (Aniamtion_Wait);
		}
		DestroyImmediate(gameObject);
	}

	void Update()
	{
		if((frame_x != 1 || frame_y != 1) && Animation_On == true)
		{
			StartCoroutine (Aniamtion ());
			// Resetting the flag starts the coroutine only once for each time it is raised.
			Animation_On = false;
		}
	}
}

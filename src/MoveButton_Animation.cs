/*
 * Loops a material's texture offset across four horizontal frames, at a rate set by speed.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MoveButton_Animation : MonoBehaviour
{
	public float speed;

	private int Loading_Ani;

	private float Loading_Ani_f;

	private float x;

	private float y;

	public virtual void Start()
	{
		x = 0;
		y = 0.75f;
	}

	public virtual void Update()
	{
		Loading_Ani_f += speed * Time.deltaTime;
		if (!(Loading_Ani_f < 4))
		{
			Loading_Ani_f = 0;
		}
		// Frames run 0 to 3, so x is 0, 0.25, 0.5 or 0.75. With speed 8, after 0.3 s the counter
		// is 2.4, which is frame 2 and x 0.5.
		Loading_Ani = (int) Mathf.Floor(Loading_Ani_f);
		x = Loading_Ani * 0.25f;
		GetComponent<Image>().material.mainTextureOffset = new Vector2(x, y);
	}
}

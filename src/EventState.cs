/*
 * Each frame, shows one cell of a four-by-four texture grid on this object's material, chosen by
 * the public offset and tiling fields.
 */
using System;
using UnityEngine;

[Serializable]
public class EventState : MonoBehaviour
{
	public float TextureOffset_x;

	public float TextureOffset_y;

	public float TextureTiling_x;

	public float TextureTiling_y;

	public EventState()
		{ }

	public virtual void Start()
		{ }

	public virtual void Update()
	{
		// Rows count down from the top, so x=2, y=1 gives offset (0.5, 0.5).
		base.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2((float)this.TextureOffset_x * 0.25f, (float)1 - (0.25f + (float)this.TextureOffset_y * 0.25f));
		base.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f * (float)this.TextureTiling_x, 0.25f * (float)this.TextureTiling_y);
	}

	public virtual void Main()
		{ }
}

/*
 * Awake loads a Texture2D from Resources at Texture/A0_Event/ plus EnvetTextureName and sets it as
 * this object's main material texture, before any Start runs.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class Background_InsertEnvetTexture : MonoBehaviour
{
	public string EnvetTextureName;

	public virtual void Awake()
	{
		this.gameObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture2D) Resources.Load((RuntimeServices.op_Addition("Texture/A0_Event/", EnvetTextureName)), typeof(Texture2D));
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}

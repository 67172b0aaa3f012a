/*
 * Shows a full-width, one-eighth-high strip of the same atlas the HP bar uses. Its row comes from
 * the character type and its visibility from StaticData.HP_BAR, both on every frame, while the bar
 * applies that toggle only when HP is recalculated.
 */
using UnityEngine;

[System.Serializable]
public class CharacterHP_BarGuide : MonoBehaviour
{
	CharacterState ParentScript;
	
	
	public virtual void Start()
	{
		ParentScript = (CharacterState)gameObject.transform.parent.gameObject.GetComponent("CharacterState");
		transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Texture/B0_UI_Background/Back_Texture_35", typeof(Texture2D));
		
		GetComponent<Renderer>().material.mainTextureScale = new Vector2(1.0f,0.125f);
	}
	
	public virtual void Update()
	{
		// A type other than these three keeps whatever offset was last set.
		if(ParentScript.Character_Type == "hero")
		{
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,0.5f); 
		}
		else if(ParentScript.Character_Type == "friend")
		{
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,0.375f);
		}
		else if(ParentScript.Character_Type == "enemy")
		{
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,0.625f);
		}
		
		if(StaticData.HP_BAR == "On")
		{
			GetComponent<Renderer>().enabled = true;
		}
		else
		{
			GetComponent<Renderer>().enabled = false;
		}
	}
	
	public virtual void Main()
	{
		
	}
}

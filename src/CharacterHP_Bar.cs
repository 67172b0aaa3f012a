/*
 * Renders a character's HP bar by sliding a window across a texture atlas on this object's
 * material. Update picks the atlas row from the character type every frame. Only when the parent
 * CharacterState raises HP_Cal_Start does it read HP from the GameManager stage table for that
 * type, slide the window, apply the StaticData.HP_BAR toggle and clear the flag.
 */
using UnityEngine;

[System.Serializable]
public class CharacterHP_Bar : MonoBehaviour
{
	CharacterState ParentScript;
	float parent_HP;
	float parent_MaxHP;
	GameObject ParentObject;
	public float HPDUmmy;
	public float HPBarSize;
	float OBJOffset;
	
	
	public virtual void Start()
	{
		// Requires a CharacterState on the parent object, because Update reads it with no null
		// check.
		ParentScript = (CharacterState)gameObject.transform.parent.gameObject.GetComponent("CharacterState");
		transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Texture/B0_UI_Background/Back_Texture_35", typeof(Texture2D));
		
		GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.5f,0.125f);
		
		int X;
		Vector2 Temp1;
		X = 0;
		
		Temp1 = GetComponent<Renderer>().material.mainTextureOffset;
		Temp1.x = X;
		GetComponent<Renderer>().material.mainTextureOffset = Temp1;
	}
	
	public virtual void Update()
	{
		if(ParentScript.Character_Type == "hero")
		{
			OBJOffset = 0.125f;
		}
		else if(ParentScript.Character_Type == "friend")
		{
			OBJOffset = 0;
		}
		else if(ParentScript.Character_Type == "enemy")
		{
			OBJOffset = 0.25f;
		}
		
		Vector2 Temp2;
		float Y;
		Y = OBJOffset;
		
		Temp2 = GetComponent<Renderer>().material.mainTextureOffset;
		Temp2.y = Y;
		GetComponent<Renderer>().material.mainTextureOffset = Temp2;
		
		
		
		if(ParentScript.HP_Cal_Start == true)
		{
			if(ParentScript.Character_Type == "hero")
			{
				// Column 50 for heroes, and 47 for the other types, is parsed as maximum HP;
				// column 7 is parsed as current HP.
				parent_MaxHP = float.Parse(GameManager.StageHeroArray[ParentScript.Character_Num,50]);
				parent_HP = float.Parse(GameManager.StageHeroArray[ParentScript.Character_Num,7]);
			}
			else if(ParentScript.Character_Type == "friend")
			{
				parent_MaxHP = float.Parse(GameManager.StageFriendArray[ParentScript.Character_Num,47]);
				parent_HP = float.Parse(GameManager.StageFriendArray[ParentScript.Character_Num,7]);
			}
			else if(ParentScript.Character_Type == "enemy")
			{
				parent_MaxHP = float.Parse(GameManager.StageEnemyArray[ParentScript.Character_Num,47]);
				parent_HP = float.Parse(GameManager.StageEnemyArray[ParentScript.Character_Num,7]);
			}
			
			// The offset runs from 0 at full HP to 0.5 at zero HP. For example, 30 of 120 gives
			// HPDUmmy 1.75 and HPBarSize 0.375.
			HPDUmmy = (1 - (parent_HP / parent_MaxHP)) + 1;
			HPBarSize = 0.5f * HPDUmmy - 0.5f;
			
			if(StaticData.HP_BAR == "On")
			{
				GetComponent<Renderer>().enabled = true;
			}
			else
			{
				GetComponent<Renderer>().enabled = false;
			}
			
			Vector2 Temp3;
			float X_BarSize;
			X_BarSize = HPBarSize;
			
			Temp3 = GetComponent<Renderer>().material.mainTextureOffset;
			Temp3.x = X_BarSize;
			GetComponent<Renderer>().material.mainTextureOffset = Temp3;
			
			// Clearing the flag makes the HP read happen once per request rather than every frame.
			ParentScript.HP_Cal_Start = false;
		}
		
	}
	
	
	
	// 그 외
	public virtual void Main()
	{
		
	}
}

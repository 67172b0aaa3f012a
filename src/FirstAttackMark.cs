/*
 * Shows or hides a marker on its parent character each frame. For an enemy, unless
 * StaticDataSheet.Difficult_Num is 2, the renderer is enabled and the texture switches between an
 * attack and a wait image. The choice depends on whether that enemy's GameManager.StageEnemyArray
 * row holds "99" in column 42; otherwise the renderer is disabled.
 */
using UnityEngine;

[System.Serializable]
public class FirstAttackMark : MonoBehaviour {

	private CharacterState ParentScript;
	public virtual void Start () 
	{
		// The parent must carry a CharacterState component. It is looked up once here, and Update
		// reads its type and row each frame.
		ParentScript = gameObject.transform.parent.gameObject.GetComponent("CharacterState") as CharacterState;
	}

	public virtual void Update () 
	{
		if(StaticDataSheet.Difficult_Num != 2 && ParentScript.Character_Type == "enemy")
		{
			GetComponent<Renderer>().enabled = true;
			if(GameManager.StageEnemyArray[ParentScript.Character_Num, 42] == "99")
				transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Texture/B6_NewButton/Action_Mark_Attack",typeof(Texture2D));
			else
				transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Texture/B6_NewButton/Action_Mark_Wait",typeof(Texture2D));
		}
		else
			GetComponent<Renderer>().enabled = false;
	}

	public virtual void Main()
	{
		
	}
}

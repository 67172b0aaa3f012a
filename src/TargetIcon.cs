/*
 * Shows this renderer only while GameManager.Friend_TargetEnemyIcon is set and the manual target's
 * type and number match the parent CharacterState. The number is compared as a string, so
 * Character_Num 3 matches "3".
 */
using UnityEngine;

[System.Serializable]
public class TargetIcon : MonoBehaviour
{
	CharacterState ParentScript;
	
	// 처음에 실행
	public virtual void Start()
	{
		ParentScript = (CharacterState)gameObject.transform.parent.gameObject.GetComponent("CharacterState");
	}
	
	// 웬만하면 매프레임 실행
	public virtual void Update()
	{
		//타겟 캐릭터가 같다면 보여준다
		if(GameManager.Friend_TargetEnemyIcon == true 
			&& GameManager.FriendMenualTarget_Type == ParentScript.Character_Type
			&& GameManager.FriendMenualTarget_Num == ParentScript.Character_Num.ToString())
		{
			GetComponent<Renderer>().enabled = true;	
		}
		else
		{
			GetComponent<Renderer>().enabled = false;
			
		}
	}
	
	
	
	// 그 외
	public virtual void Main()
	{
		
	}
}

/*
 * Loops a 16-cell, 4x4 sprite-sheet animation and shows it as a target cursor only while
 * GameManager.FirstClik is "friend_target", EnemyTargetIcon is set and the parent's TargetIconBack
 * is non-null. The sheet is TargetCursor_Ani_3 when TargetIconBack is "enemy" and
 * TargetCursor_Ani_5 for any other value.
 */
using UnityEngine;

[System.Serializable]
public class TargetIcon_Back : MonoBehaviour
{
	CharacterState ParentScript;
	
	public float speed ;
	int Loading_Ani ;
	float Loading_Ani_f;
	float x ;
	float y ;
	
	// 처음에 실행
	public virtual void Start()
	{
		ParentScript = (CharacterState)gameObject.transform.parent.gameObject.GetComponent("CharacterState");
		
		x = 0;
		y = 0.75f;
	}
	
	// 웬만하면 매프레임 실행
	public virtual void Update()
	{
		// The animation advances even while the renderer is hidden, so it resumes mid-cycle when
		// shown.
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
		
		if(GameManager.FirstClik == "friend_target" 
			&& GameManager.EnemyTargetIcon == true
			&& ParentScript.TargetIconBack != null)
		{
			if(ParentScript.TargetIconBack == "enemy")
			{
				transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/A_Character/TargetCursor_Ani_3",typeof(Texture2D));
			}
			else
			{
				transform.GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("Prefab/A_Character/TargetCursor_Ani_5",typeof(Texture2D));
			}
			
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

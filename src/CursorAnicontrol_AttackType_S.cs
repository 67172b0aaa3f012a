/*
 * Does no animation; it only destroys its own object on the first Update in which
 * StaticData.AttackType_Cursor_Off is true.
 */
using UnityEngine;

[System.Serializable]
public class CursorAnicontrol_AttackType_S : MonoBehaviour {
	
	public virtual void Start () {

	}

	public virtual void Update ()
	{
			
			if(StaticData.AttackType_Cursor_Off == true)
				DestroyImmediate(this.gameObject);
	}

	public virtual void Main()
	{
		
	}
}

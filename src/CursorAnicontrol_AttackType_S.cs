using UnityEngine;

[System.Serializable]
public class CursorAnicontrol_AttackType_S : MonoBehaviour {
	
	public virtual void Start () {

	}

	public virtual void Update ()
	{
		bool on=true;
			
			if(StaticData.AttackType_Cursor_Off == on)
				DestroyImmediate(this.gameObject);
	}

	public virtual void Main()
	{
		
	}
}

/*
 * Declares a static skill string table, its row limit of 43, and a separate SkillCountMax that
 * starts at 0; the Unity hooks are empty.
 */
using UnityEngine;

[System.Serializable]
public class SkillDataSheet : MonoBehaviour {
	[System.NonSerialized]
	public static int SkillDataSheetArrayMax = 43;
	[System.NonSerialized]
	public static int SkillCountMax;
	[System.NonSerialized]
	public static string[,] SkillData;
	public void Awake () {

	}
    
    public void Start () {
 
    }

    public void Update () {
	
	}
}

/*
 * Declares a static enemy string table and its row count of 77; the Unity hooks are empty and fill
 * nothing.
 */
using UnityEngine;
[System.Serializable]
public class EnemyDataSheet : MonoBehaviour {
	//------------------------------------------------------
	[System.NonSerialized]
	public static int MaxEnemyArrayCount = 77;
	[System.NonSerialized]
	public static string[,] EnemyArrayData;

	public void Awake () {
	}
    
    public void Start () {

    }

    public void Update () {
	
	}

}

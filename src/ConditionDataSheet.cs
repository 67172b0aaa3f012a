/*
 * Declares static string tables for conditions, equip conditions and first conditions along with
 * their row counts; the Awake, Start and Update hooks are empty, so nothing here fills the tables.
 */
using UnityEngine;
[System.Serializable]
public class ConditionDataSheet : MonoBehaviour {
  
  	[System.NonSerialized]
	public static int MaxConditionArrayCount = 51;
	[System.NonSerialized]
	public static string[,] ConditionData;

	[System.NonSerialized]
	public static int MaxEquipConditionArrayCount = 13;
	[System.NonSerialized]
	public static string[,] EquipConditionData;


	[System.NonSerialized]
	public static int MaxFirstConditionArrayCount = 7;
	[System.NonSerialized]
	public static int FirstConditionMaxInt;
	[System.NonSerialized]
	public static string[,] FirstConditionData;

	public void Awake () {


	}
    
    public void Start () {

    }

    public void Update () {
	
	}

}

using UnityEngine;

public class HeroInventory_Script : MonoBehaviour {
	public static int Open_Shop;
	public int Use_Data;
	public int Use_Index;
	public GameObject Shop_Object;
	
	// Update is called once per frame
	void Update () {
		Shop_Object.SetActive(Open_Shop == 1);
	}
}

/*
 * Forwards a click on a shop slot to SelfShopItem_Script, as a buy when
 * HeroInventory_Script.Use_Data is 0 or as a sale when it is 1, after storing the slot number as
 * Use_Index.
 */
using UnityEngine;

public class BuyShopItemButton : MonoBehaviour {
	/// <summary>
	/// Button_Type and Shop_ItemNum are passed unchanged to the buy or sale call.
	/// </summary>
	public string Button_Type;
	public int Shop_ItemNum;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown ()
	{
		if (GameObject.Find("HeroInventory_Script").GetComponent<HeroInventory_Script>().Use_Data == 0)
		{
			GameObject.Find("HeroInventory_Script").GetComponent<HeroInventory_Script>().Use_Index = Shop_ItemNum;
			GameObject.Find("SelfShopItem_Script").GetComponent<SelfShopItem_Script>().Buy_ItemButton_On(Button_Type, Shop_ItemNum);
		}
		if (GameObject.Find("HeroInventory_Script").GetComponent<HeroInventory_Script>().Use_Data == 1)
		{
			GameObject.Find("HeroInventory_Script").GetComponent<HeroInventory_Script>().Use_Index = Shop_ItemNum;
			GameObject.Find("SelfShopItem_Script").GetComponent<SelfShopItem_Script>().Sale_ItemButton_On(Button_Type, Shop_ItemNum);
		}
	}
}

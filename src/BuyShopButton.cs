/*
 * Toggles HeroInventory_Script.Open_Shop between 0 and 1 on click, closing the open message box
 * first, but only during the hero's turn; otherwise it shows a turn warning in English or Korean,
 * chosen by GameManager.NowLanguage.
 */
using UnityEngine;

public class BuyShopButton : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown ()
	{
		if(GameManager.StageTurn == "hero")
		{
			// Any value other than 0 or 1 is left unchanged.
			if(HeroInventory_Script.Open_Shop == 0)
			{
				NewMessageBox_Script.MessageBox_Close();
				HeroInventory_Script.Open_Shop = 1;
			}
			else if(HeroInventory_Script.Open_Shop == 1)
			{
				NewMessageBox_Script.MessageBox_Close();
				HeroInventory_Script.Open_Shop = 0;
			}
		}
		else
		{
			if(GameManager.NowLanguage == "eng")
			NewMessageBox_Script.MessageBox_Open("Only can use, it's in your phase.", "NewCharacterSkill");
			else if(GameManager.NowLanguage == "han")
			NewMessageBox_Script.MessageBox_Open("본인 턴에서만 사용 가능합니다.", "NewCharacterSkill");
		}
	}
}

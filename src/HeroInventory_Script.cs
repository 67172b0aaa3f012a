using UnityEngine;

public class HeroInventory_Script : MonoBehaviour {
	public static int Open_Shop; // 0: 상점 닫힘, 1: 상점 열림 (BuyShopButton이 바꿈)
	public int Use_Data; // 0: 구입, 1: 판매
	public int Use_Index; // 선택한 상점 아이템 번호
}

using UnityEngine;

public class Button_AI : MonoBehaviour {
	public static string NowTurnStage; // 지금 턴 단계 ("Touch_1", "Touch_2"), ButtleData가 읽음
}

using UnityEngine;

public class Button_AI : MonoBehaviour {
	public static string NowTurnStage;
	public string Button_TurnStage; // 누르면 NowTurnStage에 담을 값("Touch_1", "Touch_2")
	
	void OnMouseDown ()
	{
		NowTurnStage = Button_TurnStage;
	}
}

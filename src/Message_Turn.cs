using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Message_Turn : MonoBehaviour
{
	float StageMaxTurnFloat; // OutPut 데이터 (int 의 Max Turn 값을 유리수로 바꿔준 값)
	float StageTurnFloat; // OutPutDummy 데이터 (int 의 Now Turn 값을 유리수로 바꿔준 값)

	public Text Message_Text;
	public Text Turn_Text;

	// Use this for initialization
	public void Start ()
	{

	}

	// Update is called once per frame
	public void Update ()
	{
		Message_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
		Turn_Text.resizeTextMaxSize = (int)(80 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

		Message_Text.text = StaticData.MessageBoxStringArray[473]; // 무승부의 위기에 봉착했습니다
		Turn_Text.text = StaticData.MessageBoxStringArray[17] + " : " + GameManager.StageTurnInt.ToString() + "/" + GameManager.StageMaxTurn.ToString(); // 턴 : 1 / 20

		// Copied into floats so the ratio below is not integer division.
		StageTurnFloat = GameManager.StageTurnInt;
		StageMaxTurnFloat = GameManager.StageMaxTurn;

		// The turn counter turns red from three quarters of the limit. For example, 15/20 = 0.75
		// is red and 14/20 is green.
		if (!((StageTurnFloat / StageMaxTurnFloat) >= 0.75f))
			Turn_Text.color = new Color (0.28f, 1, 0.2f, 1);
		else
			Turn_Text.color = new Color (1, 0, 0, 1);
	}

	public void Message_Close ()
	{
		// Re-enables camera touch before the box is destroyed.
		StaticDataSheet.CameraTouch = true; // Main Camera Touch 허용
		StaticFunction.UI_MessageBox = false; // 떠 있는 모든 MessageBox UI 없앰
		Destroy (this.gameObject);
	}
}

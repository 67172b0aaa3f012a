/*
 * Shows one child of MessageObject, picked by the static Message_Object_Num, whenever another
 * script raises the static Message_Start flag, and closes the box on a button click. Closing plays
 * a click sound, turns camera and tile touch back on, cancels the pending move or skill choice
 * through GameManager depending on Skill_Item_Select, destroys the box and resets inventory
 * dragging.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MessageBox_Error : MonoBehaviour
{
	[System.NonSerialized] public static int Message_Object_Num;
	public GameObject[] MessageObject;
	int M_i;
	[System.NonSerialized] public static bool Message_Start;

	// Text Color 설정 값
	float TextColor_0;
	float TextColor_1;
	float TextColor_2;

	// Update is called once per frame
	public void Update ()
	{
		// The flag is cleared after one pass, so the children are toggled once per request.
		// Message_Object_Num must be set before the flag is raised, and a number outside the array
		// hides every child.
		if (Message_Start == true)
		{
			for (M_i = 0; M_i < MessageObject.Length; M_i ++)
				if (Message_Object_Num == M_i)
					MessageObject[M_i].SetActive(true);
				else
					MessageObject[M_i].SetActive(false);

			Message_Start = false;
		} // End of the if (Message_Start == true) {}
	}

	// Click Button
	public void Error_Message_Close ()
	{
		StaticFunction.ButtonClickSound(StaticSoundData.Normal_Click); // 메뉴 리스트에서 잘못 눌렀을 경우 재생되는 사운드

		StaticFunction.UI_MessageBox = false;
		
		StaticDataSheet.CameraTouch = true; // Main Camera Tocuh 허용
		StaticDataSheet.Insert_Touch_Ok = true; // Tile Touch 허용

		if (GameManager.Skill_Item_Select == "Move")
		{
			GameManager.MoveButton_OnOff = false;
			GameManager.GameButtonClear();
			GameManager.GUI__MoveCancelButton();
		}
		else
		{
			GameManager.SkillButton_On = false;
			GameManager.GUI__SkillItemCancelButton("Skill_UI");
		}

		// Destroy only takes effect at the end of the frame, so the DragInventoryReset call below
		// still runs.
		Destroy (this.gameObject);

		Inventory_UI.DragInventoryReset();
	}

	public void ChageTextColor (string ChageColor)
	{
		switch (ChageColor)
		{
			case "Black": TextColor_0 = 0; TextColor_1 = 0; TextColor_2 = 0;break;
			case "Yellow": TextColor_0 = 1; TextColor_1 = 0.94f; TextColor_2 = 0.03f;break;
			case "Purple": TextColor_0 = 1; TextColor_1 = 0; TextColor_2 = 0.89f;break;
			case "Blue": TextColor_0 = 0.13f; TextColor_1 = 0.5f; TextColor_2 = 1f;break;
			case "Green": TextColor_0 = 0.28f; TextColor_1 = 1; TextColor_2 = 0.2f;break;
			case "White": TextColor_0 = 1f; TextColor_1 = 1f; TextColor_2 = 1f;break;
			case "Red": TextColor_0 = 1f; TextColor_1 = 0f; TextColor_2 = 0f;break;
			case "Gold": TextColor_0 = 1; TextColor_1 = 0.7f; TextColor_2 = 0f;break;
			case "Pink": TextColor_0 = 1; TextColor_1 = 0.7f; TextColor_2 = 0.95f;break;
		}
	}
}

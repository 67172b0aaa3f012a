/*
 * Opens a message through Inventory_UI.ErrorMessage and names the shared touch canvas after the
 * box type; closing destroys that canvas, if any, and clears UI_MessageBox.
 */
using UnityEngine;

public class NewMessageBox_Script : MonoBehaviour {
	public static void MessageBox_Open (string MessageBox_String, string MessageBox_Type)
	{
		Inventory_UI.ErrorMessage(MessageBox_String);
		StaticData.Touch_Message_Canvas.name = MessageBox_Type;
	}
	public static void MessageBox_Close ()
	{
		if(StaticData.Touch_Message_Canvas)
			Destroy(StaticData.Touch_Message_Canvas);
		StaticFunction.UI_MessageBox = false;
	}
}

/*
 * Backs one of up to three selection buttons, identified by the digit left after removing
 * "Button_" from its object name. While the selection canvas exists it reads the matching
 * Select_ButtonData_N array each frame: element 0 indexes MessageBoxStringArray for the label,
 * element 2 picks the colour skin. On click it copies that array and decides what to do. An array
 * of fewer than six entries just moves on. Otherwise element 3 selects a gold cost or an inventory
 * item to consume, element 4 gives the amount or item number, element 1 is the stage on success
 * and element 5 the stage set on failure.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Select_Message_Button : MonoBehaviour {
	string Button_Name;
	public Text Button_Text;
	string[] ButtonData;
	int Button_i;
	int DE_i;
	string Inventory_SerchItemDataType;
	string Inventory_SerchItemDataNum;
	bool Quest_On;

	public Select_Message_Button () {
	}

	public virtual void Start () {
		// "Button_0" becomes "0"; a name without that prefix stays whole and then matches no case
		// in Update or Button_Click.
		Button_Name = name.Replace ("Button_", string.Empty);
	}

	public virtual void Update () {
		Button_Text.resizeTextMaxSize = (int)(40 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));

		switch (Button_Name) {
			case "0":
				// A destroyed or unset canvas tests false, so nothing is read from the static
				// arrays after a click closes the box.
				if (StaticData.Select_Message_Canvas) {
					Button_Color (Select_Message.Select_ButtonData_0 [2]);
					Button_Text.text = StaticData.MessageBoxStringArray [int.Parse (Select_Message.Select_ButtonData_0 [0])];
				}
				break;
			case "1":
				if (StaticData.Select_Message_Canvas) {
					Button_Color (Select_Message.Select_ButtonData_1 [2]);
					Button_Text.text = StaticData.MessageBoxStringArray [int.Parse (Select_Message.Select_ButtonData_1 [0])];
				}
				break;
			case "2":
				if (StaticData.Select_Message_Canvas) {
					Button_Color (Select_Message.Select_ButtonData_2 [2]);
					Button_Text.text = StaticData.MessageBoxStringArray [int.Parse (Select_Message.Select_ButtonData_2 [0])];
				}
				break;
		}
	}

	/// <summary>
	/// Sets the normal sprite and uses one active sprite for both pressed and highlighted.
	/// spriteState is a struct, so each copy is edited and assigned back; without the assignment
	/// the change is lost. Unknown colour names leave the button unchanged.
	/// </summary>
	public virtual void Button_Color (string ColorData) {
		switch (ColorData)
		{
			case "Blue":
				GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Texture/B6_GameButton/G_ButtonTexture_24", typeof(Sprite));

				var New_Sprite5 = (Sprite)Resources.Load ("Texture/B6_GameButton/GameButton_Active/25_ListActionButton_A", typeof(Sprite));
				var ST4 = GetComponent<Button> ().spriteState;
				ST4.pressedSprite = New_Sprite5;
				GetComponent<Button> ().spriteState = ST4;
				var New_Sprite6 = (Sprite)Resources.Load ("Texture/B6_GameButton/GameButton_Active/25_ListActionButton_A", typeof(Sprite));
				var ST5 = GetComponent<Button> ().spriteState;
				ST5.highlightedSprite = New_Sprite6;
				GetComponent<Button> ().spriteState = ST5;
				break;
			case "Red":
				GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Texture/B6_GameButton/G_ButtonTexture_25", typeof(Sprite));

				var New_Sprite9 = (Sprite)Resources.Load ("Texture/B6_GameButton/GameButton_Active/26_ListCancelButton_A", typeof(Sprite));
				var ST8 = GetComponent<Button> ().spriteState;
				ST8.pressedSprite = New_Sprite9;
				GetComponent<Button> ().spriteState = ST8;
				var New_Sprite10 = (Sprite)Resources.Load ("Texture/B6_GameButton/GameButton_Active/26_ListCancelButton_A", typeof(Sprite));
				var ST9 = GetComponent<Button> ().spriteState;
				ST9.highlightedSprite = New_Sprite10;
				GetComponent<Button> ().spriteState = ST9;
				break;
			case "Green":
				GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Texture/B6_GameButton/G_ButtonTexture_30", typeof(Sprite));

				var New_Sprite14 = (Sprite)Resources.Load ("Texture/B6_GameButton/GameButton_Active/30_ListGreenButton_A", typeof(Sprite));
				var ST13 = GetComponent<Button> ().spriteState;
				ST13.pressedSprite = New_Sprite14;
				GetComponent<Button> ().spriteState = ST13;
				var New_Sprite15 = (Sprite)Resources.Load ("Texture/B6_GameButton/GameButton_Active/30_ListGreenButton_A", typeof(Sprite));
				var ST14 = GetComponent<Button> ().spriteState;
				ST14.highlightedSprite = New_Sprite15;
				GetComponent<Button> ().spriteState = ST14;
				break;
			case "Purple":
				GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Texture/B6_GameButton/G_ButtonTexture_34", typeof(Sprite));

				var New_Sprite17 = (Sprite)Resources.Load ("Texture/B6_GameButton/G_ButtonTexture_33", typeof(Sprite));
				var ST16 = GetComponent<Button> ().spriteState;
				ST16.pressedSprite = New_Sprite17;
				GetComponent<Button> ().spriteState = ST16;
				var New_Sprite18 = (Sprite)Resources.Load ("Texture/B6_GameButton/G_ButtonTexture_33", typeof(Sprite));
				var ST17 = GetComponent<Button> ().spriteState;
				ST17.highlightedSprite = New_Sprite18;
				GetComponent<Button> ().spriteState = ST17;
				break;
		}
	}

	public virtual void Button_Click () {
		switch (Button_Name) {
			case "0":
				// Snapshot of the shared array, so the checks below read one consistent set even
				// if the statics change later.
				ButtonData = new string[Select_Message.Select_ButtonData_0.Length];
				for (Button_i = 0; Button_i < Select_Message.Select_ButtonData_0.Length; Button_i++) {
					ButtonData [Button_i] = Select_Message.Select_ButtonData_0 [Button_i];
				}
				break;
			case "1":
				ButtonData = new string[Select_Message.Select_ButtonData_1.Length];
				for (Button_i = 0; Button_i < Select_Message.Select_ButtonData_1.Length; Button_i++) {
					ButtonData [Button_i] = Select_Message.Select_ButtonData_1 [Button_i];
				}
				break;
			case "2":
				ButtonData = new string[Select_Message.Select_ButtonData_2.Length];
				for (Button_i = 0; Button_i < Select_Message.Select_ButtonData_2.Length; Button_i++) {
					ButtonData [Button_i] = Select_Message.Select_ButtonData_2 [Button_i];
				}
				break;
		}

		// A plain choice, such as a three-element array, only needs element 1 as the next stage;
		// no cost is checked.
		if (ButtonData.Length < 6) {
			UnityEngine.Object.Destroy (StaticData.Select_Message_Canvas);

			StaticSystemFunction.StaticFunction_UI_MessageBox = false;
			StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);

			Game_SceneManager.NextStage = ButtonData [1];
			Game_SceneManager.NowSceneData++;
			Game_SceneManager.PlayEvent = true;
		} else if (ButtonData [3] == "Gold") {
			// With cost "50" and HeroGold 80 the branch passes and gold drops to 30; with HeroGold
			// 40 the error branch runs and the box stays open.
			if (int.Parse (ButtonData [4]) <= StaticData.HeroGold) {
				UnityEngine.Object.Destroy (StaticData.Select_Message_Canvas);

				StaticSystemFunction.StaticFunction_UI_MessageBox = false;
				StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);

				Game_SceneManager.NextStage = ButtonData [1];
				StaticData.HeroGold -= int.Parse (ButtonData [4]);
				Game_SceneManager.NowSceneData++;
				Game_SceneManager.PlayEvent = true;
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Help_Click);
				// The failure stage is only stored here; ErrorMessageClose later advances the
				// scene with it.
				Game_SceneManager.NextStage = ButtonData [5];
				Select_Message.Static_ErrorMessageObject.SetActive (true);
				Select_Message.Static_ErrorMessageText.text = StaticData.MessageBoxStringArray [246];
			}
		} else {
			// Maps the data kind to the type string stored in inventory column 1; any other kind
			// keeps the search values from an earlier click.
			switch (ButtonData [3])
			{
				case "Item":
					Inventory_SerchItemDataType = "ItemrData";
					Inventory_SerchItemDataNum = ButtonData [4];
					break;
				case "Armor":
					Inventory_SerchItemDataType = "ArmorData";
					Inventory_SerchItemDataNum = ButtonData [4];
					break;
				case "Weapon":
					Inventory_SerchItemDataType = "WeaponData";
					Inventory_SerchItemDataNum = ButtonData [4];
					break;
			}

			Quest_On = false;
			// Columns are 0 slot marker ("null" means empty), 1 type, 2 item number, 3 count as a
			// string. Every slot that matches loses one. A count of "1" becomes "0", and then the
			// whole slot is reset to "null".
			for (Button_i = 0; Button_i < InventoryDataSheet.AllInventoryMax; Button_i++) {
				if (InventoryDataSheet.Inventory [Button_i, 0] != "null" && InventoryDataSheet.Inventory [Button_i, 1] == Inventory_SerchItemDataType && InventoryDataSheet.Inventory [Button_i, 2] == Inventory_SerchItemDataNum) {
					InventoryDataSheet.Inventory [Button_i, 3] = (int.Parse (InventoryDataSheet.Inventory [Button_i, 3]) - 1).ToString ();
					if (InventoryDataSheet.Inventory [Button_i, 3] == "0") {
						for (DE_i = 0; DE_i < InventoryDataSheet.AllInventoryCountMax; DE_i++) {
							InventoryDataSheet.Inventory [Button_i, DE_i] = "null";
						}
					}
					Quest_On = true;
				}
			}
			// True when at least one slot matched and was consumed; otherwise the item is missing
			// and the error text is shown.
			if (Quest_On == true) { 
				UnityEngine.Object.Destroy (StaticData.Select_Message_Canvas);

				StaticSystemFunction.StaticFunction_UI_MessageBox = false;
				StaticFunction.ButtonClickSound (StaticSoundData.SystemButton_ClipSound);

				Game_SceneManager.NextStage = ButtonData [1];
				Game_SceneManager.NowSceneData++;
				Game_SceneManager.PlayEvent = true;
			} else {
				StaticFunction.ButtonClickSound (StaticSoundData.Help_Click);
				Game_SceneManager.NextStage = ButtonData [5];
				Select_Message.Static_ErrorMessageObject.SetActive (true);
				Select_Message.Static_ErrorMessageText.text = StaticData.MessageBoxStringArray [427];
			}
		}
	}

	public virtual void Main () {
	}
}

// The host's scene table and prefab table for the battle scene "Stage": the objects and scripts it
// holds and the prefabs the battle loads, with the inspector values they need.
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static partial class Scenes
{
	/// <summary>
	/// RegisterShop reads the inventory entry this method stores and wraps it, so this method must
	/// run before RegisterShop. Otherwise the shop has no battle part to wrap.
	/// </summary>
	static partial void RegisterBattle()
	{
		// The battle: stage files by GameNextStage_Target_Num, the game canvas (GameManager) from Stage_Canvas_Load.
		Engine.Scenes["Stage"] = () =>
		{
			// Story scenes build the same camera but without Blur.
			Camera camera = MainCamera();
			camera.gameObject.AddComponent<Light>();
			camera.gameObject.AddComponent<Blur>();
			camera.gameObject.AddComponent<CameraTouch>();
			Script<StageSettingData>("StageSettingData");
			Script<Stage_Canvas_Load>("Stage_Canvas_Load");
			// The move and aim arrow: a second tap on the chosen tile confirms the move or the skill.
			Script<Arraw_Control>("Arraw_Control");
		};

		// GameManager's inspector fields are filled with children of this canvas, so every copy of
		// the prefab gets its own move button and face panels.
		Engine.Prefabs["Prefab/UI/Game/Canvas_All"] = p =>
		{
			p.AddComponent<Canvas>();
			p.AddComponent<GraphicRaycaster>();
			Carry<GameManager>(p, g =>
			{
				g.Move_Button = Engine.NewObject("Move_Button", p);
				Carry<MoveButtonScript>(g.Move_Button);
				g.Face_Left_Object = Face(p, "Face_Left_Object");
				g.Face_Right_Object = Face(p, "Face_Right_Object");
			});
		};
		// The inventory canvas, with its page of cells Slot_<n> (Inventory_View, Inventory_UI.Inventory_View_Max of them) and
		// the bin an item is dropped on (Empty_Script).
		Engine.Prefabs["Prefab/UI/Inventory_Canvas_All"] = p =>
		{
			// ShopScenes.cs replaces this entry with a wrapper. The wrapper runs this builder
			// first, then reads Inventory_UI from the same object, so Inventory_UI must stay on p.
			Carry<Inventory_UI>(p);
			// The cells are named Slot_0 up to Slot_<Inventory_View_Max - 1>. A maximum of 0 gives
			// no cells.
			foreach (GameObject cell in Children(p, "Slot", Inventory_UI.Inventory_View_Max))
			{
				Carry<Inventory_View>(cell);
			}
			Carry<Empty_Script>(Engine.NewObject("Empty", p));
		};
		Engine.Prefabs["Prefab/UI/SystemGroup/Empty_Message_All"] = p => Carry<Empty_Message_UI>(p);
		// The talk canvas; its language button (shown in a talk when the option LangChange is ON) switches the language.
		Engine.Prefabs["Prefab/UI/Scene_Talk_Canvas_All"] = p =>
		{
			// The button is created and stored in LangChangeButton in the same expression, and
			// only then given LangChange_Button.
			Carry<SceneTalk_Button>(p, t => Carry<LangChange_Button>(t.LangChangeButton = Engine.NewObject("LangChangeButton", p)));
			Carry<TalkUI_Script>(p);
		};
		// The win-condition page, the start-of-battle buff cards and the turn banner.
		Engine.Prefabs["Prefab/UI/Game/Message_WinPage_All"] = p => Carry<StageWinMessage>(p);
		Engine.Prefabs["Prefab/UI/Game/First_Select_Card_All"] = p => Carry<FirstSelectCard_Script>(p, c =>
		{
			// Each of the four arrays holds three children, indices 0-2: one entry per card in
			// every array.
			c.Select_Card = Children(p, "Select_Card", 3);
			c.Select_Card_Big = Children(p, "Select_Card_Big", 3);
			c.Select_Card_Select = Children(p, "Select_Card_Select", 3);
			c.Select_Card_FinalSelect = Children(p, "Select_Card_FinalSelect", 3);
		});
		Engine.Prefabs["Prefab/UI/Game/Message_TurnPlayer_All"] = p => Carry<StageTurnMessage>(p);
		// End of the hero turn: a hero's defence (condition 153), then the enemy-turn question.
		Engine.Prefabs["Prefab/UI/Game/Normal_Defense_Message_All"] = p => Carry<NormalDefenseMessage>(p, m => m.Defense_Condition_Num = 153);
		Engine.Prefabs["Prefab/UI/Game/Message_AITurn_All"] = p => Carry<Message_AITurn>(p);
		Engine.Prefabs["Prefab/UI/Game/Momentum_ANI_All"] = p => Carry<Momentum_ANI>(p);
		// The momentum bonus page after a hero's action (MessageBox_MomBuff.CloseButton goes on).
		Engine.Prefabs["Prefab/UI/Game/Message_MomBuff_All"] = p => Carry<MessageBox_MomBuff>(p);
		// A move or skill tapped out of reach: the error page shows its message MessageObject[n] (GameManager.Error_Message).
		Engine.Prefabs["Prefab/UI/SystemGroup/Error_Message_All"] = p => Carry<MessageBox_Error>(p, m => m.MessageObject = Children(p, "MessageObject", 7));
		// A stage item stepped on: the item page (ItemGetMessage.CloseButton ends the move).
		Engine.Prefabs["Prefab/UI/SystemGroup/ItemGet_Message_All"] = p => Carry<ItemGetMessage>(p);
		// Help pages of the face panels (StageFace), the turn count (GameManager.Momentum_Turn) and the status page
		// (State_Script), each closed by its button; the question when the status page closes on changed equipment.
		Engine.Prefabs["Prefab/UI/Game/Message_DF_All"] = p => Carry<Message_DF>(p, m =>
		{
			// Icons and texts come in matching sets of six, StrongWeakIcon_0..5 and
			// StrongWeakText_0..5.
			m.StrongWeakIcon = Children(p, "StrongWeakIcon", 6);
			m.StrongWeakText = Children(p, "StrongWeakText", 6);
		});
		Engine.Prefabs["Prefab/UI/Game/Message_Touch_All"] = p => Carry<MessageBox_Touch>(p);
		Engine.Prefabs["Prefab/UI/Game/Message_Turn_All"] = p => Carry<Message_Turn>(p);
		Engine.Prefabs["Prefab/UI/Game/Message_State_All"] = p => Carry<MessageBox_State>(p);
		Engine.Prefabs["Prefab/UI/Game/Equip_Change_Message_All"] = p => Carry<Message_Equip>(p, m => m.Button_Group = Children(p, "Button_Group", 2));
		// The defeat page (GameOver.Go_Title goes back to the title).
		Engine.Prefabs["Prefab/UI/Game/GameOver_All"] = p => Carry<GameOver>(p);
		// The victory page's button (VictoryButtonScript.GoVictoryBonusStage) and the page it opens (StageClose), which
		// fades out and goes to the stage's end shop or its next stage.
		Engine.Prefabs["Prefab/UI/Game/VictoryButton_All"] = p => Carry<VictoryButtonScript>(p);
		Engine.Prefabs["Prefab/UI/Game/Victory_Stage"] = p => Carry<StageClose>(p);
		// The stage's end shop (BaseStageSetting column 12) is in ShopScenes.cs.
		// What a tap picks, the objects with a collider (GameManager.ClickEvent goes by the tag): a unit, a tile of the map,
		// the move range or the target range.
		Engine.Prefabs["Prefab/A_Character/0_HeroPrefab"] = p =>
		{
			// The collider comes before the tag because Collider returns the object that is
			// tagged.
			Collider(p).tag = "Character";
			Carry<CharacterState>(p);
		};
		// The entries for tiles 6, 7 and 8 call Collider themselves. Those tiles get a collider
		// whether or not this wildcard entry also runs for them.
		Engine.Prefabs["Prefab/E_Tiles/GamObjectTile_*"] = p => Collider(p);
		Engine.Prefabs["Prefab/E_Tiles/GamObjectTile_8"] = p => Collider(p).tag = "TileArray";
		Engine.Prefabs["Prefab/E_Tiles/GamObjectTile_6"] = p => Collider(p).tag = "moveTile";
		Engine.Prefabs["Prefab/E_Tiles/GamObjectTile_7"] = p => Collider(p).tag = "moveTile";
		Engine.Prefabs["Prefab/E_Tiles/Range_GuideTile/*"] = p => Carry<RangeTileGuide>(p);
		// The effect file is named after the object: an object named EffectArray_3 loads
		// _txt/Effect/EffectArray_3.
		Engine.Prefabs["EffectAnimation/EffectArray_*"] = p => Carry<EffectAniState>(p, e => e.EffectArrayData = Resources.Load<TextAsset>("_txt/Effect/" + p.name));
		// The bonus page after a stage with a BonusItem row (StageClose loads it): VictoryScript rates the victory (1-3
		// stars) and shows as many boxes, at x -2, 0, 2 in front of the camera. VictoryBoxScript.OnMouseDown is empty in the
		// code, so each box holds its item page (BonusItem_Message_<n>, the n-th of GameManager.BonusItemSearchArray), which
		// wakes with it; VictoryItemGetMessage.CloseButton on the last one goes on to the next stage or the end shop.
		Engine.Scenes["Victory_Scene_All"] = () =>
		{
			MainCamera();
			Script<VictoryScript>("VictoryScript", v =>
			{
				// Every VictoryBox call makes a new object, so the three sets hold six separate
				// boxes. n restarts at 0 in each set and picks the item page of that position.
				v.VictoryBox_1 = VictoryBox(0, 0f);
				v.VictoryBox_2 = new[] { VictoryBox(0, -2f), VictoryBox(1, 2f) };
				v.VictoryBox_3 = new[] { VictoryBox(0, -2f), VictoryBox(1, 0f), VictoryBox(2, 2f) };
			});
		};
	}

	static GameObject VictoryBox(int n, float x)
	{
		GameObject box = Collider(Engine.NewObject("VictoryBox"));
		// Boxes differ only in x; y is 0 and z is -1.
		box.transform.position = new Vector3(x, 0f, -1f);
		box.AddComponent<VictoryBoxScript>();
		Carry<VictoryItemGetMessage>(Engine.NewObject("BonusItem_Message_" + n, box));
		// The box starts inactive, and so does its item page, which is its child.
		box.SetActive(false);
		return box;
	}

	// A unit's face panel of the game canvas (StageFace) with its gem and defence-colour images.
	static GameObject Face(GameObject canvas, string name)
	{
		GameObject face = Engine.NewObject(name, canvas);
		Carry<StageFace>(face, f =>
		{
			f.TP_gem = Images(face, "TP_gem", 5);
			f.DT_Color = Images(face, "DT_Color", 6);
		});
		return face;
	}

	// Children of a prefab, so that each copy has its own.
	static GameObject[] Children(GameObject owner, string name, int count)
	{
		// For example, Children(p, "Slot", 3) makes Slot_0, Slot_1 and Slot_2 under p. A count of
		// 0 gives an empty array.
		var all = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			all[i] = Engine.NewObject(name + "_" + i, owner);
		}
		return all;
	}

	/// <summary>
	/// Children are named like those of Children. An entry is null where the new object has no
	/// Image component.
	/// </summary>
	static Image[] Images(GameObject owner, string name, int count)
	{
		var all = new Image[count];
		for (int i = 0; i < count; i++)
		{
			all[i] = Engine.NewObject(name + "_" + i, owner).GetComponent<Image>();
		}
		return all;
	}
}

// The host's scene table and prefab table for the way from a new game to the first battle: the loading
// scene, the prologue and the story scenes played by Game_SceneManager, with the prefabs they load.
using StandIn;
using UnityEngine;

public static partial class Scenes
{
	static partial void RegisterStory()
	{
		// The new game's difficulty choice, opened by TitleManager.NewGameButton.
		Engine.Prefabs["Prefab/UI/Title/Level_Select_Canvas_All"] = p => Carry<Level_Select>(p, l =>
			l.Level_Button_X = new[] { Engine.NewObject("Level_Button_X_0", p), Engine.NewObject("Level_Button_X_1", p), Engine.NewObject("Level_Button_X_2", p) });
		// A message page (Play with no difficulty chosen, and others): its text is StaticFunction.MessageBoxString.
		Engine.Prefabs["Prefab/UI/Game/Message_0_All"] = p => Carry<Message_0>(p);

		// Between scenes: a progress bar, then StaticSystemFunction.GameNextStage_Target.
		Engine.Scenes["00_LoadingScene"] = () =>
		{
			MainCamera();
			Script<LoadingScript>("LoadingScript");
		};

		// The picture-book prologue: pages of Book_Canvas, then 02_Scene.
		Engine.Scenes["01_Prologue"] = () =>
		{
			MainCamera();
			Script<PrologueManager>("PrologueManager");
		};
		// The prologue's pages are the Book on this canvas.
		Engine.Prefabs["Prefab/UI/Scene/Book_Canvas_All"] = p => Carry<Book>(p);

		Engine.Scenes["02_Scene"] = () => Story("02_Scene");
		Engine.Scenes["03_Scene"] = () => Story("03_Scene");
		// Scene units and events get a collider before their script, so a tap can hit them.
		Engine.Prefabs["Prefab/SceneCameraPrefab"] = p => Carry<SceneCamera_Object>(p);
		Engine.Prefabs["Prefab/A_Character/3_SceneNormalPrefab"] = p => Carry<CharacterState>(Collider(p));
		Engine.Prefabs["Prefab/Event/EventPrefab"] = p => Carry<EventState>(Collider(p));
		Engine.Prefabs["Prefab/Effect/CharacterEmotion"] = p => Carry<CharacterEmotion>(p);

		// A story scene with three loop scripts (SceneManager_Loop, _Loop1, _Loop2 for slots 0-2, each with its file
		// _txt/Scene/04_Scene_Loop<n>, switched on and off by the main script) and a choice
		// (S_NextScene_Switch: Select_Message with groups of one, two and three buttons Button_<n>); 05_Scene, the second
		// choice, records a switch.
		Engine.Scenes["04_Scene"] = () =>
		{
			// The main story script is set up before the three loop scripts. Loop script n reads
			// _txt/Scene/04_Scene_Loop<n>.
			Story("04_Scene");
			Script<SceneManager_Loop>("SceneManager_Loop", l => l.LoopScene_Data = Resources.Load<TextAsset>("_txt/Scene/04_Scene_Loop0"));
			Script<SceneManager_Loop1>("SceneManager_Loop1", l => l.LoopScene_Data = Resources.Load<TextAsset>("_txt/Scene/04_Scene_Loop1"));
			Script<SceneManager_Loop2>("SceneManager_Loop2", l => l.LoopScene_Data = Resources.Load<TextAsset>("_txt/Scene/04_Scene_Loop2"));
		};
		Engine.Scenes["05_Scene"] = () => Story("05_Scene");
		Engine.Prefabs["Prefab/UI/SystemGroup/S_Select_Message_All"] = p => Carry<Select_Message>(p, m =>
		{
			// Group k holds k buttons, Button_0..Button_<k-1>, each with Select_Message_Button.
			m.ButtonGroup_1 = SelectButtons(p, "ButtonGroup_1", 1);
			m.ButtonGroup_2 = SelectButtons(p, "ButtonGroup_2", 2);
			m.ButtonGroup_3 = SelectButtons(p, "ButtonGroup_3", 3);
		});

		// Save and load pages: Load_UI with a page of six slot buttons (Load_Button reads its number from
		// its name LoadButton_<n>), and the overwrite question.
		Engine.Prefabs["Prefab/UI/SystemGroup/SaveDataCanvas_All"] = p => SaveLoadPage(p);
		// The save page, the load page and LoadStageCanvas (MenuScenes.cs) share one builder, so
		// all three have the same six slots.
		Engine.Prefabs["Prefab/UI/SystemGroup/LoadDataCanvas_All"] = p => SaveLoadPage(p);
		Engine.Prefabs["Prefab/UI/SystemGroup/Overwrite_Message_Canvas_All"] = p => Carry<Message_Overwrite>(p);
	}

	// A story scene: its script (_txt/Scene/<name>) played by Game_SceneManager, the camera with its light and touch,
	// the fade and message object (Game_SceneManager.Start makes the talk and inventory canvases of the battle's prefab table).
	static void Story(string name)
	{
		// This is the battle's camera setup without Blur.
		Camera camera = MainCamera();
		camera.gameObject.AddComponent<Light>();
		camera.gameObject.AddComponent<CameraTouch>();
		// For example, Story("02_Scene") loads _txt/Scene/02_Scene. Resources.Load gives null for
		// a missing file, which leaves Scene_Data null.
		Script<Game_SceneManager>("Game_SceneManager", g => g.Scene_Data = Resources.Load<TextAsset>("_txt/Scene/" + name));
		Script<SceneMessage_Button>("SceneMessage_Button");
	}

	/// <summary>
	/// Returns the group object, not its buttons. Select_Message holds only the three groups.
	/// </summary>
	static GameObject SelectButtons(GameObject p, string name, int count)
	{
		GameObject group = Engine.NewObject(name, p);
		foreach (GameObject button in Children(group, "Button", count))
		{
			Carry<Select_Message_Button>(button);
		}
		return group;
	}

	static void SaveLoadPage(GameObject p)
	{
		Carry<Load_UI>(p, l =>
		{
			// The six slots are LoadButton_0..5, and Load_Button reads its number from that
			// suffix.
			l.Load_Button = Children(p, "LoadButton", 6);
			foreach (GameObject button in l.Load_Button)
			{
				Carry<Load_Button>(button);
			}
		});
	}
}

// The host's scene table (scene name -> the objects and scripts it holds, with their inspector values) and prefab table
// (prefab path -> the scripts it carries). Engine scenes are not written: this is what the jobs need of them.
// Inspector fields holding GameObjects or engine components that are not set here get blank placeholders.
using System;
using System.Globalization;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// The start options of a test build: --Name value pairs of StartStageSheet's inspector values.
	public static string[] TestBuild = new string[0];

	public static void Register()
	{
		Engine.Scenes.Clear();
		Engine.Prefabs.Clear();
		RegisterStory();
		RegisterBattle();
		RegisterMenus();
		RegisterShop();
		RegisterEnding();
		RegisterVillage();

		// The first scene of the build: the data tables and settings.
		Engine.Scenes[Host.BootScene] = () =>
		{
			Script<DataLoadManager>("DataLoadManager", d =>
			{
				d.Language_Type = new[] { "Kor", "Eng" };
				d.EnemySheetData = Data("EnemySheetData");
				d.WeaponSheetData = Data("WeaponSheetData");
				d.ArmorSheetData = Data("ArmorSheetData");
				d.ItemSheetData = Data("ItemSheetData");
				d.SkillSheetData = Data("SkillSheetData");
				d.EquipConditionSheetData = Data("EquipConditionSheetData");
				d.ConditionSheetData = Data("ConditionSheetData");
				d.ShopSheetData = Data("ShopSheetData");
				d.BuildUpSheetData = Data("BuildUpSheetData");
				d.GameCalculationSheetData = Data("GameCalculationSheetData");
				d.ConditionEffect = Data("ConditionEffect");
				d.FirstConditionSheet = Data("FirstConditionSheet");
				d.Album_image = Data("Album_image");
				d.Album_Open = Data("Album_Open");
				d.Album_Concept_Max = 3;
				d.Album_Special_Max = 2;
			});
			// The EXP table (CharacterDataSheet.Awake), kept with the other tables.
			Script<CharacterDataSheet>("CharacterDataSheet");
		};

		Engine.Scenes["0_Logo"] = () =>
		{
			MainCamera();
			Script<Logo>("Logo");
		};

		Engine.Scenes["00_Title"] = () =>
		{
			MainCamera();
			// A released build (no test stage, scene or gold), or a test build with the values of the start options.
			Script<StartStageSheet>("StartStageSheet", s =>
			{
				s.GameFinalBuild_On = TestBuild.Length == 0;
				s.GameBuildVer = "Ver 1.0";
				s.Item_Drop_Percent = 30;
				s.StartTestStage = s.StartTestScene = s.TestEnemyHP_Percent = s.StartPageImage = -1;
				s.StartTestVillage = string.Empty;
				s.HeroLevelUp = "1";
				for (int i = 0; i + 1 < TestBuild.Length; i += 2)
				{
					FieldInfo f = typeof(StartStageSheet).GetField(TestBuild[i].TrimStart('-')) ?? throw new ArgumentException("no inspector value " + TestBuild[i]);
					f.SetValue(s, Convert.ChangeType(TestBuild[i + 1], f.FieldType, CultureInfo.InvariantCulture));
				}
			});
			Script<TitleManager>("TitleManager", t =>
			{
				t.HeroSheetData = Data("HeroSheetData");
				t.Album_Icon_Obj = Album(t);
			});
		};

		Engine.Prefabs["Prefab/UI/SystemGroup/Quit_Message_Canvas*"] = p => Carry<Message_Quit>(p);

		// Sounds: a blank clip on an AudioSource (silence as long as a click or a loop of music), and the player script of its kind.
		Engine.Prefabs["Sounds/Clipound/*"] = p => Sound<Clip_SoundScript>(p, "Sounds/Clipound/", 0.5f);
		Engine.Prefabs["Sounds/BGM/*"] = p => Sound<BGM_SoundScript>(p, "Sounds/BGM/", 60f);
		Engine.Prefabs["Sounds/BGS/*"] = p => Sound<BGS_SoundScript>(p, "Sounds/BGS/", 60f);
	}

	// The story, village and shop scenes (StoryScenes.cs) and the battle scene (BattleScenes.cs).
	static partial void RegisterStory();

	static partial void RegisterBattle();

	// The system menus, options and album (MenuScenes.cs), the shop and build-up (ShopScenes.cs).
	static partial void RegisterMenus();

	static partial void RegisterShop();

	// The epilogue, the ending and the OST film (EndingScenes.cs).
	static partial void RegisterEnding();

	static partial void RegisterVillage();

	static TextAsset Data(string name)
	{
		return Resources.Load<TextAsset>("_txt/Data/" + name);
	}

	// A scene object holding one script; set() gives its inspector values, the rest get placeholders.
	static T Script<T>(string name, Action<T> set = null) where T : MonoBehaviour
	{
		GameObject go = Engine.NewObject(name);
		T script = go.AddComponent<T>();
		set?.Invoke(script);
		Engine.FillInspector(script);
		return script;
	}

	// An object the game gives a collider, so that a tap can pick it.
	static GameObject Collider(GameObject go)
	{
		Engine.Collider(go);
		return go;
	}

	// A prefab's script, on the placeholder asset.
	static T Carry<T>(GameObject prefab, Action<T> set = null) where T : MonoBehaviour
	{
		T script = prefab.AddComponent<T>();
		set?.Invoke(script);
		Engine.FillInspector(script);
		return script;
	}

	static Camera MainCamera()
	{
		GameObject go = Engine.NewObject("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0f, 0f, -20f);
		return go.AddComponent<Camera>();
	}

	static void Sound<T>(GameObject prefab, string folder, float seconds) where T : MonoBehaviour
	{
		prefab.AddComponent<AudioSource>().clip = Engine.Silence(folder + prefab.name, seconds);
		Carry<T>(prefab);
	}
}

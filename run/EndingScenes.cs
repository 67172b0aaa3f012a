// The host's scene table for the ending: the epilogue picture-book (Prologue_Scene_Script; its
// scene's name is not in the code, here "Epilogue"), the ending film "48_Scene" and "49_Scene" and the album's
// ending film "48_OST" (class Ending_Scene_Script), with the inspector arrays as the scripts index them.
using System;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static partial void RegisterEnding()
	{
		// Story_Text_Array[0..14]: one text per line of the book.
		Engine.Scenes["Epilogue"] = () =>
		{
			MainCamera();
			GameObject canvas = Engine.NewObject("Canvas");
			// Fifteen texts, Story_Text_0..14, fill Story_Text_Array[0..14].
			Script<Prologue_Scene_Script>("Prologue_Scene_Script", p => p.Story_Text_Array = Array.ConvertAll(Children(canvas, "Story_Text", 15), t => t.GetComponent<Text>()));
		};
		// Scene_48_Text[0..15]: the film's captions; Solo_Text[0..6]: its last typed lines.
		Engine.Scenes["48_Scene"] = () => Film();
		// The three film scenes share one setup, so the same arrays serve both films and the album
		// film.
		Engine.Scenes["49_Scene"] = () => Film();
		Engine.Scenes["48_OST"] = () => Film();
	}

	static void Film()
	{
		MainCamera();
		GameObject canvas = Engine.NewObject("Canvas");
		Script<Ending_Scene_Script>("Ending_Scene_Script", f =>
		{
			f.Scene_48_Text = Children(canvas, "Scene_48_Text", 16);
			foreach (GameObject text in f.Scene_48_Text)
			{
				// All sixteen captions start inactive.
				text.SetActive(false);
			}
			// Solo_Text[0..6] holds the Text components of Solo_Text_0..6.
			f.Solo_Text = Array.ConvertAll(Children(canvas, "Solo_Text", 7), t => t.GetComponent<Text>());
		});
	}
}

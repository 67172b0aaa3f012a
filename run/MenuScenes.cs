// The host's prefab table for the options, the in-game system menu and its return-to-title question, the stage list of
// a replay ("Load stage") and the title's album canvas: the scripts they carry, with the inspector values they need.
using StandIn;
using UnityEngine;

public static partial class Scenes
{
	static partial void RegisterMenus()
	{
		// The options (Option_Box): four rows of Left_N/Right_N on pages 0-2, Reset and Close.
		Engine.Prefabs["Prefab/UI/SystemGroup/Option_Canvas_All"] = p => Carry<Option_Box>(p);
		// The in-game system menu, opened by StaticSystemFunction.SystemButton_Open, and its return-to-title question.
		Engine.Prefabs["Prefab/UI/SystemGroup/System_Canvas_All"] = p => Carry<System_Canvas_UI>(p);
		Engine.Prefabs["Prefab/UI/SystemGroup/Title_Message_Canvas_All"] = p => Carry<Message_TitleGo>(p);
		// The stage-start saves to replay, opened by StaticSystemFunction.LoadStage_Open: the save and load page of
		// StoryScenes.cs, whose slot then opens the difficulty choice (Level_Select).
		Engine.Prefabs["Prefab/UI/SystemGroup/LoadStageCanvas_All"] = p => SaveLoadPage(p);
	}

	// The title's album canvas: the page buttons (Album_Button, by their names) and a page of photo icons (Album_Icon reads
	// its number from its name Photo_<n>), each with its photo button.
	static GameObject[] Album(TitleManager t)
	{
		t.Album_Canvas = Engine.NewObject("Album_Canvas");
		t.Album_Button_Group = Engine.NewObject("Album_Button_Group", t.Album_Canvas);
		// Album_Button compares its object's name with these three strings, so renaming them
		// changes which button locks or highlights.
		string[] names = { "Concept_Art", "Event_Art", "Ending_Movie" };
		for (int i = 0; i < names.Length; i++)
		{
			// i = 0, 1, 2 gives 390, 391, 392. The lambda reads i when it runs, so these values
			// hold only if Carry runs it during that iteration. Album_Button treats 390 as the
			// Concept page and 391 as the Event page.
			Carry<Album_Button>(Engine.NewObject(names[i], t.Album_Canvas), b => b.MessageBoxStringNum = 390 + i);
		}
		// The icons are named Photo_0..Photo_7. Album_Icon strips "Photo_" and parses the rest as
		// an integer, so another name makes that parse throw.
		GameObject[] icons = Children(t.Album_Button_Group, "Photo", 8);
		foreach (GameObject icon in icons)
		{
			Carry<Album_Icon>(icon);
		}
		return icons;
	}
}

/*
 * At startup, copies inspector settings into static fields and picks the first scene and stage to
 * load. A final build clears every test setting before that choice, so the jump to a test scene,
 * village or stage happens only in development builds.
 */
using System;
using UnityEngine;

[Serializable]
public class StartStageSheet : MonoBehaviour
{
	public bool GameFinalBuild_On;

	public string GameBuildVer;

	public int StartTestStage;

	public int StartTestScene;

	public string StartTestVillage;

	public int TestEnemyHP_Percent;

	public int DummyGold;

	public int StartPageImage;

	public int Start_TestString;

	public string HeroLevelUp;

	public int Item_Drop_Percent;

	public bool Old_LogoPage;

	[NonSerialized]
	public static bool Static_Old_LogoPage;

	[NonSerialized]
	public static int ItemDropPercent;

	[NonSerialized]
	public static string Static_HeroLevelUp;

	[NonSerialized]
	public static int DummyGoldInt;

	private string Title_ProloguePage;

	private string Title_Skip_ProloguePage;

	[NonSerialized]
	public static float TestEnemyHP_float;

	[NonSerialized]
	public static int Staic_Out_platform;

	public StartStageSheet()
	{
		Title_ProloguePage = "01_Prologue";
		Title_Skip_ProloguePage = "03_Scene";
	}

	public virtual void Start()
	{
		Static_Old_LogoPage = Old_LogoPage;
		ItemDropPercent = Item_Drop_Percent;
		print(Application.platform);
		Static_HeroLevelUp = HeroLevelUp;
		// The platform code is 0 when the OS string names Android or iOS, and 2 otherwise.
		if (SystemInfo.operatingSystem.Contains("Android") || SystemInfo.operatingSystem.Contains("iOS"))
		{
			Staic_Out_platform = 0;
		}
		else
		{
			Staic_Out_platform = 2;
		}
		print(SystemInfo.operatingSystem);
		StaticData.GameBuildVer_String = GameBuildVer;
		if (GameFinalBuild_On == true)
		{
			StartTestStage = -1;
			StartTestVillage = string.Empty;
			StartTestScene = -1;
			TestEnemyHP_Percent = -1;
			DummyGold = 0;
			StaticData.TestGame = false;
			StartPageImage = -1;
		}
		else
		{
			StaticData.TestGame = true;
			StaticData.StartTestString = Start_TestString;
			StaticData.HeroGold = DummyGold;
		}
		StaticData.StartPageImageChange = StartPageImage;
		DummyGoldInt = DummyGold;
		// Turns a percentage into a fraction, so 50 gives 0.5; the final build's -1 gives -0.01.
		TestEnemyHP_float = TestEnemyHP_Percent * 0.01f;
		// A village name takes priority over a scene number. Scene numbers are padded to two
		// digits, so 5 gives "05_Scene" and 12 gives "12_Scene". With neither set, the prologue
		// page is used.
		if (StartTestScene > 0 || StartTestVillage != string.Empty)
		{
			if (StartTestVillage == string.Empty)
			{
				if (StartTestScene > 9)
				{
					StaticData.Title_ProloguePageTo = StartTestScene + "_Scene";
				}
				else
				{
					StaticData.Title_ProloguePageTo = "0" + StartTestScene + "_Scene";
				}
			}
			else
			{
				StaticData.Title_ProloguePageTo = StartTestVillage;
			}
		}
		else
		{
			StaticData.Title_ProloguePageTo = Title_ProloguePage;
		}
		// A positive stage number makes the skip target "Stage" with that number; otherwise the
		// target is "03_Scene" with stage "1".
		if (StartTestStage > 0)
		{
			StaticData.Skip_Title_ProloguePageTo = "Stage";
			StaticSystemFunction.GameNextStage_Target_Num = StartTestStage.ToString();
		}
		else
		{
			StaticData.Skip_Title_ProloguePageTo = Title_Skip_ProloguePage;
			StaticSystemFunction.GameNextStage_Target_Num = "1";
		}
	}
}

// Starts the host as run/ does, with its own PlayerPrefs folder, and keeps what it prints.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the host for one test. Tests share the process, so everything it drives is static and
/// only one session is live at a time.
/// </summary>
public sealed class Session
{
	public readonly List<string> Output = new List<string>();
	public readonly string Prefs;

	public Session(string prefs = null)
	{
		// Each session gets a new empty prefs folder unless one is given. Passing an earlier
		// session's Prefs makes a second start of the same player.
		Prefs = prefs ?? Path.Combine(Path.GetTempPath(), "pnk-test-" + Guid.NewGuid().ToString("N"));
		// Engine.Output is a single static hook, so only the latest session collects what is
		// printed.
		Engine.Output = Output.Add;
	}

	// The game's static fields as a new process has them, taken before the first start (tests share one process).
	static List<(FieldInfo, object)> firstStatics;

	// A fresh start of the program at the boot scene: the game's static fields back to their first values, then the host's;
	// testBuild: the start options of a test build as run/ takes them (--StartTestStage 3 ...).
	public Session Start(params string[] testBuild)
	{
		if (firstStatics == null)
		{
			firstStatics = new List<(FieldInfo, object)>();
			foreach (Type t in typeof(GameManager).Assembly.GetTypes())
			{
				// Static fields of open generic types cannot be read by reflection, so those types
				// are skipped.
				foreach (FieldInfo f in t.ContainsGenericParameters ? new FieldInfo[0] : t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Constants and readonly fields are left out; only fields the game can
					// reassign are restored.
					if (!f.IsLiteral && !f.IsInitOnly)
					{
						// Arrays are copied so that writes into them in place do not reach the
						// snapshot. Any other object is held by reference, so changes inside it
						// are not undone.
						firstStatics.Add((f, f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null)));
					}
				}
			}
		}
		foreach ((FieldInfo f, object value) in firstStatics)
		{
			// The array is copied again at each restore, so this run's in-place writes cannot
			// reach the next run.
			f.SetValue(null, value is Array a ? a.Clone() : value);
		}
		Host.Start(Prefs, testBuild);
		return this;
	}

	public Session Do(params string[] commands)
	{
		foreach (string c in commands)
		{
			Host.Execute(c);
		}
		return this;
	}

	// Runs frames until the scene is active (or the limit passes).
	public Session Until(string scene, int maxFrames = 600)
	{
		// No frame runs if the scene is already active. The assert after the loop reports the
		// scene reached when the limit passes.
		for (int i = 0; i < maxFrames && Engine.ActiveScene != scene; i++)
		{
			Engine.Frame();
		}
		Assert.Equal(scene, Engine.ActiveScene);
		return this;
	}

	public string Show(string expression) => Host.Show(expression);

	public void NoExceptions() => Assert.Empty(Engine.Exceptions);
}

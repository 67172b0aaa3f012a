// Starts the host as run/ does, with its own PlayerPrefs folder, and keeps what it prints.
using System;
using System.Collections.Generic;
using System.IO;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Session
{
	public readonly List<string> Output = new List<string>();
	public readonly string Prefs;

	public Session(string prefs = null)
	{
		Prefs = prefs ?? Path.Combine(Path.GetTempPath(), "pnk-test-" + Guid.NewGuid().ToString("N"));
		Engine.Output = Output.Add;
	}

	// A fresh start of the program at the boot scene.
	public Session Start()
	{
		Host.Start(Prefs);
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

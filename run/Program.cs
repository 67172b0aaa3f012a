// The start: loads the boot scene and reads typed commands, one a line, until the input ends (see README.md).
// Options: --prefs DIR, and the inspector values of a test build's StartStageSheet as --Name value (--StartTestStage 3).
using System.Collections.Generic;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = null;
		var testBuild = new List<string>();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--prefs")
			{
				prefs = args[i + 1];
			}
			else
			{
				testBuild.AddRange(new[] { args[i], args[i + 1] });
			}
		}
		Host.Start(prefs, testBuild.ToArray());
		Host.Run(System.Console.In);
		return 0;
	}
}

// The start: loads the boot scene and reads typed commands, one a line, until the input ends (see README.md).
public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = args.Length == 2 && args[0] == "--prefs" ? args[1] : null;
		Host.Start(prefs);
		Host.Run(System.Console.In);
		return 0;
	}
}

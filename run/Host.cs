// The host's part: starts the engine stand-in at the boot scene and carries out typed commands.
//   frames N                    runs N frames
//   press Class.Method [arg]    calls a button handler on the live script of that class (or a static method); a word given
//                               to a handler that takes nothing names the object of the script (one of like buttons)
//   tap X Y                     a mouse press and release at screen point X Y (origin bottom left)
//   drag X1 Y1 X2 Y2 N          a press at X1 Y1, held while the mouse moves to X2 Y2 over N frames, then a release
//   pinch X Y D1 D2 N           two touches about X Y, their distance going from D1 to D2 over N frames
//   show Class.Member[i]        prints a value: static, or of the live script; [i] or [i,j] index an array; a longer
//                               chain (Camera.main.transform.position) follows the members of each value
//   quit                        ends
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;

public static class Host
{
	public const string BootScene = "Boot";

	// Sets the engine up as a fresh start of the program and loads the boot scene; testBuild: --Name value pairs of
	// StartStageSheet's inspector (none: a released build).
	public static void Start(string prefsDir = null, string[] testBuild = null)
	{
		Prepare(prefsDir);
		Scenes.TestBuild = testBuild ?? new string[0];
		Engine.LoadScene(BootScene);
	}

	// The engine, its paths and the host's tables, without loading a scene.
	public static void Prepare(string prefsDir = null)
	{
		// Numbers in the data are written with '.', whatever this machine's language.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		Engine.ResourcesRoot = FindResources();
		Engine.PersistentDataPath = prefsDir ?? Environment.GetEnvironmentVariable("PNK_PREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PrincessNKnight");
		Engine.SetScreen(1136, 640);
		Scenes.Register();
	}

	public static void Run(TextReader input)
	{
		string line;
		while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
		{
			if (!Execute(line))
			{
				break;
			}
		}
		PlayerPrefs.Save();
	}

	// Carries out one command; false when the program should end.
	public static bool Execute(string line)
	{
		string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return true;
		}
		try
		{
			switch (words[0])
			{
				case "frames":
					Engine.Frames(int.Parse(words[1]));
					break;
				case "press":
					Press(words[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : null);
					break;
				case "tap":
					Engine.Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
					break;
				case "drag":
				case "pinch":
					float[] at = words.Skip(1).Take(4).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
					(words[0] == "drag" ? (Action<float, float, float, float, int>)Engine.Drag : Engine.Pinch)(at[0], at[1], at[2], at[3], int.Parse(words[5]));
					break;
				case "show":
					Engine.Print(words[1] + " = " + Show(words[1]));
					break;
				case "quit":
					return false;
				default:
					Engine.Print("unknown command: " + words[0]);
					break;
			}
		}
		catch (HostError e)
		{
			Engine.Print("error: " + e.Message);
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Engine.Print("error: bad command: " + line.Trim());
		}
		return !Engine.QuitRequested;
	}

	static void Press(string target, string arg)
	{
		(Type type, string name) = Split(target);
		MethodInfo m = type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
			.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (arg == null ? 0 : 1));
		// A handler that takes nothing, given a word: the one on the live object of that name (one of a row of like buttons).
		string on = null;
		if (m == null && arg != null && (m = type.GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0)) != null)
		{
			on = arg;
			arg = null;
		}
		if (m == null)
		{
			throw new HostError("no handler " + target + (arg == null ? "()" : "(arg)"));
		}
		object owner = m.IsStatic ? null : (on == null ? Engine.FindLive(type) : Engine.LiveObjects().Where(o => o.name == on).Select(o => o.GetComponent(type)).FirstOrDefault(c => c))
			?? throw new HostError("no live " + type.Name + (on == null ? "" : " on " + on) + " in scene " + Engine.ActiveScene);
		object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
		Engine.Invoke(owner, m, args);
	}

	public static string Show(string expression)
	{
		string index = null;
		int bracket = expression.IndexOf('[');
		if (bracket >= 0)
		{
			index = expression.Substring(bracket + 1).TrimEnd(']');
			expression = expression.Substring(0, bracket);
		}
		string[] chain = expression.Split('.');
		(Type type, string name) = Split(string.Join(".", chain.Take(2)));
		MemberInfo member = type.GetMember(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).FirstOrDefault(m => m is FieldInfo || m is PropertyInfo)
			?? throw new HostError("no field or property " + expression);
		bool isStatic = member is FieldInfo f ? f.IsStatic : member is PropertyInfo p && p.GetGetMethod(true).IsStatic;
		object owner = isStatic ? null : Engine.FindLive(type) ?? throw new HostError("no live " + type.Name + " in scene " + Engine.ActiveScene);
		object value = member is FieldInfo fi ? fi.GetValue(owner) : ((PropertyInfo)member).GetValue(owner);
		foreach (string next in chain.Skip(2))
		{
			MemberInfo m = value?.GetType().GetMember(next).FirstOrDefault();
			value = m is FieldInfo mf ? mf.GetValue(value) : m is PropertyInfo mp ? mp.GetValue(value) : throw new HostError("no member " + expression);
		}
		if (index != null && value is Array a)
		{
			int[] at = index.Split(',').Select(s => int.Parse(s.Trim())).ToArray();
			if (at.Length == a.Rank)
			{
				value = a.GetValue(at);
			}
			else if (a.Rank == 2 && at.Length == 1)
			{
				value = Enumerable.Range(0, a.GetLength(1)).Select(j => a.GetValue(at[0], j)).ToArray();
			}
		}
		return Format(value);
	}

	static string Format(object value)
	{
		if (value == null || (value is UnityEngine.Object o && !o))
		{
			return "null";
		}
		if (value is string s)
		{
			return s;
		}
		if (value is IEnumerable e)
		{
			return "[" + string.Join(",", e.Cast<object>().Select(Format)) + "]";
		}
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	static (Type, string) Split(string target)
	{
		int dot = target.LastIndexOf('.');
		if (dot <= 0)
		{
			throw new HostError("expected Class.Member, got " + target);
		}
		string typeName = target.Substring(0, dot);
		Type type = typeof(GameManager).Assembly.GetType(typeName) ?? typeof(Engine).Assembly.GetTypes().FirstOrDefault(t => t.Name == typeName)
			?? throw new HostError("no class " + typeName);
		return (type, target.Substring(dot + 1));
	}

	static string FindResources()
	{
		for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
		{
			string candidate = Path.Combine(dir, "src", "Assets", "Resources");
			if (Directory.Exists(candidate))
			{
				return candidate;
			}
		}
		throw new DirectoryNotFoundException("src/Assets/Resources not found above " + AppContext.BaseDirectory);
	}

	sealed class HostError : Exception
	{
		public HostError(string message) : base(message)
		{
		}
	}
}

// Stand-in for the Unity engine: time, log, application, screen, player prefs in a file, resources from files and
// blank placeholders, input, cameras, physics picking, and the engine components (nothing is drawn or played).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using StandIn;

namespace UnityEngine
{
	public static class Time
	{
		internal static float now;
		/// <summary>
		/// Every frame lasts a fixed 0.05 seconds in this stub, unlike Unity, where deltaTime
		/// follows the real frame time.
		/// </summary>
		internal static float step = 0.05f;

		public static float time => now;
		public static float deltaTime => step;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print(message == null ? "Null" : message.ToString());
		}

		public static void LogError(object message)
		{
			Engine.Print("Error: " + message);
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13
	}

	public static class Application
	{
		/// <summary>
		/// Always LinuxPlayer here, whatever machine runs it, unlike Unity, which reports the
		/// actual platform.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static string persistentDataPath => Engine.PersistentDataPath;
		public static string dataPath => Engine.ResourcesRoot;

		/// <summary>
		/// Unlike Unity, Quit does not end the program: it saves the prefs and sets QuitRequested,
		/// which Host.Run and Host.Execute check after each command.
		/// </summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.QuitRequested = true;
		}
	}

	public static class Screen
	{
		internal static int w = 1136;
		internal static int h = 640;

		public static int width => w;
		public static int height => h;
		public static int sleepTimeout { get; set; }
	}

	public static class SystemInfo
	{
		public static string operatingSystem => Environment.OSVersion.ToString();
	}

	// Kept in memory and written to a file under persistentDataPath on Save(), on Quit and when the host stops.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;

		static string FilePath => Path.Combine(Engine.PersistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, object>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath))
						{
							string[] p = line.Split('\t');
							if (p.Length != 3)
							{
								continue;
							}
							string value = Unescape(p[2]);
							prefs[Unescape(p[1])] = p[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture)
								: p[0] == "f" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
						}
					}
				}
				return prefs;
			}
		}

		internal static void Forget()
		{
			prefs = null;
		}

		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static string GetString(string key) => Prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static int GetInt(string key) => Prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static float GetFloat(string key) => Prefs.TryGetValue(key, out object v) && v is float f ? f : 0f;
		public static void SetString(string key, string value) => Prefs[key] = value ?? "";
		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static void SetFloat(string key, float value) => Prefs[key] = value;

		public static void Save()
		{
			if (prefs == null)
			{
				return;
			}
			var sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in prefs)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string value = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			Directory.CreateDirectory(Engine.PersistentDataPath);
			File.WriteAllText(FilePath, sb.ToString());
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else
				{
					sb.Append(s[i]);
				}
			}
			return sb.ToString();
		}
	}

	// TextAssets are read from <root>/<path>.txt; art and sound are blank placeholders named after their path; a prefab
	// path loads a blank placeholder GameObject carrying the scripts the host's prefab table gives it.
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		internal static void Clear()
		{
			cache.Clear();
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path)
		{
			return Load(path, File.Exists(TextPath(path)) ? typeof(TextAsset) : typeof(GameObject));
		}

		/// <summary>
		/// Any path gives a placeholder for GameObject, texture, sprite and other asset types, and
		/// only a missing text file gives null; Unity gives null for any path that holds no asset.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = systemTypeInstance.Name + ":" + path;
			if (cache.TryGetValue(key, out Object cached))
			{
				return cached;
			}
			Object asset;
			if (systemTypeInstance == typeof(TextAsset))
			{
				if (!File.Exists(TextPath(path)))
				{
					return null;
				}
				asset = new TextAsset(File.ReadAllText(TextPath(path)).Replace("\r\n", "\n"));
			}
			else if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object))
			{
				asset = Engine.MakePrefab(path);
			}
			else if (systemTypeInstance == typeof(Texture) || systemTypeInstance == typeof(Texture2D))
			{
				asset = new Texture2D(Texture.PlaceholderSize, Texture.PlaceholderSize);
			}
			else if (systemTypeInstance == typeof(Sprite))
			{
				asset = new Sprite();
			}
			else if (typeof(Object).IsAssignableFrom(systemTypeInstance) && !typeof(Component).IsAssignableFrom(systemTypeInstance))
			{
				asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
			}
			else
			{
				return null;
			}
			asset.name = Path.GetFileName(path);
			cache[key] = asset;
			return asset;
		}

		// A sprite sheet: its slices, blank placeholders named <sheet>_<i>.
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			// Always 16 slices here, unlike Unity, which returns as many as the sheet holds.
			var all = new Object[Texture.PlaceholderSlices];
			for (int i = 0; i < all.Length; i++)
			{
				all[i] = Load(path + "_" + i, systemTypeInstance);
			}
			return all;
		}

		/// <summary>
		/// Nothing is unloaded in this stub.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}

		static string TextPath(string path) => Path.Combine(Engine.ResourcesRoot, path + ".txt");
	}

	public class TextAsset : Object
	{
		readonly string content;

		public TextAsset(string text)
		{
			content = text;
		}

		public string text => content;
	}

	public class Texture : Object
	{
		internal const int PlaceholderSize = 64;
		internal const int PlaceholderSlices = 16;
		internal int w = PlaceholderSize;
		internal int h = PlaceholderSize;

		public int width => w;
		public int height => h;
	}

	public enum TextureFormat
	{
		ARGB32 = 5
	}

	public class Texture2D : Texture
	{
		Color32[] pixels;

		public Texture2D(int width, int height)
		{
			w = width;
			h = height;
			pixels = new Color32[width * height];
		}

		/// <summary>
		/// Format and mip chain are ignored here.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height)
		{
		}

		public Color32[] GetPixels32() => (Color32[])pixels.Clone();

		public void SetPixels32(Color32[] colors)
		{
			pixels = (Color32[])colors.Clone();
		}

		public void Apply()
		{
		}
	}

	public class Sprite : Object
	{
		public Rect rect => new Rect(0f, 0f, Texture.PlaceholderSize, Texture.PlaceholderSize);
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = new Vector2(1f, 1f);

		public void SetFloat(string name, float value) => properties[name] = value;
		public void SetColor(string name, Color value) => properties[name] = value;
	}

	public class AudioClip : Object
	{
		// A blank clip is silence, as long as the host's tables make it (none by default).
		internal float seconds;

		public float length => seconds;
	}

	public class Font : Object
	{
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	// The mouse and the touches, driven by the host's taps, drags and pinches.
	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool down;
		internal static bool held;
		internal static bool up;
		internal static Touch[] touches = new Touch[0];

		public static Vector3 mousePosition => mouse;
		public static int touchCount => touches.Length;
		public static bool multiTouchEnabled { get; set; }

		public static Touch GetTouch(int index) => touches[index];

		/// <summary>
		/// Only button 0 (and Fire1 below) answers; every other button stays false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && down;
		public static bool GetButtonUp(string buttonName) => buttonName == "Fire1" && up;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		internal Transform hitTransform;
		public Transform transform => hitTransform;
	}

	// An orthographic camera looking along +z; the screen is Screen.width x Screen.height pixels, origin bottom left.
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;

		public static Camera main => Engine.MainCamera();

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2f * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float unit = 2f * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / unit + Screen.width / 2f, (p.y - c.y) / unit + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 s = WorldToScreenPoint(p);
			return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), new Vector3(0f, 0f, 1f));
		}
	}

	// Picks the active object with a collider whose box (position and scale in x and y) holds the ray's point, nearest the
	// camera first.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, Mathf.Infinity);
		}

		/// <summary>
		/// Ray direction and layers are not used here, and a hit is tested against the object's
		/// scale rather than its collider's size, unlike Unity.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			Transform best = null;
			foreach (GameObject go in Engine.LiveObjects())
			{
				Transform t = go.transform;
				Vector3 s = t.localScale;
				float d = t.position.z - ray.origin.z;
				if (!go.collider || d < 0f || d > maxDistance)
				{
					continue;
				}
				if (Math.Abs(ray.origin.x - t.position.x) <= Math.Abs(s.x) / 2f && Math.Abs(ray.origin.y - t.position.y) <= Math.Abs(s.y) / 2f
					&& (best == null || t.position.z < best.position.z))
				{
					best = t;
				}
			}
			hitInfo.hitTransform = best;
			return best != null;
		}
	}

	public sealed class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
		public Color color { get; set; } = Color.white;
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName(string name) => state == name;
	}

	// No animation is played: the state machine stands in the state named after the last bool set true.
	public sealed class Animator : Behaviour
	{
		internal Dictionary<string, bool> bools = new Dictionary<string, bool>();
		string state = "Idle";

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
			if (value)
			{
				state = name;
			}
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };
	}

	public sealed class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public AudioClip clip { get; set; }

		/// <summary>
		/// Play and Stop do nothing in this stub, unlike Unity, which starts and stops the clip.
		/// </summary>
		public void Play()
		{
		}

		public void Stop()
		{
		}
	}

	public class Renderer : Component
	{
		internal Material own;

		public bool enabled { get; set; } = true;

		public Material material
		{
			get => own ??= new Material { name = gameObject.name + " (Instance)" };
			set => own = value;
		}
	}

	public sealed class LineRenderer : Renderer
	{
		readonly Dictionary<int, Vector3> points = new Dictionary<int, Vector3>();

		public void SetPosition(int index, Vector3 position) => points[index] = position;
	}

	public sealed class Canvas : Behaviour
	{
		public int sortingOrder { get; set; }
	}

	public sealed class CanvasGroup : Behaviour
	{
		public bool blocksRaycasts { get; set; } = true;
	}

	public enum EventType
	{
		MouseDown = 0,
		MouseUp = 1,
		Repaint = 7,
		Layout = 8
	}

	public sealed class Event
	{
		internal static readonly Event repaint = new Event();

		/// <summary>
		/// Always a Repaint event here, unlike Unity, which gives the event being handled.
		/// </summary>
		public static Event current => repaint;
		public EventType type => EventType.Repaint;
	}

	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		LowerLeft,
		LowerCenter,
		LowerRight
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; } = new Color(0f, 0f, 0f, 1f);
	}

	public class GUIStyle
	{
		public TextAnchor alignment { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public int fontSize { get; set; }

		// A line of text is about half a font size wide per character and one font size high.
		public Vector2 CalcSize(GUIContent content)
		{
			int size = fontSize > 0 ? fontSize : 13;
			string text = content.text ?? "";
			int lines = 1, longest = 0, run = 0;
			foreach (char ch in text)
			{
				if (ch == '\n')
				{
					lines++;
					run = 0;
				}
				else if (++run > longest)
				{
					longest = run;
				}
			}
			return new Vector2(longest * size * 0.5f, lines * size);
		}
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label { get; set; } = new GUIStyle();
	}

	// Immediate-mode GUI: nothing is drawn; a button answers true when the frame's tap falls inside it.
	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static GUISkin skin { get; set; } = new GUISkin();

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static void Label(Rect position, string text)
		{
		}

		public static bool Button(Rect position, string text)
		{
			// Answers true on the press frame, while Unity's GUI.Button answers on release; y is
			// flipped because GUI rectangles count from the top of the screen.
			return Input.down && position.Contains(new Vector2(Input.mouse.x, Screen.height - Input.mouse.y));
		}
	}

	public static class GUIUtility
	{
		public static int hotControl { get; set; }
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder)
		{
		}
	}
}

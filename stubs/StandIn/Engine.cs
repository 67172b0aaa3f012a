// Stand-in for the Unity engine: the player loop and the small host API that run/ and the tests use.
// The frame runs in Unity's order: Start (before a script's first Update), OnMouseDown, Update, coroutines, LateUpdate,
// OnGUI, then the destroys of the frame and a requested scene load. Disabled scripts and inactive objects get no
// messages. An exception in a script message is logged, as Unity's console would, and counted; the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	public static class Engine
	{
		// Where Resources.Load reads TextAssets (src/Assets/Resources) and where PlayerPrefs are kept.
		public static string ResourcesRoot = "";
		public static string PersistentDataPath = Path.Combine(Path.GetTempPath(), "standin-prefs");
		// The host's tables: scene name -> builds the scene's objects; prefab path -> dresses the placeholder.
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();
		public static Action<string> Output = Console.WriteLine;
		public static readonly List<string> Exceptions = new List<string>();
		public static bool QuitRequested;
		public static string ActiveScene = "";
		public static int FrameCount;

		static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Camera> cameras = new List<Camera>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<MonoBehaviour> building;
		static string pendingScene;
		static bool pendingAdditive;

		// Back to a machine just started: no objects, time 0, prefs read again from the file, the given seed.
		public static void Reset(int seed = 1)
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
			}
			objects.Clear();
			cameras.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			Resources.Clear();
			PlayerPrefs.Forget();
			Exceptions.Clear();
			UnityEngine.Random.InitState(seed);
			Time.now = 0f;
			FrameCount = 0;
			QuitRequested = false;
			ActiveScene = "";
			pendingScene = null;
			Input.down = Input.held = Input.up = false;
			Input.touches = new Touch[0];
		}

		// A collider on the object, as its scene or prefab gives it: Physics.Raycast picks only such objects.
		public static void Collider(GameObject go)
		{
			go.collider = true;
		}

		// A blank clip of the path: silence of the given length, as long as the sound it stands for.
		public static AudioClip Silence(string path, float seconds)
		{
			AudioClip clip = Resources.Load<AudioClip>(path);
			clip.seconds = seconds;
			return clip;
		}

		public static void SetScreen(int width, int height)
		{
			Screen.w = width;
			Screen.h = height;
		}

		// Loads a scene at once (the first scene of the build).
		public static void LoadScene(string name)
		{
			RequestScene(name);
			EndOfFrame();
		}

		// Host building: a new scene object (awakened when the scene build ends) and a prefab's script.
		public static GameObject NewObject(string name, GameObject parent = null)
		{
			var go = new GameObject(name, parent != null && parent.isAsset);
			if (parent != null)
			{
				go.transform.SetParent(parent.transform);
			}
			return go;
		}

		// Inspector fields that hold GameObjects or engine components and are left null get blank placeholders named
		// after the field; they ride with the object, so a prefab's copies get their own. Strings and arrays left
		// unset are empty, as the engine's serializer leaves them.
		public static void FillInspector(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.IsNotSerialized || f.GetValue(c) != null)
				{
					continue;
				}
				Type t = f.FieldType;
				if (t == typeof(string))
				{
					f.SetValue(c, "");
					continue;
				}
				if (t.IsArray && t.GetArrayRank() == 1)
				{
					f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
					continue;
				}
				// Unity leaves such unassigned references null; the placeholders made below are a
				// difference from it.
				bool engineComponent = typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Component).Assembly;
				if (t == typeof(GameObject) || engineComponent)
				{
					var holder = new GameObject(f.Name, c.gameObject.isAsset);
					c.gameObject.attached.Add(holder);
					f.SetValue(c, t == typeof(GameObject) ? holder : (object)holder.GetComponent(t));
				}
			}
		}

		public static void Frame()
		{
			FrameCount++;
			Time.now += Time.step;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started && Runs(b))
				{
					b.started = true;
					object r = Call(b, "Start");
					if (r is IEnumerator e)
					{
						StartCoroutine(b, e);
					}
				}
			}
			if (Input.down && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
			{
				foreach (Component c in hit.transform.gameObject.components.ToArray())
				{
					if (c is MonoBehaviour b && Runs(b))
					{
						Call(b, "OnMouseDown");
					}
				}
			}
			// Unlike Unity, no FixedUpdate message is sent in a frame.
			Message("Update");
			foreach (Coroutine co in coroutines.ToArray())
			{
				Resume(co);
			}
			coroutines.RemoveAll(co => co.done);
			Message("LateUpdate");
			Message("OnGUI");
			EndOfFrame();
		}

		public static void Frames(int n)
		{
			for (int i = 0; i < n && !QuitRequested; i++)
			{
				Frame();
			}
		}

		// A mouse press and release at screen point (x, y), origin bottom left: one frame down, one frame up.
		public static void Tap(float x, float y)
		{
			Drag(x, y, x, y, 0);
		}

		// A press at (x1, y1), held while the mouse moves in even steps to (x2, y2) over n frames, then a release frame.
		public static void Drag(float x1, float y1, float x2, float y2, int n)
		{
			Input.mouse = new Vector3(x1, y1, 0f);
			Input.down = Input.held = true;
			Frame();
			Input.down = false;
			for (int i = 1; i <= n; i++)
			{
				Input.mouse = new Vector3(x1 + (x2 - x1) * i / n, y1 + (y2 - y1) * i / n, 0f);
				Frame();
			}
			Input.held = false;
			Input.up = true;
			Frame();
			Input.up = false;
		}

		// Two touches on a level line about (x, y), d1 apart: one frame Began, then n frames Moved, their distance going in
		// even steps to d2, each with its step as deltaPosition; then none.
		public static void Pinch(float x, float y, float d1, float d2, int n)
		{
			for (int i = 0; i <= n; i++)
			{
				float half = (d1 + (d2 - d1) * i / n) / 2f, step = i == 0 ? 0f : (d2 - d1) / n / 2f;
				Input.touches = new[] { Finger(x - half, y, -step, i), Finger(x + half, y, step, i) };
				Frame();
			}
			Input.touches = new Touch[0];
		}

		static Touch Finger(float x, float y, float dx, int i)
		{
			return new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, 0f), deltaTime = Time.deltaTime, phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved };
		}

		// The live (not destroyed, active) scene objects, in creation order.
		public static IEnumerable<GameObject> LiveObjects()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go.activeInHierarchy)
				{
					yield return go;
				}
			}
		}

		// The first live enabled script of that class, for a button press from the host.
		public static Component FindLive(Type type)
		{
			foreach (GameObject go in LiveObjects())
			{
				foreach (Component c in go.components)
				{
					if (!c.destroyed && type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled))
					{
						return c;
					}
				}
			}
			return null;
		}

		// Runs a handler as a message would: an exception is logged and counted.
		public static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException ?? e);
				return null;
			}
		}

		public static void Print(string line)
		{
			Output(line);
		}

		public static void LogException(Exception e)
		{
			string where = "";
			foreach (string line in (e.StackTrace ?? "").Split('\n'))
			{
				string l = line.Trim();
				if (l.StartsWith("at ") && !l.StartsWith("at System.") && !l.Contains("StandIn."))
				{
					where = " " + l;
					break;
				}
			}
			string text = e.GetType().Name + ": " + e.Message + where;
			Exceptions.Add(text);
			Output("Exception: " + text);
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static Camera MainCamera()
		{
			foreach (Camera c in cameras)
			{
				if (!c.destroyed && c.enabled && c.gameObject.tag == "MainCamera" && c.gameObject.activeInHierarchy)
				{
					return c;
				}
			}
			return null;
		}

		internal static GameObject Find(string name)
		{
			foreach (GameObject go in LiveObjects())
			{
				if (go.name == name)
				{
					return go;
				}
			}
			return null;
		}

		internal static bool HasTypeName(Type t, string name)
		{
			for (; t != null; t = t.BaseType)
			{
				if (t.Name == name)
				{
					return true;
				}
			}
			return false;
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m))
			{
				return m;
			}
			for (Type t = type; t != null && m == null; t = t.BaseType)
			{
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			}
			methods[(type, name)] = m;
			return m;
		}

		internal static void RequestScene(string name, bool additive = false)
		{
			pendingScene = name;
			pendingAdditive = additive;
		}

		internal static void Awaken(Component c)
		{
			if (c is MonoBehaviour b && !b.awoken)
			{
				if (building != null)
				{
					building.Add(b);
					return;
				}
				b.awoken = true;
				// Only Awake is sent here; Unity follows it with OnEnable for an enabled script,
				// which this stub never sends.
				Call(b, "Awake");
			}
		}

		internal static void AwakeTree(GameObject go)
		{
			if (go.destroyed || !go.selfActive)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				Awaken(c);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				AwakeTree(child.gameObject);
			}
			foreach (GameObject rider in go.attached.ToArray())
			{
				AwakeTree(rider);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine(owner, routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void DestroyLater(Object o)
		{
			toDestroy.Add(o);
		}

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed)
			{
				return;
			}
			// No OnDisable or OnDestroy reaches the destroyed scripts, unlike Unity, which sends
			// both.
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray())
				{
					DestroyNow(child.gameObject);
				}
				foreach (GameObject a in go.attached)
				{
					DestroyNow(a);
				}
				foreach (Component c in go.components)
				{
					c.destroyed = true;
				}
				go.transform.parentTransform?.children.Remove(go.transform);
				go.destroyed = true;
			}
			else if (o is Transform t)
			{
				// Unity refuses to destroy a Transform and logs an error; here the whole object
				// goes.
				DestroyNow(t.gameObject);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else
			{
				o.destroyed = true;
			}
		}

		// A prefab path's placeholder asset, dressed by the host's prefab table.
		internal static GameObject MakePrefab(string path)
		{
			var asset = new GameObject(Path.GetFileName(path), true);
			if (Prefabs.TryGetValue(path, out Action<GameObject> dress))
			{
				dress(asset);
				return asset;
			}
			// A key ending in '*' dresses every path it begins; the longest one wins.
			string best = null;
			foreach (string key in Prefabs.Keys)
			{
				if (key.EndsWith("*") && path.StartsWith(key.Substring(0, key.Length - 1)) && (best == null || key.Length > best.Length))
				{
					best = key;
				}
			}
			if (best != null)
			{
				Prefabs[best](asset);
			}
			return asset;
		}

		// Instantiate: the object, its children and riders copied; scripts made anew with their serialized fields
		// copied, references inside the copied tree pointed at the copies; then Awake on the active ones.
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			var scripts = new List<(MonoBehaviour from, MonoBehaviour to)>();
			GameObject root = CloneTree(original, map, scripts);
			root.name = original.name + "(Clone)";
			foreach (var (from, to) in scripts)
			{
				for (Type t = from.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null))
						{
							continue;
						}
						f.SetValue(to, CopyValue(f.GetValue(from), map));
					}
				}
			}
			if (root.activeInHierarchy)
			{
				AwakeTree(root);
			}
			return root;
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
			{
				return map.TryGetValue(o, out Object copy) ? copy : o;
			}
			if (value is Array a && a.Rank == 1)
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object ce))
					{
						copy.SetValue(ce, i);
					}
				}
				return copy;
			}
			return value is Array other ? other.Clone() : value;
		}

		static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map, List<(MonoBehaviour, MonoBehaviour)> scripts)
		{
			var go = new GameObject(original.name, false);
			go.selfActive = original.selfActive;
			go.tag = original.tag;
			go.placeholder = original.placeholder;
			go.collider = original.collider;
			go.transform.position = original.transform.position;
			go.transform.rotation = original.transform.rotation;
			go.transform.localScale = original.transform.localScale;
			map[original] = go;
			map[original.transform] = go.transform;
			foreach (Component c in original.components)
			{
				if (c is Transform || c.destroyed)
				{
					continue;
				}
				Component copy;
				if (c is MonoBehaviour b)
				{
					copy = (Component)Activator.CreateInstance(c.GetType(), true);
					((Behaviour)copy).enabled = b.enabled;
					scripts.Add((b, (MonoBehaviour)copy));
				}
				else
				{
					copy = (Component)c.ShallowCopy();
					if (copy is Renderer r && r.own != null)
					{
						r.own = (Material)r.own.ShallowCopy();
					}
					if (copy is Animator an)
					{
						an.bools = new Dictionary<string, bool>(an.bools);
					}
					if (copy is Camera cam)
					{
						cameras.Add(cam);
					}
				}
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in original.transform.children)
			{
				CloneTree(child.gameObject, map, scripts).transform.SetParent(go.transform);
			}
			foreach (GameObject a in original.attached)
			{
				go.attached.Add(CloneTree(a, map, scripts));
			}
			return go;
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in LiveObjects())
			{
				foreach (Component c in go.components.ToArray())
				{
					if (c is MonoBehaviour b)
					{
						yield return b;
					}
				}
			}
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy;
		}

		static void Message(string name)
		{
			foreach (MonoBehaviour b in new List<MonoBehaviour>(Behaviours()))
			{
				if (b.started && Runs(b))
				{
					Call(b, name);
				}
			}
		}

		static object Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			return m == null ? null : Invoke(b, m, null);
		}

		static void Resume(Coroutine co)
		{
			if (co.done)
			{
				return;
			}
			if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
			{
				co.done = true;
				return;
			}
			if ((co.waitFor != null && !co.waitFor.done) || Time.now < co.resumeAt || co.lastFrame == FrameCount)
			{
				return;
			}
			co.waitFor = null;
			Step(co);
		}

		// Runs the coroutine to its next yield and notes what it waits for.
		static void Step(Coroutine co)
		{
			co.lastFrame = FrameCount;
			co.resumeAt = 0f;
			while (true)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					LogException(e);
					co.done = true;
					return;
				}
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
					{
						co.done = true;
						return;
					}
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				if (y is WaitForSeconds w)
				{
					co.resumeAt = Time.now + w.seconds;
				}
				else if (y is Coroutine other && !other.done)
				{
					co.waitFor = other;
				}
				// A null or any other yielded value resumes next frame; Unity resumes
				// WaitForEndOfFrame later in the same frame.
				return;
			}
		}

		static void EndOfFrame()
		{
			while (toDestroy.Count > 0)
			{
				Object[] batch = toDestroy.ToArray();
				toDestroy.Clear();
				foreach (Object o in batch)
				{
					DestroyNow(o);
				}
			}
			objects.RemoveAll(go => go.destroyed);
			cameras.RemoveAll(c => c.destroyed);
			if (pendingScene == null)
			{
				return;
			}
			string name = pendingScene;
			pendingScene = null;
			if (!pendingAdditive)
			{
				// Every object goes, unlike Unity, which keeps objects marked with
				// DontDestroyOnLoad across a single load.
				foreach (GameObject go in objects.ToArray())
				{
					DestroyNow(go);
				}
				objects.Clear();
				cameras.Clear();
				coroutines.Clear();
				ActiveScene = name;
			}
			Output("scene: " + name);
			if (!Scenes.TryGetValue(name, out Action build))
			{
				LogException(new UnityException("Scene '" + name + "' couldn't be loaded because it has not been added to the host's scene table"));
				return;
			}
			building = new List<MonoBehaviour>();
			try
			{
				build();
			}
			finally
			{
				List<MonoBehaviour> built = building;
				building = null;
				foreach (MonoBehaviour b in built)
				{
					if (!b.destroyed && b.gameObject.activeInHierarchy)
					{
						Awaken(b);
					}
				}
			}
		}
	}
}

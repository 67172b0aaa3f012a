// Stand-in for the Unity engine: objects, game objects, components, transforms and the script base classes.
// Names, tags, active state, hierarchy, components by type and by name, Instantiate (a whole clone), Destroy at the end of
// the frame, DestroyImmediate at once, a destroyed object false as a bool. A placeholder object (what the host builds,
// what a prefab path loads, their children) creates on demand the children and the engine components that code asks of
// it; it never invents a project MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get => objectName;
			set => objectName = value;
		}

		public static implicit operator bool(Object o) => !IsNull(o);

		internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b))
			{
				return true;
			}
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
			{
				return an && bn;
			}
			return false;
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => o is Object u ? this == u : (o == null && IsNull(this));
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().FullName + ")";

		internal Object ShallowCopy() => (Object)MemberwiseClone();

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original))
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			if (original is GameObject go)
			{
				GameObject clone = Engine.Clone(go);
				clone.transform.position = position;
				clone.transform.rotation = rotation;
				return clone;
			}
			if (original is Component c)
			{
				GameObject clone = (GameObject)Instantiate(c.gameObject, position, rotation);
				return clone.GetComponent(c.GetType());
			}
			// An asset (texture, sprite, material, ...): a copy under the same name.
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (!IsNull(obj))
			{
				Engine.DestroyLater(obj);
			}
		}

		public static void DestroyImmediate(Object obj)
		{
			if (!IsNull(obj))
			{
				Engine.DestroyNow(obj);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;

		public bool activeSelf => selfActive;
		internal bool placeholder = true;
		// A collider (what the scene or prefab gives it, by the host's tables): only such an object takes a tap.
		internal bool collider;
		internal bool isAsset;
		// Objects that ride with this one (inspector placeholders of a prefab's scripts): cloned with it, not its children.
		internal readonly List<GameObject> attached = new List<GameObject>();
		string objectTag = "Untagged";

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			components.Add(new RectTransform { gameObject = this });
			if (!asset)
			{
				Engine.Register(this);
			}
		}

		public Transform transform => (Transform)components[0];

		public string tag
		{
			get => objectTag;
			set => objectTag = value;
		}

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentTransform)
				{
					if (!t.gameObject.selfActive)
					{
						return false;
					}
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (selfActive == value)
			{
				return;
			}
			selfActive = value;
			if (value && !isAsset && activeInHierarchy)
			{
				Engine.AwakeTree(this);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(name);
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			// A placeholder makes the engine's own components on demand, never a project script.
			if (placeholder && typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(Component).Assembly && !type.IsAbstract)
			{
				return AddComponent(type);
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
			{
				if (!c.destroyed && Engine.HasTypeName(c.GetType(), type))
				{
					return c;
				}
			}
			Type engineType = typeof(Component).Assembly.GetType("UnityEngine." + type) ?? typeof(Component).Assembly.GetType("UnityEngine.UI." + type);
			return engineType != null ? GetComponent(engineType) : null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is Camera cam)
			{
				Engine.cameras.Add(cam);
			}
			if (!isAsset && activeInHierarchy)
			{
				Engine.Awaken(c);
			}
			return c;
		}

		public override string ToString() => name + " (UnityEngine.GameObject)";
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get => owner;
			internal set => owner = value;
		}

		public Transform transform => owner.transform;

		public string tag
		{
			get => owner.tag;
			set => owner.tag = value;
		}

		public override string name
		{
			get => owner.name;
			set => owner.name = value;
		}

		public T GetComponent<T>() => owner.GetComponent<T>();
		public Component GetComponent(Type type) => owner.GetComponent(type);
		public Component GetComponent(string type) => owner.GetComponent(type);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get => isEnabled;
			set => isEnabled = value;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		// Calls the named method; when it returns an IEnumerator, that runs as a coroutine.
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object result;
			try
			{
				result = m.Invoke(this, null);
			}
			catch (TargetInvocationException thrown) when (thrown.InnerException != null)
			{
				// The method's own exception goes on up to the caller, as it does in Unity.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(thrown.InnerException).Throw();
				throw;
			}
			return result is IEnumerator e ? Engine.StartCoroutine(this, e) : null;
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 worldPosition;
		Quaternion worldRotation = Quaternion.identity;
		Vector3 scale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get => worldPosition;
			set
			{
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform c in children)
				{
					c.position = c.position + delta;
				}
			}
		}

		public Quaternion rotation
		{
			get => worldRotation;
			set => worldRotation = value;
		}

		public Vector3 eulerAngles
		{
			get => worldRotation.euler;
			set => worldRotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 localScale
		{
			get => scale;
			set => scale = value;
		}

		public Transform parent
		{
			get => parentTransform;
			set => SetParent(value);
		}

		public void SetParent(Transform p)
		{
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
		}

		// A placeholder grows the children that code asks for.
		public Transform GetChild(int index)
		{
			while (index >= children.Count && gameObject.placeholder && index < 1000)
			{
				var child = new GameObject(name + "_Child" + children.Count, gameObject.isAsset);
				child.transform.position = worldPosition;
				child.transform.SetParent(this);
			}
			if (index < 0 || index >= children.Count)
			{
				throw new UnityException("Transform child out of bounds");
			}
			return children[index];
		}

		public void Translate(float x, float y, float z)
		{
			position = position + new Vector3(x, y, z);
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 offsetMin { get; set; }
		public Vector2 offsetMax { get; set; }
		public Vector2 sizeDelta { get; set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message)
		{
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// A running coroutine; yielding it waits until it ends.
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float resumeAt;
		internal Coroutine waitFor;
		internal int lastFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}
	}

	public class AsyncOperation : YieldInstruction
	{
	}
}

// Stand-in for the Unity engine: uGUI components, the event system, scene management, image effects, and the few
// namespaces the scripts import without using. Nothing is drawn: components hold their values.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public bool raycastTarget { get; set; } = true;
		Material own;

		// Unset, it answers with a default material, never null, as Unity's does.
		public Material material
		{
			get => own ??= new Material { name = "Default UI Material" };
			set => own = value;
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
		/// <summary>
		/// Unity clamps this to 0..1; the stub stores any value.
		/// </summary>
		public float fillAmount { get; set; } = 1f;
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
		public int resizeTextMaxSize { get; set; } = 40;
	}

	public struct SpriteState
	{
		public Sprite highlightedSprite { get; set; }
		public Sprite pressedSprite { get; set; }
	}

	public class Selectable : Behaviour
	{
		public bool interactable { get; set; } = true;
		public SpriteState spriteState { get; set; }
	}

	public class Button : Selectable
	{
	}

	public class Slider : Selectable
	{
		/// <summary>
		/// Unity clamps this to minValue..maxValue (0..1 by default); the stub stores any value.
		/// </summary>
		public float value { get; set; }
		public RectTransform handleRect { get; set; }
	}

	public abstract class LayoutGroup : Behaviour
	{
		public RectOffset padding { get; set; } = new RectOffset();
	}

	public class GridLayoutGroup : LayoutGroup
	{
		public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
		public Vector2 spacing { get; set; }
	}

	// No layout is computed, so no UI element stands under a point: the list comes back empty.
	public class GraphicRaycaster : Behaviour
	{
		public void Raycast(EventSystems.PointerEventData eventData, List<EventSystems.RaycastResult> resultAppendList)
		{
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		static EventSystem system;

		/// <summary>
		/// Never null here, unlike Unity, where it is null while no EventSystem is active.
		/// </summary>
		public static EventSystem current => system ??= new EventSystem();

		// No UI geometry exists, so the pointer is never over a UI element.
		public bool IsPointerOverGameObject() => false;
		public bool IsPointerOverGameObject(int pointerId) => false;
	}

	public class PointerEventData
	{
		public PointerEventData(EventSystem eventSystem)
		{
		}

		public Vector2 position { get; set; }
	}

	public struct RaycastResult
	{
		public GameObject gameObject { get; set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string sceneName;

		public string name => sceneName;
	}

	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	// LoadScene builds the next scene from the host's scene table at the end of the frame; an additive load keeps the
	// objects already there and the active scene.
	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { sceneName = Engine.ActiveScene };

		public static void LoadScene(string sceneName)
		{
			Engine.RequestScene(sceneName);
		}

		public static void LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			Engine.RequestScene(sceneName, mode == LoadSceneMode.Additive);
		}
	}
}

namespace UnityStandardAssets.ImageEffects
{
	// The blur effect on a camera: nothing is drawn, its enabled state is kept.
	public class Blur : UnityEngine.MonoBehaviour
	{
	}
}

// Namespaces that some scripts import and use nothing from.
namespace UnityEngine.Events
{
	internal static class Imported
	{
	}
}

namespace UnityEngine.Audio
{
	internal static class Imported
	{
	}
}

namespace UnityEngine.Networking
{
	internal static class Imported
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	internal static class Imported
	{
	}
}

namespace UnityEngine.Serialization
{
	internal static class Imported
	{
	}
}

namespace UnityEngine.Scripting
{
	internal static class Imported
	{
	}
}

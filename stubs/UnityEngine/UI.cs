// Stand-in for the Unity engine, which can't be had here: the UI, event-system and scene-management types the scripts use.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;
		/// <summary>Clamped to 0..1, as in Unity.</summary>
		public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
	}

	public class Button : Behaviour
	{
		/// <summary>The button's own image.</summary>
		public Image image => GetComponent<Image>();
	}
}

namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		public float alpha = 1;
	}
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData { }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Named by the scripts' usings; they load scenes through Application.</summary>
	public static class SceneManager { }
}

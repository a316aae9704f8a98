// Stand-in for the Unity engine's UI, event and scene namespaces (not the engine): Text, Image and Slider hold their values; PointerEventData and the pointer handlers are the types that the scripts name.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;
		public Color color = Color.white;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Slider : Behaviour
	{
		float current;
		public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement { }

namespace UnityStandardAssets.ImageEffects { }

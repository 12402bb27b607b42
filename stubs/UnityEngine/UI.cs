// Stand-in for the game engine's UI package, not the package: plain components with the fields
// that src/ reads and writes.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
		public Font font;
		public int fontSize = 14;
		public Color color;
	}

	public struct ColorBlock
	{
		public Color normalColor, highlightedColor, disabledColor;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public ColorBlock colors;
	}

	public class RawImage : Component
	{
		public Texture texture;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Scrollbar : Component
	{
		public float value;
	}
}

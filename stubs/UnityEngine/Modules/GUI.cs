// Stand-in for UnityEngine.Font and the old GUI classes (GUI, GUIElement, GUIText, GUITexture; Unity engine, not available here): a GUIText keeps its text and a GUITexture its texture; no GUI is drawn, so a GUI button is never pressed.
namespace UnityEngine
{
	public sealed class Font : Object
	{
	}

	public class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
	}

	public class GUIElement : Behaviour
	{
	}

	public sealed class GUIText : GUIElement
	{
		public string text { get; set; }
	}

	public sealed class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
	}
}

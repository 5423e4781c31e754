// Stand-in for UnityEngine.Sprite and UnityEngine.U2D.SpriteAtlas (Unity engine, not available here): a sprite keeps its texture, rectangle and pivot; nothing is drawn.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
		Sprite() { }

		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		/// <summary>In pixels from the rectangle's bottom-left corner, as Unity reports it.</summary>
		public Vector2 pivot { get; private set; }

		/// <summary>pivot is given relative to the rectangle (0..1).</summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite
			{
				texture = texture,
				rect = rect,
				pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height)
			};
		}
	}
}

namespace UnityEngine.U2D
{
	/// <summary>A packed set of sprites; the game only names the namespace.</summary>
	public class SpriteAtlas : Object
	{
	}
}

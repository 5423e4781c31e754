// Stand-in for UnityEngine.Material, Renderer, SpriteRenderer, MeshRenderer and TextMesh (Unity engine, not available here): they keep the values set on them and draw nothing.
namespace UnityEngine
{
	public class Material : Object
	{
		public Material(Material source)
		{
			if (source == null) return;
			color = source.color;
			mainTexture = source.mainTexture;
			name = source.name;
		}

		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		[SerializeField] bool m_Enabled = true;
		[SerializeField] int m_SortingOrder;
		[SerializeField] Material m_Material;
		bool m_OwnMaterial;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public int sortingOrder
		{
			get { return m_SortingOrder; }
			set { m_SortingOrder = value; }
		}

		/// <summary>As in Unity, the first read gives this renderer its own copy of the material.</summary>
		public Material material
		{
			get
			{
				if (!m_OwnMaterial)
				{
					m_Material = new Material(m_Material);
					m_OwnMaterial = true;
				}
				return m_Material;
			}
			set
			{
				m_Material = value;
				m_OwnMaterial = true;
			}
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] Color m_Color = Color.white;

		public Sprite sprite
		{
			get { return m_Sprite; }
			set { m_Sprite = value; }
		}

		public Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public sealed class TextMesh : Component
	{
		[SerializeField] string m_Text = "";

		public string text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
	}
}

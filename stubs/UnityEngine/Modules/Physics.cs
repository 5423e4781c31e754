// Stand-in for UnityEngine.Collider, BoxCollider, Collider2D and BoxCollider2D (Unity engine, not available here): they keep their enabled flag; no physics runs (the host sends taps to objects itself).
namespace UnityEngine
{
	public class Collider : Component
	{
		[SerializeField] bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}
	}

	public class BoxCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public sealed class BoxCollider2D : Collider2D
	{
	}
}

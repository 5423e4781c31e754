// Stand-in for UnityEngine.CanvasGroup (Unity engine, not available here): keeps the group alpha; nothing is drawn.
namespace UnityEngine
{
	public sealed class CanvasGroup : Behaviour
	{
		[SerializeField] float m_Alpha = 1f;

		/// <summary>Clamped to 0..1 as in Unity.</summary>
		public float alpha
		{
			get { return m_Alpha; }
			set { m_Alpha = Mathf.Clamp01(value); }
		}
	}
}

// Stand-in for UnityEngine.UI.BaseMeshEffect, Shadow and Outline (Unity UI, not available here): keep their effect colour and distance, draw nothing.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class BaseMeshEffect : UIBehaviour
	{
	}

	public class Shadow : BaseMeshEffect
	{
		[SerializeField]
		Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);

		[SerializeField]
		Vector2 m_EffectDistance = new Vector2(1f, -1f);

		public Color effectColor
		{
			get { return m_EffectColor; }
			set { m_EffectColor = value; }
		}

		/// <summary>Each axis is limited to ±600, as in Unity.</summary>
		public Vector2 effectDistance
		{
			get { return m_EffectDistance; }
			set
			{
				m_EffectDistance = new Vector2(Mathf.Clamp(value.x, -600f, 600f), Mathf.Clamp(value.y, -600f, 600f));
			}
		}
	}

	public class Outline : Shadow
	{
	}
}

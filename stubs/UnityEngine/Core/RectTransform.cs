// Stand-in for UnityEngine.RectTransform (Unity engine, not available here): a Transform with UI anchors, pivot and size; anchoredPosition is kept as the local x/y position, and the rect follows sizeDelta (plus the parent's size where anchors stretch).
using System;

namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		internal Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
		internal Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
		internal Vector2 m_SizeDelta = new Vector2(100f, 100f);
		internal Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

		public RectTransform() { }

		public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
		public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
		public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
		public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }

		/// <summary>
		/// Here anchoredPosition is just the local x and y position; in Unity it is measured from
		/// the anchor reference point, so the two differ whenever the anchors do not sit at the
		/// parent's pivot.
		/// </summary>
		public Vector2 anchoredPosition
		{
			get { return new Vector2(m_LocalPosition.x, m_LocalPosition.y); }
			set { m_LocalPosition = new Vector3(value.x, value.y, m_LocalPosition.z); }
		}
		public Vector3 anchoredPosition3D
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		Vector2 ParentSize()
		{
			RectTransform p = m_Parent as RectTransform;
			return p == null ? Vector2.zero : p.rect.size;
		}

		public Rect rect
		{
			get
			{
				Vector2 size = m_SizeDelta + Vector2.Scale(m_AnchorMax - m_AnchorMin, ParentSize());
				return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
			}
		}

		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
			set
			{
				Vector2 d = value - offsetMin;
				m_SizeDelta -= d;
				anchoredPosition += Vector2.Scale(d, Vector2.one - m_Pivot);
			}
		}
		public Vector2 offsetMax
		{
			get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
			set
			{
				Vector2 d = value - offsetMax;
				m_SizeDelta += d;
				anchoredPosition += Vector2.Scale(d, m_Pivot);
			}
		}

		internal override void CopyLocalFrom(Transform src)
		{
			base.CopyLocalFrom(src);
			RectTransform r = src as RectTransform;
			if (r == null) return;
			m_AnchorMin = r.m_AnchorMin;
			m_AnchorMax = r.m_AnchorMax;
			m_SizeDelta = r.m_SizeDelta;
			m_Pivot = r.m_Pivot;
		}
	}
}

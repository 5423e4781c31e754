// Stand-in for UnityEngine.UI.ScrollRect (Unity UI, not available here): keeps its content and normalized scroll position; a change invokes onValueChanged. Nothing is dragged or laid out.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class ScrollRect : UIBehaviour
	{
		[Serializable]
		public class ScrollRectEvent : UnityEvent<Vector2> { }

		[SerializeField]
		RectTransform m_Content;

		// (0, 1) is the top-left end, where a vertical list starts in Unity.
		[SerializeField]
		Vector2 m_NormalizedPosition = new Vector2(0f, 1f);

		[SerializeField]
		ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

		public RectTransform content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}

		public ScrollRectEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		public Vector2 normalizedPosition
		{
			get { return m_NormalizedPosition; }
			set
			{
				if (m_NormalizedPosition == value) return;
				m_NormalizedPosition = value;
				m_OnValueChanged.Invoke(m_NormalizedPosition);
			}
		}

		public float horizontalNormalizedPosition
		{
			get { return m_NormalizedPosition.x; }
			set { normalizedPosition = new Vector2(value, m_NormalizedPosition.y); }
		}

		public float verticalNormalizedPosition
		{
			get { return m_NormalizedPosition.y; }
			set { normalizedPosition = new Vector2(m_NormalizedPosition.x, value); }
		}
	}
}

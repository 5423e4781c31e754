// Stand-in for UnityEngine.UI.InputField (Unity UI, not available here): keeps its text and shows it in its text component; a change invokes onValueChanged; onEndEdit is invoked by whoever ends an edit. Nothing is typed.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
		[Serializable]
		public class OnChangeEvent : UnityEvent<string> { }

		[Serializable]
		public class SubmitEvent : UnityEvent<string> { }

		[SerializeField]
		Text m_TextComponent;

		[SerializeField]
		string m_Text = "";

		[SerializeField]
		OnChangeEvent m_OnValueChanged = new OnChangeEvent();

		[SerializeField]
		SubmitEvent m_OnEndEdit = new SubmitEvent();

		public Text textComponent
		{
			get { return m_TextComponent; }
			set { m_TextComponent = value; }
		}

		public OnChangeEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		public SubmitEvent onEndEdit
		{
			get { return m_OnEndEdit; }
			set { m_OnEndEdit = value; }
		}

		/// <summary>Null is stored as an empty string; a different value is shown and invokes onValueChanged, as in Unity.</summary>
		public string text
		{
			get { return m_Text; }
			set
			{
				string v = value ?? "";
				if (m_Text == v) return;
				m_Text = v;
				if (m_TextComponent != null) m_TextComponent.text = v;
				m_OnValueChanged.Invoke(v);
			}
		}
	}
}

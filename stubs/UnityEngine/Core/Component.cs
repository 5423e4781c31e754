// Stand-in for UnityEngine.Component and UnityEngine.Behaviour (Unity engine, not available here): a part attached to a GameObject; Behaviour adds the enabled flag that drives OnEnable/OnDisable.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public Component() { m_GameObject = Engine.s_ConstructingFor; }

		/// <summary>
		/// After the component is destroyed this still returns its GameObject, and transform still
		/// returns its Transform. Unity throws a MissingReferenceException for both.
		/// </summary>
		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return (object)m_GameObject == null ? null : m_GameObject.m_Transform; } }

		internal override string GetName() { return (object)m_GameObject == null ? base.GetName() : m_GameObject.name; }
		internal override void SetName(string value) { if ((object)m_GameObject == null) base.SetName(value); else m_GameObject.name = value; }

		public bool CompareTag(string tag) { return m_GameObject.CompareTag(tag); }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { m_GameObject.SendMessageUpwards(methodName, value, options); }
		public void BroadcastMessage(string methodName) { m_GameObject.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object parameter) { m_GameObject.BroadcastMessage(methodName, parameter); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, options); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, parameter, options); }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				Engine.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && !m_Destroyed && (object)m_GameObject != null && m_GameObject.m_Live; }
		}
	}
}

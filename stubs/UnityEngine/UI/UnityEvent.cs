// Stand-in for UnityEngine.Events (UnityEvent, UnityAction; Unity engine, not available here): listeners added at run time are called in order by Invoke.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	public abstract class UnityEventBase
	{
		// Run-time listeners are not serialized in Unity, so a cloned object starts without them.
		[NonSerialized]
		List<Delegate> m_Calls;

		internal void AddCall(Delegate call)
		{
			if (call == null) return;
			if (m_Calls == null) m_Calls = new List<Delegate>();
			m_Calls.Add(call);
		}

		internal void RemoveCall(Delegate call)
		{
			if (m_Calls == null || call == null) return;
			m_Calls.RemoveAll(c => c.Equals(call));
		}

		// A copy is walked, so a listener may add or remove listeners while the event runs.
		internal Delegate[] GetCalls()
		{
			return m_Calls == null ? new Delegate[0] : m_Calls.ToArray();
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { AddCall(call); }
		public void RemoveListener(UnityAction call) { RemoveCall(call); }

		public void Invoke()
		{
			foreach (Delegate call in GetCalls()) ((UnityAction)call)();
		}
	}

	[Serializable]
	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { AddCall(call); }
		public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }

		public void Invoke(T0 arg0)
		{
			foreach (Delegate call in GetCalls()) ((UnityAction<T0>)call)(arg0);
		}
	}
}

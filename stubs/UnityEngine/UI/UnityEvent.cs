// Stand-in for UnityEngine.Events (UnityEvent, UnityAction; Unity engine, not available here): Invoke calls the persistent listeners that the scene binds (a method of an object, copied with the object), then the listeners added at run time, in order.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	/// <summary>A listener bound in the scene: a method, with no arguments, of an object.</summary>
	[Serializable]
	class PersistentCall
	{
		[SerializeField] internal Object m_Target;
		[SerializeField] internal string m_MethodName;
	}

	[Serializable]
	public abstract class UnityEventBase
	{
		[SerializeField]
		List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

		/// <summary>Binds the target's method as the editor does (the host's scenes bind their buttons so).</summary>
		internal void AddPersistentCall(Object target, string methodName)
		{
			m_PersistentCalls.Add(new PersistentCall { m_Target = target, m_MethodName = methodName });
		}

		internal bool HasPersistentCall(Object target, string methodName)
		{
			return m_PersistentCalls.Exists(c => c.m_Target == target && c.m_MethodName == methodName);
		}

		// A call whose target was destroyed is skipped, as in Unity.
		internal void InvokePersistent()
		{
			foreach (PersistentCall call in m_PersistentCalls.ToArray())
			{
				if (call.m_Target == null) continue;
				for (Type t = call.m_Target.GetType(); t != null; t = t.BaseType)
				{
					MethodInfo method = t.GetMethod(call.m_MethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
					if (method == null) continue;
					((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), call.m_Target, method))();
					break;
				}
			}
		}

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
			InvokePersistent();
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

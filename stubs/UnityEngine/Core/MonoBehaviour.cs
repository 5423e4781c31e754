// Stand-in for UnityEngine.MonoBehaviour (Unity engine, not available here): a script component; Engine calls its Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy by name, runs its coroutines and Invokes.
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_OnEnableCalled;
		internal bool m_Started;
		internal int m_Order;

		// ---- coroutines ----
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = Engine.CallForEnumerator(this, methodName, value);
			if (routine == null) return null;
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, c => c.m_Routine == routine); }
		public void StopCoroutine(Coroutine routine) { if (routine != null) Engine.StopCoroutines(this, c => c == routine); }
		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.m_MethodName == methodName); }

		// ---- invokes ----
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		/// <summary>
		/// Unity also has CancelInvoke(string) to cancel the invokes of one method; only the form
		/// without a name exists here.
		/// </summary>
		public void CancelInvoke() { Engine.CancelInvokes(this, null); }
	}
}

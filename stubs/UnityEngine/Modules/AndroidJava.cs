// Stand-in for UnityEngine.AndroidJavaClass (Unity's Java bridge, not available here): there is no Java, so each call is logged and returns the default value.
using System;

namespace UnityEngine
{
	public class AndroidJavaClass : IDisposable
	{
		readonly string m_ClassName;

		public AndroidJavaClass(string className)
		{
			m_ClassName = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("[Java stand-in] " + m_ClassName + "." + methodName + " (no Java here)");
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Debug.Log("[Java stand-in] " + m_ClassName + "." + methodName + " (no Java here)");
			return default(T);
		}

		public void Dispose()
		{
		}
	}
}

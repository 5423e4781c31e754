// Stand-in for UnityEngine.ScriptableObject (Unity engine, not available here): a data asset; CreateInstance makes one and calls its Awake/OnEnable by name.
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
			so.m_Name = "";
			Engine.CallIfDefined(so, "Awake");
			Engine.CallIfDefined(so, "OnEnable");
			return so;
		}
	}
}

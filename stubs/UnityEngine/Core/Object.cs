// Stand-in for UnityEngine.Object (Unity engine, not available here): base of engine objects; a destroyed object compares equal to null as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_NextInstanceID = 0;

		internal string m_Name;
		internal int m_InstanceID;
		internal bool m_Destroyed;
		internal bool m_Dying;

		public Object()
		{
			m_InstanceID = ++s_NextInstanceID;
		}

		public string name
		{
			// Reading the name of a destroyed object still returns the stored name here; Unity
			// throws a MissingReferenceException.
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() { return m_Name ?? ""; }
		internal virtual void SetName(string value) { m_Name = value; }

		public HideFlags hideFlags { get; set; }

		public int GetInstanceID() { return m_InstanceID; }

		public override int GetHashCode() { return m_InstanceID; }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (o == null && other != null && !(other is Object)) return false;
			return CompareBaseObjects(this, o);
		}

		static bool IsNullOrDestroyed(Object o)
		{
			return (object)o == null || o.m_Destroyed;
		}

		static bool CompareBaseObjects(Object a, Object b)
		{
			bool aNull = IsNullOrDestroyed(a), bNull = IsNullOrDestroyed(b);
			if (aNull && bNull) return true;
			if (aNull || bNull) return false;
			return ReferenceEquals(a, b);
		}

		public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
		public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }
		public static implicit operator bool(Object exists) { return !IsNullOrDestroyed(exists); }

		public override string ToString()
		{
			return IsNullOrDestroyed(this) ? "null" : name + " (" + GetType().FullName + ")";
		}

		// ---- destruction ----
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNullOrDestroyed(obj)) return;
			Engine.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		/// <summary>
		/// allowDestroyingAssets is ignored here, so an asset is destroyed like a scene object;
		/// Unity refuses to destroy an asset unless it is true and logs an error.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNullOrDestroyed(obj)) return;
			Engine.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNullOrDestroyed(target)) return;
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component c) go = c.gameObject;
			if ((object)go == null) return;
			if (go.transform.parent != null)
			{
				Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
				return;
			}
			go.m_SceneHandle = SceneManagement.SceneManager.DontDestroyOnLoadHandle;
		}

		// ---- instantiation ----
		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.InstantiateObject(original, null, false, null, null);
		}
		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Engine.InstantiateObject(original, parent, false, null, null);
		}

		// ---- finding ----
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T), false); }
		public static Object FindObjectOfType(Type type) { return FindObjectOfType(type, false); }
		public static Object FindObjectOfType(Type type, bool includeInactive)
		{
			foreach (Object o in Engine.FindObjects(type, includeInactive)) return o;
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType<T>(false); }
		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in Engine.FindObjects(typeof(T), includeInactive)) list.Add((T)o);
			return list.ToArray();
		}
	}
}

// The engine player's part of Unity (not a Unity API): Instantiate's deep copy. Clones a GameObject with its children and components, copies their fields, and points references inside the cloned tree at the clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static partial class Engine
	{
		internal static Object InstantiateObject(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject srcGo = original as GameObject;
			if ((object)srcGo == null && original is Component comp) srcGo = comp.gameObject;
			if ((object)srcGo == null)
			{
				Object copy = (Object)NewInstance(original.GetType());
				map[original] = copy;
				CopyFields(original, copy, map);
				copy.m_Name = original.name + "(Clone)";
				return copy;
			}

			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			List<GameObject> made = new List<GameObject>();
			GameObject clone = CloneTree(srcGo, map, pairs, made);
			foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
			clone.m_Name = srcGo.name + "(Clone)";

			Transform ct = clone.m_Transform;
			if (position.HasValue)
			{
				if ((object)parent != null && !parent.m_Destroyed) Attach(ct, parent);
				ct.position = position.Value;
				ct.rotation = rotation ?? Quaternion.identity;
			}
			else if ((object)parent != null && !parent.m_Destroyed)
			{
				if (worldSpace)
				{
					Transform st = srcGo.m_Transform;
					ct.m_LocalPosition = st.position;
					ct.m_LocalRotation = st.rotation;
					ct.m_LocalScale = st.lossyScale;
					Vector3 wp = ct.m_LocalPosition, ws = ct.m_LocalScale;
					Quaternion wr = ct.m_LocalRotation;
					Attach(ct, parent);
					ct.position = wp;
					ct.rotation = wr;
					Vector3 ps = parent.lossyScale;
					ct.m_LocalScale = new Vector3(ps.x == 0f ? ws.x : ws.x / ps.x, ps.y == 0f ? ws.y : ws.y / ps.y, ps.z == 0f ? ws.z : ws.z / ps.z);
				}
				else Attach(ct, parent);
			}

			foreach (GameObject g in made) g.m_Building = false;
			RefreshActive(clone);
			if (original is GameObject) return clone;
			object result;
			return map.TryGetValue(original, out result) ? (Object)result : null;
		}

		static void Attach(Transform child, Transform parent)
		{
			child.m_Parent = parent;
			parent.m_Children.Add(child);
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs, List<GameObject> made)
		{
			GameObject g = new GameObject(src.m_Name, false, src.m_Transform is RectTransform, true);
			made.Add(g);
			g.m_ActiveSelf = src.m_ActiveSelf;
			g.tag = src.tag;
			g.layer = src.layer;
			g.hideFlags = src.hideFlags;
			g.m_Transform.CopyLocalFrom(src.m_Transform);
			map[src] = g;
			map[src.m_Transform] = g.m_Transform;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed) continue;
				Component nc = CreateComponent(g, c.GetType());
				map[c] = nc;
				pairs.Add(new KeyValuePair<Component, Component>(c, nc));
			}
			foreach (Transform child in src.m_Transform.m_Children)
			{
				if (child.m_Destroyed) continue;
				GameObject cg = CloneTree(child.gameObject, map, pairs, made);
				Attach(cg.m_Transform, g.m_Transform);
			}
			return g;
		}

		static bool IsCoreType(Type t)
		{
			return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
				|| t == typeof(ScriptableObject) || t == typeof(Transform) || t == typeof(RectTransform) || t == typeof(GameObject) || t == typeof(object);
		}

		static object NewInstance(Type t)
		{
			try { return Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
		}

		// Unity's rule: serialized fields (public or [SerializeField], of a type Unity serializes) are copied, containers and
		// [Serializable] values get copies of their own, and references into the cloned tree point at the clones; other
		// fields of game classes keep what the clone's constructor gave them (so no runtime state is shared between copies).
		// Stand-ins for engine/library components (UnityEngine.*, TMPro, Spine, DG) keep their values in plain fields and
		// auto-properties, so all their fields are copied.
		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType(); t != null && !IsCoreType(t); t = t.BaseType)
			{
				bool standIn = IsStandIn(t);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (!standIn && !IsClonedField(f)) continue;
					f.SetValue(dst, CloneValue(f.GetValue(src), map, true, 0));
				}
			}
			if (src is Behaviour sb && dst is Behaviour db) db.m_Enabled = sb.m_Enabled;
		}

		static bool IsStandIn(Type t)
		{
			string ns = t.Namespace ?? "";
			return ns == "UnityEngine" || ns.StartsWith("UnityEngine.") || ns == "TMPro" || ns.StartsWith("Spine") || ns.StartsWith("DG.");
		}

		static bool IsClonedField(FieldInfo f)
		{
			if (!JsonUtility.IsSerializedField(f)) return false;
			Type t = f.FieldType;
			if (t.IsArray) t = t.GetElementType();
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
			return typeof(Object).IsAssignableFrom(t) || JsonUtility.IsSerializableType(f.FieldType);
		}

		static object CloneValue(object v, Dictionary<object, object> map, bool deep, int depth)
		{
			// A null field stays null in the copy here, while Unity's serializer gives a null
			// [Serializable] class field a new instance.
			if (v == null) return null;
			object mapped;
			if (v is Object o) return map.TryGetValue(o, out mapped) ? mapped : o;
			Type t = v.GetType();
			// A struct is copied as one value, so an array or list held inside a [Serializable]
			// struct stays shared with the original here; Unity gives the clone its own copy.
			if (t.IsValueType || v is string || v is Delegate || v is Type) return v;
			// Two fields that point at the same object get one shared copy through map here,
			// whereas Unity's serializer gives each such field its own copy unless it is marked
			// [SerializeReference].
			if (map.TryGetValue(v, out mapped)) return mapped;
			if (v is Array arr && arr.Rank == 1)
			{
				Type et = t.GetElementType();
				if (et.IsPrimitive || et.IsEnum || et == typeof(string))
				{
					object c = arr.Clone();
					map[v] = c;
					return c;
				}
				Array copy = Array.CreateInstance(et, arr.Length);
				map[v] = copy;
				for (int i = 0; i < arr.Length; i++) copy.SetValue(CloneValue(arr.GetValue(i), map, deep, depth + 1), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v;
				IList copy = (IList)Activator.CreateInstance(t, src.Count);
				map[v] = copy;
				foreach (object e in src) copy.Add(CloneValue(e, map, deep, depth + 1));
				return copy;
			}
			// Only types from this assembly are deep-copied; a [Serializable] object of a type
			// from any other assembly keeps the original reference, which Unity would copy.
			if (deep && depth < 10 && t.Assembly == typeof(Engine).Assembly && (t.IsSerializable || IsStandIn(t)))
			{
				object copy = NewInstance(t);
				map[v] = copy;
				for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
					foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!typeof(Delegate).IsAssignableFrom(f.FieldType) && IsClonedField(f))
							f.SetValue(copy, CloneValue(f.GetValue(v), map, true, depth + 1));
				return copy;
			}
			return v;
		}
	}
}

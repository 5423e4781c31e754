// Stand-in for UnityEngine.JsonUtility (Unity engine, not available here): hands on to Newtonsoft.Json with Unity's rules: public fields and [SerializeField] private fields (no properties), nested [Serializable] types, arrays and List<T>; UnityEngine.Object references are left out.
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	public static class JsonUtility
	{
		sealed class UnityContractResolver : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				List<MemberInfo> members = new List<MemberInfo>();
				List<Type> chain = new List<Type>();
				for (Type t = objectType; t != null && t != typeof(object) && !IsEngineBase(t); t = t.BaseType) chain.Insert(0, t);
				HashSet<string> names = new HashSet<string>();
				foreach (Type t in chain)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!IsSerializedField(f) || !IsSerializableType(f.FieldType)) continue;
						if (names.Add(f.Name)) members.Add(f);
					}
				}
				return members;
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				JsonProperty p = base.CreateProperty(member, memberSerialization);
				p.Readable = true;
				p.Writable = true;
				p.PropertyName = member.Name;
				Type ft = ((FieldInfo)member).FieldType;
				if (ft == typeof(string) || ft.IsArray || (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)))
					p.ValueProvider = new EmptyForNull(p.ValueProvider, ft);
				return p;
			}

			protected override JsonObjectContract CreateObjectContract(Type objectType)
			{
				JsonObjectContract c = base.CreateObjectContract(objectType);
				if (c.DefaultCreator == null && !objectType.IsAbstract && !objectType.IsInterface)
					c.DefaultCreator = () => System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(objectType);
				return c;
			}
		}

		// Unity writes a null string as "" and a null array or list as [].
		sealed class EmptyForNull : IValueProvider
		{
			readonly IValueProvider m_Inner;
			readonly Type m_Type;
			public EmptyForNull(IValueProvider inner, Type type) { m_Inner = inner; m_Type = type; }
			public void SetValue(object target, object value) { m_Inner.SetValue(target, value); }
			public object GetValue(object target)
			{
				object v = m_Inner.GetValue(target);
				if (v != null) return v;
				if (m_Type == typeof(string)) return "";
				if (m_Type.IsArray) return Array.CreateInstance(m_Type.GetElementType(), 0);
				return Activator.CreateInstance(m_Type);
			}
		}

		static bool IsEngineBase(Type t)
		{
			return t == typeof(Object) || t == typeof(ScriptableObject) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour);
		}

		internal static bool IsSerializedField(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral) return false;
			if (f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		internal static bool IsSerializableType(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableElement(t.GetGenericArguments()[0]);
			return IsSerializableElement(t);
		}

		static bool IsSerializableElement(Type t)
		{
			if (typeof(Object).IsAssignableFrom(t)) return false;
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
			if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))) return false;
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract) return false;
			if (t.IsGenericType && t.Namespace != null && t.Namespace.StartsWith("System")) return false;
			return t.IsSerializable || t.Namespace == "UnityEngine";
		}

		/// <summary>
		/// Parse and conversion errors are logged as warnings and marked handled, so malformed JSON
		/// gives a partial or null result here; Unity's JsonUtility throws an ArgumentException
		/// instead.
		/// </summary>
		static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
		{
			ContractResolver = new UnityContractResolver(),
			ObjectCreationHandling = ObjectCreationHandling.Replace,
			ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
			ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
			MissingMemberHandling = MissingMemberHandling.Ignore,
			DateParseHandling = DateParseHandling.None,
			NullValueHandling = NullValueHandling.Include,
			Error = (s, e) => { Debug.LogWarning("JsonUtility: " + e.ErrorContext.Error.Message); e.ErrorContext.Handled = true; }
		};

		public static string ToJson(object obj) { return ToJson(obj, false); }
		public static string ToJson(object obj, bool prettyPrint)
		{
			if (obj == null) return "";
			// A top-level array or list is written as a JSON array here; Unity's ToJson supports
			// only objects at the top level and writes "{}" for an array.
			return JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, s_Settings);
		}

		public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
		public static object FromJson(string json, Type type)
		{
			if (string.IsNullOrEmpty(json)) return null;
			if (typeof(Object).IsAssignableFrom(type))
				throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
			// JSON whose top level is an array or a primitive is read by Newtonsoft here; Unity's
			// FromJson throws an ArgumentException for it.
			return JsonConvert.DeserializeObject(json, type, s_Settings);
		}

		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			if (string.IsNullOrEmpty(json) || objectToOverwrite == null) return;
			JsonConvert.PopulateObject(json, objectToOverwrite, s_Settings);
		}
	}
}

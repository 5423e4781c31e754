// Stand-in for UnityEngine.Resources and UnityEngine.TextAsset (Unity engine, not available here): reads the "Resources" folder beside the program (src/Resources copied by the build); text files give TextAssets, "<path>.json" gives a ScriptableObject, any other Object type without a file gives a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;
		string m_Text;

		public TextAsset() : this("") { }
		public TextAsset(string text)
		{
			m_Text = text ?? "";
			m_Bytes = Encoding.UTF8.GetBytes(m_Text);
		}
		internal TextAsset(byte[] bytes)
		{
			m_Bytes = bytes;
		}

		public string text
		{
			get
			{
				if (m_Text == null)
				{
					m_Text = Encoding.UTF8.GetString(m_Bytes);
					if (m_Text.Length > 0 && m_Text[0] == '\uFEFF') m_Text = m_Text.Substring(1);
				}
				return m_Text;
			}
		}
		public override string ToString() { return text; }
	}

	public static class Resources
	{
		static readonly string[] s_TextExtensions = { ".txt", ".xml", ".json", ".bytes", ".resx", ".csv", ".html", ".htm", ".yaml", ".fnt" };
		static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

		internal static void ClearCache() { s_Cache.Clear(); }

		static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		// Finds "<path>.<ext>" under Resources, matching folder and file names without regard to case (as Unity).
		static string FindFile(string path, string[] extensions)
		{
			if (string.IsNullOrEmpty(path)) return null;
			string dir = Root;
			string[] parts = path.Replace('\\', '/').Trim('/').Split('/');
			for (int i = 0; i < parts.Length - 1; i++)
			{
				dir = FindEntry(dir, parts[i], true);
				if (dir == null) return null;
			}
			if (!Directory.Exists(dir)) return null;
			string last = parts[parts.Length - 1];
			foreach (string ext in extensions)
			{
				string f = FindEntry(dir, last + ext, false);
				if (f != null) return f;
			}
			return null;
		}

		static string FindEntry(string dir, string name, bool directory)
		{
			if (!Directory.Exists(dir)) return null;
			string exact = Path.Combine(dir, name);
			if (directory ? Directory.Exists(exact) : File.Exists(exact)) return exact;
			IEnumerable<string> entries = directory ? Directory.EnumerateDirectories(dir) : Directory.EnumerateFiles(dir);
			foreach (string e in entries)
				if (string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase)) return e;
			return null;
		}

		static string AssetName(string path)
		{
			string p = path.Replace('\\', '/').TrimEnd('/');
			int i = p.LastIndexOf('/');
			return i < 0 ? p : p.Substring(i + 1);
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			string key = systemTypeInstance.FullName + "|" + path.ToLowerInvariant();
			Object cached;
			if (s_Cache.TryGetValue(key, out cached) && cached != null) return cached;
			Object o = LoadUncached(path, systemTypeInstance);
			if (o != null) s_Cache[key] = o;
			return o;
		}

		static Object LoadUncached(string path, Type type)
		{
			if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
			{
				// ScriptableObjects are read from JSON through JsonUtility, unlike Unity, which
				// loads its own serialized asset data.
				string json = FindFile(path, new[] { ".json", ".asset" });
				if (json == null) return null;
				ScriptableObject so = ScriptableObject.CreateInstance(type);
				JsonUtility.FromJsonOverwrite(File.ReadAllText(json), so);
				so.name = AssetName(path);
				return so;
			}
			if (type == typeof(Object) || type == typeof(TextAsset))
			{
				string file = FindFile(path, s_TextExtensions);
				if (file == null) return null;
				TextAsset t = new TextAsset(File.ReadAllBytes(file));
				t.name = AssetName(path);
				return t;
			}
			// Unity returns null for a missing asset of any type; this stub returns null only for
			// ScriptableObject and text types and builds a blank object for every other type.
			return Placeholder(AssetName(path), type);
		}

		// A missing piece of art or sound: a blank object of the asked type, named after the path.
		static Object Placeholder(string name, Type type)
		{
			if (type.IsAbstract) return null;
			if (type == typeof(GameObject)) return Engine.NewPrefab(name);
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = Engine.NewPrefab(name);
				return go.GetComponent(type) ?? go.AddComponent(type);
			}
			Object o;
			try { o = (Object)Activator.CreateInstance(type, true); }
			catch (MissingMethodException) { return null; }
			o.name = name;
			return o;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in LoadAll(path, typeof(T))) list.Add((T)o);
			return list.ToArray();
		}
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			List<Object> list = new List<Object>();
			string dir = Root;
			foreach (string part in (path ?? "").Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				dir = FindEntry(dir, part, true);
				if (dir == null) return list.ToArray();
			}
			if (!Directory.Exists(dir)) return list.ToArray();
			List<string> files = new List<string>(Directory.GetFiles(dir));
			files.Sort(StringComparer.Ordinal);
			HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (string f in files)
			{
				string n = Path.GetFileNameWithoutExtension(f);
				if (!seen.Add(n)) continue;
				string rel = (path ?? "").Trim('/');
				Object o = Load(rel.Length == 0 ? n : rel + "/" + n, systemTypeInstance);
				if (o != null && systemTypeInstance.IsInstanceOfType(o)) list.Add(o);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Frees nothing and leaves the cache untouched, only handing back an operation already
		/// complete, whereas Unity unloads unused assets.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			op.Complete();
			return op;
		}
	}
}

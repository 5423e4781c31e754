// Stand-in for UnityEngine.PlayerPrefs (Unity engine, not available here): a key/value store kept in playerprefs.json under Application.persistentDataPath; loaded on first use, written by Save (and by Engine.Quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unity's PlayerPrefs also has HasKey, DeleteKey and DeleteAll, which this stub lacks; values
	/// here live in a JSON file rather than where Unity keeps them.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs.json";
		static Dictionary<string, object> s_Values;
		static string s_Path;

		internal static void Unload() { s_Values = null; s_Path = null; }

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_Values == null) Load();
				return s_Values;
			}
		}

		static void Load()
		{
			s_Values = new Dictionary<string, object>();
			s_Path = Path.Combine(Application.persistentDataPath, FileName);
			if (!File.Exists(s_Path)) return;
			try
			{
				JObject root;
				using (JsonTextReader reader = new JsonTextReader(new StringReader(File.ReadAllText(s_Path))) { DateParseHandling = DateParseHandling.None })
					root = JObject.Load(reader);
				foreach (KeyValuePair<string, JToken> kv in root)
				{
					JObject entry = kv.Value as JObject;
					if (entry == null) continue;
					string type = (string)entry["type"];
					JToken v = entry["value"];
					if (type == "int") s_Values[kv.Key] = (int)v;
					else if (type == "float") s_Values[kv.Key] = (float)v;
					else s_Values[kv.Key] = (string)v;
				}
			}
			catch (Exception e)
			{
				Debug.LogWarning("PlayerPrefs: could not read " + s_Path + ": " + e.Message);
			}
		}

		public static void Save()
		{
			if (s_Values == null) return;
			JObject root = new JObject();
			foreach (KeyValuePair<string, object> kv in s_Values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				root[kv.Key] = new JObject { { "type", type }, { "value", JToken.FromObject(kv.Value) } };
			}
			Directory.CreateDirectory(Path.GetDirectoryName(s_Path));
			string tmp = s_Path + ".tmp";
			File.WriteAllText(tmp, root.ToString(Formatting.Indented));
			File.Move(tmp, s_Path, true);
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int i ? i : defaultValue;
		}
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float f ? f : defaultValue;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string s ? s : defaultValue;
		}

	}
}

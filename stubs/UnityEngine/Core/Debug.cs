// Stand-in for UnityEngine.Debug (Unity engine, not available here): prints log lines to the console (errors and exceptions to standard error).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		internal static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			switch (type)
			{
				case LogType.Error:
				case LogType.Exception:
				case LogType.Assert:
					Console.Error.WriteLine("[" + type + "] " + text);
					break;
				case LogType.Warning:
					Console.Out.WriteLine("[Warning] " + text);
					break;
				default:
					Console.Out.WriteLine(text);
					break;
			}
			Application.RaiseLog(text, type);
		}

		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
	}
}

namespace UnityEngine.Assertions
{
	// Stand-in for UnityEngine.Assertions.Assert: the game's files import its namespace and call nothing in it.
	public static class Assert
	{
	}
}

namespace UnityEngine.Serialization
{
	// Stand-in for UnityEngine.Serialization.FormerlySerializedAsAttribute: an editor marker.
	[System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
	public class FormerlySerializedAsAttribute : System.Attribute
	{
		public string oldName { get; private set; }
		public FormerlySerializedAsAttribute(string oldName) { this.oldName = oldName; }
	}
}

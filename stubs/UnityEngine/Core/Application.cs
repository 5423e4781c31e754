// Stand-in for UnityEngine.Application (Unity engine, not available here): facts about the player; persistentDataPath is $GAME_DATA_PATH or the "save" folder beside the program; OpenURL only logs; Quit asks Engine to quit.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		internal static void RaiseLog(string text, LogType type)
		{
			LogCallback cb = logMessageReceived;
			if (cb != null) cb(text, "", type);
		}

		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				if (string.IsNullOrEmpty(path)) path = Path.Combine(AppContext.BaseDirectory, "save");
				Directory.CreateDirectory(path);
				return path;
			}
		}
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }

		// The game is an Android build: its ad, rating and store paths pick Android.
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isPlaying { get { return true; } }
		public static string version { get { return "1.0"; } }
		public static string productName { get { return "Factory"; } }
		public static string identifier { get { return "com.factory.idle"; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
		public static int targetFrameRate { get; set; } = -1;

		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
		public static void Quit() { Engine.RequestQuit(0); }
	}
}

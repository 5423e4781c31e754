// Stand-in for UnityEngine.Time (Unity engine, not available here): game time advanced by Engine by a fixed step each frame, so runs are deterministic.
namespace UnityEngine
{
	public static class Time
	{
		internal static double s_Time;
		internal static double s_UnscaledTime;
		internal static float s_DeltaTime;
		internal static float s_UnscaledDeltaTime;
		internal static int s_FrameCount;
		internal static double s_LevelLoadTime;
		static float s_TimeScale = 1f;

		static Time() { Reset(); }

		internal static void Reset()
		{
			s_Time = 0; s_UnscaledTime = 0; s_FrameCount = 0; s_LevelLoadTime = 0;
			s_TimeScale = 1f;
			s_UnscaledDeltaTime = Engine.FrameStep;
			s_DeltaTime = Engine.FrameStep;
			fixedDeltaTime = 0.02f;
			maximumDeltaTime = 0.3333333f;
		}

		public static float time { get { return (float)s_Time; } }
		public static float deltaTime { get { return s_DeltaTime; } }
		public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
		/// <summary>
		/// Unity smooths this over recent frames; here it is just deltaTime.
		/// </summary>
		public static float smoothDeltaTime { get { return s_DeltaTime; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		/// <summary>
		/// Returns the engine's unscaled game time, not the wall-clock time Unity reports.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)s_UnscaledTime; } }
		public static int frameCount { get { return s_FrameCount; } }
		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value < 0f ? 0f : value; }
		}
	}
}

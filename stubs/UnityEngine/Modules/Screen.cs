// Stand-in for UnityEngine.Screen (Unity engine, not available here): a fixed 1080 x 1920 portrait phone screen whose safe area is the whole screen.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }

		public static Rect safeArea
		{
			get { return new Rect(0f, 0f, width, height); }
		}
	}
}

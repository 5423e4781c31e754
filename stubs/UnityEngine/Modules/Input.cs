// Stand-in for UnityEngine.Input and KeyCode (Unity engine, not available here): no mouse, touch or keyboard is read; the pointer is where the host's last tap put it, pressed in the tap's first frame and released in its second.
namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		internal static Vector3 s_Position;
		internal static int s_DownFrame = -1;
		internal static int s_UpFrame = -1;

		public static Vector3 mousePosition { get { return s_Position; } }

		public static bool multiTouchEnabled { get; set; } = true;

		public static bool GetMouseButtonDown(int button) { return button == 0 && s_DownFrame == Time.frameCount; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_UpFrame == Time.frameCount; }
		public static bool GetKeyUp(KeyCode key) { return false; }
	}
}

// Stand-in for UnityEngine.Input and KeyCode (Unity engine, not available here): no mouse, touch or keyboard is read, so no button or key is ever pressed; the host sends taps as UI events instead.
namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Vector3.zero; } }

		public static bool multiTouchEnabled { get; set; } = true;

		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
	}
}

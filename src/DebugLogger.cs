using UnityEngine;

/// <summary>The game's log: hands on to the engine's console.</summary>
public static class DebugLogger
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}
}

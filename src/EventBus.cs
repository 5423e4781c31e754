using System;
using UnityEngine;

/// <summary>
/// Extension functions on the sender for the game events. Every name hands on to the scene's
/// ActionEventDispatcher, found even before its own Awake has run, so listeners that register in
/// Awake are kept whatever the wake-up order. With no dispatcher in the scene, a post is dropped
/// and a listener is not registered.
/// </summary>
public static class EventBus
{
	/// <summary>
	/// Handlers run at once, in the order they were registered, and receive payload unchanged.
	/// </summary>
	public static void Dispatch(this MonoBehaviour sender, GameEvents.GameEventType eventType, object payload = null)
	{
		ActionEventDispatcher dispatcher = Singleton<ActionEventDispatcher>.Instance;
		if (dispatcher == null)
		{
			return;
		}
		dispatcher.PostEvent(eventType, payload);
	}

	/// <summary>
	/// Pass the same delegate instance to a remove call later; a new delegate built from the same
	/// method group is equal and removes it too.
	/// </summary>
	public static void AddListener(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		ActionEventDispatcher dispatcher = Singleton<ActionEventDispatcher>.Instance;
		if (dispatcher == null)
		{
			return;
		}
		dispatcher.RegisterEvent(eventType, callback);
	}

	public static void RemoveListener(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		ActionEventDispatcher dispatcher = Singleton<ActionEventDispatcher>.Instance;
		if (dispatcher == null)
		{
			return;
		}
		dispatcher.RemoveEvent(eventType, callback);
	}

	// The names below are the same two operations under the names their callers use.

	public static void RegisterListener(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		AddListener(sender, eventType, callback);
	}

	public static void RegisterEvent(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		AddListener(sender, eventType, callback);
	}

	public static void UnRegisterEvent(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		RemoveListener(sender, eventType, callback);
	}

	public static void AddObserver(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		AddListener(sender, eventType, callback);
	}

	public static void RemoveObserver(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		RemoveListener(sender, eventType, callback);
	}

	public static void StartListening(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		AddListener(sender, eventType, callback);
	}

	public static void StopListening(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		RemoveListener(sender, eventType, callback);
	}

	public static void Subscribe(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		AddListener(sender, eventType, callback);
	}

	public static void Unsubscribe(this MonoBehaviour sender, GameEvents.GameEventType eventType, Action<object> callback)
	{
		RemoveListener(sender, eventType, callback);
	}
}

/*
 * Routes mission events by string key to multicast handlers: handlers are added or removed per
 * key, and posting invokes all handlers combined under that key with one argument.
 */
#define LOG_ENABLE

using System.Collections.Generic;

public class MissionEventDispatcher : Singleton<MissionEventDispatcher>
{
	/// <summary>
	/// Scratch slot refilled by TryGetValue in each method; it carries nothing between calls.
	/// </summary>
	private event System.Action<object> eventHandler;
	private readonly System.Collections.Generic.Dictionary<string, System.Action<object>> evenDictionary = new System.Collections.Generic.Dictionary<string, System.Action<object>>();

	public MissionEventDispatcher RegisterEvent(EventKeys.EventId key, System.Action<object> handler)
	{
		if (evenDictionary.TryGetValue(EventKeys.ToKey(key), out eventHandler))
		{
			eventHandler += handler;
			// Delegates are immutable, so the combined delegate must be written back or the
			// dictionary keeps the old one.
			evenDictionary[EventKeys.ToKey(key)] = eventHandler;
		}
		else
		{
			// TryGetValue left the slot null on a miss, so this yields just the new handler.
			eventHandler += handler;
			evenDictionary.Add(EventKeys.ToKey(key), eventHandler);
		}
		DebugLogger.Log(string.Format("[Mission Manager] Register the new event with ID: {0}", (object)EventKeys.ToKey(key)));
		return this;
	}

	public MissionEventDispatcher RemoveEvent(EventKeys.EventId key, System.Action<object> handler)
	{
		if (evenDictionary.TryGetValue(EventKeys.ToKey(key), out eventHandler))
		{
			eventHandler -= handler;
			evenDictionary[EventKeys.ToKey(key)] = eventHandler;
			DebugLogger.Log(string.Format("[Mission Manager] Remove the event with ID: {0}", (object)EventKeys.ToKey(key)));
		}
		else
		{
			DebugLogger.Log(string.Format("[Mission Manager] Not Found the event with ID: {0}", (object)EventKeys.ToKey(key)));
		}
		return this;
	}

	public MissionEventDispatcher PostEvent(EventKeys.EventId key, object arg)
	{
		if (!evenDictionary.TryGetValue(EventKeys.ToKey(key), out eventHandler))
		{
			return this;
		}

		// Removing the last handler leaves a null entry; it is dropped here on the next post
		// instead of at removal.
		if (object.ReferenceEquals(eventHandler, null))
		{
			evenDictionary.Remove(EventKeys.ToKey(key));
			return this;
		}
		eventHandler(arg);
		DebugLogger.Log(string.Format("[Action Manager] Post the event with ID: {0}", (object)EventKeys.ToKey(key)));
		return this;
	}

	public void Clear()
	{
		evenDictionary.Clear();
	}
}

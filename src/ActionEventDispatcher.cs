/*
 * Keeps a map from each event name, taken from a GameEvents.GameEventType, to one combined
 * Action<object> delegate; registering adds a callback to it, removing takes one out, and posting
 * calls the whole chain with a single argument. The private currentAction field is shared scratch
 * space that each of these methods overwrites through TryGetValue before using it.
 */
#define LOG_ENABLE

using System;
using System.Collections.Generic;

public class ActionEventDispatcher : Singleton<ActionEventDispatcher>
{

	private readonly Dictionary<string, Action<object>> eventMap = new Dictionary<string, Action<object>>();

	public ActionEventDispatcher RegisterEvent(GameEvents.GameEventType eventID, Action<object> callback)
	{
		if (this.eventMap.TryGetValue(GameEvents.GetEventName(eventID), out this.currentAction))
		{
			this.currentAction += callback;
			this.eventMap[GameEvents.GetEventName(eventID)] = this.currentAction;
		}
		else
		{
			// The failed TryGetValue just set currentAction to null, so after this it holds only
			// the new callback.
			this.currentAction += callback;
			this.eventMap.Add(GameEvents.GetEventName(eventID), this.currentAction);
		}
		DebugLogger.Log(string.Format("[Action Manager] Register the new event with ID: {0}", GameEvents.GetEventName(eventID)));
		return this;
	}
	public ActionEventDispatcher RemoveEvent(GameEvents.GameEventType eventID, Action<object> callback)
	{
		if (this.eventMap.TryGetValue(GameEvents.GetEventName(eventID), out this.currentAction))
		{
			// Removing the last callback stores null; the key stays in the map until PostEvent
			// finds it and deletes it.
			this.currentAction -= callback;
			this.eventMap[GameEvents.GetEventName(eventID)] = this.currentAction;
			DebugLogger.Log(string.Format("[Action Manager] Remove the event with ID: {0}", GameEvents.GetEventName(eventID)));
		}
		else
		{
			DebugLogger.Log(string.Format("[Action Manager] Not Found the event with ID: {0}", GameEvents.GetEventName(eventID)));
		}
		return this;
	}

	public ActionEventDispatcher PostEvent(GameEvents.GameEventType eventID, object param)
	{
		if (!this.eventMap.TryGetValue(GameEvents.GetEventName(eventID), out this.currentAction))
		{
			return this;
		}
		if (object.ReferenceEquals(this.currentAction, null))
		{
			this.eventMap.Remove(GameEvents.GetEventName(eventID));
			return this;
		}
		// The combined delegate calls its callbacks in the order they were registered.
		this.currentAction(param);
		return this;
	}
	public void Clear()
	{
		this.eventMap.Clear();
	}

	private event Action<object> currentAction;
}

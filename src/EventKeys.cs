/// <summary>
/// Mission events sent through MissionEventDispatcher, which keys its handlers by ToKey.
/// </summary>
public static class EventKeys
{
	/// <summary>
	/// MissionIcon stores this enum as its integer in its asset, so add members only at the end.
	/// </summary>
	public enum EventId
	{
		None,
		OwnItem,
		Merge,
		GetBonus
	}

	/// <summary>
	/// The member's own name, so each mission event has one fixed key.
	/// </summary>
	public static string ToKey(EventId eventId)
	{
		return eventId.ToString();
	}
}

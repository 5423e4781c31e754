/// <summary>
/// One trace record of the trace bridge: an event name and whether it is sent at once. The
/// analytics logger receives it through EventLoggerBase.HandleEvent(CileadTrace).
/// </summary>
public class CileadTrace
{
	public readonly string EventName;

	public readonly bool Immediate;

	public CileadTrace(string eventName, bool immediate)
	{
		EventName = eventName;
		Immediate = immediate;
	}

	public static void RecordEvent(string eventName, bool immediate)
	{
		Analytics.HandleTrace(new CileadTrace(eventName, immediate));
	}
}

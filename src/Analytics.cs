using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Static event logging for ads, purchases, unlocks and level-ups, under the names each caller
/// uses. Every call takes an event name and a value and hands on to EventLogger, the
/// EventLoggerBase implementation for a run with no native analytics SDK.
/// </summary>
public static class Analytics
{
	private static readonly EventLoggerBase logger = new EventLogger();

	/// <summary>
	/// A whole-number value is logged as the event's count ("1" for a single occurrence); any
	/// other text goes as the event's "value" parameter.
	/// </summary>
	public static void LogEvent(string eventName, string value)
	{
		int count;
		if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out count))
		{
			logger.RecordEvent(eventName, count);
		}
		else
		{
			logger.RecordEvent(eventName, new Dictionary<string, string> { { "value", value } });
		}
	}

	public static void LogEventWithParameter(string eventName, string value)
	{
		LogEvent(eventName, value);
	}

	public static void LogEventString(string eventName, string value)
	{
		LogEvent(eventName, value);
	}

	/// <summary>
	/// Hands a trace record to the logger's trace hook.
	/// </summary>
	public static void HandleTrace(CileadTrace trace)
	{
		logger.HandleEvent(trace);
	}
}

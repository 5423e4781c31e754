using System;
using EasyMobile;

/// <summary>
/// A set of extension methods that makes dealing with scheduled notification easier.
/// </summary>
public static class RepeatIntervalExtensions
{
    /// <summary>
    /// Gets the repeat interval as seconds. Return 0 if no repeat is specified.
    /// </summary>
    /// <returns>The interval in seconds.</returns>
    /// <param name="repeat">Repeat interval.</param>
    public static double ToSeconds(this ReminderInterval repeat)
    {
        // Any value without a case, including None, returns 0.
        switch (repeat)
        {
            case ReminderInterval.EveryMinute:
                return TimeSpan.FromMinutes(1).TotalSeconds;
            case ReminderInterval.EveryHour:
                return TimeSpan.FromHours(1).TotalSeconds;
            case ReminderInterval.EveryDay:
                return TimeSpan.FromDays(1).TotalSeconds;
            case ReminderInterval.EveryWeek:
                return TimeSpan.FromDays(7).TotalSeconds;
            default:
                return TimeSpan.Zero.TotalSeconds;
        }
    }

    /// <summary>
    /// Gets the repeat interval from a TimeSpan object.
    /// </summary>
    /// <returns>The repeat interval.</returns>
    /// <param name="timeSpanInSeconds">Time span in seconds.</param>
    public static ReminderInterval FromSeconds(double timeSpanInSeconds)
    {
        // Matching is exact: 86400 gives EveryDay, but 86399 or 172800 give None, and so does any
        // negative value. Values beyond TimeSpan's range throw OverflowException, and NaN throws
        // ArgumentException.
        TimeSpan repeatSpan = TimeSpan.FromSeconds(timeSpanInSeconds);

        if (repeatSpan.TotalDays == 7)
            return ReminderInterval.EveryWeek;

        if (repeatSpan.TotalDays == 1)
            return ReminderInterval.EveryDay;

        if (repeatSpan.TotalHours == 1)
            return ReminderInterval.EveryHour;

        if (repeatSpan.TotalMinutes == 1)
            return ReminderInterval.EveryMinute;

        return ReminderInterval.None;
    }
}

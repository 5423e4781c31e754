using UnityEngine;
using System;

/// <summary>
/// Stores a notification request, which contains the notification content and scheduled time to fire a notification.
/// </summary>
public class ScheduledNotification
{
    public string Id;
    public NotificationContent Content;
    public DateTime FireTime;
    public ReminderInterval RepeatInterval;

    /// <summary>
    /// Stores the arguments unchanged. Content is held by reference, so later edits to that
    /// NotificationContent show through this object.
    /// </summary>
    public ScheduledNotification(string id, NotificationContent content, DateTime fireTime, ReminderInterval repeatInterval)
    {
        this.Id = id;
        this.Content = content;
        this.FireTime = fireTime;
        this.RepeatInterval = repeatInterval;
    }
}

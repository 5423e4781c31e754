/*
 * Plain mutable holder for what a notification shows and carries; no field is validated.
 */
using UnityEngine;
using System.Collections.Generic;
using EasyMobile.Internal;

/// <summary>
/// Notification content.
/// </summary>
public class NotificationContent
{
    public const string DefaultSmallIcon = "ic_stat_em_default";
    public const string DefaultLargeIcon = "ic_large_em_default";

    public string Title;
    public string Subtitle;
    public string Message;
    public int BadgeNumber;
    public Dictionary<string, object> Data;

    public string CategoryId;

    /// <summary>
    /// These initializers apply only to a fresh instance; the Android conversion overwrites both
    /// icons.
    /// </summary>
    public string SmallIcon = DefaultSmallIcon;
    public string LargeIcon = DefaultLargeIcon;
}

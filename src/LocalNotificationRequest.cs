/*
 * Carries a notification's id, name, content and repeat and silent flags in read-only fields set
 * once by the constructor. NotificationEventArgs adds nothing to that base, while
 * NotificationErrorArgs also exposes a PushNotification in its OneSignal field, either parsed from
 * the content or passed in directly.
 */
using UnityEngine;

public class NotificationData
{
    public readonly string Id;
    public readonly string Name;
    public readonly NotificationContent Content;
    public readonly bool IsRepeating;
    public readonly bool IsSilent;

    public NotificationData(string id, string name, NotificationContent content, bool isRepeating, bool isSilent)
    {
        this.Id = id;
        this.Name = name;
        this.Content = content;
        this.IsRepeating = isRepeating;
        this.IsSilent = isSilent;
    }
}

public class NotificationEventArgs : NotificationData
{
    public NotificationEventArgs(string id, string name, NotificationContent content, bool isRepeating, bool isSilent)
        : base(id, name, content, isRepeating, isSilent)
    {
    }
}


public class NotificationErrorArgs : NotificationData
{
    public readonly PushNotification OneSignal;


    public NotificationErrorArgs(string id, string name, NotificationContent content, bool isRepeating, bool isSilent)
    : base(id, name, content, isRepeating, isSilent)
    {

        // The global settings are read at construction; with OneSignal selected, content is
        // dereferenced and must not be null, and any other provider leaves OneSignal null.
        switch (EasyMobile.EM_Settings.Notifications.PushNotificationService)
        {
            case PushProvider.None:
                break;

            case PushProvider.OneSignal:

                OneSignal = PushNotification.ParseApsPayload(id, content.Data);
                break;

            default:
                break;
        }
    }



    /// <summary>
    /// notification must not be null, since the base call reads it first; its Name becomes Id, the
    /// name argument becomes Name, and ToPayloadFull supplies Content.
    /// </summary>
    public NotificationErrorArgs(string name, PushNotification notification, bool isRepeating, bool isSilent)
       : base(notification.Name, name, notification.ToPayloadFull(), isRepeating, isSilent)
    {
        this.OneSignal = notification;
    }
}

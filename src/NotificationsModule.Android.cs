/*
 * Schedules, cancels and lists local notifications by passing plain values and JSON strings to
 * NativeNotificationBridge. Initialize must run first: it keeps the settings, serializes category
 * groups and categories, and passes them to the bridge with the message source's channel and
 * callback names. It then sets the flag that ScheduleNotification checks. The other scheduling
 * overloads reduce to the TimeSpan form with a repeat interval, while cancel, clear and pending
 * queries go straight to the bridge without checking the flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EasyMobile;
using EasyMobile.Internal;

internal class NotificationScheduler : INotificationScheduler
{
    /// <summary>
    /// Set only by Initialize; while false, the main ScheduleNotification overload logs and returns
    /// without scheduling.
    /// </summary>
    bool fInitialized;
    NotificationsSettings fSettings;

    #region Built-in notification APIs
    public void ScheduleNotification(string notificationId, TimeSpan fireIn, NotificationContent content, ReminderInterval repeat)
    {
        if (!fInitialized)
        {
            Debug.Log("Please initialize first.");
            return;
        }

        // The delay is truncated to whole seconds (1.9 s sends 1). A repeat whose underlying value
        // is 0 is sent as -1, null Data as an empty string, and a null or empty CategoryId falls
        // back to the default category's id.
        NativeNotificationBridge.ScheduleLocalNotification(notificationId,
                                                           (long)fireIn.TotalSeconds,
                                                           (int)repeat == 0 ? -1L : (long)RepeatIntervalExtensions.ToSeconds(repeat),
                                                           content.Title,
                                                           content.Message,
                                                           content.Data != null ? DictionaryFormatter.Serialize(content.Data) : string.Empty,
                                                           string.IsNullOrEmpty(content.CategoryId) ? fSettings.DefaultCategory.id : content.CategoryId,
                                                           content.SmallIcon,
                                                           content.LargeIcon);
    }

    public void ScheduleNotification(string notificationId, TimeSpan fireIn, NotificationContent content)
    {
        ScheduleNotification(notificationId, fireIn, content, ReminderInterval.None);
    }

    public void ScheduleNotification(string notificationId, DateTime deliveryDateTime, NotificationContent content)
    {
        // Times at or before now clamp to zero delay; a time 90 seconds ahead gives a 90-second
        // delay.
        TimeSpan fireIn = deliveryDateTime <= DateTime.Now ? TimeSpan.Zero : deliveryDateTime - DateTime.Now;
        ScheduleNotification(notificationId, fireIn, content);
    }

    public void CancelNotification(string notificationId)
    {
        NativeNotificationBridge.CancelLocalNotification(notificationId);
    }

    public void CancelAll()
    {
        NativeNotificationBridge.CancelAllLocalNotifications();
    }

    public void ClearDelivered()
    {
        NativeNotificationBridge.ClearAllDeliveredNotifications();
    }

    public void RequestPendingNotifications(Action<ScheduledNotification[]> resultCallback)
    {
        // Argument check
        Helper.NullArgumentTest(resultCallback);

        // Execute resultCallback on the main thread
        resultCallback = Helper.ToMainThread(resultCallback);

        // Each native request is converted in order, so result matches requests index for index;
        // the wrapped callback runs on the main thread, and an empty array yields an empty result.
        NativeNotificationBridge.GetPendingLocalNotifications(requests =>
        {
            // Initialize the result
            ScheduledNotification[] result = new ScheduledNotification[requests.Length];

            // Populate the result
            for (int i = 0; i < requests.Length; ++i)
            {
                result[i] = requests[i].ToScheduledNotificationFromEpochUtc();
            }

            // Callback
            resultCallback(result);
        });
    }
    #endregion

    #region Settings
    public bool IsInitialized()
    {
        return fInitialized;
    }

    public void Initialize(NotificationsSettings settings, IMessageSource messageSource)
    {
        fSettings = settings;

        string channelGroupJson = NotificationJsonConverter.GroupsToJson6(settings.CategoryGroups);

        List<NotificationCategory> categories = new List<NotificationCategory>();

        // Always add the default notification category
        categories.Add(settings.DefaultCategory);

        // Add supported notification categories
        if (settings.UserCategories != null)
        {
            categories.AddRange(settings.UserCategories);
        }

        // Serialize user and default notification categories
        string categoryJson = NotificationJsonConverter.CategoriesToJson10(categories.ToArray());

        string channelId = messageSource.ChannelId;
        string failureCallbackName = Helper.GetMethodName(messageSource.FailureCallback);
        string successCallbackName = Helper.GetMethodName(messageSource.SuccessCallback);

        // The flag is set as soon as this call returns, without waiting for either callback.
        NativeNotificationBridge.RequestAuthorization(channelGroupJson, categoryJson, channelId, failureCallbackName, successCallbackName);

        // Initialized successfully
        fInitialized = true;
    }
    #endregion
}

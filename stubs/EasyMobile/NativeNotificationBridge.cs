// Stand-in for EasyMobile's Android local-notification library (native, not available here): keeps what is scheduled so pending and cancel work; nothing is shown.
using System;
using System.Collections.Generic;
using EasyMobile.Internal;
using EasyMobile.NotificationsInternal.Android;
using UnityEngine;

namespace EasyMobile
{
    internal static class NativeNotificationBridge
    {
        private static readonly List<AndroidNotificationRequest> sScheduled = new List<AndroidNotificationRequest>();
        private static int sNextRequestCode = 1;

        internal static void RequestAuthorization(string channelGroupJson, string categoryJson, string channelId, string failureCallbackName, string successCallbackName)
        {
            Debug.Log("[Notifications stand-in] channels set up for " + channelId + ": " + categoryJson);
        }

        /// <summary>
        /// A repeatSeconds of zero or less means the notification fires once. An id scheduled again
        /// replaces the earlier request, as the Android alarm with that id would.
        /// </summary>
        internal static void ScheduleLocalNotification(string id, long delaySeconds, long repeatSeconds, string title, string message,
            string userInfo, string categoryId, string smallIcon, string largeIcon)
        {
            sScheduled.RemoveAll(r => r.id == id);
            long fireTimeMillis = Helper.ToMilliseconds(DateTime.UtcNow - Helper.UnixEpoch) + delaySeconds * 1000L;
            var request = new AndroidNotificationRequest(id, title, message, userInfo, categoryId, smallIcon, largeIcon,
                fireTimeMillis, repeatSeconds > 0 ? repeatSeconds : 0, sNextRequestCode++);
            sScheduled.Add(request);
            Debug.Log("[Notifications stand-in] scheduled " + id + " in " + delaySeconds + " s: " + title + " - " + message);
        }

        internal static void CancelLocalNotification(string id)
        {
            sScheduled.RemoveAll(r => r.id == id);
        }

        internal static void CancelAllLocalNotifications()
        {
            sScheduled.Clear();
        }

        internal static void ClearAllDeliveredNotifications()
        {
            DropDelivered();
        }

        /// <summary>
        /// Pending means not yet fired, or repeating.
        /// </summary>
        internal static void GetPendingLocalNotifications(Action<AndroidNotificationRequest[]> callback)
        {
            DropDelivered();
            callback(sScheduled.ToArray());
        }

        private static void DropDelivered()
        {
            long nowMillis = Helper.ToMilliseconds(DateTime.UtcNow - Helper.UnixEpoch);
            sScheduled.RemoveAll(r => r.repeatSecs <= 0 && r.fireTimeMillis <= nowMillis);
        }
    }
}

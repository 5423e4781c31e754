/*
 * Keeps one persistent handler for local and remote notifications and shows each one as a dialog.
 * The first instance becomes the shared Instance and survives scene loads, and later copies
 * destroy themselves. While enabled, it listens to two notification events and passes both to one
 * method, with a flag that marks the notification as local or remote. That method builds the
 * message text and picks a title. It then starts a coroutine that waits for any open alert to
 * close before showing a one-button dialog, or a Yes/No dialog when the data has a "newUpdate"
 * key. For remote notifications under OneSignal, it also logs the payload fields.
 */
using System.Collections;
using System.Text;
using UnityEngine;

namespace EasyMobile.Demo
{
    /// <summary>
    /// This class shows how to handle local and remote (push) notifications.
    /// It acts as a notification handler by subscribing to notification events.
    /// </summary>
    public class NotificationHandler : MonoBehaviour
    {

        #region Singleton

        /// <summary>
        /// Backing field for Instance, set only from Awake by the first handler to wake.
        /// </summary>
        private static NotificationHandler s_Instance;

        /// <summary>
        /// The first instance claims Instance and is kept across scene loads, so a copy of this
        /// object in a later scene finds Instance already set and removes itself.
        /// </summary>
        void Awake()
        {
            if (NotificationHandler.Instance == null)
            {
                NotificationHandler.Instance = this;
                DontDestroyOnLoad(gameObject);
            }
            else
            {
                // This destroys the whole GameObject, not only this component, so anything else
                // attached to the duplicate goes with it.
                Destroy(gameObject);
            }
        }

        #endregion


        /// <summary>
        /// Shows a dialog with the data of a received notification.
        /// </summary>
        /// <param name="notification">Notification data.</param>
        /// <param name="isRemote">Whether the notification is a remote one.</param>
        void ShowReceivedNotificationDialog(NotificationData notification, bool isRemote)
        {
            NotificationContent notificationInfo = notification.Content;
            StringBuilder dialogMessage = new StringBuilder();

            // Only whether the key exists matters, and its value is never read. That one check
            // both adds the update prompt line and switches to the two-button dialog later.
            bool isUpdateNotification = notificationInfo.Data.ContainsKey("newUpdate");
            if (isUpdateNotification)
            {
                dialogMessage.Append("A new version is available. Do you want to update now?\n");
            }

            // Each field ends with a newline except UserInfo, which is the last line of the
            // message.
            dialogMessage
                .Append("----- NOTIFICATION DATA -----\n")
                .Append("ActionID: " + notification.Name + "\n")
                .Append("isAppInForeground: " + notification.IsRepeating + "\n")
                .Append("isOpened: " + notification.IsSilent + "\n")
                .Append("Title: " + notificationInfo.Title + "\n")
                .Append("Body: " + notificationInfo.Message + "\n")
                .Append("Badge: " + notificationInfo.BadgeNumber.ToString() + "\n")
                .Append("CategoryID: " + notificationInfo.CategoryId + "\n")
                .Append("UserInfo: " + DictionaryFormatter.Format(notificationInfo.Data));

            string messageTitle;
            if (isRemote)
            {
                // For remote notifications, the title depends on which push service is configured.
                messageTitle = Notifications.PushService == PushProvider.OneSignal ?
                    "OneSignal Push Notification Received" :
                    "Remote Notification Received";
            }
            else
            {
                messageTitle = "Local Notification Received";
            }

            // A coroutine is used so the dialog can wait for an alert already on screen. The
            // OneSignal logging below runs at once, before that dialog appears.
            StartCoroutine(ShowDialogCoroutine(isUpdateNotification, messageTitle, dialogMessage.ToString()));

            // If OneSignal is the push notification service, show the OneSignal payload additionally.
            if (isRemote && Notifications.PushService == PushProvider.OneSignal)
            {
                PushNotification payload = ((NotificationErrorArgs)notification).OneSignal;
                // A missing payload only logs a message, and the dialog already started is
                // unaffected.
                if (payload == null)
                {
                    Debug.Log("Something wrong: using OneSignal service but oneSignalPayload was not initialized.");
                }
                else
                {
                    Debug.Log("----- START ONESIGNAL PAYLOAD -----");
                    Debug.Log("notificationID: " + payload.Name);
                    Debug.Log("sound: " + payload.Sound);
                    Debug.Log("title: " + payload.Title);
                    Debug.Log("body: " + payload.Body);
                    Debug.Log("subtitle: " + payload.Subtitle);
                    Debug.Log("launchURL: " + payload.CustomUrl);
                    Debug.Log("additionalData: " + DictionaryFormatter.Format(payload.CustomData));
                    Debug.Log("actionButtons: " + DictionaryFormatter.Format(payload.Buttons));
                    Debug.Log("contentAvailable: " + payload.IsBackground.ToString());
                    Debug.Log("badge: " + payload.BadgeCount);
                    Debug.Log("smallIcon: " + payload.Group);
                    Debug.Log("largeIcon: " + payload.Category);
                    Debug.Log("bigPicture: " + payload.ChannelId);
                    Debug.Log("smallIconAccentColor: " + payload.Priority);
                    Debug.Log("ledColor: " + payload.Action);
                    Debug.Log("lockScreenVisibility: " + payload.FormatVersion);
                    Debug.Log("groupKey: " + payload.Scheme);
                    Debug.Log("groupMessage: " + payload.Timestamp);
                    Debug.Log("fromProjectNumber: " + payload.Locale);
                    Debug.Log("----- END ONESIGNAL PAYLOAD -----");
                }
            }
        }

        /// <summary>
        /// Coroutine that waits while another alert is showing,
        /// then shows a message dialog.
        /// </summary>
        IEnumerator ShowDialogCoroutine(bool isUpdateNotification, string title, string message)
        {
            // Polls every 0.1 seconds. If an alert closes 0.25 seconds in, the checks at 0, 0.1
            // and 0.2 still see it, and the dialog shows at about 0.3 seconds.
            while (AlertDialog.IsShowingAlert())
            {
                yield return new WaitForSeconds(0.1f);
            }

            if (!isUpdateNotification)
            {
                AlertDialog.ShowAlertWithButton(title, message);
            }
            else
            {
                AlertDialog.AlertDialogHandle alert = AlertDialog.CreateTwoButtonAlert(title, message, "Yes", "No");

                // When no alert handle comes back, no button handler is attached and the update
                // choice is simply dropped.
                if (alert != null)
                {
                    alert.ButtonPressed += (button) =>
                    {
                        // Button index 0 is handled as "Yes" and leads to a follow-up alert, and
                        // any other index does nothing.
                        if (button == 0)
                        {
                            AlertDialog.ShowAlertWithButton("Open App Store",
                                "The user has opted to update! In a real app you would want to open the app store for them to download the new version.");
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Subscribing here and unsubscribing in OnDisable keeps the handlers attached only while
        /// this component is enabled, so a disabled or destroyed handler gets no callbacks.
        /// </summary>
        private void OnEnable()
        {
            // Subscribe to notification events.
            Notifications.NotificationReceived += OnNotificationReceived;
            Notifications.ResponseReceived += OnResponseReceived;
        }

        private void OnDisable()
        {
            // Unsubscribe notification callback functions.
            Notifications.NotificationReceived -= OnNotificationReceived;
            Notifications.ResponseReceived -= OnResponseReceived;
        }

        // ***********************
        // Callbacks
        // ***********************

        void OnNotificationReceived(NotificationEventArgs eventArgs)
        {
            // False selects the local title and skips the OneSignal logging.
            ShowReceivedNotificationDialog(eventArgs, false);
        }

        void OnResponseReceived(NotificationErrorArgs eventArgs)
        {
            // True selects the remote title and, under OneSignal, the payload logging.
            ShowReceivedNotificationDialog(eventArgs, true);
        }

        /// <summary>
        /// Readable by anyone, but only this class can set it, which it does in Awake.
        /// </summary>
        public static NotificationHandler Instance
        {
            get
            {
                return s_Instance;
            }
            private set
            {
                s_Instance = value;
            }
        }
    }
}

using UnityEngine;
using System;
using System.Collections;
using EasyMobile.NotificationsInternal;

namespace EasyMobile
{
	[AddComponentMenu("")] // Hide this component from the Component menu as we don't expect users to use it directly.
	public class Notifications : MonoBehaviour
	{
		static Notifications sInstance;
		/// <summary>
		/// Gets the singleton Notifications instance.
		/// </summary>
		/// <value>The instance.</value>
		public static Notifications Instance
		{ 
			get { return sInstance; } 
			private set { sInstance = value; } 
		}
		
		/// <summary>
		/// The service that would be used to send push notifications.
		/// </summary>
		public static PushProvider PushService
		{
			get 
			{
				return EM_Settings.Notifications.PushNotificationService; 
			}
		}
		
		
		const string kOneSignalNotImportedError = "SDK missing. Please import OneSignal plugin for Unity.";

		const string kCurrentLocalNotifIdPlayerPrefKey = "EM_LOCAL_NOTIF_CURRENT_ID";

		static INotificationScheduler sLocalNotificationClient;
		static IMessageSource sListener;

		/// <summary>
		/// The client used to schedule and manage local notifications. Created on first use.
		/// </summary>
		static INotificationScheduler LocalNotificationClient
		{
			get
			{
				// Created on first access, which may come before Init, as any public method here
				// reaches it.
				if (sLocalNotificationClient == null)
					sLocalNotificationClient = GetLocalNotificationClient ();
				return sLocalNotificationClient;
			}
		}

		/// <summary>
		/// Raised when the notification listener reports a received notification.
		/// </summary>
		public static event Action<NotificationEventArgs> NotificationReceived;

		/// <summary>
		/// Raised when the notification listener reports an error.
		/// </summary>
		public static event Action<NotificationErrorArgs> ResponseReceived;

		// Forwards notifications from the listener to the NotificationReceived event.
		static void InternalOnNotificationReceived (NotificationEventArgs args)
		{
			// Null when nothing has subscribed.
			if (NotificationReceived != null) 
				NotificationReceived (args);
		}

		// Forwards errors from the listener to the ResponseReceived event.
		static void InternalOnResponseReceived (NotificationErrorArgs args)
		{			
			if (ResponseReceived != null) 
				ResponseReceived (args);
		}

		#region Initialization

		void Awake () 
		{
			// Destroy this instance if it's a duplication
			if (Notifications.Instance != null) 
			{ 
				// Only this component is removed, not its GameObject, so the first instance stays
				// the singleton.
				Destroy (this);
			} else
				Instance = this;
		}

		void Start ()
		{
			if (EM_Settings.Notifications.IsAutoInit)
				StartCoroutine (CRAutoInit (EM_Settings.Notifications.AutoInitDelay));
		}

		IEnumerator CRAutoInit (float delay)
		{
			// WaitForSeconds counts scaled time, so a Time.timeScale of 0 holds off Init until
			// time runs again.
			yield return new WaitForSeconds (delay);
			Init ();
		}

		/// <summary>
		/// Initializes the notifications module.
		/// </summary>
		public static void Init () 
		{
			// Hook delegates
			sListener = GetNotificationListener ();
			// The listener may be null. Then no events are forwarded, but the client is still
			// initialized with it.
			if (sListener != null) 
			{
				sListener.MessageReceived += InternalOnNotificationReceived;
				sListener.ErrorRaised += InternalOnResponseReceived;
			}

			// This only logs. Local notifications still get set up below.
			if (EM_Settings.Notifications.PushNotificationService == PushProvider.OneSignal)
				Debug.LogError (kOneSignalNotImportedError);

			// Init the local notification client
			LocalNotificationClient.Initialize (EM_Settings.Notifications, sListener);
		}

		static IMessageSource GetNotificationListener ()
		{
			return AndroidNotificationListener.CreateDefaultInstance ();
		}

		static INotificationScheduler GetLocalNotificationClient ()
		{
			return new NotificationScheduler ();
		}

		#endregion


		#region Public API

		/// <summary>
		/// Checks whether the notifications system has been initialized.
		/// </summary>
		/// <returns><c>true</c>, if notifications system has been initialized, <c>false</c> otherwise.</returns>
		public static bool IsInitialized ()
		{
			return LocalNotificationClient.IsInitialized ();
		}
			
		/// <summary>
		/// Schedules a local notification at a specified time.
		/// </summary>
		/// <returns>Notification ID.</returns>
		/// <param name="fireDate">Fire date.</param>
		/// <param name="content">Notification content.</param>
		public static string ScheduleLocalNotification (DateTime fireDate, NotificationContent content)
		{
			// The id is taken and stored before scheduling, so it is used up even if scheduling
			// fails.
			var notifId = NextLocalNotificationId ();

			LocalNotificationClient.ScheduleNotification (notifId, fireDate, content);

			return notifId;
		}

		/// <summary>
		/// Schedules a local notification after a delay.
		/// </summary>
		/// <returns>Notification ID.</returns>
		/// <param name="delay">Delay.</param>
		/// <param name="content">Notification content.</param>
		public static string ScheduleLocalNotification (TimeSpan delay, NotificationContent content)
		{
			var notifId = NextLocalNotificationId ();

			LocalNotificationClient.ScheduleNotification (notifId, delay, content);

			return notifId;
		}

		/// <summary>
		/// Schedules a repeating local notification after a delay.
		/// </summary>
		/// <returns>Notification ID.</returns>
		/// <param name="delay">Delay.</param>
		/// <param name="content">Notification content.</param>
		/// <param name="repeat">Repeat interval.</param>
		public static string ScheduleLocalNotification (TimeSpan delay, NotificationContent content, ReminderInterval repeat)
		{
			var notifId = NextLocalNotificationId ();

			LocalNotificationClient.ScheduleNotification (notifId, delay, content, repeat);

			return notifId;
		}

		/// <summary>
		/// Cancels a pending local notification.
		/// </summary>
		/// <param name="notificationId">Notification Id</param>
		public static void CancelPendingLocalNotification (string notificationId)
		{
			LocalNotificationClient.CancelNotification (notificationId);
		}

		/// <summary>
		/// Cancels all pending local notifications.
		/// </summary>
		public static void CancelAllPendingLocalNotifications ()
		{
			LocalNotificationClient.CancelAll ();
		}

		/// <summary>
		/// Clears all delivered notifications.
		/// </summary>
		public static void ClearAllDeliveredNotifications ()
		{
			LocalNotificationClient.ClearDelivered ();
		}

		/// <summary>
		/// Retrieves all pending local notifications.
		/// </summary>
		/// <param name="callback">Callback.</param>
		public static void GetPendingLocalNotifications (Action<ScheduledNotification[]> callback)
		{
			LocalNotificationClient.RequestPendingNotifications (callback);
		}

		#endregion

		// Returns the next local notification ID, persisted across sessions.
		static string NextLocalNotificationId ()
		{
			// Ids come from a counter kept in PlayerPrefs, so they stay unique across sessions.
			// With no stored value the first id is "1". After int.MaxValue the counter wraps to 1,
			// so 0 is never handed out. A stored 41 yields "42".
			int current = PlayerPrefs.GetInt (kCurrentLocalNotifIdPlayerPrefKey, 0);
			int next = current == int.MaxValue ? 1 : current + 1;
			PlayerPrefs.SetInt (kCurrentLocalNotifIdPlayerPrefKey, next);
			// Saved at once so a crash before the next autosave doesn't hand out the same id
			// again.
			PlayerPrefs.Save ();
			return string.Empty + next.ToString ();
		}
	}
}

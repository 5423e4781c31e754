/*
 * Receives JSON responses for local Android notifications through success and failure callbacks,
 * parses them, and raises MessageReceived once Helper reports initialization. One hidden
 * GameObject hosts the listener; it is created lazily and kept across scene loads, and the static
 * instance is cleared when that component is disabled. A coroutine waits in 0.1 second steps, then
 * hands the event to Helper.RunOnMainThread.
 */
using System;
using UnityEngine;
using System.Collections;
using EasyMobile.Internal;
using EasyMobile.NotificationsInternal.Android;

namespace  EasyMobile.NotificationsInternal{
	internal class AndroidNotificationListener : MonoBehaviour, IMessageSource
		{
			public event Action<NotificationEventArgs> MessageReceived;

			public event Action<NotificationErrorArgs> ErrorRaised;

			private const string GAME_OBJECT = "EM_AndroidNotificationListener";
			private static AndroidNotificationListener instance = null;

			public MessageHandler FailureCallback
			{
				get
				{
					return new MessageHandler(OnFailureResponse);
				}
			}

			public string ChannelId
			{
				get
				{
					// The channel id is the GameObject name, so for the default instance it equals
					// GAME_OBJECT.
					return this.gameObject.name;
				}
			}

			public MessageHandler SuccessCallback
			{
				get
				{
					return new MessageHandler(OnSuccessResponse);
				}
			}

			void Awake()
			{
                DontDestroyOnLoad(gameObject);
			}

			internal static AndroidNotificationListener CreateDefaultInstance()
			{
				// Only the first call creates the object; later calls return the cached instance
				// until OnDisable clears it.
				if (instance == null)
				{
					GameObject listenerObject = new GameObject(GAME_OBJECT);
					listenerObject.hideFlags |= HideFlags.HideAndDontSave;
					instance = listenerObject.AddComponent<AndroidNotificationListener>();
					DontDestroyOnLoad(listenerObject);
				}
				return instance;
			}

			void OnDisable()
			{
				// The identity check stops a disabled second copy from clearing the shared
				// reference.
				if (instance == this)
				{
					instance = null;
				}
			}

			void OnFailureResponse(string json)
			{
                HandleResponse(false, json);
			}

			void OnSuccessResponse(string json)
			{
                HandleResponse(true, json);
			}

			void HandleResponse(bool succeeded, string json)
			{
				AndroidNotificationResponse response = AndroidNotificationResponse.ParseResponse44(json);
				// Responses without a parseable request are logged and dropped, so no event fires
				// for them.
				if (response == null || response.request == null)
				{
					Debug.Log("Ignoring local Android notification due to invalid JSON response data.");
					return;
				}
				StartCoroutine(DispatchResponse(response, succeeded));
			}

			IEnumerator DispatchResponse(AndroidNotificationResponse response, bool succeeded)
			{
				while (!Helper.IsInitialized())
				{
					yield return new WaitForSeconds(0.1f);
				}

				Helper.RunOnMainThread(() =>
				{
					string actionId = response.actionId;
					ScheduledNotification notification = response.request.ToScheduledNotificationFromEpochUtc();
					// A success passes true then false as the last two arguments; a failure passes
					// false then true.
					NotificationEventArgs args = new NotificationEventArgs(notification.Id, actionId, notification.Content, succeeded, !succeeded);
					if (MessageReceived != null)
					{
						MessageReceived(args);
					}
				});
			}
		}
}

/*
 * Keeps one persistent manager object. The first instance to wake claims the static Instance,
 * survives scene loads, initializes Helper and records the install time on first run, while later
 * instances destroy themselves. Unity focus, pause and quit callbacks go to a lazily created
 * static forwarder.
 */
using EasyMobile.Internal;
using System;
using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// This is a singleton class that records the app installation time and
    /// forwards application focus, pause and quit events.
    /// </summary>
    public class EM_Manager : MonoBehaviour
    {
        /// <summary>
        /// Key under which Helper stores the install time.
        /// </summary>
        private const string EMAppInstallationTimestampKey = "EM_APP_INSTALLATION_TIMESTAMP";

        #region Singleton implementation

        [NonSerialized]
        private static EM_Manager instance;

        /// <summary>
        /// This class is a singleton, and this is the single instance.
        /// </summary>
        public static EM_Manager Instance
        {
            get
            {
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        #endregion

        private static IViewControl nativeForwarder;

        private static IViewControl NativeForwarder
        {
            get
            {
                // Created on the first forwarded event and reused after that.
                if (nativeForwarder == null)
                {
                    nativeForwarder = CreateNativeForwarder();
                }
                return nativeForwarder;
            }
        }

        private static IViewControl CreateNativeForwarder()
        {
            return new NativeCallForwarder();
        }

        public System.DateTime GetAppInstallationTimestamp()
        {
            // Yields Helper.UnixEpoch until a time has been stored, the same default that Awake
            // tests for.
            return Helper.GetTime(EMAppInstallationTimestampKey, Helper.UnixEpoch);
        }

        private void Awake()
        {
            if (Instance != null)
            {
                // A duplicate manager, such as one placed in a later scene, removes its whole
                // GameObject so only the first one survives.
                Destroy(gameObject);
            }
            else
            {
                Instance = this;
                DontDestroyOnLoad(gameObject);
                Helper.Init();

                // The epoch default means no time has been recorded yet. The local time is written
                // only then, so later launches keep the first value.
                if (Helper.GetTime(EMAppInstallationTimestampKey, Helper.UnixEpoch) == Helper.UnixEpoch)
                {
                    Helper.StoreTime(EMAppInstallationTimestampKey, System.DateTime.Now);
                }
            }
        }

        private void OnApplicationFocus(bool focus)
        {
            NativeForwarder.ForwardFocus(focus);
        }

        private void OnApplicationPause(bool paused)
        {
            NativeForwarder.ForwardPause(paused);
        }

        private void OnApplicationQuit()
        {
            NativeForwarder.ForwardQuit();
        }

        private void OnDestroy()
        {
            // Only the owning instance clears the reference, so destroying a duplicate leaves the
            // live singleton in place.
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}

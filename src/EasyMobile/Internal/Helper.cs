/*
 * Keeps one hidden Helper component alive across scene loads and uses it to move work onto Unity's
 * main thread, to run or stop coroutines, and to pass application pause and focus events to
 * registered callbacks. Any thread may queue an Action through RunOnMainThread or the Enqueue
 * methods. The static list sQueue is guarded by a lock, and Update on the live instance drains it
 * once per frame. ToMainThread wraps a callback in a small relay, so calling the returned delegate
 * from a worker thread only queues the real call. A helper must exist, made by Init,
 * CreateInstance or one of the getters, before anything is queued; otherwise queuing logs an error
 * and drops the action. The remaining members are static utilities for Unix-epoch dates,
 * timestamps kept in PlayerPrefs, id trimming, clamped millisecond conversion and reflection-based
 * copying.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using System.Collections;

namespace EasyMobile.Internal
{
    /// <summary>
    /// Internal helper class that runs queued actions on the main thread and
    /// dispatches application pause and focus callbacks.
    /// </summary>
    [AddComponentMenu("")] // Hide in Component menu
    internal class Helper : MonoBehaviour
    {
        /// <summary>
        /// The single live helper. Every static getter fills it lazily, and OnDisable clears it
        /// when the component it points to is disabled or destroyed.
        /// </summary>
        private static Helper sInstance = null;

        /// <summary>
        /// Volatile so Update can skip the lock on frames with nothing queued. Writers change it
        /// only while holding the sQueue lock, next to the matching list change.
        /// </summary>
        private static volatile bool sQueueEmpty = true;
        /// <summary>
        /// Pending main-thread actions. Any thread fills it and Update empties it, and every access
        /// goes through lock(sQueue).
        /// </summary>
        private static readonly List<Action> sQueue = new List<Action>();

        /// <summary>
        /// Midnight on 1970-01-01 with Kind set to Utc. Dates built by adding a TimeSpan to it keep
        /// that Kind.
        /// </summary>
        public static readonly DateTime UnixEpoch = 
            DateTime.SpecifyKind(new DateTime(1970, 1, 1), DateTimeKind.Utc);

        /// <summary>
        /// Calls Init on first access, so RunCoroutine and EndCoroutine work without explicit
        /// setup.
        /// </summary>
        public static Helper SharedInstance
        {
            get
            {
                if (sInstance == null)
                {
                    Init();
                }
                return sInstance;
            }
        }

        // Set when Init() creates a fake helper in edit mode; queued actions are then ignored.
        static bool sBounded = false;

        /// <summary>
        /// Determines whether this instance of Helper is initialized.
        /// </summary>
        /// <returns><c>true</c> if this instance is initialized; otherwise, <c>false</c>.</returns>
        public static bool IsInitialized()
        {
            return sInstance != null;
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public static void Init()
        {
            // A second call leaves the existing helper in place.
            if (sInstance != null)
            {
                return;
            }

            // In play mode a real component is needed for Update, coroutines and application
            // events. In edit mode no scene object is created.
            if (Application.isPlaying)
            {
                // Add an invisible game object to the scene
                var h = new GameObject("EM_Helper");
                // HideAndDontSave keeps the object out of the hierarchy and out of saved scenes.
                // DontDestroyOnLoad keeps it, and the queue draining it performs, alive across
                // scene changes.
                h.hideFlags = HideFlags.HideAndDontSave;
                sInstance = h.AddComponent<Helper>();
                DontDestroyOnLoad(h);
            }
            else
            {
                // Create a fake helper for use in edit mode
                sInstance = new Helper();
                // Marks edit-mode use, so RunOnMainThread and the Enqueue methods return early
                // instead of queuing work.
                sBounded = true;
            }
        }

        /// <summary>
        /// Initialize the helper instance only if it is required.
        /// </summary>
        public static void InitIfNeeded()
        {
            // Init already returns early when a helper exists, so this simply forwards to it.
            Init();
        }

        /// <summary>
        /// Creates the helper instance if none exists.
        /// </summary>
        public static void CreateInstance()
        {
            // Follows the same lazy pattern as Init, but the object gets a different name and flag
            // set. In edit mode sBounded is left false, so actions queued afterwards are accepted
            // into sQueue.
            if (sInstance != null)
            {
                return;
            }

            if (Application.isPlaying)
            {
                // Add an invisible game object to the scene
                var h = new GameObject("Sample Alert");
                // These flags hide the object from the hierarchy and inspector, keep it from being
                // saved or edited in the editor, and keep it from being unloaded as an unused
                // asset.
                h.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector | HideFlags.DontSaveInEditor
                    | HideFlags.NotEditable | HideFlags.DontUnloadUnusedAsset;
                sInstance = h.AddComponent<Helper>();
                DontDestroyOnLoad(h);
            }
            else
            {
                // Create a fake helper for use in edit mode
                sInstance = new Helper();
                // Unlike Init, edit mode here clears sBounded. Later enqueue calls then add to
                // sQueue rather than returning early.
                sBounded = false;
            }
        }

        /// <summary>
        /// Creates the helper instance if none exists.
        /// </summary>
        public static void CreateSourceInstance()
        {
            if (sInstance != null)
            {
                return;
            }

            if (Application.isPlaying)
            {
                // Add an invisible game object to the scene
                var h = new GameObject("SourceID");
                // The object is hidden from the hierarchy and inspector and kept from unloading as
                // an unused asset, combined with one further flag given by its raw value. It is
                // not marked DontSaveInEditor or NotEditable as in CreateInstance.
                h.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector
                    | HideFlags.DontUnloadUnusedAsset | (HideFlags)64;
                sInstance = h.AddComponent<Helper>();
                DontDestroyOnLoad(h);
            }
            else
            {
                // Create a fake helper for use in edit mode
                sInstance = new Helper();
                sBounded = false;
            }
        }

        /// <summary>
        /// Ends the coroutine.
        /// </summary>
        /// <param name="coroutine">The coroutine to end.</param>
        public static void EndCoroutine (IEnumerator coroutine)
        {
            // Null is ignored. Otherwise SharedInstance, created on demand, stops the coroutine,
            // which must be the same IEnumerator object that was started on it.
            if (coroutine != null)
            {
                SharedInstance.StopCoroutine(coroutine);
            }
        }

        /// <summary>
        /// Runs the coroutine.
        /// </summary>
        /// <param name="coroutine">Coroutine to run.</param>
        public static void RunCoroutine (IEnumerator coroutine)
        {
            // The coroutine runs on the shared helper, whose object is marked DontDestroyOnLoad,
            // so a scene load does not end it.
            if (coroutine != null)
            {
                SharedInstance.StartCoroutine(coroutine);
            }
        }

        /// <summary>
        /// Throws an <see cref="System.ArgumentNullException"/> if <paramref name="obj"/> is <c>null</c>.
        /// </summary>
        /// <param name="obj">Object to test.</param>
        public static T NullArgumentTest<T>(T obj)
        {
            // Returns its argument, so it can wrap an expression inline, e.g. field =
            // NullArgumentTest(arg). For a non-nullable value type T the null comparison is always
            // false.
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            return obj;
        }

        /// <summary>
        /// Throws an <see cref="System.ArgumentNullException"/> if <paramref name="obj"/> is <c>null</c>.
        /// </summary>
        /// <param name="obj">Object to test.</param>
        /// <param name="name">Name of the object.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static T NullArgumentTest<T>(T obj, string name)
        {
            // Same as the overload above, with name passed to the exception as its ParamName.
            if (obj == null)
            {
                throw new ArgumentNullException(name);
            }
            return obj;
        }

        /// <summary>
        /// Queues the action to be executed on the main thread.
        /// </summary>
        /// <param name="action">Action to queue.</param>
        // Exceptions:
        //   ArgumentNullException.
        public static void RunOnMainThread(Action action)
        {
            // A null action is rejected before any other check, even in edit mode or before
            // initialization.
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // When Init set up edit mode, the action is dropped without a message.
            if (sBounded)
            {
                return;
            }

            // Without a helper nothing would drain the queue, so the action is logged and
            // discarded rather than kept for later.
            if (!IsInitialized())
            {
                Debug.LogError("Using RunOnMainThread without initializing Helper.");
                return;
            }

            // The add and the flag update happen under one lock. Update therefore cannot copy the
            // list between them and then reset the flag over a newly added action.
            lock (sQueue)
            {
                sQueue.Add(action);
                sQueueEmpty = false;
            }
        }

        /// <summary>
        /// Wraps the specified action so that it is invoked on the main thread.
        /// </summary>
        /// <param name="action">The action to wrap.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static System.Action<T> ToMainThread <T> (System.Action<T> action)
        {
            // The returned delegate is the relay's bound method, so each call from any thread
            // queues one invocation of the target with that call's argument. A null action yields
            // a no-op delegate, which callers can invoke without a null check.
            var relay = new SingleRelay<T> { Target = action };
            if (relay.Target == null)
            {
                return NoOp<T>;
            }
            return relay.DispatchToMainThread;
        }

        public static System.Action<T1, T2> ToMainThread <T1, T2> (System.Action<T1, T2> action)
        {
            // Two-argument form of the same relay pattern.
            var relay = new PairRelay<T1, T2> { Target = action };
            if (relay.Target == null)
            {
                return NoOp<T1, T2>;
            }
            return relay.DispatchToMainThread;
        }

        public static System.Action<T1, T2, T3> ToMainThread <T1, T2, T3> (System.Action<T1, T2, T3> action)
        {
            // Three-argument form. Each call stores its arguments in a fresh invoker, so several
            // calls queued in one frame each run with their own values.
            var relay = new TripleRelay<T1, T2, T3> { Target = action };
            if (relay.Target == null)
            {
                return NoOp<T1, T2, T3>;
            }
            return relay.DispatchToMainThread;
        }

        /// <summary>
        /// Targets returned by ToMainThread for a null action. They ignore their arguments and
        /// queue nothing.
        /// </summary>
        private static void NoOp<T> (T value) { }

        private static void NoOp<T1, T2> (T1 first, T2 second) { }

        private static void NoOp<T1, T2, T3> (T1 first, T2 second, T3 third) { }

        /// <summary>
        /// A callback invoked when the application's pause status is changed.
        /// </summary>
        /// <param name="paused"><c>true</c> if the application is paused, otherwise <c>false</c></param>
        void OnApplicationPause(bool paused)
        {
            // Unity calls this on the live helper. Each callback runs in its own try/catch, so a
            // throwing callback is logged and the remaining ones still receive the pause state.
            for (int i = 0; i < sPauseCallbacks.Count; i++)
            {
                var cb = sPauseCallbacks[i];
                try
                {
                    cb(paused);
                }
                catch(Exception ex)
                {
                    Debug.LogError(
                        "Exception executing action in OnApplicationPause:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// A callback invoked when the application's focus status is changed.
        /// </summary>
        /// <param name="focused"><c>true</c> if the application has focus, otherwise <c>false</c></param>
        void OnApplicationFocus (bool focused)
        {
            // Same per-callback isolation as OnApplicationPause, for focus changes.
            for (int i = 0; i < sFocusCallbacks.Count; i++)
            {
                var cb = sFocusCallbacks[i];
                try
                {
                    cb(focused);
                }
                catch(Exception ex)
                {
                    Debug.LogError(
                        "Exception executing action in OnApplicationFocus:" + ex.Message + "\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Adds the pause callback.
        /// </summary>
        /// <param name="callback">Callback.</param>
        public static void AddPauseCallback(Action<bool> callback)
        {
            // Contains compares delegates by target and method. Registering the same method on the
            // same object twice therefore keeps one entry, and it is called once per event.
            if (!sPauseCallbacks.Contains(callback))
            {
                sPauseCallbacks.Add(callback);
            }
        }

        /// <summary>
        /// Removes the pause callback.
        /// </summary>
        /// <returns><c>true</c>, if pause callback was removed, <c>false</c> otherwise.</returns>
        /// <param name="callback">The callback to be removed.</param>
        public static bool RemovePauseCallback(Action<bool> callback)
        {
            // Returns false when the callback was not registered. List.Remove drops only the first
            // equal entry, and the duplicate check on add keeps at most one.
            return sPauseCallbacks.Remove(callback);
        }        

        /// <summary>
        /// Adds the focus callback.
        /// </summary>
        /// <param name="callback">Callback.</param>
        public static void AddFocusCallback (Action<bool> callback)
        {
            // Same duplicate-free registration as AddPauseCallback, for focus events.
            if (!sFocusCallbacks.Contains(callback))
            {
                sFocusCallbacks.Add(callback);
            }
        }

        /// <summary>
        /// Removes the focus callback.
        /// </summary>
        /// <returns><c>true</c>, if focus callback was removed, <c>false</c> otherwise.</returns>
        /// <param name="callback">The callback to be removed.</param>
        public static bool RemoveFocusCallback (Action<bool> callback)
        {
            return sFocusCallbacks.Remove(callback);
        }

        /// <summary>
        /// Static, so registrations outlive a helper instance and still apply to one created again
        /// after OnDisable.
        /// </summary>
        private static List<Action<bool>> sPauseCallbacks = 
            new List<Action<bool>>();

        private static List<Action<bool>> sFocusCallbacks = 
            new List<Action<bool>>();

        // The buffer queue. The Update() method will pick those items up and execute the associated action.
        private List<Action> m_ActionsBuffer = new List<Action>();

        void Awake()
        {
            // Keeps the object across scene loads even when a Helper is added by some other route
            // than the creator methods, which already call DontDestroyOnLoad.
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Same lazy creation through Init as SharedInstance.
        /// </summary>
        public static Helper GetHelperInstance()
        {
            if (sInstance == null)
            {
                Init();
            }
            return sInstance;
        }

        public static Helper ResolveHelperInstance()
        {
            if (sInstance == null)
            {
                Init();
            }
            return sInstance;
        }

        /// <summary>
        /// Creates a helper through CreateSourceInstance only when none exists. An existing helper
        /// is returned whichever method made it.
        /// </summary>
        public static Helper AcquireHelperInstance()
        {
            if (sInstance == null)
            {
                CreateSourceInstance();
            }
            return sInstance;
        }

        public static Helper FetchHelperInstance()
        {
            if (sInstance == null)
            {
                // Creates lazily through CreateInstance, so in edit mode sBounded stays false.
                CreateInstance();
            }
            return sInstance;
        }

        public static Helper ObtainHelperInstance()
        {
            if (sInstance == null)
            {
                CreateInstance();
            }
            return sInstance;
        }

        void OnDisable()
        {
            // Clears the static reference only if it points to this component, so disabling a
            // second Helper does not detach the live one. The next getter then creates a fresh
            // helper.
            if (sInstance == this)
            {
                sInstance = null;
            }
        }

        void Update()

        {
            // Exits early, without taking the lock, on frames with nothing queued or when the
            // edit-mode flag is set.
            if (sBounded || sQueueEmpty)
            {
                return;
            }

            // Copies and clears under the lock, then invokes after releasing it. Actions can
            // therefore call RunOnMainThread themselves without deadlock, and other threads are
            // not blocked while actions run. Actions queued during the loop land in sQueue and run
            // next frame, so an action that re-queues itself runs once per frame.
            m_ActionsBuffer.Clear();
            lock (sQueue)
            {
                m_ActionsBuffer.AddRange(sQueue);
                sQueue.Clear();
                sQueueEmpty = true;
            }
            // Actions run in the order they were queued.
            for (int i = 0; i < m_ActionsBuffer.Count; i++)
            {
                m_ActionsBuffer[i].Invoke();
            }
        }

        public static System.DateTime FromMillisSinceUnixEpoch(long ms)
        {
            // TimeSpan.FromMilliseconds takes a double. For example, 86400000 gives 1970-01-02
            // 00:00:00 UTC, and a negative value gives a date before 1970. A result outside
            // DateTime's range throws.
            return UnixEpoch + TimeSpan.FromMilliseconds(ms);
        }

        public static System.DateTime ConvertMillisToDate(long ms)
        {
            // Same computation as FromMillisSinceUnixEpoch; the same holds for the three methods
            // below.
            return UnixEpoch + TimeSpan.FromMilliseconds(ms);
        }

        public static System.DateTime UnixMillisToDate(long ms)
        {
            return UnixEpoch + TimeSpan.FromMilliseconds(ms);
        }

        public static System.DateTime EpochMillisToTime(long ms)
        {
            return UnixEpoch + TimeSpan.FromMilliseconds(ms);
        }

        public static System.DateTime MillisToDateTime(long ms)
        {
            return UnixEpoch + TimeSpan.FromMilliseconds(ms);
        }

        public static System.DateTime LoadPrefTime (string key, System.DateTime defaultTime) 
        {
            // The pref holds DateTime.ToBinary as a decimal string, as written by SaveTimestamp
            // and its twins. A missing key reads as empty and returns defaultTime, and FromBinary
            // restores the stored Kind. A non-numeric stored string makes Convert.ToInt64 throw
            // FormatException.
            string dtString = PlayerPrefs.GetString(key, string.Empty);
            return string.IsNullOrEmpty(dtString) ? defaultTime : DateTime.FromBinary(Convert.ToInt64(dtString));
        }

        public static System.DateTime GetTime (string key, System.DateTime defaultTime) 
        {
            // Same read and fallback as LoadPrefTime.
            string dtString = PlayerPrefs.GetString(key, string.Empty);
            return string.IsNullOrEmpty(dtString) ? defaultTime : DateTime.FromBinary(Convert.ToInt64(dtString));
        }

        public static System.DateTime ReadStoredTime (string key, System.DateTime defaultTime) 
        {
            string dtString = PlayerPrefs.GetString(key, string.Empty);
            return string.IsNullOrEmpty(dtString) ? defaultTime : DateTime.FromBinary(Convert.ToInt64(dtString));
        }

        public static void SaveTimestamp (string key, System.DateTime time)
        {
            // ToBinary packs ticks and Kind into one long, stored as text. Save writes prefs to
            // storage immediately instead of waiting for the application to quit.
            PlayerPrefs.SetString(key, time.ToBinary().ToString());
            PlayerPrefs.Save();
        }

        public static void StoreTime (string key, System.DateTime time)
        {
            // Same write as SaveTimestamp; the later Set/Write/Record variants match it too.
            PlayerPrefs.SetString(key, time.ToBinary().ToString());
            PlayerPrefs.Save();
        }

        public static void PersistTimestamp (string key, System.DateTime time)
        {
            PlayerPrefs.SetString(key, time.ToBinary().ToString());
            PlayerPrefs.Save();
        }

        public static void WriteTimestamp (string key, System.DateTime time)
        {
            PlayerPrefs.SetString(key, time.ToBinary().ToString());
            PlayerPrefs.Save();
        }

        public static void SetTimestamp (string key, System.DateTime time)
        {
            PlayerPrefs.SetString(key, time.ToBinary().ToString());
            PlayerPrefs.Save();
        }

        public static void RecordTimestamp (string key, System.DateTime time)
        {
            PlayerPrefs.SetString(key, time.ToBinary().ToString());
            PlayerPrefs.Save();
        }

        public static System.DateTime GetAppInstallationTime()
        {
            // Returns the EM_Manager installation timestamp when an instance exists. Otherwise it
            // returns UnixEpoch, so callers get 1970-01-01 UTC.
            if (EM_Manager.Instance != null)
            {
                return EM_Manager.Instance.GetAppInstallationTimestamp();
            }
            else
            {
                return UnixEpoch;
            }
        }

        public static System.DateTime LookupInstallTime()
        {
            // Same lookup and epoch fallback as GetAppInstallationTime; the following variants
            // match it.
            if (EM_Manager.Instance != null)
            {
                return EM_Manager.Instance.GetAppInstallationTimestamp();
            }
            else
            {
                return UnixEpoch;
            }
        }

        public static System.DateTime FetchInstallTime()
        {
            if (EM_Manager.Instance != null)
            {
                return EM_Manager.Instance.GetAppInstallationTimestamp();
            }
            else
            {
                return UnixEpoch;
            }
        }

        public static System.DateTime QueryInstallTime()
        {
            if (EM_Manager.Instance != null)
            {
                return EM_Manager.Instance.GetAppInstallationTimestamp();
            }
            else
            {
                return UnixEpoch;
            }
        }

        public static System.DateTime ReadInstallTime()
        {
            if (EM_Manager.Instance != null)
            {
                return EM_Manager.Instance.GetAppInstallationTimestamp();
            }
            else
            {
                return UnixEpoch;
            }
        }

        public static System.DateTime GetManagerInstallTime()
        {
            if (EM_Manager.Instance != null)
            {
                return EM_Manager.Instance.GetAppInstallationTimestamp();
            }
            else
            {
                return UnixEpoch;
            }
        }

        public static bool HasInstance()
        {
            // Same test as IsInitialized.
            return sInstance != null;
        }

        public static bool IsActive()
        {
            // These flag methods return constants and do not inspect any state.
            return true;
        }

        public static bool IsAvailable()
        {
            return true;
        }

        public static bool IsEnabled()
        {
            return true;
        }

        public static bool IsUnityDevelopmentBuild()
        {
            return false;
        }

        public static bool IsSimulated()
        {
            return false;
        }

        public static bool IsDisabled()
        {
            return false;
        }

        public static void StopCoroutineOnInstance (IEnumerator coroutine)
        {
            if (coroutine != null)
            {
                // Same behaviour as EndCoroutine, creating the helper through Init when needed.
                SharedInstance.StopCoroutine(coroutine);
            }
        }

        public static void InitializeHelper()
        {
            // Forwards to CreateInstance, not Init, so edit mode leaves sBounded false.
            CreateInstance();
        }

        public static void StopCoroutineByGetter(IEnumerator coroutine)
        {
            if (coroutine != null)
            {
                // ObtainHelperInstance creates the helper through CreateInstance when none exists,
                // before stopping the coroutine on it.
                ObtainHelperInstance().StopCoroutine(coroutine);
            }
        }

        public static void StopCoroutineByFetch (IEnumerator coroutine)
        {
            if (coroutine != null)
            {
                FetchHelperInstance().StopCoroutine(coroutine);
            }
        }

        /// <summary>
        /// Queues the same way as RunOnMainThread, with HasInstance as the readiness test. Only the
        /// null-argument and missing-helper texts differ.
        /// </summary>
        public static void EnqueueIfSupported (System.Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("CapacityRevise");
            }
            if (sBounded)
            {
                return;
            }
            if (!HasInstance())
            {
                Debug.LogError(
                    "SDK missing. Please import Google Play Games plugin for Unity.");
                return;
            }
            lock (sQueue)
            {
                sQueue.Add(action);
                sQueueEmpty = false;
            }
        }

        /// <summary>
        /// Behaves like RunOnMainThread apart from the exception and log text.
        /// </summary>
        public static void EnqueueForMainThread (System.Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("Couldn't get Apple app receipt: In-App Purchasing is not initialized.");
            }
            if (sBounded)
            {
                return;
            }
            if (!IsInitialized())
            {
                Debug.LogError("French");
                return;
            }
            lock (sQueue)
            {
                sQueue.Add(action);
                sQueueEmpty = false;
            }
        }

        /// <summary>
        /// Same queuing steps again, with its own exception and log text.
        /// </summary>
        public static void EnqueueWhenReady (System.Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("ar-TN");
            }
            if (sBounded)
            {
                return;
            }
            if (!IsInitialized())
            {
                Debug.LogError("BaseCrash");
                return;
            }
            lock (sQueue)
            {
                sQueue.Add(action);
                sQueueEmpty = false;
            }
        }

        public static void RegisterFocusCallback (System.Action<bool> callback)
        {
            // Adds to the same focus list as AddFocusCallback and skips duplicates the same way.
            if (!sFocusCallbacks.Contains(callback))
            {
                sFocusCallbacks.Add(callback);
            }
        }

        public static void SubscribeFocusCallback (System.Action<bool> callback)
        {
            if (!sFocusCallbacks.Contains(callback))
            {
                sFocusCallbacks.Add(callback);
            }
        }

        public static void RegisterPauseCallback (System.Action<bool> callback)
        {
            // Adds to the same pause list as AddPauseCallback, skipping duplicates.
            if (!sPauseCallbacks.Contains(callback))
            {
                sPauseCallbacks.Add(callback);
            }
        }

        public static bool RemovePauseListener (System.Action<bool> callback)
        {
            // This and the other Detach, Forget, Drop and Unregister methods remove from the same
            // list as their Add counterpart and return List.Remove's result.
            return sPauseCallbacks.Remove(callback);
        }

        public static bool DetachFocusCallback (System.Action<bool> callback)
        {
            return sFocusCallbacks.Remove(callback);
        }

        public static bool ForgetPauseCallback (System.Action<bool> callback)
        {
            return sPauseCallbacks.Remove(callback);
        }

        public static bool DropPauseCallback (System.Action<bool> callback)
        {
            return sPauseCallbacks.Remove(callback);
        }

        public static bool UnregisterPauseCallback (System.Action<bool> callback)
        {
            return sPauseCallbacks.Remove(callback);
        }

        public static bool DetachPauseCallback (System.Action<bool> callback)
        {
            return sPauseCallbacks.Remove(callback);
        }

        public static string AutoTrimId(string original_id)
        {
            // Null or empty input returns an empty string rather than null, so callers can compare
            // or store the result directly. Otherwise leading and trailing whitespace is removed:
            // "  abc " becomes "abc", and an all-whitespace id becomes empty.
            if (string.IsNullOrEmpty(original_id))
            {
                return string.Empty;
            }
            return original_id.Trim();
        }

        public static string TrimOrEmpty(string original_id)
        {
            // Same trimming as AutoTrimId, as are the three variants below.
            if (string.IsNullOrEmpty(original_id))
            {
                return string.Empty;
            }
            return original_id.Trim();
        }

        public static string TrimValue(string original_id)
        {
            if (string.IsNullOrEmpty(original_id))
            {
                return string.Empty;
            }
            return original_id.Trim();
        }

        public static string TrimInput(string original_id)
        {
            if (string.IsNullOrEmpty(original_id))
            {
                return string.Empty;
            }
            return original_id.Trim();
        }

        public static string TrimText(string original_id)
        {
            if (string.IsNullOrEmpty(original_id))
            {
                return string.Empty;
            }
            return original_id.Trim();
        }

        public static long ToMilliseconds (System.TimeSpan span)
        {
            // TotalMilliseconds is fractional, and Convert.ToInt64 rounds to the nearest long with
            // ties to even: 1.5 ms gives 2 and 0.5 ms gives 0. The comparisons clamp to the long
            // range before conversion, where Convert would otherwise throw OverflowException.
            double ms = span.TotalMilliseconds;
            if (ms > long.MaxValue)
                return long.MaxValue;
            if (ms < long.MinValue)
                return long.MinValue;

            return Convert.ToInt64(ms);
        }

        public static long TimeSpanToMillis (System.TimeSpan span)
        {
			// Same clamped conversion as ToMilliseconds, as are the two variants below.
			double ms = span.TotalMilliseconds;
			if (ms > long.MaxValue)
				return long.MaxValue;
			if (ms < long.MinValue)
				return long.MinValue;

            return Convert.ToInt64(ms);
        }

        public static long ToClampedMillis (System.TimeSpan span)
        {
            double ms = span.TotalMilliseconds;
            if (ms > long.MaxValue)
                return long.MaxValue;
            if (ms < long.MinValue)
                return long.MinValue;

            return Convert.ToInt64(ms);
        }

        public static long SpanToMillisOrFallback (System.TimeSpan span)
        {
            double ms = span.TotalMilliseconds;
            if (ms > long.MaxValue)
                return long.MaxValue;
            if (ms < long.MinValue)
                return long.MinValue;

            return Convert.ToInt64(ms);
        }

        public static TOut CopyObjectData <TIn, TOut> (TIn source) where TOut : new()
        {
            // Enum input is rejected with NotImplementedException. Null input returns
            // default(TOut), which is null when TOut is a class.
            if (source is Enum)
                throw new System.NotImplementedException("Input must be class not enum!");

            if (source == null)
                return default (TOut);

            // TOut needs a parameterless constructor. The source's runtime type, not TIn, decides
            // which members are read, so an instance passed as its base type still copies its
            // derived members.
            TOut target = new TOut();
            System.Type typeS = source.GetType();
            System.Type typeT = target.GetType();

            PropertyInfo [] propertySs = typeS.GetProperties();

            // Public properties are matched by name only, and the target property must exist and
            // be writable. SetValue throws ArgumentException when the value's type does not fit
            // the target property.
            foreach (PropertyInfo property in propertySs)
            {
                PropertyInfo propertyT = typeT.GetProperty(property.Name);

                if (propertyT != null && propertyT.CanWrite)
                {
                    object value = property.GetValue(source, null);
                    propertyT.SetValue(target, value, null);
                }
            }

            // Public instance fields are copied by name in the same way. Values are assigned as
            // they are, so reference-type members end up pointing at the same objects in source
            // and target.
            FieldInfo[] fieldInfo = typeS.GetFields(BindingFlags.Instance | BindingFlags.Public);
            foreach (FieldInfo f in fieldInfo)
            {
                FieldInfo sortOrderInfo = typeT.GetField(f.Name);
                if (sortOrderInfo != null && sortOrderInfo.IsPublic)
                {
                    object nValue = f.GetValue(source);
                    sortOrderInfo.SetValue(target, nValue);
                }
            }


            return target;
        }

        public static string GetMethodName(System.Delegate callback)
        {
            // Returns the name of the method the delegate points to. A null callback throws
            // NullReferenceException.
            return callback.Method.Name;
        }

        public static TKey GetKeyForValue <TKey, TVal> (
            System.Collections.Generic.IDictionary<TKey, TVal> __dic,
            TVal __val)
        {
            // Scans linearly in the dictionary's enumeration order and returns the first key whose
            // value Equals __val. With no match the result is default(TKey), which cannot be told
            // apart from a real key equal to that default. Each stored value's own Equals is
            // called, so scanned values must be non-null.
            foreach (System.Collections.Generic.KeyValuePair<TKey, TVal> __pair in __dic)
                if (__pair.Value.Equals(__val))
                    return __pair.Key;

            return default(TKey); 
        }

        /// <summary>
        /// Holds the wrapped callback for ToMainThread. Its DispatchToMainThread is the delegate
        /// handed back to callers.
        /// </summary>
        private sealed class SingleRelay<T>
        {
            internal Action<T> Target;

            internal void DispatchToMainThread(T argument)
            {
                // A new invoker per call captures that call's argument. Its parameterless method
                // is what gets queued, because sQueue holds only Action.
                var invoker = new SingleArgumentInvoker { Owner = this, Argument = argument };
                RunOnMainThread(invoker.InvokeTargetWithArgument);
            }

            private sealed class SingleArgumentInvoker
            {
                internal T Argument;
                internal SingleRelay<T> Owner;

                internal void InvokeTargetWithArgument()
                {
                    // Reads Owner.Target when the action runs on the main thread, not when it was
                    // queued.
                    Owner.Target(Argument);
                }
            }
        }

        private sealed class PairRelay<T1, T2>
        {
            /// <summary>
            /// Two-argument counterpart of SingleRelay, with the same invoker-per-call scheme.
            /// </summary>
            internal Action<T1, T2> Target;

            internal void DispatchToMainThread(T1 first, T2 second)
            {
                var invoker = new PairArgumentInvoker { Owner = this, First = first, Second = second };
                RunOnMainThread(invoker.DispatchWithPair);
            }

            private sealed class PairArgumentInvoker
            {
                internal T1 First;
                internal T2 Second;
                internal PairRelay<T1, T2> Owner;

                internal void DispatchWithPair()
                {
                    Owner.Target(First, Second);
                }
            }
        }

        private sealed class TripleRelay<T1, T2, T3>
        {
            /// <summary>
            /// Three-argument counterpart of SingleRelay. The invoker is queued through
            /// RunOnMainThread like the others.
            /// </summary>
            internal Action<T1, T2, T3> Target;

            internal void DispatchToMainThread(T1 first, T2 second, T3 third)
            {
                var invoker = new TripleArgumentInvoker { Owner = this, First = first, Second = second, Third = third };
                RunOnMainThread(invoker.InvokeWithTriple);
            }

            private sealed class TripleArgumentInvoker
            {
                internal T1 First;
                internal T2 Second;
                internal T3 Third;
                internal TripleRelay<T1, T2, T3> Owner;

                internal void InvokeWithTriple()
                {
                    Owner.Target(First, Second, Third);
                }
            }
        }
    }
}

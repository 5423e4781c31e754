/*
 * Wraps Unity's Social API behind static helpers that look up leaderboards and achievements by
 * their configured names in EM_Settings.GameServices and forward the matching IDs. A single
 * component instance registers itself in Awake and, if auto-init is enabled, calls ManagedInit
 * after a delay; ManagedInit keeps a persistent count of login attempts in PlayerPrefs and calls
 * Init while the count is under the configured limit. Every leaderboard, achievement, user and
 * friend call first checks that the local user is authenticated; on failure it logs and, where a
 * callback takes one, passes an empty array, null or false. Score loads go through a shared queue
 * so that only one leaderboard load runs at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace EasyMobile
{
    [AddComponentMenu("")]
    public class GameServices : MonoBehaviour
    {
        /// <summary>
        /// Backing field for Instance; set by the first component to run Awake.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static GameServices sInstance;

        /// <summary>
        /// PlayerPrefs key under which ManagedInit stores how many login requests have been made,
        /// so the count carries across app sessions.
        /// </summary>
        private const string ANDROID_LOGIN_REQUEST_NUMBER_PPKEY = "SGLIB_ANDROID_LOGIN_REQUEST_NUMBER";

        public static GameServices Instance
        {
            get
            {
                return sInstance;
            }

            private set
            {
                sInstance = value;
            }
        }

        /// <summary>
        /// Created lazily on first read of Backend.
        /// </summary>
        private static IAdService sBackend = null;

        /// <summary>
        /// Builds the backend on first access and returns that same object on every later read.
        /// </summary>
        public static IAdService Backend
        {
            get
            {
                if (sBackend == null)
                    sBackend = CreateBackend();

                return sBackend;
            }
        }

        /// <summary>
        /// Returns null rather than an unauthenticated user object, so callers can test for null
        /// instead of checking IsInitialized themselves.
        /// </summary>
        public static ILocalUser LocalUser
        {
            get
            {
                if (IsInitialized())
                    return Social.localUser;
                else
                    return null;
            }
        }

        public static event System.Action LoginSucceeded;

        public static event System.Action LoginFailed;

        /// <summary>
        /// Chooses the backend from the saved-games setting: a PlatformStubLogger when the feature
        /// is enabled, otherwise an UnsupportedSavedGamesClient built with a message asking for the
        /// feature to be enabled.
        /// </summary>
        private static IAdService CreateBackend()
        {
            if (EM_Settings.GameServices.IsSavedGamesEnabled)
                return new PlatformStubLogger();

            return new UnsupportedSavedGamesClient("Please enable Saved Game feature in the Game Service module settings first.");
        }

        /// <summary>
        /// Keeps one registered instance: a later component finds Instance already set and removes
        /// itself. Destroy(this) removes only this component, not its GameObject.
        /// </summary>
        private void Awake()
        {
            if (Instance != null)
            {
                Destroy(this);
            }
            else
            {
                Instance = this;
            }
        }

        #region Predefine Event

        /// <summary>
        /// Auto-init runs from a coroutine so the configured delay can pass before ManagedInit is
        /// called.
        /// </summary>
        private void Start()
        {
            if (EM_Settings.GameServices.IsAutoInit)
            {
                StartCoroutine(AutoInitCoroutine(EM_Settings.GameServices.AutoInitDelay));
            }
        }

        private IEnumerator AutoInitCoroutine(float delay)
        {
            yield return new WaitForSeconds(delay);

            ManagedInit();
        }
        #endregion

        /// <summary>
        /// Authentication of Social.localUser is the sole test of being initialized, so each
        /// guarded method depends on the platform's login state, not on any flag in this class.
        /// </summary>
        public static bool IsInitialized()
        {
            return Social.localUser.authenticated;
        }

        /// <summary>
        /// Only logs an error about the missing SDK and returns; no login happens here.
        /// </summary>
        public static void Init()
        {
            Debug.LogError("SDK missing. Please import Google Play Games plugin for Unity.");
            return;
        }

        /// <summary>
        /// Caps login attempts across sessions. With AndroidMaxLoginRequests = 3 and a stored count
        /// of 2, the check passes (2 &lt; 3), 3 is saved and Init runs; on the next call the stored
        /// 3 is not below 3, so only a message is logged. A limit of 0 or less disables the cap.
        /// Nothing happens when the user is already authenticated.
        /// </summary>
        public static void ManagedInit()
        {
            if (!IsInitialized())
            {
                int oldCount = PlayerPrefs.GetInt(ANDROID_LOGIN_REQUEST_NUMBER_PPKEY, 0);
                if (oldCount < EM_Settings.GameServices.AndroidMaxLoginRequests || EM_Settings.GameServices.AndroidMaxLoginRequests <= 0)
                {
                    int newCount = oldCount + 1;
                    PlayerPrefs.SetInt(ANDROID_LOGIN_REQUEST_NUMBER_PPKEY, newCount);
                    // The new count is saved before Init runs, so the attempt is counted even if
                    // the app stops during login.
                    PlayerPrefs.Save();

                    Init();
                }
                else
                {
                    Debug.Log("Failed to initialize Game Services module: AndroidMaxLoginRequests exceeded. Requests attempted: " + oldCount);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns quietly when not logged in; otherwise only logs the missing-SDK error.
        /// </summary>
        public static void SignOut()
        {
            if (!IsInitialized())
            {
                return;
            }

            Debug.LogError("SDK missing. Please import Google Play Games plugin for Unity.");
        }

        /// <summary>
        /// Set while one leaderboard load is in flight; DoNextLoadScoresRequest uses it to start
        /// loads one at a time.
        /// </summary>
        private static bool isLoadingScore = false;
        /// <summary>
        /// FIFO queue of pending score loads; requests are added at the end and taken from index 0.
        /// </summary>
        private static List<LeaderboardRequest> loadScoresRequests = new List<LeaderboardRequest>();

        /// <summary>
        /// Uses the all-time scope by default.
        /// </summary>
        public static void ShowLeaderboardUI(string leaderboardName)
        {
            ShowLeaderboardUI(leaderboardName, TimeScope.AllTime);
        }

        public static void ShowLeaderboardUI()
        {
            if (IsInitialized())
            {
                Social.ShowLeaderboardUI();
            }
            else
            {
                Debug.Log("Couldn't show leaderboard UI: user is not logged in.");
            }
        }

        /// <summary>
        /// Checks login and that the name exists in the settings, logging and returning on failure,
        /// then opens the platform leaderboard UI.
        /// </summary>
        public static void ShowLeaderboardUI(string leaderboardName, UnityEngine.SocialPlatforms.TimeScope timeScope)
        {
            if (!IsInitialized())
            {
                Debug.Log("Couldn't show leaderboard UI: user is not logged in.");
                return;
            }

            Leaderboard leaderboard = GetLeaderboardByName(leaderboardName);
            if (leaderboard == null)
            {
                Debug.Log("Couldn't show leaderboard UI: unknown leaderboard name.");
                return;
            }

            Social.ShowLeaderboardUI();
        }

        public static void ShowAchievementsUI()
        {
            if (IsInitialized())
            {
                Social.ShowAchievementsUI();
            }
            else
            {
                Debug.Log("Couldn't show achievements UI: user is not logged in.");
            }
        }

        /// <summary>
        /// Queues a request that loads the leaderboard and returns only the local user's entry. On
        /// not logged in or an unknown name, the callback gets (leaderboardName, null) at once and
        /// nothing is queued.
        /// </summary>
        public static void LoadLocalUserScore(string leaderboardName, System.Action<string, IScore> callback)
        {
            if (!IsInitialized())
            {
                Debug.LogFormat("Failed to load local user's score from leaderboard {0}: user is not logged in.", leaderboardName);
                if (callback != null)
                {
                    callback(leaderboardName, null);
                }
                return;
            }

            Leaderboard leaderboard = GetLeaderboardByName(leaderboardName);
            if (leaderboard == null)
            {
                Debug.LogFormat("Failed to load local user's score: unknown leaderboard name {0}.", leaderboardName);
                if (callback != null)
                {
                    callback(leaderboardName, null);
                }
                return;
            }

            LeaderboardRequest leaderboardQuery = new LeaderboardRequest();
            leaderboardQuery.leaderboardName = leaderboard.Name;
            leaderboardQuery.leaderboardId = leaderboard.Id;
            // Adapts the queue's array callback to this method's single-score callback: the first
            // array element is passed on, or null when the array is null.
            leaderboardQuery.callback = (string name, IScore[] scores) =>
            {
                if (scores != null)
                {
                    if (callback != null)
                    {
                        callback(name, scores[0]);
                    }
                }
                else
                {
                    if (callback != null)
                    {
                        callback(name, null);
                    }
                }
            };
            leaderboardQuery.usesSocialLoad = false;
            leaderboardQuery.returnsLocalScoreOnly = true;
            // Range values of -1 fail the positive-range check in DoNextLoadScoresRequest, so the
            // leaderboard's default range is used.
            leaderboardQuery.rangeFrom = -1;
            leaderboardQuery.rangeTo = -1;
            leaderboardQuery.timeScope = UnityEngine.SocialPlatforms.TimeScope.AllTime;
            leaderboardQuery.userScope = UnityEngine.SocialPlatforms.UserScope.Global;
            loadScoresRequests.Add(leaderboardQuery);
            DoNextLoadScoresRequest();
        }

        /// <summary>
        /// Queues a load with explicit scopes and range. Failures before queuing pass an empty
        /// IScore array, not null, so callers can iterate the result.
        /// </summary>
        public static void LoadScores(string leaderboardName, int fromRank, int scoreCount, UnityEngine.SocialPlatforms.TimeScope timeScope, UnityEngine.SocialPlatforms.UserScope userScope, System.Action<string, IScore[]> callback)
        {
            if (!IsInitialized())
            {
                Debug.LogFormat("Failed to load scores from leaderboard {0}: user is not logged in.", leaderboardName);
                if (callback != null)
                {
                    callback(leaderboardName, new IScore[0]);
                }
                return;
            }

            Leaderboard leaderboard = GetLeaderboardByName(leaderboardName);
            if (leaderboard == null)
            {
                Debug.LogFormat("Failed to load scores: unknown leaderboard name {0}.", leaderboardName);
                if (callback != null)
                {
                    callback(leaderboardName, new IScore[0]);
                }
                return;
            }

            LeaderboardRequest leaderboardQuery = new LeaderboardRequest();
            leaderboardQuery.leaderboardName = leaderboard.Name;
            leaderboardQuery.leaderboardId = leaderboard.Id;
            leaderboardQuery.callback = callback;
            leaderboardQuery.usesSocialLoad = false;
            leaderboardQuery.returnsLocalScoreOnly = false;
            leaderboardQuery.rangeFrom = fromRank;
            // scoreCount is stored in rangeTo and later becomes the second argument of Range,
            // which Unity treats as a count; fromRank 1 with scoreCount 10 gives Range(1, 10), ten
            // entries starting at rank 1.
            leaderboardQuery.rangeTo = scoreCount;
            leaderboardQuery.timeScope = timeScope;
            leaderboardQuery.userScope = userScope;
            loadScoresRequests.Add(leaderboardQuery);
            DoNextLoadScoresRequest();
        }

        /// <summary>
        /// Queues a load through Social.LoadScores, which takes only the leaderboard ID; scope and
        /// range fields are left unset because that path never reads them.
        /// </summary>
        public static void LoadScores(string leaderboardName, System.Action<string, IScore[]> callback)
        {
            if (!IsInitialized())
            {
                Debug.LogFormat("Failed to load scores from leaderboard {0}: user is not logged in.", leaderboardName);
                if (callback != null)
                {
                    callback(leaderboardName, new IScore[0]);
                }
                return;
            }

            Leaderboard leaderboard = GetLeaderboardByName(leaderboardName);
            if (leaderboard == null)
            {
                Debug.LogFormat("Failed to load scores: unknown leaderboard name {0}", leaderboardName);
                if (callback != null)
                {
                    callback(leaderboardName, new IScore[0]);
                }
                return;
            }

            LeaderboardRequest leaderboardQuery = new LeaderboardRequest();
            leaderboardQuery.leaderboardName = leaderboard.Name;
            leaderboardQuery.leaderboardId = leaderboard.Id;
            leaderboardQuery.callback = callback;
            leaderboardQuery.usesSocialLoad = true;
            leaderboardQuery.returnsLocalScoreOnly = false;
            loadScoresRequests.Add(leaderboardQuery);
            DoNextLoadScoresRequest();
        }

        /// <summary>
        /// Starts the oldest queued request unless a load is running or the queue is empty. Each
        /// completion handler clears isLoadingScore and calls this method again, which drains the
        /// queue one request at a time.
        /// </summary>
        private static void DoNextLoadScoresRequest()
        {
            if (isLoadingScore)
                return;

            if (loadScoresRequests.Count == 0)
                return;

            isLoadingScore = true;
            // The request is removed before loading begins, so the only record of it is this local
            // copy, which the completion lambdas capture.
            LeaderboardRequest request = loadScoresRequests[0];
            loadScoresRequests.RemoveAt(0);
            ILeaderboard leaderboard = Social.CreateLeaderboard();
            leaderboard.id = request.leaderboardId;
            // usesSocialLoad selects Social.LoadScores by ID; otherwise an ILeaderboard object is
            // configured and loaded so scope, range and localUserScore are available.
            if (request.usesSocialLoad)
            {
                Social.LoadScores(leaderboard.id, (IScore[] scores) =>
                {
                    if (request.callback != null)
                    {
                        request.callback(request.leaderboardName, scores);
                    }
                    // The user callback runs before the flag is cleared, so a request queued from
                    // inside the callback waits in the list and is started by the next line.
                    isLoadingScore = false;
                    DoNextLoadScoresRequest();
                });
            }
            else
            {
                leaderboard.timeScope = request.timeScope;
                leaderboard.userScope = request.userScope;
                // A range is set only when both values are positive; any other values leave the
                // leaderboard's own default range in place.
                if (request.rangeFrom > 0
                    && request.rangeTo > 0)
                {
                    leaderboard.range = new Range(request.rangeFrom, request.rangeTo);
                }
                // The success flag is not checked; the callback receives whatever localUserScore
                // or scores the leaderboard holds after the load.
                leaderboard.LoadScores((bool success) =>
                {
                    if (request.returnsLocalScoreOnly)
                    {
                        IScore[] returnScores = new IScore[] { leaderboard.localUserScore };
                        if (request.callback != null)
                        {
                            request.callback(request.leaderboardName, returnScores);
                        }
                    }
                    else
                    {
                        if (request.callback != null)
                        {
                            request.callback(request.leaderboardName, leaderboard.scores);
                        }
                    }
                    isLoadingScore = false;
                    DoNextLoadScoresRequest();
                });
            }
        }

        /// <summary>
        /// Forwards to Social.LoadUsers when logged in; otherwise the callback gets an empty
        /// profile array.
        /// </summary>
        public static void LoadUsers(string[] userIds, System.Action<IUserProfile[]> callback)
        {
            if (!IsInitialized())
            {
                Debug.Log("Failed to load users: user is not logged in.");
                if (callback != null)
                {
                    callback(new IUserProfile[0]);
                }
                return;
            }

            Social.LoadUsers(userIds, callback);
        }

        /// <summary>
        /// Reuses Social.localUser.friends when it already has entries and loads them only when it
        /// is null or empty. A failed load and a not-logged-in user both give the callback an empty
        /// array.
        /// </summary>
        public static void LoadFriends(System.Action<IUserProfile[]> callback)
        {
            if (!IsInitialized())
            {
                Debug.Log("Failed to load friends: user is not logged in.");
                if (callback != null)
                {
                    callback(new IUserProfile[0]);
                }
                return;
            }

            if (Social.localUser.friends != null && Social.localUser.friends.Length > 0)
            {
                if (callback != null)
                {
                    callback(Social.localUser.friends);
                }
            }
            else
            {
                Social.localUser.LoadFriends((bool success) =>
                {
                    if (success)
                    {
                        if (callback != null)
                        {
                            callback(Social.localUser.friends);
                        }
                    }
                    else
                    {
                        if (callback != null)
                        {
                            callback(new IUserProfile[0]);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// One queued score load. Being a struct, it is copied into the list and again into the
        /// local read from index 0.
        /// </summary>
        private struct LeaderboardRequest
        {
            /// <summary>
            /// True for loads done with Social.LoadScores by ID, which ignore the range and scope
            /// fields.
            /// </summary>
            public bool usesSocialLoad;
            /// <summary>
            /// When true, the callback gets a one-element array holding only the leaderboard's
            /// localUserScore.
            /// </summary>
            public bool returnsLocalScoreOnly;
            public string leaderboardName;
            public string leaderboardId;
            /// <summary>
            /// rangeFrom and rangeTo become Range(from, count) only when both are positive.
            /// </summary>
            public int rangeFrom;
            public int rangeTo;
            public UnityEngine.SocialPlatforms.TimeScope timeScope;
            public UnityEngine.SocialPlatforms.UserScope userScope;
            public System.Action<string, IScore[]> callback;
        }

        /// <summary>
        /// Resolves the configured name to its ID; with an unknown name, a message is logged and
        /// the callback is not called.
        /// </summary>
        public static void ReportScore(long score, string leaderboardName, System.Action<bool> callback = null)
        {
            Leaderboard leaderboard = GetLeaderboardByName(leaderboardName);
            if (leaderboard != null)
            {
                DoReportScore(score, leaderboard.Id, callback);
            }
            else
            {
                Debug.Log("Failed to report score: unknown leaderboard name.");
            }
        }

        /// <summary>
        /// progress is passed unchanged to Social.ReportProgress, where Unity's achievement
        /// progress runs 0 to 100.
        /// </summary>
        public static void ReportAchievementProgress(string achievementName, double progress, System.Action<bool> callback = null)
        {
            Achievement achievement = GetAchievementByName(achievementName);
            if (achievement != null)
            {
                DoReportAchievementProgress(achievement.Id, progress, callback);
            }
            else
            {
                Debug.Log("Failed to report incremental achievement progress: unknown achievement name.");
            }
        }

        /// <summary>
        /// Reporting 0 progress is how an achievement is revealed.
        /// </summary>
        public static void RevealAchievement(string achievementName, System.Action<bool> callback = null)
        {
            Achievement achievement = GetAchievementByName(achievementName);
            if (achievement != null)
            {
                DoReportAchievementProgress(achievement.Id, 0, callback);
            }
            else
            {
                Debug.Log("Failed to reveal achievement: unknown achievement name.");
            }
        }

        /// <summary>
        /// Reporting 100 progress is how an achievement is unlocked.
        /// </summary>
        public static void UnlockAchievement(string achievementName, System.Action<bool> callback = null)
        {
            Achievement achievement = GetAchievementByName(achievementName);
            if (achievement != null)
            {
                DoReportAchievementProgress(achievement.Id, 100, callback);
            }
            else
            {
                Debug.Log("Failed to unlocked achievement: unknown achievement name.");
            }
        }

        /// <summary>
        /// Linear, case-sensitive search of the configured leaderboards; returns the first match,
        /// or null when none matches.
        /// </summary>
        public static Leaderboard GetLeaderboardByName(string leaderboardName)
        {
            foreach (Leaderboard leaderboard in EM_Settings.GameServices.Leaderboards)
            {
                if (leaderboard.Name.Equals(leaderboardName))
                    return leaderboard;
            }

            return null;
        }

        /// <summary>
        /// Linear, case-sensitive search of the configured achievements; returns the first match,
        /// or null when none matches.
        /// </summary>
        public static Achievement GetAchievementByName(string achievementName)
        {
            foreach (Achievement achievement in EM_Settings.GameServices.Achievements)
            {
                if (achievement.Name.Equals(achievementName))
                    return achievement;
            }

            return null;
        }

        /// <summary>
        /// The login check happens here, after the name lookup, so an unknown name is reported
        /// before the login state is considered.
        /// </summary>
        static void DoReportScore(long score, string leaderboardId, System.Action<bool> callback)
        {
            if (!IsInitialized())
            {
                Debug.LogFormat("Failed to report score to leaderboard {0}: user is not logged in.", leaderboardId);
                if (callback != null)
                {
                    callback(false);
                }
                return;
            }

            Social.ReportScore(score, leaderboardId, (bool success) =>
            {
                if (callback != null)
                {
                    callback(success);
                }
            });
        }

        /// <summary>
        /// Shared by report, reveal and unlock; when not logged in, the callback gets false without
        /// contacting the platform.
        /// </summary>
        static void DoReportAchievementProgress(string achievementId, double progress, System.Action<bool> callback)
        {
            if (!IsInitialized())
            {
                Debug.LogFormat("Failed to report progress for achievement {0}: user is not logged in.", achievementId);
                if (callback != null)
                {
                    callback(false);
                }
                return;
            }

            Social.ReportProgress(achievementId, progress, (bool success) =>
            {
                if (callback != null)
                {
                    callback(success);
                }
            });
        }
    }
}

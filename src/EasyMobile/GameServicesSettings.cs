using System;
using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// Values come from Unity serialization, so renaming a SerializeField field drops its stored
    /// value.
    /// </summary>
    [Serializable]
    public class GameServicesSettings
    {
        #region Editor configuration

        [SerializeField] private bool _gpgsDebugLog = false;
        /// <summary>
        /// Only this, the conflict strategy and the data source can be changed at runtime.
        /// </summary>
        public bool IsGPGSDebug { get { return _gpgsDebugLog; } set { _gpgsDebugLog = value; } }

        // Auto init
        [SerializeField] private bool _autoInit = true;
        public bool IsAutoInit { get { return _autoInit; } }

        // Delay for auto init
        [SerializeField] private float _autoInitDelay;
        /// <summary>
        /// Returned as stored, with no range check.
        /// </summary>
        public float AutoInitDelay { get { return _autoInitDelay; } }

        // Max login requests on Android.
        [SerializeField] private int _androidMaxLoginRequests = 3;
        public int AndroidMaxLoginRequests { get { return _androidMaxLoginRequests; } }

        // Custom leaderboard names.
        [SerializeField] private Leaderboard[] _leaderboards = null;
        /// <summary>
        /// Returns the stored array itself, so edits by callers change these settings, and it may
        /// be null.
        /// </summary>
        public Leaderboard[] Leaderboards { get { return _leaderboards; } }

        // Custom achievement names.
        [SerializeField] private Achievement[] _achievements = null;
        public Achievement[] Achievements { get { return _achievements; } }

        // Android: Optional file name for the XML resources.
        [SerializeField] private string _androidXmlResources = String.Empty;

        // Android: enable saved games or not.
        [SerializeField] private bool _enableSavedGames = false;
        public bool IsSavedGamesEnabled { get { return _enableSavedGames; } }

        // Android: how to automatically resolve saved game conflicts.
        [SerializeField] private ConfigSource _autoConflictResolutionStrategy;
        public ConfigSource AutoConflictResolutionStrategy { get { return _autoConflictResolutionStrategy; } set { _autoConflictResolutionStrategy = value; } }

        // Where to load saved games on Android.
        [SerializeField] private CacheReadMode _gpgsDataSource;
        public CacheReadMode GPGSDataSource { get { return _gpgsDataSource; } set { _gpgsDataSource = value; } }
        #endregion

    }
}

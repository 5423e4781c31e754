using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// Rating request settings.
    /// </summary>
    [System.Serializable]
    public class RatingRequestSettings
    {
        /// <summary>
        /// The minimum accepted star rating.
        /// </summary>
        public uint MinimumAcceptedStars { get { return _minimumAcceptedStars; } }

        /// <summary>
        /// Gets the annual cap of displaying native UI.
        /// </summary>
        public uint AnnualCap { get { return _annualCap; } }

        /// <summary>
        /// Gets the cooling-off period.
        /// </summary>
        public uint CoolingOffPeriod { get { return _coolingOffPeriod; } }

        /// <summary>
        /// The email address provided for user feedback.
        /// </summary>
        public string SupportEmail { get { return _supportEmail; } }

        /// <summary>
        /// The Apple ID of the app.
        /// </summary>
        public string IosAppId { get { return _iosAppId; } set { _iosAppId = value; } }

        /// <summary>
        /// The delay after initial installation.
        /// </summary>
        public uint DelayAfterInstallation { get { return _delayAfterInstallation; } }

        /// <summary>
        /// Whether to ignore the constraints in the development environment.
        /// </summary>
        public bool IgnoreConstraintsInDevelopment { get { return _ignoreContraintsInDevelopment; } }

        /// <summary>
        /// Gets the default rating dialog content.
        /// </summary>
        public RatingDialogContent DefaultRatingDialogContent { get { return _defaultRatingDialogContent; } }

        /// <summary>
        /// These initializers are defaults only, and Unity replaces them with serialized values
        /// when it loads the asset.
        /// </summary>
        [SerializeField]
        RatingDialogContent _defaultRatingDialogContent = RatingDialogContent.Default;

        /// <summary>
        /// Range only limits the Inspector slider; nothing here clamps the value. On Android it is
        /// passed to the native side as a string, so 4 arrives as "4".
        /// </summary>
        [SerializeField, Range(0, 5)]
        uint _minimumAcceptedStars = 4;

        [Range(3, 100), SerializeField]
        uint _annualCap = 12;

        [Range(0, 365), SerializeField]
        uint _delayAfterInstallation = 10;

        [SerializeField, Range(0, 365)]
        uint _coolingOffPeriod = 10;

        [SerializeField]
        string _supportEmail;

        /// <summary>
        /// This is the only setting with a setter, so code can change it at runtime.
        /// </summary>
        [SerializeField]
        string _iosAppId;

        /// <summary>
        /// Unity stores serialized values by field name, so renaming this field would drop the
        /// value saved in existing assets.
        /// </summary>
        [SerializeField]
        bool _ignoreContraintsInDevelopment;

    }
}

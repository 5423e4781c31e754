using UnityEngine;
using System;

namespace EasyMobile
{
    /// <summary>
    /// This class was deprecated in Easy Mobile Pro 1.2.0. Please use <see cref="EasyMobile.StoreReview"/> instead.
    /// </summary>
    [Obsolete("This class was deprecated in Easy Mobile Pro 1.2.0. Please use EasyMobile.StoreReview instead.")]
    [AddComponentMenu("")]
    public class MobileNativeRatingRequest : MonoBehaviour
    {
        #region Internal

        private static readonly string DialogGameObjectName = "MobileNativeRatingDialog";

        public enum RatingOutcome { Refuse = 0, Postpone = 1, Feedback = 2, Rate = 3 };
        private const int RatingRequestEnabled = 1;
        private const int RatingRequestDisabled = -1;

        private const string RatingRequestDisabledKey = "EM_RATING_REQUEST_DISABLE";
        private const string RequestsMadeYearKeyPrefix = "EM_RATING_REQUESTS_MADE_YEAR_";
        private const string LastRequestTimestampKey = "EM_RATING_REQUEST_LAST_REQUEST_TIMESTAMP";
        private static MobileNativeRatingRequest activeRequest;

        public static MobileNativeRatingRequest ActiveRequest
        {
            get { return activeRequest; }
            private set { activeRequest = value; }
        }

        private static Action<RatingOutcome> customResultCallback;

        private static int GetRequestCount(int year)
        {
            string key = RequestsMadeYearKeyPrefix + year.ToString();
            return UnityEngine.PlayerPrefs.GetInt(key, 0);
        }

        private static void SetRequestCount(int year, int count)
        {
            string key = RequestsMadeYearKeyPrefix + year.ToString();
            UnityEngine.PlayerPrefs.SetInt(key, count);
        }

        private void OnNativeRatingDialogCallback(string userAction)
        {
            HandleRatingOutcome(ConvertToRatingOutcome(Convert.ToInt16(userAction)));
            ActiveRequest = null;
            Destroy(gameObject);
        }

        private static RatingOutcome ConvertToRatingOutcome(int index)
        {
            switch (index)
            {
                case 0:
                    return RatingOutcome.Refuse;
                case 1:
                    return RatingOutcome.Postpone;
                case 2:
                    return RatingOutcome.Feedback;
                case 3:
                    return RatingOutcome.Rate;
                default:
                    return RatingOutcome.Postpone;
            }
        }

        #endregion

        #region Utilities

        private static void HandleRatingOutcome(RatingOutcome outcome)
        {
            if (customResultCallback != null)
                customResultCallback(outcome);
            else
                PerformDefaultBehaviour(outcome);
        }

        private static void PerformDefaultBehaviour(RatingOutcome outcome)
        {
            switch (outcome)
            {
                case RatingOutcome.Refuse:
                    {
                        DisableRatingRequest();
                        break;
                    }
                case RatingOutcome.Postpone:
                    {
                        break;
                    }
                case RatingOutcome.Feedback:
                    {
                        string url = "mailto:";

                        url += EM_Settings.RatingRequest.SupportEmail;

                        Application.OpenURL(url);

                        break;

                    }
                case RatingOutcome.Rate:
                    {
                        if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            Application.OpenURL("itms-apps://itunes.apple.com/app/id"
                                + EM_Settings.RatingRequest.IosAppId
                                + "?action=write-review");
                        }
                        else if (Application.platform == RuntimePlatform.Android)
                        {
                            Application.OpenURL("market://details?id=" + Application.identifier);
                        }
                        DisableRatingRequest();
                        break;
                    }
            }
        }

        #endregion

        #region Core

        /// <summary>
        /// Requests the rating request. Do not specify any particular <see cref="EasyMobile.RatingDialogContent"/> content, which will cause EM to use the 
        /// default dialog content that the user has entered into the <see cref="EasyMobile.RatingRequest"/> settings.
        /// </summary>
        public static void RequestRating()
        {
            RequestRating(null);
        }

        /// <summary>
        /// Requests the rating request. Specify a non-null dialog content here to make EM use that content instead of the 
        /// default one in <see cref="EasyMobile.RatingRequest"/> settings.
        /// </summary>
        public static void RequestRating(RatingDialogContent dialogContent)
        {
            RequestRating(dialogContent, null);
        }

        /// <summary>
        /// Requests the rating request. Specify a non-null dialog content here to make EM use that content instead of the 
        /// default one in <see cref="EasyMobile.RatingRequest"/> settings.
        /// Specify the <see cref="MobileNativeRatingRequest.RatingOutcome"/> callback here to get notified of the selected option: Refuse, Postpone, Feedback or Rate.
        /// </summary>
        /// <param name="resultCallback">Result callback.</param>
        public static void RequestRating(RatingDialogContent dialogContent, System.Action<RatingOutcome> resultCallback)
        {
            if (CanRequestRating() == false)
            {
                UnityEngine.Debug.Log("Could not display the rating request popup because it was disabled, or one or more display constraints are not satisfied.");
                return;
            }

            // Use default dialog content if none was provided
            if (dialogContent == null)
                dialogContent = EM_Settings.RatingRequest.DefaultRatingDialogContent;

            customResultCallback = resultCallback;

            // Already showing the popup then return.
            if (ActiveRequest != null)
                return;

            ActiveRequest = new GameObject(DialogGameObjectName).AddComponent<MobileNativeRatingRequest>();

            RatingDialogContent finalContent =
                new RatingDialogContent(
                    dialogContent.Title.Replace("$PRODUCT_NAME", Application.productName),
                    dialogContent.Message.Replace("$PRODUCT_NAME", Application.productName),
                    dialogContent.LowRatingMessage.Replace("$PRODUCT_NAME", Application.productName),
                    dialogContent.HighRatingMessage.Replace("$PRODUCT_NAME", Application.productName),
                    dialogContent.PostponeButtonText,
                    dialogContent.RefuseButtonText,
                    dialogContent.RateButtonText,
                    dialogContent.CancelButtonText,
                    dialogContent.FeedbackButtonText);

#if UNITY_ANDROID

            ReviewRequestBridge.ShowRatingRequest(finalContent, EM_Settings.RatingRequest);

#endif

            // Don't record if ignoring constraints in dev mode
            if (IsDisplayConstraintIgnored() == false)
            {
                // Record this year's request
                SetRequestCount(DateTime.Now.Year, GetRequestCount(DateTime.Now.Year) + 1);

                // Record request timestamp
                EasyMobile.Internal.Helper.StoreTime(LastRequestTimestampKey, System.DateTime.Now);
            }
        }

        public static bool CanRequestRating()
        {
            if (IsDisplayConstraintIgnored())
                return !IsRatingRequestDisabled();
            else
                return
                    IsRatingRequestDisabled() == false &&
                    GetRemainingDelayAfterInstallation() <= 0 &&
                    GetThisYearRemainingRequests() > 0 &&
                    GetRemainingCoolingOffDays() <= 0;
        }

        #endregion

        #region Local Storage

        public static int GetAnnualRequestsLimit()
        {
            return (int)EM_Settings.RatingRequest.AnnualCap;
        }

        public static int GetThisYearUsedRequests()
        {
            return GetRequestCount(System.DateTime.Now.Year);
        }

        public static int GetThisYearRemainingRequests()
        {
            return GetAnnualRequestsLimit() - GetThisYearUsedRequests();
        }

        public static System.DateTime GetLastRequestTimestamp()
        {
            return EasyMobile.Internal.Helper.GetTime(LastRequestTimestampKey, EasyMobile.Internal.Helper.UnixEpoch);
        }

        #endregion

        #region Constraints

        public static bool IsDisplayConstraintIgnored()
        {
            return EasyMobile.Internal.Helper.IsUnityDevelopmentBuild() && EM_Settings.RatingRequest.IgnoreConstraintsInDevelopment;
        }

        public static int GetRemainingCoolingOffDays()
        {
            // Take the highest value
            int daysPassed = (System.DateTime.Now - GetLastRequestTimestamp()).Days;
            int remaining = (int)EM_Settings.RatingRequest.CoolingOffPeriod - daysPassed;

            return (remaining >= 0) ? remaining : 0;
        }

        public static int GetRemainingDelayAfterInstallation()
        {
            // Take the highest value
            int daysPassed = (System.DateTime.Now - EasyMobile.Internal.Helper.GetAppInstallationTime()).Days;
            int remaining = (int)EM_Settings.RatingRequest.DelayAfterInstallation - daysPassed;

            return (remaining >= 0) ? remaining : 0;
        }

        #endregion

        #region Shortcut Methods

        public static void DisableRatingRequest()
        {
            UnityEngine.PlayerPrefs.SetInt(RatingRequestDisabledKey, RatingRequestDisabled);
            UnityEngine.PlayerPrefs.Save();
        }

        public static bool IsRatingRequestDisabled()
        {
            return UnityEngine.PlayerPrefs.GetInt(RatingRequestDisabledKey, RatingRequestEnabled) == RatingRequestDisabled;
        }

        public static RatingDialogContent GetDefaultDialogContent()
        {
            return EM_Settings.RatingRequest.DefaultRatingDialogContent;
        }
        #endregion
    }
}

using System;
using UnityEngine;
using EasyMobile.Internal;

namespace EasyMobile
{
    // This script is added to every game object that is created to display the native alert.
    // It handles button callbacks and destroys itself when finished.
    [AddComponentMenu("")]
    public class StoreReview : MonoBehaviour
    {
		static readonly string RatingDialogObjectName = "MobileNativeRatingDialog";

		const int RATING_REQUEST_ENABLED = 1;
		const int RATING_REQUEST_DISABLED = -1;
		const string RATING_REQUEST_DISABLE_PPKEY = "EM_RATING_REQUEST_DISABLE";
		const string RATING_REQUESTS_MADE_YEAR_PPKEY_PREFIX = "EM_RATING_REQUESTS_MADE_YEAR_";
		const string LAST_REQUEST_TIMESTAMP_PPKEY = "EM_RATING_REQUEST_LAST_REQUEST_TIMESTAMP";

		public enum RatingResponse { Refuse = 0, Postpone = 1, Feedback = 2, Rate = 3 }
		static StoreReview        _Instance;
		static Action<RatingResponse> _AlertCallback;
        static Action _RateCallback;

        //native alert button callbacks
        #region
		//deactive the object when popup gets dismissed
		void OnNativeRatingDialogCallback(string button_id){
			// Convert.ToInt16 throws on a non-numeric id or one outside the Int16 range, so the id
			// sent back for a button must be a plain integer.
			int button = System.Convert.ToInt16(button_id);
			InvokeCallback(ConvertToRatingResponse(button));
			// Cleared before the object is destroyed so that the next request can create a new
			// dialog instead of returning early.
			DialogInstance = null;
			Destroy (gameObject);
		}

        static RatingResponse ConvertToRatingResponse(int button)
        {
            switch (button)
            {
                case 0:
                    return RatingResponse.Refuse;
                case 1:
                    return RatingResponse.Postpone;
                case 2:
                    return RatingResponse.Feedback;
                case 3:
                    return RatingResponse.Rate;
                // Any unknown button number counts as Postpone, so it never disables requests or
                // opens a page.
                default:
                    return RatingResponse.Postpone;
            }
        }
        #endregion

        #region Execute callbacks

        // Invoke the general callback
        static void InvokeCallback ( RatingResponse buttonClicked)
        {
			// A custom callback replaces the default handling entirely, so it must open the store
			// or call DisableRatingRequest itself if needed.
			if (null != _AlertCallback) {
				_AlertCallback (buttonClicked);
			}else{
				DefaultCallback (buttonClicked);
            }
        }
        #endregion
        #region Static methods

        /// <summary>
        /// Requests the Smart Ratings.
        /// </summary>
        /// <param name="dialogContent">Dialog content</param>
        /// <param name="callback">A callback invoked when the player selects 1 of 4 button options.
        /// It takes 1 parameter which is a <c>RatingResponse</c> indicating which button the player
        /// has clicked.</param>
        public static void RequestRating (RatingDialogContent dialogContent, Action<RatingResponse> callback)
        {
			DoRequestRating (dialogContent, callback);
        }

        /// <summary>
        /// Requests the Smart Ratings using the default dialog content defined in Settings.
        /// </summary>
        public static void RequestRating()
        {
			// The cast picks the single-parameter overload, and null there means the default
			// content from Settings is used.
			RequestRating ((RatingDialogContent)null);
        }

        /// <summary>
        /// Requests the Smart Ratings.
        /// </summary>
        /// <param name="dialogContent">Dialog content.</param>
        public static void RequestRating (RatingDialogContent dialogContent)
        {
			DoRequestRating (dialogContent, null);
        }

        /// <summary>
        /// Requests the Smart Ratings using the default dialog content defined in Settings.
        /// </summary>
        /// <param name="ignoreCoolingOffPeriod">Currently not used.</param>
        /// <param name="closeCallback">Invoked when the player chooses to rate and the default button handling is used.</param>
        public static void RequestRating (bool ignoreCoolingOffPeriod, Action closeCallback)
        {
			// This stays stored after the call and only runs when the default handling sees Rate.
			_RateCallback = closeCallback;
			RequestRating ();
        }

        /// <summary>
        /// Gets the default dialog content defined in Settings.
        /// </summary>
        public static RatingDialogContent GetDefaultDialogContent()
        {
            return EM_Settings.RatingRequest.DefaultRatingDialogContent;
        }

        /// <summary>
        /// Determines whether the rating request can be displayed now.
        /// </summary>
        public static bool CanRequestRating()
        {
            // When constraints are ignored, only a prior refusal or rating can block the dialog.
            if (IsDisplayConstraintIgnored())
                return !IsRatingRequestDisabled();

            return !IsRatingRequestDisabled()
                && GetRemainingDelayAfterInstallation() <= 0
                && GetThisYearRemainingRequests() > 0
                && !(GetRemainingCoolingOffDays() > 0);
        }

        /// <summary>
        /// Determines whether the display constraints are ignored (development builds only).
        /// </summary>
        public static bool IsDisplayConstraintIgnored()
        {
            return Helper.IsUnityDevelopmentBuild() && EM_Settings.RatingRequest.IgnoreConstraintsInDevelopment;
        }

        public static int GetAnnualRequestsLimit()
        {
            return (int)EM_Settings.RatingRequest.AnnualCap;
        }

        public static int GetThisYearUsedRequests()
        {
            // Uses the local calendar year, and each year has its own key, so a new year starts
            // from zero.
            return GetRequestsMadeForYear(DateTime.Now.Year);
        }

        public static int GetThisYearRemainingRequests()
        {
            // Can go negative if the cap is lowered after requests were made, which
            // CanRequestRating treats as none left.
            return GetAnnualRequestsLimit() - GetThisYearUsedRequests();
        }

        public static DateTime GetLastRequestTimestamp()
        {
            return Helper.GetTime(LAST_REQUEST_TIMESTAMP_PPKEY, Helper.UnixEpoch);
        }

        public static int GetRemainingCoolingOffDays()
        {
            // Days truncates, so with a 10-day period and a request 3.5 days ago, 3 days count and
            // 7 remain. With no stored timestamp the epoch default makes the difference huge, so
            // the result is 0.
            int daysPassed = (DateTime.Now - GetLastRequestTimestamp()).Days;
            int remaining = (int)EM_Settings.RatingRequest.CoolingOffPeriod - daysPassed;
            return remaining >= 0 ? remaining : 0;
        }

        public static int GetRemainingDelayAfterInstallation()
        {
            int daysPassed = (DateTime.Now - Helper.GetAppInstallationTime()).Days;
            int remaining = (int)EM_Settings.RatingRequest.DelayAfterInstallation - daysPassed;
            return remaining >= 0 ? remaining : 0;
        }

        // Common method to display the native rating dialog.
        static void DoRequestRating (RatingDialogContent dialogContent, Action<RatingResponse> callback)
        {
            // Check if we should activate the smart rating feature first:
            if (!CanRequestRating ())
            {
				Debug.Log ("Could not display the rating request popup because it was disabled, or one or more display constraints are not satisfied.");
                return;
            }

            // Get the default dialog content if needed:
            if (null == dialogContent)
            {
                dialogContent = EM_Settings.RatingRequest.DefaultRatingDialogContent;
            }

            // Assign callback:
			_AlertCallback = callback;
            // Check if an alert popup is already running,
            // If so, return because the plugin doesn't support multiple native popups
			if (null != DialogInstance)
                return;

			// Only one dialog object exists at a time, and it destroys itself once a button is
			// handled.
			DialogInstance = new GameObject (RatingDialogObjectName).AddComponent<StoreReview> ();

            // Apply string placeholders:
            RatingDialogContent d = new RatingDialogContent (
									dialogContent.Title.Replace ("$PRODUCT_NAME", Application.productName),
									dialogContent.Message.Replace ("$PRODUCT_NAME", Application.productName),
									dialogContent.LowRatingMessage.Replace ("$PRODUCT_NAME", Application.productName),
									dialogContent.HighRatingMessage.Replace ("$PRODUCT_NAME", Application.productName),
                                    dialogContent.PostponeButtonText, 
                                    dialogContent.RefuseButtonText, 
                                    dialogContent.RateButtonText, 
                                    dialogContent.CancelButtonText, 
                                    dialogContent.FeedbackButtonText);

            ReviewRequestBridge.ShowRatingRequest (d, EM_Settings.RatingRequest);

            // Counted when the dialog is shown, not when the player answers. Ignored-constraint
            // builds consume neither the annual cap nor the cooling-off period.
            if (!IsDisplayConstraintIgnored())
            {
				// Record the display day
				SetRequestsMadeForYear (DateTime.Now.Year, GetRequestsMadeForYear (DateTime.Now.Year) + 1);
				Helper.StoreTime(LAST_REQUEST_TIMESTAMP_PPKEY, System.DateTime.Now);
            }
        }

        static int GetRequestsMadeForYear(int year)
        {
            string key = RATING_REQUESTS_MADE_YEAR_PPKEY_PREFIX + year.ToString();
            return PlayerPrefs.GetInt(key, 0);
        }

        static void SetRequestsMadeForYear(int year, int requestsMade)
        {
            string key = RATING_REQUESTS_MADE_YEAR_PPKEY_PREFIX + year.ToString();
            PlayerPrefs.SetInt(key, requestsMade);
        }
        #endregion


        #region Static properties

        public static StoreReview DialogInstance
        {
            get { return _Instance; }
            private set { _Instance = value; }
        }
        #endregion
        #region Utility methods
        /// <summary>
        /// Disable the rating request.
        /// This is handy when a player clicked the <c>I agree</c> or <c>No thanks!</c> buttons,
        /// so that we don't need to ask for rating again in the future.
        /// </summary>
        public static void DisableRatingRequest()
        {
            PlayerPrefs.SetInt(RATING_REQUEST_DISABLE_PPKEY, RATING_REQUEST_DISABLED);
            // Saved at once so that a refusal or rating still holds if the app is killed before
            // the next automatic save.
            PlayerPrefs.Save ();
        }

        /// <summary>
        /// Determines whether the rating request is disabled.
        /// </summary>
        /// <returns><c>true</c> if rating request is disabled; otherwise, <c>false</c>.</returns>
        public static bool IsRatingRequestDisabled()
        {
            // A missing key reads as enabled, so a fresh install can be asked.
            return (PlayerPrefs.GetInt(RATING_REQUEST_DISABLE_PPKEY, RATING_REQUEST_ENABLED) == RATING_REQUEST_DISABLED);
        }
        #endregion
		static void DefaultCallback (RatingResponse buttonClicked)
        {

			switch (buttonClicked)
            {
				case RatingResponse.Refuse:
					DisableRatingRequest ();
                    break;

				case RatingResponse.Postpone:
                    break;

				case RatingResponse.Feedback:
					Application.OpenURL ("mailto:"+EM_Settings.RatingRequest.SupportEmail);
                    break;

				case RatingResponse.Rate:
                    {
						// On other platforms no page opens, but the request is still disabled
						// below.
						if (Application.platform == RuntimePlatform.IPhonePlayer)
						{
							Application.OpenURL ("itms-apps://itunes.apple.com/app/id" + EM_Settings.RatingRequest.IosAppId + "?action=write-review");
						}
						else if (Application.platform == RuntimePlatform.Android)
						{
							Application.OpenURL ("market://details?id=" + Application.identifier);
						}

						if (null != _RateCallback)
							_RateCallback ();

						// A rating stops all future requests, just like a refusal.
						DisableRatingRequest ();
						break;
					}
            }
        }
	}
}

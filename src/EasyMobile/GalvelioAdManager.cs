/*
 * Connects game code to the Advertising, InAppPurchasing, GameServices and Analytics static
 * facades, and persists across scene loads. Awake keeps the first instance alive and destroys
 * later copies. OnEnable and OnDisable attach and detach its handlers for rewarded, interstitial
 * and login events. A single AdsFinishedCallback slot, written by the many setter methods and
 * cleared by the remove methods only when the same delegate is passed, receives an AdState from
 * those handlers. Purchase-state methods pair an Advertising call with toggling noiadsObj and
 * splashInterstitialAdObj, and score reporting is gated on GameServices being initialized.
 */
namespace EasyMobile
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class GalvelioAdManager : MonoBehaviour
    {
        /// <summary>
        /// Read once, by the surviving instance in Awake; later edits to this field are not
        /// reapplied by this class.
        /// </summary>
        public int targetFrameRate = 30;
        /// <summary>
        /// Set by the first Awake to run; any later instance finds it non-null and destroys its own
        /// GameObject.
        /// </summary>
        public static GalvelioAdManager instance;

        [Tooltip("Whether or not to show banner ad"), Header("Banner Ad Display Config")]
        public bool showBannerAd = true;

        public VerticalAlignment bannerAdPosition = VerticalAlignment.Bottom;
        /// <summary>
        /// Single slot: each assignment method replaces it outright rather than combining
        /// delegates, so only the most recently assigned listener is notified.
        /// </summary>
        private AdsFinishedCallback adsFinishedListener;

        public bool isShowNativeUI;

        /// <summary>
        /// Toggled together with splashInterstitialAdObj by the purchase-state methods; every
        /// access is null-checked, so either may be left unassigned in the Inspector.
        /// </summary>
        public GameObject noiadsObj;
        public GameObject splashInterstitialAdObj;

        /// <summary>
        /// Name passed to every leaderboard display and score-report call in this class.
        /// </summary>
        public string leaderboardName;

        public static void TrackEvent(string eventName, string eventValue = "1")
        {
            Dictionary<string, string> value = new Dictionary<string, string> { { eventName, eventValue } };
        }

        /// <summary>
        /// Keys use af_ names and the currency is fixed at USD; revenue stays a string and is not
        /// parsed or validated here.
        /// </summary>
        public static void Purchase(string contentId, string revenue)
        {
            Dictionary<string, string> value = new Dictionary<string, string> {
            { "af_revenue", revenue },
            { "af_content_type", "category_a" },
            { "af_content_id", contentId },
            { "af_currency", "USD" }
        };
        }

        private void OnLoginFailed()
        {
        }

        public static void TrackSkinEvent(string contentId, string value)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> {
            { "PlayerTimeWatchAdsFreeDiamonds", value },
            { 
                "custom skin",
                "config/"
            },
            { "Please finish recording first.", contentId },
            { 
                "Alert",
                "."
            }
        };
        }

        public static void LogRewardedAdShown(string contentId, string value)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> {
            { "PriceSellUnit", value },
            { "Alert", "WorkMaxLayer-{0}" },
            { "show AdMob rewarded ad: 2", contentId },
            { "show interstitial video", "Not Now" }
        };
        }

        public static void TrackCustomEvent(string eventName, string eventValue = "1")
        {
            Dictionary<string, string> value = new Dictionary<string, string> { { eventName, eventValue } };
        }

        /// <summary>
        /// Delegate.Remove drops the last matching occurrence of handler. A handler that is not
        /// present leaves the list unchanged, and removing the final one sets MessageLogged to
        /// null.
        /// </summary>
        public static void RemoveMessageLogged(Action<string> handler)
        {
            MessageLogged = (Action<string>) Delegate.Remove(MessageLogged, handler);
        }

        /// <summary>
        /// Order matters: music is restored from the saved setting first, then the listener is
        /// told, and only then is the reward run. A null args or a null reward callback skips the
        /// completion analytics and the reward, but the listener is still notified.
        /// </summary>
        private void OnRewardedAdCompleted(AdProvider2 network, AdEventArgs args)
        {
            AnalyticsTracker.SetMusicGroup(global::AudioSettings.MusicEnabled);
            if (this.adsFinishedListener != null)
            {
                this.adsFinishedListener(AdState.ADState_RewardedAdCompleted);
            }
            if (args != null)
            {
                Debug.Log("OnRewardedAdCompleted=>" + args.ToString());
                if (args.GetRewardCallback() != null)
                {
                    Analytics.LogEvent("show_rewarded_" + args.ToString() + "Completed", "1");
                    Analytics.LogEvent("total_rewarded", "1");
                    // Invoked after both analytics events are logged, so an exception thrown by
                    // the reward code does not suppress them.
                    args.GetRewardCallback()();
                }
            }
        }

        /// <summary>
        /// Bound to Advertising.RewardedAdEvent in OnEnable, so every raise of that event reaches
        /// the listener as ADState_RewardedAdSkipped.
        /// </summary>
        private void OnRewardedAdSkipped(AdProvider2 network, AdEventArgs args)
        {
            AnalyticsTracker.SetMusicGroup(global::AudioSettings.MusicEnabled);
            Analytics.LogEvent("RewardedAdSkipped", "1");
            if (this.adsFinishedListener != null)
            {
                this.adsFinishedListener(AdState.ADState_RewardedAdSkipped);
            }
        }

        /// <summary>
        /// Bound to InterstitialAdShown, so the listener gets ADState_InterstitialAdCompleted when
        /// that event fires. Music is restored from AudioSettings.MusicEnabled, undoing the
        /// SetMusicGroup call made before the ad was shown.
        /// </summary>
        private void OnInterstitialAdCompleted(AdNetwork network, AdEventArgs args)
        {
            AnalyticsTracker.SetMusicGroup(global::AudioSettings.MusicEnabled);
            if (this.adsFinishedListener != null)
            {
                this.adsFinishedListener(AdState.ADState_InterstitialAdCompleted);
            }
        }

        private void OnLoginSucceeded()
        {
        }

        /// <summary>
        /// Removes exactly the handlers OnEnable adds. Removing with a freshly built delegate works
        /// because delegate equality compares target and method. This keeps a disabled or destroyed
        /// instance off the static events.
        /// </summary>
        private void OnDisable()
        {
            Advertising.RewardedAdEvent -= new Action<AdProvider2, AdEventArgs>(this.OnRewardedAdSkipped);
            Advertising.RewardedAdCompleted -= new Action<AdProvider2, AdEventArgs>(this.OnRewardedAdCompleted);
            Advertising.InterstitialAdShown -= new Action<AdNetwork, AdEventArgs>(this.OnInterstitialAdCompleted);
            GameServices.LoginSucceeded -= new Action(this.OnLoginSucceeded);
            GameServices.LoginFailed -= new Action(this.OnLoginFailed);
        }

        /// <summary>
        /// Static events hold this instance while subscribed. A duplicate that Awake destroys is
        /// subscribed until its deferred Destroy runs, and OnDisable then detaches it.
        /// </summary>
        private void OnEnable()
        {
            Advertising.RewardedAdEvent += new Action<AdProvider2, AdEventArgs>(this.OnRewardedAdSkipped);
            Advertising.RewardedAdCompleted += new Action<AdProvider2, AdEventArgs>(this.OnRewardedAdCompleted);
            Advertising.InterstitialAdShown += new Action<AdNetwork, AdEventArgs>(this.OnInterstitialAdCompleted);
            GameServices.LoginSucceeded += new Action(this.OnLoginSucceeded);
            GameServices.LoginFailed += new Action(this.OnLoginFailed);
        }

        /// <summary>
        /// Clears the slot only when the passed delegate equals the stored one. A different
        /// listener leaves the current one in place, so one caller cannot clear another caller's
        /// listener.
        /// </summary>
        public void DelAdsFinishedListener(AdsFinishedCallback listener)
        {
            if (listener == this.adsFinishedListener)
            {
                this.adsFinishedListener = null;
            }
        }

        /// <summary>
        /// Same equality-guarded clear as DelAdsFinishedListener, as are UnregisterAdsListener and
        /// ClearAdsListener.
        /// </summary>
        public void RemoveAdsListener(AdsFinishedCallback listener)
        {
            if (listener == this.adsFinishedListener)
            {
                this.adsFinishedListener = null;
            }
        }

        public void UnregisterAdsListener(AdsFinishedCallback listener)
        {
            if (listener == this.adsFinishedListener)
            {
                this.adsFinishedListener = null;
            }
        }

        public void ClearAdsListener(AdsFinishedCallback listener)
        {
            if (listener == this.adsFinishedListener)
            {
                this.adsFinishedListener = null;
            }
        }

        /// <summary>
        /// TimeScope.Today is requested when GameServices is initialized. Otherwise the name-only
        /// overload is used and the scope is left to its default.
        /// </summary>
        public void OpenLeaderboardOrSignIn()
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ShowLeaderboardUI(this.leaderboardName, UnityEngine.SocialPlatforms.TimeScope.Today);
            }
            else
            {
                GameServices.ShowLeaderboardUI(this.leaderboardName);
            }
        }

        /// <summary>
        /// Overwrites any existing listener. Passing null clears the slot unconditionally, unlike
        /// the equality-guarded remove methods.
        /// </summary>
        public void AssignAdsListener(AdsFinishedCallback listener)
        {
            this.adsFinishedListener = listener;
        }

        /// <summary>
        /// Requests a rewarded ad load through Advertising. RequestRewardedAd, LoadRewardedAd and
        /// CacheRewardedAd make the same call.
        /// </summary>
        public void PreloadRewardedAd()
        {
            if (Advertising.IsAutoLoadDefaultAds())
            {
            }
            Advertising.LoadRewardedAd();
        }

        public void RequestRewardedAd()
        {
            if (Advertising.IsAutoLoadDefaultAds())
            {
            }
            Advertising.LoadRewardedAd();
        }

        public void LoadRewardedAd()
        {
            if (Advertising.IsAutoLoadDefaultAds())
            {
            }
            Advertising.LoadRewardedAd();
        }

        public void CacheRewardedAd()
        {
            if (Advertising.IsAutoLoadDefaultAds())
            {
            }
            Advertising.LoadRewardedAd();
        }

        /// <summary>
        /// Touches only the two GameObjects and makes no Advertising call, so the stored ad-removal
        /// state stays as it was.
        /// </summary>
        public void ResetAdsAndHideSplash()
        {
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(true);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(false);
            }
        }

        public void OnAdsReady()
        {
        }

        /// <summary>
        /// Records removal through Advertising.RemoveAds before hiding both objects. RemoveAds
        /// below does the same, and SubscriptRemoveAds reaches the same object state without
        /// touching Advertising.
        /// </summary>
        public void RemoveAdsAndHideSplash()
        {
            Advertising.RemoveAds();
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(false);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(false);
            }
        }

        /// <summary>
        /// Object state opposite to the removed-ads state: the no-ads object is hidden and the
        /// splash object is shown, with no Advertising call.
        /// </summary>
        public void EnableSplashAd()
        {
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(false);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(true);
            }
        }

        /// <summary>
        /// Clears the removed-ads state, then hides noiadsObj and shows the splash object.
        /// ResetProductsAndShowSplash does the same thing.
        /// </summary>
        public void RestoreAdsVisibility()
        {
            Advertising.ResetRemoveAds();
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(false);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(true);
            }
        }

        /// <summary>
        /// Unlike RestoreAdsVisibility, shows both objects after clearing the removed state.
        /// </summary>
        public void ResetAdsVisibility()
        {
            Advertising.ResetRemoveAds();
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(true);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(true);
            }
        }

        public void ResetProductsAndShowSplash()
        {
            Advertising.ResetRemoveAds();
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(false);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(true);
            }
        }

        /// <summary>
        /// Clears the removed state but leaves the splash object hidden. This is
        /// ResetAdsAndHideSplash's object state plus the Advertising call.
        /// </summary>
        public void ResetRemoveAds()
        {
            Advertising.ResetRemoveAds();
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(true);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(false);
            }
        }

        public void RemoveAds()
        {
            Advertising.RemoveAds();
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(false);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(false);
            }
        }

        public void SubscriptRemoveAds()
        {
            if (noiadsObj != null)
            {
                noiadsObj.SetActive(false);
            }
            if (splashInterstitialAdObj != null)
            {
                splashInterstitialAdObj.SetActive(false);
            }
        }

        public void ShowBannerAd()
        {
        }

        /// <summary>
        /// HideBannerAd and CloseBannerAd both call Advertising.HideBannerAd.
        /// </summary>
        public void HideBannerAd()
        {
            Advertising.HideBannerAd();
        }

        public void CloseBannerAd()
        {
            Advertising.HideBannerAd();
        }

        public void Restore()
        {
            InAppPurchasing.RestorePurchases();
        }

        public void PurchaseCoin(string productName)
        {
            InAppPurchasing.Purchase(productName);
        }

        public void PurchaseByName(string productName)
        {
            InAppPurchasing.PurchaseProductByName(productName);
        }

        /// <summary>
        /// Random.Range(int, int) excludes its upper bound, so the roll is 1 to 99, and values from
        /// 0x42 up pass: 34 of the 99 outcomes. A passing roll hides the splash object even if ads
        /// are removed or no interstitial is ready.
        /// </summary>
        public void ShowInterstitialIfEligible()
        {
            if (UnityEngine.Random.Range(1, 100) >= 0x42)
            {
                if (splashInterstitialAdObj != null)
                {
                    splashInterstitialAdObj.SetActive(false);
                }
                if (!Advertising.IsAdRemoved())
                {
                    if (Advertising.IsInterstitialAdReady())
                    {
                        // Music is switched off before the ad. OnInterstitialAdCompleted restores
                        // it from AudioSettings.MusicEnabled when InterstitialAdShown fires.
                        AnalyticsTracker.SetMusicGroup(false);
                        Advertising.ShowInterstitialAd();
                        Analytics.LogEvent("$PRODUCT_NAME", "Demo Notification");
                    }
                }
            }
        }

        /// <summary>
        /// Rolls 1 to 99 against 0x3d, so 39 of the 99 outcomes pass. Unlike
        /// ShowInterstitialIfEligible, it shows the splash object and passes true to SetMusicGroup.
        /// </summary>
        public void ShowInterstitialWithCheck()
        {
            if (UnityEngine.Random.Range(1, 100) >= 0x3d)
            {
                if (splashInterstitialAdObj != null)
                {
                    splashInterstitialAdObj.SetActive(true);
                }
                if (!Advertising.IsAdRemoved())
                {
                    if (Advertising.IsInterstitialAdReady())
                    {
                        AnalyticsTracker.SetMusicGroup(true);
                        Advertising.ShowInterstitialAd();
                        Analytics.LogEvent("SDK missing. Please import OneSignal plugin for Unity.", "x{0}");
                    }
                }
            }
        }

        public void ShowInterstitialAd()
        {
            // Range(0, 100) yields 0 to 99, so only 98 and 99 pass, a 2-in-100 chance per call. A
            // passing roll hides the splash object whether or not an ad is then shown.
            if (UnityEngine.Random.Range(0, 100) >= 98)
            {
                if (splashInterstitialAdObj != null)
                {
                    splashInterstitialAdObj.SetActive(false);
                }
                if (!Advertising.IsAdRemoved())
                {
                    if (Advertising.IsInterstitialAdReady())
                    {
                        AnalyticsTracker.SetMusicGroup(false);
                        Advertising.ShowInterstitialAd();
                        Analytics.LogEvent("show_interstitial", "1");
                    }
                }
            }
        }

        /// <summary>
        /// ShowBannerAdIfReady below issues this same interstitial load.
        /// </summary>
        public void LoadInterstitialAd()
        {
            if (Advertising.IsAutoLoadDefaultAds())
            {
            }
            Advertising.LoadInterstitialAd();
        }

        public void ShowBannerAdIfReady()
        {
            if (Advertising.IsAutoLoadDefaultAds())
            {
            }
            Advertising.LoadInterstitialAd();
        }

        public bool IsRewardedAdReady()
        {
            return (Advertising.IsRewardedAdReady() ? true : false);
        }

        public void OnBannerAdDismissed()
        {
        }

        public void OnAdClosed()
        {
        }

        public void OnPurchaseComplete()
        {
        }

        /// <summary>
        /// Calls Advertising.LoadRewardedAd, as RefreshBannerAd does.
        /// </summary>
        public void LoadBannerAd()
        {
            if (Advertising.IsAutoLoadDefaultAds())
            {
            }
            Advertising.LoadRewardedAd();
        }

        public void RefreshBannerAd()
        {
            if (Advertising.IsAutoLoadDefaultAds())
            {
            }
            Advertising.LoadRewardedAd();
        }

        public void ReplaceAdsListener(AdsFinishedCallback listener)
        {
            this.adsFinishedListener = listener;
        }

        /// <summary>
        /// Shows an ad only when one is ready; otherwise ApplicationManager is asked to alert the
        /// player. onRewarded travels inside AdEventArgs and is run later by OnRewardedAdCompleted,
        /// not here. The network comes from the player-side ad settings' Android default rewarded
        /// network.
        /// </summary>
        public void ShowLocalizedRewardedAd(string placement, Action onRewarded)
        {
            if (Advertising.IsRewardedAdReady())
            {
                AnalyticsTracker.SetMusicGroup(true);
                Analytics.LogEvent("Localized Price: " + placement, "PurchaseWithName FAILED: Not found product with name: ");
                AdEventArgs choice = AdEventArgs.Create(placement, onRewarded);
                Advertising.ShowRewardedAd(EM_Settings.GetAdSettingsFromPlayer().AndroidDefaultAdNetworks.rewardedAdNetwork, choice);
            }
            else
            {
                ApplicationManager.Instance.AlertNoAdsAvailable();
            }
        }

        /// <summary>
        /// Differs from ShowLocalizedRewardedAd in reading the network from EM_Settings.Advertising
        /// and in building the analytics event name from the placement.
        /// </summary>
        public void ShowRewardedAd(string placement, Action onRewarded)
        {
            if (Advertising.IsRewardedAdReady())
            {
                // Music is muted for the ad. OnRewardedAdCompleted and OnRewardedAdSkipped restore
                // it from AudioSettings.MusicEnabled.
                AnalyticsTracker.SetMusicGroup(false);
                Analytics.LogEvent("show_rewarded_" + placement, "1");
                AdEventArgs choice = AdEventArgs.Create(placement, onRewarded);
                Advertising.ShowRewardedAd(EM_Settings.Advertising.AndroidDefaultAdNetworks.rewardedAdNetwork, choice);
            }
            else
            {
                ApplicationManager.Instance.AlertNoAdsAvailable();
            }
        }

        /// <summary>
        /// Same as OpenLeaderboardOrSignIn except that the initialized branch requests
        /// TimeScope.Week.
        /// </summary>
        public void ShowLeaderboardOrPrompt()
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ShowLeaderboardUI(this.leaderboardName, UnityEngine.SocialPlatforms.TimeScope.Week);
            }
            else
            {
                GameServices.ShowLeaderboardUI(this.leaderboardName);
            }
        }

        /// <summary>
        /// Scores are dropped, not queued, while GameServices is not initialized, and the null
        /// callback means the report's outcome is not observed. ReportScore, SubmitScore,
        /// PostScoreWhenReady and SubmitScoreIfAuthenticated behave identically.
        /// </summary>
        public void PostScore(int score)
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ReportScore(score, this.leaderboardName, null);
            }
        }

        /// <summary>
        /// When GameServices is not initialized, this calls Init instead of showing the UI. The
        /// caller must call again after initialization to see the leaderboard.
        /// </summary>
        public void ShowLeaderboardUI()
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ShowLeaderboardUI(this.leaderboardName);
            }
            else
            {
                GameServices.Init();
            }
        }

        public void ShowLeaderboardOrSignIn()
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ShowLeaderboardUI(this.leaderboardName);
            }
            else
            {
                GameServices.ShowLeaderboardUI(this.leaderboardName);
            }
        }

        public void ReportScore(int score)
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ReportScore(score, this.leaderboardName, null);
            }
        }

        public void SubmitScore(int score)
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ReportScore(score, this.leaderboardName, null);
            }
        }

        public void PostScoreWhenReady(int score)
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ReportScore(score, this.leaderboardName, null);
            }
        }

        public void SubmitScoreIfAuthenticated(int score)
        {
            if (GameServices.IsInitialized())
            {
                GameServices.ReportScore(score, this.leaderboardName, null);
            }
        }

        public void BuyNonConsumable()
        {
        }

        private void Start()
        {
            AdSettings.DefaultAdNetworks androidDefaultAdNetworks = new AdSettings.DefaultAdNetworks(RewardAdNetwork.None, AdNetwork.None, AdProvider2.None);
            androidDefaultAdNetworks = EM_Settings.Advertising.AndroidDefaultAdNetworks;
            Analytics.LogEvent("mainscene", "1");
            // When ads are already removed at startup, both objects are hidden. Otherwise they
            // keep whatever active state the scene gave them.
            if (Advertising.IsAdRemoved())
            {
                if (noiadsObj != null)
                {
                    noiadsObj.SetActive(false);
                }
                if (splashInterstitialAdObj != null)
                {
                    splashInterstitialAdObj.SetActive(false);
                }
            }
        }

        /// <summary>
        /// The first instance wins: it survives scene loads, becomes instance and applies
        /// targetFrameRate. A later copy, such as one created by reloading a scene that contains
        /// this object, destroys its whole GameObject, including any other components on it.
        /// </summary>
        private void Awake()
        {
            if (instance != null)
            {
                UnityEngine.Object.Destroy(base.gameObject);
            }
            else
            {
                UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
                instance = this;
                Application.targetFrameRate = this.targetFrameRate;
            }
        }

        public static void TrackEventWithValue(string eventName, string eventValue = "1")
        {
            Dictionary<string, string> value = new Dictionary<string, string> { { eventName, eventValue } };
        }

        /// <summary>
        /// Static, so subscribers are shared by every instance and outlive any one of them.
        /// RemoveMessageLogged detaches them through Delegate.Remove.
        /// </summary>
        public static event Action<string> MessageLogged;

        /// <summary>
        /// This method and each setter below overwrite the one slot exactly as AssignAdsListener
        /// does.
        /// </summary>
        public void BindAdsListener(AdsFinishedCallback listener)
        {
            this.adsFinishedListener = listener;
        }

        public void SetAdsFinishedListener(AdsFinishedCallback listener)
        {
            this.adsFinishedListener = listener;
        }

        public void ChangeAdsListener(AdsFinishedCallback listener)
        {
            this.adsFinishedListener = listener;
        }

        public void SetAdsCallback(AdsFinishedCallback listener)
        {
            this.adsFinishedListener = listener;
        }

        public void SetFinishedCallback(AdsFinishedCallback listener)
        {
            this.adsFinishedListener = listener;
        }

        public void AttachAdsListener(AdsFinishedCallback listener)
        {
            this.adsFinishedListener = listener;
        }

        /// <summary>
        /// Signature stored in the single listener slot; the rewarded and interstitial handlers
        /// call it with an AdState.
        /// </summary>
        public delegate void AdsFinishedCallback(AdState state);
    }
}

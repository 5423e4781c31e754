/*
 * Acts as a static front end for several ad networks, with a Unity component used to host the
 * auto-load coroutine. Public calls either use a per-platform default client, read from
 * EM_Settings, or convert a caller-chosen network enum to MediationNetwork. That value is resolved
 * through GetWorkableAdClient. Each concrete client is built once through SetupAdClient, cached in
 * a static field, and has its events forwarded to this class's public static events. A PlayerPrefs
 * flag set by RemoveAds gates the banner and interstitial paths. SetAutoLoadDefaultAds starts and
 * stops coroutines on Instance, so an Advertising component must have run Awake first.
 */
using System;
using System.Collections;
using UnityEngine;

namespace EasyMobile
{
    /// <summary>
    /// The empty menu path keeps the component out of the Add Component menu. All state below is
    /// static; the instance exists only to receive Awake, Start and Update and to run coroutines.
    /// </summary>
    [AddComponentMenu("")]
    public class Advertising : MonoBehaviour
    {
        /// <summary>
        /// Mirrors the last applied auto-load setting so Update can notice when EM_Settings
        /// changes, whether from this class or from elsewhere.
        /// </summary>
        private static bool isAutoLoadDefaultAds = false;
        /// <summary>
        /// Starting far in the past makes the first interval check pass at once. For example, at 2
        /// s after startup, 2 - (-1000) = 1002, which exceeds any interval below that, so the first
        /// pass loads immediately.
        /// </summary>
        private static float lastDefaultInterstitialAdLoadTimestamp = -1000f;
        private static float lastDefaultRewardedAdLoadTimestamp = -1000f;
        /// <summary>
        /// PlayerPrefs key holding the remove-ads flag. Only AD_DISABLED (-1) counts as removed; a
        /// missing key reads as AD_ENABLED (1).
        /// </summary>
        private const string AD_REMOVE_STATUS_PPKEY = "EM_REMOVE_ADS";
        private const int AD_ENABLED = 1;
        private const int AD_DISABLED = -1;
        /// <summary>
        /// Concrete network clients stay null until their property getter first runs. After that
        /// they are reused for the rest of the session.
        /// </summary>
        static AdColonyStubNetwork adColonyClient = null;
        static MultiNetworkAdManager adMobClient = null;
        static AdProvider chartboostClient = null;
        static AdNetworkAdapter heyzapClient = null;
        static UnityAdsAdapter unityAdsClient = null;
        /// <summary>
        /// Per-ad-type defaults, resolved from platform settings on first use and then kept. Later
        /// edits to the default networks in EM_Settings are not picked up once a field is set.
        /// </summary>
        static IAdController defaultBannerAdClient = null;
        static IAdController defaultInterstitialAdClient = null;
        static IAdController defaultRewardedAdClient = null;
        /// <summary>
        /// Holds the running auto-load enumerator so it can be passed to StopCoroutine. Null
        /// doubles as the "not running" marker checked by SetAutoLoadDefaultAds.
        /// </summary>
        static IEnumerator autoLoadAdsCoroutine;

        /// <summary>
        /// Assigned by the first component to run Awake. The static coroutine control goes through
        /// it.
        /// </summary>
        public static Advertising Instance { get; private set; }

        /// <summary>
        /// Raised by RemoveAds after the flag has been saved, so handlers that call IsAdRemoved
        /// already see true.
        /// </summary>
        public static event Action AdsSettingsChanged;
        public static event Action<AdNetwork, AdEventArgs> InterstitialAdShown;
        public static event Action<AdProvider2, AdEventArgs> RewardedAdEvent;
        public static event Action<AdProvider2, AdEventArgs> RewardedAdCompleted;

        /// <summary>
        /// The first instance wins. Later ones remove only this component, not its GameObject, and
        /// leave Instance pointing at the original.
        /// </summary>
        private void Awake()
        {
            if (Instance != null)
            {
                Destroy(this);
                return;
            }

            Instance = this;
        }

        /// <summary>
        /// Reads the setting once at startup. The enumerator is stored in the static field so
        /// SetAutoLoadDefaultAds can later stop this same coroutine instead of starting a second
        /// one.
        /// </summary>
        private void Start()
        {
            isAutoLoadDefaultAds = EM_Settings.Advertising.IsAutoLoadDefaultAds;
            if (isAutoLoadDefaultAds)
            {
                // Start to automatically load ads.
                autoLoadAdsCoroutine = CRAutoLoadDefaultAds();
                StartCoroutine(autoLoadAdsCoroutine);
            }
        }

        /// <summary>
        /// Polls every frame. A mismatch between the cached flag and EM_Settings is resolved by
        /// SetAutoLoadDefaultAds, which writes the same value back and so brings the two into
        /// agreement again.
        /// </summary>
        void Update()
        {
            // Detect changes of the auto loading setting and enable/disable accordingly.
            if (isAutoLoadDefaultAds != EM_Settings.Advertising.IsAutoLoadDefaultAds)
            {
                SetAutoLoadDefaultAds(EM_Settings.Advertising.IsAutoLoadDefaultAds);
            }
        }

        /// <summary>
        /// Each forwarder below null-checks its event, so a client raising an event with no outside
        /// subscribers does nothing.
        /// </summary>
        private static void OnInternalInterstitialAdCompleted(AdNetwork network, AdEventArgs args)
        {
            if (Advertising.InterstitialAdShown != null)
            {
                Advertising.InterstitialAdShown(network, args);
            }
        }

        private static void OnInternalRewardedAdSkipped(AdProvider2 network, AdEventArgs args)
        {
            if (Advertising.RewardedAdEvent != null)
            {
                Advertising.RewardedAdEvent(network, args);
            }
        }

        public static void OnInternalRewardedAdCompleted(AdProvider2 network, AdEventArgs args)
        {
            if (Advertising.RewardedAdCompleted != null)
            {
                Advertising.RewardedAdCompleted(network, args);
            }
        }

        /// <summary>
        /// Lazy creation: the first access builds the client and subscribes to its events. Because
        /// the field is assigned before SubscribeAdClientEvents runs, later accesses skip both
        /// steps, and handlers are added only once per client.
        /// </summary>
        private static MultiNetworkAdManager AdMobClient
        {
            get
            {
                if (adMobClient == null)
                {
                    // The as-cast yields null if SetupAdClient returns some other type. The field
                    // then stays null and setup is attempted again on the next access, while
                    // SubscribeAdClientEvents skips the null.
                    adMobClient = SetupAdClient(MediationNetwork.AdMob) as MultiNetworkAdManager;
                    SubscribeAdClientEvents(adMobClient);
                }
                return adMobClient;
            }
        }

        private static UnityAdsAdapter UnityAdsClient
        {
            get
            {
                if (unityAdsClient == null)
                {
                    unityAdsClient = SetupAdClient(MediationNetwork.UnityAds) as UnityAdsAdapter;
                    SubscribeAdClientEvents(unityAdsClient);
                }
                return unityAdsClient;
            }
        }

        private static AdNetworkAdapter HeyzapClient
        {
            get
            {
                if (heyzapClient == null)
                {
                    heyzapClient = SetupAdClient(MediationNetwork.Heyzap) as AdNetworkAdapter;
                    SubscribeAdClientEvents(heyzapClient);
                }
                return heyzapClient;
            }
        }

        private static AdColonyStubNetwork AdColonyClient
        {
            get
            {
                if (adColonyClient == null)
                {
                    adColonyClient = SetupAdClient(MediationNetwork.AdColony) as AdColonyStubNetwork;
                    SubscribeAdClientEvents(adColonyClient);
                }
                return adColonyClient;
            }
        }

        private static AdProvider ChartboostClient
        {
            get
            {
                if (chartboostClient == null)
                {
                    chartboostClient = SetupAdClient(MediationNetwork.Chartboost) as AdProvider;
                    SubscribeAdClientEvents(chartboostClient);
                }
                return chartboostClient;
            }
        }

        /// <summary>
        /// Hooks three client events to the static forwarders. It is reached only from the lazy
        /// getters, once per created client; NullAdService instances returned for None are never
        /// subscribed.
        /// </summary>
        private static void SubscribeAdClientEvents(IAdController client)
        {
            if (client != null)
            {
                client.AdCompleted += OnInternalInterstitialAdCompleted;
                client.AdShown += OnInternalRewardedAdSkipped;
                client.AdFailed += OnInternalRewardedAdCompleted;
            }
        }

        /// <summary>
        /// On Android or iOS, the stored bannerAdNetwork value is cast to MediationNetwork by its
        /// underlying number. Every other platform, including the editor, gets the None client.
        /// </summary>
        private static IAdController DefaultBannerAdClient
        {
            get
            {
                if (defaultBannerAdClient == null)
                {
                    switch (Application.platform)
                    {
                        case RuntimePlatform.Android:
                            defaultBannerAdClient = GetWorkableAdClient((MediationNetwork)EM_Settings.Advertising.AndroidDefaultAdNetworks.bannerAdNetwork);
                            break;

                        case RuntimePlatform.IPhonePlayer:
                            defaultBannerAdClient = GetWorkableAdClient((MediationNetwork)EM_Settings.Advertising.IosDefaultAdNetworks.bannerAdNetwork);
                            break;

                        default:
                            defaultBannerAdClient = GetWorkableAdClient(MediationNetwork.None);
                            break;
                    }
                }

                // The null check runs again on each access, so caching depends on
                // GetWorkableAdClient returning a non-null client.
                return defaultBannerAdClient;
            }
        }

        private static IAdController DefaultInterstitialAdClient
        {
            get
            {
                if (defaultInterstitialAdClient == null)
                {
                    switch (Application.platform)
                    {
                        case RuntimePlatform.Android:
                            defaultInterstitialAdClient = GetWorkableAdClient((MediationNetwork)EM_Settings.Advertising.AndroidDefaultAdNetworks.interstitialAdNetwork);
                            break;

                        case RuntimePlatform.IPhonePlayer:
                            defaultInterstitialAdClient = GetWorkableAdClient((MediationNetwork)EM_Settings.Advertising.IosDefaultAdNetworks.interstitialAdNetwork);
                            break;

                        default:
                            defaultInterstitialAdClient = GetWorkableAdClient(MediationNetwork.None);
                            break;
                    }
                }

                return defaultInterstitialAdClient;
            }
        }

        private static IAdController DefaultRewardedAdClient
        {
            get
            {
                if (defaultRewardedAdClient == null)
                {
                    switch (Application.platform)
                    {
                        case RuntimePlatform.Android:
                            defaultRewardedAdClient = GetWorkableAdClient((MediationNetwork)EM_Settings.Advertising.AndroidDefaultAdNetworks.rewardedAdNetwork);
                            break;

                        case RuntimePlatform.IPhonePlayer:
                            defaultRewardedAdClient = GetWorkableAdClient((MediationNetwork)EM_Settings.Advertising.IosDefaultAdNetworks.rewardedAdNetwork);
                            break;

                        default:
                            defaultRewardedAdClient = GetWorkableAdClient(MediationNetwork.None);
                            break;
                    }
                }

                return defaultRewardedAdClient;
            }
        }

        /// <summary>
        /// Routes through the lazy properties, so the returned client is cached and subscribed.
        /// None maps to the NullAdService singleton directly. Any value without a case, for example
        /// an enum number cast from another enum that has no MediationNetwork counterpart, throws
        /// NotImplementedException.
        /// </summary>
        private static IAdController GetWorkableAdClient(MediationNetwork network)
        {
            switch (network)
            {
                case MediationNetwork.AdColony:
                    return AdColonyClient;
                case MediationNetwork.AdMob:
                    return AdMobClient;
                case MediationNetwork.Chartboost:
                    return ChartboostClient;
                case MediationNetwork.Heyzap:
                    return HeyzapClient;
                case MediationNetwork.UnityAds:
                    return UnityAdsClient;
                case MediationNetwork.None:
                    return NullAdService.GetInstance();
                default:
                    throw new NotImplementedException("No client found for the network:" + network.ToString());
            }
        }

        /// <summary>
        /// Builds a client through each network's own factory, passing the current
        /// EM_Settings.Advertising. It does no caching of its own; the property getters above are
        /// the only callers that store the result.
        /// </summary>
        private static IAdController SetupAdClient(MediationNetwork network)
        {
            AdSettings settings = EM_Settings.Advertising;
            switch (network)
            {
                case MediationNetwork.AdColony:
                    return AdColonyStubNetwork.GetInstanceInitSdk(settings);
                case MediationNetwork.AdMob:
                    return MultiNetworkAdManager.CreateOrGetInstance(settings);
                case MediationNetwork.Chartboost:
                    return AdProvider.Create(settings);
                case MediationNetwork.Heyzap:
                    return AdNetworkAdapter.GetInstance(settings);
                case MediationNetwork.UnityAds:
                    return UnityAdsAdapter.GetInstance(settings);
                case MediationNetwork.None:
                    return NullAdService.GetInstance();
                default:
                    throw new NotImplementedException("No client implemented for the network:" + network.ToString());
            }
        }

        /// <summary>
        /// Writes both the cached flag and EM_Settings, so the Update comparison does not fire
        /// again for this change. Starting or stopping uses Instance, which must already be
        /// assigned.
        /// </summary>
        public static void SetAutoLoadDefaultAds(bool isAutoLoad)
        {
            isAutoLoadDefaultAds = isAutoLoad;
            EM_Settings.Advertising.IsAutoLoadDefaultAds = isAutoLoad;

            if (isAutoLoad == false)
            {
                if (autoLoadAdsCoroutine != null)
                {
                    // Clearing the field after stopping allows a later call with true to start a
                    // fresh enumerator.
                    Instance.StopCoroutine(autoLoadAdsCoroutine);
                    autoLoadAdsCoroutine = null;
                }
            }
            else
            {
                // Only start automatic loading if the coroutine is not running.
                if (autoLoadAdsCoroutine == null)
                {
                    autoLoadAdsCoroutine = CRAutoLoadDefaultAds();
                    Instance.StartCoroutine(autoLoadAdsCoroutine);
                }
            }
        }

        /// <summary>
        /// Runs forever until stopped. Each pass visits every AdType value, requests loads for
        /// interstitial and rewarded defaults when needed, then waits AdCheckingInterval before the
        /// next pass. Settings are re-read on every pass, so interval changes take effect from the
        /// next check.
        /// </summary>
        static IEnumerator CRAutoLoadDefaultAds()
        {
            while (true)
            {
                // Any AdType without a case below falls to the default branch and is ignored.
                foreach (AdType type in Enum.GetValues(typeof(AdType)))
                {
                    switch (type)
                    {
                        case AdType.Interstitial:
                            // A load is requested only when no interstitial is ready, ads are not
                            // removed, and at least AdLoadingInterval seconds have passed since
                            // the last request. For example, with an interval of 10, a last
                            // request at 5 s and a current time of 12 s, the difference is 7, so
                            // it waits; at 15 s the difference is 10, so it loads.
                            if (!Advertising.IsInterstitialAdReady() && !Advertising.IsAdRemoved() && Time.realtimeSinceStartup - lastDefaultInterstitialAdLoadTimestamp >= EM_Settings.Advertising.AdLoadingInterval)
                            {
                                Advertising.LoadInterstitialAd();
                                // The timestamp marks when the request was made, not when it
                                // succeeded, so the next attempt is held off for a full interval
                                // either way.
                                lastDefaultInterstitialAdLoadTimestamp = Time.realtimeSinceStartup;
                            }
                            break;
                        case AdType.Rewarded:
                            // Same readiness and interval test as the interstitial branch, with
                            // its own timestamp. This branch does not check IsAdRemoved.
                            if (!Advertising.IsRewardedAdReady() && Time.realtimeSinceStartup - lastDefaultRewardedAdLoadTimestamp >= EM_Settings.Advertising.AdLoadingInterval)
                            {
                                Advertising.LoadRewardedAd();
                                lastDefaultRewardedAdLoadTimestamp = Time.realtimeSinceStartup;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // WaitForSeconds follows scaled game time, while the interval checks above use
                // unscaled realtimeSinceStartup.
                yield return new WaitForSeconds(EM_Settings.Advertising.AdCheckingInterval);
            }
        }

        /// <summary>
        /// Reads the setting itself rather than the cached flag, so it reflects a change made
        /// elsewhere even before Update has applied it.
        /// </summary>
        public static bool IsAutoLoadDefaultAds()
        {
            return EM_Settings.Advertising.IsAutoLoadDefaultAds;
        }

        /// <summary>
        /// Shows the banner ad at a specific position and size.
        /// </summary>
        /// <param name="position">Banner ad position.</param>
        /// <param name="size">Banner ad size.</param>
        public static void ShowBannerAd(BannerPosition position, BannerSize size)
        {
            // Uses the platform default banner client, creating it on first call.
            ShowBannerAd(DefaultBannerAdClient, position, size);
        }

        /// <summary>
        /// Shows the banner ad at a specific position.
        /// </summary>
        /// <param name="position">Banner ad position.</param>
        public static void ShowBannerAd(BannerPosition position)
        {
            // Falls back to SmartBannerSize when no size is given.
            ShowBannerAd(DefaultBannerAdClient, position, BannerSize.SmartBannerSize);
        }

        /// <summary>
        /// Shows the banner ad from a specific network at a specific size.
        /// </summary>
        /// <param name="network">Specific ad network to show banner ad from.</param>
        /// <param name="position">Banner ad position.</param>
        /// <param name="size">Banner ad size.</param>
        public static void ShowBannerAd(RewardAdNetwork network, BannerPosition position, BannerSize size)
        {
            // The RewardAdNetwork value is cast to MediationNetwork by its underlying number
            // before lookup. A number with no matching case throws NotImplementedException.
            ShowBannerAd(GetWorkableAdClient((MediationNetwork)network), position, size);
        }

        /// <summary>
        /// Hides the current banner ad.
        /// </summary>
        public static void HideBannerAd()
        {
            HideBannerAd(DefaultBannerAdClient);
        }

        /// <summary>
        /// Hides the banner ad from a specific network.
        /// </summary>
        /// <param name="network">Specific ad network to hide banner ad from.</param>
        public static void HideBannerAd(RewardAdNetwork network)
        {
            HideBannerAd(GetWorkableAdClient((MediationNetwork)network));
        }

        /// <summary>
        /// Destroys the current banner ad.
        /// </summary>
        public static void DestroyBannerAd()
        {
            DestroyBannerAd(DefaultBannerAdClient);
        }

        /// <summary>
        /// Destroys the banner ad from a specific network.
        /// </summary>
        /// <param name="network">Specific ad network to destroy banner ad from.</param>
        public static void DestroyBannerAd(RewardAdNetwork network)
        {
            DestroyBannerAd(GetWorkableAdClient((MediationNetwork)network));
        }

        /// <summary>
        /// All public banner-show overloads end here. When ads are removed, it logs and returns
        /// without touching the client.
        /// </summary>
        private static void ShowBannerAd(IAdController client, BannerPosition position, BannerSize size)
        {
            if (IsAdRemoved())
            {
                Debug.Log("Could not show banner ad: ads were disabled by RemoveAds().");
                return;
            }

            client.ShowBanner(position, size);
        }

        private static void HideBannerAd(IAdController client)
        {
            client.ShowInterstitial();
        }

        private static void DestroyBannerAd(IAdController client)
        {
            client.ShowRewardedAd();
        }

        /// <summary>
        /// Loads an interstitail ad.
        /// </summary>
        public static void LoadInterstitialAd()
        {
            LoadInterstitialAd(DefaultInterstitialAdClient, AdEventArgs.Default);
        }

        /// <summary>
        /// Loads an interstitail ad from a specific network.
        /// </summary>
        /// <param name="network">Specific ad network to load ads from.</param>
        public static void LoadInterstitialAd(AdNetwork network, AdEventArgs args)
        {
            LoadInterstitialAd(GetWorkableAdClient((MediationNetwork)network), args);
        }

        /// <summary>
        /// When ads are removed, it returns silently with no log message, unlike the show path.
        /// </summary>
        private static void LoadInterstitialAd(IAdController client, AdEventArgs args)
        {
            if (IsAdRemoved())
            {
                return;
            }

            client.LoadAd(args);
        }

        /// <summary>
        /// Gets whether there is an interstitial ad available or not.
        /// </summary>
        /// <returns><c>true</c> if there is an interstitial ad available; otherwise, <c>false</c>.</returns>
        public static bool IsInterstitialAdReady()
        {
            return IsInterstitialAdReady(DefaultInterstitialAdClient, AdEventArgs.Default);
        }

        /// <summary>
        /// Gets whether there is an interstitail ad from a specific ad network available.
        /// </summary>
        /// <returns><c>true</c> if there is an interstitial ad available; otherwise, <c>false</c>.</returns>
        /// <param name="network">Specific ad network.</param>
        public static bool IsInterstitialAdReady(AdNetwork network, AdEventArgs args)
        {
            return IsInterstitialAdReady(GetWorkableAdClient((MediationNetwork)network), args);
        }

        /// <summary>
        /// Shows the interstitial ad.
        /// </summary>
        public static void ShowInterstitialAd()
        {
            ShowInterstitialAd(DefaultInterstitialAdClient, AdEventArgs.Default);
        }

        /// <summary>
        /// Shows the interstitail ad from a specific ad network.
        /// </summary>
        /// <param name="network">Specific ad network.</param>
        public static void ShowInterstitialAd(AdNetwork network, AdEventArgs args)
        {
            ShowInterstitialAd(GetWorkableAdClient((MediationNetwork)network), args);
        }

        private static void ShowInterstitialAd(IAdController client, AdEventArgs args)
        {
            if (IsAdRemoved())
            {
                Debug.Log("Could not show interstitial ad: ads were disabled by RemoveAds().");
                return;
            }

            client.ShowAd(args);
        }

        /// <summary>
        /// When ads are removed, it returns false without consulting the client. Otherwise the
        /// client's result is returned unchanged.
        /// </summary>
        private static bool IsInterstitialAdReady(IAdController client, AdEventArgs args)
        {
            if (IsAdRemoved())
            {
                return false;
            }

            return client.TryShowAd(args);
        }

        /// <summary>
        /// Gets whether there is an interstitial launch ad available or not.
        /// </summary>
        /// <returns><c>true</c> if there is an interstitial launch ad available; otherwise, <c>false</c>.</returns>
        public static bool IsLaunchInterstitialAdReady()
        {
            // The launch interstitial always goes to the AdMob-based client, whatever the
            // configured default interstitial network is. This may create that client on first
            // use.
            if (IsAdRemoved())
            {
                return false;
            }

            return AdMobClient.IsLaunchInterstitialLoaded();
        }

        /// <summary>
        /// Shows the interstitial launch ad.
        /// </summary>
        public static void ShowLaunchInterstitialAd()
        {
            // Showing is blocked when ads are removed, with no log message.
            if (IsAdRemoved())
            {
                return;
            }

            AdMobClient.ShowInterstitial2();
        }

        /// <summary>
        /// Loading is not gated by IsAdRemoved, so it still reaches the client after RemoveAds.
        /// </summary>
        public static void LoadLaunchInterstitialAd()
        {
            AdMobClient.LoadLaunchInterstitial();
        }

        /// <summary>
        /// Loads a rewarded ad.
        /// </summary>
        public static void LoadRewardedAd()
        {
            // Uses the default rewarded client, resolved from platform settings on first call.
            LoadRewardedAd(DefaultRewardedAdClient, AdEventArgs.Default);
        }

        /// <summary>
        /// Loads a rewarded ad from a specific ad network.
        /// </summary>
        /// <param name="network">Specific ad network to load ad from.</param>
        public static void LoadRewardedAd(AdProvider2 network, AdEventArgs args)
        {
            // The AdProvider2 value is cast to MediationNetwork by number, the same lookup used by
            // the other network-specific overloads.
            LoadRewardedAd(GetWorkableAdClient((MediationNetwork)network), args);
        }

        private static void LoadRewardedAd(IAdController client, AdEventArgs args)
        {
            client.DestroyAd(args);
        }

        /// <summary>
        /// Gets whether there is a rewarded ad available or not.
        /// </summary>
        /// <returns><c>true</c> if there is a rewarded ad available; otherwise, <c>false</c>.</returns>
        public static bool IsRewardedAdReady()
        {
            // Reaches the client without checking IsAdRemoved, unlike the interstitial readiness
            // path.
            return IsRewardedAdReady(DefaultRewardedAdClient, AdEventArgs.Default);
        }

        /// <summary>
        /// Gets whether there is a rewarded ad from a specific ad network available.
        /// </summary>
        /// <returns><c>true</c> if there is a rewarded ad available; otherwise, <c>false</c>.</returns>
        /// <param name="network">Specific ad network.</param>
        public static bool IsRewardedAdReady(AdProvider2 network, AdEventArgs args)
        {
            return IsRewardedAdReady(GetWorkableAdClient((MediationNetwork)network), args);
        }

        private static bool IsRewardedAdReady(IAdController client, AdEventArgs args)
        {
            return client.HasAd(args);
        }

        /// <summary>
        /// Shows the current rewarded ad.
        /// </summary>
        public static void ShowRewardedAd()
        {
            // This path goes to the client without checking IsAdRemoved.
            ShowRewardedAd(DefaultRewardedAdClient, AdEventArgs.Default);
        }

        /// <summary>
        /// Shows the rewarded ad from a specific ad network.
        /// </summary>
        /// <param name="network">Specific ad network.</param>
        public static void ShowRewardedAd(AdProvider2 network, AdEventArgs args)
        {
            ShowRewardedAd(GetWorkableAdClient((MediationNetwork)network), args);
        }

        private static void ShowRewardedAd(IAdController client, AdEventArgs args)
        {
            client.HideAd(args);
        }

        /// <summary>
        /// Checks if ads are currently disabled (by the users when they make a purchase for example) or not.
        /// </summary>
        /// <returns><c>true</c> if ads are removed; otherwise, <c>false</c>.</returns>
        public static bool IsAdRemoved()
        {
            // A missing key returns the AD_ENABLED default, so a fresh install reports false. Any
            // stored value other than -1 also reports false.
            return PlayerPrefs.GetInt(AD_REMOVE_STATUS_PPKEY, AD_ENABLED) == AD_DISABLED;
        }

        /// <summary>
        /// Calls DestroyBannerAd on the default banner client, then stores AD_DISABLED, flushes
        /// PlayerPrefs to disk, and finally notifies listeners.
        /// </summary>
        public static void RemoveAds()
        {
            UnityEngine.Debug.Log("******* REMOVING ADS... *******");
            DestroyBannerAd();
            UnityEngine.PlayerPrefs.SetInt(AD_REMOVE_STATUS_PPKEY, AD_DISABLED);

            // Saving at once keeps the flag across an app exit before Unity's own save would
            // occur.
            UnityEngine.PlayerPrefs.Save();

            if (Advertising.AdsSettingsChanged != null)
            {
                Advertising.AdsSettingsChanged();
            }
        }

        /// <summary>
        /// Writes AD_ENABLED and saves, so IsAdRemoved returns false from the next call. The cached
        /// clients and the auto-load coroutine are left as they are, and no event is raised here.
        /// </summary>
        public static void ResetRemoveAds()
        {
            UnityEngine.Debug.Log("******* RESET REMOVE ADS STATUS... *******");
            UnityEngine.PlayerPrefs.SetInt(AD_REMOVE_STATUS_PPKEY, AD_ENABLED);

            UnityEngine.PlayerPrefs.Save();
        }
    }
}

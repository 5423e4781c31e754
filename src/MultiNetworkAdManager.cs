/*
 * Wraps the Google Mobile Ads SDK in one lazily created instance that loads and shows banner,
 * interstitial and rewarded ads, using ad unit ids and targeting read from the settings object
 * stored at initialization. Each load method creates an SDK ad object only while its field is
 * null, attaches handlers and sends a request built from the targeting settings. Close and
 * failed-load handlers clear fields so the next load call builds a fresh object. Rewarded ads use
 * a primary and a backup slot, and opening one starts loading the other. A reward earned during
 * display is kept in a shared flag that the next rewarded close handler reads and resets to choose
 * which public event to raise, through a helper rather than directly.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

internal class MultiNetworkAdManager : IAdController
{
	private const string SdkMissingMessage = "SDK missing. Please import the AdMob (Google Mobile Ads) plugin.";

	/// <summary>
	/// Shared instance built on the first call to CreateOrGetInstance or ResolveInstance; nothing
	/// in this class sets it back to null.
	/// </summary>
	private static MultiNetworkAdManager instance;

	/// <summary>
	/// Set by HideAd just before a rewarded ad is shown and passed to subscribers by every rewarded
	/// event raiser, so it holds the location of the most recent show request.
	/// </summary>
	private AdEventArgs rewardedLocation;

	private AdEventArgs interstitialLocation;

	/// <summary>
	/// Written once by whichever of Initialize or InitializeMobileAds runs first; the three
	/// availability checks above return it.
	/// </summary>
	private bool isInitialized;

	private EasyMobile.AdSettings adSettings;

	private BannerView bannerView;

	private InterstitialAd interstitialAd;

	private InterstitialAd launchInterstitialAd;

	private RewardedAd rewardedAd;

	private RewardedAd backupRewardedAd;

	private bool isRewardedAdShowing;

	/// <summary>
	/// One flag shared by all rewarded slots: HandleUserEarnedReward sets it and whichever rewarded
	/// close handler runs next reads and clears it, so each earned reward is reported once.
	/// </summary>
	private bool isRewardEarned;

	private MultiNetworkAdManager()
	{
	}

	public bool IsAdsInitialized() => isInitialized;

	public bool IsAvailable() => isInitialized;

	public bool IsMobileAdsInitialized() => isInitialized;

	/// <summary>
	/// With no launch interstitial object yet this returns true; once LoadLaunchInterstitial has
	/// created one, it returns false until that object reports loaded.
	/// </summary>
	public bool IsLaunchInterstitialReady()
	{
		if (launchInterstitialAd != null)
		{
			return launchInterstitialAd.IsLoaded();
		}
		return true;
	}

	public bool IsLaunchInterstitialLoaded() => launchInterstitialAd != null && launchInterstitialAd.IsLoaded();

	/// <summary>
	/// Reports whether the regular interstitial is loaded, ignoring location, and shows nothing.
	/// </summary>
	public bool TryShowAd(AdEventArgs location)
	{
		if (interstitialAd != null)
		{
			return interstitialAd.IsLoaded();
		}
		return false;
	}

	public bool HasLoadedLaunchInterstitial() => launchInterstitialAd != null && launchInterstitialAd.IsLoaded();

	public bool IsInterstitialLoaded(AdEventArgs location) => interstitialAd != null && interstitialAd.IsLoaded();

	public bool IsReady => true;

	public bool IsShowing => true;

	public bool IsLoaded => true;

	/// <summary>
	/// Reads adSettings, so the instance must be initialized before this property is read. Example:
	/// ads not removed and LaunchInterstitialAdId "" gives false.
	/// </summary>
	public bool IsEnabled
	{
		get
		{
			if (EasyMobile.Advertising.IsAdRemoved())
			{
				return false;
			}
			if (string.IsNullOrEmpty(adSettings.AdMobIds.LaunchInterstitialAdId))
			{
				return false;
			}
			return true;
		}
	}

	public MediationNetwork Network => MediationNetwork.AdMob;

	public MediationNetwork GetNetworkKind()
	{
		return MediationNetwork.UnityAds;
	}

	public MediationNetwork GetAdColonyNetworkKind()
	{
		return MediationNetwork.Heyzap;
	}

	public MediationNetwork GetNetworkAdColony()
	{
		return MediationNetwork.AdColony;
	}

	public bool IsBannerUnavailable()
	{
		if (EasyMobile.Advertising.IsAdRemoved())
		{
			return false;
		}
		if (string.IsNullOrEmpty(adSettings.AdMobIds.GetBannerAdId()))
		{
			return false;
		}
		return false;
	}

	public bool IsLegacyAdDisabled()
	{
		return false;
	}

	/// <summary>
	/// True only when ads are not removed and the launch interstitial id is null or empty; with ads
	/// removed it is false whatever the id.
	/// </summary>
	public bool IsLaunchInterstitialUnavailable()
	{
		if (EasyMobile.Advertising.IsAdRemoved())
		{
			return false;
		}
		if (string.IsNullOrEmpty(adSettings.AdMobIds.GetLaunchInterstitialAdId()))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Destroys the banner and clears the field, so the next ShowBanner or ShowBannerAlternate
	/// builds and loads a new banner instead of reshowing the old one.
	/// </summary>
	public void ShowRewardedAd()
	{
		if (bannerView != null)
		{
			bannerView.Destroy();
			bannerView = null;
		}
	}

	/// <summary>
	/// Queued by the tertiary close handler when a reward was earned; it raises AdFailed with a
	/// different provider value from the other raisers and the location from the last HideAd call.
	/// </summary>
	private void RaiseUnityAdsRewardCompleted()
	{
		if (this.AdFailed != null)
		{
			this.AdFailed(AdProvider2.UnityAds, rewardedLocation);
		}
	}

	/// <summary>
	/// Raises AdShown for a backup or tertiary rewarded ad closed without a reward.
	/// </summary>
	private void RaiseAdMobRewardSkipped()
	{
		if (this.AdShown != null)
		{
			this.AdShown(AdProvider2.AdMob, rewardedLocation);
		}
	}

	/// <summary>
	/// Raises AdFailed for a backup rewarded ad closed after a reward was earned.
	/// </summary>
	private void RaiseAdMobRewardCompleted()
	{
		if (this.AdFailed != null)
		{
			this.AdFailed(AdProvider2.AdMob, rewardedLocation);
		}
	}

	/// <summary>
	/// Queued by the primary rewarded close handler when a reward was earned.
	/// </summary>
	private void OnRewardedAdCompleted()
	{
		UnityEngine.Debug.Log("RewardedAdCompleted m_RewardedLocation:" + rewardedLocation.ToString());
		if (this.AdFailed != null)
		{
			this.AdFailed(AdProvider2.AdMob, rewardedLocation);
		}
	}

	private void OnRewardedAdSkipped()
	{
		UnityEngine.Debug.Log("RewardedAdSkipped m_RewardedLocation:" + rewardedLocation.ToString());
		if (this.AdShown != null)
		{
			this.AdShown(AdProvider2.AdMob, rewardedLocation);
		}
	}

	/// <summary>
	/// Passes AdEventArgs.Default, not interstitialLocation, for every interstitial close, regular
	/// or launch.
	/// </summary>
	private void OnInterstitialAdCompleted()
	{
		if (this.AdCompleted != null)
		{
			this.AdCompleted(AdNetwork.AdMob, AdEventArgs.Default);
		}
	}

	/// <summary>
	/// This and the next two methods each unsubscribe from the same AdFailed event;
	/// AddRewardedAdCompletedHandler is its only add method.
	/// </summary>
	public void RemoveRewardedAdCompletedHandler(Action<AdProvider2, AdEventArgs> handler)
	{
		AdFailed -= handler;
	}

	public void RemoveRewardedAdCompletedListener(Action<AdProvider2, AdEventArgs> handler)
	{
		AdFailed -= handler;
	}

	public void RemoveRewardedAdCompletedCallback(Action<AdProvider2, AdEventArgs> handler)
	{
		AdFailed -= handler;
	}

	public void AddRewardedAdCompletedHandler(Action<AdProvider2, AdEventArgs> handler)
	{
		AdFailed += handler;
	}

	public void RemoveRewardedAdSkippedHandler(Action<AdProvider2, AdEventArgs> handler)
	{
		AdShown -= handler;
	}

	public void RemoveInterstitialAdClosedHandler(Action<AdNetwork, AdEventArgs> handler)
	{
		AdCompleted -= handler;
	}

	/// <summary>
	/// Only the first call uses its settings argument; later calls return the existing instance and
	/// ignore a different settings object. ResolveInstance behaves the same way.
	/// </summary>
	public static MultiNetworkAdManager CreateOrGetInstance(EasyMobile.AdSettings settings)
	{
		if (instance == null)
		{
			instance = new MultiNetworkAdManager();
			instance.Initialize(settings);
		}
		return instance;
	}

	public static MultiNetworkAdManager ResolveInstance(EasyMobile.AdSettings settings)
	{
		if (instance == null)
		{
			instance = new MultiNetworkAdManager();
			instance.Initialize(settings);
		}
		return instance;
	}

	/// <summary>
	/// Shares the isInitialized guard with Initialize, so whichever runs first stores the settings
	/// and starts the SDK, and the other only logs. This one passes GetAppId() where Initialize
	/// passes AppId.
	/// </summary>
	public void InitializeMobileAds(EasyMobile.AdSettings settings)
	{
		if (!isInitialized)
		{
			adSettings = settings;
			MobileAds.Initialize(adSettings.AdMobIds.GetAppId());
			isInitialized = true;
			UnityEngine.Debug.Log("????");
		}
		else
		{
			UnityEngine.Debug.Log("Popup Enabled");
		}
	}

	public void Initialize(EasyMobile.AdSettings settings)
	{
		if (!isInitialized)
		{
			adSettings = settings;
			MobileAds.Initialize(adSettings.AdMobIds.AppId);
			isInitialized = true;
			UnityEngine.Debug.Log("AdMob client has been initialized.");
		}
		else
		{
			UnityEngine.Debug.Log("AdMob client is already initalized. Ignoring this call.");
		}
	}

	/// <summary>
	/// Maps the stored targeting settings onto a request builder; each option is added only when
	/// set, so default settings produce a request with no targeting.
	/// </summary>
	private AdRequest CreateAdRequest()
	{
		AdRequest.Builder builder = new AdRequest.Builder();
		EasyMobile.AdSettings.AdMobTargetingSettings adMobTargeting = adSettings.AdMobTargeting;
		// Gender 0 adds nothing; Male maps to Gender.Male and every other nonzero value to
		// Gender.Female.
		if (adMobTargeting.gender != 0)
		{
			builder.SetGender((adMobTargeting.gender == EasyMobile.AdSettings.TargetGender.Male) ? Gender.Male : Gender.Female);
		}
		if (adMobTargeting.setBirthday)
		{
			builder.SetBirthday(adMobTargeting.birthday);
		}
		// Value 0 adds nothing; Yes passes true and any other nonzero option passes false.
		if (adMobTargeting.tagForChildDirectedTreatment != 0)
		{
			builder.TagForChildDirectedTreatment(adMobTargeting.tagForChildDirectedTreatment == EasyMobile.AdSettings.ChildDirectedTreatmentOption.Yes);
		}
		if (adMobTargeting.extras != null)
		{
			EasyMobile.AdSettings.AdMobTargetingSettings.Extra[] extras = adMobTargeting.extras;
			for (int i = 0; i < extras.Length; i++)
			{
				EasyMobile.AdSettings.AdMobTargetingSettings.Extra extra = extras[i];
				// An extra with an empty key or value is skipped, not sent as an empty pair.
				if (!string.IsNullOrEmpty(extra.key) && !string.IsNullOrEmpty(extra.value))
				{
					builder.AddExtra(extra.key, extra.value);
				}
			}
		}
		if (adSettings.AdMobEnableTestMode)
		{
			builder.AddTestDevice("SIMULATOR");
			// Each configured id is trimmed before it is added, and AdMobTestDeviceIds must be
			// non-null whenever test mode is on.
			for (int j = 0; j < adSettings.AdMobTestDeviceIds.Length; j++)
			{
				builder.AddTestDevice(EasyMobile.Internal.Helper.AutoTrimId(adSettings.AdMobTestDeviceIds[j]));
			}
		}
		return builder.Build();
	}

	private void HandleSecondaryRewardedAdLoaded(object sender, EventArgs args)
	{
		UnityEngine.Debug.Log("SpeedAddition");
	}

	private void HandleAlternateBannerAdOpening(object sender, EventArgs args)
	{
	}

	private void HandleAlternateBannerAdClosed(object sender, EventArgs args)
	{
	}

	private void HandleBannerAdLoaded(object sender, EventArgs args)
	{
		UnityEngine.Debug.Log("AdMob banner ad has been loaded successfully. " + args.ToString());
	}

	private void HandleBannerAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		UnityEngine.Debug.Log("AdMob banner ad failed to load.");
	}

	private void HandleBannerAdOpening(object sender, EventArgs args)
	{
	}

	private void HandleBannerAdClosed(object sender, EventArgs args)
	{
	}

	private void HandleBannerAdLeavingApplication(object sender, EventArgs args)
	{
	}

	/// <summary>
	/// Position and size are used only when the banner is created; while a banner exists, later
	/// calls just show it again at its first position and size.
	/// </summary>
	public void ShowBanner(BannerPosition position, BannerSize size)
	{
		if (bannerView == null)
		{
			bannerView = new BannerView(adSettings.AdMobIds.BannerAdId, size.GetSizeForSmartFlag(), AdPositionExtensions.ToAdPosition(position));
			bannerView.OnAdLoaded += HandleBannerAdLoaded;
			bannerView.OnAdFailedToLoad += HandleBannerAdFailedToLoad;
			bannerView.OnAdOpening += HandleBannerAdOpening;
			bannerView.OnAdClosed += HandleBannerAdClosed;
			bannerView.OnAdLeavingApplication += HandleBannerAdLeavingApplication;
			bannerView.LoadAd(CreateAdRequest());
		}
		bannerView.Show();
	}

	/// <summary>
	/// Shares bannerView with ShowBanner, so whichever of the two runs first decides the ad id,
	/// size method and opening and closing handlers.
	/// </summary>
	public void ShowBannerAlternate(BannerPosition position, BannerSize size)
	{
		if (bannerView == null)
		{
			bannerView = new BannerView(adSettings.AdMobIds.GetAlternateBannerAdId(), size.GetSizeFromWidthHeight(), AdPositionExtensions.ToAdPosition(position));
			bannerView.OnAdLoaded += HandleBannerAdLoaded;
			bannerView.OnAdFailedToLoad += HandleBannerAdFailedToLoad;
			bannerView.OnAdOpening += HandleAlternateBannerAdOpening;
			bannerView.OnAdClosed += HandleAlternateBannerAdClosed;
			bannerView.OnAdLeavingApplication += HandleBannerAdLeavingApplication;
			bannerView.LoadAd(CreateAdRequest());
		}
		bannerView.Show();
	}

	/// <summary>
	/// Only hides the banner, keeping the object, so a later ShowBanner shows it again without a
	/// new request.
	/// </summary>
	public void ShowInterstitial()
	{
		if (bannerView != null)
		{
			bannerView.Hide();
		}
	}

	/// <summary>
	/// Same decision as the other rewarded close handlers, but it queues its event through
	/// EnqueueWhenReady and reports an earned reward with RaiseUnityAdsRewardCompleted.
	/// </summary>
	private void HandleTertiaryRewardedAdClosed(object sender, EventArgs args)
	{
		isRewardedAdShowing = false;
		if (isRewardEarned)
		{
			isRewardEarned = false;
			UnityEngine.Debug.Log("default");
			EasyMobile.Internal.Helper.EnqueueWhenReady(RaiseUnityAdsRewardCompleted);
		}
		else
		{
			EasyMobile.Internal.Helper.EnqueueWhenReady(RaiseAdMobRewardSkipped);
		}
		backupRewardedAd = null;
	}

	private void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		UnityEngine.Debug.Log("AdMob interstitial ad has been loaded successfully.");
	}

	private void HandleInterstitialOpening(object sender, EventArgs args)
	{
	}

	private void HandleInterstitialClosed(object sender, EventArgs args)
	{
		// Order matters: the field must be null before LoadAd, because LoadAd creates and loads
		// only when interstitialAd is null. The launch interstitial also closes through this
		// handler; it leaves the regular one as it is (LoadLaunchInterstitial reloads it).
		if (sender == interstitialAd)
		{
			interstitialAd.Destroy();
			interstitialAd = null;
		}
		LoadAd(AdEventArgs.Default);
		// Runs on every interstitial close, after LoadAd has been asked to replace a regular ad
		// that closed.
		EasyMobile.Internal.Helper.RunOnMainThread(OnInterstitialAdCompleted);
	}

	/// <summary>
	/// An existing instance that is not loaded is not asked to load again here. A new load follows
	/// only once the field has been cleared (on close or on a failed load).
	/// </summary>
	public void LoadAd(AdEventArgs location)
	{
		if (interstitialAd != null && interstitialAd.IsLoaded())
		{
			return;
		}
		if (interstitialAd == null)
		{
			// Handlers are attached before LoadAd so the load result reaches
			// HandleInterstitialLoaded or HandleInterstitialFailedToLoad.
			interstitialAd = new InterstitialAd(adSettings.AdMobIds.InterstitialAdId);
			interstitialAd.OnAdLoaded += HandleInterstitialLoaded;
			interstitialAd.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
			interstitialAd.OnAdOpening += HandleInterstitialOpening;
			interstitialAd.OnAdClosed += HandleInterstitialClosed;
			interstitialAd.OnAdLeavingApplication += HandleInterstitialLeavingApplication;
			interstitialAd.LoadAd(CreateAdRequest());
		}
	}

	/// <summary>
	/// Unlike LoadAd, an existing launch interstitial that is not loaded is asked to load again, so
	/// each call made before loading completes sends another request on the same object.
	/// </summary>
	public void LoadLaunchInterstitial()
	{
		if (launchInterstitialAd != null && launchInterstitialAd.IsLoaded())
		{
			return;
		}
		if (launchInterstitialAd == null)
		{
			launchInterstitialAd = new InterstitialAd(adSettings.AdMobIds.LaunchInterstitialAdId);
			launchInterstitialAd.OnAdLoaded += HandleInterstitialLoaded;
			launchInterstitialAd.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
			launchInterstitialAd.OnAdOpening += HandleInterstitialOpening;
			launchInterstitialAd.OnAdClosed += HandleInterstitialClosed;
			launchInterstitialAd.OnAdLeavingApplication += HandleInterstitialLeavingApplication;
		}
		launchInterstitialAd.LoadAd(CreateAdRequest());
	}

	/// <summary>
	/// Nothing is loaded here when the ad is not ready; the regular interstitial is only refilled
	/// by LoadAd, which HandleInterstitialClosed also calls.
	/// </summary>
	public void ShowAd(AdEventArgs location)
	{
		interstitialLocation = location;
		if (interstitialAd != null && interstitialAd.IsLoaded())
		{
			interstitialAd.Show();
		}
		else
		{
			UnityEngine.Debug.Log("Could not show AdMob interstitial ad: ad is not loaded.");
		}
	}

	private void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		UnityEngine.Debug.Log("AdMob interstitial ad failed to load. " + args.Message);
		// Only the regular interstitial is cleared; a launch interstitial that fails keeps its
		// object, and LoadLaunchInterstitial retries on it.
		if (sender == interstitialAd)
		{
			interstitialAd.Destroy();
			interstitialAd = null;
		}
	}

	/// <summary>
	/// When the backup rewarded ad opens, DestroyAd starts loading a primary if that slot is empty,
	/// so another ad can be ready after this one closes.
	/// </summary>
	private void HandleFallbackRewardedAdOpening(object sender, EventArgs args)
	{
		DestroyAd(AdEventArgs.Default);
	}

	private void HandleInterstitialLeavingApplication(object sender, EventArgs args)
	{
	}

	/// <summary>
	/// Loaded if either slot is loaded; location is ignored. HasAd returns the same answer and
	/// IsRewardedAdUnavailable returns its negation.
	/// </summary>
	public bool IsRewardedAdLoaded(AdEventArgs location)
	{
		if ((rewardedAd != null && rewardedAd.IsLoaded()) || (backupRewardedAd != null && backupRewardedAd.IsLoaded()))
		{
			return true;
		}
		return false;
	}

	public bool IsRewardedAdUnavailable(AdEventArgs location)
	{
		if ((rewardedAd == null || !rewardedAd.IsLoaded()) && (backupRewardedAd == null || !backupRewardedAd.IsLoaded()))
		{
			return true;
		}
		return false;
	}

	public void RefreshBannerOnFailure(object sender, AdErrorEventArgs args)
	{
		UnityEngine.Debug.Log("[Ad Manager] RefreshBanner!" + args.Message);
		isRewardedAdShowing = true;
	}

	/// <summary>
	/// Creates and loads the primary rewarded ad when that slot is empty, and does nothing while
	/// one exists, loaded or not.
	/// </summary>
	public void DestroyAd(AdEventArgs location)
	{
		if (rewardedAd == null)
		{
			rewardedAd = new RewardedAd(adSettings.AdMobIds.RewardedAdId);
			rewardedAd.OnAdLoaded += HandleRewardedAdLoaded;
			rewardedAd.OnAdFailedToLoad += HandleRewardedAdFailedToLoad;
			rewardedAd.OnAdFailedToShow += HandleRewardedAdFailedToShow;
			rewardedAd.OnAdOpening += HandleRewardedAdOpening;
			rewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
			rewardedAd.OnAdClosed += HandleRewardedAdClosed;
			rewardedAd.LoadAd(CreateAdRequest());
		}
	}

	/// <summary>
	/// Fills the backup slot with the same RewardedAdId as the primary; its opening handler refills
	/// the primary in turn.
	/// </summary>
	public void LoadRewardedAdFallback(AdEventArgs location)
	{
		if (backupRewardedAd == null)
		{
			backupRewardedAd = new RewardedAd(adSettings.AdMobIds.RewardedAdId);
			backupRewardedAd.OnAdLoaded += HandleRewardedAdLoaded;
			backupRewardedAd.OnAdFailedToLoad += HandleRewardedAdFailedToLoad;
			backupRewardedAd.OnAdFailedToShow += HandleRewardedAdFailedToShow;
			backupRewardedAd.OnAdOpening += HandleFallbackRewardedAdOpening;
			backupRewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
			backupRewardedAd.OnAdClosed += HandleFallbackRewardedAdClosed;
			backupRewardedAd.LoadAd(CreateAdRequest());
		}
	}

	public void LoadSecondaryRewardedAd(AdEventArgs location)
	{
		// All three backup loaders share backupRewardedAd, so whichever runs while it is null
		// decides its id and handlers, and the others do nothing until a close or failed load
		// clears it.
		if (backupRewardedAd == null)
		{
			backupRewardedAd = new RewardedAd(adSettings.AdMobIds.GetSecondaryRewardedAdId());
			backupRewardedAd.OnAdLoaded += HandleSecondaryRewardedAdLoaded;
			backupRewardedAd.OnAdFailedToLoad += HandleRewardedAdFailedToLoad;
			backupRewardedAd.OnAdFailedToShow += HandleRewardedAdFailedToShowAlt;
			backupRewardedAd.OnAdOpening += HandleSecondaryRewardedAdOpening;
			backupRewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
			backupRewardedAd.OnAdClosed += HandleFallbackRewardedAdClosed;
			backupRewardedAd.LoadAd(CreateAdRequest());
		}
	}

	public void LoadTertiaryRewardedAd(AdEventArgs location)
	{
		if (backupRewardedAd == null)
		{
			backupRewardedAd = new RewardedAd(adSettings.AdMobIds.GetTertiaryRewardedAdId());
			backupRewardedAd.OnAdLoaded += HandleRewardedAdLoaded;
			backupRewardedAd.OnAdFailedToLoad += HandleRewardedAdFailedToLoad;
			backupRewardedAd.OnAdFailedToShow += HandleRewardedAdShowFailed;
			backupRewardedAd.OnAdOpening += HandleTertiaryRewardedAdOpening;
			backupRewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
			backupRewardedAd.OnAdClosed += HandleTertiaryRewardedAdClosed;
			backupRewardedAd.LoadAd(CreateAdRequest());
		}
	}

	/// <summary>
	/// Clears whichever slot failed, so the next call to that slot's loader creates a new object; a
	/// sender that is neither slot is ignored.
	/// </summary>
	private void HandleRewardedAdFailedToLoad(object sender, AdErrorEventArgs args)
	{
		UnityEngine.Debug.Log("AdMob rewardedAd video ad failed to load.");
		if (sender == rewardedAd)
		{
			rewardedAd = null;
		}
		else if (sender == backupRewardedAd)
		{
			backupRewardedAd = null;
		}
	}

	private void HandleRewardedAdLoaded(object sender, EventArgs args)
	{
		UnityEngine.Debug.Log("AdMob rewarded video ad has been loaded successfully.");
	}

	private void HandleSecondaryRewardedAdOpening(object sender, EventArgs args)
	{
		DestroyAd(AdEventArgs.Default);
	}

	private void HandleAlternateInterstitialLoaded(object sender, EventArgs args)
	{
		UnityEngine.Debug.Log("get_bonus");
	}

	public void HandleRewardedAdFailedToShow(object sender, AdErrorEventArgs args)
	{
		UnityEngine.Debug.Log("HandleRewardedAdFailedToShow event received with message: " + args.Message);
		isRewardedAdShowing = false;
	}

	public bool HasAd(AdEventArgs location)
	{
		if ((rewardedAd != null && rewardedAd.IsLoaded()) || (backupRewardedAd != null && backupRewardedAd.IsLoaded()))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Stores the location before showing so the event raisers report it, and prefers the primary
	/// slot. Example: primary not loaded and backup loaded shows the backup; both unloaded only
	/// logs.
	/// </summary>
	public void HideAd(AdEventArgs location)
	{
		rewardedLocation = location;
		UnityEngine.Debug.Log("show AdMob rewarded ad: m_RewardedLocation");
		if (rewardedAd != null && rewardedAd.IsLoaded())
		{
			isRewardedAdShowing = true;
			UnityEngine.Debug.Log("show AdMob rewarded ad: 1");
			rewardedAd.Show();
		}
		else if (backupRewardedAd != null && backupRewardedAd.IsLoaded())
		{
			isRewardedAdShowing = true;
			UnityEngine.Debug.Log("show AdMob rewarded ad: 2");
			backupRewardedAd.Show();
		}
		else
		{
			UnityEngine.Debug.Log("Could not show AdMob rewarded ad: ad is not loaded.");
		}
	}

	/// <summary>
	/// Opening the primary starts loading the backup slot, if it is empty, while the primary is on
	/// screen.
	/// </summary>
	private void HandleRewardedAdOpening(object sender, EventArgs args)
	{
		LoadRewardedAdFallback(AdEventArgs.Default);
	}

	/// <summary>
	/// Example: the user watches to the end, so HandleUserEarnedReward sets the flag; on close the
	/// flag is reset and OnRewardedAdCompleted raises AdFailed; a close without a reward raises
	/// AdShown. Clearing the slot lets the next DestroyAd call load a new primary.
	/// </summary>
	private void HandleRewardedAdClosed(object sender, EventArgs args)
	{
		isRewardedAdShowing = false;
		if (isRewardEarned)
		{
			isRewardEarned = false;
			UnityEngine.Debug.Log("HandleAdMobRewardBasedVideoClosed");
			EasyMobile.Internal.Helper.RunOnMainThread(OnRewardedAdCompleted);
		}
		else
		{
			EasyMobile.Internal.Helper.RunOnMainThread(OnRewardedAdSkipped);
		}
		rewardedAd = null;
	}

	/// <summary>
	/// Shared by the backup and secondary slots; it clears the backup slot so any of the three
	/// backup loaders can fill it again.
	/// </summary>
	private void HandleFallbackRewardedAdClosed(object sender, EventArgs args)
	{
		isRewardedAdShowing = false;
		if (isRewardEarned)
		{
			isRewardEarned = false;
			UnityEngine.Debug.Log("HandleAdMobRewardBasedVideoClosed_BAK");
			EasyMobile.Internal.Helper.RunOnMainThread(RaiseAdMobRewardCompleted);
		}
		else
		{
			EasyMobile.Internal.Helper.RunOnMainThread(RaiseAdMobRewardSkipped);
		}
		backupRewardedAd = null;
	}

	/// <summary>
	/// Opening the tertiary ad refills the primary slot if it is empty.
	/// </summary>
	private void HandleTertiaryRewardedAdOpening(object sender, EventArgs args)
	{
		DestroyAd(AdEventArgs.Default);
	}

	/// <summary>
	/// Resets only the showing flag; a reward flag set earlier stays set until a close handler
	/// reads it.
	/// </summary>
	public void HandleRewardedAdShowFailed(object sender, AdErrorEventArgs args)
	{
		UnityEngine.Debug.Log("Attempted to use object after it was cleaned up" + args.Message);
		isRewardedAdShowing = false;
	}

	public void HandleRewardedAdFailedToShowAlt(object sender, AdErrorEventArgs args)
	{
		UnityEngine.Debug.Log("1z_z2" + args.Message);
		isRewardedAdShowing = true;
	}

	/// <summary>
	/// Shares launchInterstitialAd with LoadLaunchInterstitial, so the object's id and loaded and
	/// failed handlers come from whichever method created it; later calls from either method reload
	/// that same object.
	/// </summary>
	public void LoadAlternateInterstitial()
	{
		if (launchInterstitialAd != null && launchInterstitialAd.IsLoaded())
		{
			return;
		}
		if (launchInterstitialAd == null)
		{
			launchInterstitialAd = new InterstitialAd(adSettings.AdMobIds.GetLaunchInterstitialAdId());
			launchInterstitialAd.OnAdLoaded += HandleAlternateInterstitialLoaded;
			launchInterstitialAd.OnAdFailedToLoad += HandleAlternateInterstitialFailedToLoad;
			launchInterstitialAd.OnAdOpening += HandleInterstitialOpening;
			launchInterstitialAd.OnAdClosed += HandleInterstitialClosed;
			launchInterstitialAd.OnAdLeavingApplication += HandleInterstitialLeavingApplication;
		}
		launchInterstitialAd.LoadAd(CreateAlternateAdRequest());
	}

	/// <summary>
	/// Only logs and keeps the object, so the next call from either launch loader reloads it.
	/// </summary>
	private void HandleAlternateInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		UnityEngine.Debug.Log(".png" + args.Message);
	}

	/// <summary>
	/// Builds the same targeting as CreateAdRequest; only the test-device part differs. The loop
	/// count comes from GetTestDeviceIds() and the values from GetAdMobTestDeviceIds(), so the
	/// second must have at least as many entries as the first.
	/// </summary>
	private AdRequest CreateAlternateAdRequest()
	{
		AdRequest.Builder builder = new AdRequest.Builder();
		EasyMobile.AdSettings.AdMobTargetingSettings adMobTargeting = adSettings.AdMobTargeting;
		if (adMobTargeting.gender != 0)
		{
			builder.SetGender((adMobTargeting.gender == EasyMobile.AdSettings.TargetGender.Male) ? Gender.Male : Gender.Female);
		}
		if (adMobTargeting.setBirthday)
		{
			builder.SetBirthday(adMobTargeting.birthday);
		}
		if (adMobTargeting.tagForChildDirectedTreatment != 0)
		{
			builder.TagForChildDirectedTreatment(adMobTargeting.tagForChildDirectedTreatment == EasyMobile.AdSettings.ChildDirectedTreatmentOption.Yes);
		}
		if (adMobTargeting.extras != null)
		{
			EasyMobile.AdSettings.AdMobTargetingSettings.Extra[] extras = adMobTargeting.extras;
			for (int i = 0; i < extras.Length; i++)
			{
				EasyMobile.AdSettings.AdMobTargetingSettings.Extra extra = extras[i];
				if (!string.IsNullOrEmpty(extra.key) && !string.IsNullOrEmpty(extra.value))
				{
					builder.AddExtra(extra.key, extra.value);
				}
			}
		}
		if (adSettings.AdMobEnableTestMode)
		{
			builder.AddTestDevice("{0}");
			for (int j = 0; j < adSettings.GetTestDeviceIds().Length; j++)
			{
				builder.AddTestDevice(EasyMobile.Internal.Helper.TrimValue(adSettings.GetAdMobTestDeviceIds()[j]));
			}
		}
		return builder.Build();
	}

	/// <summary>
	/// Shows the launch interstitial if it is loaded; closing it goes through
	/// HandleInterstitialClosed, which refills the regular interstitial and raises AdCompleted.
	/// </summary>
	public void ShowInterstitial2()
	{
		if (launchInterstitialAd != null && launchInterstitialAd.IsLoaded())
		{
			launchInterstitialAd.Show();
		}
		else
		{
			UnityEngine.Debug.Log("Could not show AdMob interstitial ad: ad is not loaded.");
		}
	}

	/// <summary>
	/// Raised after a rewarded ad closes with an earned reward; AdShown below is raised after a
	/// rewarded close without one, and AdCompleted after any interstitial close.
	/// </summary>
	public event Action<AdProvider2, AdEventArgs> AdFailed;

	public event Action<AdProvider2, AdEventArgs> AdShown;

	public event Action<AdNetwork, AdEventArgs> AdCompleted;

	/// <summary>
	/// Any rewarded slot can set the flag, and the reward's type and amount are not kept.
	/// </summary>
	private void HandleUserEarnedReward(object sender, Reward args)
	{
		isRewardEarned = true;
	}
}

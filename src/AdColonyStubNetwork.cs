/*
 * Stands in for an ad network controller when the network's SDK is absent: every member returns a
 * fixed value or writes a Unity log line, and none of them loads or shows an ad. One shared
 * instance is created lazily by four static accessors, and each accessor runs a different logging
 * routine on the first call only. The methods that add and remove handlers edit the subscriber
 * lists of three events. No code in the class ever raises those events, so subscribed handlers are
 * stored but never called.
 */
using UnityEngine;
using System;
using EasyMobile;

/// <summary>
/// Since the only constructor is private, code outside the class gets an object only through the
/// static GetInstance accessors, all of which share one instance.
/// </summary>
internal class AdColonyStubNetwork : IAdController {

	/// <summary>
	/// This text is shared by IsAvailable, ShowAd, Initialize, DestroyAd, HideAd and LoadAd, so
	/// editing it changes the error logged by all six.
	/// </summary>
	private const string SdkMissingMessage = "SDK missing. Please import the AdColony plugin.";
	/// <summary>
	/// This stays null until the first accessor call and is never reset here, so only the first
	/// call to any accessor builds an object and runs an init routine.
	/// </summary>
	private static AdColonyStubNetwork instance;

	public bool IsBannerReady () {
		return false;
	}

	/// <summary>
	/// The first type argument here is AdNetwork, while the other two events use AdProvider2, so
	/// only the RewardEarned methods can add or remove handlers on this event.
	/// </summary>
	public event Action<AdNetwork,AdEventArgs> AdCompleted;

	/// <summary>
	/// This method and every other AddAdCompleted variant subscribe the handler to AdFailed, not to
	/// AdCompleted, whose delegate type differs.
	/// </summary>
	public void AddAdCompletedHandler (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed += handler;
	}

	public void AddAdCompletedCallback (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed += handler;
	}

	public bool IsReady {
		get { return false; }
	}

	public void WarnAnimationEnd () {
		Debug.LogWarning("GetMaterialAnimEnd");
	}

	public void AddAdCompletedSubscriber (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed += handler;
	}

	/// <summary>
	/// The first call creates the instance and logs the missing-SDK error through Initialize. For
	/// example, if GetInstanceInitProducts ran first, this call returns that instance and logs
	/// nothing.
	/// </summary>
	public static AdColonyStubNetwork GetInstanceInitSdk (AdSettings settings) {
		if (instance == null) {
			instance = new AdColonyStubNetwork ();
			instance.Initialize (settings);
		}

		return instance;
	}

	public void ReportAlert (AdEventArgs args) {
		Debug.LogError("alert");
	}

	/// <summary>
	/// This logs an error on every call, unlike IsAdAvailable and the other readiness queries,
	/// which return false silently.
	/// </summary>
	public bool IsAvailable () {
		Debug.LogError(SdkMissingMessage);
		return false;
	}

	/// <summary>
	/// With delegate -=, removing a handler that was never added leaves the list unchanged. If the
	/// same handler was added twice, one call removes only its last occurrence.
	/// </summary>
	public void RemoveAdCompletedHandler (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed -= handler;
	}

	public void ReportUnknownError (AdEventArgs args) {
		Debug.LogError("????");
	}

	public bool IsAdAvailable () {
		return false;
	}

	public void WarnKoreanLocale () {
		Debug.LogWarning("한국어");
	}

	/// <summary>
	/// If this is the first accessor called, the shared instance runs InitProducts, which only
	/// logs, and not Initialize. This does the same work as GetInstanceInitProductsAlt.
	/// </summary>
	public static AdColonyStubNetwork GetInstanceInitProducts (AdSettings settings) {
		if (instance == null) {
			instance = new AdColonyStubNetwork ();
			instance.InitProducts (settings);
		}

		return instance;
	}

	public void ShowAd (AdEventArgs args) {
		Debug.LogError(SdkMissingMessage);
	}

	public void AddAdCompletedObserver (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed += handler;
	}

	public bool IsEligible (AdEventArgs args) {
		return false;
	}

	public void ReportAchievementRevealFailure (AdEventArgs args) {
		Debug.LogError("Failed to reveal achievement: unknown achievement name.");
	}

	public bool TryShowAd (AdEventArgs args) {
		return false;
	}

	/// <summary>
	/// The capability queries return fixed values that differ from the readiness ones. Here
	/// rewarded ads report as supported, while IsRewardVideoReady, IsReady and IsLoaded all return
	/// false.
	/// </summary>
	public bool IsRewardedSupported () {
		return true;
	}

	public void Initialize (AdSettings settings) {
		Debug.LogError(SdkMissingMessage);
	}

	public void RemoveAdDisplayedHandler (Action<AdProvider2,AdEventArgs> handler) {
		AdShown -= handler;
	}

	public bool IsShowing {
		get { return false; }
	}

	public void ReportLeadError (AdSettings settings) {
		Debug.LogError("ilead");
	}

	/// <summary>
	/// This and GetFallbackNetwork return None, whereas the Network property, GetAdColonyNetwork,
	/// GetAdColonyKind and GetAdColonyFlag return the network's own enum value. Callers can get
	/// different answers depending on which one they read.
	/// </summary>
	public MediationNetwork GetAdNetworkKind () {
		return MediationNetwork.None;
	}

	public void ReportNewlineMessage (AdEventArgs args) {
		Debug.LogError("\n");
	}

	public bool IsBannerSupported (AdEventArgs args) {
		return true;
	}

	public void ReportCatalanLocale (AdEventArgs args) {
		Debug.LogError("ca-ES");
	}

	public MediationNetwork GetFallbackNetwork () {
		return MediationNetwork.None;
	}

	public bool IsRewardGranted (AdEventArgs args) {
		return false;
	}

	public bool IsEnabled {
		get { return true; }
	}

	public void DestroyAd (AdEventArgs args) {
		Debug.LogError(SdkMissingMessage);
	}

	public void ReportShopItemFormat (AdEventArgs args) {
		// The placeholder in the braces is logged as it stands, because no arguments are formatted
		// into it.
		Debug.LogError("ShopBuyTimeItem-{0}");
	}

	public bool CanShowInterstitial (AdEventArgs args) {
		return true;
	}

	public void WarnPlayerLevelUnlocked (BannerPosition position, BannerSize size) {
		Debug.LogWarning("PlayerLevelUnlocked");
	}

	/// <summary>
	/// If this accessor runs first, the shared instance is set up through InitAdManagerNull, which
	/// logs an error and does nothing else.
	/// </summary>
	public static AdColonyStubNetwork GetInstanceInitAdManager (AdSettings settings) {
		if (instance == null) {
			instance = new AdColonyStubNetwork ();
			instance.InitAdManagerNull (settings);
		}

		return instance;
	}

	public void RemoveAdDisplayedObserver (Action<AdProvider2,AdEventArgs> handler) {
		AdShown -= handler;
	}

	public void AddAdCompletedListener (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed += handler;
	}

	public void InitProducts (AdSettings settings) {
		Debug.LogError("PRODUCTS");
	}

	public void RemoveAdCompletedListener (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed -= handler;
	}

	public void ReportPackageManagerError (AdEventArgs args) {
		Debug.LogError("getPackageManager");
	}

	/// <summary>
	/// Every AddAdCompleted and RemoveAdCompleted variant edits this event, so it collects all
	/// handlers passed to those methods.
	/// </summary>
	public event Action<AdProvider2,AdEventArgs> AdFailed;

	public void WarnStoreLinkFormat (BannerPosition position, BannerSize size) {
		Debug.LogWarning("market://details?id=");
	}

	public bool IsStoreAvailable (AdEventArgs args) {
		return false;
	}

	public bool IsOfflineMode () {
		return false;
	}

	public bool IsTestMode () {
		return false;
	}

	public bool ReportLatvianLocale () {
		Debug.LogError("Latvian");
		return true;
	}

	public void RemoveAdDisplayedListener (Action<AdProvider2,AdEventArgs> handler) {
		AdShown -= handler;
	}

	public MediationNetwork GetAdColonyNetwork () {
		return MediationNetwork.AdColony;
	}

	/// <summary>
	/// The AddRewardEarned and RemoveRewardEarned methods are the only ones that reach AdCompleted.
	/// </summary>
	public void RemoveRewardEarnedHandler (Action<AdNetwork,AdEventArgs> handler) {
		AdCompleted -= handler;
	}

	public void AddRewardEarnedHandler (Action<AdNetwork,AdEventArgs> handler) {
		AdCompleted += handler;
	}

	public void ReportSourcePostUrl (AdEventArgs args) {
		Debug.LogError("source_post_url");
	}

	public void InitAdManagerNull (AdSettings settings) {
		Debug.LogError("[Ad Manager] Ad Manager Is Null!");
	}

	public void ReportOtherLabel (AdEventArgs args) {
		Debug.LogError("Text_label_other");
	}

	public void ReportTransportAnim (AdEventArgs args) {
		Debug.LogError("ShowTransportMaterialAnim");
	}

	public void AddAdCompletedCallbackAlt (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed += handler;
	}

	public bool IsRewardAvailable () {
		return true;
	}

	public bool IsInterstitialReady (AdEventArgs args) {
		return false;
	}

	public bool IsBannerReadyAlt () {
		return true;
	}

	public bool IsNativeSupported (AdEventArgs args) {
		return false;
	}

	public void ReportRemoveAdsError (AdEventArgs args) {
		Debug.LogError("EM_REMOVE_ADS");
	}

	public void AddRewardEarnedCallback (Action<AdNetwork,AdEventArgs> handler) {
		AdCompleted += handler;
	}

	public bool ReportNoIapProducts () {
		Debug.LogError("You don't have any IAP product. Please go to Window > Easy Mobile > Settings and add some.");
		return true;
	}

	/// <summary>
	/// This and ShowRewardedAd write the same banner-format warning as ShowBanner, at warning level
	/// rather than error level.
	/// </summary>
	public void ShowInterstitial () {
		Debug.LogWarning("AdColony does not support banner ad format.");
	}

	public void ReportPlayGamesMissing (AdEventArgs args) {
		Debug.LogError("SDK missing. Please import Google Play Games plugin for Unity.");
	}

	public MediationNetwork GetAdColonyKind () {
		return MediationNetwork.AdColony;
	}

	/// <summary>
	/// Making the constructor private forces every caller through the lazy static accessors.
	/// </summary>
	private AdColonyStubNetwork () {}

	public bool IsLeaderboardSupported (AdEventArgs args) {
		return true;
	}

	public void ReportCanceledNotification (AdEventArgs args) {
		Debug.LogError("Canceled pending local notification with ID: ");
	}

	public bool IsRewardVideoReady () {
		return false;
	}

	public void ReportCallbackEntry (AdSettings settings) {
		Debug.LogError("Entering internal callback for ");
	}

	/// <summary>
	/// Only AddAdDisplayedHandler adds handlers to this event, while four RemoveAdDisplayed
	/// variants take them off.
	/// </summary>
	public event Action<AdProvider2,AdEventArgs> AdShown;

	public void ReportSuperMergeLabel (AdEventArgs args) {
		Debug.LogError("Text_label_super_merge");
	}

	public bool HasAd (AdEventArgs args) {
		return false;
	}

	public void WarnRacingDescription (BannerPosition position, BannerSize size) {
		Debug.LogWarning("Text_description_racing");
	}

	public void RemoveAdCompletedObserver (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed -= handler;
	}

	public void WarnUnityAdsMissing (BannerPosition position, BannerSize size) {
		Debug.LogWarning("SDK missing. Please enable UnityAds service.");
	}

	/// <summary>
	/// This fixed value disagrees with GetAdNetworkKind, which returns None.
	/// </summary>
	public MediationNetwork Network {
		get { return MediationNetwork.AdColony; }
	}

	public bool ReportIdentifierError () {
		Debug.LogError("i");
		return true;
	}

	/// <summary>
	/// The position and size arguments are ignored, and the call only writes a warning.
	/// </summary>
	public void ShowBanner (BannerPosition position, BannerSize size) {
		Debug.LogWarning("AdColony does not support banner ad format.");
	}

	public bool IsAdClosable (AdEventArgs args) {
		return true;
	}

	public void WarnImagePath () {
		Debug.LogWarning("/图片");
	}

	public void ReportHelperError (AdEventArgs args) {
		Debug.LogError("EM_Helper");
	}

	public bool IsHelperReady (AdEventArgs args) {
		return true;
	}

	public void WarnBackslashPath () {
		Debug.LogWarning("\\\\");
	}

	public void RemoveAdDisplayedObserver2 (Action<AdProvider2,AdEventArgs> handler) {
		AdShown -= handler;
	}

	public void HideAd (AdEventArgs args) {
		Debug.LogError(SdkMissingMessage);
	}

	public void ReportChineseLocale (AdEventArgs args) {
		Debug.LogError("ChineseTraditional");
	}

	public void WarnAchievementsUiFailure () {
		Debug.LogWarning("ShowAchievementsUI FAILED: user is not logged in.");
	}

	public void WarnNotNowChoice (BannerPosition position, BannerSize size) {
		Debug.LogWarning("Not Now");
	}

	public void ReportAlertDialog (AdEventArgs args) {
		Debug.LogError("Alert");
	}

	public void ReportInvalidReceipt (AdEventArgs args) {
		Debug.LogError("Couldn't purchase product: Invalid receipt.");
	}

	public void ReportFreeCashTimer (AdEventArgs args) {
		Debug.LogError("PllayerTimeGetFreeCash");
	}

	public void RemoveAdCompletedDelegate (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed -= handler;
	}

	public void ReportProductId (AdEventArgs args) {
		Debug.LogError("- Product ID: ");
	}

	public void ShowRewardedAd () {
		Debug.LogWarning("AdColony does not support banner ad format.");
	}

	public void WarnOneSignalMissing () {
		Debug.LogWarning("SDK missing. Please import OneSignal plugin for Unity.");
	}

	public bool IsCompletionTracked () {
		return true;
	}

	public void WarnPlaceholder () {
		Debug.LogWarning("a");
	}

	public MediationNetwork GetAdColonyFlag () {
		return MediationNetwork.AdColony;
	}

	public void ReportAlertNotice (AdEventArgs args) {
		Debug.LogError("Alert");
	}

	/// <summary>
	/// This only logs the missing-SDK error, so IsLoaded and HasAd still return false afterwards.
	/// </summary>
	public void LoadAd (AdEventArgs args) {
		Debug.LogError(SdkMissingMessage);
	}

	public bool IsCanceled (AdEventArgs args) {
		return false;
	}

	public void RemoveAdCompletedDispatcher (Action<AdProvider2,AdEventArgs> handler) {
		AdFailed -= handler;
	}

	public void AddRewardEarnedDispatcher (Action<AdNetwork,AdEventArgs> handler) {
		AdCompleted += handler;
	}

	public bool IsLoaded {
		get { return false; }
	}

	/// <summary>
	/// This matches GetInstanceInitProducts line for line, so whichever of the two runs first,
	/// InitProducts runs only once.
	/// </summary>
	public static AdColonyStubNetwork GetInstanceInitProductsAlt (AdSettings settings) {
		if (instance == null) {
			instance = new AdColonyStubNetwork ();
			instance.InitProducts (settings);
		}

		return instance;
	}

	public void AddAdDisplayedHandler (Action<AdProvider2,AdEventArgs> handler) {
		AdShown += handler;
	}

	public void ReportNumericOne (AdEventArgs args) {
		Debug.LogError("1");
	}

	public bool IsRewardGranting () {
		return true;
	}

	public bool IsRewardClaimable () {
		return true;
	}

	public void RemoveRewardEarnedListener (Action<AdNetwork,AdEventArgs> handler) {
		AdCompleted -= handler;
	}

	public bool IsBannerVisible () {
		return false;
	}

	public void WarnBulgarianLocale () {
		Debug.LogWarning("bg-BG");
	}

	/// <summary>
	/// This returns true even though IsInterstitialReady returns false, so the two queries cannot
	/// be combined to infer state.
	/// </summary>
	public bool IsInterstitialVisible (AdEventArgs args) {
		return true;
	}
}

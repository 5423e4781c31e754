/*
 * Wraps the Google Mobile Ads SDK in a Unity singleton that manages a static interstitial, a video
 * interstitial, a reward video and a bottom banner. Awake creates the ad objects, attaches
 * handlers and requests a first load of each. The SDK handlers only set availability or "closed"
 * flags. Update and OnApplicationPause poll the closed flags and start MEC coroutines that fire
 * the caller's completion or failure callback and, if IsAutoReloadAgain is set, request the next
 * ad. Callers register callbacks through the RegisterEvent methods before calling a Show method,
 * because every callback is cleared once it fires.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using MEC;
using System.Collections.Generic;
using GoogleMobileAds.Common;

public class AdsManager : Singleton<AdsManager>
{
	// Ad Type
	[Header ("CONFIG")]
	[SerializeField]
	private string _AppId;
	[SerializeField]
	private string _BannerId;
	[SerializeField]
	private string _StaticInterstitialId;
	[SerializeField]
	private string _VideoInterstitialId;
	[SerializeField]
	private string _RewardVideoId;


	[Header ("Action")]
	// Check is available ads.
	public bool IsRewardVideoAvailable = false;
	public bool IsVideoAdsAvailable = false;
	public bool IsFullScreenAvailable = false;

	public bool IsBannerAvailable = false;

	[Header ("Config")]
	//Config
	[SerializeField]
	private bool IsAutoReloadAgain;

	// Event Code
	public Action OnCompletedRewardVideo;
	public Action OnFailedRewardVideo;
	public Action OnFailedVideo;
	public Action OnCompletedVideo;
	public Action OnFailedFullScreen;
	public Action OnCompletedFullScreen;
	/// <summary>
	/// Set when the reward video closes; with _IsCompletedShowRewardVideo, which the rewarded
	/// handler sets, it decides success or failure in _CompleteRewardVideo. A fresh load resets
	/// both.
	/// </summary>
	private bool _IsShowedRewardVideo;
	private bool _IsCompletedShowRewardVideo;
	private InterstitialAd _StaticInterstitial;
	private InterstitialAd _VideoInterstitial;
	private RewardBasedVideoAd _RewardBasedVideo;
	private BannerView _BannerAds;
	private bool IsRemoveAds;
	/// <summary>
	/// Written by the SDK close handlers and read by OnApplicationPause, which clears each flag
	/// before starting its coroutine, so one close is reported once.
	/// </summary>
	private bool _IsRewardVideoClosed;
	private bool _IsVideoClosed;
	private bool _IsFullScreenClosed;

	// Banner closed
	void OnAdClosedRefreshBanner (object sender, EventArgs args)
	{
		IsBannerAvailable = false;

		if (IsAutoReloadAgain)
			RefreshBanner ();
	}

	// Closed ads are handled on the next frame, or when the game resumes
	void Update ()
	{
		// Passing false every frame makes the closed flags get handled within a frame even when no
		// resume event arrives.
		OnApplicationPause (false);
	}

	void OnApplicationPause (bool pauseStatus)
	{
		if (pauseStatus)
			return;

		if (_IsRewardVideoClosed) {
			_IsRewardVideoClosed = false;
			Timing.RunCoroutine (_CompleteRewardVideo ());
		}

		if (_IsVideoClosed) {
			_IsVideoClosed = false;
			Timing.RunCoroutine (_CompleteVideo ());
		}

		if (_IsFullScreenClosed) {
			_IsFullScreenClosed = false;
			Timing.RunCoroutine (_CompleteFullScreen ());
		}
	}

	IEnumerator<float> _CompleteRewardVideo ()
	{
		// Waits one MEC frame, so callbacks run in a later update than the poll that started them.
		yield return 0f;

		IsRewardVideoAvailable = false;

		// Check failed reward video
		if (_IsShowedRewardVideo && _IsCompletedShowRewardVideo) {
			DoCompletedRewardVideo ();
			_IsShowedRewardVideo = false;
			_IsCompletedShowRewardVideo = false;
		} else {
			DoFailedRewardVideo ();

			_IsShowedRewardVideo = false;
			_IsCompletedShowRewardVideo = false;
		}

		if (IsAutoReloadAgain)
			RefreshRewardVideo ();
	}

	IEnumerator<float> _CompleteVideo ()
	{
		yield return 0f;

		// Any close of the video interstitial counts as completed; there is no watched check here.
		DoCompletedVideo ();
		IsVideoAdsAvailable = false;

		if (IsAutoReloadAgain)
			RefreshVideo ();
	}

	IEnumerator<float> _CompleteFullScreen ()
	{
		yield return 0f;

		DoCompletedFullScreen ();
		IsFullScreenAvailable = false;

		if (IsAutoReloadAgain)
			RefreshInterstitial ();
	}

	// DO Event
	void DoCompletedVideo ()
	{
		Debug.Log ("[Ad Manager] DoCompletedVideo!");

		if (OnCompletedVideo != null) {
			OnCompletedVideo ();
			// Callbacks are one-shot: clearing them stops a later show from firing this caller's
			// handler unless it registers again.
			OnCompletedVideo = null;
		}
	}

	void DoCompletedRewardVideo ()
	{
		if (OnCompletedRewardVideo != null) {
			OnCompletedRewardVideo ();
			OnCompletedRewardVideo = null;
		}
		Debug.Log ("[Ad Manager] Reward Video Is Completed!");
	}

	void DoCompletedFullScreen ()
	{
		Debug.Log ("[Ad Manager] DoCompletedFullScreen!");

		if (OnCompletedFullScreen != null) {
			OnCompletedFullScreen ();
			OnCompletedFullScreen = null;
		}
	}

	void DoFailedVideo ()
	{
		Debug.Log ("[Ad Manager] DoFailedVideo!");

		if (OnFailedVideo != null) {
			OnFailedVideo ();
			OnFailedVideo = null;
		}
	}

	void DoFailedRewardVideo ()
	{
		Debug.Log ("[Ad Manager] DoFailedRewardVideo!");

		if (OnFailedRewardVideo != null) {
			OnFailedRewardVideo ();
			OnFailedRewardVideo = null;
		}

		Debug.Log ("[Ad Manager] Reward Video Is Failed!");
	}

	void DoFailedFullScreen ()
	{
		Debug.Log ("[Ad Manager] DoFailedFullScreen!");

		if (OnFailedFullScreen != null) {
			OnFailedFullScreen ();
			OnFailedFullScreen = null;
		}
	}
	// End Event



	protected override void Awake ()
	{
		base.Awake ();
		InitAds ();
		RegisterEvents ();
	}

	private void InitAds(){
		MobileAds.Initialize(_AppId);
		// The null checks keep existing interstitials, but the banner and reward handle are
		// assigned each time.
		if (_StaticInterstitial == null) {
			Debug.Log("show interstitial");
			_StaticInterstitial = new InterstitialAd(_StaticInterstitialId);
		}
		if (_VideoInterstitial == null){
			Debug.Log("show interstitial video");
			_VideoInterstitial = new InterstitialAd(_VideoInterstitialId);
		}
		_RewardBasedVideo = RewardBasedVideoAd.Instance;
		_BannerAds = new BannerView(_BannerId, AdSize.Banner, AdPosition.Bottom);
		Debug.Log("[Ad Manager] Init Event Completed!");
		// Runs after the banner exists so its Hide call can reach it.
		RefreshRemoveAds ();
	}

	private void RegisterEvents()
	{
		// Handlers are attached before the first load requests, so the loaded and failed events of
		// those requests are caught.
		RegisterFullScreenEvents ();
		RegisterVideoEvents ();
		RegisterRewardVideoEvents ();
		RegisterBannerEvents ();
		RefreshInterstitial ();
		RefreshVideo ();
		RefreshRewardVideo ();
		RefreshBanner ();
	}

	// Video Interstitial Event
	void RegisterVideoEvents ()
	{
		_VideoInterstitial.OnAdLoaded += _AdsOnVideoLoaded;
		_VideoInterstitial.OnAdClosed += _AdsOnVideoClosed;
		_VideoInterstitial.OnAdFailedToLoad += _AdsOnVideoLoadFailed;
	}

	void _AdsOnVideoLoaded (object sender, EventArgs args)
	{
		IsVideoAdsAvailable = true;
	}

	void _AdsOnVideoClosed (object sender, EventArgs args)
	{
		_IsVideoClosed = true;
	}

	void _AdsOnVideoLoadFailed (object sender, AdFailedToLoadEventArgs args)
	{
		// A load failure reports failure immediately, without the closed flag or a coroutine.
		DoFailedVideo ();
		IsVideoAdsAvailable = false;
	}
	// End Video Interstitial Event



	// Full screen Event
	void RegisterFullScreenEvents ()
	{
		_StaticInterstitial.OnAdLoaded += _AdOnStaticLoaded;
		_StaticInterstitial.OnAdClosed += _AdOnStaticClosed;
		_StaticInterstitial.OnAdFailedToLoad += _AdOnStaticLoadFailed;
	}

	void _AdOnStaticLoaded (object sender, EventArgs args)
	{
		IsFullScreenAvailable = true;
	}

	void _AdOnStaticClosed (object sender, EventArgs args)
	{
		_IsFullScreenClosed = true;
	}

	void _AdOnStaticLoadFailed (object sender, AdFailedToLoadEventArgs args)
	{
		IsFullScreenAvailable = false;
		DoFailedFullScreen ();
	}
	// End Full screen Event



	// Reward Video Event
	void RegisterRewardVideoEvents ()
	{
		_RewardBasedVideo.OnAdClosed += _RewardBasedVideoOnAdClosed;
		_RewardBasedVideo.OnAdRewarded += _RewardBasedVideoOnAdRewarded;
		_RewardBasedVideo.OnAdFailedToLoad += _RewardBasedVideoOnAdFailedToLoad;
		_RewardBasedVideo.OnAdLoaded += _RewardBasedVideoOnAdLoaded;
	}

	void _RewardBasedVideoOnAdClosed (object sender, EventArgs args)
	{
		_IsShowedRewardVideo = true;
		_IsRewardVideoClosed = true;
	}


	void _RewardBasedVideoOnAdFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		IsRewardVideoAvailable = false;
		DoFailedRewardVideo ();
	}

	void _RewardBasedVideoOnAdRewarded (object sender, Reward args)
	{
		_IsCompletedShowRewardVideo = true;
	}

	void _RewardBasedVideoOnAdLoaded (object sender, EventArgs args)
	{
		IsRewardVideoAvailable = true;
		// A new load clears the previous show's result so it cannot leak into the next close.
		_IsShowedRewardVideo = false;
		_IsCompletedShowRewardVideo = false;
	}
	// End Reward Video Event



	// Banner Event
	void RegisterBannerEvents ()
	{
		_BannerAds.OnAdClosed += OnAdClosedRefreshBanner;
		_BannerAds.OnAdLoaded += _AdsOnBannerLoaded;
		_BannerAds.OnAdFailedToLoad += _AdsOnBannerFailed;
	}

	void _AdsOnBannerLoaded (object sender, EventArgs args)
	{
		IsBannerAvailable = true;

		if (_BannerAds != null) {
			// The banner is hidden as soon as it loads; it appears only through ShowBanner.
			_BannerAds.Hide ();
		}
	}

	void _AdsOnBannerFailed (object sender, AdFailedToLoadEventArgs args)
	{
		IsBannerAvailable = false;
	}
	// End Banner Event

	// Show Ads Method
	public void ShowVideo ()
	{
		if (_VideoInterstitial.IsLoaded ()) {
			Debug.Log ("[Ad Manager] video.IsLoaded!");
			_VideoInterstitial.Show ();
		} else {
			// When nothing is loaded, a new load is requested and the caller's failure callback
			// fires at once.
			RefreshVideo ();
			DoFailedVideo ();
		}
	}

	// Show Ads Method
	public void ShowFullScreen ()
	{
		if (_StaticInterstitial.IsLoaded ()) {
			Debug.Log ("[Ad Manager] interstitial.IsLoaded!");
			_StaticInterstitial.Show ();
		} else {
			RefreshInterstitial ();
			DoFailedFullScreen ();
		}
	}

	public void ShowRewardVideo ()
	{
		if (_RewardBasedVideo.IsLoaded ()) {
			Debug.Log ("[Ad Manager] reward.IsLoaded!");
			_RewardBasedVideo.Show ();
		} else {
			RefreshRewardVideo ();
			DoFailedRewardVideo ();
		}
	}



	#region Reload Ads
	public void RefreshInterstitial ()
	{
		if (_StaticInterstitial.IsLoaded ()) {
			return;
		}

		// Replaces the old object with a new one and attaches handlers again, because the handlers
		// belonged to the destroyed instance.
		_StaticInterstitial.Destroy ();
		_StaticInterstitial = new InterstitialAd (_StaticInterstitialId);
		RegisterFullScreenEvents ();

		AdRequest request = new AdRequest.Builder ().Build ();
		_StaticInterstitial.LoadAd (request);
		Debug.Log ("[Ad Manager] RefreshInterstitial!");
	}

	public void RefreshVideo ()
	{
		// Unlike RefreshInterstitial, this guard uses the flag set by the loaded handler. That
		// flag is cleared after a close or a failed load.
		if (IsVideoAdsAvailable) {
			return;
		}

		_VideoInterstitial.Destroy ();
		_VideoInterstitial = new InterstitialAd (_VideoInterstitialId);
		RegisterVideoEvents ();

		AdRequest request = new AdRequest.Builder ().Build ();
		_VideoInterstitial.LoadAd (request);
		Debug.Log ("[Ad Manager] RefreshVideo!");
	}

	public void RefreshRewardVideo ()
	{
		if (IsRewardVideoAvailable) {
			return;
		}

		// The reward video uses the SDK's shared Instance, so it is reloaded in place and its
		// handlers stay attached.
		AdRequest request = new AdRequest.Builder().Build();
		_RewardBasedVideo.LoadAd(request,_RewardVideoId);
		Debug.Log("[Ad Manager] RefreshRewardVideo!");
	}

	public void RefreshBanner ()
	{
		// No banner is requested while ads are removed.
		if (IsRemoveAds) {
			return;
		}

		if (IsBannerAvailable) {
			return;
		}

		AdRequest request = new AdRequest.Builder ().Build ();
		_BannerAds.LoadAd (request);
		Debug.Log ("[Ad Manager] RefreshBanner!");
	}

	/// <summary>
	/// Each call replaces the previous pair rather than adding to it; passing null leaves that
	/// outcome without a callback.
	/// </summary>
	public void RegisterEventFullScreen(Action _CompletedFullScreen,Action _FailedFullScreen){
		OnFailedFullScreen = _FailedFullScreen;
		OnCompletedFullScreen = _CompletedFullScreen;
	}

	public void RegisterEventVideo(Action _CompletedVideo,Action _FailedVideo){
		OnCompletedVideo = _CompletedVideo;
		OnFailedVideo = _FailedVideo;
	}

	public void RegisterEvent(Action _CompletedRewardVideo,Action _FailedRewardVideo){
		OnCompletedRewardVideo = _CompletedRewardVideo;
		OnFailedRewardVideo = _FailedRewardVideo;
	}



	#endregion
	public void RefreshRemoveAds ()
	{
		// Only hides the banner; it is not destroyed, and RefreshBanner and ShowBanner check the
		// flag.
		IsRemoveAds = PlayerData.RemoveAds;
		Debug.Log ("RefreshRemoveAds IsRemoveAds:" + IsRemoveAds);
		if (IsRemoveAds) {
			if (_BannerAds != null) {
				_BannerAds.Hide ();
			}
		}
	}

	#region Show Banner



	public void ShowBanner ()
	{
		Debug.Log ("[Ad Manager] ShowBanner!");
		if (IsRemoveAds) {
			Debug.Log ("[Ad Manager] IsRemoveAds!");
			return;
		}

		if (IsBannerAvailable) {
			Debug.Log ("[Ad Manager] IsBannerAvailable banner show!");

			_BannerAds.Show ();
			// Logged on each call that shows the banner.
			Analytics.LogEvent ("show_banner", "1");

		} else {
			// The banner requested here is hidden by the loaded handler when it arrives, so
			// ShowBanner must be called again to display it.
			RefreshBanner ();
		}
	}

	#endregion
}

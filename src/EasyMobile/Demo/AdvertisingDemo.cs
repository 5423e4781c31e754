/*
 * A Unity demo panel for the static Advertising API, with warning CS0219 (a local assigned but
 * never used) suppressed for the whole file. OnEnable and OnDisable attach and detach alert
 * handlers on three Advertising events. Start covers the panel when the ad module is off and
 * prints the Android default ad networks. Update repaints four status indicators every frame
 * through demoUtils. The public methods need no arguments, so UI buttons can call them; each one
 * shows a banner unless ads are removed, shows an ad only when it is ready, requests a load after
 * an auto-load notice, hides the banner, or sets or resets the remove-ads flag and then raises an
 * alert.
 */
#pragma warning disable 219
namespace EasyMobile.Demo {
	using UnityEngine;
	using UnityEngine.UI;
	using EasyMobile;
	
	public class AdvertisingDemo
		: MonoBehaviour {

		/// <summary>
		/// Activated in Start only when EM_Settings.IsAdModuleEnable is false, so it stays hidden
		/// while the module is enabled.
		/// </summary>
		public GameObject curtain;

		/// <summary>
		/// The events are reached through the Advertising type, so they outlive this component;
		/// each += here has a matching -= in OnDisable.
		/// </summary>
		private void OnEnable()
		{
			Advertising.RewardedAdEvent += OnRewardedAdSkipped;
			Advertising.RewardedAdCompleted += OnRewardedAdCompleted;
			Advertising.InterstitialAdShown += OnInterstitialAdCompleted;
		}

		/// <summary>
		/// Detaching here keeps a disabled or destroyed demo from receiving ad callbacks. Without
		/// it, every re-enable would add the handlers again, and each event would then raise one
		/// alert per subscription.
		/// </summary>
		private void OnDisable()
		{
			Advertising.RewardedAdEvent -= OnRewardedAdSkipped;
			Advertising.RewardedAdCompleted -= OnRewardedAdCompleted;
			Advertising.InterstitialAdShown -= OnInterstitialAdCompleted;
		}

		/// <summary>
		/// Passed to demoUtils.DisplayBool in Update along with a status string; the bool argument
		/// decides how it is drawn.
		/// </summary>
		public GameObject isAutoLoadInfo;
		public GameObject isAdRemovedInfo;

		public Text defaultBannerAdNetwork;
		public Text defaultInterstitialAdNetwork;
		public Text defaultRewardedAdNetwork;

		public GameObject isInterstitialAdReadyInfo;
		public GameObject isRewardedAdReadyInfo;

		/// <summary>
		/// Update dereferences this every frame, so it must be assigned in the scene; a null value
		/// throws on every frame.
		/// </summary>
		public DemoUtils demoUtils;

		private void Start()
		{
			// Inverted flag: with the module enabled the curtain is deactivated, and with it
			// disabled the curtain is shown.
			curtain.SetActive(!EM_Settings.IsAdModuleEnable);

			AdSettings.DefaultAdNetworks androidDefaultAdNetworks = new AdSettings.DefaultAdNetworks(RewardAdNetwork.None, AdNetwork.None, AdProvider2.None);
			// Always reads the Android defaults, whatever platform is running, so the three labels
			// show Android settings on iOS and in the editor as well.
			androidDefaultAdNetworks = EM_Settings.Advertising.AndroidDefaultAdNetworks;
			// ToString on each enum value prints its member name, for example "None" when no
			// network is chosen.
			defaultBannerAdNetwork.text = "Default banner ad network: " + androidDefaultAdNetworks.bannerAdNetwork.ToString();
			defaultInterstitialAdNetwork.text = "Default interstitial ad network: " + androidDefaultAdNetworks.interstitialAdNetwork.ToString();
			defaultRewardedAdNetwork.text = "Default rewarded ad network: " + androidDefaultAdNetworks.rewardedAdNetwork.ToString();
		}

		private void Update() // Show status of some of the properties
		{
			// Each of the four checks polls Advertising on every frame, so the indicators follow
			// changes made by the buttons or by background loading without any event wiring.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				demoUtils.DisplayBool(isAutoLoadInfo, true, "Auto load default ads: ON");
			}
			else
			{
				demoUtils.DisplayBool(isAutoLoadInfo, false, "Auto load default ads: OFF");
			}

			if (Advertising.IsAdRemoved())
			{
				// Unlike the other three indicators, this bool is the negation of the query:
				// IsAdRemoved returning true passes false, so the indicator reflects "ads
				// enabled", not "ads removed".
				demoUtils.DisplayBool(isAdRemovedInfo, false, "Ads were removed");
			}
			else
			{
				demoUtils.DisplayBool(isAdRemovedInfo, true, "Ads are enabled");
			}

			if (Advertising.IsInterstitialAdReady())
			{
				demoUtils.DisplayBool(isInterstitialAdReadyInfo, true, "isInterstitialAdReady: TRUE");
			}
			else
			{
				demoUtils.DisplayBool(isInterstitialAdReadyInfo, false, "isInterstitialAdReady: FALSE");
			}

			if (Advertising.IsRewardedAdReady())
			{
				demoUtils.DisplayBool(isRewardedAdReadyInfo, true, "isRewardedAdReady: TRUE");
			}
			else
			{
				demoUtils.DisplayBool(isRewardedAdReadyInfo, false, "isRewardedAdReady: FALSE");
			}
		}
			

		public void ShowBannerAd(BannerPosition position = BannerPosition.Bottom)
		{
			// The remove-ads flag is checked before anything else, so with ads removed no banner
			// request reaches Advertising and only the alert appears.
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("Alert", "Ads were removed.");
			}
			else
			{
				Advertising.ShowBannerAd(position);
			}
		}

		public void ShowInterstitialAd()
		{
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("Alert", "Ads were removed.");
			}
			else
			{
				// The readiness check prevents an attempt to show an unloaded interstitial.
				// Nothing is loaded here; a load has to come from LoadInterstitialAd or from
				// auto-loading.
				if (Advertising.IsInterstitialAdReady())
				{
					Advertising.ShowInterstitialAd();
				}
				else
				{
					AlertDialog.ShowAlertWithButton("Alert", "Interstitial ad is not loaded.");
				}
			}
		}

		public void ShowRewardedAd()
		{
			// There is no IsAdRemoved check, so rewarded ads can still be shown after RemoveAds,
			// as the alert in RemoveAds states.
			if (Advertising.IsRewardedAdReady())
			{
				Advertising.ShowRewardedAd();
			}
			else
			{
				AlertDialog.ShowAlertWithButton("Alert", "Rewarded ad is not loaded.");
			}
		}

		public void RemoveAds()
		{
			// The alert follows unconditionally; it does not depend on any result of RemoveAds.
			Advertising.RemoveAds();
			AlertDialog.ShowAlertWithButton("Alert", "Ads were removed. Future ads won't be shown except rewarded ads.");
		}

		public void ResetRemoveAds()
		{
			// Clears the flag set by RemoveAds, after which ShowBannerAd and ShowInterstitialAd go
			// back to their readiness and show paths.
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("Alert", "Remove Ads status was reset. Ads will be shown normally.");
		}

		public void HideBannerAd()
		{
			Advertising.HideBannerAd();
		}

		public void LoadInterstitialAd()
		{
			// The notice is informational only: there is no return, so the explicit load below
			// runs whether auto-loading is on or off.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("Alert", "autoLoadDefaultAds is currently enabled. Ads will be loaded automatically in background without you having to do anything.");
			}

			Advertising.LoadInterstitialAd();
		}

		public void LoadRewardedAd()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("Alert", "autoLoadDefaultAds is currently enabled. Ads will be loaded automatically in background without you having to do anything.");
			}

			Advertising.LoadRewardedAd();
		}

		public void InitAdsWithNotice()
		{
			// Follows the same pattern as LoadInterstitialAd, with different alert text: notify if
			// auto-load is on, then always request an interstitial.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("Auto load default ads: OFF", "subtitle");
			}

			Advertising.LoadInterstitialAd();
		}

		public void ShowBannerUnlessPending(BannerPosition position = BannerPosition.Bottom)
		{
			// Same gate as ShowBannerAd: removed ads produce an alert, otherwise the banner is
			// shown at the given position (Bottom by default).
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("_CancelPendingLocalNotificationRequest", "BaseCostMaterialUnit");
			}
			else
			{
				Advertising.ShowBannerAd(position);
			}
		}

		public void ShowRewardedOrAlertLevel()
		{
			// Same flow as ShowRewardedAd: show when ready, otherwise alert; the remove-ads flag
			// is not consulted.
			if (Advertising.IsRewardedAdReady())
			{
				Advertising.ShowRewardedAd();
			}
			else
			{
				AlertDialog.ShowAlertWithButton("Level_", "BaseSpeed");
			}
		}

		public void OnPrepareAdsClicked()
		{
			// Only hides the banner; no ad is loaded or prepared despite the method's name.
			Advertising.HideBannerAd();
		}

		private void OnRewardedAdCompleted(AdProvider2 network, AdEventArgs args)
		{
			// Attached to RewardedAdCompleted, so this alert marks the point where a reward would
			// be granted.
			AlertDialog.ShowAlertWithButton("Rewarded Ad Completed", "The rewarded ad has completed, this is when you should reward the user.");
		}

		/// <summary>
		/// Attached to RewardedAdEvent in OnEnable; it receives the same provider and argument
		/// types as the completion handler.
		/// </summary>
		private void OnRewardedAdSkipped(AdProvider2 network, AdEventArgs args)
		{
			AlertDialog.ShowAlertWithButton("Rewarded Ad Skipped", "The rewarded ad was skipped, and the user shouldn't get the reward.");
		}

		/// <summary>
		/// Attached to InterstitialAdShown; unlike the rewarded handlers, it receives an AdNetwork
		/// rather than an AdProvider2.
		/// </summary>
		private void OnInterstitialAdCompleted(AdNetwork network, AdEventArgs args)
		{
			AlertDialog.ShowAlertWithButton("Interstitial Ad Completed", "Interstitial ad has been closed.");
		}

		public void ShowRewardedOrAlertAdMob()
		{
			// Rewarded pattern again: show if ready, otherwise alert, with no load attempted and
			// no remove-ads check.
			if (Advertising.IsRewardedAdReady())
			{
				Advertising.ShowRewardedAd();
			}
			else
			{
				AlertDialog.ShowAlertWithButton("AdMob rewarded video ad failed to load.", "{0}({1})");
			}
		}

		public void OnInitializeClicked()
		{
			// Rewarded counterpart of the load pattern: an optional notice, then LoadRewardedAd
			// runs unconditionally.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("AmazonApps", "reward_layout");
			}

			Advertising.LoadRewardedAd();
		}

		public void OnSceneMainClicked()
		{
			// Resets the remove-ads flag before the alert, so ads are shown normally again
			// whatever the alert says.
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("Scene-Main", "ca");
		}

		public void OnAemClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("/", "Alert");
		}

		public void ShowBannerUnlessCheck(BannerPosition position = BannerPosition.Bottom)
		{
			// Banner pattern: blocked with an alert when ads are removed, otherwise shown at the
			// chosen position.
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("AmmountCar", "tr");
			}
			else
			{
				Advertising.ShowBannerAd(position);
			}
		}

		public void OnHideBannerAlt()
		{
			Advertising.HideBannerAd();
		}

		public void OnRestoreCompletedClicked()
		{
			// Reset-and-alert pattern: ResetRemoveAds always runs first, then the alert.
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("Restore Completed", "ProductID");
		}

		public void OnResetAppIdClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("appid", "=");
		}

		public void OnHideBannerRequested()
		{
			Advertising.HideBannerAd();
		}

		public void ShowRewardedOrAlertSlovenia()
		{
			if (Advertising.IsRewardedAdReady())
			{
				Advertising.ShowRewardedAd();
			}
			else
			{
				// Reached only when no rewarded ad is ready; nothing here triggers a load.
				AlertDialog.ShowAlertWithButton("sl-SI", "Text_label_offline_title_5");
			}
		}

		public void HandleUploadFailure()
		{
			// Despite the failure text in the alert, the only effect on ad state is clearing the
			// remove-ads flag.
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("UploadToGiphy FAILED: no image was specified for uploading.", "Text_label_transport_des");
		}

		public void ShowRewardedOrAlert()
		{
			if (Advertising.IsRewardedAdReady())
			{
				Advertising.ShowRewardedAd();
			}
			else
			{
				AlertDialog.ShowAlertWithButton("Product Localized Title: ", "GIF89a");
			}
		}

		public void OnResetRemoveAdsClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("Alert", "English");
		}

		public void OnRefreshLanguageClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("refresh_language", "MacAppStore");
		}

		public void OnCheckRewardedReadyClicked()
		{
			// Does not query IsRewardedAdReady; it resets the remove-ads flag and then shows the
			// alert.
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("Advertising.IsRewardedAdReady ======= ", "Text_label_offline_title_2");
		}

		public void OnInitializeFailedNotice()
		{
			// The notice shows only when auto-load is on, and the rewarded load request is made in
			// both cases.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("OnInitializeFailed InitializationFailureReason:", "SDK missing. Please enable Unity Ads service.");
			}

			Advertising.LoadRewardedAd();
		}

		public void ShowInterstitialOrSubtitle()
		{
			// Interstitial pattern with two gates in order: removed ads first, then readiness.
			// Only when both pass is the ad shown.
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("Alert", "In-App Purchasing OnInitialized: PASS");
			}
			else
			{
				if (Advertising.IsInterstitialAdReady())
				{
					Advertising.ShowInterstitialAd();
				}
				else
				{
					AlertDialog.ShowAlertWithButton("Demo Repeat Notification Subtitle", "fo");
				}
			}
		}

		public void ShowBannerUnlessRemoved(BannerPosition position = BannerPosition.Bottom)
		{
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("Text_label_diamond_shop", "Alert");
			}
			else
			{
				Advertising.ShowBannerAd(position);
			}
		}

		public void OnHideBannerClicked()
		{
			Advertising.HideBannerAd();
		}

		public void OnResetPackageNameClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("English", "- Package Name: ");
		}

		public void OnResetInstallDateClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("1", "Install Date: ");
		}

		public void OnSavedGamesClicked()
		{
			// Rewarded pattern: the ad is shown if ready, otherwise an alert appears; saved-game
			// state is not touched.
			if (Advertising.IsRewardedAdReady())
			{
				Advertising.ShowRewardedAd();
			}
			else
			{
				AlertDialog.ShowAlertWithButton("You didn't enable Saved Games feature in Easy Mobile settings.", "Language");
			}
		}

		public void ShowBannerWithTutorialCheck(BannerPosition position = BannerPosition.Bottom)
		{
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("[Tutorial Manager] Tutorial is null.", "Alert");
			}
			else
			{
				Advertising.ShowBannerAd(position);
			}
		}

		public void OnLoadRewardedClicked()
		{
			// Load pattern for rewarded ads; the alert depends only on the auto-load setting.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("Leaderboard", "한국어");
			}

			Advertising.LoadRewardedAd();
		}

		public void OnLoadInterstitialClicked()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("=", "Unknown");
			}

			Advertising.LoadInterstitialAd();
		}

		public void OnResetRewardedBakClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("HandleAdMobRewardBasedVideoClosed_BAK", "MoreGameTipsTitle");
		}

		public void OnNetworkMissingNotice()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				// The notice fires only when auto-loading is on; an interstitial load is requested
				// in both cases.
				AlertDialog.ShowAlertWithButton("No client implemented for the network:", "Scene-Main");
			}

			Advertising.LoadInterstitialAd();
		}

		public void OnAutoInitializeClicked()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("DAAMNOLMNAE", "Auto Initialization: ");
			}

			Advertising.LoadInterstitialAd();
		}

		public void OnNotificationSent()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("\".", "Demo Notification");
		}

		public void OnBuyDiamondsClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("OnBuyDiamondsCompleted =>", "Text_label_select_title");
		}

		public void OnLoadInterstitialAltClicked()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("repacked skin", "file://");
			}

			Advertising.LoadInterstitialAd();
		}

		public void OnRoClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("ro", "WorkItemCashUnit_{0}_{1}");
		}

		public void OnCancelInterstitialClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("Cancel", "Could not show interstitial ad: ads were disabled by RemoveAds().");
		}

		public void OnLocalizedNullNotice()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("Localized data is null", "Alert");
			}

			Advertising.LoadRewardedAd();
		}

		public void OnNextScoreRequested()
		{
			// Interstitial pattern: with ads removed only the first alert appears, otherwise
			// readiness chooses between showing and the second alert.
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton(" ", "Performing next score loading request...");
			}
			else
			{
				if (Advertising.IsInterstitialAdReady())
				{
					Advertising.ShowInterstitialAd();
				}
				else
				{
					AlertDialog.ShowAlertWithButton("Could not show banner ad: ads were disabled by RemoveAds().", "SDK missing. Please import the AdColony plugin.");
				}
			}
		}

		public void OnLoadRewardedAltClicked()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("Alert", "PlayerCashUnit_{0}");
			}

			Advertising.LoadRewardedAd();
		}

		public void OnProductPurchaseNotice()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton(":", "Product purchase completed.");
			}

			Advertising.LoadInterstitialAd();
		}

		public void ShowBannerOrChartboostNotice(BannerPosition position = BannerPosition.Bottom)
		{
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("LocalizedObject.GetCleanKey(key) error!, object type is unknown! objectType:", "SDK missing. Please import AdColony plugin.");
			}
			else
			{
				Advertising.ShowBannerAd(position);
			}
		}

		public void OnRemoveAdsLogged()
		{
			// Sets the remove-ads flag, the only place besides RemoveAds that does so; banners and
			// interstitials are blocked until a reset method runs.
			Advertising.RemoveAds();
			AlertDialog.ShowAlertWithButton("WorkItemQuity-{0}", "日本語");
		}

		public void OnFailedToLoadUsers()
		{
			// Load pattern: the notice depends on auto-loading, and the interstitial request
			// always follows.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("AdvertisingDemo", "Failed to load users: user is not logged in.");
			}

			Advertising.LoadInterstitialAd();
		}

		public void ShowInterstitialOrApsAlert()
		{
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("Rewarded ad is not loaded.", "Demo Notification Subtitle");
			}
			else
			{
				if (Advertising.IsInterstitialAdReady())
				{
					Advertising.ShowInterstitialAd();
				}
				else
				{
					AlertDialog.ShowAlertWithButton("aps", "ar-EG");
				}
			}
		}

		public void OnHideBannerThird()
		{
			Advertising.HideBannerAd();
		}

		/// <summary>
		/// Requests a rewarded ad, not an interstitial, after the optional notice.
		/// </summary>
		public void OnInterstitialLoadedNotice()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("AdMob interstitial ad was loaded successfully.", "$PRODUCT_NAME");
			}

			Advertising.LoadRewardedAd();
		}

		public void OnRewardedFailedNotice()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("Saved Game Data Retrieved", "Could not show AdMob rewarded ad: ad is not loaded.");
			}

			Advertising.LoadRewardedAd();
		}

		public void OnChartboostLoadClicked()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("0", "SDK missing. Please import the Chartboost plugin.");
			}

			Advertising.LoadRewardedAd();
		}

		public void OnQuitClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("Quit", "buy_");
		}

		public void OnNextAdRequested()
		{
			// With ads removed the first alert is shown and nothing else happens; otherwise the
			// interstitial readiness check decides.
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("Add another {0} seconds", "Config/LocalizeXML");
			}
			else
			{
				if (Advertising.IsInterstitialAdReady())
				{
					Advertising.ShowInterstitialAd();
				}
				else
				{
					AlertDialog.ShowAlertWithButton("hy-AM", "????");
				}
			}
		}

		public void ShowInterstitialOrFreeAlert()
		{
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("free", "total_rewarded");
			}
			else
			{
				if (Advertising.IsInterstitialAdReady())
				{
					Advertising.ShowInterstitialAd();
				}
				else
				{
					AlertDialog.ShowAlertWithButton("% for achievement: ", "USD");
				}
			}
		}

		public void OnResetUnlockCashClicked()
		{
			// Reset-and-alert pattern: after this call, banner and interstitial requests are no
			// longer blocked by the remove-ads flag.
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("es-DO", "UnlockCash");
		}

		public void OnRequestReviewClicked()
		{
			Advertising.ResetRemoveAds();
			AlertDialog.ShowAlertWithButton("RequestReview", "WorkItemLevel-{0}-{1}");
		}

		public void OnOneStepScreenshotNotice()
		{
			// Interstitial load pattern; the alert is shown only while auto-loading is enabled.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("EM_OneStepScreenshot", "sound");
			}

			Advertising.LoadInterstitialAd();
		}

		public void OnTranstransLoadClicked()
		{
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("L_TranstransBaseData", "u");
			}

			Advertising.LoadRewardedAd();
		}

		public void OnKnNextRequested()
		{
			// Removed ads short-circuit to the first alert before readiness is checked, so a ready
			// interstitial is still not shown.
			if (Advertising.IsAdRemoved())
			{
				AlertDialog.ShowAlertWithButton("kn-IN", "autoLoadDefaultAds is currently enabled. Ads will be loaded automatically in background without you having to do anything.");
			}
			else
			{
				if (Advertising.IsInterstitialAdReady())
				{
					Advertising.ShowInterstitialAd();
				}
				else
				{
					AlertDialog.ShowAlertWithButton("CapacityRevise", "alert");
				}
			}
		}

		public void OnAutoInitializeAltClicked()
		{
			// Last instance of the interstitial load pattern: the notice is tied to auto-loading,
			// and the load request always runs.
			if (Advertising.IsAutoLoadDefaultAds())
			{
				AlertDialog.ShowAlertWithButton("</xsd:schema>", "[YOUR_APPSTORE_ID]");
			}

			Advertising.LoadInterstitialAd();
		}
	}
}
#pragma warning restore 219

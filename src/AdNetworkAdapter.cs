/*
 * Provides an ad controller whose operations never reach an ad SDK: each show, load, hide, destroy
 * and initialize call logs the same missing-SDK error and does nothing else. Status members return
 * fixed constants, and the other Log methods each write one fixed string. GetInstance is the only
 * way to obtain an object, creating and initializing it once. Listener methods only add handlers
 * to or remove them from the AdFailed and AdShown events; nothing here raises those events or
 * AdCompleted.
 */
using System;
using UnityEngine;
using EasyMobile;


internal class AdNetworkAdapter : IAdController

{
    /// <summary>
    /// Shared by Initialize, ShowBanner, ShowInterstitial, ShowRewardedAd, LoadAd, ShowAd, HideAd
    /// and DestroyAd, so each of them produces the same error line.
    /// </summary>
    private const string SdkMissingMessage = "SDK missing. Please import the Heyzap plugin.";
    /// <summary>
    /// Set only by GetInstance on its first call and never reset.
    /// </summary>
    private static AdNetworkAdapter instance;
    public void ShowBanner(BannerPosition position, BannerSize size)

    {
        Debug.LogError(SdkMissingMessage);
    }

    public void LogSdkMissingOnInit()
    {
        Debug.LogError(SdkMissingMessage);
    }

    public event Action<AdProvider2, AdEventArgs> AdShown;

    public void ShowInterstitial()
    {
        Debug.LogError(SdkMissingMessage);
    }

    public void LogUsernameWarning(AdEventArgs args)

    {
        Debug.LogError("username"); 

    }

    public void LogItemStaticFormat(AdEventArgs args)
    {
        Debug.LogError("ItemStatic-{0}-{1}");
    }
    /// <summary>
    /// A fixed enum value, independent of any settings passed to Initialize or GetInstance.
    /// </summary>
    public MediationNetwork Network

    {
        get { return MediationNetwork.Heyzap; }
    }

    public event Action<AdProvider2, AdEventArgs> AdFailed;
    public bool IsSupported()
    {
        return true;
    }

    /// <summary>
    /// Adds the handler to AdFailed, as AddAdLoadedListener also does, so handlers registered here
    /// run only when AdFailed is raised.
    /// </summary>
    public void SubscribeAdLoaded(Action<AdProvider2, AdEventArgs> handler)
    {
        AdFailed += handler;
    }

    /// <summary>
    /// Both this and RemoveAdClosedListener remove from AdShown; removing a handler that was never
    /// added leaves the event unchanged.
    /// </summary>
    public void UnsubscribeAdClosed(Action<AdProvider2, AdEventArgs> handler)
    {
        AdShown -= handler;
    }

    public void RemoveAdClosedListener(Action<AdProvider2, AdEventArgs> handler)
    {
        AdShown -= handler;
    }

    /// <summary>
    /// A constant that does not track load state: IsReady reports true while IsLoaded and HasAd
    /// report false.
    /// </summary>
    public bool IsReady {

        get { return true; }
    }
    public void Initialize(AdSettings settings)
    {
        Debug.LogError(SdkMissingMessage);
    }

    /// <summary>
    /// Private, so instances come only from GetInstance.
    /// </summary>
    private AdNetworkAdapter()

    {
    }

    public bool IsAvailable2()
    {
        return true;
    }

    public event Action<AdNetwork, AdEventArgs> AdCompleted;
    public void LogDefaultInterstitialNetwork(AdEventArgs args)

    {
        Debug.LogError("Default interstitial ad network: ");
    }

    public void LogLeaderboardScoreMissing(AdSettings settings)
    {
        Debug.LogError("You don't have any score reported to leaderboard \"");
    }


    public bool IsShowing {
        get { return false; }
    }

    public bool IsEnabled

    {
        get { return true; }
    }
    public MediationNetwork GetFallbackNetwork()
    {
        return MediationNetwork.Chartboost;
    }

    public bool HasConsent()
    {
        return true;

    }
    public void LogExecutionError(AdEventArgs args)
    {
        Debug.LogError("Error encountered executing "); 
    }

    /// <summary>
    /// Returns false, whereas IsAvailable2, IsSupported and IsEnabled return true, so the answer
    /// depends on which check a caller uses.
    /// </summary>
    public bool IsAvailable()
    {
        return false;
    }

    public bool CanHandleRequest(AdEventArgs args)
    {
        return true;

    }

    /// <summary>
    /// Only the first call creates the instance and runs Initialize, logging one error; later calls
    /// return the same object and ignore their settings.
    /// </summary>
    public static AdNetworkAdapter GetInstance(AdSettings settings)
    {
        if (instance == null)
        {
            instance = new AdNetworkAdapter();
            instance.Initialize(settings);
        }

        return instance;
    }

    public bool IsTestMode()
    {
        return false;
    }
    public void LoadAd(AdEventArgs args)

    {
        Debug.LogError(SdkMissingMessage); 
    }

    public void LogNoneStatus(BannerPosition position, BannerSize size)
    {
        Debug.LogError("None");
    }

    public void LogLineBreak(AdEventArgs args)
    {
        Debug.LogError("\n");
    }

    public void HideAd(AdEventArgs args)
    {
        Debug.LogError(SdkMissingMessage);
    }
    public void LogExpendId(AdSettings settings)
    {
        Debug.LogError("ExpendID");
    }

    public bool HasAd(AdEventArgs args)

    {
        return false;
    }

    /// <summary>
    /// Returns false without logging, unlike ShowAd, so the return value is the only sign that
    /// nothing was shown.
    /// </summary>
    public bool TryShowAd(AdEventArgs args)
    {
        return false;
    }

    public void LogUsernameMissing()

    {
        Debug.LogError("username");
    }

    public void ShowAd(AdEventArgs args)
    {
        Debug.LogError(SdkMissingMessage);
    }

    public void DestroyAd(AdEventArgs args)
    {
        Debug.LogError(SdkMissingMessage);
    }

    public void AddAdLoadedListener(Action<AdProvider2, AdEventArgs> handler)
    {
        AdFailed += handler;
    }

    public void ShowRewardedAd()
    {
        Debug.LogError(SdkMissingMessage);
    }

    /// <summary>
    /// Logs only the fixed prefix; no result is appended to it.
    /// </summary>
    public void LogRestorePurchasesResult()
     {
        Debug.LogError("Restoring IAP purchases result: ");
    }

    public bool IsLoaded
    {
       
        get { return false; }

    }
}

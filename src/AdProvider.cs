using UnityEngine;
using EasyMobile;

/// <summary>
/// Implements IAdController for the Chartboost network, but every operation only logs or returns a
/// fixed value.
/// </summary>
internal class AdProvider : IAdController
{
    const string kSdkMissingMsg = "SDK missing. Please import the Chartboost plugin.";

    /// <summary>
    /// Shared instance, created lazily by Create.
    /// </summary>
    private static AdProvider sInstance;

    private AdProvider()
    {
    }

    public static AdProvider Create(AdSettings adSettings)
    {
        // Only the first call constructs and initializes, so later calls return the same object
        // and their adSettings argument is ignored.
        if (sInstance == null)
        {
            sInstance = new AdProvider();
            sInstance.Initialize(adSettings);
        }

        return sInstance;
    }

    public void Initialize(AdSettings adSettings)
    {
        // Reads nothing from adSettings and only logs the error.
        Debug.LogError(kSdkMissingMsg);
    }

    public MediationNetwork Network
    {
        get { return MediationNetwork.Chartboost; }
    }

    public bool IsEnabled
    {
        // Always reports enabled, while the loaded, showing and ready flags below always report
        // false.
        get { return true; }
    }

    public bool IsLoaded
    {
        get { return false; }
    }

    public bool IsShowing
    {
        get { return false; }
    }

    public bool IsReady
    {
        get { return false; }
    }

    public bool IsAvailable()
    {
        // Logs the error on every call, then reports the network as unavailable.
        Debug.LogError(kSdkMissingMsg);
        return false;
    }

    #region Ads Events

    public void ShowBanner(BannerPosition position, BannerSize size)
    {
        Debug.LogWarning("Chartboost does not support banner ad format.");
    }

    public void LoadAd(AdEventArgs context)
    {
        Debug.LogError(kSdkMissingMsg);
    }

    public bool HasAd(AdEventArgs context)
    {
        // Returns false without logging, as TryShowAd does.
        return false;
    }

    public bool TryShowAd(AdEventArgs context)
    {
        return false;
    }

    public void ShowAd(AdEventArgs context)
    {
        Debug.LogError(kSdkMissingMsg);
    }

    public void HideAd(AdEventArgs context)
    {
        Debug.LogError(kSdkMissingMsg);
    }

    public void DestroyAd(AdEventArgs context)
    {
        Debug.LogError(kSdkMissingMsg);
    }

    public void ShowInterstitial()
    {
        Debug.LogWarning("Chartboost does not support banner ad format.");
    }

    public void ShowRewardedAd()
    {
        Debug.LogWarning("Chartboost does not support banner ad format.");
    }

    #endregion

    #region Events

    /// <summary>
    /// None of these events is raised anywhere in this class.
    /// </summary>
    public event System.Action<AdNetwork, AdEventArgs> AdCompleted;

    public event System.Action<AdProvider2, AdEventArgs> AdFailed;

    public event System.Action<AdProvider2, AdEventArgs> AdShown;

    #endregion
}

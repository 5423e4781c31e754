/*
 * Implements IAdController for the UnityAds network without doing any ad work: status queries
 * return fixed values, the three format-specific Show methods log a warning, and the
 * AdEventArgs-based calls log an error or return false. GetInstance creates one shared instance
 * lazily.
 */
using UnityEngine;
using EasyMobile;
using System;

#pragma warning disable 0067    // Event not used

internal class UnityAdsAdapter : IAdController
{
    /// <summary>
    /// Error text logged by LoadAd, ShowAd, DestroyAd and HideAd.
    /// </summary>
    private const string SdkMissingMessage = "SDK missing. Please enable UnityAds service.";

    #region Singleton
    private static UnityAdsAdapter instance;

    private UnityAdsAdapter() { }

    /// <summary>
    /// Initialize runs only when the instance is first created, so adSettings passed on later calls
    /// are ignored.
    /// </summary>
    public static UnityAdsAdapter GetInstance(AdSettings adSettings)
    {
        if (null == instance)
        {
            instance = new UnityAdsAdapter();
            instance.Initialize(adSettings);
        }

        return instance;
    }
    #endregion

    /// <summary>
    /// IsReady, IsShowing and IsLoaded report false while IsEnabled and IsAvailable report true, so
    /// callers see the network as enabled with nothing loaded.
    /// </summary>
    public bool IsReady {
        get { return false; }
    }

    public bool IsShowing {
        get { return false; }
    }

    public bool IsLoaded {
        get { return false; }
    }

    public bool IsEnabled {
        get { return true; }
    }

    public MediationNetwork Network {
        get { return MediationNetwork.UnityAds; }
    }

    public event Action<AdProvider2, AdEventArgs> AdShown;

    public event Action<AdProvider2, AdEventArgs> AdFailed;

    public event Action<AdNetwork, AdEventArgs> AdCompleted;

    public void Initialize(AdSettings adSettings)
    {
        //nothing to init
    }

    public bool IsAvailable ()
    {
        return true;
    }

    public void ShowRewardedAd ()
    {
		Debug.LogWarning ("UnityAds does not support banner ad format.");
    }

    public void ShowInterstitial ()
    {
        Debug.LogWarning("UnityAds does not support banner ad format.");
    }

    public void ShowBanner (BannerPosition position, BannerSize size)
    {
		Debug.LogWarning ("UnityAds does not support banner ad format.");
    }

    public void LoadAd (AdEventArgs args)
    {
		Debug.LogError (SdkMissingMessage);
    }

    public void ShowAd (AdEventArgs args)
    {
		Debug.LogError (SdkMissingMessage);
    }

    public void DestroyAd (AdEventArgs args)
    {
		Debug.LogError (SdkMissingMessage);
    }

    public void HideAd (AdEventArgs args)
    {
		Debug.LogError (SdkMissingMessage);
    }

    /// <summary>
    /// Returns false for any args, including null, without logging.
    /// </summary>
    public bool HasAd (AdEventArgs args)
    {
        return false;
    }

    public bool TryShowAd (AdEventArgs args)
    {
        return false;
    }
}

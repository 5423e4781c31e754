/*
 * Implements the ad controller contract with no behaviour: every query reports false or no
 * network, and every load, show, hide or destroy call returns at once, with one shared object
 * handed out by GetInstance.
 */
using System;
using EasyMobile;

internal class NullAdService : IAdController
{
    /// <summary>
    /// Created on the first GetInstance call and reused afterwards; the private constructor stops
    /// other code from making more.
    /// </summary>
    private static NullAdService instance;

    private NullAdService()
    {
    }

    public static NullAdService GetInstance()
    {
        if (instance == null)
        {
            instance = new NullAdService();
        }
        return instance;
    }

    /// <summary>
    /// Nothing in this class raises these events, so subscribers are never notified.
    /// </summary>
    public event Action<AdProvider2, AdEventArgs> AdShown;

    public event Action<AdNetwork, AdEventArgs> AdCompleted;

    public event Action<AdProvider2, AdEventArgs> AdFailed;

    public bool IsEnabled
    {
        get { return false; }
    }

    public MediationNetwork Network
    {
        get { return MediationNetwork.None; }
    }

    public bool IsShowing
    {
        get { return false; }
    }

    public bool IsLoaded
    {
        get { return false; }
    }

    public bool IsReady
    {
        get { return false; }
    }

    public void Initialize(AdSettings settings)
    {
    }

    public bool IsAvailable()
    {
        return false;
    }

    public bool HasAd(AdEventArgs args)
    {
        return false;
    }

    public void LoadAd(AdEventArgs args)
    {
    }

    public void ShowAd(AdEventArgs args)
    {
    }

    /// <summary>
    /// Always false, so callers learn no ad was shown.
    /// </summary>
    public bool TryShowAd(AdEventArgs args)
    {
        return false;
    }

    public void HideAd(AdEventArgs args)
    {
    }

    public void DestroyAd(AdEventArgs args)
    {
    }

    public void ShowBanner(BannerPosition position, BannerSize size)
    {
    }

    public void ShowInterstitial()
    {
    }

    public void ShowRewardedAd()
    {
    }
}

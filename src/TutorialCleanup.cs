using System;
using UnityEngine;

/// <summary>
/// Full-screen ad calls made when a screen closes, when the game comes back from the background
/// and when a tutorial sequence ends. Each hands on to AdsManager; with no AdsManager awake nothing
/// is shown and no callback runs.
/// </summary>
public static class TutorialCleanup
{
    /// <summary>
    /// True only while AdsManager holds a loaded full-screen (static interstitial) ad.
    /// </summary>
    public static bool fullScreenAdCanBeDisplayed(MonoBehaviour sender)
    {
        // ReferenceEquals skips Unity's overloaded null test, as SoundRegister does.
        if (object.ReferenceEquals(Singleton<AdsManager>.InstanceAwake(), null))
        {
            return false;
        }
        return Singleton<AdsManager>.Instance.IsFullScreenAvailable;
    }

    /// <summary>
    /// onCompleted runs once the ad has been closed; onFailed runs at once when none is loaded.
    /// Either replaces the callbacks of an earlier call.
    /// </summary>
    public static void showFullscreenAd(MonoBehaviour sender, Action onCompleted, Action onFailed)
    {
        if (object.ReferenceEquals(Singleton<AdsManager>.InstanceAwake(), null))
        {
            return;
        }
        Singleton<AdsManager>.Instance.RegisterEventFullScreen(onCompleted, onFailed);
        Singleton<AdsManager>.Instance.ShowFullScreen();
    }

    /// <summary>
    /// The fallback when no full-screen ad is loaded: the video interstitial is shown instead, with
    /// the same callback rules.
    /// </summary>
    public static void showVideoAd(MonoBehaviour sender, Action onCompleted, Action onFailed)
    {
        if (object.ReferenceEquals(Singleton<AdsManager>.InstanceAwake(), null))
        {
            return;
        }
        Singleton<AdsManager>.Instance.RegisterEventVideo(onCompleted, onFailed);
        Singleton<AdsManager>.Instance.ShowVideo();
    }

    /// <summary>
    /// Requests the full-screen and video ads again, so the next gate finds one ready. A request is
    /// skipped when that ad is already loaded.
    /// </summary>
    public static void RefreshFullScreenAds(MonoBehaviour sender)
    {
        if (object.ReferenceEquals(Singleton<AdsManager>.InstanceAwake(), null))
        {
            return;
        }
        Singleton<AdsManager>.Instance.RefreshInterstitial();
        Singleton<AdsManager>.Instance.RefreshVideo();
    }
}

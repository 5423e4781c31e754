/*
 * Declares the Google Mobile Ads enums for ad placement, adapter readiness, gender and native ad
 * type, plus the interfaces a client implements to load ads, read custom native template assets,
 * set app-wide volume and muting, and pass Unity Ads consent.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
    /// <summary>
    /// NotReady is the zero value, so an unset field reads as not ready.
    /// </summary>
    public enum AdapterState {
        NotReady,
        Ready
    }
    /// <summary>
    /// Unknown is the zero value and so the default.
    /// </summary>
    public enum Gender {
        Unknown,
        Male,
        Female
    }
    public enum NativeAdType {
        CustomTemplate
    }
}
namespace GoogleMobileAds.Common {
    /// <summary>
    /// LoadAd returns nothing; results arrive only through the two events.
    /// </summary>
    public interface IAdLoaderClient {
        event global::System.EventHandler<global::GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event global::System.EventHandler<global::GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        void LoadAd(global::GoogleMobileAds.Api.AdRequest request);
    }
    public interface ICustomNativeTemplateClient {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        global::System.Collections.Generic.List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
    public interface IMobileAdsClient {
        void Initialize(string appId);
        void SetApplicationVolume(float volume);
        void SetApplicationMuted(bool muted);
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
namespace GoogleMobileAds.Common.Mediation.UnityAds {
    public interface IUnityAdsClient {
        void SetGDPRConsentMetaData(bool consent);
    }
}

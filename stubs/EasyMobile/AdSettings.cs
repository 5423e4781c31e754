// Stand-in for EasyMobile.AdSettings (EasyMobile plugin settings, not in the source): the ad settings the game reads, with working defaults (AdMob for every ad type, ads loaded automatically).
using System;

namespace EasyMobile
{
    [Serializable]
    public class AdSettings
    {
        public enum TargetGender
        {
            Unspecified,
            Male,
            Female
        }

        public enum ChildDirectedTreatmentOption
        {
            Unspecified,
            Yes,
            No
        }

        [Serializable]
        public class DefaultAdNetworks
        {
            public RewardAdNetwork bannerAdNetwork;
            public AdNetwork interstitialAdNetwork;
            public AdProvider2 rewardedAdNetwork;

            public DefaultAdNetworks(RewardAdNetwork banner, AdNetwork interstitial, AdProvider2 rewarded)
            {
                bannerAdNetwork = banner;
                interstitialAdNetwork = interstitial;
                rewardedAdNetwork = rewarded;
            }
        }

        [Serializable]
        public class AdMobIdSet
        {
            public string AppId = "admob-app-id";
            public string BannerAdId = "admob-banner";
            public string InterstitialAdId = "admob-interstitial";
            public string LaunchInterstitialAdId = "admob-launch-interstitial";
            public string RewardedAdId = "admob-rewarded";

            public string GetAppId() { return AppId; }
            public string GetBannerAdId() { return BannerAdId; }
            public string GetAlternateBannerAdId() { return BannerAdId; }
            public string GetLaunchInterstitialAdId() { return LaunchInterstitialAdId; }
            public string GetSecondaryRewardedAdId() { return RewardedAdId; }
            public string GetTertiaryRewardedAdId() { return RewardedAdId; }
        }

        [Serializable]
        public class AdMobTargetingSettings
        {
            [Serializable]
            public class Extra
            {
                public string key;
                public string value;
            }

            public TargetGender gender = TargetGender.Unspecified;
            public bool setBirthday;
            public DateTime birthday;
            public ChildDirectedTreatmentOption tagForChildDirectedTreatment = ChildDirectedTreatmentOption.Unspecified;
            public Extra[] extras;
        }

        private DefaultAdNetworks _androidDefaultAdNetworks = new DefaultAdNetworks(RewardAdNetwork.AdMob, AdNetwork.AdMob, AdProvider2.AdMob);
        private DefaultAdNetworks _iosDefaultAdNetworks = new DefaultAdNetworks(RewardAdNetwork.AdMob, AdNetwork.AdMob, AdProvider2.AdMob);
        private bool _autoLoadDefaultAds = true;
        private float _adCheckingInterval = 5f;
        private float _adLoadingInterval = 15f;
        private AdMobIdSet _adMobIds = new AdMobIdSet();
        private AdMobTargetingSettings _adMobTargeting = new AdMobTargetingSettings();
        /// <summary>
        /// Test mode is always off and the device list empty here; EasyMobile takes both from its
        /// settings asset.
        /// </summary>
        private bool _adMobEnableTestMode;
        private string[] _adMobTestDeviceIds = new string[0];

        public DefaultAdNetworks AndroidDefaultAdNetworks { get { return _androidDefaultAdNetworks; } }
        public DefaultAdNetworks IosDefaultAdNetworks { get { return _iosDefaultAdNetworks; } }
        public bool IsAutoLoadDefaultAds { get { return _autoLoadDefaultAds; } set { _autoLoadDefaultAds = value; } }
        public float AdCheckingInterval { get { return _adCheckingInterval; } }
        public float AdLoadingInterval { get { return _adLoadingInterval; } }
        public AdMobIdSet AdMobIds { get { return _adMobIds; } }
        public AdMobTargetingSettings AdMobTargeting { get { return _adMobTargeting; } }
        public bool AdMobEnableTestMode { get { return _adMobEnableTestMode; } }
        public string[] AdMobTestDeviceIds { get { return _adMobTestDeviceIds; } }

        public string[] GetAdMobTestDeviceIds() { return _adMobTestDeviceIds; }
        public string[] GetTestDeviceIds() { return _adMobTestDeviceIds; }
    }
}

// Stand-in for the members of EasyMobile.Advertising that the game calls and the plugin's source lacks: each hands on to the existing member that does the same.
namespace EasyMobile
{
    public partial class Advertising
    {
        public static bool IsEarnCoinsDisabled() { return IsAdRemoved(); }

        public static void HideDefaultBanner() { HideBannerAd(); }

        public static void LoadDefaultInterstitial() { LoadInterstitialAd(); }

        public static void LoadDefaultInterstitialNow() { LoadInterstitialAd(); }

        public static void ShowDefaultInterstitialAd() { ShowInterstitialAd(); }

        public static void LoadResolvedRewarded() { LoadRewardedAd(); }

        public static bool IsRewardedAdReadyDefault() { return IsRewardedAdReady(); }

        public static bool IsResolvedRewardedReady() { return IsRewardedAdReady(); }

        public static void ShowDefaultRewarded() { ShowRewardedAd(); }

        public static void ResetProductsState() { ResetRemoveAds(); }

        public static void ResetSavedGameState() { ResetRemoveAds(); }

        public static void ResetLoggingState() { ResetRemoveAds(); }

        public static void ResetScreenshotSaveState() { ResetRemoveAds(); }
    }
}

// Stand-in for GoogleMobileAds.Api.MobileAds (Google Mobile Ads SDK, not available here): initializing only logs.
namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        public static void Initialize(string appId)
        {
            UnityEngine.Debug.Log("[Ads stand-in] MobileAds.Initialize " + appId);
        }
    }
}

// Stand-in for EasyMobile.EM_Settings (the EasyMobile settings asset, not in the source): every module's settings as the asset would load them; the ad and IAP modules are on, the IAP catalogue lists the game's products.
using UnityEngine;

namespace EasyMobile
{
    public static class EM_Settings
    {
        /// <summary>
        /// The game's store products (IAPData.IapId values): ids equal names; type 0 consumable,
        /// 1 non-consumable.
        /// </summary>
        private const string IapSettingsJson =
            "{\"_targetAndroidStore\":0,\"_products\":[" +
            "{\"_name\":\"remove_ads\",\"_type\":1,\"_id\":\"remove_ads\",\"_price\":\"2.99\",\"_description\":\"Remove ads\",\"_storeSpecificIds\":[]}," +
            "{\"_name\":\"diamonds_1\",\"_type\":0,\"_id\":\"diamonds_1\",\"_price\":\"0.99\",\"_description\":\"Diamonds\",\"_storeSpecificIds\":[]}," +
            "{\"_name\":\"diamonds_2\",\"_type\":0,\"_id\":\"diamonds_2\",\"_price\":\"4.99\",\"_description\":\"Diamonds\",\"_storeSpecificIds\":[]}," +
            "{\"_name\":\"diamonds_3\",\"_type\":0,\"_id\":\"diamonds_3\",\"_price\":\"9.99\",\"_description\":\"Diamonds\",\"_storeSpecificIds\":[]}," +
            "{\"_name\":\"diamonds_4\",\"_type\":0,\"_id\":\"diamonds_4\",\"_price\":\"19.99\",\"_description\":\"Diamonds\",\"_storeSpecificIds\":[]}," +
            "{\"_name\":\"diamonds_5\",\"_type\":0,\"_id\":\"diamonds_5\",\"_price\":\"49.99\",\"_description\":\"Diamonds\",\"_storeSpecificIds\":[]}," +
            "{\"_name\":\"diamonds_6\",\"_type\":0,\"_id\":\"diamonds_6\",\"_price\":\"99.99\",\"_description\":\"Diamonds\",\"_storeSpecificIds\":[]}" +
            "]}";

        /// <summary>A loaded asset holds empty arrays, not null, where nothing is configured.</summary>
        private const string GameServicesSettingsJson = "{\"_leaderboards\":[],\"_achievements\":[]}";

        private const string NotificationsSettingsJson = "{\"_categoryGroups\":[],\"_userCategories\":[]}";

        private static AdSettings sAdvertising;
        private static GameServicesSettings sGameServices;
        private static IAPSettings sInAppPurchasing;
        private static NotificationsSettings sNotifications;
        private static RatingRequestSettings sRatingRequest;

        public static AdSettings Advertising
        {
            get { return sAdvertising ?? (sAdvertising = new AdSettings()); }
        }

        public static GameServicesSettings GameServices
        {
            get { return sGameServices ?? (sGameServices = JsonUtility.FromJson<GameServicesSettings>(GameServicesSettingsJson)); }
        }

        public static IAPSettings InAppPurchasing
        {
            get { return sInAppPurchasing ?? (sInAppPurchasing = JsonUtility.FromJson<IAPSettings>(IapSettingsJson)); }
        }

        public static NotificationsSettings Notifications
        {
            get { return sNotifications ?? (sNotifications = JsonUtility.FromJson<NotificationsSettings>(NotificationsSettingsJson)); }
        }

        public static RatingRequestSettings RatingRequest
        {
            get { return sRatingRequest ?? (sRatingRequest = new RatingRequestSettings()); }
        }

        /// <summary>
        /// This stub always returns true, whereas EasyMobile reads the module switch from its
        /// settings asset, so the ad and IAP paths here run even where the project has those
        /// modules turned off.
        /// </summary>
        public static bool IsAdModuleEnable { get { return true; } }
        public static bool IsIAPModuleEnable { get { return true; } }

        public static AdSettings GetAdSettingsFromPlayer()
        {
            return Advertising;
        }
    }
}

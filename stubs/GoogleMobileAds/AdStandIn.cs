// Stand-in for the Google Mobile Ads service (not available here): what every ad object of this stand-in shares: the test switch and the record of shown ads.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ads load at once and play to the end. Only tests set <see cref="FailToLoad"/>, to make
    /// every later load fail and cover the game's failure path (an ad loaded before stays loaded).
    /// </summary>
    public static class AdStandIn
    {
        public static bool FailToLoad;

        /// <summary>Ad unit ids of the ads shown, in order ("interstitial:", "rewarded:", "rewardbased:", "banner:" prefixes).</summary>
        public static readonly List<string> Shown = new List<string>();

        internal const string NoFillMessage = "No fill (ad stand-in set to fail).";
    }
}

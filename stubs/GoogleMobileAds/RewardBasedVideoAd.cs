// Stand-in for GoogleMobileAds.Api.RewardBasedVideoAd (Google Mobile Ads SDK, not available here): one shared ad that loads at once; Show reports it rewarded and closed.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        private static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();

        public static RewardBasedVideoAd Instance
        {
            get { return instance; }
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        private bool loaded;
        private string adUnitId;

        private RewardBasedVideoAd()
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            if (AdStandIn.FailToLoad)
            {
                loaded = false;
                if (OnAdFailedToLoad != null)
                    OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = AdStandIn.NoFillMessage });
                return;
            }
            loaded = true;
            if (OnAdLoaded != null)
                OnAdLoaded(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Reward and close are raised inside this call, with no video played; the SDK raises them
        /// later, as the player watches and closes the ad.
        /// </summary>
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            AdStandIn.Shown.Add("rewardbased:" + adUnitId);
            if (OnAdRewarded != null)
                OnAdRewarded(this, new Reward { Type = "reward", Amount = 1 });
            if (OnAdClosed != null)
                OnAdClosed(this, EventArgs.Empty);
        }
    }
}

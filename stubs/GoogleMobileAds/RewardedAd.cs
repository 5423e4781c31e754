// Stand-in for GoogleMobileAds.Api.RewardedAd (Google Mobile Ads SDK, not available here): loads at once; Show reports it opened, watched to the end (reward) and closed.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardedAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdErrorEventArgs> OnAdFailedToLoad;
        public event EventHandler<AdErrorEventArgs> OnAdFailedToShow;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<Reward> OnUserEarnedReward;
        public event EventHandler<EventArgs> OnAdClosed;

        private readonly string adUnitId;
        private bool loaded;

        public RewardedAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            if (AdStandIn.FailToLoad)
            {
                loaded = false;
                if (OnAdFailedToLoad != null)
                    OnAdFailedToLoad(this, new AdErrorEventArgs { Message = AdStandIn.NoFillMessage });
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

        public void Show()
        {
            if (!loaded)
            {
                if (OnAdFailedToShow != null)
                    OnAdFailedToShow(this, new AdErrorEventArgs { Message = "Ad is not ready." });
                return;
            }
            loaded = false;
            AdStandIn.Shown.Add("rewarded:" + adUnitId);
            if (OnAdOpening != null)
                OnAdOpening(this, EventArgs.Empty);
            // The stub always gives one fixed reward of type "reward", whereas the SDK passes the
            // type and amount set up for the ad unit.
            if (OnUserEarnedReward != null)
                OnUserEarnedReward(this, new Reward { Type = "reward", Amount = 1 });
            if (OnAdClosed != null)
                OnAdClosed(this, EventArgs.Empty);
        }
    }
}

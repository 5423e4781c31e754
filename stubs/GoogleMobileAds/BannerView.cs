// Stand-in for GoogleMobileAds.Api.BannerView (Google Mobile Ads SDK, not available here): loads at once, keeps whether it is shown, draws nothing.
using System;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        private readonly string adUnitId;
        private bool isVisible;
        private bool isDestroyed;

        /// <summary>
        /// The size and position are ignored; the SDK places a banner of that size at that position
        /// on screen.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            if (AdStandIn.FailToLoad)
            {
                if (OnAdFailedToLoad != null)
                    OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = AdStandIn.NoFillMessage });
                return;
            }
            if (OnAdLoaded != null)
                OnAdLoaded(this, EventArgs.Empty);
        }

        public void Show()
        {
            if (!isVisible && !isDestroyed)
                AdStandIn.Shown.Add("banner:" + adUnitId);
            isVisible = !isDestroyed;
        }

        public void Hide()
        {
            isVisible = false;
        }

        public void Destroy()
        {
            isVisible = false;
            isDestroyed = true;
        }
    }
}

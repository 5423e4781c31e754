// Stand-in for GoogleMobileAds.Api.InterstitialAd (Google Mobile Ads SDK, not available here): loads at once; Show pauses the app, reports it opened and closed, and resumes the app.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        private readonly string adUnitId;
        private bool loaded;
        private bool destroyed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            if (destroyed)
                return;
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
            return loaded && !destroyed;
        }

        /// <summary>
        /// A loaded ad is used up by showing it: it opens and is closed by the player. As on a
        /// phone, the full-screen ad pauses the app and the app resumes once it is closed.
        /// </summary>
        public void Show()
        {
            if (!IsLoaded())
                return;
            loaded = false;
            AdStandIn.Shown.Add("interstitial:" + adUnitId);
            UnityEngine.Engine.Pause(true);
            if (OnAdOpening != null)
                OnAdOpening(this, EventArgs.Empty);
            if (OnAdClosed != null)
                OnAdClosed(this, EventArgs.Empty);
            UnityEngine.Engine.Pause(false);
        }

        public void Destroy()
        {
            loaded = false;
            destroyed = true;
        }
    }
}

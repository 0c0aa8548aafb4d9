// Stand-in ad client for the mobile ads SDK (ad services are not rebuilt): no network. It keeps
// the banner's position and whether it is loaded and showing, whether an interstitial is loaded,
// and how many interstitials were shown. LoadAd loads at once.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public class StandInAdClient : IBannerClient, IInterstitialClient
    {
        public string adUnitId;
        public AdPosition position;
        public bool loaded, showing;
        public int shown;

        public event EventHandler<EventArgs> OnAdLoaded;
#pragma warning disable 67 // nothing fails, opens, closes or leaves here
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y)
        {
            this.adUnitId = adUnitId;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ShowBannerView()
        {
            showing = loaded;
        }

        public void HideBannerView()
        {
            showing = false;
        }

        public void DestroyBannerView()
        {
            loaded = showing = false;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>Only a loaded interstitial shows, and it is then no longer loaded.</summary>
        public void ShowInterstitial()
        {
            if (!loaded)
                return;
            loaded = false;
            shown++;
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}

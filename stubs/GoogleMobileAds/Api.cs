// Stand-in for the Google Mobile Ads plugin (the parts that src/ uses but does not hold). No network:
// a request loads at once, and an ad shown is printed as a player would see it.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs { }

    public class BannerView
    {
        readonly IBannerClient client = new BannerClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => client.CreateBannerView(adUnitId, adSize, position);

        public void LoadAd(AdRequest request) => client.LoadAd(request);

        public void Destroy() => client.DestroyBannerView();
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Host.Print("interstitial " + adUnitId);
        }
    }
}

namespace GoogleMobileAds.Common
{
    /// <summary>The banner client: a loaded banner shows at once where it was placed.</summary>
    public class BannerClient : IBannerClient
    {
        string unit, place;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { unit = adUnitId; place = position.ToString(); }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y) { unit = adUnitId; place = x + "," + y; }

        public void LoadAd(AdRequest request)
        {
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
            ShowBannerView();
        }

        public void ShowBannerView() => Host.Print("banner " + unit + " at " + place);

        public void HideBannerView() => Host.Print("banner " + unit + " hidden");

        public void DestroyBannerView() => unit = null;
    }
}

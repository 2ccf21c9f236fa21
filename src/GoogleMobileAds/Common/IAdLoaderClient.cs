using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing; its outcome reaches callers only through these two events.
    /// </summary>
    public interface IAdLoaderClient
    {
        // Occurs when an ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a native custom template ad has loaded. This event returns a
        // string dictionary of the loaded ad's available asset names and types.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Initiates a request to load an ad.
        void LoadAd(AdRequest request);
    }
}

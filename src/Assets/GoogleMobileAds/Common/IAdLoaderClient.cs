using System;

namespace GoogleMobileAds.Common
{
    // This class handles native ad loading.
    internal interface IAdLoaderClient
    {
        // Occurs when an ad loader fails to load an ad.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs only when a custom native template ad has loaded successfully.
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Start loading an ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}

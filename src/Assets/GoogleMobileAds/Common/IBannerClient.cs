using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This handles preloading banner ads. A banner ad has to be shown immediately as 
    /// soon as it finished preloading so it makes an API call to show the banner ad 
    /// once the preloading is finished.
    /// </summary>
    internal interface IBannerClient
    {
        // Occurs when an ad is received and before showing it immediately.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad failed to load.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad opened an overlay in front of an app. 
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when the user is about to return to the app after an ad click.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when an ad left the application (e.g. to load the landing page in a browser).
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner ad based on the requested ad position.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                              GoogleMobileAds.Api.AdPosition position);

        // Creates a banner ad based on user-provided position in pixels.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

        // Starts preloading an ad and shows it when finished.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Show the ad.
        void ShowBannerView();

        // Hide the ad.
        void HideBannerView();

        // Destroy the banner view.
        void DestroyBannerView();
    }
}

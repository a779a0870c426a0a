namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interstitial contract. It has no size or position, only an ad unit id. Because loading
    /// reports through events, IsLoaded lets callers check readiness before ShowInterstitial.
    /// </summary>
    public interface IInterstitialClient
    {
        // Occurs when an interstitial ad is received and loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an interstitial ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when the user is about to return to the application after clicking on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when an ad will cause the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // This function creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // This loads an interstitial ad.
        void LoadAd(AdRequest request);

        // This function determines if an interstitial ad has been loaded.
        bool IsLoaded();

        // This function shows an interstitial ad.
        void ShowInterstitial();

        // This function destroys an interstitial ad.
        void DestroyInterstitial();
    }
}

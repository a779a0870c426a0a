namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Mirrors IBannerClient: it has the same five events and the same two placement overloads, a
    /// preset AdPosition or absolute x and y, plus separate show, hide and destroy calls for the
    /// native express view.
    /// </summary>
    public interface INativeExpressAdClient
    {
        // Occurs when a native express ad is received and loaded in memory.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when a native express ad fails to load in memory.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when the user is about to return to the application after clicking on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when an ad will cause the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // This function creates a native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // This function creates a native express ad view with absolute co-ordinates.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // This loads the native express ad view.
        void LoadAd(AdRequest request);

        // This shows the native express ad view.
        void ShowNativeExpressAdView();

        // This hides the native express ad view.
        void HideNativeExpressAdView();

        // This destroys the native express ad view.
        void DestroyNativeExpressAdView();
    }
}

namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Banner view contract. The two CreateBannerView overloads differ only in placement: a preset
    /// AdPosition, or absolute x and y. Showing, hiding and destroying are separate calls.
    /// </summary>
    public interface IBannerClient
    {
        // Occurs when an ad is received and loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when the user is about to return to the application after clicking on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when an ad will cause the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // This function creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // This function creates a banner view with absolute co-ordinates.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // This loads the banner.
        void LoadAd(AdRequest request);

        // This shows the banner ad.
        void ShowBannerView();

        // This hides the banner ad.
        void HideBannerView();

        // This destroys the banner view.
        void DestroyBannerView();
    }
}

// Stand-ins for the ad services (maio, Unity Ads, Google Mobile Ads): always ready; an ad "plays"
// (it is recorded in Host.played) and completes at once.
using System;
using UnityEngine;

public static class MaioManager
{
    public static bool CanShow() { return true; }
    public static void Show(Action onClosed)
    {
        Host.played.Add("ad maio");
        onClosed();
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string placementId) { return true; }
        public static void Show(string placementId, ShowOptions options)
        {
            Host.played.Add("ad " + placementId);
            options.resultCallback(ShowResult.Finished);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdSize { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }
        public void Show()
        {
            Host.played.Add("ad interstitial");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
        public void Destroy() { loaded = false; }
    }
}

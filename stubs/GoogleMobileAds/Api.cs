// Stand-in for the Google Mobile Ads plugin (not the plugin itself): the types the game's scripts
// name, and an interstitial that loads, shows and ends at once, with no network and nothing drawn.
using System;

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
        /// <summary>none, loaded, shown or destroyed.</summary>
        public string state = "none";
        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { state = "loaded"; }
        public bool IsLoaded() { return state == "loaded"; }
        public void Show() { state = "shown"; }
        public void Destroy() { state = "destroyed"; }
    }
}

using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Google mobile ads client that loads only banner ads.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// The listener that listens if the ad gets loaded.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// The listener that listens if the ad has failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// The listener that listens if the ad has opened.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// The listener that listens if the ad has closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// The listener that listens if the ad has left the application.
        /// When this listener gets called, then | unity.OnPause | gets called.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates a banner ad based on the ad size and screen position.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="position">The position of the banner.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">Defines extra parameters like tagging information.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view on the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view from running in background.
        /// </summary>
        void DestroyBannerView();
    }
}

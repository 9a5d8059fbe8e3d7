using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // These public references expose the base client in order for us to be able to cast from
    // specific clients (banner, etc.) to base clients without resorting to reflections.
    // Reference: http://stackoverflow.com/questions/17970558/casting-class-to-interface
    // and http://stackoverflow.com/questions/75175/why-cant-c-sharp-cast-nullable-type
    // and http://stackoverflow.com/questions/5013415/casting-interface-to-interface
    /// <summary>
    /// Google mobile ads client that loads ads.
    /// </summary>
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// This listener returns success or failure events.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// This lister returns a string to initialize custom native ad templates.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">Defines extra parameters like tagging information.</param>
        void LoadAd(AdRequest request);
    }
}

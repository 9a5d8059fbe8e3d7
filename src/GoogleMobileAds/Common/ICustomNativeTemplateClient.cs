namespace GoogleMobileAds.Common
{
    using System;
    using System.Collections.Generic;

    using GoogleMobileAds.Api;

    /// <summary>
    /// Mustache template ad client.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template identifier of the ad.
        /// </summary>
        /// <returns>Returns the template identifier.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image associated with a key.
        /// </summary>
        /// <returns>Byte array of the image.</returns>
        /// <param name="key">The reference name for the image.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the available asset names.
        /// </summary>
        /// <returns>The an array of asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text associated with a key.
        /// </summary>
        /// <returns>The text for the key from the native ad.</returns>
        /// <param name="key">KAey that returns the value in a native ad.</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click action on the native ad.
        /// </summary>
        /// <param name="assetName">The key that references the required native ad value.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records the impression for the native ad.
        /// </summary>
        void RecordImpression();
    }
}

namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="GoogleMobileAds.iOS.NativeAdTypes"/>
        /// have a custom template ad.
        /// </summary>
        /// <value><c>true</c> if custom template ad; otherwise, <c>false</c>.</value>
        public bool CustomTemplateAd;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="GoogleMobileAds.iOS.NativeAdTypes"/>
        /// has an app install ad.
        /// </summary>
        /// <value><c>true</c> if app install ad; otherwise, <c>false</c>.</value>
        public bool AppInstallAd;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="GoogleMobileAds.iOS.NativeAdTypes"/>
        /// has a content ad.
        /// </summary>
        /// <value><c>true</c> if content ad; otherwise, <c>false</c>.</value>
        public bool ContentAd;
    }
}

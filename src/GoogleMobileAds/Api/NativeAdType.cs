namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Types of native ads.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Ad defines their own layout.
        /// </summary>
        CustomTemplate
    }
}

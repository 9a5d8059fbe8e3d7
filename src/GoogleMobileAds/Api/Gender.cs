namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The Gender extra for AdRequests.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The unknown gender constant.
        /// </summary>
        Unknown,
        /// <summary>
        /// The male gender constant.
        /// </summary>
        Male,
        /// <summary>
        /// The female gender constant.
        /// </summary>
        Female
    }
}

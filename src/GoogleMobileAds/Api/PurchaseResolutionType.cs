namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Reasons for recording in app purchase resolution.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Record failure result.
        /// </summary>
        Failure,

        /// <summary>
        /// Record success result of in app purchase
        /// </summary>
        Success,

        /// <summary>
        /// Record cancel result of in app purchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Record invalid prodcut result of in app purchase.
        /// </summary>
        InvalidProduct
    }
}

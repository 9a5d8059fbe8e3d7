namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Interface to access customer in app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id for the in app purchase.
        /// </summary>
        /// <value>The product id.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the public purchase.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}

namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Interface for managing in app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishs the purchase.
        /// </summary>
        void FinishPurchase();
    }
}

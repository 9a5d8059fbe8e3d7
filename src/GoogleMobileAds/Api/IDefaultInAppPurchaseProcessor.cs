namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Default in app purchase processor for the in app fulfillment.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in app purchase.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if the product ID is a valid product of the default type.
        /// </summary>
        /// <returns><c>true</c>, if valid purchase is a valid product id <c>false</c>.</returns>
        /// <param name="sku">Sku for the product.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Android Public Key for in app purchase validation..
        /// </summary>
        /// <value>The Android Public Key.</value>
        string AndroidPublicKey { get; }
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Custom in-app purchase interface. Implement this to get callbacks when a
    /// purchase resolution has been made.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product Id for the inapp purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the purchase resolution.
        /// </summary>
        /// <param name="resolution">The resolution for the inapp purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}

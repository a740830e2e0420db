namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The resolution type for a purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase failed due to an invalid product.
        /// </summary>
        InvalidProduct,
    }
}

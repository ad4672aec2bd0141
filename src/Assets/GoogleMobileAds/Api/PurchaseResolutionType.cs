namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the several different states when resolving an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Values follow declaration order, from Failure 0 to InvalidProduct 3, so reordering
        /// changes any stored integer.
        /// </summary>
        Failure,    // The purchase was not complete because of a billing/other failure
        Success,    // The purchase was a success and an app was delivered to the user.
        Cancelled,  // The purchase was cancelled before the user received the app.
        InvalidProduct  // The app specified by the configured SKU does not exist
    }
}

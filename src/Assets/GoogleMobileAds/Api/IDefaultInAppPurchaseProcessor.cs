namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by objects which handle in-app purchase ads.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an InAppPurchaseAd is received. The actual purchase is carried out within
        /// the function.
        /// </summary>
        /// <param name="result">An object used to query for the product in question.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// When an app receives a smart in-app purchase ad from AdMob, it sends a callback to the
        /// isValidPurchase() function. The callback includes the SKU for that product
        /// </summary>
        /// <param name="sku">The SKU to validate.</param>
        /// <returns><c>true</c>, if the SKU is valid for a purchase. <c>false</c> otherwise.
        /// </returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The public key used to verify purchases made on Android
        /// </summary>
        string AndroidPublicKey { get; }
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by objects which handle in-app purchase ads.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an InAppPurchaseAd is received. The actual purchase is carried out within
        /// the function.
        /// </summary>
        /// <param name="purchase">An object used to query for the product in question and
        /// return the purchase resolution to the network.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }


}

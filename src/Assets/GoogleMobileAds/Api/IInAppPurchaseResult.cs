namespace GoogleMobileAds.Api
{
        /// <summary>
        /// This class represents the result of an InAppPurchase.
        /// </summary>
        public interface IInAppPurchaseResult
        {
            /// <summary>
            /// Gets the product Id that was purchased.
            /// </summary>
            string ProductId { get; }

            /// <summary>
            /// Signal to the network that the purchase has been completed.
            /// </summary>
            void FinishPurchase();
        }
}

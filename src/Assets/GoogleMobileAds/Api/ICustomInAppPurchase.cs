namespace GoogleMobileAds.Api
{
        /// <summary>
        /// This class represents in-app purchase.
        /// </summary>
        public interface ICustomInAppPurchase
        {
            /// <summary>
            /// Gets the product Id that was purchased.
            /// </summary>
            string ProductId { get; }

            /// <summary>
            /// Records the resolution of the purchase.
            /// </summary>
            /// <param name="resolution">The resolution of the in-app purchase.
            /// </param>
            void RecordResolution(PurchaseResolutionType resolution);
        }
}

using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This class allows the Google Mobile Ads Unity plugin to use objects from different banners.
    // It is then up to the Google Mobile Ads Unity plugin to use these wrapper classes to construct
    // objects as needed to operate on the real banners.
    internal interface IBannerClient
    {
        /// <summary>
        /// Raised when the banner's ad request completes.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when the banner's ad request fails, with the failure in the event args.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when the banner ad opens.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when the opened ad closes.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when the ad takes the user out of the app.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;


        // Create a banner.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Load an ad.
        void LoadAd(AdRequest request);

        // Show the ad.
        void ShowBannerView();

        // Hide the ad.
        void HideBannerView();

        // Destroy the internal banner.
        void DestroyBannerView();
    }
}

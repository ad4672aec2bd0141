using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This class allows the Google Mobile Ads Unity plugin to use objects from different ad loaders.
    // It is then up to the Google Mobile Ads Unity plugin to use these wrapper classes to construct
    // objects as needed to operate on the real ad loaders.
    internal interface IAdLoaderClient
    {
        // Event called when the ad loader has failed to load an ad.
        event System.EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Event called when a custom native template ad as been successfully loaded.
        event System.EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Called when an ad request has been initiated. Fill out the ad_request with relevant info.
        void LoadAd(AdRequest request);
    }
}

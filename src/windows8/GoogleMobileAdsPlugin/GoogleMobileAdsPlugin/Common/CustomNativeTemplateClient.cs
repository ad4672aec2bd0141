using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // This class allows the Google Mobile Ads Unity plugin to use objects from different ad loaders.
    // It is then up to the Google Mobile Ads Unity plugin to use these wrapper classes to construct
    // objects as needed to operate on the real ad loaders.
    internal interface ICustomNativeTemplateClient
    {

        // Retrieves a string from the ad that contains the ID of the template used in the ad.
        string GetTemplateId();

        // Retrieves the image byte values using the given key.
        byte[] GetImageByteArray(string key);

        // Retrieves the names of ad assets that contain images.
        List<string> GetAvailableAssetNames();
        // Retrieves the string value with the specified key.
        string GetText(string key);

        // Simulates a click action on a CustomTemplate ad.
        void PerformClick(string assetName);

        // Send an impression event to Google that an ad was shown.
        void RecordImpression();
    }
}

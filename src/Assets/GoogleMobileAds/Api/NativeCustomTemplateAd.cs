/*
 * Declares the native ad kinds; custom template is the only member.
 */
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}

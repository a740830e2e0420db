using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the value of an uninitialized Gender.
        /// </summary>
        Unknown,
        Male,
        Female,
    }

    /// <summary>
    /// An ad type to be loaded by an ad loader.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate    // Only CustomTemplate is available at this moment.
    }
}

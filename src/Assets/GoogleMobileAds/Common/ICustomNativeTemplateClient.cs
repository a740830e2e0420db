using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // This handles native ad template interaction with the AdMob native APIs.
    interface ICustomNativeTemplateClient
    {
        // Returns the template Id of the native ad template.
        string GetTemplateId();

        // Returns a byte array for the image associated with the given key.
        byte[] GetImageByteArray(string key);

        // Returns all available asset names for the native ad.
        List<string> GetAvailableAssetNames();

        // Returns the string content associated with the given key.
        string GetText(string key);

        // The click on the asset with the given asset name.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}

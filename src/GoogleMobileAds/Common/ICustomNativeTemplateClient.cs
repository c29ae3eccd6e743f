using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface defines the API that CustomNativeTemplateClient of the Google Mobile Ads Unity
    // plugin should implement. Custom native templates are described in GADCustomNativeAd.h.
    public interface ICustomNativeTemplateClient
    {
        // This method returns the template id of the current custom native template ad.
        string GetTemplateId();

        // This method returns the bytes contained in the image at the specified key.
        byte[] GetImageByteArray(string key);

        // This method returns the set of keys that are mapped to non-image assets in the custom
        // native template ad.
        List<string> GetAvailableAssetNames();

        // This method returns the string contained in the asset at the specified key.
        String GetText(string key);

        // This method makes a call to the custom native template ad's |performClickOnAssetWithKey|
        // method, simulating a click. The key associated with the asset's name is provided. Note
        // that assets for which GetImageByteArray were called cannot have click events performed on
        // them.
        void PerformClick(string assetName);

        // This method makes a call to the custom native template ad's |recordImpression| method when
        // the publisher is ready to record the impression.
        void RecordImpression();
    }
}

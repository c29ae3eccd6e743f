using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface defines the API that AdLoader of the Google mobile ads Unity plugin should
    // implement. AdLoader is used for fetching native ads from the AdMob backend.
    public interface IAdLoaderClient
    {
        #region AdLoader callback methods

        // AdLoad callback fired when the publisher has been determined to receive native ads through
        // mediation, and the native ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // AdLoad callback fired when the publisher is to receive native custom template ads, and an
        // ad is loaded successfully.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        #endregion

        // This method loads the native ad with the specifications defined by the native builder.
        void LoadAd(AdRequest request);
    }
}

using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface defines the API that InterstitialClient of the Google Mobile Ads Unity
    // plugin should implement. The interstitial API calls are described in the Google mobile ads SDK
    // documentations for Android and iOS. The iOS documentation can be found in GADInterstitialDelegate.h.
    // The Android documentation can be found in AdListener.java.
    public interface IInterstitialClient
    {
        #region Interstitial callback methods

        // Interstitial callback fired when an ad request succeeds and an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Interstitial callback fired when an ad request could not be executed successfully.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Interstitial callback fired when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Interstitial callback fired when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Interstitial callback fired when an ad is about to cause the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        #endregion

        /// <summary>
        /// This method creates an InterstitialAd object containing the ad unit id. As part of the
        /// creation process, a new interstitial ad object will be instantiated on the Android/iOS
        /// layer.
        /// </summary>
        /// <param name="adUnitId">Ad unit ID.</param>
        void CreateInterstitialAd(string adUnitId);
        
        // This method loads an interstitial ad using the targeting information in the InterstitialAd
        // object.
        void LoadAd(AdRequest request);

        // This method checks whether the interstitial has finished loading an ad.
        bool IsLoaded();

        // This method displays the InterstitialAd on the UI.
        void ShowInterstitial();

        // This method releases the ad resources and database connections related to the InterstitialAd
        // object.
        void DestroyInterstitial();
    }
}

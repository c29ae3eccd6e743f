using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface defines the API that NativeExpressAdClient of the Google mobile ads Unity
    // plugin should implement.
    // For details about the callbacks defined here, visit:
    // https://developers.google.com/android/reference/com/google/android/gms/ads/AdListener
    // https://developers.google.com/ios/api/GADBannerViewDelegate
    // https://developers.google.com/admob/unity/native-express
    public interface INativeExpressAdClient
    {
        #region NativeExpress callback methods

        // NativeExpressAdView callback fired when an ad request succeeds and an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // NativeExpressAdView callback fired when an ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // NativeExpressAdView callback fired when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // NativeExpressAdView callback fired when the overlay opened by an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // NativeExpressAdView callback fired when an ad is about to cause the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        #endregion

        /// <summary>
        /// This method creates an NativeExpressBannerView object with the specified properties. As
        /// part of the creation process, a new NativeExpressAdView object will be instantiated on
        /// the native layer.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Position.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// This method creates an NativeExpressBannerView object with the specified properties. As
        /// part of the creation process, a new NativeExpressAdView object will be instantiated on
        /// the native layer.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="x">X position relative to the left of the screen.</param>
        /// <param name="y">Y position relative to the top of the screen.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // This method loads the native express ad with the specifications defined by the
        // NativeExpressAdView object.
        void LoadAd(AdRequest request);

        // This method displays the native express ad defined by the NativeExpressAdView object.
        void ShowNativeExpressAdView();

        // This method hides the NativeExpressAdView object from view. A hidden ad can be redisplayed
        // by calling ShowNativeExpressAdView.
        void HideNativeExpressAdView();

        // This method destroys the native NativeExpressAdView object and its underlying view,
        // freeing its resources. A destroyed ad can no longer be used.
        void DestroyNativeExpressAdView();
    }
}

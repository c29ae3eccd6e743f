using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface defines the API that BannerClient of the Google mobile ads Unity plugin should
    // implement.
    // For details about the callbacks defined here, visit:
    // https://developers.google.com/android/reference/com/google/android/gms/ads/AdListener
    // https://developers.google.com/ios/api/Classes/GADBannerViewDelegate
    public interface IBannerClient
    {
        #region Banner callback methods

        // BannerView callback fired when an ad request succeeds and an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // BannerView callback fired when an ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // BannerView callback fired when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // BannerView callback fired when the overlay opened by an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // BannerView callback fired when an ad is about to cause the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        #endregion

        /// <summary>
        /// This method creates a BannerView object with the specified properties. As part of the
        /// creation process, a new BannerView object will be instantiated on the native layer.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// This method creates a BannerView object with the specified properties. As part of the
        /// creation process, a new BannerView object will be instantiated on the native layer.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="x">X position relative to the left of the screen.</param>
        /// <param name="y">Y position relative to the top of the screen.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // This method loads the banner ad with the specifications defined by the BannerView
        // object.
        void LoadAd(AdRequest request);

        // This method displays the banner ad defined by the BannerView object.
        void ShowBannerView();

        // This method hides the BannerView object from view. A hidden banner ad can be redisplayed
        // by calling showBannerView().
        void HideBannerView();

        // This method destroys the native BannerView object and its underlying view, freeing its
        // resources. A destroyed banner ad can no longer be used.
        void DestroyBannerView();
    }
}

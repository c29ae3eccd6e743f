namespace GoogleMobileAds.Common
{
    // This interface defines the API that MobileAdsClient of the Google Mobile Ads Unity plugin
    // should implement.
    public interface IMobileAdsClient
    {
        // This method initializes the device's ads infrastructure. It is recommended to
        // call this method once during application bootstrapping.
        void Initialize(string appId);
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// NativeAdType contains the list of all supported native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad type for all custom AdMob templates.
        /// </summary>
        CustomTemplate,
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// As the only member, this is also default(NativeAdType).
        /// </summary>
        CustomTemplate,
    }
}

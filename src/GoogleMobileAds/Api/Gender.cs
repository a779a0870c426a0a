namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies gender options for ad requests.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is value 0, so an unassigned Gender reads as Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}

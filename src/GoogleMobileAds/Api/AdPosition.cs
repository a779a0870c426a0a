namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the position of an AdView on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Members take the implicit values 0 to 6 in this order, so reordering changes those
        /// values.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    ///  The screen location of a banner ad. The banner's position cannot be adjusted after the banner
    ///  has already been created.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values follow declaration order, from Top 0 to Center 6.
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

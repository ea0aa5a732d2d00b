namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position of the ad view within the coordinate system.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Position denoting the top of the view.
        /// </summary>
        Top,

        /// <summary>
        /// Position denoting the bottom of the view. This is the default.
        /// </summary>
        Bottom
    }
}

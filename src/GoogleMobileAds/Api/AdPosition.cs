namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The AdPosition represents the position of the ad on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Positions the banner at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions the banner at the top-left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions the banner at the top-right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions the banner at the bottom-left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions the banner at the bottom-right of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Positions the banner in the middle of the screen.
        /// </summary>
        Center
    }
}

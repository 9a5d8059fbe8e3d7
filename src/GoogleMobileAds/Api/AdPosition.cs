namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position to place an ad on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Place the ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Place the ad at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Place the ad at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Place the ad at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Place the ad at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Place the ad at the bottom right of the screen.
        /// </summary>
        BottomRight
    }
}

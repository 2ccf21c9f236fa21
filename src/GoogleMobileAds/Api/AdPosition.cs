namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an ad position. Used to position ads within the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top of the screen horizontally centered.
        /// </summary>
        Top,

        /// <summary>
        /// Bottom of the screen horizontally centered.
        /// </summary>
        Bottom,

        /// <summary>
        /// Top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Bottom right corner of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Center of the screen.
        /// </summary>
        Center
    }
}

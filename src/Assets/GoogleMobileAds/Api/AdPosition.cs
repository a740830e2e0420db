namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the possible banner ad positions. Use when creating a banner view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top position.
        /// </summary>
        Top,

        /// <summary>
        /// Bottom position.
        /// </summary>
        Bottom,

        /// <summary>
        /// Top left corner position.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top right corner position.
        /// </summary>
        TopRight,

        /// <summary>
        /// Bottom left corner position.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Bottom right corner position.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Center position.
        /// </summary>
        Center,
   }
}

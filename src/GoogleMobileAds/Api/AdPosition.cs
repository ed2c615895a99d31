namespace GoogleMobileAds.Api
{
    /// <summary>
    /// iOS Only
    /// Represents ad positions where you can place a BannerView object.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Places a BannerView object at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Places a BannerView object at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Places a BannerView object at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Places a BannerView object at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Places a BannerView object at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Places a BannerView object at the bottom right of the screen.
        /// </summary>
        BottomRight,

    };
}

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Ad event listener which provides notification of lifecycle events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Raised when an ad is successfully loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Raised when an ad fails to load.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Raised when an ad is opened.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Raised when an ad is about to transition to a full screen view such
        /// as the interstitial.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Raised when an ad returns to the application.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Raised when the user will leave the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}

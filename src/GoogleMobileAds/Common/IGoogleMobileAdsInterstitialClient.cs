using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Google mobile ads cross-platform client.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitial view.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an interstitial ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Checks if an interstitial is loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the ad on the screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Removes the ad from its parent.
        /// </summary>
        void DestroyInterstitial();
    }
}

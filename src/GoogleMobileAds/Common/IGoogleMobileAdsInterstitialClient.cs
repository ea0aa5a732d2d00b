using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is required by InterstitialClient to be implemented per-platform.
    interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Lets callers check that a request finished before calling ShowInterstitial.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}

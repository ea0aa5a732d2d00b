using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is required by BannerClient to be implemented per-platform.
    interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Id, size and position are fixed at creation; later calls take no position.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform clients raise ad events through this; only FireAdFailedToLoad carries data, the
    /// error message.
    /// </summary>
    interface IAdListener
    {
        // Called when an ad is loaded into the banner view.
        void FireAdLoaded();

        // Called when an ad fails load into the banner view.
        void FireAdFailedToLoad(string message);

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad request is about to close an overlay that covers the screen.
        void FireAdClosing();

        // Called when an ad closes an overlay that covers the screen.
        void FireAdClosed();

        // Called when an ad leaves the application (e.g., to go to the browser).
        void FireAdLeftApplication();
    }
}

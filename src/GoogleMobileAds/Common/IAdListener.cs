namespace GoogleMobileAds.Common {
    // The application event listener for banners.
    internal interface IAdListener {
        // Called when an ad is successfully received.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad leaves the application (e.g., to go to the browser).
        void FireAdLeftApplication();

        // Called when an ad is closing and returning control to the app.
        void FireAdClosing();

        // Called when an ad closes an overlay that it opened.
        void FireAdClosed();
    }
}

namespace GoogleMobileAds.Common {
    using GoogleMobileAds.Api;

    // The client that creates, loads and shows Interstitial ads.
    internal interface IGoogleMobileAdsInterstitialClient {
        // Create an Interstitial ad for the given ad unit.
        void CreateInterstitialAd(string adUnitId);

        // Load an Interstitial ad with the provided ad request.
        void LoadAd(AdRequest request);

        // Return whether the Interstitial ad has loaded.
        bool IsLoaded();

        // Present an Interstitial once it has loaded.
        void ShowInterstitial();

        // Destroy the Interstitial ad.
        void DestroyInterstitial();
    }
}

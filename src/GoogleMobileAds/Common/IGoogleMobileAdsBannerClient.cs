namespace GoogleMobileAds.Common {
    using UnityEngine;
    using GoogleMobileAds.Api;

    // The client that will contact and keep state for all the banners.
    internal interface IGoogleMobileAdsBannerClient {
        // Create a banner view and report the initial status.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Load an advertisement using the provided ad request.
        void LoadAd(AdRequest request);

        // Show the banner when it's hidden.
        void ShowBannerView();

        // Hide the banner if it's showing.
        void HideBannerView();

        // Destroy the banner view.
        void DestroyBannerView();
    }
}

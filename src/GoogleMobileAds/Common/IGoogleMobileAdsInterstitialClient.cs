/*
 * Operations on a full-screen ad: create it for an ad unit, load a request, check it is loaded,
 * show it and destroy it.
 */
#region

using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common {
internal interface IGoogleMobileAdsInterstitialClient {
    void CreateInterstitialAd(string adUnitId);

    void LoadAd(AdRequest request);

    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();
}
}

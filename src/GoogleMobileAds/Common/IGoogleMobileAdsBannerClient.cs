#region

using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common {
/// <summary>
/// Platform banner operations: create the view before loading an ad, show or hide it, and destroy
/// it last.
/// </summary>
internal interface IGoogleMobileAdsBannerClient {
    /// <summary>
    /// Creates the banner view.
    /// </summary>
    /// <param name="adUnitId">Ad unit ID.</param>
    /// <param name="adSize">Size of the banner.</param>
    /// <param name="position">The position of the banner.</param>
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    /// <summary>
    /// Loads the ad into the banner view.
    /// </summary>
    /// <param name="request">The Request to load the ad.</param>
    void LoadAd(AdRequest request);

    /// <summary>
    /// Shows the banner view on the screen.
    /// </summary>
    void ShowBannerView();

    /// <summary>
    /// Hides the banner view from the screen.
    /// </summary>
    void HideBannerView();

    /// <summary>
    /// Destroys the banner view.
    /// </summary>
    void DestroyBannerView();
}
}

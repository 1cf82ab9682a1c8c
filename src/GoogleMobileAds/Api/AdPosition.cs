#region


#endregion

namespace GoogleMobileAds.Api {
/// <summary>
/// Position of the ad on screen
/// </summary>
public enum AdPosition {
    Top = 0,
    Bottom = 1,
}
}

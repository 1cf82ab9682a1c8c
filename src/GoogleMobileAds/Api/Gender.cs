#region


#endregion

namespace GoogleMobileAds.Api {
/// <summary>
/// Gender for the target audience of an ad
/// </summary>
public enum Gender {
    Unknown = 0,
    Male = 1,
    Female = 2,
}
}

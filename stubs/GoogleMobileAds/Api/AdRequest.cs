// Stand-in for the ad plugin's ad request, written from its callers.
namespace GoogleMobileAds.Api {
/// <summary>
/// A request for one ad; it carries no targeting.
/// </summary>
public class AdRequest {
}
}

using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Ad object: creates the banner and the interstitial in Awake and shows or hides them when the
/// other scripts ask.
/// </summary>
public class AdMobScript : MonoBehaviour {
	
	public string bannerId = "ca-app-pub-0000000000000000/0000000000"; // id del bloque del banner
	public string interstitialId = "ca-app-pub-0000000000000000/1111111111"; // id del bloque del popup
	private IGoogleMobileAdsBannerClient banner;
	private IGoogleMobileAdsInterstitialClient interstitial;
	
	void Awake () {
		// primero se crea y despues se carga
		banner = new AdNetworkStandIn();
		banner.CreateBannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
		interstitial = new AdNetworkStandIn();
		interstitial.CreateInterstitialAd(interstitialId);
		interstitial.LoadAd(new AdRequest());
	}
	
	public void ShowBanner () {
		banner.ShowBannerView(); // muestra el banner
	}
	
	public void HideBanner () {
		banner.HideBannerView(); // esconde el banner
	}
	
	public void ShowInterstitial () {
		if (interstitial.IsLoaded()){
			interstitial.ShowInterstitial(); // muestra el popup
			interstitial.LoadAd(new AdRequest()); // carga el siguiente
		}
	}
}

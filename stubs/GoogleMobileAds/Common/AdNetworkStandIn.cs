// Stand-in for the ad network, which can't be had here: it serves no ads, keeps the state that the
// calls give it and prints one line for each call.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
/// <summary>
/// One client for a banner or an interstitial.
/// </summary>
public class AdNetworkStandIn : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient {
    string kind = "ad";
    bool loaded;
    bool shown;

    void Print(string what) {
        Console.WriteLine("[ads] " + kind + " " + what + " (" + (loaded ? "loaded" : "not loaded") + (shown ? ", on screen)" : ")"));
    }

    public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) {
        kind = "banner";
        Print("created for " + adUnitId + ", " + adSize.Width + "x" + adSize.Height + " " + position);
    }

    public void LoadAd(AdRequest request) {
        loaded = true;
        Print("loaded");
    }

    public void ShowBannerView() {
        shown = true;
        Print("shown");
    }

    public void HideBannerView() {
        shown = false;
        Print("hidden");
    }

    public void DestroyBannerView() {
        loaded = shown = false;
        Print("destroyed");
    }

    public void CreateInterstitialAd(string adUnitId) {
        kind = "interstitial";
        Print("created for " + adUnitId);
    }

    public bool IsLoaded() {
        return loaded;
    }

    public void ShowInterstitial() {
        loaded = false;
        Print("shown");
    }

    public void DestroyInterstitial() {
        loaded = shown = false;
        Print("destroyed");
    }
}
}

/*
 * Callbacks an ad raises when it loads, fails with a message, opens, is closing, closes or leaves
 * the app.
 */
#region


#endregion

namespace GoogleMobileAds.Common {
internal interface IAdListener {
    void FireAdLoaded();

    void FireAdFailedToLoad(string message);

    void FireAdOpened();

    void FireAdClosing();

    void FireAdClosed();

    void FireAdLeftApplication();
}
}

/*
 * Events an ad client raises for load, load failure with a message, open, closing, closed and
 * leaving the app.
 */
namespace GoogleMobileAds.Common
{
  interface IAdListener
  {

    void FireAdLoaded();
    void FireAdFailedToLoad(string message);
    void FireAdOpened();
    void FireAdClosing();
    void FireAdClosed();
    void FireAdLeftApplication();
  }
}

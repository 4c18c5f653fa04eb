/*
 * Keeps one ad object alive across scene loads. Unless RemoveAds is set, it creates a bottom
 * banner and an interstitial, each loaded at once with a default request. ShowInterstitial shows a
 * ready interstitial or requests another. Closing an interstitial loads the next one. HideAd hides
 * the banner. The event handlers only print.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    /// <summary>
    /// Stays null when RemoveAds was nonzero at Awake. HideAd and ShowInterstitial need the ads to
    /// have been requested first.
    /// </summary>
    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// Inspector-set ad unit ids used when the ads are built.
    /// </summary>
    public string bannerID;
    public string interstitialID;
    void Awake () {

    // The RemoveAds check runs only in this Awake, so ads already requested stay after the value
    // changes.
    DontDestroyOnLoad(gameObject);
    	// A missing key reads as 0, so ads are requested by default.
    	if(PlayerPrefs.GetInt ("RemoveAds")==0)
            {
    		RequestBanner();
    		RequestInterstitial();
    		}
    }
   private void RequestBanner(){


        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.Bottom);
         // Register for ad events.
        bannerView.AdLoaded += HandleAdLoaded;
        // These handlers only print, so a failed banner load is not retried here.
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
        bannerView.AdOpened += HandleAdOpened;
        bannerView.AdClosing += HandleAdClosing;
        bannerView.AdClosed += HandleAdClosed;
        bannerView.AdLeftApplication += HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());

    }
    private void RequestInterstitial()
    {

        // Create an interstitial.
        interstitial = new InterstitialAd(interstitialID);
        // Register for ad events.
        interstitial.AdLoaded += HandleInterstitialLoaded;
        interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.AdOpened += HandleInterstitialOpened;
        interstitial.AdClosing += HandleInterstitialClosing;
        interstitial.AdClosed += HandleInterstitialClosed;
        interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

        // Loading now lets an ad be ready by the first ShowInterstitial call.
        interstitial.LoadAd(createAdRequest());
    }

    private AdRequest createAdRequest() {
        // An empty builder sets no test devices or targeting.
        return new AdRequest.Builder().Build();
    }
    
    public void ShowInterstitial(){

     // When no ad is ready, this call shows nothing and starts a new load, so a later call can
     // show one.
     if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
            // Load Default interstitial ad.
            interstitial.LoadAd(createAdRequest());
        }
    }
    public void HideAd() {
        // Hiding keeps the banner object; this class never shows it again.
        bannerView.Hide();
    }
    #region Banner callback handlers
      public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

        public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

        public void HandleAdOpened(object sender, System.EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing (object sender, System.EventArgs args)
    {
        print("HandleAdClosing event received");
    }

        public void HandleAdClosed(object sender, System.EventArgs args)
    {
        print("HandleAdClosed event received");
    }

        public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion
    #region Interstitial callback handlers

     public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

            public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleInterstitialFailedToLoad event received with message: " +
                             args.Message);
    }

            public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

     public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosed event received");
        // An interstitial ad is shown once, so a fresh load readies the next one.
        interstitial.LoadAd(createAdRequest());
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion
}

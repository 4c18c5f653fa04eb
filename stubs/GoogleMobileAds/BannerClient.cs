// Stand-in for the plug-in's platform banner client: no ad network or screen is here, so it prints each
// step and answers through the banner's IAdListener.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	class BannerClient : IGoogleMobileAdsBannerClient
	{
		readonly IAdListener listener;
		string adUnitId;

		public BannerClient(IAdListener listener) { this.listener = listener; }

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Console.WriteLine("AdMob: banner " + adUnitId + " " + adSize.width + "x" + adSize.height + " at " + position);
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("AdMob: banner " + adUnitId + " loaded");
			listener.FireAdLoaded();
		}

		public void ShowBannerView() { Console.WriteLine("AdMob: banner " + adUnitId + " shown"); }
		public void HideBannerView() { Console.WriteLine("AdMob: banner " + adUnitId + " hidden"); }
		public void DestroyBannerView() { Console.WriteLine("AdMob: banner " + adUnitId + " destroyed"); }
	}
}

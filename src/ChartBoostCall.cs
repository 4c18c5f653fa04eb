/*
 * Manages interstitial ads for a scene unless the saved RemoveAds flag is nonzero. Awake preloads
 * ads for the main-menu and game-end locations. Start shows one main-menu ad when
 * AppController.chartBoostMainMenu is set, falling back to the AdMob object's interstitial if none
 * is loaded.
 */
using UnityEngine;

public class ChartBoostCall : MonoBehaviour {

	void Awake () 
	{
		if(PlayerPrefs.GetInt("RemoveAds")==0){
			
		// --For MainMenu

		if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
		{

			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);

		}	

		// --For GameComplete

		if (!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
		{
			
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
				
		}
			}
	}
				

	void Start () 
	{

		if(AppController.chartBoostMainMenu)
		{
			if(PlayerPrefs.GetInt("RemoveAds")==0)
			{

				if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
				{
					ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
				}else{
					// Requires an object named AdMob carrying that component in the scene.
					GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
				}

				// Cleared after one show, so later loads of this scene skip the ad.
				AppController.chartBoostMainMenu=false;
			}

			// Runs even when RemoveAds is set, so a main-menu ad may still be cached.
			if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
			{
				
				ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
			}
		}	
	}


	void Update () 
	{

	}

	void ShowChartBoostMainMenu()
	{
		if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
		}
	}
}

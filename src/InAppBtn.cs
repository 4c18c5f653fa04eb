using UnityEngine;
using Billing;

/// <summary>
/// Sits on the object named "OpenIAB" and buys the remove-ads product for RemoveAds.
/// </summary>
public class InAppBtn : MonoBehaviour {

	public string productId = "remove_ads";

	/// <summary>
	/// Paid: "RemoveAds" is stored and the banner hidden. Unpaid: nothing changes.
	/// </summary>
	public void PurchaseCall()
	{
		Store.Purchase(productId, (bool paid) => {
			if(paid)
			{
				PlayerPrefs.SetInt("RemoveAds",1);
				PlayerPrefs.Save();
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().HideAd();
			}
		});
	}
}

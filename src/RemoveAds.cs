using UnityEngine;

public class RemoveAds : MonoBehaviour {
	private InAppBtn inAPPPurchaseCall;

	void Awake () {
		// Needs a GameObject named exactly "OpenIAB" with an InAppBtn component in the scene at
		// Awake.
		inAPPPurchaseCall = GameObject.Find("OpenIAB").GetComponent<InAppBtn>();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  if(Input.GetMouseButtonDown(0)){
		Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		Vector2 touchPos = new Vector2(wp.x,wp.y);
		// Tests only this collider, so the purchase starts even when another collider covers the
		// same point.
		if(collider2D.OverlapPoint(touchPos)){
		inAPPPurchaseCall.PurchaseCall();
		}
	  }
	}
}

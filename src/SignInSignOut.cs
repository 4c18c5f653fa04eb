/*
 * Google Play Games sign-in toggle. Awake picks the sprite from the current authentication state.
 * A tap, ignored while an ad is showing, either authenticates or signs out. Signing out swaps to
 * signIn at once; signing in swaps to signOut only on success.
 */
using UnityEngine;
using GooglePlayGames;

public class SignInSignOut : MonoBehaviour {
public Sprite signIn;
public Sprite signOut;
private SpriteRenderer myRenderer;
void Awake() {
    myRenderer = GetComponent<SpriteRenderer>();
 
 Debug.Log ("IsSignIn "
         + Social.localUser.authenticated);
 if(!Social.localUser.authenticated){
     myRenderer.sprite = signIn;
     }
 else{
 myRenderer.sprite = signOut;
 }
}
 					// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && !AppController.showChartBoost){
     		Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
     		Vector2 touchPos = new Vector2(wp.x,wp.y);
     		if(collider2D==Physics2D.OverlapPoint(touchPos)){

	        if(!Social.localUser.authenticated ) {

               Social.localUser.Authenticate ((bool success) => {
                  // On failure the sprite stays signIn and no event is sent.
                  if(success) {
                  GoogleAnalytics.GAActivity.Call("generateGAEvent",new object[] { "UX", "touch", "GPLogin", null});
                         myRenderer.sprite = signOut;
                  }});
           	} else{
           	 // The cast assumes PlayGamesPlatform is the active platform, as activated in
           	 // PSActivate.
           	 myRenderer.sprite = signIn;
             ((PlayGamesPlatform) Social.Active).SignOut();
           	}
           }
           	}
	}
}

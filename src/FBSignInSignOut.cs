/*
 * Facebook login toggle button whose sprite shows signIn while logged out and signOut while logged
 * in. FB.Init runs in Awake, and OnInitComplete sets the first sprite. A tap logs in if needed, or
 * otherwise logs out. LoginCallback swaps the sprite after a successful login.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook;

public class FBSignInSignOut : MonoBehaviour
{
public Sprite signIn;
public Sprite signOut;
/// <summary>
/// Cached in Awake before FB.Init, because OnInitComplete uses it.
/// </summary>
private SpriteRenderer myRenderer;
protected string lastResponse = string.Empty;
void Awake() {
myRenderer = GetComponent<SpriteRenderer>();
FB.Init(OnInitComplete, OnHideUnity);
}
void OnInitComplete() {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
        if (!FB.IsLoggedIn)
        {
           myRenderer.sprite = signIn;
        }
        else
        {
         myRenderer.sprite = signOut;
        }
    }

    void OnHideUnity(bool isGameShown) {
        Debug.Log("Is game showing? " + isGameShown);
    }

    // Use this for initialization
    void Start () {
    if(FB.IsInitialized)  {

    	}
    }

    // Update is called once per frame
    void Update () {
    // Taps do nothing until init completes or while an ad is showing.
    if (FB.IsInitialized && Input.GetMouseButtonDown (0) && !AppController.showChartBoost) {
    		Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
     	Vector2 touchPos = new Vector2(wp.x,wp.y);
     	if(collider2D==Physics2D.OverlapPoint(touchPos)){
    if (!FB.IsLoggedIn)
                           FB.Login("public_profile,user_friends,email", LoginCallback);

                    else
                    {
                    // Logout swaps the sprite immediately, without waiting for a callback.
                    FB.Logout();
                    myRenderer.sprite = signIn;
                    }
                    }
    	}
    }
    void LoginCallback(FBResult result) {

        if (!string.IsNullOrEmpty(result.Error))
            lastResponse = "Error Response:\n" + result.Error;

        else if (!FB.IsLoggedIn) {
            lastResponse = ("Login cancelled by Player");
            // Re-init after a cancelled login. OnInitComplete then sets the signIn sprite again,
            // since the user is still logged out.
            FB.Init(OnInitComplete, OnHideUnity);

        }
        else
        {
            lastResponse = ("Login was successful!");
             // An analytics event is sent only for a successful login.
             GoogleAnalytics.GAActivity.Call("generateGAEvent",new object[] { "UX", "touch", "FBLogin", null});
             myRenderer.sprite = signOut;
            Debug.Log(lastResponse);
        }

    }
}

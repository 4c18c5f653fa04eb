/*
 * A tap on this object opens the Google Play Games achievements screen and logs an analytics
 * event. When the user is not signed in, authentication runs first and the screen opens from its
 * callback.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
public class ShowAchievemnt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetMouseButtonDown(0)) {
	      Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
     	Vector2 touchPos = new Vector2(wp.x,wp.y);
     	if(collider2D==Physics2D.OverlapPoint(touchPos)){
	  GoogleAnalytics.GAActivity.Call("generateGAEvent",new object[] { "UX", "touch", "Achievement", null});

     	if(!Social.localUser.authenticated)
	   Social.localUser.Authenticate((bool success) => {
                Debug.Log ("Authenticated " + success);
                // The screen is opened even when authentication reports failure.
                Social.ShowAchievementsUI();
            });
		else
		{
		Social.ShowAchievementsUI ();
		}

     	}
     	}
     	}
}

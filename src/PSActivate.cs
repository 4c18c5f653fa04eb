using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
public class PSActivate : MonoBehaviour {

 /// <summary>
 /// Makes Google Play Games the Social.Active platform. This must run before any Social call in the
 /// scene.
 /// </summary>
 void Awake()
    {
        // Activate the Google Play Games platform
       PlayGamesPlatform.Activate();
    }

    // Use this for initialization
    void Start () {

    Debug.Log("IsSignIn "
         + Social.localUser.authenticated);
     // Tries sign-in once at start, and only when not already authenticated. The result is only
     // logged.
     if(!Social.localUser.authenticated){
      Debug.Log("in SignIN");
      Social.localUser.Authenticate((bool success) => {
                Debug.Log("Authenticated " + success);
            });
            }
    }

    // Update is called once per frame
    void Update () {

    }
}

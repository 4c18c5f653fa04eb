/*
 * Shares an unlocked achievement to the Facebook feed when this object is tapped. Update acts only
 * after FB.Init completes and when PlayerPrefs marks this achievement as unlocked. It logs an
 * analytics event, then posts at once if the user is logged in, or logs in first and posts from
 * LoginCallback on success. The picture is chosen at Start and the description right before
 * posting. Callback marks the Facebook share done in Logs when the response carries a post id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Facebook;
using Facebook.MiniJSON;

public class FBShare : MonoBehaviour {
/// <summary>
/// Zero-based achievement index. It selects the PlayerPrefs unlock key, the picture link and, plus
/// one, the description case.
/// </summary>
public int achievementNo;
  /// <summary>
  /// Status text from the latest login or feed callback; it is only written to the debug log.
  /// </summary>
  protected string lastResponse = string.Empty;
  protected Texture2D lastResponseTexture;
   /// <summary>
   /// Inspector-set feed fields are passed to FB.Feed as they stand.
   /// </summary>
   public string 			FeedToId = string.Empty;
    public string 			FeedLink = string.Empty;
    public string 			FeedLinkName = string.Empty;
    public string 			FeedLinkCaption = string.Empty;
    public string 			FeedLinkDescription = string.Empty;
    public string 			FeedPicture = string.Empty;
    public string 			FeedMediaSource = string.Empty;
    public string 			FeedActionName = string.Empty;
    public string 			FeedActionLink = string.Empty;
    public string 			FeedReference = string.Empty;
    public bool				IncludeFeedProperties;
    private static string currentScore;
    
    /// <summary>
    /// Stored in a static, so the value is shared by every instance.
    /// </summary>
    public static void SetCurrentScore(string score){
    	
    	currentScore = score;
    }
    
    /// <summary>
    /// The init callbacks only log. The picture is set right away without waiting for init to
    /// finish.
    /// </summary>
    void Start() {
        // Initialize the Facebook SDK
        FB.Init(OnInitComplete, OnHideUnity);

        InitializeFBFeed();
    }
   private void SetFeedLinkDescription() {
   // Example: achievementNo 2 gives i = 3, the Tidy Up text. Values outside 0–9 leave the
   // description unchanged.
   int i = achievementNo+1;
   switch (i) {
case 1 : FeedLinkDescription = "Loyal Customer - We are the best kind of customers; Yes we are.";
	break;
case 2 : FeedLinkDescription = "People Person - Because sharing is caring.";
	break;
case 3 : FeedLinkDescription = "Tidy Up - I like to be clean!!!";
	break;
case 4 : FeedLinkDescription = "Best Gardener - I have some pretty flowers in my garden.";
	break;
case 5 : FeedLinkDescription = "Best technician - This playground looks good now.";
	break;
case 6 : FeedLinkDescription = "Best Cleaner - Keep your environment clean.";
	break;
case 7 : FeedLinkDescription = "Best Collector - Look what I found.";
	break;
case 8 : FeedLinkDescription = "Best Detective - I am best detective in this game.";
	break;
case 9 : FeedLinkDescription = "Best Player - This is an awesome game.";
	break;
case 10 : FeedLinkDescription = "Awesome Player - I wanna play this game again and again.";
	break;
}
   }
    private void InitializeFBFeed() {
    // achievementNo must be a valid index into Logs.feedPictureLink.
    FeedPicture = Logs.feedPictureLink[achievementNo];
    }
  void Update() {
  // Taps are ignored until the SDK is initialized and the achievement's PlayerPrefs value is 1.
  if (FB.IsInitialized && PlayerPrefs.GetInt("Achievement"+achievementNo)==1) {
  if (Input.GetMouseButtonDown(0)) {
        // Converts the click to world space so Physics2D.OverlapPoint can test it against
        // colliders.
        Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
     	Vector2 touchPos = new Vector2(wp.x,wp.y);
     	// Acts only when the collider found at that point is this object's own.
     	if(collider2D==Physics2D.OverlapPoint(touchPos)){
     		// The event label carries the index, for example FBShare3 for achievementNo 3.
     		GoogleAnalytics.GAActivity.Call("generateGAEvent",new object[] { "UX", "FBBtns", "FBShare"+achievementNo, null});
        // When the user is not logged in, posting waits for LoginCallback.
        if (!FB.IsLoggedIn)
                           FB.Login("public_profile,user_friends,email", LoginCallback);

                    else
                    {
                           CallFBFeed();
					}

     	}
     }
     }

    }

    void OnGUI() {

    }
      void OnInitComplete() {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
    }

    void OnHideUnity(bool isGameShown) {
        Debug.Log("Is game showing? " + isGameShown);
    }
    void LoginCallback(FBResult result) {

        // An error is reported before login state is checked, and in that case nothing is posted.
        if (!String.IsNullOrEmpty(result.Error))
            lastResponse = "Error Response:\n" + result.Error;

        else if (!FB.IsLoggedIn) {
            lastResponse = ("Login cancelled by Player");
            // A cancelled login re-runs FB.Init and posts nothing.
            FB.Init(OnInitComplete, OnHideUnity);
        }
        else
        {
            lastResponse = ("Login was successful!");
            GoogleAnalytics.GAActivity.Call("generateGAEvent",new object[] { "UX", "FBBtns", "FBLogin", null});
            // A successful login goes straight on to the post.
            CallFBFeed();

            Debug.Log(lastResponse);
        }

    }
    
    private void CallFBFeed() {
     // The description is refreshed on every post from the current achievementNo.
     SetFeedLinkDescription();
     Dictionary<string, string[]> feedProperties = null;

        if (IncludeFeedProperties) {
        }
            FB.Feed(
            	toId:		FeedToId,
            	link:		FeedLink,
            	linkName:	FeedLinkName,
            	linkCaption:FeedLinkCaption,
            	linkDescription: FeedLinkDescription,
            	picture:		FeedPicture,
            	mediaSource:	FeedMediaSource,
            	actionName: 	FeedActionName,
                actionLink:  FeedActionLink,
            	reference: FeedReference,
            	properties: feedProperties,
            	callback: Callback);
    }
    protected void Callback(FBResult result) {
        // Clears any texture left from an earlier response.
        lastResponseTexture = null;

        // Some platforms return the empty string instead of null.
        if (!String.IsNullOrEmpty(result.Error)) {
            lastResponse = "Error Response:\n" + result.Error;

            Debug.Log("lastResponse " + lastResponse);

        }
        else if (!String.IsNullOrEmpty(result.Text)) {
            lastResponse = "Success Response:\n" + result.Text;
            Debug.Log("lastResponse " + lastResponse);
           


         // The text is parsed as JSON. Only a dictionary holding an id marks the share done;
         // non-dictionary text leaves dict null and nothing is recorded.
         var dict = Json.Deserialize(result.Text) as Dictionary<string, object>;
                    object objResult;
                    if (dict != null && dict.TryGetValue ("id", out objResult))
                    {
                        Debug.Log("success");
                        Logs.LogSetDone( Logs.isFaceBookShare );
                    }


        }
        else if (result.Texture != null) {
            // Handles a response that carries a texture instead of text.
            lastResponseTexture = result.Texture;
            lastResponse = "Success Response: texture\n";
            Debug.Log("lastResponse " + lastResponse);

        }
        else {
            lastResponse = "Empty Response\n";

            Debug.Log("lastResponse " + lastResponse);
        }
    }

}

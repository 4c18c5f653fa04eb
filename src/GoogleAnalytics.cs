/*
 * Caches the current Android activity in a static during Awake; other scripts send generateGAEvent
 * calls through GAActivity.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {

public static AndroidJavaClass GAClass;
public static AndroidJavaObject GAActivity;
void Awake () {
GAClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
GAActivity = GAClass.GetStatic<AndroidJavaObject>("currentActivity");
}
	// Update is called once per frame
	void Update () {

	}
}

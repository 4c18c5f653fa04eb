using System.Collections;
using UnityEngine;
using SPack;

/// <summary>
/// Input helpers for taps and drags in world space, the click sound and the screen log.
/// </summary>
public class Utility {

	private static Vector3 pressPosition;

	/// <summary>
	/// True in the frame of a press whose topmost collider is the given one.
	/// </summary>
	public static bool isClicked_2D(Collider2D collider)
	{
		return Input.GetMouseButtonDown(0) && collider == Physics2D.OverlapPoint(getPositionVector2());
	}

	/// <summary>
	/// The collider under a press in this frame, else null.
	/// </summary>
	public static Collider2D isClicked_2D()
	{
		if(Input.GetMouseButtonDown(0))
			return Physics2D.OverlapPoint(getPositionVector2());
		return null;
	}

	/// <summary>
	/// True in a frame of press, hold or release.
	/// </summary>
	public static bool isTouched()
	{
		return Input.GetMouseButtonDown(0) || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0);
	}

	public static bool isTouchedDown()
	{
		return Input.GetMouseButtonDown(0);
	}

	/// <summary>
	/// Began in the frame of the press, Ended in the frame of the release, Moved while held.
	/// </summary>
	public static TouchPhase getTouched_Phase2D(int touch)
	{
		if(Input.GetMouseButtonDown(0))
			return TouchPhase.Began;
		if(Input.GetMouseButtonUp(0))
			return TouchPhase.Ended;
		if(Input.GetMouseButton(0))
			return TouchPhase.Moved;
		return TouchPhase.Stationary;
	}

	/// <summary>
	/// The pointer's position in the world.
	/// </summary>
	public static Vector2 getPositionVector2()
	{
		return Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	/// <summary>
	/// 0 gives the pointer's screen position at the press, 1 its screen position now.
	/// </summary>
	public static Vector3 getPositionVector3(int which)
	{
		if(Input.GetMouseButtonDown(0))
			pressPosition = Input.mousePosition;
		return which == 0 ? pressPosition : Input.mousePosition;
	}

	/// <summary>
	/// Plays the click, sound 0 of the sound pool, while sound is on.
	/// </summary>
	public static void SoundPool()
	{
		if(AppController.isSound)
			SoundPoolInit.activity.Call<int>("playSound",0,false);
	}

	public static void GAScreenLogs(string screenName)
	{
		GoogleAnalytics.GAActivity.Call("generateGAScreen",new object[] { screenName });
	}

	public static IEnumerator Waiting(float seconds)
	{
		yield return new WaitForSeconds(seconds);
	}
}

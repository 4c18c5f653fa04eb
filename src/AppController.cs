using UnityEngine;

/// <summary>
/// State that the scenes share. Statics survive scene loads, so Reset and the scripts that start a
/// level clear what they need.
/// </summary>
public class AppController {

	public static bool isSound = true;
	public static bool isMusic = true;
	public static bool isDialog;
	public static bool showChartBoost;
	public static bool chartBoostMainMenu;
	public static bool det;
	public static int cleaningCount;
	public static int nextItem;
	public static int increment;
	public static int searchingCount;
	public static int childNo;
	public static int[] randomNos;
	public static GameObject[] prefabs;

	/// <summary>
	/// A value given in percent of the screen's width, in pixels.
	/// </summary>
	public static float getMWidth(float value)
	{
		return value * Screen.width / 100f;
	}

	/// <summary>
	/// A value given in percent of the screen's height, in pixels.
	/// </summary>
	public static float getMHeight(float value)
	{
		return value * Screen.height / 100f;
	}
}

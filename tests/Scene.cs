using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays Unity's part for a test: a 1000x1000 screen under the camera at the origin (size 5), so a
/// world point (x, y) is the screen point (500 + 100x, 500 + 100y).
/// </summary>
static class Scene
{
	static StringWriter output;

	/// <summary>What the scripts and the stand-ins printed since Begin.</summary>
	public static string Output { get { return output.ToString(); } }

	public static void Begin()
	{
		Host.Clear();
		Host.SetScreen(1000, 1000);
		Console.SetOut(output = new StringWriter());
		AppController.isSound = AppController.isMusic = true;
		AppController.isDialog = AppController.showChartBoost = AppController.chartBoostMainMenu = AppController.det = false;
		AppController.cleaningCount = AppController.nextItem = AppController.increment = AppController.searchingCount = AppController.childNo = 0;
		SoundInit.AudioBegin = MakingChild.pick = RightClick.clicks = TapItem.spawnNext = false;
		Brush.count = Towel.count = PipeScrew.count = MakingChild.pickCount = 0;
		FB.Logout();
		FB.nextLogin = null;
		PlayGamesPlatform.Instance.SignOut();
		PlayGamesPlatform.refuseSignIn = false;
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		UnityEngine.Object.DontDestroyOnLoad(camera);
		new GameObject("SoundPool").AddComponent<SPack.SoundPoolInit>();
		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalytics>();
	}

	/// <summary>An object at (x, y) with a sprite and a one-unit box collider.</summary>
	public static GameObject Sprite(string name, float x = 0, float y = 0, bool active = true, GameObject parent = null)
	{
		var o = new GameObject(name);
		o.SetActive(active);
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<BoxCollider2D>();
		o.transform.position = new Vector3(x, y, 0);
		if (parent) o.transform.parent = parent.transform;
		return o;
	}

	public static GameObject[] Sprites(string name, int count, float x, float y, float dx, bool active = true)
	{
		var all = new GameObject[count];
		for (int i = 0; i < count; i++) all[i] = Sprite(name + i, x + i * dx, y, active);
		return all;
	}

	/// <summary>A sprite built inactive, its script's fields set, then activated, as a scene loads it.</summary>
	public static T Make<T>(string name, float x = 0, float y = 0, Action<T> set = null) where T : MonoBehaviour, new()
	{
		return Make(Sprite(name, x, y, false), set);
	}

	public static T Make<T>(GameObject o, Action<T> set = null) where T : MonoBehaviour, new()
	{
		o.SetActive(false);
		var script = o.AddComponent<T>();
		set?.Invoke(script);
		o.SetActive(true);
		return script;
	}

	public static void Press(float x, float y) { Host.Press(500 + 100 * x, 500 + 100 * y); Host.Frame(); }
	public static void Move(float x, float y) { Host.Move(500 + 100 * x, 500 + 100 * y); Host.Frame(); }
	public static void Release() { Host.Release(Input.mousePosition.x, Input.mousePosition.y); Host.Frame(); }
	public static void Tap(float x, float y) { Press(x, y); Release(); }

	/// <summary>Drags from one point to another and lets go, then waits for a dragged item to slide home.</summary>
	public static void Drag(float x, float y, float toX, float toY)
	{
		Press(x, y);
		Move(toX, toY);
		Release();
		Host.Frames(210);
	}

	public static void Key(KeyCode key) { Host.PressKey(key); Host.Frame(); }
}

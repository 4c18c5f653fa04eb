// The start: plays Unity's part for the main menu. It builds the menu's objects as the scene holds them
// (inactive, fields set, then activated), runs frames, taps the menu's buttons and presses Escape,
// printing after each what the scripts did. Sprites and clips are blank placeholders.
using System;
using UnityEngine;

Host.SetScreen(800, 480);
var camera = new GameObject("Main Camera") { tag = "MainCamera" };
camera.AddComponent<Camera>();

GameObject Sprite(string name, float x, float y, bool active = true)
{
	var o = new GameObject(name);
	o.SetActive(active);
	o.AddComponent<SpriteRenderer>();
	o.AddComponent<BoxCollider2D>();
	o.transform.position = new Vector3(x, y, 0);
	return o;
}

T Make<T>(string name, float x, float y, Action<T> set = null) where T : MonoBehaviour, new()
{
	GameObject o = Sprite(name, x, y, false);
	T script = o.AddComponent<T>();
	set?.Invoke(script);
	o.SetActive(true);
	return script;
}

// A tap at a world point: the camera at the origin shows 5 units above and below it.
void Tap(string what, float x, float y)
{
	Console.WriteLine("-- tap " + what);
	float unit = Screen.height / 10f;
	Host.Press(Screen.width / 2 + x * unit, Screen.height / 2 + y * unit);
	Host.Frame();
	Host.Release(Screen.width / 2 + x * unit, Screen.height / 2 + y * unit);
	Host.Frame();
}

Sprite signIn = new Sprite { name = "sign in" }, signOut = new Sprite { name = "sign out" };
Make<GoogleAnalytics>("GoogleAnalytics", -8, 4);
Make<GAScreenLog>("GAScreenLog", -8, 3, s => s.screenName = "MainMenu");
Make<SPack.SoundPoolInit>("SoundPool", -8, 2);
Make<GoogleMobileAdsDemoScript>("AdMob", -8, 1, a => { a.bannerID = "menu-banner"; a.interstitialID = "menu-interstitial"; });
Make<InAppBtn>("OpenIAB", -8, 0);
Make<ChartBoostCall>("ChartBoost", -8, -1);
Make<PSActivate>("PSActivate", -8, -2);
SoundInit music = Make<SoundInit>("GamePlayM", -8, -3, s => s.SoundClip = new AudioClip());
GameObject quit = Sprite("quit dialog", 0, 0, false);
Make<EscapeKey>("EscapeKey", -8, -4, e => { e.escapebtn = 100; e.quit = quit; });
GameObject musicOff = Sprite("music off", -4, 2, false), soundOff = Sprite("sound off", -2, 2, false);
Make<MusicBtn>("music", -4, 2, m => { m.bgSound = music.gameObject; m.musicOff = musicOff; });
Make<soundBtn>("sound", -2, 2, s => s.soundOff = soundOff);
SignInSignOut playGames = Make<SignInSignOut>("Google Play", 0, 2, s => { s.signIn = signIn; s.signOut = signOut; });
FBSignInSignOut facebook = Make<FBSignInSignOut>("Facebook", 2, 2, s => { s.signIn = signIn; s.signOut = signOut; });
Make<ShowAchievemnt>("achievements", 4, 2);
Make<RemoveAds>("remove ads", 0, -2);
Host.Frame();
Console.WriteLine("== main menu: music " + (music.audio.isPlaying ? "playing" : "stopped") + ", Google Play signed "
	+ (Social.localUser.authenticated ? "in" : "out") + ", Facebook button shows " + facebook.GetComponent<SpriteRenderer>().sprite.name);

Tap("the music button", -4, 2);
Console.WriteLine("== music " + (music.audio.isPlaying ? "playing" : "stopped") + ", off overlay " + (musicOff.activeSelf ? "shown" : "hidden"));
Tap("the sound button", -2, 2);
Console.WriteLine("== sound effects " + (AppController.isSound ? "on" : "off") + ", off overlay " + (soundOff.activeSelf ? "shown" : "hidden"));
Tap("the Google Play button", 0, 2);
Console.WriteLine("== Google Play signed " + (Social.localUser.authenticated ? "in" : "out") + ", button shows " + playGames.GetComponent<SpriteRenderer>().sprite.name);
Tap("the achievements button", 4, 2);
Console.WriteLine("== achievements shown, Google Play signed " + (Social.localUser.authenticated ? "in" : "out"));
Tap("the remove-ads button", 0, -2);
Console.WriteLine("== RemoveAds is " + PlayerPrefs.GetInt("RemoveAds") + ": ads " + (PlayerPrefs.GetInt("RemoveAds") == 0 ? "kept" : "removed"));
Console.WriteLine("-- press Escape");
Host.PressKey(KeyCode.Escape);
Host.Frame();
Console.WriteLine("== quit dialog " + (quit.activeSelf && AppController.isDialog ? "open" : "closed"));

/*
 * Drives the game's menu scripts through the Scene helper and checks what they leave behind: flags
 * in AppController, PlayerPrefs keys, sprites shown, printed output and the Android calls kept in
 * Host.androidCalls. Every test opens with Scene.Begin, which resets the shared static state,
 * because tests run one at a time and would otherwise see each other's flags, logins and recorded
 * calls. Positions are world units, so Tap(3, 3) presses the screen at (800, 800) under the
 * 1000x1000 screen Scene sets up.
 */
using Billing;
using ChartboostSDK;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Shared across tests and compared by identity with Assert.Same, so any other Sprite instance
	/// would fail the check even if it looks alike.
	/// </summary>
	static Sprite signIn = new Sprite(), signOut = new Sprite();

	[Fact]
	public void Music_loops_across_scenes_its_button_stops_and_plays_it_and_Audio_removes_it()
	{
		Scene.Begin();
		SoundInit music = Scene.Make<SoundInit>("GamePlayM", 0, -4);
		GameObject off = Scene.Sprite("musicOff", 0, 4, false);
		Scene.Make<MusicBtn>("music", 3, 3, b => { b.bgSound = music.gameObject; b.musicOff = off; });
		AudioSource source = music.audio;
		Assert.True(source.isPlaying && source.loop);

		// The first tap stops the music and shows the off sprite, and the second plays it again
		// and hides the sprite.
		Scene.Tap(3, 3);
		Assert.False(source.isPlaying || AppController.isMusic);
		Assert.True(off.activeSelf);
		Scene.Tap(3, 3);
		Assert.True(source.isPlaying && AppController.isMusic);
		Assert.False(off.activeSelf);

		// After the level change, the test expects the first music object to survive with its
		// source still playing. A second SoundInit made in the new level is expected to get no
		// AudioSource.
		Application.LoadLevel(2);
		Host.Frame();
		Assert.True(music && source.isPlaying);
		Assert.Null(Scene.Make<SoundInit>("GamePlayM").audio);

		// Once Audio has run for a frame, the music object counts as false, Unity's test for a
		// destroyed object, and SoundInit.AudioBegin is cleared.
		Scene.Make<Audio>("audio");
		Host.Frame();
		Assert.False(music);
		Assert.False(SoundInit.AudioBegin);
	}

	[Fact]
	public void Sound_button_turns_effects_off_and_on_and_the_click_plays_only_while_on()
	{
		Scene.Begin();
		GameObject off = Scene.Sprite("soundOff", 0, 4, false);
		Scene.Make<soundBtn>("sound", 0, 0, b => b.soundOff = off);
		Scene.Tap(0, 0);
		Assert.Contains(Host.androidCalls, c => c.EndsWith("playSound(0, False)"));
		Assert.False(AppController.isSound);
		Assert.True(off.activeSelf);
		Scene.Tap(0, 0);
		Assert.True(AppController.isSound);
		Assert.False(off.activeSelf);

		// The third tap leaves effects off before the record is cleared. The empty list after
		// tapping Selected then shows that the click plays only while sound is on.
		Scene.Tap(0, 0);
		Host.androidCalls.Clear();
		Scene.Make<Selected>("tick", 3, 0);
		Scene.Tap(3, 0);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Empty(Host.androidCalls);
	}

	[Fact]
	public void Escape_opens_and_closes_the_quit_dialog_then_quits_or_goes_back()
	{
		Scene.Begin();
		GameObject quit = Scene.Sprite("quit", 0, 0, false);
		// With escapebtn at 100, Escape toggles the quit dialog. With 0 it asks the host to quit,
		// and with 2 it loads level 1 and sets chartBoostMainMenu.
		EscapeKey escape = Scene.Make<EscapeKey>("escape", 4, 4, e => { e.escapebtn = 100; e.quit = quit; });
		Scene.Key(KeyCode.Escape);
		Assert.True(quit.activeSelf && AppController.isDialog);
		Scene.Key(KeyCode.Escape);
		Assert.False(quit.activeSelf || AppController.isDialog);

		escape.escapebtn = 0;
		Scene.Key(KeyCode.Escape);
		Assert.True(Host.quitAsked);

		escape.escapebtn = 2;
		Scene.Key(KeyCode.Escape);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(AppController.chartBoostMainMenu);
	}

	[Fact]
	public void Play_Games_signs_in_at_start_and_its_button_signs_out_and_in()
	{
		Scene.Begin();
		// Placed at (4, 4), away from the button tapped at (0, 0). The frame that follows runs its
		// start-up sign-in.
		Scene.Make<PSActivate>("PSActivate", 4, 4);
		SignInSignOut button = Scene.Make<SignInSignOut>("signIn", 0, 0, b => { b.signIn = signIn; b.signOut = signOut; });
		Host.Frame();
		Assert.True(Social.localUser.authenticated);
		SpriteRenderer shown = button.GetComponent<SpriteRenderer>();

		Scene.Tap(0, 0);
		Assert.False(Social.localUser.authenticated);
		Assert.Same(signIn, shown.sprite);

		Scene.Tap(0, 0);
		Assert.True(Social.localUser.authenticated);
		Assert.Same(signOut, shown.sprite);
		Assert.Contains(Host.androidCalls, c => c.EndsWith("generateGAEvent(UX, touch, GPLogin, null)"));
	}

	/// <summary>
	/// Builds the inactive badge with its own AudioSource, attaches Achivement and runs one frame
	/// so its start-up code runs before any counter is logged.
	/// </summary>
	static void StartBadge()
	{
		GameObject badge = Scene.Sprite("achievement", 0, 4, false);
		badge.AddComponent<AudioSource>();
		Scene.Make<Achivement>(badge);
		Host.Frame();
	}

	[Fact]
	public void An_event_meeting_a_criterion_unlocks_counts_shows_and_reports_it_once()
	{
		Scene.Begin();
		// Makes Play Games the active Social platform, so reported progress lands in
		// PlayGamesPlatform.Instance.progress rather than the local platform.
		PlayGamesPlatform.Activate();
		StartBadge();
		Logs.LogIncrement(Logs.best_Detective);
		Logs.LogIncrement(Logs.best_Detective);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement7"));
		Assert.Equal(1, PlayerPrefs.GetInt("AchievementCount"));
		Assert.Equal(100, PlayGamesPlatform.Instance.progress["ACHIEVEMENT_ID_8"]);
		SpriteRenderer badge = GameObject.Find("achievement").GetComponent<SpriteRenderer>();
		Assert.True(badge.enabled && badge.audio.isPlaying);
		// After 80 frames the badge is expected to be hidden again.
		Host.Frames(80);
		Assert.False(badge.enabled);

		Sprite earned = new Sprite();
		GameObject icon = Scene.Sprite("icon", -4, 0), fb = Scene.Sprite("fb", -3, 0);
		Scene.Make<AchivementUnlockSprites>("badge7", 4, 0, a => { a.AchievementNumber = 7; a.icon = icon; a.fb = fb; a.spFB = earned; a.spObj = earned; });
		Host.Frame();
		Assert.Same(earned, icon.GetComponent<SpriteRenderer>().sprite);

		Scene.Make<ShowAchievemnt>("achievements", 2, -2);
		Scene.Tap(2, -2);
		Assert.True(Social.localUser.authenticated);
		Assert.Contains("Play Games: achievements", Scene.Output);
	}

	[Fact]
	public void A_criterion_of_several_counters_needs_every_one()
	{
		Scene.Begin();
		StartBadge();
		// Six level plays leave Achievement8 locked and the seventh unlocks it, while Achievement9
		// stays at 0.
		for (int level = 1; level <= 6; level++) Logs.LevelPlaying(Logs.gameCount, level);
		Assert.Equal(0, PlayerPrefs.GetInt("Achievement8"));
		Logs.LevelPlaying(Logs.gameCount, 7);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement8"));
		Assert.Equal(0, PlayerPrefs.GetInt("Achievement9"));
	}

	[Fact]
	public void Facebook_button_logs_in_and_out_and_a_cancelled_login_stays_out()
	{
		Scene.Begin();
		FBSignInSignOut button = Scene.Make<FBSignInSignOut>("fb", 0, 0, b => { b.signIn = signIn; b.signOut = signOut; });
		SpriteRenderer shown = button.GetComponent<SpriteRenderer>();
		Assert.Same(signIn, shown.sprite);

		// Only the next login is told to cancel, so the first tap stays logged out and the second
		// logs in.
		FB.nextLogin = "cancel";
		Scene.Tap(0, 0);
		Assert.False(FB.IsLoggedIn);
		Assert.Same(signIn, shown.sprite);

		Scene.Tap(0, 0);
		Assert.True(FB.IsLoggedIn);
		Assert.Same(signOut, shown.sprite);
		Scene.Tap(0, 0);
		Assert.False(FB.IsLoggedIn);
		Assert.Same(signIn, shown.sprite);
	}

	[Fact]
	public void Sharing_an_earned_achievement_logs_in_posts_and_unlocks_People_Person()
	{
		Scene.Begin();
		StartBadge();
		Scene.Make<FBShare>("share3", 0, 0, s => s.achievementNo = 3);
		Host.Frame();
		// Achievement 3 is not yet stored as earned, so this tap must post nothing.
		Scene.Tap(0, 0);
		Assert.Empty(FB.posts);

		PlayerPrefs.SetInt("Achievement3", 1);
		Scene.Tap(0, 0);
		Assert.True(FB.IsLoggedIn);
		Assert.Equal("Best Gardener - I have some pretty flowers in my garden.", FB.posts[FB.posts.Count - 1]);
		Assert.Equal(1, PlayerPrefs.GetInt(Logs.isFaceBookShare));
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement1"));
		Assert.Contains(Host.androidCalls, c => c.EndsWith("generateGAEvent(UX, FBBtns, FBShare3, null)"));
	}

	static void MenuWithAds()
	{
		Scene.Make<GoogleMobileAdsDemoScript>("AdMob", 4, 4, a => { a.bannerID = "banner"; a.interstitialID = "interstitial"; });
	}

	[Fact]
	public void Remove_ads_unpaid_keeps_the_ads_and_paid_stores_it_and_hides_the_banner()
	{
		Scene.Begin();
		MenuWithAds();
		Scene.Make<InAppBtn>("OpenIAB", 4, -4);
		Scene.Make<RemoveAds>("removeAds", 0, 0);
		Scene.Tap(0, 0);
		Assert.Contains("Store: remove_ads unpaid", Scene.Output);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
		Assert.DoesNotContain("banner banner hidden", Scene.Output);

		// Only the next purchase answers as paid, so the earlier tap kept RemoveAds at 0.
		Store.AnswerNextPaid();
		Scene.Tap(0, 0);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		Assert.Contains("AdMob: banner banner hidden", Scene.Output);
	}

	static Home LevelEnd()
	{
		GameObject home = Scene.Sprite("home", -4, -4, false);
		home.AddComponent<AudioSource>();
		return Scene.Make<Home>(home, h => h.anim = Scene.Sprite("anim", -4, 4, false));
	}

	[Fact]
	public void Interstitials_come_from_Chartboost_first_then_AdMob_and_none_with_ads_removed()
	{
		// Called before Begin at both locations, ahead of any ad script being made.
		Chartboost.showInterstitial(CBLocation.MainMenu);
		Chartboost.showInterstitial(CBLocation.GameLoopEnd);
		Scene.Begin();
		MenuWithAds();
		Assert.Contains("AdMob: banner banner loaded", Scene.Output);
		LevelEnd();
		Assert.Contains("AdMob: interstitial interstitial shown", Scene.Output);
		Assert.True(Chartboost.hasInterstitial(CBLocation.GameLoopEnd));
		LevelEnd();
		Assert.Contains("Chartboost: interstitial shown at Game Loop End", Scene.Output);

		AppController.chartBoostMainMenu = true;
		Scene.Make<ChartBoostCall>("chartboost", 3, 3);
		Host.Frame();
		Assert.Contains("Chartboost: interstitial shown at Main Menu", Scene.Output);
		Assert.False(AppController.chartBoostMainMenu);

		Chartboost.showInterstitial(CBLocation.MainMenu);
		Chartboost.showInterstitial(CBLocation.GameLoopEnd);
		// RemoveAds is set after Begin but before any ad script is made. No AdMob line and nothing
		// shown may then appear, even with chartBoostMainMenu set.
		Scene.Begin();
		PlayerPrefs.SetInt("RemoveAds", 1);
		AppController.chartBoostMainMenu = true;
		MenuWithAds();
		Scene.Make<ChartBoostCall>("chartboost", 3, 3);
		LevelEnd();
		Host.Frame();
		Assert.DoesNotContain("AdMob", Scene.Output);
		Assert.DoesNotContain("shown", Scene.Output);
	}

	[Fact]
	public void Screen_names_and_events_reach_the_analytics_activity()
	{
		Scene.Begin();
		Scene.Make<GAScreenLog>("screen", 4, 4, s => s.screenName = "MainMenu");
		Scene.Make<ShowAchievemnt>("achievements", 0, 0);
		Host.Frame();
		Scene.Tap(0, 0);
		// The receiver name is built by GetStatic as the class name plus the field,
		// "com.unity3d.player.UnityPlayer" + "." + "currentActivity". A null argument prints as
		// "null". The exact two-item list means no other Android call may happen between Begin and
		// this check.
		Assert.Equal(new[] { "com.unity3d.player.UnityPlayer.currentActivity.generateGAScreen(MainMenu)",
		                     "com.unity3d.player.UnityPlayer.currentActivity.generateGAEvent(UX, touch, Achievement, null)" }, Host.androidCalls);
	}
}

using System.Linq;
using UnityEngine;
using Xunit;

public class SelectTests
{
	[Fact]
	public void Character_select_browses_six_children_and_the_level_shows_the_chosen_one()
	{
		Scene.Begin();
		GameObject[] childs = Scene.Sprites("child", 6, -3, 3, 1);
		GameObject hint = Scene.Sprite("hint", 0, -3, false);
		Scene.Make<SelectChild>("back", -4, 0, s => { s.childs = childs; s.nextPrevious = 0; s.hint = hint; });
		Scene.Make<SelectChild>("next", 4, 0, s => { s.childs = childs; s.nextPrevious = 1; s.hint = hint; });
		// Next, next, back: the asserts expect childNo 1, only childs[1] shown and the hint
		// visible.
		Scene.Tap(4, 0);
		Scene.Tap(4, 0);
		Scene.Tap(-4, 0);
		Assert.Equal(1, AppController.childNo);
		Assert.Equal(new[] { childs[1] }, childs.Where(c => c.activeSelf));
		Assert.True(hint.activeSelf);

		Scene.Make<Selected>("tick", 0, 0);
		Scene.Tap(0, 0);
		// The tick must load level 3.
		Assert.Equal(3, Application.loadedLevel);

		GameObject[] shown = Scene.Sprites("character", 6, -3, 3, 1);
		Scene.Make<SelectCharacter>("level", 0, 0, s => s.character = shown);
		// One frame sends Start to SelectCharacter, which must show the character at the chosen
		// index.
		Host.Frame();
		Assert.Equal(new[] { shown[1] }, shown.Where(c => c.activeSelf));
	}

	/// <summary>
	/// Kept in statics so the tests can read what LevelSelect built; counting holds one sprite per
	/// level, 0 to 6.
	/// </summary>
	static SpriteRenderer count, view, lockShown;
	static Sprite[] counting = Enumerable.Range(0, 7).Select(i => new Sprite()).ToArray();

	/// <summary>
	/// Stores the unlocked level first, then builds Next at x 3, Back at x -3, both sharing the
	/// sprites and views, and a play button at (0, -3); one frame delivers Start.
	/// </summary>
	static void LevelSelect(int unlocked)
	{
		Scene.Begin();
		PlayerPrefs.SetInt(Home.unlockedLevel, unlocked);
		count = Scene.Sprite("count", 0, 3).GetComponent<SpriteRenderer>();
		view = Scene.Sprite("view", 0, 2).GetComponent<SpriteRenderer>();
		lockShown = Scene.Sprite("lock", 0, 4).GetComponent<SpriteRenderer>();
		foreach (string way in new[] { "Next", "Back" })
			Scene.Make<SelectLevel>(way, way == "Next" ? 3 : -3, 0, s => {
				s.next_Previous = way; s.counting = counting; s.srnView = counting;
				s.count = count.gameObject; s.view = view.gameObject; s.loock = lockShown.gameObject;
				if (way == "Next") s.tag = "1";
			});
		Scene.Make<LoadLevel>("play", 0, -3);
		Host.Frame();
	}

	[Fact]
	public void Level_select_shows_the_lock_above_the_unlocked_level_and_plays_only_unlocked_ones()
	{
		LevelSelect(2);
		// With level 2 unlocked the select starts at 2, shows counting[2] and hides the lock.
		Assert.Equal(2, SelectLevel.currentLevel);
		Assert.Same(counting[2], count.sprite);
		Assert.False(lockShown.enabled);

		// One step past the unlocked level shows counting[3] and the lock, and play must load
		// nothing, leaving level 0.
		Scene.Tap(3, 0);
		Assert.Same(counting[3], view.sprite);
		Assert.True(lockShown.enabled);
		Scene.Tap(0, -3);
		Assert.Equal(0, Application.loadedLevel);

		Scene.Tap(-3, 0);
		Assert.False(lockShown.enabled);
		Scene.Tap(0, -3);
		// Back on level 2, play must load level 7.
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void Level_select_stops_at_0_and_6_and_starts_between_1_and_4_above_6()
	{
		LevelSelect(9);
		// When more than 6 levels are unlocked, the start lands between 1 and 4; seven taps either
		// way must stop at 6 and at 0.
		Assert.InRange(SelectLevel.currentLevel, 1, 4);
		for (int i = 0; i < 7; i++) Scene.Tap(3, 0);
		Assert.Equal(6, SelectLevel.currentLevel);
		for (int i = 0; i < 7; i++) Scene.Tap(-3, 0);
		Assert.Equal(0, SelectLevel.currentLevel);
	}

	static Home LevelEnd(int playingLevel, int levelNo)
	{
		PlayerPrefs.SetInt("RemoveAds", 1);
		GameObject home = Scene.Sprite("home", 0, 0, false);
		home.AddComponent<AudioSource>();
		// Home starts with its renderer and collider off; one frame with cleaningCount 14 must
		// turn both on.
		home.renderer.enabled = home.collider2D.enabled = false;
		Home script = Scene.Make<Home>(home, h => { h.anim = Scene.Sprite("anim", 4, 4, false); h.playingLevel = playingLevel; h.levelNo = levelNo; });
		AppController.cleaningCount = 14;
		Host.Frame();
		return script;
	}

	[Fact]
	public void Level_end_shows_home_whose_tap_stores_the_level_logs_it_and_returns_to_level_select()
	{
		Scene.Begin();
		GameObject bar1 = Scene.Sprite("bar1", -4, 4, false), bar2 = Scene.Sprite("bar2", -3, 4, false);
		bar1.AddComponent<Animator>();
		bar2.AddComponent<Animator>();
		Scene.Make<Counting>("counting", 4, -4);
		Scene.Make<HoeIn>("progress", 3, -4, h => { h.bar1 = bar1; h.bar2 = bar2; });
		Disabled step = Scene.Make<Disabled>("step", 2, -4);
		Host.Frame();
		// The first ActiveFalse must show bar1 with In set; after the step is reactivated, a
		// second one must show bar2 and hide bar1.
		step.SendMessage("ActiveFalse");
		Host.Frame();
		Assert.True(bar1.activeSelf && bar1.GetComponent<Animator>().GetBool("In"));
		step.gameObject.SetActive(true);
		step.SendMessage("ActiveFalse");
		Host.Frame();
		Assert.True(bar2.activeSelf && !bar1.activeSelf);

		Home home = LevelEnd(playingLevel: 2, levelNo: 1);
		Assert.True(home.renderer.enabled && home.collider2D.enabled);
		Scene.Tap(0, 0);
		// Finishing level 2 of level number 1 stores 2 as unlocked, logs best_Cleaner, counts one
		// play of 1 and returns to level 3.
		Assert.Equal(2, PlayerPrefs.GetInt(Home.unlockedLevel));
		Assert.Equal(1, PlayerPrefs.GetInt(Logs.best_Cleaner));
		Assert.Equal(1, PlayerPrefs.GetInt("1GameCount"));
		Assert.Equal(3, Application.loadedLevel);

		AppController.nextItem = AppController.increment = AppController.searchingCount = PipeScrew.count = Brush.count = Towel.count = MakingChild.pickCount = 4;
		AppController.det = TapItem.spawnNext = RightClick.clicks = true;
		// Making Reset must zero every counter and clear every flag set just above.
		Scene.Make<Reset>("reset");
		Assert.All(new[] { AppController.cleaningCount, AppController.nextItem, AppController.increment, AppController.searchingCount,
		                   PipeScrew.count, Brush.count, Towel.count, MakingChild.pickCount }, n => Assert.Equal(0, n));
		Assert.False(AppController.det || TapItem.spawnNext || RightClick.clicks);
	}

	[Fact]
	public void Home_keeps_a_higher_stored_level_and_logs_only_the_play_count_of_level_3()
	{
		Scene.Begin();
		PlayerPrefs.SetInt(Home.unlockedLevel, 4);
		LevelEnd(playingLevel: 3, levelNo: 3);
		Scene.Tap(0, 0);
		// A stored unlocked level of 4 must stay above the finished level 3, and only the play
		// count of level 3 is logged.
		Assert.Equal(4, PlayerPrefs.GetInt(Home.unlockedLevel));
		Assert.Equal(1, PlayerPrefs.GetInt("3GameCount"));
		Assert.All(new[] { Logs.best_Cleaner, Logs.best_Detective, Logs.best_collector, Logs.best_technician, Logs.tide_Up, Logs.best_Gardener },
		           e => Assert.Equal(0, PlayerPrefs.GetInt(e)));
	}

	[Fact]
	public void A_step_moves_on_only_when_every_sub_task_is_done_and_stops_after_the_last()
	{
		Scene.Begin();
		GameObject[] steps = Scene.Sprites("step", 2, -2, 0, 2);
		Scene.Make<ItemsCount>("items", 4, 4, c => { c.nextItem = steps; c._IsWorkDone = new bool[2]; });
		Host.Frame();
		Assert.True(steps[0].activeSelf && !steps[1].activeSelf);
		// Repeating sub-task 1 must not advance; completing sub-task 0 must move to step 1 and
		// clear the flags.
		ItemsCount.WorkDone(1);
		ItemsCount.WorkDone(1);
		Assert.True(steps[0].activeSelf);
		ItemsCount.WorkDone(0);
		Assert.True(steps[1].activeSelf && !steps[0].activeSelf);
		Assert.False(ItemsCount.IsWorkDone[1]);
		// Finishing both sub-tasks of the last step hides it and leaves ItemsCount.count at 2.
		ItemsCount.WorkDone(0);
		ItemsCount.WorkDone(1);
		Assert.False(steps[1].activeSelf);
		Assert.Equal(2, ItemsCount.count);
	}
}

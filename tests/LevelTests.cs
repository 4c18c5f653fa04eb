using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Lays out count step objects and an ItemsCount with two work flags, then runs one frame so
	/// Host sends Start to ItemsCount before the test acts; callers read ItemsCount.IsWorkDone and
	/// the steps' active states.
	/// </summary>
	static GameObject[] Steps(int count)
	{
		GameObject[] steps = Scene.Sprites("step", count, -4, 4.5f, 1);
		Scene.Make<ItemsCount>("items", 4.5f, 4.5f, c => { c.nextItem = steps; c._IsWorkDone = new bool[2]; });
		Host.Frame();
		return steps;
	}

	/// <summary>
	/// The owner is named after the script type and sits in the bottom-right corner, clear of the
	/// drag paths used below; its AudioSource is added before the script is made, and set wires the
	/// script's fields.
	/// </summary>
	static GameObject Owner<T>(Action<T> set) where T : MonoBehaviour, new()
	{
		GameObject owner = Scene.Sprite(typeof(T).Name, 4.5f, -4.5f, false);
		owner.AddComponent<AudioSource>();
		Scene.Make(owner, set);
		return owner;
	}

	/// <summary>Makes the tool draggable with ItemDrag, telling the listener.</summary>
	static void Drags(GameObject tool, GameObject listener)
	{
		Scene.Make<ItemDrag>(tool, d => { d.listener = listener; d.tutorial = Scene.Sprite("hand", 4.5f, 3, false); });
	}

	static GameObject Scrub<T>(float y, Action<T, GameObject[], GameObject[], GameObject> set) where T : MonoBehaviour, new()
	{
		// Four dirts start at (2, y) and four tips lie along the bottom row; the tool starts at
		// (-4, -3), where the press below picks it up.
		GameObject[] dirts = Scene.Sprites("dirt", 4, 2, y, 0.1f), tips = Scene.Sprites("tip", 4, -1, -4.5f, 0.5f);
		GameObject tool = Scene.Sprite("tool", -4, -3, false);
		Drags(tool, Owner<T>(s => set(s, dirts, tips, tool)));
		Scene.Press(-4, -3);
		Scene.Move(2, y);
		// The tool stays on the dirt row for 105 frames before release, because the callers expect
		// the first dirt to be inactive by then.
		Host.Frames(105);
		Scene.Release();
		return dirts[0];
	}

	[Fact]
	public void Brushing_and_towelling_fade_four_dirts_each_and_finish_the_step()
	{
		Scene.Begin();
		GameObject[] steps = Steps(2);
		// Brushing on row -2: the first dirt must be gone, Brush.count must reach 4, one per dirt,
		// and work flag 1 must be set.
		Assert.False(Scrub<Brush>(-2, (b, dirts, tips, tool) => { b.dirts = dirts; b.tutorial = tips; b.brushes = tool; }).activeSelf);
		Assert.Equal(4, Brush.count);
		Assert.True(ItemsCount.IsWorkDone[1]);
		// Towelling on row 2 with fresh dirts completes the step, so ItemsCount must have moved on
		// to the second step.
		Scrub<Towel>(2, (t, dirts, tips, tool) => { t.dirts = dirts; t.tutorial = tips; t.towel = tool; });
		Assert.True(steps[1].activeSelf);
	}

	/// <summary>Drags an ItemDraging tool from (-4, -3) over each ring and lets go there.</summary>
	static GameObject OverRings<T>(Action<T, GameObject> set) where T : MonoBehaviour, new()
	{
		GameObject tool = Scene.Sprite("tool", -4, -3, false);
		GameObject owner = Owner<T>(s => set(s, tool));
		Scene.Make<ItemDraging>(tool, d => { d.listener = owner; d.tutorial = Scene.Sprite("hand", 4.5f, 3, false); });
		// x takes -2, 0 and 2, the three ring positions on row 2, and each ring gets its own drag
		// from the tool's start.
		for (int x = -2; x <= 2; x += 2) Scene.Drag(-4, -3, x, 2);
		return tool;
	}

	[Fact]
	public void Treasure_hunt_detects_three_rings_digs_the_flagged_ones_and_picks_three_items()
	{
		Scene.Begin();
		// SelectCharacter shows characters[childNo] (SelectTests checks this with childNo 1), so
		// characters[1], the one given ItemDraging below, is the visible child.
		AppController.childNo = 1;
		GameObject[] rings = Scene.Sprites("ring", 3, -2, 2, 2), flags = Scene.Sprites("flag", 3, -2, 4.5f, 1, false);
		GameObject[] characters = Scene.Sprites("child", 6, -4, -3, 0);
		foreach (GameObject c in characters) Scene.Sprite("detect", -3, -3, true, c);
		Scene.Make<SelectCharacter>("level", 4.5f, 0, s => s.character = characters);
		GameObject bars = new GameObject("bars"), barAnim = new GameObject("barAnim");
		barAnim.AddComponent<Animator>();
		barAnim.transform.parent = new GameObject("barAnims").transform;
		Scene.Make<Detector>("detector", 4.5f, -4.5f, d => {
			d.rings = rings; d.flags = flags; d.detects = characters; d.animBarGM = barAnim;
			d.bars = Scene.Sprites("bar", 3, 2, 4.5f, 1, false);
			foreach (GameObject b in d.bars) b.transform.parent = bars.transform;
		});
		Scene.Make<ItemDraging>(characters[1], d => { d.listener = GameObject.Find("detector"); d.tutorial = Scene.Sprite("hand", 4.5f, 3, false); });
		// One frame lets SelectCharacter and Detector receive Start before the drag begins.
		Host.Frame();
		Scene.Press(-4, -3);
		// The child moves in steps through x -3, -1 and 1 on row 2, where the rings lie;
		// afterwards every flag must show, AppController.det must be set and the bars hidden.
		for (int x = -3; x <= 1; x += 2) Scene.Move(x, 2);
		Scene.Release();
		Assert.All(flags, f => Assert.True(f.activeSelf));
		Assert.True(AppController.det);
		Assert.False(bars.activeSelf);
		// The child stays on screen, and dragging the hoe must leave it where it is.

		GameObject[] digs = Scene.Sprites("dig", 3, -2, -1, 2, false);
		GameObject mud = Scene.Sprite("mud", 2, -4.5f, false);
		GameObject hoeTool = OverRings<Hoe>((h, tool) => {
			h.rings = rings; h.flags = flags; h.hints = Scene.Sprites("hint", 3, -2, 3, 2); h.hoe = digs; h.detect = tool;
			// The HoeDet on the first dig later receives AnimEnd, which must bring mud out.
			HoeDet det = digs[0].AddComponent<HoeDet>();
			det.mud = mud; det.hole = mud; det.hoe = tool;
		});
		Scene.Press(-4, -3);
		Scene.Move(0, -4);
		Assert.Equal(new Vector3(-4, -3, 0), characters[1].transform.position);
		Scene.Release();
		hoeTool.SetActive(false);
		// Every flag must now be hidden and every dig shown, with the name prefix telling which
		// one is expected.
		Assert.All(flags.Concat(digs), o => Assert.Equal(o.activeSelf, o.name.StartsWith("dig")));
		// Digging counts as one finished cleaning task.
		Assert.Equal(1, AppController.cleaningCount);
		digs[0].SendMessage("AnimEnd");
		Assert.True(mud.activeSelf);

		GameObject[] items = Scene.Sprites("item", 3, -2, 0, 2, false);
		// The magnet passes over the same three rings; all items must appear, and then level 4
		// must have been loaded.
		OverRings<Magnet>((m, tool) => { m.rings = rings; m.hints = Scene.Sprites("hint", 3, -2, 3, 2); m.items = items; m.detect = tool; });
		Assert.All(items, i => Assert.True(i.activeSelf));
		Assert.Equal(4, Application.loadedLevel);
	}

	/// <summary>Builds a bar item at (-4, -3) that ItemDrag drops on a target at (3, 3).</summary>
	static GameObject Fit<T>(Action<T, GameObject, GameObject> set) where T : MonoBehaviour, new()
	{
		GameObject bar = Scene.Sprite("bar", -4, -3, false), target = Scene.Sprite("target", 3, 3);
		Drags(bar, Owner<T>(s => set(s, bar, target)));
		Scene.Drag(-4, -3, 3, 3);
		return bar;
	}

	[Fact]
	public void Repairs_fit_the_pipes_screw_four_bolts_and_the_pipe_animation_starts_the_water()
	{
		Scene.Begin();
		GameObject[] steps = Steps(3);
		GameObject others = Scene.Sprite("others", 4.5f, 0, false), tip = Scene.Sprite("tip", 4.5f, 1);
		// The pipe bar must vanish once dropped on its target, otherItems must show and work flag
		// 0 must be set.
		Assert.False(Fit<Pipe>((p, bar, ground) => { p.barItem = bar; p.groundItem = ground; p.otherItems = others; p.tutorial = tip; }).activeSelf);
		Assert.True(others.activeSelf && ItemsCount.IsWorkDone[0]);
		// WaterPipe uses the target both as ground and as collide item, and its itemNo is 1.
		Fit<WaterPipe>((p, bar, ground) => { p.barItem = bar; p.groundItem = p.collideItem = ground; p.otherItems = others; p.tutorial = tip; p.itemNo = 1; });
		Fit<SunnyPlast>((p, bar, ground) => { p.barItem = bar; p.groundItem = ground; p.otherItems = others; p.tutorial = tip; });
		// After the third fit ItemsCount shows step 2 and the others are hidden again;
		// cleaningCount is 3, one per fitted pipe.
		Assert.True(steps[2].activeSelf && !others.activeSelf);
		Assert.Equal(3, AppController.cleaningCount);

		// Indices 0 to 3 are the loose bolts and 4 to 7 their screwed versions, which start
		// hidden; only the screwed ones get Bolts.
		GameObject[] bolts = Scene.Sprites("bolt", 4, -2, -2, 1).Concat(Scene.Sprites("screwed", 4, -2, -2, 1, false)).ToArray();
		foreach (GameObject b in bolts.Skip(4)) b.AddComponent<Bolts>();
		GameObject box = Scene.Sprite("box", -4, -4.5f), screw = Scene.Sprite("screw", -4, -3, false, box);
		Drags(screw, Owner<PipeScrew>(p => { p.bolts = bolts; p.hints = Scene.Sprites("hint", 4, -2, -1, 1); p.screw = screw; p.tutorial = tip; }));
		Scene.Press(-4, -3);
		// The screw moves through x -2, -1, 0 and 1 on row -2, the positions of the four loose
		// bolts.
		for (int x = -2; x <= 1; x++) Scene.Move(x, -2);
		Scene.Release();
		Assert.Equal(4, PipeScrew.count);
		// When all four are screwed in, the screw must be hidden, its parent box's renderer off
		// and work flag 1 set.
		Assert.False(screw.activeSelf || box.renderer.enabled);
		Assert.True(ItemsCount.IsWorkDone[1]);

		GameObject hole = Scene.Sprite("hole", 0, 4), water = Scene.Sprite("water", 1, 4, false);
		// AnimEnd on PipeAnim must hide the hole and show the water.
		Scene.Make<PipeAnim>("pipeAnim", -1, 4, p => { p.pipeHole = hole; p.waterPar = water; }).SendMessage("AnimEnd");
		Assert.True(water.activeSelf && !hole.activeSelf);
	}

	[Fact]
	public void Sawing_both_logs_cuts_them_and_finishes_the_step()
	{
		Scene.Begin();
		GameObject[] steps = Steps(2);
		// Indices 0 and 1 are the logs and 2 and 3 their cut versions; WoodAnim's Anim message
		// must show both logs and hide cutWood.
		GameObject[] wood = Scene.Sprites("log", 2, -1, 2, 3, false).Concat(Scene.Sprites("cut", 2, -1, 4, 3, false)).ToArray();
		GameObject cutWood = Scene.Sprite("cutWood", 4.5f, 2);
		Scene.Make<WoodAnim>("woodAnim", 4.5f, 1, w => { w.groundWood = wood; w.cutWood = cutWood; w.gameObject.AddComponent<AudioSource>(); }).SendMessage("Anim");
		Assert.True(wood[0].activeSelf && wood[1].activeSelf && !cutWood.activeSelf);

		GameObject[] sawn = Scene.Sprites("sawAnim", 2, -1, 0, 3, false);
		foreach (GameObject s in sawn) s.AddComponent<SawAnim>().wood = cutWood;
		GameObject saw = Scene.Sprite("saw", -4, -3, false);
		Drags(saw, Owner<Saw>(s => { s.groundWood = wood; s.hints = Scene.Sprites("hint", 2, -1, -1, 3); s.groundSaw = sawn; s.itemBar = saw; }));
		// Each drag ends on one log, at x -1 and 2 on row 2.
		Scene.Drag(-4, -3, -1, 2);
		Scene.Drag(-4, -3, 2, 2);
		// Both cut pieces must show, the first log must be hidden, and the second saw animation
		// must be playing.
		Assert.True(wood[2].activeSelf && wood[3].activeSelf && !wood[0].activeSelf && sawn[1].activeSelf);
		Assert.True(ItemsCount.IsWorkDone[0]);
		// AnimEnd on the last saw animation finishes the step, so ItemsCount shows step 1.
		sawn[1].SendMessage("AnimEnd");
		Assert.True(steps[1].activeSelf);
	}

	static GameObject Wash<T>(Action<T, GameObject[], GameObject, GameObject> set) where T : MonoBehaviour, new()
	{
		// Five soap marks lie at x -2 to 2 on row 2, one unit apart, so the moves below step the
		// sponge onto each one.
		GameObject[] soap = Scene.Sprites("soap", 5, -2, 2, 1);
		GameObject wound = Scene.Sprite("wound", 4.5f, 2, false), sponge = Scene.Sprite("sponge", -4, -3, false);
		Drags(sponge, Owner<T>(s => set(s, soap, wound, sponge)));
		Scene.Press(-4, -3);
		for (int x = -2; x <= 2; x++) Scene.Move(x, 2);
		Scene.Release();
		return wound;
	}

	[Fact]
	public void Washing_shows_the_soap_and_scrubbing_five_marks_shows_the_wound_and_finishes_the_step()
	{
		Scene.Begin();
		GameObject[] steps = Steps(2);
		GameObject[] bottles = Scene.Sprites("bottle", 3, -2, -1, 1, false);
		Shampoo shampoo = Scene.Make<Shampoo>("shampoo", 4.5f, 4, s => s.soap = bottles);
		// The three Appear messages stand in for animation events and together must show all three
		// bottles.
		foreach (string appear in new[] { "Appear0", "Appear1", "Appear2" }) shampoo.SendMessage(appear);
		Assert.All(bottles, b => Assert.True(b.activeSelf));

		// Showers on the first step: after all five marks the wound must show and ItemsCount must
		// move to step 1.
		Assert.True(Wash<Showers>((s, soap, wound, sponge) => { s.soap = soap; s.wound = wound; s.detect = sponge; }).activeSelf);
		Assert.True(steps[1].activeSelf);
		// StoneShower on the second step also takes one hint per soap mark and a hints object.
		Assert.True(Wash<StoneShower>((s, soap, wound, sponge) => {
			s.soap = soap; s.wound = wound; s.detect = sponge; s.hint = Scene.Sprites("hint", 5, -2, 3, 1); s.hints = Scene.Sprite("hints", 4.5f, 3, false);
		}).activeSelf);
		Assert.True(ItemsCount.IsWorkDone[1]);
	}

	static void Tray(GameObject item, GameObject tutorial)
	{
		Scene.Make<DragingItems>(item, d => d.tutorials = tutorial);
	}

	[Fact]
	public void Gardening_tills_three_plots_plants_three_seeds_and_watering_three_pots_shows_home()
	{
		Scene.Begin();
		PlayerPrefs.SetInt("RemoveAds", 1);
		// claySprite[1] is the sprite every tilled plot must end up showing, and the one WaterCane
		// also receives.
		Sprite[] claySprite = { new Sprite(), new Sprite() };
		GameObject tools = new GameObject("tools"), seeds = new GameObject("seeds"), hand = Scene.Sprite("hand", 4.5f, 3, false);
		seeds.SetActive(false);
		GameObject[] plots = Scene.Sprites("plot", 3, -2, 2, 2);
		foreach (GameObject p in plots) { p.tag = "clay"; Scene.Make<clayScrip>(p); }
		GameObject can = Scene.Sprite("can", -4, -3, false), spout = Scene.Sprite("spout", -3, -2, true, can);
		GameObject[] pots = Scene.Sprites("pot", 3, -2, 0, 2), flowers = Scene.Sprites("flower", 3, -2, -1, 2, false);
		GameObject water = Scene.Sprite("water", 4.5f, 0, false), home = Scene.Sprite("home", 4.5f, -1, false);
		home.AddComponent<AudioSource>();
		home.AddComponent<Home>().anim = hand;
		can.AddComponent<AudioSource>();
		Scene.Make<WaterCane>(can, w => { w.clayColl = pots; w.flowers = flowers; w.water = water; w.Home = home; w.coll = spout; w.claySprite = claySprite[1]; });
		Tray(can, hand);
		// The can is wired while active and then hidden; the asserts below expect it back only
		// after all three seeds are planted.
		can.SetActive(false);
		GameObject[] seed = Scene.Sprites("seed", 3, -2, -2, 2, false);
		foreach (GameObject s in seed)
		{
			// The seeds sit under the seeds object, which starts hidden, so they only show once
			// tilling is done.
			s.transform.parent = seeds.transform;
			s.AddComponent<Animator>();
			Scene.Make<seedScript>(s, x => { x.parent = seeds; x.waterCane = can; });
		}
		GameObject tool = Scene.Sprite("tool", -4, -3, false, tools);
		Animator tilling = tool.AddComponent<Animator>();
		Scene.Make<hoe>(tool, h => { h.claySprite = claySprite; h.parent = tools; h.seeds = seeds; });
		Tray(tool, hand);

		Scene.Press(-4, -3);
		foreach (GameObject plot in plots)
		{
			// Moving the tool onto a plot must set the tool Animator's isCollided; two
			// AnimClayChange events then stand in for the tilling animation.
			Scene.Move(plot.transform.position.x, 2);
			Assert.True(tilling.GetBool("isCollided"));
			tool.SendMessage("AnimClayChange");
			tool.SendMessage("AnimClayChange");
			Assert.Same(claySprite[1], plot.GetComponent<SpriteRenderer>().sprite);
		}
		Scene.Release();
		// With all three plots tilled, the seeds group shows and the tools group is hidden.
		Assert.True(seeds.activeSelf && !tools.activeSelf);

		// Each seed is tapped and then gets OnAnimator by hand; the last seed's Animator must have
		// start set.
		foreach (GameObject s in seed) { Scene.Tap(s.transform.position.x, -2); s.SendMessage("OnAnimator"); }
		Assert.True(seed[2].GetComponent<Animator>().GetBool("start"));
		Assert.True(can.activeSelf && !seeds.activeSelf);

		Scene.Press(-4, -3);
		// The spout is a child one unit right and one unit up of the can, so moving the can to (x
		// - 1, -1) puts the spout on the pot at (x, 0).
		foreach (GameObject pot in pots) Scene.Move(pot.transform.position.x - 1, -1);
		Assert.True(water.activeSelf);
		Scene.Release();
		Host.Frame();
		Assert.All(flowers, f => Assert.True(f.activeSelf));
		Assert.True(home.activeSelf && !can.activeSelf);
	}

	[Fact]
	public void A_basket_dropped_on_each_of_three_digs_fills_it_and_then_the_hoe_comes_out()
	{
		Scene.Begin();
		GameObject[] digs = Scene.Sprites("dig", 3, -2, 2, 2), baskets = Scene.Sprites("filled", 3, -2, 4, 2, false);
		// The digs start with their renderers off; filling one must turn its renderer back on.
		foreach (GameObject d in digs) d.renderer.enabled = false;
		GameObject hint = Scene.Sprite("hint", 4.5f, 0), hoeOut = Scene.Sprite("hoe", 4.5f, -2, false), soil = Scene.Sprite("soil", 4.5f, 2, false);
		hint.AddComponent<Animator>();
		GameObject basket = Scene.Sprite("basket", -4, -3, false);
		basket.AddComponent<Animator>();
		Tray(basket, Scene.Sprite("hand", 4.5f, 3, false));
		Scene.Make<BasketCollider>(basket, b => { b.digs = digs; b.baskets = baskets; b.hoe = hoeOut; b.hint = hint; });
		BasketsAnim fill = baskets[0].AddComponent<BasketsAnim>();
		fill.hint = hint; fill.basket = basket; fill.dig = digs[0]; fill.fullSoil = soil;
		Scene.Make<HoeAnim>(hoeOut, h => { h.hint = hint; h.basket = basket; h.dig = digs[0]; });

		// The first drop lands on dig 0 at (-2, 2); the filled basket must appear and the dragged
		// basket's renderer must go off.
		Scene.Drag(-4, -3, -2, 2);
		Assert.True(baskets[0].activeSelf && !basket.renderer.enabled);
		// FullSoil and DeactiveGameObj stand in for the fill animation's events; afterwards soil,
		// basket and dig 0 must be visible.
		baskets[0].SendMessage("FullSoil");
		baskets[0].SendMessage("DeactiveGameObj");
		Assert.True(soil.activeSelf && basket.renderer.enabled && digs[0].renderer.enabled);
		// Drops on the other two digs must bring the hoe out and hide the basket; the Hand event
		// swaps them back.
		Scene.Drag(-4, -3, 0, 2);
		Scene.Drag(-4, -3, 2, 2);
		Assert.True(hoeOut.activeSelf && !basket.activeSelf);
		hoeOut.SendMessage("Hand");
		Assert.True(basket.activeSelf && !hoeOut.activeSelf);
	}

	[Fact]
	public void Items_hung_on_the_dragged_rope_drop_into_the_bucket_and_six_finish_the_step()
	{
		Scene.Begin();
		GameObject[] steps = Steps(2);
		// ropeColl is a child of the rope, 1.5 below it, and is the part that touches items and
		// bucket.
		GameObject rope = Scene.Sprite("rope", -4, 3, false), ropeColl = Scene.Sprite("ropeColl", -4, 1.5f, true, rope);
		rope.tag = "Rope";
		Tray(rope, Scene.Sprite("hand", 4.5f, 3, false));
		GameObject bucket = Scene.Sprite("bucket", 3, -3), hint = Scene.Sprite("hint", 4.5f, 4);
		Animator bucketAnim = bucket.AddComponent<Animator>();
		// Six items at y 1, 1.2 apart from x -2.5: -2.5, -1.3, -0.1, 1.1, 2.3 and 3.5.
		GameObject[] items = Scene.Sprites("item", 6, -2.5f, 1, 1.2f);
		foreach (GameObject item in items) Scene.Make<MakingChild>(item, m => { m.rope = rope; m.ropeColl = ropeColl; m.bucketColl = bucket; m.hint = hint; });
		GameObject hue = Scene.Sprite("hue", 4.5f, 1, false);
		Scene.Make<HueClicked>("hueButton", 4.5f, 0, h => h.hue = hue);
		// Tapping the hue button must show hue; it must be hidden again once the step is done.
		Scene.Tap(4.5f, 0);
		Assert.True(hue.activeSelf);

		Scene.Press(-4, 3);
		foreach (GameObject item in items)
		{
			// The rope at y 2.5 puts ropeColl at y 1, the items' row, so the item must become a
			// child of the rope and the bucket Animator must get In.
			Scene.Move(item.transform.position.x, 2.5f);
			Assert.Same(rope.transform, item.transform.parent);
			Assert.True(bucketAnim.GetBool("In") && !hint.activeSelf);
			// The rope at (3, -1.5) puts ropeColl at (3, -3), on the bucket, where the item must
			// drop and disappear.
			Scene.Move(3, -1.5f);
			Assert.False(item.activeSelf);
		}
		Scene.Release();
		Assert.True(steps[1].activeSelf && !hue.activeSelf);
	}

	[Fact]
	public void The_magnet_drop_shows_a_shape_and_a_tray_item_fills_the_slot_of_its_tag()
	{
		Scene.Begin();
		GameObject magnet = Scene.Sprite("magnetItems", 4.5f, 4), tray = Scene.Sprite("tray", 4.5f, 3, false);
		GameObject[] shapes = Scene.Sprites("shape", 8, -4, 4.5f, 1, false);
		// totalItems 5 is what MagnetDrop.items must report after the drop.
		Scene.Make<ItemToActive>("count", 4.5f, 2, i => i.totalItems = 5);
		MagnetDrop drop = Scene.Make<MagnetDrop>("drop", 4.5f, 1, d => { d.magItems = magnet; d.trayItems = tray; d.shapes = shapes; });
		// One frame delivers Start before the animation events are sent by hand.
		Host.Frame();
		drop.SendMessage("Droped");
		drop.SendMessage("ShapeActive");
		Assert.True(tray.activeSelf && !magnet.activeSelf);
		// Exactly one of the eight shapes must be shown.
		Assert.Single(shapes, s => s.activeSelf);
		Assert.Equal(5, MagnetDrop.items);

		GameObject star = Scene.Sprite("star", -4, -3, false), slot = Scene.Sprite("slot", 2, 2, false);
		// The star and the slot share the tag Star; a tray item fills only the slot with its own
		// tag.
		star.tag = slot.tag = "Star";
		slot.renderer.enabled = false;
		Animator filled = slot.AddComponent<Animator>();
		Tray(star, Scene.Sprite("hand", 4.5f, 0, false));
		Scene.Make<Collides>(slot, c => c.trayItem = star);
		// Dropping the star on the slot must turn the slot's renderer on and set Active, and the
		// star must go back to (-4, -3).
		Scene.Drag(-4, -3, 2, 2);
		Assert.True(slot.renderer.enabled && filled.GetBool("Active"));
		Assert.Equal(new Vector3(-4, -3, 0), star.transform.position);
	}

	[Fact]
	public void Hidden_object_search_counts_eight_finds_in_two_shuffled_batches_and_shows_home()
	{
		Scene.Begin();
		// Eight prefabs tagged item0 to item7, matched against the hidden items' tags.
		GameObject[] prefabs = Enumerable.Range(0, 8).Select(i => new GameObject("prefab" + i) { tag = "item" + i }).ToArray();
		Scene.Make<RandomNumber>("random", 4.5f, 4.5f, r => r.objSize = 8);
		Scene.Make<Spawner>("spawner", 4, 3, s => { s.obj = prefabs; s.spawplace = new Vector2[] { new Vector2(0, 0), new Vector2(0, -1), new Vector2(0, -2), new Vector2(0, -3) }; });
		GameObject dialog = new GameObject("dialog"), home = Scene.Sprite("home", 4.5f, -4.5f, false), found = new GameObject("found");
		Scene.Make<RightClick>(Scene.Sprite("tick", 2, -4, false, dialog), r => { r.image = new GameObject("image"); r.anim = found; });
		dialog.SetActive(false);
		GameObject background = Scene.Sprite("background", 0, 0, false);
		// The background sits at z 1 with a 10 by 10 collider, so the tap at (0, 2), away from the
		// hidden items on row -2, hits only it.
		background.transform.position = new Vector3(0, 0, 1);
		background.GetComponent<BoxCollider2D>().size = new Vector2(10, 10);
		Animator wrong = background.AddComponent<Animator>();
		Scene.Make<WrongClick>(background);
		GameObject[] hidden = Scene.Sprites("hidden", 8, -4, -2, 1);
		foreach (GameObject h in hidden)
		{
			// Character 6 of the name is the one right after "hidden", giving each item the tag of
			// the prefab it stands for.
			h.tag = "item" + h.name[6];
			h.AddComponent<AudioSource>();
			Scene.Make<TapItem>(h, t => { t.dialog = dialog; t.spawner = GameObject.Find("spawner"); t.home = home; t.Anim = found; });
		}
		Scene.Make<ItemNoss>("count", 4.5f, 2, n => { n.bubbleStyle = new GUIStyle(); n.fontSize = 5; });
		Host.Frame();

		// A miss must set Wrong on the background's Animator and ask the Android bridge for
		// playSound(1, False).
		Scene.Tap(0, 2);
		Assert.True(wrong.GetBool("Wrong"));
		Assert.Contains(Host.androidCalls, c => c.EndsWith("playSound(1, False)"));

		for (int n = 0; n < 8; n++)
		{
			// Items must be found in the order AppController.prefabs lists them, so each is looked
			// up by that prefab's tag.
			GameObject next = hidden.First(h => h.tag == AppController.prefabs[n].tag);
			Scene.Tap(next.transform.position.x, -2);
			Assert.True(dialog.activeSelf && !next.activeSelf);
			// Home must show only after the eighth find.
			Assert.Equal(n == 7, home.activeSelf);
			// The tick closes the dialog; after 110 frames it must be gone, and the single label
			// drawn in the last frame must read n + 1 out of 8, such as 3/8 after the third find.
			Scene.Tap(2, -4);
			Host.Frames(110);
			Assert.False(dialog.activeSelf);
			Assert.Equal((n + 1) + "/8", Host.labels.Single());
		}
	}

	[Fact]
	public void Dragging_pans_the_camera_vertically_within_its_limits()
	{
		Scene.Begin();
		Transform camera = Camera.main.transform;
		Camera.main.gameObject.AddComponent<MoveCameraVerticle>();
		Scene.Press(0, 0);
		Scene.Move(0, 1);
		// After the first move the camera is at -0.4; after twenty more frames it rests at its
		// lower limit of -5.
		Assert.Equal(-0.4f, camera.position.y, 3);
		Host.Frames(20);
		Assert.Equal(-5f, camera.position.y, 3);
		Scene.Release();
		Scene.Press(0, 0);
		// A new press and a move the other way must pan the camera back up to -1.8 within three
		// frames.
		Scene.Move(0, -2);
		Host.Frames(3);
		Assert.Equal(-1.8f, camera.position.y, 3);
	}
}

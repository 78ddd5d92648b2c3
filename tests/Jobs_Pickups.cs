/*
 * Tests for what the runner picks up on the road and for the people it helps, each built inside
 * StandIn.Build on a reset world. Run makes the camera, ground, sounds and the runner at x -100,
 * the InstantiatorFather hub and an inactive drop point at x 10. Blanks fills unset public
 * reference fields by reflection. Item parks a trigger pickup at y -50, and Tasks wires the task
 * spawner, task item and side-mission spawner to the hub. A test starts a spawner with
 * ClearAndStart and lets time pass until the hub's trigger flag is set. Drop then enables the
 * point, which places the waiting item, and RunTo moves the runner onto it before the checks on
 * StateManager.instanRef. Run must come before Tasks and Hearts, because both read the father
 * field it sets.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 20-24 and 26: what the runner picks up on the road (coins, powers, hearts, task and
/// side-mission items) and the people to help, placed at drop points through InstantiatorFather;
/// and the difficulty rule of LevelProperities.</summary>
public class JobsPickupsTests
{
	/// <summary>
	/// Shared by the helpers and the tests; each Build call replaces them with the objects of the
	/// new world.
	/// </summary>
	static GameObject runner, point;
	static InstantiatorFather father;
	static TasksInstantiate tasks;
	static Task task;
	static Mission2Instantiators side;

	/// <summary>Camera over x 0, ground, sounds, and the runner registered as ButtonsFunctions.Awake does,
	/// standing at x -100; a drop point at x 10 (off until the road brings it) and the spawn hub.</summary>
	static void Run()
	{
		// Order matters here: the runner is registered after the sounds exist, and the hub is
		// created before any spawner is wired to it.
		Scenes.Camera();
		Scenes.Ground();
		Scenes.Sounds();
		// Starts inactive so a task test can see a won step switch it on.
		StateManager.instanRef.WinCounter2Panel = new GameObject("StepWonPanel");
		StateManager.instanRef.WinCounter2Panel.SetActive(false);
		// The runner starts at x -100, far from the drop point at x 10, so nothing is picked up
		// until a test moves it.
		runner = Scenes.Runner(new Vector3(-100, 0.5f, 0), true).gameObject;
		father = new GameObject("InstantiatorFather").AddComponent<InstantiatorFather>();
		point = new GameObject("DropPoint");
		point.transform.position = new Vector3(10, 0, 0);
		point.AddComponent<SpriteRenderer>();
		// The drop component is pointed at its own object, so whatever the hub drops lands at (10,
		// 0, 0). The tests compare item positions with point.transform.position.
		point.AddComponent<PlaceToDropInitiate>().thePos = point;
		// Off so the first frame after Build drops nothing; Drop is the only thing that switches
		// it on.
		point.SetActive(false);
	}

	/// <summary>Gives every unset GameObject, Animator, Text, SpriteRenderer and ObstacleSpriteLayer
	/// field a blank object, where a scene holds art and UI.</summary>
	static T Blanks<T>(T c) where T : MonoBehaviour
	{
		// GetFields with no flags returns only public fields, so private fields are never filled.
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			// Fields that are already set are kept, so Blanks can run on a component after part of
			// its wiring is done.
			if (f.GetValue(c) != null) continue;
			// Each blank is a new, active root object named after its field, so a test can check
			// its activeSelf, as the OkUnlock and OkNormal checks do.
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name));
			else if (f.FieldType == typeof(Animator) || f.FieldType == typeof(Text) || f.FieldType == typeof(SpriteRenderer))
				f.SetValue(c, new GameObject(f.Name).AddComponent(f.FieldType));
			else if (f.FieldType == typeof(ObstacleSpriteLayer))
			{
				GameObject g = new GameObject(f.Name);
				// The layer gets a SpriteRenderer on the same object, the same pairing the powers
				// test builds by hand.
				g.AddComponent<ObstacleSpriteLayer>().sRenderer = g.AddComponent<SpriteRenderer>();
				// The chained assignment above yields the SpriteRenderer and not the layer, so the
				// layer is fetched back with GetComponent.
				f.SetValue(c, g.GetComponent<ObstacleSpriteLayer>());
			}
		}
		return c;
	}

	/// <summary>A pickup with its trigger, parked under an object below the road.</summary>
	static T Item<T>(string name) where T : MonoBehaviour
	{
		// The parent sits at y -50, under the road. Tests that expect a pickup to be put away
		// check that it is back at y -50.
		GameObject park = new GameObject(name + "Park");
		park.transform.position = new Vector3(0, -50, 0);
		GameObject g = new GameObject(name);
		g.transform.SetParent(park.transform);
		// A local position of zero puts the pickup at world (0, -50, 0) until the hub moves it.
		g.transform.localPosition = Vector3.zero;
		// A trigger collider lets the runner's overlap count as a pickup without a physical push.
		g.AddComponent<BoxCollider>().isTrigger = true;
		return Blanks(g.AddComponent<T>());
	}

	/// <summary>The task item and its spawner, HUD and side-mission spawner, as the run scene holds them.</summary>
	static void Tasks()
	{
		// One chained assignment registers the side-mission spawner on the hub and keeps it in the
		// shared field.
		side = father.TheMission2 = new GameObject("Mission2").AddComponent<Mission2Instantiators>();
		side.Parent = father;
		// Blanks runs before the rest of the wiring, because the next lines use objects it
		// creates, such as KeepItEnable and TheTimesUpPanel.
		tasks = father.TheTasks = Blanks(new GameObject("Tasks").AddComponent<TasksInstantiate>());
		tasks.theInstantiateFather = father;
		tasks.Mission2Instantiatorss = side;
		tasks.TheTaskUIHowMany = new GameObject("HowMany").AddComponent<GiftsAndNeed>();
		tasks.theShade = tasks.KeepItEnable.AddComponent<ShadowManagerObstacles>();
		// Hidden so the side-mission test can see the panel appear when the clock runs out.
		tasks.TheTimesUpPanel.SetActive(false);
		task = new GameObject("Task").AddComponent<Task>();
		task.transform.SetParent(tasks.KeepItEnable.transform);
		task.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		tasks.TheTask = Blanks(task);
		// Reads Object1 to Object10 by name and moves them under the task item, hidden. The
		// spawner's choice then shows as a single active object: Object2 for TASK 2, or Object5
		// for TASK 5.
		for (int i = 1; i <= 10; i++)
		{
			GameObject item = (GameObject)typeof(TasksInstantiate).GetField("Object" + i).GetValue(tasks);
			item.transform.SetParent(task.transform);
			item.SetActive(false);
		}
		task.TaskInstantiator = tasks;
		task.TheMission2Instantiators = side;
		GameObject panels = new GameObject("Panels");
		panels.SetActive(false);
		// A single TimerForWinning serves as all four timer references. Its object is inactive, so
		// Unity sends these components no Start or Update, yet they can still be reached by
		// reference.
		task.TheTaskTimer = task.TheDistanceTimer = task.TheCoinsTimer = task.TheTimeTimer = panels.AddComponent<TimerForWinning>();
		task.TheWinningUI = panels.AddComponent<WinningUIManagers>();
		task.TheLevelManager = panels.AddComponent<LevelsManagers>();
	}

	/// <summary>The road brings the drop point into view.</summary>
	static void Drop()
	{
		// Switching off first and stepping makes the next enable a real off-to-on change, even
		// when an earlier Drop left the point on. The rule test calls Drop twice in a row.
		point.SetActive(false);
		StandIn.Step();
		point.SetActive(true);
		StandIn.Step();
	}

	/// <summary>The runner comes from behind and reaches x.</summary>
	static void RunTo(float x)
	{
		// Going back to x -100 and stepping first takes the runner out of any trigger it is
		// standing in. The move to x then counts as a new entry, even when an earlier RunTo
		// already used the same x.
		runner.transform.position = new Vector3(-100, 0.5f, 0);
		StandIn.Step();
		runner.transform.position = new Vector3(x, 0.5f, 0);
		StandIn.Step();
	}

	/// <summary>
	/// Makes one coin at local x inside a group, with its follower and animator on the same object.
	/// The coin test uses local x 0 and 8.
	/// </summary>
	static AngelCollect Coin(GameObject group, float x)
	{
		GameObject g = new GameObject("Coin");
		g.transform.SetParent(group.transform);
		g.transform.localPosition = new Vector3(x, 0, 0);
		AngelCollect coin = g.AddComponent<AngelCollect>();
		// Kept by the editor (the script runs in edit mode) as the scene is saved.
		coin.Local = new Vector2(x, 0);
		coin.follow = g.AddComponent<AngelsFollow>();
		coin.follow.TheParent = g;
		coin.AngelSpriteAnim = g.AddComponent<Animator>();
		return coin;
	}

	[Fact]
	public void Job20_CoinsAreCollectedCountedAndPulledByTheMagnet()
	{
		// Each test starts from a reset world, so the counters read below start from the reset
		// values.
		Fresh.World();
		GameObject group = null;
		AngelCollect near = null, far = null;
		Text counter = null;
		RoadLists lists = null;
		StandIn.Build(() =>
		{
			Run();
			lists = new GameObject("RoadLists").AddComponent<RoadLists>();
			group = new GameObject("Coins");
			// The group starts off and sits in the StandardCoins2 pool. The CoinsPercentage spot
			// at x 20 is expected to take it out of that pool, move it to x 20 and switch it on.
			group.SetActive(false);
			AlertCoinsPrefabs alert = group.AddComponent<AlertCoinsPrefabs>();
			alert.Coins = new[] { near = Coin(group, 0), far = Coin(group, 8) };
			alert.CoinsAnim = new[] { near.AngelSpriteAnim, far.AngelSpriteAnim };
			lists.StandardCoins2.Add(group);
			GameObject spot = new GameObject("CoinSpot");
			spot.transform.position = new Vector3(20, 0, 0);
			spot.AddComponent<SpriteRenderer>();
			spot.AddComponent<CoinsPercentage>();
			ListOfAnimators animators = new GameObject("Animators").AddComponent<ListOfAnimators>();
			animators.Coins = animators.gameObject.AddComponent<Animator>();
			// Gives the shared Animators object a controller that is not null; the near coin's
			// animator is then expected to have one too.
			animators.Coins.runtimeAnimatorController = new RuntimeAnimatorController();
			PlayNewAngelCounter hud = new GameObject("CoinsHud").AddComponent<PlayNewAngelCounter>();
			hud.TheText = counter = hud.gameObject.AddComponent<Text>();
			StateManager.instanRef.CoinsCounterInPlay = hud;
		});
		StandIn.Step();
		Assert.True(group.activeSelf);
		Assert.Equal(20, group.transform.position.x);
		Assert.Empty(lists.StandardCoins2);
		Assert.NotNull(near.AngelSpriteAnim.runtimeAnimatorController);

		// At x 20 the runner overlaps only the near coin, at local 0. The far coin is at x 28, so
		// the counts reach 1, not 2.
		RunTo(20);
		StateManager s = StateManager.instanRef;
		Assert.Equal(1, s.NewAngels);
		Assert.Equal(1, s.AllAngels);
		Assert.Equal("1", counter.text);
		Assert.Contains("Start", near.AngelSpriteAnim.triggers);
		Assert.Equal(1, s.TheListOfSounds.CoinsSound.plays);

		// With the magnet on, half a second brings the far coin from x 28 to below x 21. It is
		// collected, and both counts rise to 2.
		s.Power_bool_Magnet = true;
		StandIn.Run(0.5f);
		Assert.Equal(2, s.NewAngels);
		Assert.Equal(2, s.AllAngels);
		Assert.Equal("2", counter.text);
		Assert.True(far.transform.position.x < 21);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job20_RuleAPassedCoinGroupGoesBackToItsPoolForTheNextSpot()
	{
		Fresh.World();
		RoadLists lists = null;
		StandIn.Build(() =>
		{
			Run();
			lists = new GameObject("RoadLists").AddComponent<RoadLists>();
			// Each of the three pools holds a single group, so a second spot of a kind can be
			// served only if the first spot's group went back to its pool.
			foreach (List<GameObject> pool in new[] { lists.StandardCoins1, lists.StandardCoins2, lists.StandardCoins3 }) pool.Add(new GameObject("Coins"));
			// Two spots of each kind, 100 apart, for pools of one group each.
			for (int i = 0; i < 6; i++)
			{
				GameObject spot = new GameObject("CoinSpot");
				spot.transform.position = new Vector3(100 * i, 0, 0);
				spot.AddComponent<SpriteRenderer>();
				// i % 3 cycles through the spot kinds. CoinsPercentage1 sits at x 0 and 300,
				// CoinsPercentage at 100 and 400, and CoinsPercentageOthers at 200 and 500,
				// matching the pools StandardCoins1, 2 and 3.
				spot.AddComponent(new[] { typeof(CoinsPercentage1), typeof(CoinsPercentage), typeof(CoinsPercentageOthers) }[i % 3]);
			}
		});
		GameObject[] groups = { lists.StandardCoins1[0], lists.StandardCoins2[0], lists.StandardCoins3[0] };
		for (int i = 0; i < 6; i++)
		{
			// Camera and runner move together by 100 each step, so only the spot at 100 * i is in
			// view, and the group used 300 units back has been passed.
			Camera.main.transform.position = runner.transform.position = new Vector3(100 * i, 0.5f, 0);
			StandIn.Step();
			Assert.True(groups[i % 3].activeSelf);
			Assert.Equal(100 * i, groups[i % 3].transform.position.x);
		}
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job21_APowerIsPickedUpTimedAndExpires()
	{
		Fresh.World();
		PowersInstantiate1 powers = null;
		PowerMagnet magnet = null;
		PowersTimers timers = null;
		MainParController bars = null;
		StandIn.Build(() =>
		{
			Run();
			timers = runner.AddComponent<PowersTimers>();
			// Only the public GameObject fields of PowersTimers get blanks, such as Magnet, whose
			// activeSelf shows the timer on screen.
			foreach (FieldInfo f in typeof(PowersTimers).GetFields())
				if (f.FieldType == typeof(GameObject)) f.SetValue(timers, new GameObject(f.Name));
			StateManager.instanRef.DobrjyPowers = timers;
			powers = father.ThePowers = new GameObject("Powers").AddComponent<PowersInstantiate1>();
			powers.Parent = father;
			magnet = Item<PowerMagnet>("Magnet");
			magnet.PowersInstantiator = powers;
			magnet.Thepowers = bars = new GameObject("Bars").AddComponent<MainParController>();
			// Three bar slots, each inactive and set up for "Magnet". The pickup is expected to
			// switch on the slot at index 2 and set its Pos1.
			bars.Sons2 = new GameObject[3];
			bars.SonsPowerBars = new PowerBar[3];
			bars.SonsAnims = new Animator[3];
			for (int i = 0; i < 3; i++)
			{
				(bars.Sons2[i] = new GameObject("Bar" + i)).SetActive(false);
				PowerBar bar = bars.SonsPowerBars[i] = Blanks(bars.Sons2[i].AddComponent<PowerBar>());
				bar.PowerName = "Magnet";
				bars.SonsAnims[i] = bar.Anim;
			}
			powers.Objects = new[] { magnet.gameObject };
			ObstacleSpriteLayer layer = magnet.gameObject.AddComponent<ObstacleSpriteLayer>();
			layer.sRenderer = magnet.gameObject.AddComponent<SpriteRenderer>();
			// The same one-element array serves as both TheItems and TheShades.
			powers.TheItems = powers.TheShades = new[] { layer };
			powers.ShadowManager = new[] { Blanks(magnet.gameObject.AddComponent<ShadowManagerObstacles>()) };
		});
		// ClearAndStart and three seconds of time are enough for the spawner to raise
		// PowersTrigger. Drop then places the magnet and clears the flag.
		powers.ClearAndStart();
		StandIn.Run(3);
		Assert.True(father.PowersTrigger);
		Drop();
		Assert.Equal(point.transform.position, magnet.transform.position);
		Assert.False(father.PowersTrigger);

		RunTo(10);
		StateManager s = StateManager.instanRef;
		Assert.True(s.Power_bool_Magnet);
		Assert.True(s.DobrjyAnim.GetBool("Magnet"));
		Assert.True(bars.Sons2[2].activeSelf);
		Assert.True(bars.SonsPowerBars[2].Pos1);
		Assert.True(s.TheListOfSounds.PowerCollectSound.isPlaying);
		// After a pickup the spawner is already invoking Spawn again for the next power.
		Assert.True(powers.IsInvoking("Spawn"));
		StandIn.Run(0.5f);
		Assert.True(timers.Magnet.activeSelf);

		// 0.5 s plus 14 s after pickup the magnet still holds; one second later it is off. This
		// puts its end between 14.5 s and 15.5 s after pickup.
		StandIn.Run(14);
		Assert.True(s.Power_bool_Magnet);
		StandIn.Run(1);
		Assert.False(s.Power_bool_Magnet);
		Assert.False(timers.Magnet.activeSelf);
		Assert.False(s.DobrjyAnim.GetBool("Magnet"));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job22_AHeartPickupAddsAHeart()
	{
		Fresh.World();
		HeartsInstantiate1 hearts = null;
		Heart heart = null;
		Animator hud = null;
		StandIn.Build(() =>
		{
			Run();
			heart = Item<Heart>("Heart");
			hearts = father.TheHearts = new GameObject("Hearts").AddComponent<HeartsInstantiate1>();
			hearts.Parent = father;
			hearts.TheHeart = heart.gameObject;
			heart.HeartsInstantiator = hearts;
			// The heart counter text sits on the blank TheUiAnim1 object; the HUD animator checked
			// later is the blank TheUiAnim2.
			heart.HeartCounter = heart.TheUiAnim1.gameObject.AddComponent<PlayHowManyHeart>();
			heart.HeartCounter.gui = heart.TheUiAnim1.gameObject.AddComponent<Text>();
			hud = heart.TheUiAnim2;
			hud.gameObject.AddComponent<HeartIncrease>();
		});
		hearts.ClearAndStart();
		// Sixty seconds of running are enough for the heart spawner to raise HeartsTrigger.
		StandIn.Run(60);
		Assert.True(father.HeartsTrigger);
		Drop();
		Assert.Equal(point.transform.position, heart.transform.position);

		RunTo(10);
		StateManager s = StateManager.instanRef;
		// The reset world starts with one heart, so a single pickup gives 2, and the counter text
		// shows "2".
		Assert.Equal(2, s.Hearts);
		Assert.Equal("2", heart.HeartCounter.gui.text);
		Assert.True(s.TheListOfSounds.HeartSound.isPlaying);
		// After the pickup the heart is back at y -50 under its parking object, ready for the next
		// drop.
		Assert.Equal(-50, heart.transform.position.y);
		Assert.True(hearts.IsInvoking("Spawn"));
		StandIn.Run(0.7f);
		Assert.Contains("Start", hud.triggers);
		Assert.False(s.PlaySceneHeart);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job23_TaskItemsAdvanceTheStepAndTheLastStepOpensTheNextTaskAndArea()
	{
		Fresh.World();
		StandIn.Build(() => { Run(); Tasks(); });
		StateManager s = StateManager.instanRef;
		// TASK 2 reads index 1 of the per-task arrays: step 1, the side mission already done, and
		// two items already counted.
		s.TASK = 2;
		s.Level[1] = 1;
		s.Mission1Finished[1] = true;
		s.ObjectiveItemCount[1] = 2;
		tasks.ClearAndStart();
		// 116 s in 0.1 s steps lets the task spawner raise TaskTrigger.
		StandIn.Run(116, 0.1f);
		Assert.True(father.TaskTrigger);
		Drop();
		Assert.Equal(point.transform.position, task.transform.position);
		Assert.True(tasks.Object2.activeSelf);

		RunTo(10);
		// The pickup moves step 1 to step 2, resets the item count to 0, sets
		// ObjectiveItemCountForTask to 1 and raises totalQuaretecs to 1.
		Assert.Equal(2, s.Level[1]);
		Assert.Equal(0, s.ObjectiveItemCount[1]);
		Assert.Equal(1, s.ObjectiveItemCountForTask[1]);
		Assert.Equal(1, s.totalQuaretecs);
		Assert.False(tasks.Object2.activeSelf);
		Assert.True(s.GeneralPeopleHelping);
		Assert.Equal("/20", tasks.CoinsLabel2Edit.text);
		StandIn.Run(1.1f);
		Assert.True(s.WinCounter2Panel.activeSelf);

		// The third step, one item short, with time left.
		s.Level[1] = 3;
		// Step 3 with 4 items needed: the pickup supplies the one still missing, and 100 s remain
		// on the clock.
		s.ItemsForMission3 = 4;
		s.TimerSeconds = 100;
		RunTo(10);
		Assert.Equal(4, s.Level[1]);
		Assert.Equal(3, s.TASK);
		Assert.Equal(1, s.Level[2]);
		// Completing the task moves on to TASK 3 at step 1 and raises totalQuaretecs from 1 to 6.
		// OldDamas unlocks while Water stays locked.
		Assert.Equal(6, s.totalQuaretecs);
		Assert.False(s.OldDamasLocked);
		Assert.True(s.WaterLocked);
		Assert.True(task.TheWinningUI.NewLevelUnlocked);
		Assert.True(task.OkUnlock.activeSelf);
		Assert.False(task.OkNormal.activeSelf);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job24_SideMissionsOfDistanceCoinsAndTime()
	{
		Fresh.World();
		DistanceItem distance = null;
		ExtraCoins coins = null;
		Timer timer = null;
		StandIn.Build(() =>
		{
			Run();
			Tasks();
			side.TheDistanceItem = distance = Item<DistanceItem>("DistanceItem");
			distance.disableDistanceItemss = distance.gameObject.AddComponent<DisableDistanceItem>();
			side.TheExtraCoins = coins = Item<ExtraCoins>("MissionCoin");
			coins.disableExtraCoinsItemss = coins.gameObject.AddComponent<DisableExtraCoinsItem>();
			side.TheTimerItem = tasks.TheTimersss = timer = Item<Timer>("TimerItem");
			timer.disableTimerItemss = timer.gameObject.AddComponent<DisableTimerItems>();
			timer.TheTaskInstantiator = tasks;
			ExtraMissionCoinsUI hud = new GameObject("MissionCoinsHud").AddComponent<ExtraMissionCoinsUI>();
			hud.TheText = hud.gameObject.AddComponent<Text>();
			StateManager.instanRef.PeopleCoinsCounterInPlay = hud;
			StateManager.instanRef.PlayMenueState = "Play";
		});
		StateManager s = StateManager.instanRef;
		// At step 1, CheckForMission23 sets DistanceDone to 200.
		tasks.CheckForMission23();
		Assert.Equal(200, s.DistanceDone);
		side.ClearAndStart();
		StandIn.Run(10);
		Drop();
		Assert.Equal(point.transform.position, distance.transform.position);
		// DistanceDone is set to 40 before the pickup. Afterwards the side mission is finished,
		// the counter is back at 0 and the label reads "Completed".
		s.DistanceDone = 40;
		RunTo(10);
		Assert.True(s.Mission1Finished[0]);
		Assert.Equal(0, s.DistanceDone);
		Assert.Equal("Completed", tasks.DistancelabelEdit.text);

		// Step 2 asks for 15 mission coins; one is missing.
		s.Level[0] = 2;
		tasks.CheckForMission23();
		// Step 2 needs 15 coins, so a count of 14 leaves one coin for the pickup. The HUD then
		// reads "15" and the coin sprite is hidden.
		s.CoinsForMission2 = 14;
		side.ClearAndStart();
		StandIn.Run(10);
		Drop();
		Assert.Equal(point.transform.position, coins.transform.position);
		RunTo(10);
		Assert.True(s.Misssion2Finished[0]);
		Assert.Equal("15", s.PeopleCoinsCounterInPlay.TheText.text);
		Assert.False(coins.TheCoinsSprite.enabled);

		// Step 3 counts down 300 s; a timer item adds 10.
		s.Level[0] = 3;
		tasks.CheckForMission23();
		Assert.Equal(300, s.TimerSeconds);
		side.ClearAndStart();
		StandIn.Run(10);
		Drop();
		Assert.Equal(point.transform.position, timer.transform.position);
		float left = s.TimerSeconds;
		RunTo(10);
		// The range from left + 9.9 to left + 10 allows for the clock ticking down during the
		// pickup frame.
		Assert.InRange(s.TimerSeconds, left + 9.9f, left + 10);
		// With 0.1 s left, half a second runs the clock out: the times-up panel shows and time
		// stops. TimesUp then restarts time and resets the clock to 300.
		s.TimerSeconds = 0.1f;
		StandIn.Run(0.5f);
		Assert.True(tasks.TheTimesUpPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		tasks.TimesUp();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(300, s.TimerSeconds);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job26_PeopleToHelpAppearAtADropPoint()
	{
		Fresh.World();
		GameObject children = null;
		PeopleMakeHappy kid = null;
		ABovePeopleItems above = null;
		StandIn.Build(() =>
		{
			Run();
			// Blanks(father) gives the hub blank people groups, which are then switched off so the
			// drop visibly enables one of them.
			Blanks(father);
			foreach (GameObject people in new[] { father.Khtear, father.Woman, father.Children, father.ThePeopleWaterRock, father.ThePeopleWaterRockToHelpSunk })
				people.SetActive(false);
			children = father.Children;
			kid = Blanks(new GameObject("Kid").AddComponent<PeopleMakeHappy>());
			kid.transform.SetParent(children.transform);
			kid.TheFather = children;
			kid.TheChildSounds = Blanks(kid.gameObject.AddComponent<ChildSounds>());
			kid.TheChildSounds.soud1 = new GameObject("Laugh").AddComponent<AudioSource>();
			above = kid.gameObject.AddComponent<ABovePeopleItems>();
			above.theItems = new GameObject[10];
			for (int i = 0; i < 10; i++) above.theItems[i] = new GameObject("Item" + (i + 1));
			// ForChildrenHelp asks for the children group at the next drop, and task 1 selects the
			// first item above them.
			StateManager.instanRef.ForChildrenHelp = true;
			StateManager.instanRef.TaskOfItemsAbovePeople = 1;
		});
		Drop();
		Assert.True(children.activeSelf);
		Assert.Equal(point.transform.position, children.transform.position);
		Assert.False(StateManager.instanRef.ForChildrenHelp);
		// Only theItems[0] shows for TaskOfItemsAbovePeople 1, and the flag is cleared once the
		// children are placed.
		Assert.True(above.theItems[0].activeSelf);
		Assert.False(above.theItems[1].activeSelf);
		Assert.False(kid.TheAnim.GetBool("Start"));

		// The runner is put at x 0, not at the drop point at x 10, yet 0.2 s later the kid's
		// animation has started and the laugh is playing.
		runner.transform.position = new Vector3(0, 0.5f, 0);
		StandIn.Run(0.2f);
		Assert.True(kid.TheAnim.GetBool("Start"));
		Assert.True(kid.TheChildSounds.soud1.isPlaying);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job14_LevelHardRisesEvery55SecondsOfRunningUpTo8X()
	{
		Fresh.World();
		LevelProperities difficulty = null;
		StandIn.Build(() =>
		{
			Run();
			// The runner's body is left to physics with gravity off, so it keeps its height.
			Rigidbody rb = runner.GetComponent<Rigidbody>();
			rb.isKinematic = false;
			rb.useGravity = false;
			difficulty = new GameObject("Properities").AddComponent<LevelProperities>();
		});
		StateManager s = StateManager.instanRef;
		// Without Played, 3 s of running leave the level at "Easy".
		StandIn.Run(3, 0.1f);
		Assert.Equal("Easy", s.LevelHard);
		s.Played = true;
		// From Played: 1.5 s gives "2X". At 53.5 s it is still "2X", and at 58.5 s it is "4X".
		StandIn.Run(1.5f, 0.1f);
		Assert.Equal("2X", s.LevelHard);
		StandIn.Run(52, 0.1f);
		Assert.Equal("2X", s.LevelHard);
		StandIn.Run(5, 0.1f);
		Assert.Equal("4X", s.LevelHard);

		// A fall stops the runner: the stand still does not count.
		s.DobrjyMovem.LosesDown();
		StandIn.Run(60, 0.1f);
		Assert.Equal("4X", s.LevelHard);
		s.DobrjyMovem.reliving();
		StandIn.Run(112, 0.1f);
		Assert.Equal("8X", s.LevelHard);
		// Sixty more seconds stay at "8X", the highest value, and checkForStart sets it back to
		// "Easy".
		StandIn.Run(60, 0.1f);
		Assert.Equal("8X", s.LevelHard);
		difficulty.checkForStart();
		Assert.Equal("Easy", s.LevelHard);
		Assert.Empty(Debug.errors);
	}

	/// <summary>
	/// Wires a heart and its spawner as the heart pickup test does, without the HUD animator. One
	/// chained assignment sets both the hub's and the heart's spawner reference.
	/// </summary>
	static Heart Hearts()
	{
		Heart heart = Item<Heart>("Heart");
		HeartsInstantiate1 hearts = father.TheHearts = heart.HeartsInstantiator = new GameObject("Hearts").AddComponent<HeartsInstantiate1>();
		hearts.Parent = father;
		hearts.TheHeart = heart.gameObject;
		heart.HeartCounter = heart.TheUiAnim1.gameObject.AddComponent<PlayHowManyHeart>();
		heart.HeartCounter.gui = heart.TheUiAnim1.gameObject.AddComponent<Text>();
		return heart;
	}

	[Fact]
	public void Job23_RuleOneItemADropPointTaskFirstAndTask5OnlyOnWater()
	{
		Fresh.World();
		Heart heart = null;
		StandIn.Build(() => { Run(); Tasks(); heart = Hearts(); });
		StateManager s = StateManager.instanRef;
		// TASK 5 at step 1, with both the task flag and the heart flag raised before the same
		// drop.
		s.TASK = 5;
		s.Level[4] = 1;
		father.TaskTrigger = father.HeartsTrigger = true;
		Drop();
		// Off the water road the heart takes the point. Object5 stays hidden and TaskTrigger
		// remains set.
		Assert.Equal(point.transform.position, heart.transform.position);
		Assert.False(tasks.Object5.activeSelf);
		Assert.True(father.TaskTrigger);

		// On the water road the task item takes the point first and its flag clears. HeartsTrigger
		// stays set, because a point holds one item.
		s.PenetratedRoadType = "Water";
		father.HeartsTrigger = true;
		Drop();
		Assert.True(tasks.Object5.activeSelf);
		Assert.Equal(point.transform.position, task.transform.position);
		Assert.False(father.TaskTrigger);
		Assert.True(father.HeartsTrigger);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job23_RuleStepsWaitForTheirSideMissionAndClockAndTasks5_7_9OpenAreas()
	{
		Fresh.World();
		StandIn.Build(() => { Run(); Tasks(); });
		StateManager s = StateManager.instanRef;
		// Task 1 at step 1 with one item counted: the pickup brings the count to 2 but leaves the
		// step at 1, and it sets ForChildrenHelp.
		s.ObjectiveItemCount[0] = 1;
		RunTo(0);
		Assert.Equal(2, s.ObjectiveItemCount[0]);
		Assert.Equal(1, s.Level[0]);
		Assert.True(s.ForChildrenHelp);
		// The step moves to 2 only when CheckForWiningMission1 is called.
		s.DobrjyMovem.CheckForWiningMission1();
		Assert.Equal(2, s.Level[0]);

		s.Level[0] = 3;
		s.ItemsForMission3 = 3;
		// At step 3 with the clock at 0 the pickup changes nothing: the step stays 3 and TASK
		// stays 1.
		s.TimerSeconds = 0;
		RunTo(0);
		Assert.Equal(3, s.Level[0]);
		Assert.Equal(1, s.TASK);

		// For next = 5, for example: TASK 4, step 3 at index 3, 6 items needed and 100 s left, so
		// the pickup opens TASK 5. 7 and 9 follow the same way.
		foreach (int next in new[] { 5, 7, 9 })
		{
			s.TASK = next - 1;
			s.Level[next - 2] = 3;
			s.ItemsForMission3 = next + 1;
			s.TimerSeconds = 100;
			RunTo(0);
			Assert.Equal(next, s.TASK);
		}
		// Opening tasks 5, 7 and 9 unlocks the Water, Egypt and Mummy areas, and the sub-road
		// becomes "Mono".
		Assert.False(s.WaterLocked);
		Assert.False(s.EgyptLocked);
		Assert.False(s.MummyLocked);
		Assert.Equal("Mono", s.PenetratedSubRoadType);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job24_RuleSideItemsComeOnlyForWhatTheStepStillNeeds()
	{
		Fresh.World();
		ExtraCoins coins = null;
		StandIn.Build(() =>
		{
			Run();
			Tasks();
			side.TheExtraCoins = coins = Item<ExtraCoins>("MissionCoin");
			coins.disableExtraCoinsItemss = coins.gameObject.AddComponent<DisableExtraCoinsItem>();
			side.TheDistanceItem = Item<DistanceItem>("DistanceItem");
		});
		StateManager s = StateManager.instanRef;
		// With step 1's side mission finished, 11 s of running bring no side item.
		s.Mission1Finished[0] = true;
		side.ClearAndStart();
		StandIn.Run(11);
		Assert.False(father.Mission2Trigger);

		// Step 2 still needs coins, so the flag rises and the mission coin is dropped.
		s.Level[0] = 2;
		side.ClearAndStart();
		StandIn.Run(11);
		Assert.True(father.Mission2Trigger);
		Drop();
		Assert.Equal(point.transform.position, coins.transform.position);
		// Once the step moves to 3 the coin is no longer needed, and within 0.3 s it is back at y
		// -50.
		s.Level[0] = 3;
		StandIn.Run(0.3f);
		Assert.Equal(-50, coins.transform.position.y);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job22_RuleAPassedHeartIsParkedAndAskedForAgain()
	{
		Fresh.World();
		Heart heart = null;
		StandIn.Build(() => { Run(); heart = Hearts(); });
		father.HeartsTrigger = true;
		Drop();
		Assert.Equal(point.transform.position, heart.transform.position);
		// A SpriteRenderer gives the heart a visibility to lose when the camera moves away.
		heart.gameObject.AddComponent<SpriteRenderer>();
		StandIn.Step();
		// Runner and camera move to x 60, past the heart at x 10. The heart is parked again
		// without being picked up, the count stays 1, and a new spawn is already scheduled.
		runner.transform.position = new Vector3(60, 0.5f, 0);
		Camera.main.transform.position = new Vector3(60, 0, 0);
		StandIn.Step();
		Assert.Equal(-50, heart.transform.position.y);
		Assert.Equal(1, StateManager.instanRef.Hearts);
		Assert.True(father.TheHearts.IsInvoking("Spawn"));
		Assert.Empty(Debug.errors);
	}
}

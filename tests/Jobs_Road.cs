/*
 * Tests for road pieces and area obstacles drawn from the RoadLists pools. Runner builds the
 * camera, ground, sounds, lose flow and the runner with its splash at x -100, and Lists makes the
 * tagged pool holder. Pooled makes an inactive piece with a first child, sets its pool script's
 * roadList by reflection and adds the piece to a pool list. Spot places a visible road manager. A
 * test steps frames, checks that a piece left its pool, moved to its spot and switched on, then
 * moves the runner in. AssertLost checks the lose sequence, and switching a piece off is expected
 * to return it to its pool. Further tests cover draw rules, obstacle exceptions, rearming, a ramp
 * and four minutes of the full scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Jobs 9, 11, 12, 13: road pieces and each area's obstacles drawn from the RoadLists pools.</summary>
public class JobsRoadTests
{
	/// <summary>
	/// Start and reset position, far from the spots at x 10, 15 and -15.
	/// </summary>
	static Vector3 Far = new Vector3(-100, 0.5f, 0);

	/// <summary>A camera over x 0, a ground box, the scene's sounds and lose panel, and the runner
	/// registered as ButtonsFunctions.Awake does; it stands on the ground (top y -0.5) at x -100.</summary>
	static GameObject Runner()
	{
		Scenes.Camera();
		Scenes.Ground();
		Scenes.Sounds();
		Scenes.LoseFlow();
		MovementController m = Scenes.Runner(Far, true, -0.9f);
		m.theSplach = new GameObject("Splash").AddComponent<WaterSplash>();
		m.theSplach.TheSplach = new GameObject("SplashFx");
		return m.gameObject;
	}

	static RoadLists Lists()
	{
		// The tag is set in the initializer, before the RoadLists component is added.
		GameObject g = new GameObject("RoadLists") { tag = "RoadList" };
		return g.AddComponent<RoadLists>();
	}

	/// <summary>A pooled piece, parked and off as a scene holds it, with its pool script wired and a first child.</summary>
	static GameObject Pooled<T>(string name, RoadLists lists, List<GameObject> pool) where T : MonoBehaviour
	{
		GameObject g = new GameObject(name);
		// The piece is switched off before its pool script is added, so Unity calls neither Awake
		// nor OnEnable on it here.
		g.SetActive(false);
		// The first child stands for the piece's art. The bomb uses it as its body and the mummy
		// as its walker, both through GetChild(0).
		new GameObject(name + "Art").transform.SetParent(g.transform);
		// roadList is read as a public field of T; the SetValue call throws if T has no such
		// field.
		typeof(T).GetField("roadList").SetValue(g.AddComponent<T>(), lists);
		pool.Add(g);
		return g;
	}

	static GameObject Trigger(string name, GameObject parent)
	{
		GameObject g = new GameObject(name);
		// A null parent leaves the trigger at the scene root.
		if (parent != null) g.transform.SetParent(parent.transform);
		g.AddComponent<BoxCollider>().isTrigger = true;
		return g;
	}

	/// <summary>A spot on the road that becomes visible in the first frame.</summary>
	static T Spot<T>(float x) where T : MonoBehaviour
	{
		GameObject g = new GameObject(typeof(T).Name);
		g.transform.position = new Vector3(x, 0, 0);
		// The SpriteRenderer lets the camera over x 0 see the spot in the first frame.
		g.AddComponent<SpriteRenderer>();
		return g.AddComponent<T>();
	}

	/// <summary>The runner reaches x (on the ground, middle lane) and the physics step sees it.</summary>
	static void RunTo(GameObject runner, float x)
	{
		runner.transform.position = new Vector3(x, 0.5f, 0);
		StandIn.Step();
	}

	static void AssertLost()
	{
		StateManager s = StateManager.instanRef;
		// Death is already set on contact. The lose panel, stopped time, obstacle sound and
		// MinusOne trigger are checked after 1.6 s.
		Assert.True(s.DobrjyMovem.IsDead);
		StandIn.Run(1.6f);
		Assert.True(s.LoseObstacleCounterPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(s.ObstacleTrigSound.GetComponent<AudioSource>().isPlaying);
		Assert.Contains("Start", s.MinusOne.GetComponent<Animator>().triggers);
	}

	[Fact]
	public void Job09_VisibleTileTakesThePieceOfItsAreaAndLane()
	{
		Fresh.World();
		RoadLists lists = null;
		GameObject runner = null, lane1 = null, anyLane = null, lane3 = null, water = null, center = null, skate = null;
		StandIn.Build(() =>
		{
			runner = Runner();
			// With NewBatenajUsed on, reaching the area is expected to show the skate and set
			// RollerBlade on the runner.
			CheckForBatenaj batenaj = runner.AddComponent<CheckForBatenaj>();
			batenaj.TheBatenaj = new[] { skate = new GameObject("Skate") };
			skate.SetActive(false);
			runner.GetComponent<MovementController>().BatenajChecker = batenaj;
			StateManager.instanRef.NewBatenajUsed = true;
			lists = Lists();
			// One piece in each of four pools. At this tile's z the piece must come from the
			// lane-1 or the any-lane pool, while the lane-3 and water pools stay as they are.
			lane1 = Pooled<MonoRoadAdd1>("Lane1", lists, lists.MonoRoadsFor1);
			anyLane = Pooled<MonoRoadAdd>("AnyLane", lists, lists.MonoRoads);
			lane3 = Pooled<MonoRoadAdd3>("Lane3", lists, lists.MonoRoadsFor3);
			water = Pooled<WaterRoadAdd1>("Water1", lists, lists.WaterMonoRoadsFor1);
			center = new GameObject("Center");
			center.transform.position = new Vector3(30, 2, 0);
			MonoGroundgenerator tile = Spot<MonoGroundgenerator>(10);
			tile.transform.position = new Vector3(10, 0, -5.056f);
			tile.Center = center;
			// The chosen piece is expected at Center's position, (30, 2, 0), not at the tile.
			tile.EasyList = tile.HardList = new[] { center };
			// The run is on Damas' triple road; the stretch being built is mono.
			StateManager.instanRef.SubRoadType = "Mono";
		});
		StandIn.Step();
		GameObject chosen = lists.theChosenRoad;
		Assert.Contains(chosen, new[] { lane1, anyLane });
		Assert.DoesNotContain(chosen, lists.MonoRoadsFor1);
		Assert.DoesNotContain(chosen, lists.MonoRoads);
		Assert.Equal(new[] { lane3 }, lists.MonoRoadsFor3);
		Assert.Equal(new[] { water }, lists.WaterMonoRoadsFor1);
		Assert.Equal(new Vector3(30, 2, 0), chosen.transform.position);
		// 0.12 s later the piece is on and DeathYplace is -43.
		StandIn.Run(0.12f);
		Assert.True(chosen.activeSelf);
		Assert.Equal(-43f, StateManager.instanRef.DeathYplace);

		// x 31 is just past the centre at x 30, where the runner enters the DamasMono area.
		RunTo(runner, 31);
		StandIn.Run(0.1f);
		Assert.Equal("DamasMono", StateManager.instanRef.PenetratedArea);
		Assert.True(skate.activeSelf);
		Assert.True(runner.GetComponent<Animator>().GetBool("RollerBlade"));

		// Switching the piece off returns it to the pool it was drawn from.
		chosen.SetActive(false);
		Assert.Contains(chosen, chosen == lane1 ? lists.MonoRoadsFor1 : lists.MonoRoads);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job11_DamasObstacleComesFromItsPoolAndCostsTheRun()
	{
		Fresh.World();
		RoadLists lists = null;
		GameObject runner = null, barrel = null;
		StandIn.Build(() =>
		{
			runner = Runner();
			lists = Lists();
			barrel = Pooled<DamasMonoObstaclesAss>("Barrel", lists, lists.DamasObstaclePoolMono);
			barrel.AddComponent<BoxCollider>().isTrigger = true;
			barrel.AddComponent<BarrelExplosionsStand>();
			Spot<MonoDamasObstaclesManager>(15);
		});
		StandIn.Step();
		Assert.True(barrel.activeSelf);
		// The barrel is expected at the manager's spot, (15, 0, 0), and its pool is left empty.
		Assert.Equal(new Vector3(15, 0, 0), barrel.transform.position);
		Assert.Empty(lists.DamasObstaclePoolMono);

		RunTo(runner, 15);
		AssertLost();
		barrel.SetActive(false);
		Assert.Equal(new[] { barrel }, lists.DamasObstaclePoolMono);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job12_WaterBombComesFromItsPoolExplodesAndCostsTheRun()
	{
		Fresh.World();
		RoadLists lists = null;
		GameObject runner = null, bomb = null, explosion = null, body = null;
		StandIn.Build(() =>
		{
			runner = Runner();
			lists = Lists();
			bomb = Pooled<MonoWaterObstacleAdd>("Bomb", lists, lists.WaterObstaclePoolMono);
			bomb.AddComponent<BoxCollider>().isTrigger = true;
			bomb.AddComponent<ObstacleBombWater>();
			ExplosionWaterBomb e = bomb.AddComponent<ExplosionWaterBomb>();
			e.Explosion = explosion = new GameObject("Explosion");
			explosion.SetActive(false);
			e.TheBarrel = body = bomb.transform.GetChild(0).gameObject;
			Spot<MonoWaterObstaclesManager>(15);
			StateManager.instanRef.RoadType = StateManager.instanRef.PenetratedRoadType = "Water";
		});
		StandIn.Step();
		Assert.True(bomb.activeSelf);
		Assert.Equal(new Vector3(15, 0, 0), bomb.transform.position);
		Assert.Empty(lists.WaterObstaclePoolMono);

		RunTo(runner, 15);
		// The bomb blast shows the explosion, hides the body and turns on the runner's splash, and
		// then the run is lost.
		Assert.True(explosion.activeSelf);
		Assert.False(body.activeSelf);
		Assert.True(StateManager.instanRef.DobrjyMovem.theSplach.TheSplach.activeSelf);
		AssertLost();
		bomb.SetActive(false);
		Assert.Equal(new[] { bomb }, lists.WaterObstaclePoolMono);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job13_EgyptAndMummyObstaclesComeFromTheirPoolsAndTheMummyGrabs()
	{
		Fresh.World();
		RoadLists lists = null;
		GameObject runner = null, fire = null, mummy = null, walker = null, hold = null;
		StandIn.Build(() =>
		{
			runner = Runner();
			lists = Lists();
			fire = Pooled<EgyptTripleObstacleAdd1>("Fire", lists, lists.EgyptObstaclePool);
			// The Egypt spot sits behind the camera at x -15, yet the fire is still placed and
			// switched on.
			Spot<EgyptObstaclesManager>(-15);
			mummy = Pooled<MummyMonoObstacleAdd>("Mummy", lists, lists.MummyObstaclePoolMono);
			walker = mummy.transform.GetChild(0).gameObject;
			walker.AddComponent<BoxCollider>().isTrigger = true;
			hold = new GameObject("Hold");
			hold.transform.SetParent(walker.transform);
			hold.transform.localPosition = new Vector3(-1, 0, 0);
			MummyManager manager = mummy.AddComponent<MummyManager>();
			manager.TheChild = walker;
			ObstacleMummy grab = walker.AddComponent<ObstacleMummy>();
			grab.anim = walker.AddComponent<Animator>();
			grab.TheDubarjipos = hold;
			grab.TheManager = manager;
			Spot<MonoMummyObstaclesManager>(15);
			StateManager.instanRef.RoadType = StateManager.instanRef.PenetratedRoadType = "Mummy";
		});
		StandIn.Step();
		Assert.True(fire.activeSelf);
		Assert.Equal(new Vector3(-15, 0, 0), fire.transform.position);
		Assert.Empty(lists.EgyptObstaclePool);
		Assert.True(mummy.activeSelf);
		Assert.Empty(lists.MummyObstaclePoolMono);
		StandIn.Run(1);
		// After one second the walker has moved below x 15. The runner is put at the walker's x to
		// meet it.
		float x = walker.transform.position.x;
		Assert.True(x < 15);

		RunTo(runner, x);
		Assert.True(walker.GetComponent<Animator>().GetBool("Kill"));
		Assert.True(runner.GetComponent<Animator>().GetBool("FallMummy"));
		StandIn.Step();
		// One step after the grab the runner is held at the hold point, one unit left of the
		// walker.
		Assert.Equal(hold.transform.position, runner.transform.position);
		AssertLost();
		// The walker stops once it has grabbed: its x is unchanged after the lose sequence.
		Assert.Equal(x, walker.transform.position.x);
		mummy.SetActive(false);
		Assert.Equal(new[] { mummy }, lists.MummyObstaclePoolMono);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job09_RuleATileBuildsOncePerEnable()
	{
		Fresh.World();
		RoadLists lists = null;
		MonoGroundgenerator tile = null;
		StandIn.Build(() =>
		{
			Runner();
			lists = Lists();
			for (int i = 0; i < 3; i++) Pooled<TripelRoadAdd>("Triple" + i, lists, lists.TripleRoads);
			tile = Spot<MonoGroundgenerator>(10);
			tile.Center = new GameObject("Center");
		});
		// The first visible frame takes one of three pieces, leaving 2.
		StandIn.Step();
		Assert.Equal(2, lists.TripleRoads.Count);
		// Moving the tile out of view and back takes nothing more; only a disable followed by an
		// enable draws again, leaving 1.
		tile.transform.position = new Vector3(200, 0, 0);
		StandIn.Step();
		tile.transform.position = new Vector3(10, 0, 0);
		StandIn.Step();
		Assert.Equal(2, lists.TripleRoads.Count);
		tile.gameObject.SetActive(false);
		StandIn.Step();
		tile.gameObject.SetActive(true);
		StandIn.Step();
		Assert.Single(lists.TripleRoads);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job09_RuleADrawReachesEveryPooledPieceAndOnlyOldDamasPiecesRejoinItsPools()
	{
		Fresh.World();
		RoadLists lists = null;
		MonoGroundgenerator tile = null;
		GameObject[] pieces = new GameObject[2];
		StandIn.Build(() =>
		{
			Runner();
			lists = Lists();
			for (int i = 0; i < 2; i++) pieces[i] = Pooled<TripelRoadAdd>("Triple" + i, lists, lists.TripleRoads);
			tile = Spot<MonoGroundgenerator>(10);
			tile.Center = new GameObject("Center");
		});
		HashSet<GameObject> drawn = new HashSet<GameObject>();
		for (int i = 0; i < 10; i++)
		{
			// Each round refills the pool with both pieces and re-enables the tile. Over ten
			// rounds each of the two pieces is expected to be drawn at least once.
			lists.TripleRoads = new List<GameObject>(pieces);
			tile.gameObject.SetActive(false);
			StandIn.Step();
			tile.gameObject.SetActive(true);
			StandIn.Step();
			drawn.Add(lists.theChosenRoad);
		}
		Assert.Equal(2, drawn.Count);

		// A piece outside "OldDamas" loses its pool script on enable and joins no pool.
		Transform damas = new GameObject("Damas").transform;
		// The stray goes in a throwaway list, so any return to a real pool could only show up in
		// OldDamasFor1, which stays empty.
		GameObject stray = Pooled<OldDamasAdd1>("Stray", lists, new List<GameObject>());
		stray.transform.SetParent(damas);
		stray.SetActive(true);
		GameObject early = new GameObject("Early");
		early.transform.SetParent(damas);
		// Added to an active object under "Damas", the component is removed as soon as it is
		// enabled, just like the stray.
		early.AddComponent<OldDamasAdd>();
		Assert.Null(stray.GetComponent<OldDamasAdd1>());
		Assert.Null(early.GetComponent<OldDamasAdd>());
		Assert.Empty(lists.OldDamasFor1);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job11_RuleAnEnabledObstacleSetShowsAnyOneOfItsChildren()
	{
		Fresh.World();
		foreach (System.Type chooser in new[] { typeof(ObstacleChose), typeof(ObstacleChoseForMonoWater) })
		{
			GameObject set = new GameObject("Set");
			// The set starts off, so every SetActive(true) below is a fresh enable. Over ten
			// enables both children are expected to appear.
			set.SetActive(false);
			for (int i = 0; i < 2; i++) new GameObject("Obstacle" + i).transform.SetParent(set.transform);
			set.AddComponent(chooser);
			HashSet<int> shown = new HashSet<int>();
			for (int i = 0; i < 10; i++)
			{
				set.SetActive(true);
				for (int c = 0; c < 2; c++) if (set.transform.GetChild(c).gameObject.activeSelf) shown.Add(c);
				set.SetActive(false);
			}
			Assert.Equal(new HashSet<int> { 0, 1 }, shown);
		}
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job09_RuleTheStartsRoadRunsFourMinutesOnPiecesBackFromTheirPools()
	{
		Fresh.World();
		StateManager s = StateManager.instanRef;
		s.NewTutorialtripleRoadDone = true;
		MainScene.Load();
		StandIn.Run(1.5f);
		Object.FindObjectOfType<PlayStateting>().GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
		// Frames and physics steps of 0.1 s keep the four minutes quick.
		Time.fixedDeltaTime = 0.1f;
		StandIn.Run(240, 0.1f);
		Assert.True(s.DobrjyObject.transform.position.x > 2500);
		Assert.InRange(s.DobrjyObject.transform.position.y, -8, -7);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job11_RuleObstaclesSpareAShieldedRevivedOrAirborneRunner()
	{
		Fresh.World();
		GameObject runner = null;
		StandIn.Build(() =>
		{
			runner = Runner();
			// A barrel at x 10, and a bomb at x 20 stretched to height 10 so that it also reaches
			// an airborne runner.
			Trigger("Barrel", null).AddComponent<BarrelExplosionsStand>().transform.position = new Vector3(10, 0, 0);
			GameObject bomb = Trigger("Bomb", null);
			bomb.AddComponent<ObstacleBombWater>();
			bomb.transform.position = new Vector3(20, 0, 0);
			bomb.transform.localScale = new Vector3(1, 10, 1);
		});
		StateManager s = StateManager.instanRef;
		// Shielded and then revived, the runner passes the barrel, returning to x -100 between
		// passes so each pass is a fresh entry. None of these passes may kill.
		s.Power_bool_Protect = true;
		RunTo(runner, 10);
		RunTo(runner, -100);
		s.Power_bool_Protect = false;
		s.ContinuePlaying = true;
		RunTo(runner, 10);
		RunTo(runner, -100);
		s.ContinuePlaying = false;
		// At height 3 the runner is inside the tall bomb but airborne, so it must still be alive.
		runner.transform.position = new Vector3(20, 3, 0);
		StandIn.Step();
		Assert.False(s.DobrjyMovem.IsDead);
		RunTo(runner, -100);
		// On the ground at x 20 with no exception active, the bomb costs the run.
		RunTo(runner, 20);
		AssertLost();
	}

	[Fact]
	public void Job11_RuleAReusedBridgeAndBuildingAreRearmed()
	{
		Fresh.World();
		Bridge bridge = null;
		HawenOnBuildingScale building = null;
		GameObject feet = null;
		StandIn.Build(() =>
		{
			Runner();
			bridge = new GameObject("Bridge").AddComponent<Bridge>();
			bridge.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
			bridge.arraySteps = new GameObject[3];
			for (int i = 0; i < 3; i++) (bridge.arraySteps[i] = new GameObject("Step" + i)).AddComponent<Animator>();
			bridge.TheChosenPiece = bridge.arraySteps[0];
			// The feet carry the "Player" tag and a kinematic 2D body, so moving them to the
			// origin enters the bridge's 2D trigger.
			feet = new GameObject("Feet") { tag = "Player" };
			feet.transform.position = Far;
			feet.AddComponent<Rigidbody2D>().isKinematic = true;
			feet.AddComponent<BoxCollider2D>();
			building = new GameObject("Building").AddComponent<HawenOnBuildingScale>();
			building.gameObject.AddComponent<Animator>();
			building.transform.localScale = new Vector3(1, 2, 3);
		});
		StateManager.instanRef.LevelHard = "6X";
		feet.transform.position = Vector3.zero;
		StandIn.Step();
		Animator fallen = bridge.TheChosenPiece.GetComponent<Animator>();
		Assert.False(bridge.trigger);
		// At "6X" the falling piece has FallDown 1 and animator speed 1.2, and the trigger is
		// spent.
		Assert.Equal(1, fallen.GetFloat("FallDown"));
		Assert.Equal(1.2f, fallen.speed);
		bridge.gameObject.SetActive(false);
		// Switching the bridge off and on rearms it: the trigger is set again and FallDown is back
		// to 0.
		bridge.gameObject.SetActive(true);
		Assert.True(bridge.trigger);
		Assert.Equal(0, fallen.GetFloat("FallDown"));

		HashSet<float> looks = new HashSet<float>();
		// Across twenty re-enables, x scale is expected to take both 1 and -1, while the y and z
		// scale stay at 2 and 3.
		for (int i = 0; i < 20; i++)
		{
			building.gameObject.SetActive(false);
			building.gameObject.SetActive(true);
			looks.Add(building.transform.localScale.x);
			Assert.Equal(new Vector3(2, 3, 0), new Vector3(building.transform.localScale.y, building.transform.localScale.z, 0));
		}
		Assert.Equal(new HashSet<float> { 1, -1 }, looks);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job12_RuleARampLaunchesSpeedsUpAndSplashesOnLanding()
	{
		Fresh.World();
		GameObject runner = null, splash = null;
		StandIn.Build(() =>
		{
			runner = Runner();
			// The runner is left to physics, and Played is set, so it runs towards the ramp at x
			// -80.
			runner.GetComponent<Rigidbody>().isKinematic = false;
			splash = runner.GetComponent<MovementController>().theSplach.TheSplach;
			splash.SetActive(false);
			GameObject ramp = Trigger("Ramp", null);
			ramp.transform.position = new Vector3(-80, 0, 0);
			ramp.transform.localScale = new Vector3(8, 1, 1);
			WaterJumpWood wood = ramp.AddComponent<WaterJumpWood>();
			wood.box = Trigger("RampTop", ramp).GetComponent<BoxCollider>();
			StateManager.instanRef.Played = true;
		});
		MovementController m = runner.GetComponent<MovementController>();
		float top = 0, speed = 0;
		// Steps until the runner has risen above 1 and is grounded again, at most 500 steps. No
		// step may show the splash while the runner is in the air.
		for (int i = 0; i < 500 && (top < 1 || !m.IsGround); i++)
		{
			StandIn.Step();
			top = Mathf.Max(top, runner.transform.position.y);
			speed = Mathf.Max(speed, StateManager.instanRef.currentSpeed);
			Assert.False(splash.activeSelf && !m.IsGround);
		}
		// The jump must pass a height of 2 and a speed above maxSpeed, and 0.1 s after landing the
		// splash is on.
		Assert.True(top > 2);
		Assert.True(speed > m.maxSpeed);
		StandIn.Run(0.1f);
		Assert.True(splash.activeSelf);
		Assert.Empty(Debug.errors);
	}
}

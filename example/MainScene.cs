// The start's main scene (scene 1: menu and run together), built in code as the scene would hold it.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MainScene
{
	/// <summary>Length of a road piece; its ground tile and the spot for the next piece are at its end.</summary>
	const float Length = 200;
	static List<GameObject> roots;

	/// <summary>Scene 1, and scenes 2 and "LoadingScene", which the scripts also load: the same content.</summary>
	public static void Register()
	{
		StandIn.RegisterScene(1, "Main", Build);
		StandIn.RegisterScene(2, "Play", Build);
		StandIn.RegisterScene(3, "LoadingScene", Build);
	}

	/// <summary>For tests: loads scene 1 into the fresh world (Awake and OnEnable done, Start on the next frame).</summary>
	public static void Load()
	{
		Register();
		StandIn.LoadScene(1);
	}

	/// <summary>Builds scene 1; called inside the scene load, so the references are set before any Awake.</summary>
	public static void Build()
	{
		roots = new List<GameObject>();
		Transform holder = Obj("Placeholders", null).transform;

		GameObject player = Obj("Dubarji", null, typeof(Rigidbody), typeof(CapsuleCollider), typeof(Animator), typeof(MovementController), typeof(PowersTimers));
		player.tag = "Player";
		player.layer = 14;
		player.transform.position = new Vector3(-81.2f, -7.47f, -0.53824f);
		player.transform.localScale = new Vector3(0.31f, 0.31f, 1);
		player.GetComponent<MovementController>().groundCheck = Obj("groundCheck", player.transform).transform;
		player.GetComponent<MovementController>().groundCheck.localPosition = new Vector3(0, -0.2f, 0);
		GameObject cam = Obj("Main Camera", null, typeof(Camera), typeof(SmoothFollow));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(-77.17f, -1.1f, -15);
		cam.GetComponent<Camera>().fieldOfView = 49;
		player.GetComponent<MovementController>().TheCameraObject = cam;

		Obj("Sounds", null, typeof(ListOfSounds));
		Obj("Animators", null, typeof(ListOfAnimators));
		Obj("AngelCollectSound", null, typeof(AudioSource), typeof(AudioEnabl)).tag = "AngelCollectSound";
		Obj("LosingSound", null, typeof(AudioSource), typeof(AudioEnabl)).tag = "LosingSound";

		// The road: two pieces a pool, which start in the road holders (Old Damas' in "OldDamas", as OldDamasAdd asks); the first reset puts them in their pools.
		RoadLists lists = Obj("RoadLists", null, typeof(RoadLists)).GetComponent<RoadLists>();
		lists.gameObject.tag = "RoadList";
		Type[] pools = { typeof(TripelRoadAdd), typeof(MonoRoadAdd), typeof(MonoRoadAdd1), typeof(MonoRoadAdd3), typeof(DamasShiftLeftAdd), typeof(DamasShiftRightAdd),
			typeof(OldDamasAdd), typeof(OldDamasAdd1), typeof(OldDamasAdd3), typeof(WatertripleAdd), typeof(WaterMonoRoadAdd), typeof(WaterRoadAdd1), typeof(WaterMonoRoadAdd3),
			typeof(WaterShiftLeftAdd), typeof(WaterShiftRightAdd), typeof(EgyptTripelRoadAdd), typeof(EgyptMonoRoadAdd), typeof(EgyptMonoRoadAdd1), typeof(EgyptMonoRoadAdd3),
			typeof(EgyptShiftLeftAdd), typeof(EgyptShiftRightAdd), typeof(MummyTripelRoadAdd), typeof(MummyMonoRoadAdd), typeof(MumyMonoRoadAdd1), typeof(MummyMonoRoadAdd3),
			typeof(MummyShiftLeftAdd), typeof(MummyShiftRightAdd) };
		GameObject roads = Obj("Roads", null), oldDamas = Obj("OldDamas", null);
		for (int i = 0; i < pools.Length; i++)
			for (int n = 2; n > 0; n--) Piece(pools[i].Name, (i / 3 == 2 ? oldDamas : roads).transform, pools[i]).transform.position = new Vector3(-5000, -8, 0);
		foreach (FieldInfo f in typeof(RoadLists).GetFields())
			if (f.Name.Contains("Passag")) f.SetValue(lists, Passage(f.Name, roads.transform));

		// The UI the main scripts switch: panels start hidden.
		Transform canvas = Obj("Canvas", null).transform;
		GameObject pause = Obj("PauseButton", canvas), jump = Panel("PanelJump", canvas), slide = Panel("PanelSlide", canvas);
		GameObject up = Panel("PanelRoadUp", canvas), down = Panel("PanelRoadDown", canvas);
		Animator letsPlay = Obj("LetsPlay", canvas, typeof(Animator)).GetComponent<Animator>();
		GameObject touchToPlay = Obj("TouchToPlay", canvas, typeof(PlayStateting), typeof(Button));
		GameObject learning = Panel("TouchLearning", canvas);
		GameObject tutorialButton = Obj("TutorialButton", learning.transform, typeof(Button), typeof(UiAnimationFiles));
		GameObject splash = Obj("Splash", canvas, typeof(SplashDisable));
		GameObject store = Panel("Store", canvas);
		store.AddComponent<FreeStoreUI>();
		store.AddComponent<StoreColorsButtons>();
		Obj("Coins", store.transform, typeof(Text), typeof(PLusCoinsCounter));
		Obj("HeartsGift", store.transform, typeof(Text), typeof(PlusHeartsInGifts));
		Obj("HUD", canvas, typeof(PlayNewAngelCounter), typeof(ExtraMissionCoinsUI));
		// The scripts the managers call, each on its own object.
		foreach (Type t in new[] { typeof(SaveToCloudUIManager), typeof(SignINCloud), typeof(ClothesUIManager), typeof(ActivateCanvas), typeof(LevelUIChose),
			typeof(CheckForBoats), typeof(CheckForBatenaj), typeof(BoastBatenajUIManage), typeof(OldDamasScrrollerPos), typeof(PositionOfBackViewZero),
			typeof(GiftsAndNeed), typeof(FacebookManagerInPlay), typeof(EnableHelpedFather) })
			Obj(t.Name, canvas, t);

		// The managers.
		GameObject managers = Obj("Managers", null, typeof(ButtonsFunctions), typeof(ButtonsFunctionInplay), typeof(ObstaclesManagers), typeof(LevelProperities),
			typeof(ChangeTheLevelManager), typeof(InstantiatorFather), typeof(TasksInstantiate), typeof(PowersInstantiate1), typeof(HeartsInstantiate1), typeof(Mission2Instantiators));
		// What the spawners place at the drop points, parked under one object off the road: the task item
		// (one sprite per task), the four powers with their bars in the HUD, the heart with its counter.
		Transform parked = Obj("Pickups", null).transform;
		parked.position = new Vector3(-5000, -100, 0);
		TasksInstantiate tasks = managers.GetComponent<TasksInstantiate>();
		GameObject taskItem = tasks.KeepItEnable = Pickup("TaskItem", parked, typeof(Task));
		tasks.theShade = taskItem.GetComponent<ShadowManagerObstacles>();
		tasks.theShadeLayer = taskItem.GetComponent<ObstacleSpriteLayer>();
		for (int i = 1; i <= 10; i++) typeof(TasksInstantiate).GetField("Object" + i).SetValue(tasks, Panel("Item" + i, taskItem.transform, typeof(SpriteRenderer)));
		PowersInstantiate1 powers = managers.GetComponent<PowersInstantiate1>();
		MainParController bars = Obj("PowerBars", canvas, typeof(MainParController)).GetComponent<MainParController>();
		Type[] kinds = { typeof(PowerProtect), typeof(PowerHeighJump), typeof(PowerMagnet), typeof(PowerDoubleJump) };
		string[] barNames = { "Protect", "HighSpeed", "Magnet", "DoubleJump" };
		powers.Objects = new GameObject[4]; powers.TheItems = new ObstacleSpriteLayer[4]; powers.TheShades = new ObstacleSpriteLayer[4]; powers.ShadowManager = new ShadowManagerObstacles[4];
		bars.Sons2 = new GameObject[4]; bars.SonsAnims = new Animator[4]; bars.SonsPowerBars = new PowerBar[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject item = powers.Objects[i] = Pickup(kinds[i].Name, parked, kinds[i]);
			powers.TheItems[i] = item.GetComponent<ObstacleSpriteLayer>();
			powers.ShadowManager[i] = item.GetComponent<ShadowManagerObstacles>();
			powers.TheShades[i] = powers.ShadowManager[i].sRendereObject.GetComponent<ObstacleSpriteLayer>();
			bars.SonsPowerBars[i] = (bars.Sons2[i] = Panel(barNames[i], bars.transform, typeof(Animator), typeof(PowerBar))).GetComponent<PowerBar>();
			bars.SonsPowerBars[i].PowerName = barNames[i];
			bars.SonsAnims[i] = bars.Sons2[i].GetComponent<Animator>();
		}
		managers.GetComponent<HeartsInstantiate1>().TheHeart = Pickup("Heart", parked, typeof(Heart));
		Obj("HeartsCount", canvas, typeof(Text), typeof(Animator), typeof(PlayHowManyHeart));
		GameObject won = Panel("StepWon", canvas, typeof(WinningUIManagers));
		TimerForWinning[] counters = new TimerForWinning[4];
		for (int i = 0; i < 4; i++) counters[i] = Obj("Counter", won.transform, typeof(Text), typeof(TimerForWinning)).GetComponent<TimerForWinning>();
		counters[0].TaskBool = counters[1].DistanceBool = counters[2].CoinsBool = counters[3].TimeBool = true;
		Task task = taskItem.GetComponent<Task>();
		task.TheTaskTimer = counters[0]; task.TheDistanceTimer = counters[1]; task.TheCoinsTimer = counters[2]; task.TheTimeTimer = counters[3];
		ButtonsFunctions buttons = managers.GetComponent<ButtonsFunctions>();
		buttons.Dobarji = player;
		buttons.TheFivehund = Obj("FiveHundred", canvas, typeof(Animator));
		buttons.AudioSound = Obj("ButtonSound", canvas, typeof(AudioSource), typeof(AudioEnabl));
		ButtonsFunctionInplay inplay = managers.GetComponent<ButtonsFunctionInplay>();
		inplay.TouchToPlay = touchToPlay;
		inplay.PauseBut = pause;
		inplay.TaskyBut = Obj("TaskButton", canvas, typeof(Button));
		inplay.MinusOne = Obj("MinusOne", canvas, typeof(Animator));
		inplay.SplsashScreen = splash;
		inplay.wincou = won;
		inplay.TheCam = cam.GetComponent<Camera>();
		SplashDisable splashDisable = splash.GetComponent<SplashDisable>();
		splashDisable.TheCameras = cam.GetComponent<Camera>();
		splashDisable.TheStoreObject = store;

		// Each area's start road, with the spot where the runner may start playing; the tutorial's road with its zones.
		GameObject[] starts = new GameObject[5];
		string[] areas = { "Damas", "OldDamas", "Water", "Egypt", "Mummy" };
		for (int i = 0; i < 5; i++)
		{
			starts[i] = Piece(areas[i] + "Start", null, null);
			starts[i].transform.position = new Vector3(-100, -8, 0);
			Zone("LetsPlay", starts[i].transform, new Vector3(22, 2, 0), typeof(EnableCanPlay)).GetComponent<EnableCanPlay>().LetsPlayAnimator = letsPlay;
			Coins(starts[i].transform);
		}
		GameObject tutorial = Piece("DamasInviromentTutorial", null, null);
		tutorial.transform.position = new Vector3(-100, -8, 0);
		tutorial.SetActive(false);
		Coins(tutorial.transform);
		GameObject jumpPointer = Obj("JumpPointer", canvas, typeof(Animator)), slidePointer = Obj("SlidePointer", canvas, typeof(Animator));
		string[] steps = { "Jump", "Slide", "RoadUp", "RoadDown", "Task" };
		for (int i = 0; i < 5; i++)
		{
			EnableDisableFunctioneTutorial zone = Zone(steps[i], tutorial.transform, new Vector3(30 + 40 * i, 2, 0), typeof(EnableDisableFunctioneTutorial)).GetComponent<EnableDisableFunctioneTutorial>();
			zone.EnableJump = i == 0; zone.EnableSlide = i == 1; zone.EnableRoadUp = i == 2; zone.EnableRoadDown = i == 3; zone.EnableTask = i == 4;
			zone.ThePanelJump = jump; zone.ThePanelSlide = slide; zone.ThePanelRoadUp = up; zone.ThePanelRoadDown = down;
			zone.LetsPlayAnim = letsPlay; zone.pauseButton = pause; zone.JumpPointer = jumpPointer; zone.SlidePointer = slidePointer;
		}
		TaskTutorial taught = Zone("TaskTutorial", tutorial.transform, new Vector3(180, 1, 0), typeof(TaskTutorial), typeof(ShadowManagerObstacles)).GetComponent<TaskTutorial>();
		taught.TheShdaowManage = taught.GetComponent<ShadowManagerObstacles>();

		LevelsManagers levels = Obj("LevelsManagers", null, typeof(LevelsManagers)).GetComponent<LevelsManagers>();
		levels.Dubarji = player;
		levels.camera_ = cam;
		levels.TheCam = cam.GetComponent<Camera>();
		levels.DamasStart = starts[0]; levels.OldDamasStart = starts[1]; levels.WaterStart = starts[2]; levels.EgyptStart = starts[3]; levels.MummyStart = starts[4];
		levels.DamasInviromentTutorial = tutorial;
		levels.Roads = new[] { roads, oldDamas };
		levels.pauseButton = pause;
		levels.ThePanelJump = jump; levels.ThePanelSlide = slide; levels.ThePanelRoadUp = up; levels.ThePanelRoadDown = down;
		levels.LetsPlayAnim = letsPlay;
		levels.TheButtonDidntDoneTutorial = tutorialButton.GetComponent<Button>();
		touchToPlay.GetComponent<PlayStateting>().TheTouchLearning = learning;
		player.GetComponent<PowersTimers>().Properities = managers;

		// The buttons' click lists, as the scene wires them.
		PlayStateting play = touchToPlay.GetComponent<PlayStateting>();
		touchToPlay.GetComponent<Button>().onClick.AddListener(play.Played);
		touchToPlay.GetComponent<Button>().onClick.AddListener(levels.CheckForinstantiator);
		touchToPlay.GetComponent<Button>().onClick.AddListener(levels.CheckForTheCoin);
		touchToPlay.GetComponent<Button>().onClick.AddListener(() => touchToPlay.SetActive(false));
		tutorialButton.GetComponent<Button>().onClick.AddListener(play.Played2);
		tutorialButton.GetComponent<Button>().onClick.AddListener(inplay.CloseTutorial);
		tutorialButton.GetComponent<Button>().onClick.AddListener(tutorialButton.GetComponent<UiAnimationFiles>().ActivateButton);

		Placeholders.Fill(roots, holder);
	}

	static GameObject Obj(string name, Transform parent, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		else roots.Add(go);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	static GameObject Panel(string name, Transform parent, params Type[] components)
	{
		GameObject go = Obj(name, parent, components);
		go.SetActive(false);
		return go;
	}

	/// <summary>A trigger box across the three lanes, at a spot local to its parent.</summary>
	static GameObject Zone(string name, Transform parent, Vector3 at, params Type[] components)
	{
		GameObject go = Obj(name, parent, components);
		go.AddComponent<BoxCollider>().isTrigger = true;
		go.transform.localPosition = at;
		go.transform.localScale = new Vector3(1, 6, 16);
		return go;
	}

	/// <summary>A row of coins in the middle lane, watched for pickup while in view.</summary>
	static void Coins(Transform piece)
	{
		AlertTheCoins row = Obj("Coins", piece, typeof(MeshRenderer), typeof(AlertTheCoins)).GetComponent<AlertTheCoins>();
		row.transform.localPosition = new Vector3(100, 1, 0);
		row.Coins = new AngelCollect[5];
		for (int i = 0; i < 5; i++)
		{
			AngelCollect coin = row.Coins[i] = Obj("Coin", row.transform, typeof(SpriteRenderer), typeof(Animator), typeof(AngelCollect), typeof(AngelsFollow)).GetComponent<AngelCollect>();
			coin.transform.localPosition = new Vector3(-10 + 5 * i, 0, 0);
			coin.AngelSpriteAnim = coin.GetComponent<Animator>();
			coin.AngelSpriteRenderer = coin.GetComponent<SpriteRenderer>();
			coin.follow = coin.GetComponent<AngelsFollow>();
			coin.follow.TheParent = coin.gameObject;
		}
	}

	/// <summary>An object with a ground box across the lanes, from its position to 'length' ahead, and a little past its end
	/// the zone that switches it off once the runner is through (a pool piece then goes back to its pool).</summary>
	static GameObject Solid(string name, Transform parent, float length)
	{
		GameObject go = Obj(name, parent, typeof(BoxCollider));
		go.GetComponent<BoxCollider>().center = new Vector3(length / 2, -0.5f, 0);
		go.GetComponent<BoxCollider>().size = new Vector3(length, 1, 16);
		Zone("Passed", go.transform, new Vector3(length + 10, 2, 0), typeof(BuildingsEnablerDisabler)).GetComponent<BuildingsEnablerDisabler>().Disable = go;
		return go;
	}

	/// <summary>The way into the next area: it puts the new area's first road 42 ahead, and its foam moves the runner on.</summary>
	static GameObject Passage(string name, Transform parent)
	{
		GameObject passage = Solid(name, parent, 42);
		Obj("NewPassengers", passage.transform, typeof(NewPassengers));
		Zone("Foam", passage.transform, new Vector3(10, 2, 0), typeof(NextlevelFoam));
		passage.SetActive(false);
		return passage;
	}

	/// <summary>A road piece: solid ground across the lanes, and at its end the ground tile that lays the next piece there
	/// (a lane shifter's end instead puts there the road drawn with it); a pool piece also has drop points.</summary>
	static GameObject Piece(string name, Transform parent, Type pool)
	{
		GameObject piece = Solid(name, parent, Length);
		if (pool != null) piece.AddComponent(pool);
		if (name.StartsWith("OldDamasAdd"))
		{
			// An Old Damas piece's (blank) art, under the first child that PosManagerOldDamas and NewPassengers move; the switch-off zone after it.
			Obj("Art", Obj("ArtPlace", piece.transform, typeof(PosManagerOldDamas)).transform, typeof(SpriteRenderer));
			piece.transform.GetChild(0).SetParent(piece.transform);
		}
		GameObject end = Obj("Tile", piece.transform, typeof(MeshRenderer), name.Contains("Shift") ? typeof(WaterAfterShift) : typeof(MonoGroundgenerator));
		end.transform.localPosition = new Vector3(Length, 0, 0);
		MonoGroundgenerator tile = end.GetComponent<MonoGroundgenerator>();
		if (tile != null) { tile.Center = end; tile.EasyList = tile.HardList = new[] { end }; }
		// A pool piece's drop points, on the middle lane: when one comes into view, what a spawner asked for is placed there.
		for (float at = Length / 8; pool != null && at < Length; at += Length / 4)
		{
			PlaceToDropInitiate drop = Obj("PlaceToDrop", piece.transform, typeof(SpriteRenderer), typeof(PlaceToDropInitiate)).GetComponent<PlaceToDropInitiate>();
			drop.transform.localPosition = new Vector3(at, 1, 0);
			drop.thePos = drop.gameObject;
		}
		return piece;
	}

	/// <summary>A pickup parked under 'parked': its trigger box and sprite, the sprite's layer by lane, and its shadow.</summary>
	static GameObject Pickup(string name, Transform parked, Type script)
	{
		GameObject go = Obj(name, parked, typeof(BoxCollider), typeof(SpriteRenderer), typeof(ObstacleSpriteLayer), typeof(ShadowManagerObstacles), script);
		go.GetComponent<BoxCollider>().isTrigger = true;
		ShadowManagerObstacles shade = go.GetComponent<ShadowManagerObstacles>();
		shade.thefather = go;
		shade.sRendereObject = Obj("Shadow", go.transform, typeof(SpriteRenderer), typeof(ObstacleSpriteLayer));
		foreach (ObstacleSpriteLayer layer in go.GetComponentsInChildren<ObstacleSpriteLayer>()) layer.sRenderer = layer.GetComponent<SpriteRenderer>();
		return go;
	}
}

using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Jobs_MainScene
{
	// Scene 1 as the start builds it (example/MainScene), in a fresh world whose state 'saved' sets first;
	// then the player loop until the in-scene splash has closed.
	static StateManager Boot(Action<StateManager> saved = null)
	{
		Fresh.World();
		// The callback runs after the reset and before MainScene.Load, so the state it sets is in
		// place before the scene's objects are created.
		if (saved != null) saved(StateManager.instanRef);
		MainScene.Load();
		StandIn.Run(1.5f);
		return StateManager.instanRef;
	}

	static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	static bool Until(Func<bool> done, float seconds)
	{
		// The deadline is in real time, which keeps advancing while the game pauses with a time
		// scale of 0; with the default 0.02 s step, a 5 s limit gives up after about 250 frames.
		for (float t = Time.realtimeSinceStartup + seconds; !done() && Time.realtimeSinceStartup < t; ) StandIn.Step();
		return done();
	}

	static Vector3 Pos { get { return StateManager.instanRef.DobrjyObject.transform.position; } }

	// "touch to play": the button's click list as the scene wires it.
	static PlayStateting TouchToPlay()
	{
		PlayStateting play = Find<PlayStateting>();
		// Invoking onClick runs only the listeners the scene added; the one step after it lets the
		// next frame react.
		play.GetComponent<Button>().onClick.Invoke();
		StandIn.Step();
		return play;
	}

	static void Gesture(Vector2 from, Vector2 to)
	{
		// A tap queues touches for the next two frames and a swipe for the next three, so four
		// steps deliver every queued touch.
		if (from == to) StandIn.Tap(from); else StandIn.Swipe(from, to);
		for (int i = 0; i < 4; i++) StandIn.Step();
	}

	static void Obstacle(float x)
	{
		GameObject o = new GameObject("Obstacle");
		// At y -7 the box sits in the band the road tests hold the runner in (-8 to -7); callers
		// place it 8 units ahead of the runner.
		o.transform.position = new Vector3(x, -7, 0);
		o.transform.localScale = new Vector3(1, 3, 16);
		o.AddComponent<BoxCollider>().isTrigger = true;
		o.AddComponent<ObstacleFallingFront>();
	}

	[Fact]
	public void Job02_MainSceneBootWiresThePlayerAppliesTheStateAndClosesTheSplash()
	{
		StateManager s = Boot(st => {
			st.Hearts = 0;
			st.NewTutorialtripleRoadDone = true;
			st.ChosenLanguageBool = true;
			st.ChosenLanguageString = "Syrian";
			st.Level[0] = 4;
			st.Level[1] = 2;
			st.AllAngels = 100;
			st.addtheAngels = true;
			Application.internetReachability = NetworkReachability.NotReachable;
		});
		ButtonsFunctions buttons = Find<ButtonsFunctions>();
		Assert.Same(GameObject.FindGameObjectWithTag("Player"), s.DobrjyObject);
		Assert.Same(s.DobrjyObject.GetComponent<MovementController>(), s.DobrjyMovem);
		Assert.Same(s.DobrjyObject.GetComponent<PowersTimers>(), s.DobrjyPowers);
		Assert.Same(Find<ButtonsFunctionInplay>().PauseBut, s.PauseButton);
		// Boot must have turned Hearts 0 into 1, the chosen "Syrian" into "Arabic", and 100 angels
		// with addtheAngels set into 600, and given TASK 2 from the level values set above.
		Assert.Equal(1, s.Hearts);
		Assert.Equal("Arabic", s.CurrentLanguage);
		Assert.Equal(2, s.TASK);
		Assert.Equal(600, s.AllAngels);
		Assert.Contains("Start", buttons.TheFivehund.GetComponent<Animator>().triggers);
		Assert.Equal(1, s.ReviewerCounter);
		Assert.False(s.IsTherInternet);
		Assert.Equal("Menue", s.PlayMenueState);
		Assert.Equal(1, Time.timeScale);
		SplashDisable splash = s.TheSplachManage;
		Assert.False(splash.gameObject.activeSelf);
		Assert.True(splash.TheSong.isPlaying);
		Assert.True(splash.Coin1 == null);
		// The run's zoom that the closing splash set holds.
		StandIn.Run(1);
		Assert.Equal(32, splash.TheCameras.fieldOfView);
		// A death zooms in; a continue gives the run's view back.
		TouchToPlay();
		StandIn.Run(3);
		Obstacle(Pos.x + 8);
		Assert.True(Until(() => Time.timeScale == 0, 5));
		Assert.True(splash.TheCameras.fieldOfView < 32);
		Find<ButtonsFunctionInplay>().ContinueTheLost();
		StandIn.Run(1);
		Assert.Equal(32, splash.TheCameras.fieldOfView);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job03_MenuWorldIsTheHighestUnlockedAreaOrTheChosenOneAndWaterOnTask5()
	{
		// With the tutorial marked done, the menu must stage Egypt with a coin rate of 0.5 and the
		// runner at x -81.2, compared to two decimal places.
		StateManager s = Boot(st => { st.NewTutorialtripleRoadDone = true; st.ObjectiveItemCountForTask[0] = 99; });
		LevelsManagers levels = Find<LevelsManagers>();
		Assert.False(s.EgyptLocked);
		Assert.True(s.MummyLocked);
		Assert.Equal("Egypt", s.RoadType);
		Assert.Equal("EgyptTriple", s.PenetratedArea);
		Assert.True(levels.EgyptStart.activeSelf && levels.theEgyptSky.activeSelf);
		Assert.False(levels.DamasStart.activeSelf || levels.DamasInviromentTutorial.activeSelf);
		Assert.Equal(0.5f, s.TheValueOfApearingToCoins);
		Assert.Equal(-81.2f, Pos.x, 2);

		// Old Damas chosen in the levels panel; the menu is rebuilt, as after a run.
		s.DidChoseLevel = true;
		// The choice is followed by a menu rebuild and 10 frames (0.2 s) before the checks.
		s.TheChoseLevel = 2;
		StandIn.Run(2);
		levels.MenueMaking();
		StandIn.Run(0.2f);
		Assert.Equal("OldDamas", s.RoadType);
		Assert.Equal("Mono", s.SubRoadType);
		Assert.True(levels.OldDamasStart.activeSelf);
		Assert.False(levels.EgyptStart.activeSelf || levels.theEgyptSky.activeSelf);
		Assert.Equal("Menue", s.PlayMenueState);
		Assert.False(s.Played);

		// Task 5 stages Water whatever was chosen.
		s.TASK = 5;
		// Task 5 with the first four levels at 4 and the fifth at 1 must stage Water although
		// level 2 is still chosen; no frame runs between this rebuild and the checks.
		for (int i = 0; i < 4; i++) s.Level[i] = 4;
		s.Level[4] = 1;
		levels.MenueMaking();
		Assert.Equal("Water", s.RoadType);
		Assert.True(levels.WaterStart.activeSelf && levels.Plim.activeSelf);
		Assert.False(levels.OldDamasStart.activeSelf);
		Assert.Equal(0.75f, s.TheValueOfApearingToCoins);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job07_TouchToPlayStartsTheRunItsSpawnersAndMissionHud()
	{
		StateManager s = Boot(st => st.NewTutorialtripleRoadDone = true);
		LevelsManagers levels = Find<LevelsManagers>();
		Assert.False(s.DobrjyMovem.CanPlay);
		float x = Pos.x;
		TouchToPlay();
		Assert.True(s.Played);
		Assert.Equal("Play", s.PlayMenueState);
		Assert.True(levels.pauseButton.activeSelf);
		Assert.False(levels.TheCoinToPlayWith.activeSelf);
		// IsInvoking looks at pending Invoke calls, so each spawner must have Spawn scheduled by
		// the time play is pressed.
		Assert.True(levels.taskInstantiator.IsInvoking("Spawn") && levels.HeartsInstantiators.IsInvoking("Spawn"));
		Assert.True(levels.powerInstantiators.IsInvoking("Spawn") && levels.Mission2Instantiator.IsInvoking("Spawn"));
		Assert.True(levels.taskInstantiator.RunImage.activeSelf);
		// The distance counter starts at 200 and must have dropped below it after 3 s of run.
		Assert.Equal(200, s.DistanceDone);

		StandIn.Run(3);
		Assert.True(s.DobrjyMovem.CanPlay);
		Assert.True(Pos.x > x + 20);
		Assert.True(s.NewDistance > 0);
		Assert.True(s.DistanceDone < 200);
		// A tap at (1000, 360), right of centre on the 1280 × 720 screen, is the gesture the
		// tutorial's first hint takes; 0.2 s later the runner must be above y -6.
		Gesture(new Vector2(1000, 360), new Vector2(1000, 360));
		StandIn.Run(0.2f);
		Assert.True(Pos.y > -6);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job08_FirstRunTutorialTeachesEachGestureThenUnlocksEverything()
	{
		// With no callback the tutorial flag stays unset, so the first-run tutorial is staged with
		// every gesture disabled.
		StateManager s = Boot();
		LevelsManagers levels = Find<LevelsManagers>();
		MovementController m = s.DobrjyMovem;
		Assert.True(levels.DamasInviromentTutorial.activeSelf);
		Assert.True(m.DisabledJump && m.DisabledSlide && m.DisabledRoadUp && m.DisabledRoadDown);
		PlayStateting play = TouchToPlay();
		Assert.True(play.TheTouchLearning.activeSelf);
		Assert.False(s.Played);
		Assert.False(levels.pauseButton.activeSelf);

		// Nobody presses the tutorial's button: the game presses it after 10 s.
		StandIn.Run(10);
		Assert.True(s.Played);
		Assert.False(play.TheTouchLearning.activeSelf);
		Assert.Equal(1, s.FirstTime);

		// Each zone nearly stops time on its hint until its gesture is made.
		Vector2 mid = new Vector2(640, 360);
		// mid is the centre of the 1280 × 720 screen; the first two hints take taps at right and
		// left points, the last two swipes 200 pixels up and down from the centre.
		GameObject[] hints = { levels.ThePanelJump, levels.ThePanelSlide, levels.ThePanelRoadUp, levels.ThePanelRoadDown };
		Vector2[] to = { new Vector2(1000, 360), new Vector2(300, 360), new Vector2(640, 560), new Vector2(640, 160) };
		for (int i = 0; i < 4; i++)
		{
			// Each hint must slow time within 10 s, and its gesture must bring the time scale back
			// to exactly 1.
			Assert.True(Until(() => Time.timeScale < 1, 10));
			Assert.True(hints[i].activeSelf);
			Gesture(i < 2 ? to[i] : mid, to[i]);
			Assert.Equal(1, Time.timeScale);
		}
		Assert.Equal(2, m.RoadPlacement);
		Assert.False(m.DisabledJump || m.DisabledSlide || m.DisabledRoadUp || m.DisabledRoadDown);
		// The tutorial flag is still unset right after the last gesture and must become set within
		// 10 s.
		Assert.False(s.NewTutorialtripleRoadDone);
		Assert.True(Until(() => s.NewTutorialtripleRoadDone, 10));
		Assert.True(levels.pauseButton.activeSelf);
		Assert.Equal(1, s.totalQuaretecs);
		Assert.Equal(1, s.ObjectiveItemCount[0]);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job10_RoadTurnsMonoThenTheRunPassesIntoTheNextUnlockedArea()
	{
		StateManager s = Boot(st => { st.NewTutorialtripleRoadDone = true; st.MummyLocked = false; st.DidChoseLevel = true; st.TheChoseLevel = 1; });
		LevelsManagers levels = Find<LevelsManagers>();
		Assert.Equal("DamasTriple", s.PenetratedArea);
		StandIn.Run(3);
		// Three seconds in the menu leave Timer at 0, and five seconds of run bring it into 3 to
		// 5, so it advances only once the run has started.
		Assert.Equal(0, levels.Timer);
		TouchToPlay();
		StandIn.Run(5);
		Assert.InRange(levels.Timer, 3, 5);

		// 50 counted seconds on: the road turns mono at 55.
		levels.Timer = 50;
		StandIn.Run(6);
		Assert.Equal("Mono", s.SubRoadType);
		Assert.Equal("Damas", s.RoadType);
		Assert.True(Until(() => s.PenetratedArea == "DamasMono", 30));

		// At 111 the run moves on to the next unlocked area, through the passage and its foam.
		levels.Timer = 105;
		StandIn.Run(7);
		Assert.Equal("Mummy", s.RoadType);
		Assert.Equal("Triple", s.SubRoadType);
		// Passing 111 (105 + 7 = 112) restarts Timer, which must then stand between 0 and 1.
		Assert.InRange(levels.Timer, 0, 1);
		Assert.True(Until(() => s.PenetratedArea == "MummyTriple", 30));
		// The floats are compared with no tolerance: TheXPosForDubarji must be exactly 18.5 past
		// the foam's x.
		Assert.Equal(Find<ChangeTheLevelManager>().TheXPosForDubarji, Find<NextlevelFoam>().transform.position.x + 18.5f);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job10_RuleOldDamasRoadHoldsTheRunnerOverItsJointsAndTakesTheRunFromWater()
	{
		// A run that starts in Old Damas: its first pool piece is laid half a unit past the start's end.
		StateManager s = Boot(st => { st.NewTutorialtripleRoadDone = true; st.TASK = 3; st.totalQuaretecs = 30; });
		// TASK 3 with 30 in totalQuaretecs boots into Old Damas; 20 s of run must carry the runner
		// past x 110 with y kept between -8 and -7.
		Assert.Equal("OldDamas", s.RoadType);
		TouchToPlay();
		StandIn.Run(20);
		Assert.True(Pos.x > 110);
		Assert.InRange(Pos.y, -8, -7);

		// From Water the run passes into Old Damas, whose first piece is laid 42 past the passage.
		s = Boot(st => { st.NewTutorialtripleRoadDone = true; st.TASK = 4; st.totalQuaretecs = 80; });
		Assert.Equal("Water", s.RoadType);
		TouchToPlay();
		StandIn.Run(5);
		// Timer 50 and then 105 push the run to the mono road and then to the passage, whose
		// NewPassengers object is awaited.
		Find<LevelsManagers>().Timer = 50;
		Assert.True(Until(() => s.PenetratedArea == "WaterMono", 40));
		Find<LevelsManagers>().Timer = 105;
		Assert.True(Until(() => Find<NewPassengers>() != null, 30));
		RoadLists lists = Find<RoadLists>();
		// The chosen road piece must carry OldDamasAdd, lie exactly 42 past the passage and equal
		// the position stored for after the passage.
		Assert.NotNull(lists.theChosenRoad.GetComponent<OldDamasAdd>());
		Assert.Equal(Find<NewPassengers>().transform.position.x + 42, lists.theChosenRoad.transform.position.x);
		Assert.Equal(lists.theChosenRoad.transform.position, Find<ChangeTheLevelManager>().TheXPosForAfterPassengers);
		Assert.True(Until(() => s.PenetratedArea == "OldDamasMono", 30));
		Assert.InRange(Pos.y, -8, -7);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job17_AfterLosingContinueRevivesAndReplayRebuildsTheMenu()
	{
		StateManager s = Boot(st => st.NewTutorialtripleRoadDone = true);
		ButtonsFunctionInplay inplay = Find<ButtonsFunctionInplay>();
		TouchToPlay();
		StandIn.Run(3);
		Obstacle(Pos.x + 8);
		Assert.True(Until(() => Time.timeScale == 0, 5));
		Assert.True(s.DobrjyMovem.IsDead);
		Assert.True(s.LoseObstacleCounterPanel.activeSelf);
		Assert.False(s.PauseButton.activeSelf || s.TaskyButton.GetComponent<Button>().interactable);

		// ContinueTheLost must restore the time scale at once and set ContinuePlaying, which
		// clears within the next 4 s while the runner covers more than 20 units.
		inplay.ContinueTheLost();
		Assert.Equal(1, Time.timeScale);
		Assert.False(s.DobrjyMovem.IsDead);
		Assert.True(s.ContinuePlaying);
		Assert.True(s.PauseButton.activeSelf && s.TaskyButton.GetComponent<Button>().interactable);
		float x = Pos.x;
		StandIn.Run(4);
		Assert.True(Pos.x > x + 20);
		Assert.False(s.ContinuePlaying);

		Obstacle(Pos.x + 8);
		Assert.True(Until(() => Time.timeScale == 0, 5));
		// Replay after the second death must return within 10 frames to the menu, with the panels
		// shown and the runner back at x -81.2.
		inplay.ReplayTheLevell();
		StandIn.Run(0.2f);
		Assert.Equal("Menue", s.PlayMenueState);
		Assert.False(s.Played || s.DobrjyMovem.IsDead);
		Assert.Equal(1, Time.timeScale);
		Assert.False(s.LoseObstacleCounterPanel.activeSelf);
		Assert.True(inplay.SplsashScreen.activeSelf && inplay.TouchToPlay.activeSelf);
		Assert.Equal(-81.2f, Pos.x, 2);
		Assert.True(Find<LevelsManagers>().DamasStart.activeSelf);
		Assert.Empty(Debug.errors);
	}
}

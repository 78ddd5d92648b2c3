/*
 * Tests StateManager together with the menu and play components that read and change it. Each test
 * starts from Fresh.World() and reaches the shared singleton through S. Scenes are wired inside
 * StandIn.Build callbacks, then advanced with StandIn.Step or StandIn.Run so that the components'
 * timed work happens before the asserts. Restart takes the prefs string that Fresh.World returned
 * and starts the game again from scene 0, so a test can check what survived in the save. Several
 * tests end by asserting that Debug.errors stayed empty, so a logged error fails them even when
 * every value matches.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Jobs_State
{
	/// <summary>
	/// The getter reads StateManager.instanRef on every access, so each use sees the instance
	/// current at that moment rather than one captured earlier.
	/// </summary>
	static StateManager S { get { return StateManager.instanRef; } }

	/// <summary>
	/// Creates the object inactive so that a test can assert the code under test switched it on.
	/// </summary>
	static GameObject Off(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Job43 relies on this parenting: whether a Mesh loses its SpriteRenderer depends on its
	/// parent's name.
	/// </summary>
	static GameObject Child(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		return go;
	}

	// A later start of the game: the splash of scene 0 loads the save, then scene 1 is asked for.
	static void Restart(string prefs)
	{
		// Reset is handed the prefs from the earlier world, so the asserts after Restart see only
		// what was written to them.
		StandIn.Reset(prefs);
		StandIn.RegisterScene(0, "Splash", () => new GameObject("Splash").AddComponent<SplashSceneFun>());
		StandIn.RegisterScene(1, "Main", () => new GameObject("Main"));
		StandIn.LoadScene(0);
		// Running one second lets the splash's timed work finish before the caller asserts.
		StandIn.Run(1);
	}

	// The areas panel of the menu, with the coin total, the store opener and the purchase sound.
	static LevelsUIManager LevelsPanel()
	{
		LevelsUIManager ui = null;
		StandIn.Build(() =>
		{
			// The purchase sound is registered so tests can count its plays through
			// S.TheListOfSounds.
			new GameObject("Sounds").AddComponent<ListOfSounds>().PurchasedSound = new GameObject("Purchased").AddComponent<AudioSource>();
			ui = new GameObject("Levels").AddComponent<LevelsUIManager>();
			ui.Anim = ui.gameObject.AddComponent<Animator>();
			// These three start inactive so the tests can see them turned on by a purchase or a
			// refusal.
			ui.GetMore = Off("GetMore");
			ui.GetMorePanel = Off("GetMorePanel");
			ui.DisableTheTouch = Off("DisableTheTouch");
			ui.Locked2 = new GameObject("Locked2");
			ui.Locked3 = new GameObject("Locked3");
			ui.Locked4 = new GameObject("Locked4");
			ui.Locked5 = new GameObject("Locked5");
			ui.TheImagesChosen = new GameObject[6];
			for (int i = 0; i < 6; i++) ui.TheImagesChosen[i] = Off("Chosen" + i);
			// The store opener is given the panel; Job6's rule test expects CheckforLevelOpen to
			// bring the panel's x scale back from 0 to 1.
			ui.LevelsisOpenDontHaveCoins = new GameObject("StoreOpener").AddComponent<OpenStoreDonthaveCoins>();
			ui.LevelsisOpenDontHaveCoins.LevelsPanel = ui.gameObject;
			GameObject coins = new GameObject("Coins");
			coins.AddComponent<Text>();
			ui.TheAngelCounter = coins.AddComponent<AllANgel>();
			// With smooth at 1, Job6 expects the counter text to reach the new total within its
			// 2.1-second run.
			ui.TheAngelCounter.smooth = 1;
		});
		return ui;
	}

	/// <summary>
	/// Each HUD label gets Text, RectTransform and Animator before its counter component, so the
	/// counter finds all three when it starts.
	/// </summary>
	static T Label<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Text>();
		go.AddComponent<RectTransform>();
		go.AddComponent<Animator>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Looks the label up by object name, so each label's name must be unique in the scene.
	/// </summary>
	static string Shown(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	[Fact]
	public void Job6_UnlockAreaWithCoins()
	{
		string prefs = Fresh.World();
		S.AllAngels = 5000;
		LevelsUIManager ui = LevelsPanel();
		// Area 3 starts locked.
		Assert.True(ui.Locked3.activeSelf);
		// Choosing area 3 and paying 4000 from 5000 leaves 1000, and only WaterLocked is cleared.
		ui.UnlockeButton(3);
		ui.UnlockPurchase(4000);
		Assert.Equal(1000, S.AllAngels);
		Assert.False(S.WaterLocked);
		Assert.True(S.OldDamasLocked && S.EgyptLocked && S.MummyLocked);
		// A purchase also marks a level as chosen and raises the cloud-save flag.
		Assert.True(S.DidChoseLevel && S.CheckForSavingCloudBool);
		Assert.Equal(3, S.TheChoseLevel);
		Assert.Equal(1, S.TheListOfSounds.PurchasedSound.plays);
		Assert.True(ui.DisableTheTouch.activeSelf);
		// After 2.1 seconds the unlock trigger has fired and the counter shows 1000 with group
		// separators.
		StandIn.Run(2.1f);
		Assert.Contains("3Up", ui.Anim.triggers);
		Assert.Equal(string.Format("{0:#,###0}", 1000), ui.TheAngelCounter.GetComponent<Text>().text);
		// Idle completes the unlock by hiding the lock cover of area 3.
		ui.Idle();
		Assert.False(ui.Locked3.activeSelf);
		Assert.Empty(Debug.errors);

		// After a restart from the saved prefs, the coins, the unlock, the cloud-save flag and the
		// chosen level are all still there.
		Restart(prefs);
		Assert.Equal(1000, S.AllAngels);
		Assert.False(S.WaterLocked);
		Assert.True(S.CheckForSavingCloudBool);
		Assert.Equal(3, S.TheChoseLevel);
	}

	[Fact]
	public void Job6_Rule_TooFewCoinsOpensGetMore_UnlockForMoneyAsItIs()
	{
		Fresh.World();
		S.AllAngels = 100;
		LevelsUIManager ui = LevelsPanel();
		// Area 4 costs 8000 against 100, so the purchase is refused: GetMore opens and nothing is
		// charged, unlocked, flagged or played.
		ui.UnlockeButton(4);
		ui.UnlockPurchase(8000);
		Assert.True(ui.GetMore.activeSelf && ui.GetMorePanel.activeSelf);
		Assert.Equal(100, S.AllAngels);
		Assert.True(S.EgyptLocked);
		Assert.False(S.CheckForSavingCloudBool || S.DidChoseLevel);
		Assert.Equal(0, S.TheListOfSounds.PurchasedSound.plays);
		// The refusal leaves the levels panel at zero x scale until CheckforLevelOpen restores it
		// to 1.
		Assert.Equal(0, ui.transform.localScale.x);
		ui.LevelsisOpenDontHaveCoins.CheckforLevelOpen();
		Assert.Equal(1, ui.transform.localScale.x);

		// UnlockForMoney charges with no balance check and unlocks only the first area flagged.
		UnlockForMoney seller = new GameObject("Seller").AddComponent<UnlockForMoney>();
		seller.Money = 300;
		seller.Water = seller.Mummy = true;
		seller.Purchase();
		// 100 - 300 gives -200; of the two flagged areas, only Water is unlocked.
		Assert.Equal(-200, S.AllAngels);
		Assert.False(S.WaterLocked);
		Assert.True(S.MummyLocked);
	}

	[Fact]
	public void Job41_HudCountersShowTheState()
	{
		Fresh.World();
		// A font is supplied because the test expects NumOfKey to take S.EngFontStyle.
		S.EngFontStyle = new Font();
		// Values are chosen so each label's formatting shows: 12.9 is displayed as "12", 345.6 as
		// "345", and TASK 4 as "#4".
		S.NewDistance = 12.9f;
		S.NewAngels = 7;
		S.Hearts = 3;
		S.totalQuaretecs = 21;
		S.HighScore = 345.6f;
		S.TASK = 4;
		// Frame reads the count at index TASK - 1: at TASK 4 it shows "3/2" from index 3, and at
		// TASK 1 it shows "3/9" from index 0.
		S.ObjectiveItemCount[3] = 2;
		S.ObjectiveItemCount[0] = 9;
		S.WinCounter2Panel = Off("WinCounter2Panel");
		NumOfKey key = null;
		StandIn.Build(() =>
		{
			Label<NewDistanceCounter>("Distance");
			Label<NewAngelsCollect>("Coins");
			Label<HowmanyHeartsInMenu>("MenuHearts");
			Label<TotalN>("Total");
			Label<TaskN>("Task");
			Label<HighScoreInMenue>("HighScore");
			Label<NumOfAllKeys>("Hearts");
			Label<Frames>("Frame");
			key = Label<NumOfKey>("Key");
			PlayNewAngelCounter run = Label<PlayNewAngelCounter>("RunCoins");
			// PlayNewAngelCounter writes through TheText, which has to be wired here.
			run.TheText = run.GetComponent<Text>();
		});
		// One step lets every label run its first update.
		StandIn.Step();
		Assert.Equal(new[] { "12", "7", "3", "21", "#4", "345", "3", "7", "3/2" },
			new[] { Shown("Distance"), Shown("Coins"), Shown("MenuHearts"), Shown("Total"), Shown("Task"), Shown("HighScore"), Shown("Hearts"), Shown("RunCoins"), Shown("Frame") });
		Assert.Equal(51, key.GetComponent<Text>().fontSize);
		Assert.Same(S.EngFontStyle, key.GetComponent<Text>().font);

		S.NewDistance = 40;
		S.NewAngels = 9;
		S.Hearts = 2;
		S.TASK = 1;
		StandIn.Step();
		// After one more step, the changed values show in the labels that are re-read.
		Assert.Equal(new[] { "40", "9", "2", "#1", "3/9" }, new[] { Shown("Distance"), Shown("Coins"), Shown("Hearts"), Shown("Task"), Shown("Frame") });

		// A won step shows "3/3" until the step-won panel, opened a second later, is closed.
		S.WinCounter();
		StandIn.Step();
		Assert.Equal("3/3", Shown("Frame"));
		StandIn.Run(1.1f);
		Assert.True(S.WinCounter2Panel.activeSelf);
		Assert.Equal("3/3", Shown("Frame"));
		S.WinCounter2Panel.SetActive(false);
		// 0.04 seconds after the panel closes, Frame is back to the count for task index 0.
		StandIn.Run(0.04f);
		Assert.Equal("3/9", Shown("Frame"));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job43_EditorHelpersStripAndRename()
	{
		Fresh.World();
		GameObject fallMesh = null, wallMesh = null, piece = null, fore = null, back = null;
		Text speed = null;
		StandIn.Build(() =>
		{
			// A root "Mesh" has no parent; the scan passes over it.
			new GameObject("Mesh").AddComponent<SpriteRenderer>();
			fallMesh = Child("Mesh", new GameObject("FallDown"));
			fallMesh.AddComponent<SpriteRenderer>();
			wallMesh = Child("Mesh", new GameObject("Wall"));
			wallMesh.AddComponent<SpriteRenderer>();
			new GameObject("Editor").AddComponent<EditFallDownn>();
			piece = Child("Piece", new GameObject("OldDamas"));
			piece.AddComponent<OldDamasAdd>().roadList = new GameObject("RoadLists").AddComponent<RoadLists>();
			fore = new GameObject("Foreground");
			fore.AddComponent<NamerForGrounds>();
			back = new GameObject("Background_0");
			back.AddComponent<NamerbackGrounds>();
			speed = new GameObject("Speed").AddComponent<Text>();
			speed.gameObject.AddComponent<SpeedStartSet>();
		});
		// SpeedStartSet has written "x2" by the time Build returns.
		Assert.Equal("x2", speed.text);
		// Adding Deletele removes OldDamasAdd from the piece at once, before any step.
		new GameObject("Cleaner").AddComponent<Deletele>();
		Assert.Null(piece.GetComponent<OldDamasAdd>());
		// Instantiate gives the clones "(Clone)" names; after one step, the namer components have
		// set back the source names.
		GameObject foreClone = Object.Instantiate(fore), backClone = Object.Instantiate(back);
		StandIn.Step();
		// Only the Mesh under FallDown loses its SpriteRenderer; the one under Wall keeps it.
		Assert.Null(fallMesh.GetComponent<SpriteRenderer>());
		Assert.NotNull(wallMesh.GetComponent<SpriteRenderer>());
		Assert.Equal("Foreground", foreClone.name);
		Assert.Equal("Background_0", backClone.name);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job1_Rule_FirstStartDefaults_RunValuesAreNotSaved()
	{
		string prefs = Fresh.World();
		// Loading with no saved values gives the defaults: one heart and the three later areas
		// locked.
		S.Load();
		Assert.Equal(1, S.Hearts);
		Assert.True(S.OldDamasLocked && S.EgyptLocked && S.MummyLocked);
		// Progress and settings are set before Save, alongside run values that the restart is
		// expected to reset.
		S.Hearts = 4;
		S.Power_Level_Magnet = 3;
		S.ObjectiveItemCount[1] = 5;
		S.Mission1Finished[1] = true;
		S.ChosenLanguageString = "Arabic";
		S.MusicVolume = 0.25f;
		S.NewAngels = 50;
		S.NewDistance = 99;
		S.Power_bool_Magnet = S.ContinuePlaying = true;
		S.PlayMenueState = "Play";
		S.LevelHard = "4X";
		S.Save();

		Restart(prefs);
		Assert.Equal(4, S.Hearts);
		Assert.Equal(3, S.Power_Level_Magnet);
		Assert.Equal(5, S.ObjectiveItemCount[1]);
		Assert.True(S.Mission1Finished[1]);
		Assert.Equal("Arabic", S.ChosenLanguageString);
		Assert.Equal(0.25f, S.MusicVolume);
		// Run values come back as defaults: no run coins or distance, magnet and continue off,
		// state "Menue" and difficulty "Easy".
		Assert.Equal(0, S.NewAngels);
		Assert.Equal(0, S.NewDistance);
		Assert.False(S.Power_bool_Magnet || S.ContinuePlaying);
		Assert.Equal("Menue", S.PlayMenueState);
		Assert.Equal("Easy", S.LevelHard);
	}

	[Fact]
	public void Job5_Rule_TotalsAndAreaUnlocksFollowProgress()
	{
		Fresh.World();
		// 9 + 11 = 20 does not open OldDamas, and a WaterLocked that was already cleared stays
		// cleared.
		S.WaterLocked = false;
		S.ObjectiveItemCountForTask[0] = 9;
		S.ObjectiveItemCountForTask[1] = 11;
		S.CheckForTotalQuaretecs();
		S.CheckForLevelunlocked();
		Assert.Equal(20, S.totalQuaretecs);
		Assert.True(S.OldDamasLocked);
		Assert.False(S.WaterLocked);

		// Adding 34 brings the total to 54, which opens OldDamas but not Egypt.
		S.ObjectiveItemCountForTask[2] = 34;
		S.CheckForTotalQuaretecs();
		S.CheckForLevelunlocked();
		Assert.Equal(54, S.totalQuaretecs);
		Assert.False(S.OldDamasLocked);
		Assert.True(S.EgyptLocked);

		// A larger total (the Facebook score) is kept; all ten tasks done ends the tasks.
		S.totalQuaretecs = 160;
		S.Level[9] = 4;
		S.CheckForTotalQuaretecs();
		S.CheckForLevelunlocked();
		// 160 is above the sum of the task counts, so it is kept rather than replaced by that sum.
		Assert.Equal(160, S.totalQuaretecs);
		Assert.False(S.EgyptLocked || S.MummyLocked);
		Assert.True(S.TaskFinishSyria);
	}

	[Fact]
	public void Job24_Rule_MissionAmountsGrowWithTask()
	{
		Fresh.World();
		// Before TASK is set, all three amounts are positive.
		Assert.True(S.intCoinsAmountExtraMission() > 0 && S.floatDistanceAmountExtraMission() > 0 && S.floatTimerAmountExtraMission() > 0);
		// For each step from task t to t + 1, up to 10, every amount must rise strictly.
		for (int t = 1; t < 10; t++)
		{
			S.TASK = t;
			int coins = S.intCoinsAmountExtraMission();
			float metres = S.floatDistanceAmountExtraMission(), seconds = S.floatTimerAmountExtraMission();
			S.TASK = t + 1;
			Assert.True(S.intCoinsAmountExtraMission() > coins);
			Assert.True(S.floatDistanceAmountExtraMission() > metres);
			Assert.True(S.floatTimerAmountExtraMission() > seconds);
		}
	}

	[Fact]
	public void Job17_Rule_LoseCounterThenContinue()
	{
		Fresh.World();
		ButtonsFunctionInplay play = null;
		StandIn.Build(() =>
		{
			// The player carries the tag, animator, collider and rigidbody that MovementController
			// works with; groundCheck points at the player itself.
			GameObject player = new GameObject("Player");
			player.tag = "Player";
			player.AddComponent<Animator>();
			player.AddComponent<CapsuleCollider>();
			player.AddComponent<Rigidbody>();
			S.DobrjyMovem = player.AddComponent<MovementController>();
			S.DobrjyMovem.groundCheck = player.transform;
			play = new GameObject("PlayButtons").AddComponent<ButtonsFunctionInplay>();
			play.PauseBut = new GameObject("Pause");
			play.TaskyBut = new GameObject("Tasky");
			play.TaskyBut.AddComponent<Button>();
			play.LoseObstcou = Off("LosePanel");
			play.PanelForPause = Off("Blur");
			play.reumeCounter = Off("ResumeCounter");
			play.ButtonsForPause = Off("PauseButtons");
			play.TouchToPlay = Off("TouchToPlay");
			play.AllAudio = new GameObject("Audio");
			play.TheTasksInstantiatorss = new GameObject("Tasks").AddComponent<TasksInstantiate>();
		});
		StandIn.Step();
		S.DobrjyMovem.LosesDown();
		// LoseCounter is started by name on StateManager after the player has been marked as
		// fallen.
		S.StartCoroutine("LoseCounter");
		// At 1.4 seconds the pause button is still shown; by 1.6 seconds the lose panel is up, the
		// buttons are off and time is stopped.
		StandIn.Run(1.4f);
		Assert.True(play.PauseBut.activeSelf);
		StandIn.Run(0.2f);
		Assert.True(play.LoseObstcou.activeSelf);
		Assert.False(play.PauseBut.activeSelf || play.TaskyBut.GetComponent<Button>().interactable);
		Assert.Equal(0, Time.timeScale);

		// Continuing restores time and the buttons, revives the player and records
		// ContinuePlaying.
		play.ContinueTheLost();
		Assert.Equal(1, Time.timeScale);
		Assert.True(play.PauseBut.activeSelf && play.TaskyBut.GetComponent<Button>().interactable);
		Assert.False(S.DobrjyMovem.IsDead);
		Assert.True(S.ContinuePlaying);

		// Paused, then Continue: the countdown runs in real time while time is stopped.
		play.PanelForPause.SetActive(true);
		play.StopTime();
		play.Continue();
		// At 2.9 seconds time is still stopped; by 3.1 seconds it has resumed and the blur panel
		// has closed.
		StandIn.Run(2.9f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(play.PanelForPause.activeSelf && play.reumeCounter.activeSelf);
		StandIn.Run(0.2f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(play.PanelForPause.activeSelf);
		Assert.Empty(Debug.errors);
	}
}

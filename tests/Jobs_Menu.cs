/*
 * Boots the main scene in a fresh world whose saved state a callback sets first, then adds menu UI
 * objects inside StandIn.Build and checks their texts, active flags, sprites and animator triggers
 * against StateManager. Boot, Ui, Blanks, Label, AreasPanel and Chosen are shared by all six
 * tests. In every build, Blanks is called last, after the scripts are added and any fields the
 * tests read are set by hand. Each test ends by requiring Debug.errors to be empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 4, 5 and 25 in the main scene as the start builds it (example/MainScene), with the menu's
// task card, areas panel and step-won results added as the scene would hold them.
public class Jobs_Menu
{
	/// <summary>
	/// Read on every access rather than cached, so it always gives whatever instance instanRef
	/// holds at that moment, including the one made by the latest Fresh.World.
	/// </summary>
	static StateManager S { get { return StateManager.instanRef; } }

	/// <summary>
	/// The callback runs after Fresh.World and before MainScene.Load, so the scene loads with the
	/// edited values; the 1.5 seconds of play that follow come before any test code.
	/// </summary>
	static void Boot(Action<StateManager> saved)
	{
		Fresh.World();
		saved(S);
		MainScene.Load();
		StandIn.Run(1.5f);
	}

	/// <summary>
	/// Returns the first loaded active object of type T, or null when there is none.
	/// </summary>
	static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	// An object of the added UI with the given scripts; its unset engine fields get blank objects.
	static GameObject Ui(string name, GameObject parent, params Type[] scripts)
	{
		GameObject go = new GameObject(name);
		// Passing false keeps the child's local position, rotation and scale instead of its world
		// ones; a null parent leaves the object at the scene root.
		if (parent != null) go.transform.SetParent(parent.transform, false);
		foreach (Type t in scripts) go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// A new "Blanks" holder object is made on every call and passed with the single root.
	/// </summary>
	static void Blanks(GameObject root) { Placeholders.Fill(new[] { root }, new GameObject("Blanks").transform); }

	/// <summary>
	/// Transform.Find matches a direct child by name; a missing child or one without Text ends in a
	/// NullReferenceException.
	/// </summary>
	static string Label(GameObject card, string name) { return card.transform.Find(name).GetComponent<Text>().text; }

	[Fact]
	public void Job04_TaskCardFollowsTheTaskAndItsStepsAndTheButtonCyclesTasks()
	{
		// Task 1 is at level 4 and task 2 at level 2, so the card is expected to open on task 2;
		// the total label is expected to show 6, which equals the item counts 5 and 1 added.
		Boot(s => { s.NewTutorialtripleRoadDone = true; s.Level[0] = 4; s.Level[1] = 2; s.ObjectiveItemCount[0] = 5; s.ObjectiveItemCount[1] = 1; });
		GameObject card = null;
		StandIn.Build(() =>
		{
			card = Ui("TaskCard", null);
			foreach (Type t in new[] { typeof(TaskNmenue), typeof(LevelN), typeof(NeededN), typeof(TotalQuaretec), typeof(WhatPeopleWant1) })
				Ui(t.Name, card, typeof(Text), t);
			// The gui field is set by hand to the Text on the same object before Blanks runs, so
			// Blanks does not replace it.
			Ui("Distance", card, typeof(Text), typeof(DistanceTaskUI)).GetComponent<DistanceTaskUI>().gui = card.transform.Find("Distance").GetComponent<Text>();
			Ui("Time", card, typeof(Text), typeof(TimerTaskUI)).GetComponent<TimerTaskUI>().gui = card.transform.Find("Time").GetComponent<Text>();
			Ui("Item", card, typeof(Image), typeof(TheItems));
			// One object carries the lock panel, the start/continue labels and the all-finished
			// panels, whose GameObjects come from Blanks.
			Ui("Card", card, typeof(TaskLocked), typeof(StartOrContinueA), typeof(AllTasksFinished));
			Blanks(card);
		});
		// One step lets the added scripts run before any label is read.
		StandIn.Step();
		TheItems item = card.GetComponentInChildren<TheItems>();
		TaskLocked locked = card.GetComponentInChildren<TaskLocked>();
		StartOrContinueA label = card.GetComponentInChildren<StartOrContinueA>();
		AllTasksFinished all = card.GetComponentInChildren<AllTasksFinished>();
		Assert.Equal(2, S.TASK);
		Assert.Equal(new[] { "2", "2", "/4", "6", S.EngObjectiveDescription2, "300m", "6:00" },
			new[] { Label(card, "TaskNmenue"), Label(card, "LevelN"), Label(card, "NeededN"), Label(card, "TotalQuaretec"), Label(card, "WhatPeopleWant1"), Label(card, "Distance"), Label(card, "Time") });
		Assert.Same(item.Objective2, item.gui.sprite);
		Assert.False(locked.LockecPanel.activeSelf);
		Assert.True(label.ContinueLabel.activeSelf);
		Assert.False(label.StartLabel.activeSelf);
		Assert.True(all.DidntFinishTheTasks1.activeSelf && all.DidntFinishTheTasks2.activeSelf);
		Assert.False(all.FinishedAllTask1.activeSelf);

		// The objective button shows the next task: locked, on its first step.
		ButtonsFunctionInplay inplay = Find<ButtonsFunctionInplay>();
		// The card is switched off and on, then stepped, so its scripts show the task that
		// ChangeObjective moved to.
		inplay.ChangeObjective();
		card.SetActive(false);
		card.SetActive(true);
		StandIn.Step();
		Assert.Equal(3, S.TASK);
		Assert.Equal(new[] { "3", "1", "/3", S.EngObjectiveDescription3, "400m", "7:00" },
			new[] { Label(card, "TaskNmenue"), Label(card, "LevelN"), Label(card, "NeededN"), Label(card, "WhatPeopleWant1"), Label(card, "Distance"), Label(card, "Time") });
		Assert.Same(item.Objective3, item.gui.sprite);
		Assert.True(locked.LockecPanel.activeSelf);

		// From task 10 it comes back to task 1, finished: its last step; all ten done shows the end.
		for (int i = 0; i < 7; i++) inplay.ChangeObjective();
		Assert.Equal(10, S.TASK);
		inplay.ChangeObjective();
		// Level[9] is set before the refresh; with it the card is expected to show the
		// finished-all panels instead of the not-finished ones.
		S.Level[9] = 4;
		card.SetActive(false);
		card.SetActive(true);
		StandIn.Step();
		Assert.Equal(1, S.TASK);
		Assert.Equal(new[] { "1", "3", "/5", S.EngObjectiveDescription1 }, new[] { Label(card, "TaskNmenue"), Label(card, "LevelN"), Label(card, "NeededN"), Label(card, "WhatPeopleWant1") });
		Assert.Same(item.Objective1, item.gui.sprite);
		Assert.False(locked.LockecPanel.activeSelf);
		Assert.True(all.FinishedAllTask1.activeSelf && all.FinishedAllTask2.activeSelf);
		Assert.False(all.DidntFinishTheTasks1.activeSelf || all.DidntFinishTheTasks2.activeSelf);
		Assert.Empty(Debug.errors);
	}

	// The menu's areas panel, closed, with its chosen marks, locks and title.
	static LevelsUIManager AreasPanel()
	{
		LevelsUIManager ui = null;
		StandIn.Build(() =>
		{
			// The panel is made inactive inside the build, so turning it on later in a test is
			// what makes its scripts set the marks, locks and title.
			GameObject panel = Ui("Areas", null, typeof(Animator), typeof(LevelsUIManager), typeof(LevelTitleChose));
			panel.SetActive(false);
			ui = panel.GetComponent<LevelsUIManager>();
			ui.TheBigPanelToClose = panel;
			ui.TheLevelUIChose = Find<LevelUIChose>();
			ui.TheButtonsFunctions = Find<ButtonsFunctionInplay>();
			// Mark index is the area number: Water uses index 3, Old Damas index 2 and Egypt index
			// 4, as the assertions below expect.
			ui.TheImagesChosen = new GameObject[6];
			for (int i = 0; i < 6; i++) ui.TheImagesChosen[i] = Ui("Chosen" + i, panel);
			ui.PanelsToDisable = new GameObject[0];
			// Type.GetField finds only public fields, so Locked2 to Locked5 must be public;
			// otherwise GetField returns null and SetValue throws.
			for (int i = 2; i <= 5; i++) typeof(LevelsUIManager).GetField("Locked" + i).SetValue(ui, Ui("Locked" + i, panel));
			Blanks(panel);
		});
		return ui;
	}

	/// <summary>
	/// Gives one bool per mark, in index order, so a whole mark row can be compared with
	/// Assert.Equal.
	/// </summary>
	static bool[] Chosen(LevelsUIManager ui) { return Array.ConvertAll(ui.TheImagesChosen, g => g.activeSelf); }

	[Fact]
	public void Job05_ChooseAnUnlockedAreaAndTheMenuIsRebuiltThere()
	{
		// With Old Damas and Water unlocked and Egypt still locked, the menu is expected to start
		// on Water, area 3.
		Boot(s => { s.NewTutorialtripleRoadDone = true; s.OldDamasLocked = false; s.WaterLocked = false; });
		LevelsManagers levels = Find<LevelsManagers>();
		LevelUIChose main = Find<LevelUIChose>();
		Assert.Equal("Water", S.RoadType);
		Assert.Same(main.Level3, main.TheMainImage.sprite);

		LevelsUIManager ui = AreasPanel();
		LevelTitleChose title = ui.GetComponent<LevelTitleChose>();
		ui.gameObject.SetActive(true);
		Assert.Equal(new[] { false, false, false, true, false, false }, Chosen(ui));
		Assert.False(ui.Locked2.activeSelf || ui.Locked3.activeSelf);
		Assert.True(ui.Locked4.activeSelf && ui.Locked5.activeSelf);
		Assert.True(title.Level3.activeSelf);

		// The Old Damas button.
		ui.ChoseThisLevel(2);
		Assert.True(S.DidChoseLevel);
		Assert.Equal(2, S.TheChoseLevel);
		Assert.Equal(new[] { false, false, true, false, false, false }, Chosen(ui));
		Assert.False(ui.gameObject.activeSelf);
		Assert.Same(main.Level2, main.TheMainImage.sprite);
		StandIn.Run(0.2f);
		Assert.Equal("OldDamas", S.RoadType);
		Assert.True(levels.OldDamasStart.activeSelf);
		Assert.False(levels.WaterStart.activeSelf);
		Assert.Equal("Menue", S.PlayMenueState);
		Assert.True(ui.TheButtonsFunctions.TouchToPlay.activeSelf && ui.TheButtonsFunctions.SplsashScreen.activeSelf);
		// The third argument rounds both values to two decimal places before comparing them.
		Assert.Equal(-81.2f, S.DobrjyObject.transform.position.x, 2);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job25_StepWonPanelShowsResultsThenPlaysTheNextOpenTask()
	{
		// Task 1 is done and task 2 is on step 1, with 70 coins, which the analytics event checked
		// later is expected to report.
		Boot(s => { s.NewTutorialtripleRoadDone = true; s.Level[0] = 4; s.Level[1] = 1; s.Mission1Finished[1] = true; s.ObjectiveItemCount[1] = 2; s.AllAngels = 70; });
		LevelCompleted next = null;
		StandIn.Build(() => { next = Ui("TaskCardPlay", null, typeof(LevelCompleted)).GetComponent<LevelCompleted>(); Blanks(next.gameObject); });
		// Pressing the play button starts a run; three seconds pass before the task item is moved.
		Find<PlayStateting>().GetComponent<Button>().onClick.Invoke();
		StandIn.Run(3);

		// The runner picks up the item that completes step 1 of task 2.
		Task item = S.TheTaskItem;
		// Putting the item on the runner's position and stepping once is expected to raise task 2
		// from step 1 to step 2.
		item.transform.position = S.DobrjyObject.transform.position;
		StandIn.Step();
		Assert.Equal(2, S.Level[1]);
		StandIn.Run(1.1f);
		WinningUIManagers won = Find<ButtonsFunctionInplay>().wincou.GetComponent<WinningUIManagers>();
		Assert.True(won.gameObject.activeSelf);
		Assert.True(S.TheListOfSounds.WonTheStep.isPlaying);
		Assert.Contains("Playing", won.ButtonAanim.triggers);
		Assert.Contains("Locked", won.ButtonBanim.triggers);
		Assert.True(won.StartPanel.activeSelf && won.FinishedLevelCompleted.activeSelf && won.StartPanelFirstStep.activeSelf);
		Assert.False(won.PlayButtonButton.enabled);
		StandIn.Run(1.5f);
		Assert.Equal(new[] { "+3", "300m" }, new[] { item.TheTaskTimer.GetComponent<Text>().text, item.TheDistanceTimer.GetComponent<Text>().text });

		// The panel's animation events: clouds stop time, step A wins, B opens, the play button wakes.
		won.StartCinemaClauds();
		// The clouds object is made here, outside StandIn.Build; ChangeSeen is expected to stop
		// time until Check runs.
		Ui("Clauds", null, typeof(ClaudsChangeScene)).GetComponent<ClaudsChangeScene>().ChangeSeen();
		won.Win();
		won.Unlock();
		won.EnablePlayButton();
		won.DubarjiLiving();
		StandIn.Run(0.5f);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Start", won.ClaudsCinema.triggers);
		Assert.Contains("Win", won.ButtonAanim.triggers);
		Assert.Contains("Unlock", won.ButtonBanim.triggers);
		Assert.False(won.Mask2.enabled);
		Assert.True(won.EndPanel.activeSelf && won.EndPanelSecondStep.activeSelf);
		Assert.False(won.StartPanel.activeSelf);
		Assert.True(won.PlayButtonButton.enabled);
		Assert.False(S.ContinuePlaying);
		UnityEngine.Object.FindObjectOfType<ClaudsChangeScene>().Check();
		StandIn.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.True(S.ContinuePlaying);

		// The play button closes the panel; the task card's play starts the first open task in scene 2.
		won.gameObject.SetActive(false);
		// FindLast returns a default pair when no "Level Start" event exists, and reading its null
		// Value would then throw.
		KeyValuePair<string, IDictionary<string, object>> e = UnityEngine.Analytics.Analytics.StandInEvents.FindLast(x => x.Key == "Level Start");
		// The boxed values are compared element by element, so each logged value must be an int to
		// equal the expected numbers.
		Assert.Equal(new object[] { 4, S.Hearts, 70, 1 }, new[] { e.Value["levelnumber"], e.Value["Hearts"], e.Value["coins"], e.Value["ReviewerCounter"] });
		StandIn.Step();
		Assert.False(S.WinCounter2);
		// With TASK set to 6, PlayNext is expected to move to task 2, the first task not yet
		// finished, and load scene 2 with a new task item.
		S.TASK = 6;
		next.PlayNext();
		Assert.Equal(2, S.TASK);
		Assert.Equal(1, S.NumberToWatch);
		StandIn.Step();
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotSame(item, S.TheTaskItem);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job04_RuleInARunTheCardShowsWhatIsLeftOfTheStepsSideMission()
	{
		Boot(s => s.NewTutorialtripleRoadDone = true);
		GameObject card = null;
		StandIn.Build(() =>
		{
			card = Ui("RunCard", null);
			// The card starts inactive so that each later off-on toggle makes its scripts show the
			// current values.
			card.SetActive(false);
			Ui("Left", card, typeof(Text), typeof(DistanceTaskUIDone)).GetComponent<DistanceTaskUIDone>().gui = card.transform.Find("Left").GetComponent<Text>();
			Ui("Time", card, typeof(Text), typeof(TimerTaskUI)).GetComponent<TimerTaskUI>().gui = card.transform.Find("Time").GetComponent<Text>();
			Ui("Before", card, typeof(Text), typeof(LevelMinusOne));
			Blanks(card);
		});
		Find<PlayStateting>().GetComponent<Button>().onClick.Invoke();
		StandIn.Run(2);
		TimerTaskUI timer = card.GetComponentInChildren<TimerTaskUI>();
		string[] shown = new string[3];
		// The expected texts: 125.7 seconds shows as "2:05" (2 minutes and 5 seconds), 12.34 with
		// one decimal and 9.456 with two; the expected strings use the same ToString calls, so the
		// current culture's decimal sign matches.
		float[] left = { 125.7f, 12.34f, 9.456f };
		for (int i = 0; i < 3; i++)
		{
			S.TimerSeconds = left[i];
			card.SetActive(false);
			card.SetActive(true);
			shown[i] = timer.gui.text;
		}
		Assert.Equal(new[] { "2:05", 12.34f.ToString("F1") + " s", 9.456f.ToString("F2") + " s" }, shown);
		// With StartOfNewLevel set, the label is expected to show "5:00" whatever TimerSeconds
		// holds.
		timer.StartOfNewLevel = true;
		card.SetActive(false);
		card.SetActive(true);
		Assert.Equal("5:00", timer.gui.text);

		// Step 1 counts the metres left down; from step 2 on the label keeps its last value.
		StandIn.Step();
		Assert.True(S.DistanceDone < 200);
		Assert.Equal(S.DistanceDone.ToString("F1") + " m", Label(card, "Left"));
		// Moving task 1 to step 2 is expected to freeze the metres label; after the refresh, the
		// "Before" label is expected to show 1, which is 2 - 1.
		S.Level[0] = 2;
		string kept = Label(card, "Left");
		StandIn.Run(1);
		Assert.Equal(kept, Label(card, "Left"));
		card.SetActive(false);
		card.SetActive(true);
		Assert.Equal("1", Label(card, "Before"));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job05_RuleTheMarksShowTheOneAreaTheMenuWillUse()
	{
		// With Old Damas, Water and Egypt all unlocked, the menu is expected to pick Egypt, area
		// 4.
		Boot(s => { s.NewTutorialtripleRoadDone = true; s.OldDamasLocked = s.WaterLocked = s.EgyptLocked = false; });
		LevelUIChose main = Find<LevelUIChose>();
		LevelsUIManager ui = AreasPanel();
		ui.gameObject.SetActive(true);
		Assert.Equal("Egypt", S.RoadType);
		Assert.Equal(new[] { false, false, false, false, true, false }, Chosen(ui));
		Assert.Same(main.Level4, main.TheMainImage.sprite);
		Assert.True(ui.GetComponent<LevelTitleChose>().Level4.activeSelf);

		// Egypt bought before Water: still only Egypt.
		S.WaterLocked = true;
		ui.gameObject.SetActive(false);
		ui.gameObject.SetActive(true);
		Assert.Equal(new[] { false, false, false, false, true, false }, Chosen(ui));
		Assert.True(ui.Locked3.activeSelf);

		// Task 5 is played on the water, whatever was chosen.
		S.TASK = 5;
		S.DidChoseLevel = true;
		S.TheChoseLevel = 2;
		ui.gameObject.SetActive(false);
		ui.gameObject.SetActive(true);
		StandIn.Run(0.2f);
		Assert.Equal(new[] { false, false, false, true, false, false }, Chosen(ui));
		Assert.Same(main.Level3, main.TheMainImage.sprite);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job25_RuleAFinishedTaskShowsTheNewAreaButtonAndTheLastTaskTheEnd()
	{
		// Tasks 1 and 2 are done and task 3 is on step 1, so the panel is expected to show the
		// finished-task view with the third step playing.
		Boot(s => { s.NewTutorialtripleRoadDone = true; s.Level[0] = s.Level[1] = 4; s.Level[2] = 1; });
		WinningUIManagers won = Find<ButtonsFunctionInplay>().wincou.GetComponent<WinningUIManagers>();
		// NewLevelUnlocked is set before WinCounter; EnablePlayButton is expected to clear it
		// again.
		won.NewLevelUnlocked = true;
		S.WinCounter();
		StandIn.Run(1.1f);
		Assert.True(won.FinishedTaskCompleted.activeSelf && won.StartPanelThird.activeSelf);
		Assert.False(won.FinishedLevelCompleted.activeSelf || won.StartPanelFirstStep.activeSelf);
		// Indexing triggers[0] throws if an animator has received no trigger yet.
		Assert.Equal(new[] { "Won", "Won", "Playing" }, new[] { won.ButtonAanim.triggers[0], won.ButtonBanim.triggers[0], won.ButtonCanim.triggers[0] });
		won.Win();
		won.Unlock();
		Assert.Equal("Win", won.ButtonCanim.triggers[1]);
		Assert.Contains("Unlock", won.ButtonAanim.triggers);
		Assert.True(won.EndPanelFirstStep.activeSelf);
		won.EnablePlayButton();
		Assert.True(won.LevelNewPlayButton.activeSelf && won.PlayButtonButton2.enabled);
		Assert.False(won.PlayButton.activeSelf || won.NewLevelUnlocked);

		// A dead runner keeps the lose screen's time through the clouds.
		S.DobrjyMovem.IsDead = true;
		Ui("Clauds", null, typeof(ClaudsChangeScene)).GetComponent<ClaudsChangeScene>().ChangeSeen();
		Assert.Equal(1, Time.timeScale);
		S.DobrjyMovem.IsDead = false;
		won.gameObject.SetActive(false);
		Assert.Equal(6, UnityEngine.Analytics.Analytics.StandInEvents.FindLast(x => x.Key == "Level Start").Value["levelnumber"]);

		// The tenth task done: step C wins, the end of all tasks shows and no end panel.
		S.TASK = 10;
		S.Level[9] = 4;
		// C's trigger list is cleared so that the check below sees only this round's triggers.
		won.ButtonCanim.triggers.Clear();
		won.gameObject.SetActive(true);
		won.Win();
		won.Unlock();
		Assert.Equal(new[] { "Playing", "Win" }, won.ButtonCanim.triggers);
		Assert.True(won.FinishedAllTask2.activeSelf);
		Assert.False(won.EndPanel.activeSelf);
		won.EnablePlayButton();
		Assert.True(won.PlayButton.activeSelf && won.PlayButtonButton.enabled);
		Assert.False(won.LevelNewPlayButton.activeSelf);

		// The time counter counts down to a target below its start and stops there.
		TimerForWinning time = S.TheTaskItem.TheTimeTimer;
		// The counter is restarted by toggling its object, then given two seconds to reach -6 and
		// stay there.
		time.TheTarget = -6;
		time.gameObject.SetActive(false);
		time.gameObject.SetActive(true);
		StandIn.Run(2);
		Assert.Equal(-6, time.theCurrent);
		Assert.Empty(Debug.errors);
	}
}

// The start: does the engine's part (scene builders, the player loop, the player's touches) and prints what happens.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives a scripted session through StandIn and prints a status line after each stage. It resets
/// saved prefs to a temp file, registers the splash scene and the main scenes, loads the splash,
/// and runs 1.5 seconds. It then presses touch to play. If the touch tutorial opens, it presses the
/// tutorial button and answers each hint with a gesture. It then plays a fixed list of moves, runs
/// twelve 18-second stretches, and sends OnApplicationPause so the state is saved.
/// </summary>
public static class Program
{
	public static void Main()
	{
		StandIn.Reset(Path.Combine(Path.GetTempPath(), "runner-game-prefs.txt"));
		StandIn.RegisterScene(0, "Splash", () => new GameObject("Splash").AddComponent<SplashSceneFun>());
		MainScene.Register();
		StandIn.LoadScene(0);
		Print("splash");
		StandIn.Run(1.5f);
		StateManager state = StateManager.instanRef;
		Print("saved state loaded, main scene open; splash overlay " + (state.TheSplachManage.gameObject.activeSelf ? "shown" : "closed"));

		// A touch on "touch to play" (the engine's event system calls the button's click list).
		PlayStateting touchToPlay = UnityEngine.Object.FindObjectOfType<PlayStateting>();
		touchToPlay.GetComponent<Button>().onClick.Invoke();
		Step(3);
		if (touchToPlay.TheTouchLearning.activeSelf)
		{
			Print("first start: the touch tutorial opens");
			LevelsManagers levels = UnityEngine.Object.FindObjectOfType<LevelsManagers>();
			levels.TheButtonDidntDoneTutorial.onClick.Invoke();
			Print("tutorial button pressed");
			// Steps one frame at a time until the tutorial is flagged done or 30 real seconds
			// pass. A hint is answered only while Time.timeScale is below 1.
			for (float end = Time.realtimeSinceStartup + 30; !state.NewTutorialtripleRoadDone && Time.realtimeSinceStartup < end; Step(1))
				if (Time.timeScale < 1)
				{
					// The panels are checked in order, so an open lane-down panel wins over lane
					// up, then slide; with none of them open the hint is jump.
					string hint = levels.ThePanelRoadDown.activeSelf ? "lane down" : levels.ThePanelRoadUp.activeSelf ? "lane up" : levels.ThePanelSlide.activeSelf ? "slide" : "jump";
					Print("tutorial hint: " + hint);
					Gesture(hint);
				}
			Print("tutorial " + (state.NewTutorialtripleRoadDone ? "done" : "not done"));
		}
		Print("run started");
		Run(6);
		foreach (string move in new[] { "jump", "lane up", "jump", "lane down", "lane down", "slide", "lane up" })
		{
			Run(2);
			Gesture(move);
			Print(move);
		}
		for (int i = 0; i < 12; i++) Run(18);
		UnityEngine.Object.FindObjectOfType<ButtonsFunctionInplay>().SendMessage("OnApplicationPause", true);
		Print("app paused: state saved to " + Path.Combine(Path.GetTempPath(), "runner-game-prefs.txt"));
		if (Debug.errors.Count > 0) Console.WriteLine(Debug.errors.Count + " script errors");
	}

	static void Gesture(string move)
	{
		Vector2 mid = new Vector2(Screen.width / 2, Screen.height / 2);
		// With an 800 by 600 screen, mid is (400,300): jump taps (600,300), slide taps (200,300),
		// and a lane change swipes 200 pixels from mid, up for lane up.
		if (move == "jump") StandIn.Tap(mid + new Vector2(Screen.width / 4, 0));
		else if (move == "slide") StandIn.Tap(mid - new Vector2(Screen.width / 4, 0));
		else StandIn.Swipe(mid, mid + new Vector2(0, move == "lane up" ? 200 : -200));
		Step(4);
	}

	static void Step(int frames) { for (int i = 0; i < frames; i++) StandIn.Step(); }

	static void Run(float seconds)
	{
		StandIn.Run(seconds);
		Print(StateManager.instanRef.Played ? "running" : "menu");
	}

	static void Print(string what)
	{
		StateManager s = StateManager.instanRef;
		// Level and ObjectiveItemCount are read at TASK - 1, so TASK is taken as counting from 1.
		Console.WriteLine("{0,6:F2}s  scene {1}  {2,-5}  area {3,-12} (road {4}/{5,-6})  lane {6}  distance {7,6:F2}  coins {8} (+{9})  hearts {10}  task {11} step {12} items {13}  | {14}",
			Time.realtimeSinceStartup, Application.loadedLevel, s.PlayMenueState, s.PenetratedArea, s.RoadType, s.SubRoadType, s.DobrjyMovem == null ? 0 : s.DobrjyMovem.RoadPlacement,
			s.NewDistance, s.AllAngels, s.NewAngels, s.Hearts, s.TASK, s.Level[s.TASK - 1], s.ObjectiveItemCount[s.TASK - 1], what);
	}
}

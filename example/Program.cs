// The start: does the engine's part (scene builders, the player loop) and prints what happens.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		StandIn.Reset(Path.Combine(Path.GetTempPath(), "runner-game-prefs.txt"));
		StandIn.RegisterScene(0, "Splash", () => new GameObject("Splash").AddComponent<SplashSceneFun>());
		StandIn.RegisterScene(1, "Main", () => new GameObject("Main"));
		StandIn.LoadScene(0);
		Console.WriteLine("scene " + Application.loadedLevel);
		StandIn.Run(1);
		Console.WriteLine("scene " + Application.loadedLevel + ", TASK " + StateManager.instanRef.TASK);
	}
}

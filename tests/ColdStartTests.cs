/*
 * Checks a cold start through the splash scene: after one second of frames scene 1 must be loaded
 * with first-run progress, and values written by StateManager.Save must come back after a reset
 * that reuses the same PlayerPrefs file.
 */
using UnityEngine;
using Xunit;

public class ColdStartTests
{
	static void Boot()
	{
		StandIn.RegisterScene(0, "Splash", () => new GameObject("Splash").AddComponent<SplashSceneFun>());
		StandIn.RegisterScene(1, "Main", () => new GameObject("Main"));
		StandIn.LoadScene(0);
		StandIn.Run(1);
	}

	[Fact]
	public void Job1_ColdStart_LoadsTheSaveAndAsksForSceneOne()
	{
		string prefs = Fresh.World();
		Boot();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, StateManager.instanRef.TASK);
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, StateManager.instanRef.Level.ToArray());
		Assert.True(StateManager.instanRef.WaterLocked);
		StateManager.instanRef.AllAngels = 1234;
		StateManager.instanRef.TASK = 3;
		StateManager.instanRef.Level[2] = 2;
		StateManager.instanRef.WaterLocked = false;
		StateManager.instanRef.Save();

		// Reset clears the world but keeps the prefs path, so only what Save wrote can carry the
		// changed values into the second boot.
		StandIn.Reset(prefs);
		Boot();
		Assert.Equal(1234, StateManager.instanRef.AllAngels);
		Assert.Equal(3, StateManager.instanRef.TASK);
		Assert.Equal(2, StateManager.instanRef.Level[2]);
		Assert.False(StateManager.instanRef.WaterLocked);
	}
}

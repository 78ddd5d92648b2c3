/*
 * Each time this spawn point is enabled and first becomes visible, it may take a random obstacle
 * from MummyObstaclePoolMono. It moves the obstacle to its own position, activates it and removes
 * it from the pool.
 */
using UnityEngine;

public class MonoMummyObstaclesManager : MonoBehaviour
{
	int RoadNumber;
	GameObject TheObstacle;
	bool trigger;

	void OnEnable ()
	{
		// The flag is re-armed on each enable, so the point rolls once per activation and not once
		// per visibility change.
		trigger = true;

	}

	void OnBecameVisible ()
	{
		if (trigger) {
			trigger = false;
			// The obstacle only spawns when the roll is above ObstaclePercentage. For example, 0.6
			// gives about a 40% chance.
			if (Random.value > StateManager.instanRef.ObstaclePercentage) {
				getTheObstacle ();
			}
		}
	}

	void getTheObstacle ()
	{
		RoadNumber = Random.Range (0, StateManager.instanRef.TheRoadLists.MummyObstaclePoolMono.Count);
		TheObstacle = StateManager.instanRef.TheRoadLists.MummyObstaclePoolMono [RoadNumber];
		TheObstacle.transform.position = transform.position;
		TheObstacle.SetActive (true);
		// Removing the obstacle from the list stops another spawn point from taking it while it is
		// in use.
		StateManager.instanRef.TheRoadLists.MummyObstaclePoolMono.Remove (TheObstacle);
	}
}

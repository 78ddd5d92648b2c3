/*
 * Each time this spawn point is enabled and first becomes visible, it may take a random obstacle
 * from MummyObstaclePool. It moves the obstacle to its own position, activates it and removes it
 * from the list.
 */
using UnityEngine;

public class MummyObstaclesManager : MonoBehaviour
{
	int RoadNumber;
	GameObject TheObstacle;
	bool trigger;

	void OnEnable ()
	{
		// The flag is re-armed on each enable, so the point rolls once per activation.
		trigger = true;

	}

	void OnBecameVisible ()
	{
		if (trigger) {
			trigger = false;
			// The obstacle only spawns when the roll is above ObstaclePercentage. For example,
			// 0.75 gives about a 25% chance.
			if (Random.value > StateManager.instanRef.ObstaclePercentage) {
				getTheObstacle ();
			}
		}
	}

	void getTheObstacle ()
	{
		RoadNumber = Random.Range (0, StateManager.instanRef.TheRoadLists.MummyObstaclePool.Count);
		TheObstacle = StateManager.instanRef.TheRoadLists.MummyObstaclePool [RoadNumber];
		TheObstacle.transform.position = transform.position;
		TheObstacle.SetActive (true);
		// Removing the obstacle from the list stops it from being given out twice while in use.
		StateManager.instanRef.TheRoadLists.MummyObstaclePool.Remove (TheObstacle);
	}
}

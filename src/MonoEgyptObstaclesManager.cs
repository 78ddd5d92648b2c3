/*
 * Each time this spawn point is enabled and first becomes visible, it may take a random obstacle
 * from EgyptObstaclePoolMono. It moves the obstacle to its own position, activates it and removes
 * it from the pool.
 */
using UnityEngine;

public class MonoEgyptObstaclesManager : MonoBehaviour
{
	int RoadNumber;
	GameObject TheObstacle;
	bool Trigger;

	void OnEnable ()
	{
		// Trigger is reset on each enable, so the point rolls once per activation and not once per
		// visibility change.
		Trigger = true;

	}

	void OnBecameVisible ()
	{
		if (Trigger) {
			Trigger = false;
			// A higher ObstaclePercentage means fewer spawns. For example, 0.8 gives about a 20%
			// chance.
			if (Random.value > StateManager.instanRef.ObstaclePercentage) {
				getTheObstacle ();
			}
		}
	}

	void getTheObstacle ()
	{
		// The integer Random.Range excludes its upper bound, so the index is always within the
		// list.
		RoadNumber = Random.Range (0, StateManager.instanRef.TheRoadLists.EgyptObstaclePoolMono.Count);
		TheObstacle = StateManager.instanRef.TheRoadLists.EgyptObstaclePoolMono [RoadNumber];
		TheObstacle.transform.position = transform.position;
		TheObstacle.SetActive (true);
		StateManager.instanRef.TheRoadLists.EgyptObstaclePoolMono.Remove (TheObstacle);
	}
}

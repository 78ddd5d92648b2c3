/*
 * Each time this spawn point is enabled and first seen, it may take a random obstacle from
 * DamasObstaclePoolMono. It moves the obstacle onto its own position, activates it and removes it
 * from the pool.
 */
using UnityEngine;

public class MonoDamasObstaclesManager : MonoBehaviour
{
	int RoadNumber;
	GameObject TheObstacle;
	bool trigger;

	void OnEnable ()
	{
		// Re-arming happens here, so a spawn roll happens at most once per activation.
		trigger = true;

	}

	void OnBecameVisible ()
	{
		if (trigger) {
			trigger = false;
			// Random.value lies in [0,1], so a ObstaclePercentage of 0.7 gives about a 30% spawn
			// chance.
			if (Random.value > StateManager.instanRef.ObstaclePercentage) {
				getTheObstacle ();
			}
		}
	}

	void getTheObstacle ()
	{
		RoadNumber = Random.Range (0, StateManager.instanRef.TheRoadLists.DamasObstaclePoolMono.Count);
		TheObstacle = StateManager.instanRef.TheRoadLists.DamasObstaclePoolMono [RoadNumber];
		TheObstacle.transform.position = transform.position;
		TheObstacle.SetActive (true);
		// The obstacle is removed from the pool so the same one cannot be given out twice while it
		// is in use.
		StateManager.instanRef.TheRoadLists.DamasObstaclePoolMono.Remove (TheObstacle);
	}
}

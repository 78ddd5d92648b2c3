/*
 * Each time this spawn point is enabled and first becomes visible, it may take a random obstacle
 * from WaterObstaclePoolMono. It moves the obstacle to its own position, activates it and removes
 * it from the pool.
 */
using UnityEngine;

public class MonoWaterObstaclesManager : MonoBehaviour
{
	int RoadNumber;
	GameObject TheObstacle;
	bool Trigger;

	void OnEnable ()
	{
		// Trigger is reset on each enable, so pooled reuse gets a fresh roll.
		Trigger = true;

	}

	void OnBecameVisible ()
	{
		if (Trigger) {
			Trigger = false;
			// The obstacle only spawns when the roll is above ObstaclePercentage. For example, 0.5
			// gives about a 50% chance.
			if (Random.value > StateManager.instanRef.ObstaclePercentage) {
				getTheObstacle ();
			}
		}
	}

	void getTheObstacle ()
	{
		RoadNumber = Random.Range (0, StateManager.instanRef.TheRoadLists.WaterObstaclePoolMono.Count);
		TheObstacle = StateManager.instanRef.TheRoadLists.WaterObstaclePoolMono [RoadNumber];
		TheObstacle.transform.position = transform.position;
		TheObstacle.SetActive (true);
		// Removing the obstacle from the pool stops another spawn point from reusing it while it
		// is active.
		StateManager.instanRef.TheRoadLists.WaterObstaclePoolMono.Remove (TheObstacle);
	}
}

using UnityEngine;

public class MonoDamasObstaclesManager : MonoBehaviour
{
	int RoadNumber;
	GameObject TheObstacle;
	bool trigger;

	void OnEnable ()
	{
		trigger = true;

	}

	void OnBecameVisible ()
	{
		// trigger is rearmed in OnEnable, so a pooled spawner places at most one obstacle each
		// time it is enabled.
		if (trigger) {
			trigger = false;
			// Spawns only when the roll exceeds ObstaclePercentage, so a higher value means fewer
			// obstacles.
			if (Random.value > StateManager.instanRef.ObstaclePercentage) {
				getTheObstacle ();
			}
		}
	}

	void getTheObstacle ()
	{
		// The int Range max is exclusive, and with Count-1 the last pooled item is never picked. A
		// pool of one gives Range(0,0), which returns 0.
		RoadNumber = Random.Range (0, StateManager.instanRef.TheRoadLists.DamasObstaclePoolMono.Count - 1);
		TheObstacle = StateManager.instanRef.TheRoadLists.DamasObstaclePoolMono [RoadNumber];
		TheObstacle.transform.position = transform.position;
		TheObstacle.SetActive (true);
		// Taken out of the pool so the same obstacle cannot be placed twice while it is active.
		StateManager.instanRef.TheRoadLists.DamasObstaclePoolMono.Remove (TheObstacle);
	}
}

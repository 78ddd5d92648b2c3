using UnityEngine;

public class MonoEgyptObstaclesManager : MonoBehaviour
{
	int RoadNumber;
	GameObject TheObstacle;
	bool Trigger;

	void OnEnable ()
	{
		Trigger = true;

	}

	void OnBecameVisible ()
	{
		// Trigger is rearmed in OnEnable, so at most one obstacle is placed each time this is
		// enabled.
		if (Trigger) {
			Trigger = false;
			// Spawns only when the roll exceeds ObstaclePercentage.
			if (Random.value > StateManager.instanRef.ObstaclePercentage) {
				getTheObstacle ();
			}
		}
	}

	void getTheObstacle ()
	{
		// Count-1 with the exclusive max leaves the last item unpicked.
		RoadNumber = Random.Range (0, StateManager.instanRef.TheRoadLists.EgyptObstaclePoolMono.Count - 1);
		TheObstacle = StateManager.instanRef.TheRoadLists.EgyptObstaclePoolMono [RoadNumber];
		TheObstacle.transform.position = transform.position;
		TheObstacle.SetActive (true);
		StateManager.instanRef.TheRoadLists.EgyptObstaclePoolMono.Remove (TheObstacle);
	}
}

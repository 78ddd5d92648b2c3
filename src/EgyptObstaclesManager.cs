/*
 * Places at most one pooled Egypt obstacle at this spot per enable. The first time the spot comes
 * into view it rolls once, and on success it moves a random pool item here, activates it and
 * removes it from the pool so no other spot takes it.
 */
using UnityEngine;

public class EgyptObstaclesManager : MonoBehaviour {
    private int RoadNumber;
    private GameObject TheObstacle;
    private bool Trigger;

    void OnEnable()
    {
        Trigger = true;
    }

    void OnBecameVisible()
    {
        if (Trigger)
        {
            Trigger = false;
            // Succeeds when the roll exceeds ObstaclePercentage, so a higher value means fewer
            // obstacles; at 0.7, about 30% of spots get one.
            if(Random.value > StateManager.instanRef.ObstaclePercentage)
            {
                getTheObstacle();
            }
        }
    }
    void getTheObstacle()
    {
        RoadNumber = Random.Range(0, StateManager.instanRef.TheRoadLists.EgyptObstaclePool.Count);
        TheObstacle = StateManager.instanRef.TheRoadLists.EgyptObstaclePool[RoadNumber];
        TheObstacle.transform.position = this.transform.position;
        TheObstacle.SetActive(true);
        StateManager.instanRef.TheRoadLists.EgyptObstaclePool.Remove(TheObstacle);
    }
}

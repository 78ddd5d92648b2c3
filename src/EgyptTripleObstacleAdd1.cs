/*
 * When disabled, adds this object once to the tagged RoadList's EgyptObstaclePool list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class EgyptTripleObstacleAdd1 : MonoBehaviour
{
	public RoadLists roadList;

	// Use this for initialization
	void Start()
	{
		if(roadList == null)
		{
			roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
		}
	}

	void OnDisable()
	{
		if(!roadList.EgyptObstaclePool.Contains(this.gameObject))
		{
			roadList.EgyptObstaclePool.Add(this.gameObject);
		}
	}
}

/*
 * When disabled, adds this object once to the tagged RoadList's MummyObstaclePool list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class MummyObstacleAdd : MonoBehaviour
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
		if(!roadList.MummyObstaclePool.Contains(this.gameObject))
		{
			roadList.MummyObstaclePool.Add(this.gameObject);
		}
	}
}

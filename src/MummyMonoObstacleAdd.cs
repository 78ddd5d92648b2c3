/*
 * When disabled, adds this object once to the tagged RoadList's MummyObstaclePoolMono list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class MummyMonoObstacleAdd : MonoBehaviour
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
		if(!roadList.MummyObstaclePoolMono.Contains(this.gameObject))
		{
			roadList.MummyObstaclePoolMono.Add(this.gameObject);
		}
	}
}

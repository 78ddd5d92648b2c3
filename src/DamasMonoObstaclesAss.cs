/*
 * When disabled, adds this object once to the tagged RoadList's DamasObstaclePoolMono list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class DamasMonoObstaclesAss : MonoBehaviour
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
		if(!roadList.DamasObstaclePoolMono.Contains(this.gameObject))
		{
			roadList.DamasObstaclePoolMono.Add(this.gameObject);
		}
	}
}

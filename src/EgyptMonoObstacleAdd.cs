/*
 * When disabled, adds this object once to the tagged RoadList's EgyptObstaclePoolMono list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class EgyptMonoObstacleAdd : MonoBehaviour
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
		if(!roadList.EgyptObstaclePoolMono.Contains(this.gameObject))
		{
			roadList.EgyptObstaclePoolMono.Add(this.gameObject);
		}
	}
}

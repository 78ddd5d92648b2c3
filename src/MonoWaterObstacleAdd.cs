/*
 * When disabled, adds this object once to the tagged RoadList's WaterObstaclePoolMono list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class MonoWaterObstacleAdd : MonoBehaviour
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
		if(!roadList.WaterObstaclePoolMono.Contains(this.gameObject))
		{
			roadList.WaterObstaclePoolMono.Add(this.gameObject);
		}
	}
}

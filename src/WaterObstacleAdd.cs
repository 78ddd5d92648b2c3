/*
 * When disabled, adds this object once to the tagged RoadList's WaterObstaclePool list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class WaterObstacleAdd : MonoBehaviour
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
		if(!roadList.WaterObstaclePool.Contains(this.gameObject))
		{
			roadList.WaterObstaclePool.Add(this.gameObject);
		}
	}
}

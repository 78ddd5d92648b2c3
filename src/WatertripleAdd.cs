/*
 * When disabled, adds this object once to the tagged RoadList's WaterRoads list, which Start finds
 * unless one is assigned.
 */
using UnityEngine;

public class WatertripleAdd : MonoBehaviour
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
		if(!roadList.WaterRoads.Contains(this.gameObject))
		{
			roadList.WaterRoads.Add(this.gameObject);
		}
	}
}

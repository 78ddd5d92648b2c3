/*
 * When disabled, adds this object once to the tagged RoadList's WaterMonoRoadsFor1 list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class WaterRoadAdd1 : MonoBehaviour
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
		if(!roadList.WaterMonoRoadsFor1.Contains(this.gameObject))
		{
			roadList.WaterMonoRoadsFor1.Add(this.gameObject);
		}
	}
}

/*
 * Two components that return their object, when disabled and not yet listed, to RoadList's
 * WaterMonoRoads or WaterMonoRoadsFor3; Start finds the tagged RoadList unless assigned.
 */
using UnityEngine;

public class WaterMonoRoadAdd : MonoBehaviour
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
		if(!roadList.WaterMonoRoads.Contains(this.gameObject))
		{
			roadList.WaterMonoRoads.Add(this.gameObject);
		}
	}
}
/// <summary>
/// Same pattern as WaterMonoRoadAdd, but returns the object to WaterMonoRoadsFor3.
/// </summary>
public class WaterMonoRoadAdd3 : MonoBehaviour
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
		if(!roadList.WaterMonoRoadsFor3.Contains(this.gameObject))
		{
			roadList.WaterMonoRoadsFor3.Add(this.gameObject);
		}
	}
}

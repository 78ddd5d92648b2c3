/*
 * Two components that return their object, when disabled and not yet listed, to RoadList's
 * MummyMonoRoads or MummyMonoRoadsFor3; Start finds the tagged RoadList unless assigned.
 */
using UnityEngine;

public class MummyMonoRoadAdd : MonoBehaviour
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
		if(!roadList.MummyMonoRoads.Contains(this.gameObject))
		{
			roadList.MummyMonoRoads.Add(this.gameObject);
		}
	}
}
/// <summary>
/// Same pattern as MummyMonoRoadAdd, but returns the object to MummyMonoRoadsFor3.
/// </summary>
public class MummyMonoRoadAdd3 : MonoBehaviour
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
		if(!roadList.MummyMonoRoadsFor3.Contains(this.gameObject))
		{
			roadList.MummyMonoRoadsFor3.Add(this.gameObject);
		}
	}
}

/*
 * Three components that return their object, when disabled, to the RoadList list EgyptMonoRoads,
 * EgyptMonoRoadsFor1 or EgyptMonoRoadsFor3. Each finds the tagged RoadList in Start unless one is
 * assigned.
 */
using UnityEngine;

public class EgyptMonoRoadAdd : MonoBehaviour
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
		// The Contains check keeps a single entry per object however often it is disabled.
		if(!roadList.EgyptMonoRoads.Contains(this.gameObject))
		{
			roadList.EgyptMonoRoads.Add(this.gameObject);
		}
	}
}
/// <summary>
/// Same pattern as EgyptMonoRoadAdd, but returns the object to EgyptMonoRoadsFor1.
/// </summary>
public class EgyptMonoRoadAdd1 : MonoBehaviour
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
		if(!roadList.EgyptMonoRoadsFor1.Contains(this.gameObject))
		{
			roadList.EgyptMonoRoadsFor1.Add(this.gameObject);
		}
	}
}
/// <summary>
/// Same pattern, returning the object to EgyptMonoRoadsFor3.
/// </summary>
public class EgyptMonoRoadAdd3 : MonoBehaviour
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
		if(!roadList.EgyptMonoRoadsFor3.Contains(this.gameObject))
		{
			roadList.EgyptMonoRoadsFor3.Add(this.gameObject);
		}
	}
}

/*
 * Three components that return their object, when disabled, to the RoadList list MonoRoads,
 * MonoRoadsFor1 or MonoRoadsFor3. Each finds the tagged RoadList in Start unless one is assigned.
 */
using UnityEngine;

public class MonoRoadAdd : MonoBehaviour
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
		if(!roadList.MonoRoads.Contains(this.gameObject))
		{
			roadList.MonoRoads.Add(this.gameObject);
		}
	}
}
/// <summary>
/// Same pattern as MonoRoadAdd, but returns the object to MonoRoadsFor1.
/// </summary>
public class MonoRoadAdd1 : MonoBehaviour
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
		if(!roadList.MonoRoadsFor1.Contains(this.gameObject))
		{
			roadList.MonoRoadsFor1.Add(this.gameObject);
		}
	}
}
/// <summary>
/// Same pattern, returning the object to MonoRoadsFor3.
/// </summary>
public class MonoRoadAdd3 : MonoBehaviour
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
		if(!roadList.MonoRoadsFor3.Contains(this.gameObject))
		{
			roadList.MonoRoadsFor3.Add(this.gameObject);
		}
	}
}

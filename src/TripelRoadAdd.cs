/*
 * When disabled, adds this object once to the tagged RoadList's TripleRoads list, which Start
 * finds unless one is assigned.
 */
using UnityEngine;

public class TripelRoadAdd : MonoBehaviour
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
		if(!roadList.TripleRoads.Contains(this.gameObject))
		{
			roadList.TripleRoads.Add(this.gameObject);
		}
	}
}

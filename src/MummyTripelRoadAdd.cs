/*
 * When disabled, adds this object once to the tagged RoadList's MummyTripleRoads list, which Start
 * finds unless one is already assigned.
 */
using UnityEngine;

public class MummyTripelRoadAdd : MonoBehaviour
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
		if(!roadList.MummyTripleRoads.Contains(this.gameObject))
		{
			roadList.MummyTripleRoads.Add(this.gameObject);
		}
	}
}

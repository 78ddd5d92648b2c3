/*
 * When disabled, adds this object once to the tagged RoadList's EgyptTripleRoads list, which Start
 * finds unless one is already assigned.
 */
using UnityEngine;

public class EgyptTripelRoadAdd : MonoBehaviour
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
		if(!roadList.EgyptTripleRoads.Contains(this.gameObject))
		{
			roadList.EgyptTripleRoads.Add(this.gameObject);
		}
	}
}

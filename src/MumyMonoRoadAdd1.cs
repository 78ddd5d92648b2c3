/*
 * When disabled, adds this object once to the tagged RoadList's MummyMonoRoadsFor1 list, which
 * Start finds unless one is already assigned.
 */
using UnityEngine;

public class MumyMonoRoadAdd1 : MonoBehaviour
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
		if(!roadList.MummyMonoRoadsFor1.Contains(this.gameObject))
		{
			roadList.MummyMonoRoadsFor1.Add(this.gameObject);
		}
	}
}

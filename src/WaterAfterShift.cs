/*
 * On each enable, moves RoadLists.theChosenRoad to this object's position.
 */
using UnityEngine;

public class WaterAfterShift : MonoBehaviour 
{
	public RoadLists List;

	void Start ()
	{
	}
			
	void OnEnable()
	{
		List.theChosenRoad.transform.position = transform.position;
	}
}

/*
 * On enable, places the RoadLists' theChosenRoad 42 units past this object on x and passes that
 * position to the level manager as TheXPosForAfterPassengers.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewPassengers : MonoBehaviour
{
	public RoadLists List;
	public ChangeTheLevelManager TheLevelManager;
	// Use this for initialization
	void Start ()
	{
		
	}
	void OnEnable()
	{
		// For example, this object at x = 10 puts the chosen road at x = 52 with the same y and z.
		List.theChosenRoad.transform.position = new Vector3(transform.position.x + 42, transform.position.y,transform.position.z);

		if (StateManager.instanRef.RoadType == "OldDamas") 
		{
			// For OldDamas roads, only the local x of the first child's first child is reset to 0;
			// y and z stay.
			List.theChosenRoad.transform.GetChild (0).GetChild (0).gameObject.transform.localPosition = new Vector3(0,List.theChosenRoad.transform.GetChild (0).GetChild (0).gameObject.transform.localPosition.y,List.theChosenRoad.transform.GetChild (0).GetChild (0).gameObject.transform.localPosition.z);

			Debug.Log ("List.theChosenRoad.transform.position =");
		}
		TheLevelManager.TheXPosForAfterPassengers = List.theChosenRoad.transform.position;
	}
	
}

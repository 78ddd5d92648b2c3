using UnityEngine;

public class DisableTheSeaRocks : MonoBehaviour {

	public Transform TheFather;
	public Task TheTaskManager;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Once the road type is not "Water", this object and every child of TheFather are hidden.
		if (StateManager.instanRef.PenetratedRoadType != "Water") {
		// The activeInHierarchy guard makes the hiding run once per activation rather than each
		// frame.
		if(gameObject.activeInHierarchy){
			gameObject.SetActive(false);
			foreach(Transform child in TheFather){
				child.gameObject.SetActive(false);
					}

				}
		}
	}

}

/*
 * When this object leaves view behind DobrjyObject, hides the obstacle its ObstacleEnable placed
 * and, if it came from DamasObstalces, puts it back in that list.
 */
using UnityEngine;

public class ObstacleDisable : MonoBehaviour {
	public ObstacleEnable obstacleEnable;
	void Start () {
	}
	void OnBecameInvisible(){
		if (StateManager.instanRef.DobrjyObject.transform.position.x >gameObject.transform.position.x
			&& obstacleEnable.theChosen != null){
			obstacleEnable.theChosen.SetActive (false);
			if(obstacleEnable.theList == "DamasObstalces"){
				StateManager.instanRef.obstacleManager.DamasObstalces.Add (obstacleEnable.theChosen);
			}
		}
	}
}

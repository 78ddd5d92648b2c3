/*
 * On becoming visible ahead of DobrjyObject, about three times in four (Random.value >= 0.25),
 * takes a random obstacle out of DamasObstalces, moves it to the parent's position and activates
 * it.
 */
using UnityEngine;

public class ObstacleEnable : MonoBehaviour {
	public GameObject theChosen;
	public string theList;
	void Start () {
	}
	void OnBecameVisible(){
		// Forgetting the old pick makes ObstacleDisable skip it.
		if (theChosen != null) {
			theChosen = null;
		}
		if (Random.value >= 0.25f) {
				if (StateManager.instanRef.DobrjyObject.transform.position.x < gameObject.transform.position.x) {
					theChosen = StateManager.instanRef.obstacleManager.DamasObstalces [Random.Range (0, StateManager.instanRef.obstacleManager.DamasObstalces.Count)];
					StateManager.instanRef.obstacleManager.DamasObstalces.Remove (theChosen);
					theChosen.transform.position = new Vector2 (gameObject.transform.parent.transform.position.x, gameObject.transform.parent.transform.position.y);
					theChosen.SetActive (true);
				theList = "DamasObstalces";
			}
		}
	}
}

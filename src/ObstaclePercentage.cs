/*
 * On each enable, shows the first child with chance one minus ObstaclePercentage and hides it
 * otherwise; disabling this object hides the child.
 */
using UnityEngine;

public class ObstaclePercentage : MonoBehaviour {
	public GameObject Child;
	void OnEnable () {
		if (Child == null) {
			Child = gameObject.transform.GetChild (0).gameObject;
		}
		if (Random.value > StateManager.instanRef.ObstaclePercentage) {
			if (Child.activeSelf == false) {
				Child.SetActive (true);
			}
		} else {
			if (Child.activeSelf == true) {
				Child.SetActive (false);
			}
		}
	}
	void OnDisable(){
		if (Child.activeSelf == true) {
			Child.SetActive (false);
		}
	}
}

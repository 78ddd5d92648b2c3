/*
 * On each enable, shows or hides the first child at random, with TheValueOfApearingToCoins as the
 * chance it stays hidden; disabling hides it.
 */
using UnityEngine;

public class CoinsPersentageEnable : MonoBehaviour {
	public GameObject Child;
	void OnEnable () {
		if (Child == null) {
			Child = gameObject.transform.GetChild (0).gameObject;
		}
		if (Random.value > StateManager.instanRef.TheValueOfApearingToCoins) {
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

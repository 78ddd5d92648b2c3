/*
 * Deactivates its own object when StopIt is invoked.
 */
using UnityEngine;

public class DestroyPoweer : MonoBehaviour {

	void StopIt () {
		gameObject.SetActive (false);
	}
}

/*
 * Keeps Son active only while this renderer is visible to a camera.
 */
using UnityEngine;

public class EnableEntry : MonoBehaviour {

	public GameObject Son;

	void OnBecameVisible(){
		Son.SetActive (true);
		}

	void OnBecameInvisible(){
		Son.SetActive (false);
	}
}

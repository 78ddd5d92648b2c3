/*
 * Each enable hides the active children, then shows one random child.
 */
using UnityEngine;

public class ObstacleChoseForMonoWater : MonoBehaviour {
	void Start () {
	}
	void OnEnable () {
		foreach (Transform child in gameObject.transform) {
			if (child.gameObject.activeInHierarchy){
				child.gameObject.SetActive (false);
			}
		}
		// Integer Random.Range excludes the upper bound, giving indexes 0 to childCount-1.
		int RandomNum = Random.Range (0, gameObject.transform.childCount);
		gameObject.transform.GetChild (RandomNum).gameObject.SetActive (true);
	}
}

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
		// Same pick as ObstacleChose: Range excludes its top value, so with 3 children only 0 or 1
		// come up.
		int RandomNum = Random.Range (0, gameObject.transform.childCount-1);
		gameObject.transform.GetChild (RandomNum).gameObject.SetActive (true);
	}
}

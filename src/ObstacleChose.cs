using UnityEngine;

public class ObstacleChose : MonoBehaviour {

	void Start () {
	
	}
	void OnEnable () {
		foreach (Transform child in gameObject.transform) {
			if (child.gameObject.activeInHierarchy){
				child.gameObject.SetActive (false);
			}
		}
		// The int overload excludes the upper bound, so with 4 children only indexes 0 to 2 are
		// picked.
		int RandomNum = Random.Range (0, gameObject.transform.childCount-1);
			gameObject.transform.GetChild (RandomNum).gameObject.SetActive (true);
	}
}

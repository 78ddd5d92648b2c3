using UnityEngine;

public class DisableOnEnable : MonoBehaviour {

	public GameObject DontHave;

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){

		// Hides DontHave every time this object becomes active, not only the first time.
		DontHave.SetActive (false);
	}
}

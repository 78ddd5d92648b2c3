using UnityEngine;

public class DestroyRock : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Removes this rock 23 seconds after Start, whether or not it was seen.
		Invoke ("DestroyIt", 23);
	}

	void DestroyIt(){
		Destroy (gameObject);
	}
}

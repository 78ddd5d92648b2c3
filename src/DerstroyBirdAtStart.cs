using UnityEngine;

public class DerstroyBirdAtStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Checked every frame, so the bird is removed on the first frame after Played becomes
		// true.
		if (StateManager.instanRef.Played) {
		Destroy (gameObject);
		}

	}
}

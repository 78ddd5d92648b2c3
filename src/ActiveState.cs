/*
 * Turns the first child on while this renderer is visible to a camera, off otherwise.
 */
using UnityEngine;

public class ActiveState : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
    void OnBecameVisible()
    {
        gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    void OnBecameInvisible()
    {
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }
}

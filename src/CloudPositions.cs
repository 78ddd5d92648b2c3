/*
 * Scrolls this object left each frame, and wraps it back to the right once it passes a local x
 * threshold.
 */
using UnityEngine;

public class CloudPositions : MonoBehaviour {
	public GameObject TheChild;

	public float Smooth;
	 
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		gameObject.transform.position = new Vector3 (Mathf.Lerp (gameObject.transform.position.x, gameObject.transform.position.x-1, Time.deltaTime*Smooth), gameObject.transform.position.y, gameObject.transform.position.z);

		// Past local x -24 it jumps back to local x 13 and keeps its y and z.
		if (gameObject.transform.localPosition.x< -24) {
			gameObject.transform.localPosition = new Vector3 (13, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
		}
	}
}

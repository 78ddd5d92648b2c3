/*
 * Turns this object to face TheTarget, with world up as up, each time it is enabled.
 */
using UnityEngine;

[ExecuteInEditMode]
public class lookAt : MonoBehaviour {

	public GameObject TheTarget;
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
		gameObject.transform.LookAt(TheTarget.transform ,Vector3.up);
	}
}

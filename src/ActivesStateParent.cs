using UnityEngine;

/// <summary>
/// Has no behaviour; it adds only the component itself.
/// </summary>
public class ActivesStateParent : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



}

using UnityEngine;

public class Try : MonoBehaviour {

	public bool tryit;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Unity calls this when any camera starts rendering this object's Renderer. The flag is never
	/// cleared here.
	/// </summary>
	void OnBecameVisible() {
		tryit = true;
	}
}

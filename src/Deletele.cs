/*
 * Whenever enabled, also in the editor, removes an OldDamasAdd component from each active
 * GameObject in the scene that has one.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Deletele : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
void OnEnable() {
 var allGameObjects = GameObject.FindObjectsOfType(typeof(GameObject));
 foreach(GameObject gameObject in allGameObjects) {
	 if(gameObject.GetComponent<OldDamasAdd>() != null)
	 {
        DestroyImmediate (gameObject.GetComponent<OldDamasAdd> ());

	 }
 }
}	
}

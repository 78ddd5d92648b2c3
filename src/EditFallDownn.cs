using UnityEngine;

public class EditFallDownn : MonoBehaviour {

	public Mesh Meshhh;
	public Material mat;
	
	// Use this for initialization
	void Start () {
	
		// Scans every GameObject in the scene, so its cost grows with the scene size.
		foreach(GameObject fooObj in GameObject.FindObjectsOfType(typeof(GameObject)))
						{
			if(fooObj.name == "Mesh"){
				// Only a "Mesh" object whose direct parent is "FallDown" loses its SpriteRenderer;
				// a root "Mesh" has no parent and is passed over.
				if(fooObj.gameObject.transform.parent != null && fooObj.gameObject.transform.parent.gameObject.name == "FallDown"){
				
					Destroy(fooObj.GetComponent<SpriteRenderer>());

				}
			}

						}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

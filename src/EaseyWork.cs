/*
 * Once Trigger is set, moves this object up to its grandparent and destroys its former parent,
 * unless that parent is named Meshes.
 */
using UnityEngine;

public class EaseyWork : MonoBehaviour {
	public bool Trigger;
	public GameObject Parent;
	// Use this for initialization
	void Start () {
		Trigger = false;
	}
	void OnEnable(){
		Trigger = false;
	}

	void Update () {
		if (Trigger == true && gameObject.transform.parent.name != "Meshes") {
			Trigger = false;
			Parent = gameObject.transform.parent.gameObject;
			gameObject.transform.SetParent (gameObject.transform.parent.parent);
			DestroyImmediate (Parent.gameObject);
		}
	}
}

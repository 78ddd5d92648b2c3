/*
 * Each frame shows the Hearts count from StateManager in this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumOfAllKeys : MonoBehaviour {

	Text gui;
	void Start () {
		gui = gameObject.GetComponent<Text>();
	}
	
	void Update () {
		
		gui.text =string.Empty + StateManager.instanRef.Hearts;
	}
}

/*
 * Each frame writes NewDistance, cut to an int, into this Text, so 12.9 shows as 12.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewDistanceCounter : MonoBehaviour {

	string TheDistance;
	public Text gui;

	void Start () {
		gui = gameObject.GetComponent<Text>();
		gameObject.GetComponent<Text>().font = StateManager.instanRef.EngFontStyle;
	}


	void Update () {

		TheDistance = string.Empty +(int)StateManager.instanRef.NewDistance;
		gui.text = TheDistance;

	}
}

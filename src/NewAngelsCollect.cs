using UnityEngine;
using UnityEngine.UI;

public class NewAngelsCollect : MonoBehaviour {

	string TheAngels;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Text>().font=StateManager.instanRef.EngFontStyle;
	}
	
	// Update is called once per frame
	void Update () {
		// Rebuilt every frame so the coin count follows the shared state without events.
		TheAngels = string.Empty+StateManager.instanRef.NewAngels;
		gameObject.GetComponent<Text>().text = TheAngels;
	}
}

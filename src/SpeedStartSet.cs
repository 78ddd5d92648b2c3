/*
 * Sets this object's Text to "x2" each time it is enabled.
 */
using UnityEngine;

public class SpeedStartSet : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}


void OnEnable()
{

	Check();


}

	void Check () {

		gameObject.GetComponent<UnityEngine.UI.Text>().text = "x2";
	
	}
	
}

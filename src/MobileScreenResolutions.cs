/*
 * Empty component whose Start method does nothing at all.
 */
using UnityEngine;

public class MobileScreenResolutions : MonoBehaviour {

	void Start () {
	}
	
}

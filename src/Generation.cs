/*
 * Empty component; its Start and Update methods do nothing.
 */
using UnityEngine;

public class Generation : MonoBehaviour {

	void Start () {
	
	}
	void Update () {
	}
}

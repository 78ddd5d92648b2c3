/*
 * Logs the RectTransform's anchored X and Y each time this object is enabled.
 */
using UnityEngine;

public class Delete12 : MonoBehaviour {
	
	public RectTransform tr;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {
		print ("X " + tr.anchoredPosition.x+ " Y " + tr.anchoredPosition.y);
	}
}

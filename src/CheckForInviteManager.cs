/*
 * Finds the object tagged InviteManage at Start, replacing any inspector value, and forwards Check
 * calls to its InviteManager component.
 */
using UnityEngine;

public class CheckForInviteManager : MonoBehaviour {

	public GameObject TheManager;
	// Use this for initialization
	void Start () {
		TheManager = GameObject.FindGameObjectWithTag ("InviteManage");
	}
	
	public void Check(){
		TheManager.GetComponent<InviteManager> ().Check ();
	}
}

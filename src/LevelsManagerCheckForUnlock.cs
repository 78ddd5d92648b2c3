/*
 * Check forwards to TheManager's close routine, which acts only after a level purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsManagerCheckForUnlock : MonoBehaviour {

	public LevelsUIManager TheManager;
	// Use this for initialization
	void Start () {
	
	}

	public void Check(){
		TheManager.CloseTheLevelsAfterPurchas ();
	}
}

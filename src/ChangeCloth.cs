/*
 * Swaps the sprite on this object's SpriteRenderer to one of six assigned dress sprites, picked by
 * an index read from the shared StateManager instance. CheckForPlay reads currentDress and
 * CheckForMenue reads currentDressInMenue. Both call GetComponent on every branch, so a
 * SpriteRenderer must sit on the same GameObject.
 */
using UnityEngine;

public class ChangeCloth : MonoBehaviour {
	public Sprite Dress0,Dress1,Dress2,Dress3,Dress4,Dress5;

	public void CheckForPlay () {
		// Indices outside 0 to 5 match no branch and leave the current sprite unchanged.
		if (StateManager.instanRef.currentDress == 0) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress0;		
		}
		else if(StateManager.instanRef.currentDress == 1){
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress1;
		}
		else if (StateManager.instanRef.currentDress == 2) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress2;
		}
		else if (StateManager.instanRef.currentDress == 3) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress3;
		}
		else if (StateManager.instanRef.currentDress == 4) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress4;
		}
		else if (StateManager.instanRef.currentDress == 5) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress5;
		}
	}
	public void CheckForMenue () {
		// This uses the same index-to-sprite mapping as CheckForPlay but reads the menu index, so
		// the two can show different dresses.
		if (StateManager.instanRef.currentDressInMenue == 0) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress0;		
		}
		else if(StateManager.instanRef.currentDressInMenue == 1){
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress1;
		}
		else if (StateManager.instanRef.currentDressInMenue == 2) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress2;
		}
		else if (StateManager.instanRef.currentDressInMenue == 3) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress3;
		}
		else if (StateManager.instanRef.currentDressInMenue == 4) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress4;
		}
		else if (StateManager.instanRef.currentDressInMenue == 5) {
			gameObject.GetComponent<SpriteRenderer>().sprite = Dress5;
		}
	}

	/// <summary>
	/// Enabling applies the currentDress sprite only when PlayMenueState is exactly "Menue"; in any
	/// other state the sprite is left as it was.
	/// </summary>
	void OnEnable(){
		if (StateManager.instanRef.PlayMenueState == "Menue") {
			CheckForPlay();
		}
	}
}

using UnityEngine;

/// <summary>
/// Task 5 (water rescue): each item taken puts the rescued child on the boat (TheKidOnBoat); the
/// next rescue spot then gets the sunken rock, where PutSunkOnRock moves the child off the boat.
/// </summary>
public class EnableHelpedFather : MonoBehaviour {

	public void Check () {
		if (!StateManager.instanRef.TheKidOnBoat.activeSelf) {
			StateManager.instanRef.TheKidOnBoat.SetActive (true);
		}
	}
}

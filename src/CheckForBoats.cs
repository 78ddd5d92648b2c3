using UnityEngine;

/// <summary>
/// Shows the new boat on the water ride while it is in use (NewBoatUsed), the standard one otherwise.
/// </summary>
public class CheckForBoats : MonoBehaviour {

	public GameObject TheBoat;
	public GameObject TheNewBoat;

	public void Check () {
		TheNewBoat.SetActive (StateManager.instanRef.NewBoatUsed);
		TheBoat.SetActive (!StateManager.instanRef.NewBoatUsed);
	}
}

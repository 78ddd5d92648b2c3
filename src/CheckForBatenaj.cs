using UnityEngine;

/// <summary>
/// The batenaj (roller skates) on the runner: shown with the "RollerBlade" pose while in use, off on
/// water.
/// </summary>
public class CheckForBatenaj : MonoBehaviour {

	public GameObject[] TheBatenaj;

	/// <summary>
	/// Applies the current state again; LevelsManagers calls it after clearing the animator flags.
	/// </summary>
	public void Check () {
		if (StateManager.instanRef.NewBatenajUsed && StateManager.instanRef.RoadType != "Water") {
			EnableBatenaj ();
		} else {
			DisableBatenaj ();
		}
	}

	public void EnableBatenaj () {
		Show (true);
	}

	public void DisableBatenaj () {
		Show (false);
	}

	void Show (bool on) {
		foreach (GameObject skate in TheBatenaj) {
			skate.SetActive (on);
		}
		StateManager.instanRef.DobrjyAnim.SetBool ("RollerBlade", on);
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The run's difficulty: LevelHard is "Easy" in the menu, "2X" as soon as the run is played, and one
/// step more ("4X", "6X", "8X") after every SecondsForNextX counted seconds. Seconds count as in
/// LevelsManagers.Changing, only while currentSpeed is at least 2.
/// </summary>
public class LevelProperities : MonoBehaviour {

	public int SecondsForNextX = 55;

	/// <summary>
	/// Optional label for the high-jump boots' speed.
	/// </summary>
	public Text TheXText;

	int Seconds;

	void Start () {
		InvokeRepeating ("Harder", 1, 1);
	}

	/// <summary>
	/// Called by LevelsManagers.CheckStart on every reset.
	/// </summary>
	public void checkForStart () {
		Seconds = 0;
		StateManager.instanRef.LevelHard = "Easy";
	}

	void Harder () {
		if (!StateManager.instanRef.Played) {
			return;
		}
		if (StateManager.instanRef.currentSpeed >= 2f) {
			Seconds++;
		}
		StateManager.instanRef.LevelHard = (2 + 2 * Mathf.Min (Seconds / SecondsForNextX, 3)) + "X";
	}

	/// <summary>
	/// Shows BootsXSpeedForUI ("2X" while the boots are on, nothing once they are off).
	/// </summary>
	public void CheckForX () {
		if (TheXText != null) {
			TheXText.text = StateManager.instanRef.BootsXSpeedForUI == 0 ? string.Empty : StateManager.instanRef.BootsXSpeedForUI + "X";
		}
	}
}

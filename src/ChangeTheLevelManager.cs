using UnityEngine;

/// <summary>
/// The move into the next area. NewPassengers records where the new area's first road was put;
/// NextlevelFoam, when the runner reaches it, sets where he goes on and calls TheStart.
/// </summary>
public class ChangeTheLevelManager : MonoBehaviour {

	public float TheXPosForDubarji;
	public Vector3 TheXPosForAfterPassengers;

	void Awake () {
		StateManager.instanRef.TheLevelsManagerChanging = this;
	}

	/// <summary>
	/// Puts the runner at TheXPosForDubarji, keeping his height and lane.
	/// </summary>
	public void TheStart () {
		Transform runner = StateManager.instanRef.DobrjyObject.transform;
		runner.position = new Vector3 (TheXPosForDubarji, runner.position.y, runner.position.z);
	}
}

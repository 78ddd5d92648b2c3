using UnityEngine;

/// <summary>
/// Puts the Old Damas scroller (a backdrop moved by velocityDuePlayer) back where the scene had it,
/// each time a Damas or Old Damas run is built.
/// </summary>
public class OldDamasScrrollerPos : MonoBehaviour {

	Vector3 StartPos;
	bool Kept;

	/// <summary>
	/// The first call, at scene load, keeps the start position; it may come before this Awake.
	/// </summary>
	public void Check () {
		if (!Kept) {
			StartPos = transform.localPosition;
			Kept = true;
		}
		transform.localPosition = StartPos;
	}
}

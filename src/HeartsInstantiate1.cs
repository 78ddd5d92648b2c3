using UnityEngine;

/// <summary>
/// Asks InstantiatorFather for a heart pickup after a random delay, as PowersInstantiate1 does for
/// the powers; the heart calls ClearAndStart again once it is taken or passed.
/// </summary>
public class HeartsInstantiate1 : MonoBehaviour {

	public InstantiatorFather Parent;
	public GameObject TheHeart;

	public float SpawnMin = 30;
	public float SpawnMax = 60;

	/// <summary>
	/// Cancelling and lowering the trigger first leaves exactly one pending spawn timer.
	/// </summary>
	public void ClearAndStart () {
		if (IsInvoking ("Spawn")) {
			CancelInvoke ("Spawn");
		}
		if (Parent.HeartsTrigger) {
			Parent.HeartsTrigger = false;
		}
		Invoke ("Spawn", Random.Range (SpawnMin, SpawnMax));
	}

	void Spawn () {
		Parent.HeartsTrigger = true;
	}

	public void InstantiateTheHearts () {
		TheHeart.transform.position = Parent.thePos.transform.position;
		if (!TheHeart.activeSelf) {
			TheHeart.SetActive (true);
		}
	}
}

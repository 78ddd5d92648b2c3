using UnityEngine;

/// <summary>
/// Spawns the side-mission item of the current step, one after another through InstantiatorFather:
/// distance items on step 1 (until its distance is done), mission coins on step 2 (until its coins
/// are in), timer items on step 3. Each placed item's Disable script parks it once the step no
/// longer wants it.
/// </summary>
public class Mission2Instantiators : MonoBehaviour {

	public InstantiatorFather Parent;
	public DistanceItem TheDistanceItem;
	public ExtraCoins TheExtraCoins;
	public Timer TheTimerItem;

	public float SpawnMin = 5;
	public float SpawnMax = 10;

	/// <summary>
	/// Cancelling and lowering the trigger first leaves exactly one pending spawn timer. Task.Check
	/// calls it on every new step.
	/// </summary>
	public void ClearAndStart () {
		if (IsInvoking ("Spawn")) {
			CancelInvoke ("Spawn");
		}
		if (Parent.Mission2Trigger) {
			Parent.Mission2Trigger = false;
		}
		SpawnTime ();
	}

	void SpawnTime () {
		Invoke ("Spawn", Random.Range (SpawnMin, SpawnMax));
	}

	/// <summary>
	/// A step with nothing left to bring ends the chain until the next ClearAndStart.
	/// </summary>
	void Spawn () {
		if (TheItem () != null) {
			Parent.Mission2Trigger = true;
		}
	}

	MonoBehaviour TheItem () {
		int index = StateManager.instanRef.TASK - 1;
		int level = StateManager.instanRef.Level [index];
		if (level == 1 && !StateManager.instanRef.Mission1Finished [index]) {
			return TheDistanceItem;
		} else if (level == 2 && !StateManager.instanRef.Misssion2Finished [index]) {
			return TheExtraCoins;
		} else if (level == 3) {
			return TheTimerItem;
		}
		return null;
	}

	/// <summary>
	/// Called by InstantiatorFather.Check at a drop point; places the item and asks for the next.
	/// </summary>
	public void InstantiateTheItems () {
		MonoBehaviour item = TheItem ();
		if (item == null) {
			return;
		}
		item.transform.position = Parent.thePos.transform.position;
		if (!item.gameObject.activeSelf) {
			item.gameObject.SetActive (true);
		}
		if (item == TheDistanceItem) {
			TheDistanceItem.disableDistanceItemss.CancelTheInvoke ();
			TheDistanceItem.disableDistanceItemss.CheckForIt ();
		} else if (item == TheExtraCoins) {
			// A collected coin only had its sprites hidden.
			TheExtraCoins.TheCoinsSprite.enabled = true;
			TheExtraCoins.TheShadeSprite.enabled = true;
			TheExtraCoins.disableExtraCoinsItemss.CancelTheInvoke ();
			TheExtraCoins.disableExtraCoinsItemss.CheckForIt ();
		} else {
			TheTimerItem.disableTimerItemss.CancelTheInvoke ();
			TheTimerItem.disableTimerItemss.CheckForIt ();
		}
		SpawnTime ();
	}
}

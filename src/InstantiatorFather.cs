using UnityEngine;

/// <summary>
/// The spawn hub. The spawners only raise a trigger; when a drop point comes into view
/// (PlaceToDropInitiate) it hands over thePos and Check places one of the requested items there.
/// It also holds the people to help that PlaceToDropInitiate places itself.
/// </summary>
public class InstantiatorFather : MonoBehaviour {

	public GameObject thePos;

	public bool TaskTrigger, Mission2Trigger, PowersTrigger, HeartsTrigger;

	public TasksInstantiate TheTasks;
	public Mission2Instantiators TheMission2;
	public PowersInstantiate1 ThePowers;
	public HeartsInstantiate1 TheHearts;

	public GameObject Khtear, Woman, Children, ThePeopleWaterRock, ThePeopleWaterRockToHelpSunk;

	void Awake () {
		StateManager.instanRef.TheInstaiateFather = this;
	}

	/// <summary>
	/// One item a drop point, the task item first. A served trigger is lowered so the item stays
	/// where it was put; the spawner raises it again after the item is taken or passed. Task 5's
	/// item only shows on water, so its request waits for a water drop point.
	/// </summary>
	public void Check () {
		if (TaskTrigger && (StateManager.instanRef.TASK != 5 || StateManager.instanRef.PenetratedRoadType == "Water")) {
			TaskTrigger = false;
			TheTasks.InstantiateTheTasks ();
		} else if (Mission2Trigger) {
			Mission2Trigger = false;
			TheMission2.InstantiateTheItems ();
		} else if (PowersTrigger) {
			PowersTrigger = false;
			ThePowers.InstantiateThePowers ();
		} else if (HeartsTrigger) {
			HeartsTrigger = false;
			TheHearts.InstantiateTheHearts ();
		}
	}

	/// <summary>
	/// Drops the requests and parks the people left from the last run.
	/// </summary>
	public void Clear () {
		TaskTrigger = false;
		Mission2Trigger = false;
		PowersTrigger = false;
		HeartsTrigger = false;
		foreach (GameObject people in new GameObject[] { Khtear, Woman, Children, ThePeopleWaterRock, ThePeopleWaterRockToHelpSunk }) {
			people.transform.localPosition = Vector3.zero;
			if (people.activeSelf) {
				people.SetActive (false);
			}
		}
	}
}

/*
 * Once CheckForIt is called, this polls every 0.2 seconds. The first check runs immediately. When
 * the current task is no longer Level 1, or Mission1Finished is set for it, the object moves to
 * its parent's origin and polling stops.
 */
using UnityEngine;

public class DisableDistanceItem : MonoBehaviour
{

	public void CheckForIt ()
	{
		InvokeRepeating ("Check", 0, 0.2f);
	}

	void Check ()
	{
		// TASK is read as one-based, so TASK 1 reads index 0 of both arrays.
		if (StateManager.instanRef.Level [StateManager.instanRef.TASK - 1] != 1 || StateManager.instanRef.Mission1Finished [StateManager.instanRef.TASK - 1]) {
			transform.localPosition = Vector3.zero;
			CancelTheInvoke ();
		}
	}

	public void CancelTheInvoke ()
	{
		if (IsInvoking ("Check")) {
			CancelInvoke ("Check");
		}
	}
}

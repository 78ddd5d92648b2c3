/*
 * Once CheckForIt is called, this polls every 0.2 seconds. The first check runs immediately. When
 * the current task is no longer Level 2, or Misssion2Finished is set for it, the object moves to
 * its parent's origin and polling stops.
 */
using UnityEngine;

public class DisableExtraCoinsItem : MonoBehaviour
{
	public void CheckForIt ()
	{
		InvokeRepeating ("Check", 0, 0.2f);
	}
	
	void Check ()
	{
		// TASK is one-based here, so TASK 1 reads index 0.
		if (StateManager.instanRef.Level [StateManager.instanRef.TASK - 1] != 2 || StateManager.instanRef.Misssion2Finished [StateManager.instanRef.TASK - 1]) {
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

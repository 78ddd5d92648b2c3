/*
 * Once CheckForIt is called, this polls every 0.2 seconds. The first check runs immediately. When
 * the current task's Level entry stops being 3, the object moves to its parent's origin and the
 * repeating check is cancelled.
 */
using UnityEngine;

public class DisableTimerItems : MonoBehaviour
{
	public void CheckForIt ()
	{
		InvokeRepeating ("Check", 0, 0.2f);
	}
	
	void Check ()
	{
		if (StateManager.instanRef.Level [StateManager.instanRef.TASK - 1] != 3) {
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

/*
 * When this object goes out of view behind DobrjyObject's x position, TheFather is reset to its
 * parent's origin.
 */
using UnityEngine;

public class DisableAfterWin : MonoBehaviour
{
	public GameObject TheFather;

	void OnBecameInvisible ()
	{
		if (StateManager.instanRef.DobrjyObject.transform.position.x > gameObject.transform.position.x) {
			this.TheFather.transform.localPosition = Vector3.zero;

		}
	}
}

/*
 * Slides TheChild steadily toward negative x while Killing is false. The child is put back at its
 * parent's origin on every enable and disable.
 */
using UnityEngine;

public class MummyManager : MonoBehaviour
{
	public GameObject TheChild;
	public bool Killing;

	void Update ()
	{
		if (!Killing) {
			// Lerping toward x minus 1 with t = deltaTime*1.2 moves about 1.2 units per second. At
			// 60 fps, t is about 0.02, so each frame moves about 0.02 units.
			TheChild.transform.position = new Vector3 (Mathf.Lerp (TheChild.transform.position.x,
			                                                       TheChild.transform.position.x - 1f, Time.deltaTime * 1.2f),
			                                          TheChild.transform.position.y,
			                                          TheChild.transform.position.z);
		}
	}

	void OnEnable ()
	{
		// Killing is cleared on each enable, so a reused mummy always starts moving again.
		Killing = false;
		TheChild.transform.localPosition = new Vector3 (0, 0, 0);
	}

	void OnDisable ()
	{
		TheChild.transform.localPosition = new Vector3 (0, 0, 0);
	}
}

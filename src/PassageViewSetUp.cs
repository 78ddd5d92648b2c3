/*
 * OnBecameVisible is empty, so this component has no effect.
 */
using UnityEngine;

public class PassageViewSetUp : MonoBehaviour {

	void OnBecameVisible()
	{

	}
}

/*
 * Deactivates its own GameObject whenever SetActiveFalse is called.
 */
using UnityEngine;

public class SelfSetActive : MonoBehaviour {

public void SetActiveFalse()
{

	gameObject.SetActive(false);

}

}

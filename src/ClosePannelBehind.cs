/*
 * Switches every object in ObjectArray together: CloseAll deactivates them and OpenAll activates
 * them.
 */
using UnityEngine;

public class ClosePannelBehind : MonoBehaviour {

	public GameObject[] ObjectArray;

	// Use this for initialization
	void Start () {
		
	}

	public void CloseAll()
	{
		foreach (GameObject TheObject in ObjectArray) 
		{
			TheObject.SetActive (false);
		}
	}
	public void OpenAll()
	{
		foreach (GameObject TheObject in ObjectArray) 
		{
			TheObject.SetActive (true);
		}
	}
}

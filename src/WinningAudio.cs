/*
 * At Start, finds the object tagged "WinningSound" and calls TurnOn on its AudioEnabl; that object
 * must exist and carry one.
 */
using UnityEngine;

public class WinningAudio : MonoBehaviour 
{

	void Start () 
	{
		GameObject.FindGameObjectWithTag ("WinningSound").GetComponent<AudioEnabl> ().TurnOn ();
	}

	void Update ()
	{
		
	}
}

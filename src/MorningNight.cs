using UnityEngine;
using System.Collections;

public class MorningNight : MonoBehaviour {
	public float Timer;
	private float firstTime;
	// Use this for initialization
	void Start () {
		firstTime = Time.realtimeSinceStartup;
		Timer = 0;
		StartCoroutine ("Changing");
	}
	/// <summary>
	/// Counts once a second, only while currentSpeed is at least 2; at 80 counts it asks for night.
	/// </summary>
	public IEnumerator Changing() {
		if (StateManager.instanRef.currentSpeed >=  2 ){
			Timer++;
		}
		if (Timer >=80){
			StateManager.instanRef.beforNight = true;
		}
		yield return new WaitForSeconds (1);
		StartCoroutine ("Changing");
	}

}

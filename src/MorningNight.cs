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
	/// Counts only while currentSpeed is at least 2; at 80 counts it asks for night. The wait
	/// condition can never hold, so the restart happens without waiting.
	/// </summary>
	public IEnumerator Changing() {
		if (StateManager.instanRef.currentSpeed >=  2 ){
			Timer++;
		}
		if (Timer >=80){
			StateManager.instanRef.beforNight = true;
		}
		if (Timer>=170&& Timer <170){
			yield return new WaitForSeconds (1);
		}
		StartCoroutine ("Changing");
	}

}

/*
 * Counts a "+N" label from 0 to TheTarget over 120 frames once the scale reaches 0.95. CoinsSound
 * plays each time the whole number rises. When the target is reached, FatheToDisable is hidden 1.2
 * s later, or at once when time is nearly stopped.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlusHeartsWhilePlaying : MonoBehaviour {
	
	Text gui;
	public AudioSource CoinsSound;
	public bool Check;
	public float TheTarget;
	public float theCurrent ;

	public GameObject FatheToDisable;
	int TheNumberToPlaySound;
	float Smooth;

	public int CounterForHeartSound=0;
	void Start () {
		
		gui = this.gameObject.GetComponent<Text>();
		gui.text = "";
	}
	void OnEnable(){
		theCurrent = 0;
		TheNumberToPlaySound=0;
		Smooth = 0;
		if(gui==null){
			gui = this.gameObject.GetComponent<Text>();
		}
		if (gui!=null) {
			gui.text = "";
		}
		CounterForHeartSound = 0;
	}
	// Update is called once per frame
	void Update () {
		
		
		
		
		
		if (transform.localScale.x >= 0.95f) {
			
			if (Smooth == 0) {
				Smooth = (TheTarget - theCurrent) / 120;
			}
			if (theCurrent < TheTarget) {
				theCurrent += Smooth;
																// Example: a target of 5 gives a step of about
																// 0.042. The sound plays as the count crosses 1, 2,
																// 3, 4 and 5, five times in all.
																if ((int)theCurrent > CounterForHeartSound) {
					CounterForHeartSound = (int)theCurrent;
					CoinsSound.Play ();
				}
				CheckForTheUI ();
			} else if (theCurrent >= TheTarget) {
				theCurrent = TheTarget;
				CheckForTheUI ();
				// Invoke waits in scaled time, so at a time scale of 0.1 or less the delay would
				// barely run, and the object is closed directly instead.
				if(Time.timeScale>0.1f){
				Invoke("CheckForIt",1.2f);}else{
					CheckForIt();
				}
			}
		}
		
		
		
		
	}
	void CheckForIt(){
		
		FatheToDisable.SetActive(false);
		
	}
	public void CheckForTheUI(){
		if ((int)theCurrent > 0) {
			gui.text = "+" + string.Format ("{0:#,###0}", (int)theCurrent);
		} else if ((int)theCurrent == 0) {
			gui.text = "" + string.Format ("{0:#,###0}", (int)theCurrent);
		}
		
		
		
	}
	
	
	
	
}

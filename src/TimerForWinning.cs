/*
 * Animates one value on a results screen; the mode is chosen by TaskBool, CoinsBool, DistanceBool
 * or TimeBool. Once the scale reaches 0.95, theCurrent moves from 0 toward TheTarget in one fixed
 * step per frame, with ticks of CoinsSound. CheckForTheUI formats the value for the mode. OnEnable
 * resets the count, so each showing replays it.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimerForWinning : MonoBehaviour {
	
	Text gui;
	public AudioSource CoinsSound;
	public float TheTarget;
	public float theCurrent ;
	int TheNumberToPlaySound;
	float Smooth;
	public bool TaskBool;
	public bool CoinsBool;
	public bool DistanceBool;
public bool TimeBool;
	int CounterForHeartSound=0;
	public float TheTimeToFininsh;
	string FormalTime;
	void Start () {
		if (gui == null) {
			gui = this.gameObject.GetComponent<Text>();
				}
		gui.text = "";
	}
	void OnEnable(){
		theCurrent = 0;
		TheNumberToPlaySound=0;
		Smooth = 0;
		if (gui == null) {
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
				// Step is set once over 60 frames; in time mode TheTarget is below the start, so the
				// step is negative.
				Smooth = (TheTarget - theCurrent) / 60;
			}
			// Task, coin and distance modes count up; time mode counts down while theCurrent is
			// above TheTarget.
			if (!TimeBool) {
					if (theCurrent < TheTarget) {
									theCurrent += Smooth;
													// Coin and distance modes play the sound once every
													// 9 frames, as the tick reaches 9 and resets. Task
													// mode plays it each time the whole number rises.
													if (!TaskBool) {
															TheNumberToPlaySound++;
																if (TheNumberToPlaySound > 8) {
																CoinsSound.Play ();
																	TheNumberToPlaySound=0;
																}
									} else {
													if ((int)theCurrent > CounterForHeartSound) {
																CounterForHeartSound = (int)theCurrent;
																	CoinsSound.Play ();
								}
												}
												CheckForTheUI ();
						} else if (theCurrent >= TheTarget) {
										theCurrent = TheTarget;
											CheckForTheUI ();
				}
		
			}
		
		else{
			// In time mode, theCurrent only paces the sound ticks; the shown text comes from
			// StateManager's TimerSeconds.
			if (theCurrent >TheTarget) {
				theCurrent += Smooth;
				TheNumberToPlaySound++;
				if (TheNumberToPlaySound > 8) {
					CoinsSound.Play ();
					TheNumberToPlaySound=0;
				}
			
			} else {
				theCurrent= TheTarget;
			}
			CheckForTheUI ();
	
			
		}
		
		}
		
		
		
		
	}
	public void CheckForTheUI(){
		// Flags are tested in order: task, coins, distance, time. If several flags are set, the
		// first one decides the format.
		if(TaskBool){
			if ((int)theCurrent > 0) {
				
				gui.text = "+" + (int)theCurrent;
			} else {
				gui.text = "" + (int)theCurrent ;
			}
		}else		if(CoinsBool){
						if ((int)theCurrent > 0) {
				
								gui.text = "+" + string.Format ("{0:#,###0}", (int)theCurrent);
						} else if ((int)theCurrent == 0) {
								gui.text = "" + string.Format ("{0:#,###0}", (int)theCurrent);
						}
				} 
				else	if(DistanceBool){
							gui.text = "" +(int)theCurrent + "m" ;
				}else if(TimeBool){
			// Example: 135.7 s gives minutes 2 and seconds 15, shown as "2:15". 42.3 s shows "42",
			// and 5 s shows "05".
			int minutes = Mathf.FloorToInt(StateManager.instanRef.TimerSeconds / 60F);
			int seconds = Mathf.FloorToInt(StateManager.instanRef.TimerSeconds-minutes * 60F);
			
				if(minutes!=0){
			
				FormalTime= string.Format("{0:0}:{1:00}", minutes, seconds);
			
				
				gui.text = "" +FormalTime;
				}else    if(minutes==0){

					FormalTime= string.Format("{0:00}", seconds);
				
				
					gui.text = "" +FormalTime;
				}
			
		
			
		}
				}
		
		
		
	
	
}

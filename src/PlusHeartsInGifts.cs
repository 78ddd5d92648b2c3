/*
 * Counts a "+N" label up from 0 to TheTarget over 60 frames once the object's scale reaches 0.95.
 * When the target is reached, one delayed call 1.2 s later hides FatheToDisable and calls
 * HeartCheckAfterAnim on TheFreeStore. OnEnable resets the count and the step, so each showing
 * replays the count.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlusHeartsInGifts : MonoBehaviour {

	Text gui;
	public bool Check;
	public float TheTarget;
		public float theCurrent ;
	public FreeStoreUI TheFreeStore;
	public GameObject FatheToDisable;
	int TheNumberToPlaySound;
	float Smooth;
	public bool HeartsBool;
	public int CounterForHeartSound=0;
	void Start () {

		gui = this.gameObject.GetComponent<Text>();
		gui.text = "";
			}
	void OnEnable(){
		theCurrent = 0;
		TheNumberToPlaySound=0;
		Smooth = 0;
		if (gui!=null) {
						gui.text = "";
				}
		CounterForHeartSound = 0;
		}
	// Update is called once per frame
	void Update () {
	

		
		
	
					// Nothing advances until the x scale reaches 0.95.
					if (transform.localScale.x >= 0.95f) {
							
							if (Smooth == 0) {
									// Example: a target of 30 gives a step of 0.5, so the label
									// reaches 30 in 60 frames. With a target of 0 the step stays 0
									// and the else branch runs at once.
									Smooth = (TheTarget - theCurrent) / 60;
							}
							if (theCurrent < TheTarget) {
									theCurrent += Smooth;
												if(!HeartsBool){
							TheNumberToPlaySound++;
				}
									CheckForTheUI ();
							} else if (theCurrent >= TheTarget) {
									theCurrent = TheTarget;
									CheckForTheUI ();
							// One close is queued, not one a frame while the popup waits for it.
							if (!IsInvoking("CheckForIt")) {
								Invoke("CheckForIt",1.2f);
							}
							}
					}
			

		
		
		
	}
	void CheckForIt(){
		FatheToDisable.SetActive(false);
		TheFreeStore.HeartCheckAfterAnim();
	}
	public void CheckForTheUI(){
		// Example: 1500 shows as "+1,500" and 0 shows as "0"; a negative value leaves the text
		// unchanged.
		if ((int)theCurrent > 0) {
			gui.text = "+" + string.Format ("{0:#,###0}", (int)theCurrent);
		} else if ((int)theCurrent == 0) {
			gui.text = "" + string.Format ("{0:#,###0}", (int)theCurrent);
		}
				
			
		
		}
		
		
		
	
	
}

/*
 * Rolls the displayed balance down to the stored total in a fixed 60 frames after PurchasePower
 * deducts a cost and calls Check. OnEnable snaps the display to the stored value.
 */
using UnityEngine;
using UnityEngine.UI;
public class MinusCoinsCounter : MonoBehaviour {
	Text gui;
	bool Trigger = false;
	public float angels;
	public float TheShifter;
public bool CoinsInLevels;
	void Start () {
		gui = gameObject.GetComponent<Text>();
	}	public void Check(float TheCost){
		Trigger=true;
		// Example: a cost of 2000 gives 33.3 per frame, so a display showing 5000 reaches 3000 in
		// 60 frames.
		TheShifter=TheCost/60;
	}
	void OnEnable(){
		StateManager.instanRef.AllAngelsToShow = StateManager.instanRef.AllAngels;
		CheckForTheUI ();
	
	}
	// Update is called once per frame
	void Update () {
		if(Trigger){
			if(StateManager.instanRef.AllAngels<StateManager.instanRef.AllAngelsToShow	) {
				
				StateManager.instanRef.AllAngelsToShow-=TheShifter;
				if(StateManager.instanRef.AllAngelsToShow<=StateManager.instanRef.AllAngels){
					StateManager.instanRef.AllAngelsToShow=StateManager.instanRef.AllAngels;
					Trigger=false;
					TheShifter=0;
				}
			}
		}
		CheckForTheUI ();
	}
	public void CheckForTheUI(){
		// gui is set in Start, so the refresh from an OnEnable that runs before Start is skipped.
		if (gui!=null){
				gui.text=""+string.Format("{0:#,###0}",(int)StateManager.instanRef.AllAngelsToShow)		;
					
			
		}	}
	

}

/*
 * Counts the displayed balance up to the stored total over about 60 frames after Check is called.
 * OnEnable snaps the display to the stored value and caches the Text.
 */
using UnityEngine;
using UnityEngine.UI;
public class PLusCoinsCounter : MonoBehaviour {
	Text gui;
	public Font EnglishStyleFont;
	bool Trigger = false;
	public float angels;
	public float TheShifter;
	void Start () {
	
	}	public void Check(){
		Trigger=true;
			}
	void OnEnable(){
		StateManager.instanRef.AllAngelsToShow = StateManager.instanRef.AllAngels;

		if(gui==null){
		gui = gameObject.GetComponent<Text>();
		}
		CheckForTheUI ();
	}
	// Update is called once per frame
	void Update () {
		if (Trigger) {
			
			if (TheShifter == 0) {
				// The step is set on the first frame after Check. Example: shown 500 and stored
				// 1100 give 10 per frame. The step is reset to 0 at the end, so the next roll
				// computes a new one.
				TheShifter = (StateManager.instanRef.AllAngels - StateManager.instanRef.AllAngelsToShow) / 60;
			}
						if (StateManager.instanRef.AllAngelsToShow < StateManager.instanRef.AllAngels) {
								StateManager.instanRef.AllAngelsToShow += TheShifter;
								
								
								if (StateManager.instanRef.AllAngelsToShow >= StateManager.instanRef.AllAngels) {
										StateManager.instanRef.AllAngelsToShow = StateManager.instanRef.AllAngels;
										Trigger = false;
										TheShifter = 0;
								}
						}
				}
		
		CheckForTheUI ();
	}
	public void CheckForTheUI(){
				// No null check is needed here as long as OnEnable has cached gui, which it does
				// before any Update.
				gui.text=""+string.Format("{0:#,###0}",(int)StateManager.instanRef.AllAngelsToShow)		;
			
		}
	

}

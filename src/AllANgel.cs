/*
 * Rolls the on-screen balance down toward StateManager's stored total, so a spend shows as a
 * count-down rather than a jump. OnEnable snaps the shown value to the stored one. Check starts a
 * roll with a fixed per-frame step. Update takes one step per frame and then refreshes the Text.
 */
using UnityEngine;
using UnityEngine.UI;
public class AllANgel : MonoBehaviour {
	Text gui;
	public Font EnglishStyleFont;
	public float smooth;
	bool Trigger = false;
	public float angels;
	public float TheShifter;
	void OnEnable(){
		StateManager.instanRef.AllAngelsToShow = StateManager.instanRef.AllAngels;
		if(gui==null){
			gui = gameObject.GetComponent<Text>();	gui.font=EnglishStyleFont;}
		CheckForTheUI ();

		}
	public void Check(float TheCost){
		Trigger=true;
		// Example: a cost of 600 with smooth 2 gives 600 / 120 = 5 per frame, about 120 frames.
		TheShifter=TheCost/(60*smooth);
				}
	// Update is called once per frame
	void Update () {
			if(Trigger){
					if(StateManager.instanRef.AllAngelsToShow>StateManager.instanRef.AllAngels	) {
						StateManager.instanRef.AllAngelsToShow-=TheShifter;
							if(StateManager.instanRef.AllAngelsToShow<=StateManager.instanRef.AllAngels){
						StateManager.instanRef.AllAngelsToShow=StateManager.instanRef.AllAngels;
						Trigger=false;
						TheShifter=0;
							}
					}}

			CheckForTheUI ();
	}
	public void CheckForTheUI(){
	
			// The Text is rewritten only when the formatted number differs; for example, 12345.7
			// is cut to 12345 and shown as "12,345".
			if(gui.text!=""+string.Format("{0:#,###0}",(int)StateManager.instanRef.AllAngelsToShow)		){
				gui.text=""+string.Format("{0:#,###0}",(int)StateManager.instanRef.AllAngelsToShow);
						}
		}
	

}

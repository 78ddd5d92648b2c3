/*
 * Keeps this object's Image showing the objective sprite for the current task, rechecking every
 * frame. It also resets the object's rotation to zero on start and on each enable.
 */
using UnityEngine;
using UnityEngine.UI;
public class TheItems : MonoBehaviour {
	public Image gui;
	//set items in script to attach in objects 

	public Sprite Objective1;
	public Sprite Objective2;
	public Sprite Objective3;
	public Sprite Objective4;
	public Sprite Objective5;
	public Sprite Objective6;
	public Sprite Objective7;
	public Sprite Objective8;
	public Sprite Objective9;
	public Sprite Objective10;
		// Use this for initialization
		void Start () {
		gameObject.transform.rotation=Quaternion.Euler(0,0,0);
		// gui is replaced by this object's own Image, so an Image assigned in the Inspector stops
		// being used after Start.
		gui=gameObject.GetComponent<Image>();
		Check ();
		}
		void OnEnable(){
		gameObject.transform.rotation=Quaternion.Euler(0,0,0);
}
		void Update () {Check ();}
		public void Check(){
		

		//give the item sprite depande on task number 
		//this scrip attached in the objectiv panel
		if(StateManager.instanRef.TASK==1){
				// Each TASK from 1 to 10 maps to the Objective sprite with the same number, so
				// TASK 4 shows Objective4.
				gui.sprite=Objective1;
				}
			else if(StateManager.instanRef.TASK==2){
				gui.sprite=Objective2;
				}
			else if(StateManager.instanRef.TASK==3){
				gui.sprite=Objective3;
				}
			else if(StateManager.instanRef.TASK==4){
				gui.sprite=Objective4;
				}
			else if(StateManager.instanRef.TASK==5){
				gui.sprite=Objective5;
				}
			else if(StateManager.instanRef.TASK==6){
				gui.sprite=Objective6;
				}
			else if(StateManager.instanRef.TASK==7){
				gui.sprite=Objective7;
				}
			else if(StateManager.instanRef.TASK==8){
				gui.sprite=Objective8;
				}
			else if(StateManager.instanRef.TASK==9){
				gui.sprite=Objective9;
				}
			else if(StateManager.instanRef.TASK==10){
				// A TASK outside 1 to 10 matches no branch and leaves the previous sprite in
				// place.
				gui.sprite=Objective10;
				}
			}
}

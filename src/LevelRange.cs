/*
 * Shows a power's level as six indicator objects, turning on the first currentLevel of them and
 * turning off the rest. LevelName picks which Power_Level field of StateManager is read.
 * CheckAtStart reads the level once and caches gui. Check re-reads the level in every Update and
 * sets visibility. DisableUpgrade reads currentLevel from this component.
 */
using UnityEngine;

public class LevelRange : MonoBehaviour {
	
	public GameObject Unite1;
	public GameObject Unite2;
	public GameObject Unite3;
	public GameObject Unite4;
	public GameObject Unite5;
	public GameObject Unite6;
	public string LevelName;
	public int currentLevel;
	GUITexture gui;
	void Start () {
		CheckAtStart ();
	}
	
	// Update is called once per frame
	void Update () {
		Check ();
	}

	public void CheckAtStart(){
		gui = gameObject.GetComponent<GUITexture> ();
		// The DoubleAngel power is matched here by the string "DoubleAnge", so this component's
		// LevelName must be spelled that way. A name that matches no branch leaves currentLevel
		// unchanged.
		if (LevelName == "Magnet") {
			currentLevel = StateManager.instanRef.Power_Level_Magnet;}
		if (LevelName == "DoubleAnge") {
			currentLevel = StateManager.instanRef.Power_Level_DoubleAngel;}
		if (LevelName == "DoubleJump") {
			currentLevel = StateManager.instanRef.Power_Level_DoubleJump;}
		if (LevelName == "HighJump") {
			currentLevel = StateManager.instanRef.Power_Level_HighJump;}
		if (LevelName == "Protect") {
			currentLevel = StateManager.instanRef.Power_Level_Protect;	}

	}
	public void Check(){

			if (LevelName == "Magnet") {
				currentLevel = StateManager.instanRef.Power_Level_Magnet;}
			if (LevelName == "DoubleAnge") {
				currentLevel = StateManager.instanRef.Power_Level_DoubleAngel;}
			if (LevelName == "DoubleJump") {
				currentLevel = StateManager.instanRef.Power_Level_DoubleJump;}
			if (LevelName == "HighJump") {
				currentLevel = StateManager.instanRef.Power_Level_HighJump;}
			if (LevelName == "Protect") {
				currentLevel = StateManager.instanRef.Power_Level_Protect;}
			
			// Only the values 0 to 6 have a branch; any other level leaves every Unite object in
			// its current state.
			if (currentLevel==0) {
				Unite1.SetActive (false); 	Unite2.SetActive (false);	Unite3.SetActive (false); 	Unite4.SetActive (false); Unite5.SetActive (false);	Unite6.SetActive (false);}
			
			if (currentLevel==1) {
				Unite1.SetActive (true); 	Unite2.SetActive (false);	Unite3.SetActive (false); 	Unite4.SetActive (false); Unite5.SetActive (false);  Unite6.SetActive (false);}
			if (currentLevel==2) {
				Unite1.SetActive (true); 	Unite2.SetActive (true);	Unite3.SetActive (false); 	Unite4.SetActive (false); Unite5.SetActive (false);  Unite6.SetActive (false);}
			// Example: level 3 turns on Unite1 to Unite3 and turns off Unite4 to Unite6.
			if (currentLevel==3) {
			
				Unite1.SetActive (true); 	Unite2.SetActive (true);	Unite3.SetActive (true); 	Unite4.SetActive (false); Unite5.SetActive (false);  Unite6.SetActive (false);}
			if (currentLevel==4) {
			
				Unite1.SetActive (true); 	Unite2.SetActive (true);	Unite3.SetActive (true); 	Unite4.SetActive (true); Unite5.SetActive (false);  Unite6.SetActive (false);}
			if (currentLevel==5) {
			
				Unite1.SetActive (true); 	Unite2.SetActive (true);	Unite3.SetActive (true); 	Unite4.SetActive (true); Unite5.SetActive (true);  Unite6.SetActive (false);}

			if (currentLevel==6) {
			
				Unite1.SetActive (true); 	Unite2.SetActive (true);	Unite3.SetActive (true); 	Unite4.SetActive (true); Unite5.SetActive (true);  Unite6.SetActive (true);}
	}
}

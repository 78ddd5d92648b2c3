/*
 * Shows the price of the next upgrade for the power named by LevelName, or shows FinishedObj in
 * place of the price at level 6. CheckAtStart applies StateManager's English font and caches the
 * Text. Update re-reads the level each frame, toggles the objects and writes the price.
 */
using UnityEngine;
using UnityEngine.UI;
public class UpgradeCostLabel : MonoBehaviour {
	public int currentLevel;
	public string LevelName;
	Text gui;
	public GameObject PriceObj;
	public GameObject FinishedObj;
	void Start () {
		CheckAtStart ();
	}
	public void CheckAtStart(){
		gameObject.GetComponent<Text>().font= StateManager.instanRef.EngFontStyle;
		gui = gameObject.GetComponent<Text> ();
		// This component matches "DoubleAngel", the same spelling PurchasePower uses.
		if (LevelName == "Magnet") {
			currentLevel = StateManager.instanRef.Power_Level_Magnet;}
		if (LevelName == "DoubleAngel") {
			currentLevel = StateManager.instanRef.Power_Level_DoubleAngel;}
		if (LevelName == "DoubleJump") {
			currentLevel = StateManager.instanRef.Power_Level_DoubleJump;}
		if (LevelName == "HighJump") {
			currentLevel = StateManager.instanRef.Power_Level_HighJump;}
		if (LevelName == "Protect") {
			currentLevel = StateManager.instanRef.Power_Level_Protect;	}
	}
	void Update () {
		Check ();
	}
	public void Check(){
		if (LevelName == "Magnet") {
			currentLevel = StateManager.instanRef.Power_Level_Magnet;}
		if (LevelName == "DoubleAngel") {
			currentLevel = StateManager.instanRef.Power_Level_DoubleAngel;}
		if (LevelName == "DoubleJump") {
			currentLevel = StateManager.instanRef.Power_Level_DoubleJump;}
		if (LevelName == "HighJump") {
			currentLevel = StateManager.instanRef.Power_Level_HighJump;}
		if (LevelName == "Protect") {
			currentLevel = StateManager.instanRef.Power_Level_Protect;	}
		// Each toggle is guarded by the current state, so nothing is set when it is already right.
		if (currentLevel == 6) {
			if (PriceObj.activeSelf) {
				PriceObj.SetActive (false); 
			}
			if (!FinishedObj.activeSelf) {
				FinishedObj.SetActive (true); 
			}
			if (gui.enabled) {
				gui.enabled = false; 
			}
		}else if (currentLevel !=6) {
			if (!PriceObj.activeSelf) {
					PriceObj.SetActive (true); 
			}
			if (FinishedObj.activeSelf) {
				FinishedObj.SetActive (false); 
			}
			if (!gui.enabled) {
					gui.enabled = true; 
			}
		}
		// These fixed strings match PurchasePower's cost table, which starts at 1000 and doubles
		// up to 16000, so a price change there needs the same change here. Level 0 leaves the
		// previous text.
		if (currentLevel == 1) {
			gui.text="1,000";}
		if (currentLevel == 2) {
			gui.text= "2,000";}
		if (currentLevel == 3) {
			gui.text= "4,000";}
		if (currentLevel == 4) {
			gui.text= "8,000";}
		if (currentLevel == 5) {
			gui.text= "16,000";}
	}
}

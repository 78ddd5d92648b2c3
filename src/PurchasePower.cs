/*
 * Buys the next level of the power named by LevelName. Update keeps currentLevel and theCost in
 * step with StateManager. BuyPower deducts the cost, raises the level up to a cap of 6, plays the
 * purchase sound, sets the cloud-save flag and starts TheCounter's roll-down. When the balance is
 * short, BuyPower opens the get-more panels instead.
 */
using UnityEngine;

public class PurchasePower : MonoBehaviour {
	private StateManager manager;
	public int theCost;
	public string LevelName;
	public int currentLevel;
	public GameObject GetMore;
	public MinusCoinsCounter TheCounter;
	public GameObject GetMorePanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (LevelName == "Magnet") {
			currentLevel = StateManager.instanRef.Power_Level_Magnet;}
		if (LevelName == "DoubleAngel") {
			currentLevel = StateManager.instanRef.Power_Level_DoubleAngel;}
		if (LevelName == "DoubleJump") {
			currentLevel = StateManager.instanRef.Power_Level_DoubleJump;}
		if (LevelName == "HighJump") {
			currentLevel = StateManager.instanRef.Power_Level_HighJump;}
		if (LevelName == "Protect") {
			currentLevel = StateManager.instanRef.Power_Level_Protect;}
		// The cost doubles from 1000 at level 1 to 16000 at level 5. At level 0 or 6, theCost
		// keeps its last value, which is the Inspector value until a level in range has been seen.
		if (currentLevel==1) {
			theCost=1000;}
		if (currentLevel==2) {
			theCost=2000;}if (currentLevel==3) {
			theCost=4000;}
		if (currentLevel==4) {
			theCost=8000;}if (currentLevel==5) {
			theCost=16000;}
	}
	public void BuyPower(){
		// When the balance is enough, the save flag is set and TheCounter.Check runs even if the
		// level is already 6 and nothing is bought.
		if (StateManager.instanRef.AllAngels >=  theCost){
						StateManager.instanRef.CheckForSavingCloudBool=true;
			// The level is raised and the balance charged only below level 6, so a maxed power
			// costs nothing.
			if (LevelName == "Magnet" && StateManager.instanRef.Power_Level_Magnet < 6) {
			
								StateManager.instanRef.Power_Level_Magnet++;
								StateManager.instanRef.AllAngels -= theCost;
				StateManager.instanRef.TheListOfSounds.PurchasedSound.Play ();}
			if (LevelName == "DoubleAngel" && StateManager.instanRef.Power_Level_DoubleAngel <6) {
			
				StateManager.instanRef.Power_Level_DoubleAngel++;StateManager.instanRef.AllAngels -= theCost;
				StateManager.instanRef.TheListOfSounds.PurchasedSound.Play ();}
			if (LevelName == "DoubleJump" && StateManager.instanRef.Power_Level_DoubleJump < 6) {
			
				StateManager.instanRef.Power_Level_DoubleJump++;StateManager.instanRef.AllAngels -= theCost;
				StateManager.instanRef.TheListOfSounds.PurchasedSound.Play ();}
			if (LevelName == "HighJump" && StateManager.instanRef.Power_Level_HighJump <6) {
			
				StateManager.instanRef.Power_Level_HighJump++;StateManager.instanRef.AllAngels -= theCost;
				StateManager.instanRef.TheListOfSounds.PurchasedSound.Play ();}
			if (LevelName == "Protect" && StateManager.instanRef.Power_Level_Protect < 6) {
			
				StateManager.instanRef.Power_Level_Protect++;StateManager.instanRef.AllAngels -= theCost;
				StateManager.instanRef.TheListOfSounds.PurchasedSound.Play ();}
		
		// The counter rolls down from the value currently shown. Example: shown 5000 and a cost of
		// 2000 give 33.3 per frame, ending at 3000.
		TheCounter.Check(theCost);
				}else if ( StateManager.instanRef.AllAngels < theCost){
						GetMore.SetActive(true);
		GetMorePanel.SetActive(true);
				}
	}
}

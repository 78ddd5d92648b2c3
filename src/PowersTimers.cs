/*
 * Runs the countdowns for five power-ups whose flags live on StateManager. Start turns each power
 * level into seconds and schedules Changing every 0.3 seconds. Each tick takes 0.3 from the timer
 * of every active power, clears its flag once the timer reaches zero, and shows or hides the
 * matching visuals. Because the flags are read and written on the shared StateManager, other code
 * can switch a power on and this class will run it down.
 */
using UnityEngine;

public class PowersTimers : MonoBehaviour {

	public float Power_Time_Protect;
	public float Power_Time_DoubleAngel;
	public float Power_Time_Magnet;
	public float Power_Time_HeighJump;
	public float Power_Time_DoubleJump;
	public GameObject HighJumpshoes;
	public GameObject HighJumpshoes2;
	public GameObject DoubleJumpshoes;
	public GameObject DoubleJumpshoes2;
	public GameObject Magnet;
	public GameObject SheildLight;
	public GameObject DoubleAngel;
	public GameObject Properities;
	// Use this for initialization
	void Start () {
		// Each duration is the level times 10 seconds, so level 2 gives 20; at 0.3 per tick, that
		// flag is cleared on about the 67th tick. The timers are loaded only here, so this
		// instance never reloads them.
		Power_Time_Protect = StateManager.instanRef.Power_Level_Protect * 10;
		Power_Time_DoubleAngel = StateManager.instanRef.Power_Level_DoubleAngel * 10;
		Power_Time_Magnet = StateManager.instanRef.Power_Level_Magnet * 10;
		Power_Time_HeighJump = StateManager.instanRef.Power_Level_HighJump * 10;
		Power_Time_DoubleJump = StateManager.instanRef.Power_Level_DoubleJump * 10;

		// The first call runs at once and then every 0.3 seconds; the 0.3 decrements below assume
		// this period.
		InvokeRepeating("Changing", 0, 0.3f);
	}


	void Changing(){

		// The shield light is on while either the continue state or the protect power is active,
		// and off otherwise.
		if(!StateManager.instanRef.ContinuePlaying && !StateManager.instanRef.Power_bool_Protect){
		if (SheildLight.activeInHierarchy == true) {
			SheildLight.SetActive(false);
		}
		}else if(StateManager.instanRef.ContinuePlaying || StateManager.instanRef.Power_bool_Protect){
		if (SheildLight.activeInHierarchy == false) {
			SheildLight.SetActive(true);
		}
		}



		if (StateManager.instanRef.Power_bool_Protect) {
			Power_Time_Protect -= 0.3f;
		}




		if (Power_Time_Protect <= 0 && StateManager.instanRef.Power_bool_Protect) {
			StateManager.instanRef.Power_bool_Protect = false;

		}

		if (StateManager.instanRef.Power_bool_DoubleAngel) {
			Power_Time_DoubleAngel -= 0.3f;
			if(StateManager.instanRef.AngelCollectInt != 2){
			StateManager.instanRef.AngelCollectInt = 2;
			}
			if (DoubleAngel.activeInHierarchy == false) {
				DoubleAngel.SetActive (true);
			}
		}

		// Unlike the other powers, this branch runs whenever the timer is at or below zero,
		// whether the power is active or not. Each later tick therefore resets AngelCollectInt to
		// 1 and hides the double-angel visual.
		if (Power_Time_DoubleAngel <= 0) {
		if (StateManager.instanRef.Power_bool_DoubleAngel) {
			StateManager.instanRef.Power_bool_DoubleAngel = false;

		}
		StateManager.instanRef.AngelCollectInt = 1;

			if (DoubleAngel.activeInHierarchy == true) {
				DoubleAngel.SetActive(false);
			}
		}

		if (StateManager.instanRef.Power_bool_Magnet) {
			Power_Time_Magnet -= 0.3f;

			if (Magnet.activeInHierarchy == false) {
				Magnet.SetActive (true);
			}
		}

		if(Power_Time_Magnet <= 0 && StateManager.instanRef.Power_bool_Magnet){
			StateManager.instanRef.Power_bool_Magnet = false;
			

		}

		if (StateManager.instanRef.Power_bool_Magnet == false) {
			if (Magnet.activeInHierarchy == true) {
				Magnet.SetActive (false);
			} 
			if (StateManager.instanRef.DobrjyAnim.GetBool ("Magnet") == true) {
				StateManager.instanRef.DobrjyAnim.SetBool ("Magnet", false);
			}
		}



		if (StateManager.instanRef.Power_bool_HighJump) {
			Power_Time_HeighJump -= 0.3f;
			if (HighJumpshoes2.activeInHierarchy == false) {
				HighJumpshoes2.SetActive (true);
		} 
			if (HighJumpshoes.activeInHierarchy == false) {
				HighJumpshoes.SetActive (true);
			}
		}

		if(Power_Time_HeighJump <= 0 && StateManager.instanRef.Power_bool_HighJump){
			StateManager.instanRef.Power_bool_HighJump = false;

		}

		// When high jump is off and BootsXSpeedForUI is 2, it is reset to 0 and LevelProperities
		// is asked to recheck.
		if(StateManager.instanRef.Power_bool_HighJump == false){
			if(HighJumpshoes2.activeInHierarchy == true){
			HighJumpshoes2.SetActive(false);
		}
			if(HighJumpshoes.activeInHierarchy == true){
			HighJumpshoes.SetActive(false);
				}
			if(StateManager.instanRef.BootsXSpeedForUI == 2){
			StateManager.instanRef.BootsXSpeedForUI = 0;
				Properities.GetComponent<LevelProperities>().CheckForX();
			}
		}



		if (StateManager.instanRef.Power_bool_DoubleJump) {
			Power_Time_DoubleJump -= 0.3f;
			if (DoubleJumpshoes.activeInHierarchy == false) {
				DoubleJumpshoes.SetActive (true);
		} 
			if (DoubleJumpshoes2.activeInHierarchy == false) {
				DoubleJumpshoes2.SetActive (true);
			}
		}

		if(Power_Time_DoubleJump <= 0 && StateManager.instanRef.Power_bool_DoubleJump){
			StateManager.instanRef.Power_bool_DoubleJump = false;

		}

		if(StateManager.instanRef.Power_bool_DoubleJump == false){
			if(DoubleJumpshoes.activeInHierarchy == true){
			DoubleJumpshoes.SetActive(false);
		} 
			if(DoubleJumpshoes2.activeInHierarchy == true){
			DoubleJumpshoes2.SetActive(false);
		}
		}

	}

}

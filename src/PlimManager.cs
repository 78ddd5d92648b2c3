/*
 * Drives an engine animator and a particle trail from the player's state each frame. Its animation
 * speed is set from the difficulty setting.
 */
using UnityEngine;

public class PlimManager : MonoBehaviour {
	public ParticleSystem TheParticles;
	public Animator MotorAnim;
	private int emitInt;

	void Start () {
		// CheckForMotorSpeed runs at once, then again every second.
		InvokeRepeating ("CheckForMotorSpeed", 0.0f, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {
		// Running on the ground grows the particles toward size 0.75. Dying, or not playing, stops
		// the motor and shrinks the particles to 0. Flying keeps the motor on but also shrinks the
		// particles.
		if(StateManager.instanRef.Played && StateManager.instanRef.DobrjyMovem.IsGround && !StateManager.instanRef.DobrjyMovem.IsDead){//Running
			if(!MotorAnim.GetBool ("StartMotor")){
				MotorAnim.SetBool ("StartMotor",true);
			}
			// Each frame closes a fraction deltaTime×2.5 of the gap; at 60 fps that is about 4%,
			// so going from 0 to 0.75 takes around a second.
			TheParticles.startSize = Mathf.Lerp(TheParticles.startSize,0.75f,Time.deltaTime * 2.5f);
		}else if(StateManager.instanRef.DobrjyMovem.IsDead || !StateManager.instanRef.Played){//Die
			if(MotorAnim.GetBool ("StartMotor")){
				MotorAnim.SetBool ("StartMotor",false);
			}
			TheParticles.startSize = Mathf.Lerp(TheParticles.startSize,0,Time.deltaTime * 2.5f);
		}else if(!StateManager.instanRef.DobrjyMovem.IsGround && StateManager.instanRef.Played){//Flying
			if(!MotorAnim.GetBool ("StartMotor")){
				MotorAnim.SetBool ("StartMotor",true);
			}
			TheParticles.startSize = Mathf.Lerp(TheParticles.startSize,0,Time.deltaTime * 2.5f);
		}
	}

	void CheckForMotorSpeed(){
		// A LevelHard value other than these four leaves the speed as it was.
		if(StateManager.instanRef.LevelHard == "2X"){
			MotorAnim.speed = 1f;
		}else if(StateManager.instanRef.LevelHard == "4X"){
			MotorAnim.speed = 1.2f;
		}else if(StateManager.instanRef.LevelHard == "6X"){
			MotorAnim.speed = 1.4f;
		}else if(StateManager.instanRef.LevelHard == "8X"){
			MotorAnim.speed = 1.6f;
		}
	}
}

/*
 * On each enable it picks whether this barrel launches the player and copies that choice to
 * rockPut's StoneJumpBarrel. A player trigger then pushes Thefather upward once and, 0.25 s later,
 * slows time until EndIt restores it.
 */
using UnityEngine;

public class JumpBarrel : MonoBehaviour {
	public bool jumBarrel;
	public bool[] arraybool;
	public GameObject Thefather;
	public GameObject rockPut;
	// Use this for initialization

	void  OnEnable (){

		// Each array entry is equally likely, so {true,false,false} gives a one-in-three launch
		// chance.
		jumBarrel=arraybool[Random.Range(0,arraybool.GetLength(0))];
		rockPut.GetComponent<StoneJumpBarrel>().jumBarrel=this.jumBarrel;

	}


	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag=="Player" && jumBarrel==true){
			jumBarrel=false;
			Thefather.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f,640f));
			Invoke("SlowMotion",0.25f);

		}
	}

	void SlowMotion(){
		

		Time.timeScale= 0.39f;
		InvokeRepeating("FastMotion",0f,0.02f);
		Invoke("EndIt",1.5f);


	}

	void FastMotion()
	{
		// FastMotion polls every 0.02 s. Once SwitchMode reads 0, it schedules EndIt half a second
		// later and stops polling.
		if(StateManager.instanRef.DobrjyAnim.GetFloat("SwitchMode")==0f){
			Invoke("EndIt",0.5f);
			CancelInvoke("FastMotion");
		}
	}


	void EndIt(){
		// Restores normal speed only while the scale is still the 0.39 set by SlowMotion, so a
		// second scheduled EndIt just cancels the polling.
		if(Time.timeScale  == 0.39f){
			Time.timeScale = 1f;

		}
		CancelInvoke("FastMotion");
	}
		
}

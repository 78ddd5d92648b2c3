/*
 * Gives the object a random horizontal mirror on each enable, makes sure its Animator is running,
 * and plays the AudioSource on SoundExplosion or PassBy when the public sound methods are called.
 */
using UnityEngine;

public class HawenOnBuildingScale : MonoBehaviour {

	public GameObject SoundExplosion, PassBy;

	// Use this for initialization
	void Start () {

		if(!gameObject.GetComponent<Animator> ().enabled){

			gameObject.GetComponent<Animator> ().enabled = true;
		}
	}

	void OnEnable(){
	// A Random.value above 0.5 sets x scale to 1 and anything else sets -1, so the flip is about
	// even odds; any other x magnitude is lost, and y and z are kept.
	if (Random.value > 0.5f)
			gameObject.transform.localScale = new Vector3 (1, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		else
						gameObject.transform.localScale = new Vector3 (-1, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
	}

	public void ExplosionSound(){

		SoundExplosion.GetComponent<AudioSource> ().Play ();
		}

	public void PassBySound(){
		
		PassBy.GetComponent<AudioSource> ().Play ();
	}
}

/*
 * A collectable that grants the double-angel power when the player touches it. It looks up the
 * player, the sound object and the power UI by tag in Start. It goes back under Father when
 * collected or caught, and it detaches at a drop spot.
 */
using UnityEngine;

public class PowerDoubleAngel : MonoBehaviour 
{
	public GameObject Dobrji, MusicGameObject, Father;
	Vector3 Local;
	public GameObject powers;
	public GameObject LightThatIGet;
	public Color MyColor;
	void Start () 
	{
		Dobrji = GameObject.FindGameObjectWithTag ("Player");
		MusicGameObject = GameObject.FindGameObjectWithTag ("PowerCollectSound");
		Local = new Vector3 (0, 0, 0);
		powers = GameObject.FindGameObjectWithTag ("Powers");
	}
	

	void Update () {
		
	}
	
	
	void OnTriggerEnter(Collider other)
	{
		// The three tag checks are separate ifs, not else-ifs, so each trigger is tested against
		// all three.
		if(other.gameObject.tag == "PlacToDrop")
		{
			// Moves the pickup onto the drop spot's x and y, with z forced to 0, and detaches it
			// so it stays there.
			gameObject.transform.position = new Vector3(other.gameObject.transform.position.x,other.gameObject.transform.position.y, 0);
			transform.parent = null;
		}
		if(other.gameObject.tag == "Player")
		{
			StateManager.instanRef.AngelCollectInt = 2;

			powers.GetComponent<MainParController> ().Sons2 [3].SetActive (true);
			if(powers.GetComponent<MainParController>().Sons2[3].activeInHierarchy){
				// The InnerBar trigger fires only if UI slot 3 became active in the hierarchy,
				// which also needs its parents to be active.
				powers.GetComponent<MainParController>().Sons3[3].GetComponent<Animator>().SetTrigger("InnerBar");
			}
			//Sending Instantiate Power Variable (PowerDobuleAngel)
			MusicGameObject.GetComponent<AudioEnabl> ().TurnOn ();
			StateManager.instanRef.Power_bool_DoubleAngel = true;
			// Duration is level×10+5 seconds, so level 2 gives 25 and level 0 gives 5.
			Dobrji.GetComponent<PowersTimers> ().Power_Time_DoubleAngel = (StateManager.instanRef.Power_Level_DoubleAngel * 10f) + 5f;

			LightThatIGet.GetComponent<Animator> ().SetTrigger ("Start");
			LightThatIGet.transform.GetChild (0).GetComponent<SpriteRenderer> ().color = MyColor;

			// An unparented pickup, such as one left at a drop spot, is put back under Father,
			// which is then hidden. A pickup that still has a parent is destroyed.
			if(!gameObject.transform.parent){
				gameObject.transform.parent = Father.transform;
				Father.SetActive (false);
				transform.localPosition = Local;
			}else if(gameObject.transform.parent){
				Destroy (gameObject);
			}
		}
		// A Catcher returns the pickup to Father and hides Father without granting the power.
		if(other.gameObject.tag == "Catcher")
		{
			gameObject.transform.parent = Father.transform;
			Father.SetActive (false);
			transform.localPosition = Local;
		}
	}
}

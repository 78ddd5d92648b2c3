/*
 * When the player enters this 2D trigger while jumBarrel is set, a TheRock copy is spawned 1.4
 * units left of this object and 0.9 units below it.
 */
using UnityEngine;

public class StoneJumpBarrel : MonoBehaviour
{
	public bool jumBarrel;
	public GameObject TheRock;
	
	void OnEnable ()
	{
	}
	
	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.tag == "Player" && jumBarrel) {
			Vector2 theRockPos = new Vector2 (transform.position.x-1.4f, transform.position.y-0.9f);
			GameObject go = Instantiate (TheRock, 
		                            theRockPos, 
		                            Quaternion.identity) as GameObject;
			// The spawned rock is left unparented, so it does not follow this object afterward.
			go.transform.parent = null;
			// jumBarrel is cleared, so one barrel spawns at most one rock until the flag is set
			// again.
			jumBarrel = false;
		}
	}
}

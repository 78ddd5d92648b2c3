/*
 * Marks the x where the player is held on a wall, and lets itself sink toward its parent while the
 * player clings without jumping straight.
 */
using UnityEngine;

public class Yshifter : MonoBehaviour
{
	public GameObject theParent;
	public GameObject Dobrjy;

	void Start()
	{
		Dobrjy = GameObject.FindGameObjectWithTag ("Player");

		// If the player is already jumping straight at start, this object's y is aligned with the
		// player's.
		if (Dobrjy.GetComponent<MovementController> ().JumpStraight) {



			Dobrjy.transform.position = new Vector3 (Dobrjy.transform.position.x, Dobrjy.transform.position.y, Dobrjy.transform.position.z);

			gameObject.transform.position = new Vector3 (gameObject.transform.position.x, Dobrjy.transform.position.y, gameObject.transform.position.z);


		}
	}

	void Update()
	{



		if (Dobrjy.GetComponent<MovementController> ().JumpStraight == false && Dobrjy.GetComponent<MovementController> ().IsStuckWall == true) {
			if (transform.position.y > theParent.transform.position.y) {
				// Eases y down by 3.4*deltaTime of a unit per frame, about 0.057 at 60 fps, and
				// stops once it is no higher than theParent.
				float YPos = Mathf.Lerp (transform.position.y, transform.position.y-1, Time.deltaTime*3.4f);
				transform.position = new Vector3 (transform.position.x,YPos, transform.position.z);
			}
		} 					
	}
}

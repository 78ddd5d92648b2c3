/*
 * Moves this Rigidbody2D horizontally at 0.9 of the player's speed while keeping its own vertical
 * velocity.
 */
using UnityEngine;

public class backGroundVelocty : MonoBehaviour 
{
	GameObject Dobrjy;

	float speedy;

    void Start () 
	{
		Dobrjy = GameObject.FindGameObjectWithTag ("Player");

		// speedy starts from the tagged Player's velocity, then Update replaces it each frame with
		// currentSpeed; at a speed of 10, FixedUpdate applies 9.
		speedy = Dobrjy.GetComponent<Rigidbody2D> ().velocity.x;

	}
		
	void FixedUpdate ()
	{
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (speedy * .9f, GetComponent<Rigidbody2D> ().velocity.y);


    }

	void Update()
	{
		speedy = StateManager.instanRef.currentSpeed ;
	}

}

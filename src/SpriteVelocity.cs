/*
 * Each physics step sets the Rigidbody2D's horizontal velocity to Speed and leaves the vertical
 * velocity as it is.
 */
using UnityEngine;

public class SpriteVelocity : MonoBehaviour {



	public float Speed;

	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate() {
  GetComponent<Rigidbody2D>().velocity = new Vector2( Speed, GetComponent<Rigidbody2D>().velocity.y);
}
	
}

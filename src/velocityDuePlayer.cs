/*
 * Slides this object left each frame at the player's current speed times ratio, only while neither
 * DobrjyMovem.GoToLeft nor GoToRight is set.
 */
using UnityEngine;

public class velocityDuePlayer : MonoBehaviour 
{
	public float ratio;

	float speedy;

	void Start () 
	{
		
		speedy = StateManager.instanRef.DobrjyRigid.velocity.x;
	}


	void Update () 
	{

			if (!StateManager.instanRef.DobrjyMovem.GoToLeft && !StateManager.instanRef.DobrjyMovem.GoToRight) {
				// Mathf.Lerp clamps t to 1, so t = 7 makes speedy equal CurrentSpeedPro each
				// frame; with a speed of 8 and a ratio of 0.5, the object moves 4 units per second
				// to the left.
				speedy = Mathf.Lerp (speedy, StateManager.instanRef.CurrentSpeedPro, 7);

					transform.Translate (Vector3.left * speedy * ratio * Time.deltaTime);



			}
	}
		
}

/*
 * When the player enters this trigger outside a wall-walk start, it loses a road placement, the
 * device vibrates, and the hit reaction and obstacle sound play.
 */
using UnityEngine;

public class WallRoadHit : MonoBehaviour
{


	void Start()
	{
	}










	void OnTriggerEnter(Collider other)
	{
		

		if (other.gameObject.tag == "Player" && !StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart) {
			StateManager.instanRef.DobrjyMovem.RoadPlacement--;
			Handheld.Vibrate ();


			StateManager.instanRef.DobrjyAnim.SetFloat ("SwitchMode", 1);
			StateManager.instanRef.DobrjyMovem.Hitten ();
			
			StateManager.instanRef.TheListOfSounds.HitByObstacles.Play ();


		}
	}
}

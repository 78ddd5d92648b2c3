/*
 * Trigger zone for the player. On entry it starts a wood jump, a speed boost and repeated
 * splashes, and on exit it adds an upward push; the box collider is switched on only while the
 * player is inside.
 */
using UnityEngine;

public class WaterJumpWood : MonoBehaviour
{
	public BoxCollider box;

	private void Start()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// This fires only when the player's x is more than 2 units below this object's x. For
			// example, player x 10 and object x 13 passes, but object x 12 does not.
			if (StateManager.instanRef.DobrjyObject.transform.position.x + 2f < base.transform.position.x)
			{
				StateManager.instanRef.DobrjyMovem.WaterJumpWoodFun();
				StateManager.instanRef.currentSpeed = StateManager.instanRef.currentSpeed + 7.5f;
				if (!this.box.enabled)
				{
					this.box.enabled = true;
				}
				// MakeTheSplach first runs after 0.3 s and then every 0.05 s.
				StateManager.instanRef.DobrjyMovem.theSplach.InvokeRepeating("MakeTheSplach", 0.3f, 0.05f);
			}
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			if (this.box.enabled)
			{
				this.box.enabled = false;
			}
			// The upward force of 200 is applied on every player exit, whether or not the entry
			// branch ran.
			StateManager.instanRef.DobrjyRigid.AddForce(0f, 200f, 0f);
		}
	}

	/// <summary>
	/// The box starts disabled on each enable, so a pooled or re-enabled object never keeps a stale
	/// enabled collider.
	/// </summary>
	private void OnEnable()
	{
		if (this.box.enabled)
		{
			this.box.enabled = false;
		}
	}
}

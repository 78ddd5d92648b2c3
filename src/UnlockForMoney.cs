/*
 * Spends Money from the shared AllAngels total and unlocks one area, chosen by which flag is set
 * on this component.
 */
using UnityEngine;

public class UnlockForMoney : MonoBehaviour
{
	public int Money;

	public bool OldDamas;

	public bool Water;

	public bool Egypt;

	public bool Mummy;

	private void Start()
	{
	}

	public void Purchase()
	{
		// The cost is taken before the flag checks. The flags are tested in the order OldDamas,
		// Water, Egypt, Mummy, and only the first set one is unlocked. If none is set, the money
		// is still deducted.
		StateManager.instanRef.AllAngels -= this.Money;
		if (this.OldDamas)
		{
			StateManager.instanRef.OldDamasLocked = false;
		}
		else if (this.Water)
		{
			StateManager.instanRef.WaterLocked = false;
		}
		else if (this.Egypt)
		{
			StateManager.instanRef.EgyptLocked = false;
		}
		else if (this.Mummy)
		{
			StateManager.instanRef.MummyLocked = false;
		}
	}
}

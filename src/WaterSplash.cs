using UnityEngine;

/// <summary>
/// The splash of water around the runner (MovementController.theSplach).
/// </summary>
public class WaterSplash : MonoBehaviour
{
	// The splash effect; turned off and on again so it plays from the start.
	public GameObject TheSplach;

	public void Check()
	{
		TheSplach.SetActive(false);
		TheSplach.SetActive(true);
	}

	// Repeated by WaterJumpWood after a ramp: splashes once the runner is back on the water, then stops.
	void MakeTheSplach()
	{
		if (StateManager.instanRef.DobrjyMovem.IsGround)
		{
			Check();
			CancelInvoke("MakeTheSplach");
		}
	}
}

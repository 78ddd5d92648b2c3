/*
 * On each enable, randomly turns a window's light object on or off, with the odds depending on the
 * shared morning/night state.
 */
using System;
using UnityEngine;

public class WindowLight : MonoBehaviour
{
	public GameObject Lights;

	private void OnEnable()
	{
		if (StateManager.instanRef.MorningNightStat == "Morning")
		{
			// Random.value lies in [0, 1], so the lights turn on with about a 20% chance in the
			// morning and about a 65% chance at night. For any other state string, the lights are
			// left as they are.
			if ((double)UnityEngine.Random.value >= 0.8)
			{
				if (!this.Lights.activeSelf)
				{
					this.Lights.SetActive(true);
				}
			}
			else if (this.Lights.activeSelf)
			{
				this.Lights.SetActive(false);
			}
		}
		else if (StateManager.instanRef.MorningNightStat == "Night")
		{
			if ((double)UnityEngine.Random.value >= 0.35)
			{
				if (!this.Lights.activeSelf)
				{
					this.Lights.SetActive(true);
				}
			}
			else if (this.Lights.activeSelf)
			{
				this.Lights.SetActive(false);
			}
		}
	}

	private void Update()
	{
	}
}

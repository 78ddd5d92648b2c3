/*
 * Writes a time label once each time the object is enabled. For a new level or the menu it shows
 * the extra-mission time as minutes and seconds. During play it shows the running TimerSeconds,
 * with a format picked by size.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerTaskUI : MonoBehaviour
{
	public Text gui;

	public TasksInstantiate TheTimeInForm;

	public string FormalTime;

	public bool StartOfNewLevel;

	/// <summary>
	/// Update is empty, so the label does not tick; it only refreshes when the object is
	/// re-enabled.
	/// </summary>
	private void OnEnable()
	{
		if (this.StartOfNewLevel)
		{
			float num = StateManager.instanRef.floatTimerAmountExtraMission();
			// The whole minutes and the leftover whole seconds are padded to two digits. For
			// example, 125.7 seconds gives 2 and 5, shown as "2:05".
			int value = Mathf.FloorToInt(num / 60f);
			int value2 = Mathf.FloorToInt(num - (float)((float)value * 60f));
			this.FormalTime = string.Format("{0:0}:{1:00}", value, value2);
			this.gui.text = string.Empty + this.FormalTime;
		}
		else if (StateManager.instanRef.PlayMenueState == "Menue")
		{
			float num = StateManager.instanRef.floatTimerAmountExtraMission();
			int value = Mathf.FloorToInt(num / 60f);
			int value2 = Mathf.FloorToInt(num - (float)((float)value * 60f));
			this.FormalTime = string.Format("{0:0}:{1:00}", value, value2);
			this.gui.text = string.Empty + this.FormalTime;
		}
		else if (StateManager.instanRef.PlayMenueState == "Play")
		{
			// From 60 s up the label uses m:ss; from 10 up to 60 it uses one decimal ("12.3 s");
			// below 10 it uses two ("7.25 s"). Any other state string leaves the text unchanged.
			if (StateManager.instanRef.TimerSeconds >= 60f)
			{
				float num = StateManager.instanRef.TimerSeconds;
				int value = Mathf.FloorToInt(num / 60f);
				int value2 = Mathf.FloorToInt(num - (float)((float)value * 60f));
				this.FormalTime = string.Format("{0:0}:{1:00}", value, value2);
				this.gui.text = string.Empty + this.FormalTime;
			}
			else if (StateManager.instanRef.TimerSeconds < 60f)
			{
				if (StateManager.instanRef.TimerSeconds >= 10f)
				{
					this.gui.text = string.Empty + StateManager.instanRef.TimerSeconds.ToString("F1") + " s";
				}
				else if (StateManager.instanRef.TimerSeconds < 10f)
				{
					this.gui.text = string.Empty + StateManager.instanRef.TimerSeconds.ToString("F2") + " s";
				}
			}
		}
	}

	private void Update()
	{
	}
}

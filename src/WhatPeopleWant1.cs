/*
 * Shows the current task's description from StateManager, English or Arabic by CurrentLanguage,
 * and refreshes it every frame. The strings are used as stored; no shaping, font or layout change
 * happens here.
 */
using UnityEngine;
using UnityEngine.UI;

public class WhatPeopleWant1 : MonoBehaviour
{
	private Text gui;

	private void OnEnable()
	{
		// The Text is re-cached on every enable, so it is set before the first Update after
		// activation.
		this.gui = base.gameObject.GetComponent<Text>();
	}

	private void Update()
	{
		this.CheckForLanguages();
	}

	/// <summary>
	/// An unknown language, or a TASK outside 1 through 10, leaves the previous text in place.
	/// </summary>
	public void CheckForLanguages()
	{
		if (StateManager.instanRef.CurrentLanguage == "English")
		{
			// Each task number picks the matching EngObjectiveDescription field; with a single
			// TASK value, at most one of these ifs applies.
			if (StateManager.instanRef.TASK == 1)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription1;
			}
			if (StateManager.instanRef.TASK == 2)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription2;
			}
			if (StateManager.instanRef.TASK == 3)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription3;
			}
			if (StateManager.instanRef.TASK == 4)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription4;
			}
			if (StateManager.instanRef.TASK == 5)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription5;
			}
			if (StateManager.instanRef.TASK == 6)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription6;
			}
			if (StateManager.instanRef.TASK == 7)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription7;
			}
			if (StateManager.instanRef.TASK == 8)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription8;
			}
			if (StateManager.instanRef.TASK == 9)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription9;
			}
			if (StateManager.instanRef.TASK == 10)
			{
				this.gui.text = StateManager.instanRef.EngObjectiveDescription10;
			}
		}
		else if (StateManager.instanRef.CurrentLanguage == "Arabic" || StateManager.instanRef.CurrentLanguage == "Syrian")
		{
			// "Arabic" and "Syrian" share the same AraObjectiveDescription strings, so no separate
			// Syrian descriptions are read.
			if (StateManager.instanRef.TASK == 1)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription1;
			}
			if (StateManager.instanRef.TASK == 2)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription2;
			}
			if (StateManager.instanRef.TASK == 3)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription3;
			}
			if (StateManager.instanRef.TASK == 4)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription4;
			}
			if (StateManager.instanRef.TASK == 5)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription5;
			}
			if (StateManager.instanRef.TASK == 6)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription6;
			}
			if (StateManager.instanRef.TASK == 7)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription7;
			}
			if (StateManager.instanRef.TASK == 8)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription8;
			}
			if (StateManager.instanRef.TASK == 9)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription9;
			}
			if (StateManager.instanRef.TASK == 10)
			{
				this.gui.text = StateManager.instanRef.AraObjectiveDescription10;
			}
		}
	}
}

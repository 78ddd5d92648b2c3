/*
 * Shows the current task's Arabic objective, shaped once at Start, regardless of the selected
 * language. Start caches the Text and calls Fixer. Update then copies the Fix string for TASK into
 * the label each frame. Unlike the three-language version, this one never touches font, spacing or
 * position, so those come from the scene setup.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;

public class WhatPeopleWant2 : MonoBehaviour
{
	/// <summary>
	/// Raw Arabic texts for tasks 1 through 10, entered in the Inspector and shaped only once in
	/// Start.
	/// </summary>
	public string ArabicObjective1;

	public string ArabicObjective2;

	public string ArabicObjective3;

	public string ArabicObjective4;

	public string ArabicObjective5;

	public string ArabicObjective6;

	public string ArabicObjective7;

	public string ArabicObjective8;

	public string ArabicObjective9;

	public string ArabicObjective10;

	/// <summary>
	/// Shaped copies, null until Fixer runs in Start; only these are ever displayed.
	/// </summary>
	private string FixArabicObjective1;

	private string FixArabicObjective2;

	private string FixArabicObjective3;

	private string FixArabicObjective4;

	private string FixArabicObjective5;

	private string FixArabicObjective6;

	private string FixArabicObjective7;

	private string FixArabicObjective8;

	private string FixArabicObjective9;

	private string FixArabicObjective10;

	private Text gui;

	private void Start()
	{
		this.gui = base.gameObject.GetComponent<Text>();
		// Fixer has to run before the first Update, or CheckForLanguages would assign null
		// strings.
		this.Fixer();
	}

	private void Update()
	{
		// Running every frame lets the label follow a TASK change on the next frame.
		this.CheckForLanguages();
	}

	/// <summary>
	/// CurrentLanguage is not checked, so this label always shows Arabic. A TASK outside 1 through
	/// 10 keeps the old text.
	/// </summary>
	public void CheckForLanguages()
	{
		if (StateManager.instanRef.TASK == 1)
		{
			this.gui.text = this.FixArabicObjective1;
		}
		if (StateManager.instanRef.TASK == 2)
		{
			this.gui.text = this.FixArabicObjective2;
		}
		if (StateManager.instanRef.TASK == 3)
		{
			this.gui.text = this.FixArabicObjective3;
		}
		if (StateManager.instanRef.TASK == 4)
		{
			this.gui.text = this.FixArabicObjective4;
		}
		if (StateManager.instanRef.TASK == 5)
		{
			this.gui.text = this.FixArabicObjective5;
		}
		if (StateManager.instanRef.TASK == 6)
		{
			this.gui.text = this.FixArabicObjective6;
		}
		if (StateManager.instanRef.TASK == 7)
		{
			this.gui.text = this.FixArabicObjective7;
		}
		if (StateManager.instanRef.TASK == 8)
		{
			this.gui.text = this.FixArabicObjective8;
		}
		if (StateManager.instanRef.TASK == 9)
		{
			this.gui.text = this.FixArabicObjective9;
		}
		if (StateManager.instanRef.TASK == 10)
		{
			this.gui.text = this.FixArabicObjective10;
		}
	}

	/// <summary>
	/// Each string goes through ArabicFixer.Fix with both options false. The string.Empty prefix
	/// turns a null result into "". Editing the raw strings later requires calling Fixer again.
	/// </summary>
	public void Fixer()
	{
		this.FixArabicObjective1 = string.Empty + ArabicFixer.Fix(this.ArabicObjective1, false, false);
		this.FixArabicObjective2 = string.Empty + ArabicFixer.Fix(this.ArabicObjective2, false, false);
		this.FixArabicObjective3 = string.Empty + ArabicFixer.Fix(this.ArabicObjective3, false, false);
		this.FixArabicObjective4 = string.Empty + ArabicFixer.Fix(this.ArabicObjective4, false, false);
		this.FixArabicObjective5 = string.Empty + ArabicFixer.Fix(this.ArabicObjective5, false, false);
		this.FixArabicObjective6 = string.Empty + ArabicFixer.Fix(this.ArabicObjective6, false, false);
		this.FixArabicObjective7 = string.Empty + ArabicFixer.Fix(this.ArabicObjective7, false, false);
		this.FixArabicObjective8 = string.Empty + ArabicFixer.Fix(this.ArabicObjective8, false, false);
		this.FixArabicObjective9 = string.Empty + ArabicFixer.Fix(this.ArabicObjective9, false, false);
		this.FixArabicObjective10 = string.Empty + ArabicFixer.Fix(this.ArabicObjective10, false, false);
	}
}

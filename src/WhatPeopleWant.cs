/*
 * Shows the current task's objective text in English, Arabic or Syrian, chosen each frame from
 * StateManager.instanRef.CurrentLanguage and TASK. Start sets the English font, caches the Text
 * and runs Fixer once, which shapes the twenty Arabic-script strings into private Fix fields.
 * After that, Update calls CheckForLanguages. That method sets the font, line spacing and anchored
 * position for the language, then copies the matching English or pre-shaped string into the label.
 * A language change shows up on the next frame, but an edit to the raw Arabic or Syrian strings
 * after Start does not, because Fixer is not run again.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;

public class WhatPeopleWant : MonoBehaviour
{
	/// <summary>
	/// English objective texts, shown exactly as entered, with one per task number 1 through 10.
	/// </summary>
	public string Objective1;

	public string Objective2;

	public string Objective3;

	public string Objective4;

	public string Objective5;

	public string Objective6;

	public string Objective7;

	public string Objective8;

	public string Objective9;

	public string Objective10;

	/// <summary>
	/// Raw Arabic objective texts; they are never displayed directly, only after Fixer has shaped
	/// them.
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
	/// Raw Syrian objective texts, shaped by Fixer in the same way as the Arabic ones.
	/// </summary>
	public string SyrArabicObjective1;

	public string SyrArabicObjective2;

	public string SyrArabicObjective3;

	public string SyrArabicObjective4;

	public string SyrArabicObjective5;

	public string SyrArabicObjective6;

	public string SyrArabicObjective7;

	public string SyrArabicObjective8;

	public string SyrArabicObjective9;

	public string SyrArabicObjective10;

	/// <summary>
	/// Shaped Arabic strings that Fixer fills; they stay null until Start has run.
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

	/// <summary>
	/// Shaped Syrian strings that Fixer fills, used by the "Syrian" branch.
	/// </summary>
	private string FixSyrArabicObjective1;

	private string FixSyrArabicObjective2;

	private string FixSyrArabicObjective3;

	private string FixSyrArabicObjective4;

	private string FixSyrArabicObjective5;

	private string FixSyrArabicObjective6;

	private string FixSyrArabicObjective7;

	private string FixSyrArabicObjective8;

	private string FixSyrArabicObjective9;

	private string FixSyrArabicObjective10;

	private Text gui;

	public Font EnglishStyleFont;

	private void Start()
	{
		// The English font is applied before the Text is cached, so the first frame looks right
		// even before Update picks a font.
		base.gameObject.GetComponent<Text>().font = StateManager.instanRef.EngFontStyle;
		this.gui = base.gameObject.GetComponent<Text>();
		// Shaping runs only here, once, so the cached Fix strings always match the raw strings as
		// they were at Start.
		this.Fixer();
	}

	private void Update()
	{
		// Re-applying every frame is what makes a language or task change take effect without any
		// explicit notification.
		this.CheckForLanguages();
	}

	/// <summary>
	/// Each branch sets font and layout before, or along with, the text. For any language string
	/// other than the three handled, nothing is changed. When TASK is outside 1 through 10, the
	/// font and layout are still set but the old text stays.
	/// </summary>
	public void CheckForLanguages()
	{
		if (StateManager.instanRef.CurrentLanguage == "English")
		{
			this.gui.font = StateManager.instanRef.EngFontStyle;
			// These are separate ifs rather than else-ifs, but TASK holds one value, so at most
			// one assignment happens.
			if (StateManager.instanRef.TASK == 1)
			{
				this.gui.text = this.Objective1;
			}
			if (StateManager.instanRef.TASK == 2)
			{
				this.gui.text = this.Objective2;
			}
			if (StateManager.instanRef.TASK == 3)
			{
				this.gui.text = this.Objective3;
			}
			if (StateManager.instanRef.TASK == 4)
			{
				this.gui.text = this.Objective4;
			}
			if (StateManager.instanRef.TASK == 5)
			{
				this.gui.text = this.Objective5;
			}
			if (StateManager.instanRef.TASK == 6)
			{
				this.gui.text = this.Objective6;
			}
			if (StateManager.instanRef.TASK == 7)
			{
				this.gui.text = this.Objective7;
			}
			if (StateManager.instanRef.TASK == 8)
			{
				this.gui.text = this.Objective8;
			}
			if (StateManager.instanRef.TASK == 9)
			{
				this.gui.text = this.Objective9;
			}
			if (StateManager.instanRef.TASK == 10)
			{
				this.gui.text = this.Objective10;
			}
			// English uses normal spacing (1) and sits at the anchor origin. The Arabic-script
			// branches use spacing -0.6 and a y offset of 40, so switching back must restore both.
			base.gameObject.GetComponent<Text>().lineSpacing = 1f;
			base.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
		}
		else if (StateManager.instanRef.CurrentLanguage == "Arabic")
		{
			// The Arabic font is needed to render the shaped glyphs that ArabicFixer produces.
			this.gui.font = StateManager.instanRef.ArabicFontStyle;
			base.gameObject.GetComponent<Text>().lineSpacing = -0.6f;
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
			// The 40-unit upward offset matches the Syrian branch, so both Arabic-script layouts
			// sit at the same place.
			base.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 40f);
		}
		else if (StateManager.instanRef.CurrentLanguage == "Syrian")
		{
			// Syrian shares the Arabic font, spacing and position and differs only in which shaped
			// strings it shows.
			this.gui.font = StateManager.instanRef.ArabicFontStyle;
			base.gameObject.GetComponent<Text>().lineSpacing = -0.6f;
			if (StateManager.instanRef.TASK == 1)
			{
				this.gui.text = this.FixSyrArabicObjective1;
			}
			if (StateManager.instanRef.TASK == 2)
			{
				this.gui.text = this.FixSyrArabicObjective2;
			}
			if (StateManager.instanRef.TASK == 3)
			{
				this.gui.text = this.FixSyrArabicObjective3;
			}
			if (StateManager.instanRef.TASK == 4)
			{
				this.gui.text = this.FixSyrArabicObjective4;
			}
			if (StateManager.instanRef.TASK == 5)
			{
				this.gui.text = this.FixSyrArabicObjective5;
			}
			if (StateManager.instanRef.TASK == 6)
			{
				this.gui.text = this.FixSyrArabicObjective6;
			}
			if (StateManager.instanRef.TASK == 7)
			{
				this.gui.text = this.FixSyrArabicObjective7;
			}
			if (StateManager.instanRef.TASK == 8)
			{
				this.gui.text = this.FixSyrArabicObjective8;
			}
			if (StateManager.instanRef.TASK == 9)
			{
				this.gui.text = this.FixSyrArabicObjective9;
			}
			if (StateManager.instanRef.TASK == 10)
			{
				this.gui.text = this.FixSyrArabicObjective10;
			}
			base.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 40f);
		}
	}

	/// <summary>
	/// Each raw string is passed to ArabicFixer.Fix with both options false. Prefixing string.Empty
	/// turns a null result into "" because C# concatenation treats null as empty.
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
		this.FixSyrArabicObjective1 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective1, false, false);
		this.FixSyrArabicObjective2 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective2, false, false);
		this.FixSyrArabicObjective3 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective3, false, false);
		this.FixSyrArabicObjective4 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective4, false, false);
		this.FixSyrArabicObjective5 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective5, false, false);
		this.FixSyrArabicObjective6 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective6, false, false);
		this.FixSyrArabicObjective7 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective7, false, false);
		this.FixSyrArabicObjective8 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective8, false, false);
		this.FixSyrArabicObjective9 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective9, false, false);
		this.FixSyrArabicObjective10 = string.Empty + ArabicFixer.Fix(this.SyrArabicObjective10, false, false);
	}
}

/*
 * Shows StateManager.instanRef.totalQuaretecs as text, rewritten every frame, in the English font.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalN : MonoBehaviour
{
	private string Score;

	private Text gui;

	private Animator anim;

	public bool NewMission;

	private void Start()
	{
		base.gameObject.GetComponent<Text>().font = StateManager.instanRef.EngFontStyle;
		this.gui = base.gameObject.GetComponent<Text>();
		this.anim = base.gameObject.GetComponent<Animator>();
	}

	/// <summary>
	/// Clears the Animator's "Start" bool.
	/// </summary>
	public void AnimationStop()
	{
		this.anim.SetBool("Start", false);
	}

	private void OnEnable()
	{
	}

	private void Update()
	{
		// The shared flag is reset here as soon as it is seen.
		if (StateManager.instanRef.PlaySceneHowManyFontSizeWin)
		{
			StateManager.instanRef.PlaySceneHowManyFontSizeWin = false;
		}
		this.Score = string.Empty + StateManager.instanRef.totalQuaretecs;
		this.gui.text = this.Score;
	}
}

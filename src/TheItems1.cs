/*
 * Shows the sprite for the current task number on the object's SpriteRenderer. Start grabs the
 * renderer, and Check re-reads StateManager.instanRef.TASK every frame, so the sprite follows task
 * changes one frame later.
 */
using UnityEngine;

public class TheItems1 : MonoBehaviour
{
	public SpriteRenderer gui;

	public Sprite Objective1;

	public Sprite Objective2;

	public Sprite Objective3;

	public Sprite Objective4;

	public Sprite Objective5;

	public Sprite Objective6;

	public Sprite Objective7;

	public Sprite Objective8;

	public Sprite Objective9;

	public Sprite Objective10;

	/// <summary>
	/// Start replaces any renderer assigned in the Inspector with the one on this GameObject, then
	/// shows the right sprite at once.
	/// </summary>
	private void Start()
	{
		this.gui = base.gameObject.GetComponent<SpriteRenderer>();
		this.Check();
	}

	private void OnEnable()
	{
	}

	private void Update()
	{
		this.Check();
	}

	/// <summary>
	/// TASK 1 through 10 map to Objective1 through Objective10; any other value, such as 0 or 11,
	/// leaves the current sprite unchanged.
	/// </summary>
	public void Check()
	{
		if (StateManager.instanRef.TASK == 1)
		{
			this.gui.sprite = this.Objective1;
		}
		else if (StateManager.instanRef.TASK == 2)
		{
			this.gui.sprite = this.Objective2;
		}
		else if (StateManager.instanRef.TASK == 3)
		{
			this.gui.sprite = this.Objective3;
		}
		else if (StateManager.instanRef.TASK == 4)
		{
			this.gui.sprite = this.Objective4;
		}
		else if (StateManager.instanRef.TASK == 5)
		{
			this.gui.sprite = this.Objective5;
		}
		else if (StateManager.instanRef.TASK == 6)
		{
			this.gui.sprite = this.Objective6;
		}
		else if (StateManager.instanRef.TASK == 7)
		{
			this.gui.sprite = this.Objective7;
		}
		else if (StateManager.instanRef.TASK == 8)
		{
			this.gui.sprite = this.Objective8;
		}
		else if (StateManager.instanRef.TASK == 9)
		{
			this.gui.sprite = this.Objective9;
		}
		else if (StateManager.instanRef.TASK == 10)
		{
			this.gui.sprite = this.Objective10;
		}
	}
}

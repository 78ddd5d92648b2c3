/*
 * Puts the current task's sprite on a UI Image and keeps the object unrotated. The sprite is
 * chosen once in Start from StateManager.instanRef.TASK; later task changes are shown only if
 * Check is called again from outside.
 */
using UnityEngine;
using UnityEngine.UI;

public class playItems : MonoBehaviour
{
	private Image gui;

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

	private void Start()
	{
		// Rotation is reset to identity both here and on every enable, so any tilt picked up while
		// the object was inactive is cleared.
		base.gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		this.gui = base.gameObject.GetComponent<Image>();
		// The Image must be cached before Check runs, since Check writes to gui.sprite.
		this.Check();
	}

	private void OnEnable()
	{
		base.gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
	}

	/// <summary>
	/// TASK 1 through 10 select Objective1 through Objective10; any other value keeps the current
	/// sprite.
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

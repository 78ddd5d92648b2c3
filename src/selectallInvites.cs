/*
 * Collects the "Toggle" child of every item under ThePanel into a list, and switches them all on
 * or off together. The list is rebuilt on Start and on every enable, and ClickTheToggle uses
 * whatever the last rebuild found.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class selectallInvites : MonoBehaviour
{
	public GameObject ThePanel;

	public List<GameObject> toglles;

	public GameObject green;

	private void Start()
	{
		// Clearing first keeps entries from doubling. OnEnable runs before Start on first
		// activation, so Check runs twice then.
		if (this.toglles.Count > 0)
		{
			this.toglles.Clear();
		}
		this.Check();
	}

	private void OnEnable()
	{
		if (this.toglles.Count > 0)
		{
			this.toglles.Clear();
		}
		this.Check();
	}

	private void AreAllBooleansThisState()
	{
	}

	private void Update()
	{
		this.AreAllBooleansThisState();
	}

	public void ClickTheToggle()
	{
		// The green object acts as the current "all selected" state. When it is inactive every
		// toggle is turned on; when it is active they are all turned off.
		if (!this.green.activeSelf)
		{
			foreach (GameObject current in this.toglles)
			{
				current.GetComponent<Toggle>().isOn = true;
			}
		}
		else
		{
			foreach (GameObject current2 in this.toglles)
			{
				current2.GetComponent<Toggle>().isOn = false;
			}
		}
	}

	private void Check()
	{
		foreach (Transform transform in this.ThePanel.transform)
		{
			// Only direct children of ThePanel are visited. Each one needs a child named "Toggle",
			// or FindChild returns null and .gameObject throws.
			this.toglles.Add(transform.gameObject.transform.FindChild("Toggle").gameObject);
			MonoBehaviour.print("Foreach loop: " + transform);
		}
	}
}

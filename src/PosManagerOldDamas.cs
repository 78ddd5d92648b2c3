/*
 * Places its child at a random offset. The X comes from Far or Near and the Y from UpAndDown or
 * Down; Transfform then applies both.
 */
using UnityEngine;

public class PosManagerOldDamas : MonoBehaviour {
	/// <summary>
	/// XxX and YyY start at 0 and keep their last rolled value until a call overwrites them.
	/// </summary>
	string ThePos, thePosYstate = string.Empty;
	float XxX, YyY;
	public GameObject Child;
	void Start () 
	{
		if(Child == null)
		{
			// With no child assigned, the first child of this transform is used.
			Child = gameObject.transform.GetChild (0).gameObject;
		}
		ThePos = "Far";
	}

	public void Far()
	{
		XxX = Random.Range (1.2f, 2f);
	}
	public void ClearPosition()
	{
		if(Child.transform.localPosition.x != 0 || Child.transform.localPosition.y != 0)
		{
			Child.transform.localPosition = Vector3.zero;
		}
	}
	public void Near(){
		XxX = Random.Range (-1.4f, -1.55f);
	}
	public void UpAndDown()
	{
		// The StateManager field links successive calls, even across instances. A call with an
		// empty field rolls up or down and records it; the next call goes the opposite way and
		// clears the field. For example, Down, then up, then a fresh roll.
		if (StateManager.instanRef.thePosYstateOldDamas == "Down") 
		{
			ThePos = "up";
			YyY = Random.Range (0f, 0.5f);
			StateManager.instanRef.thePosYstateOldDamas = string.Empty;
		} 
		else if(StateManager.instanRef.thePosYstateOldDamas == "up") 
		{
			ThePos = "Down";
			YyY = Random.Range (0f, -0.7f);
			StateManager.instanRef.thePosYstateOldDamas = string.Empty;
		}
		else if(Random.value > 0.5f)
		{
			ThePos = "Down";
			StateManager.instanRef.thePosYstateOldDamas = "Down";
			YyY = Random.Range (0f, -0.7f);
		}
		else{
			ThePos = "up";
			StateManager.instanRef.thePosYstateOldDamas = "up";
			YyY = Random.Range (0f, 0.5f);
		}
	}
	public void Down()
	{
		// Down never moves up: after a recorded up it goes down and clears the flag. Otherwise it
		// goes down only half the time and leaves YyY unchanged on the other half.
		if (StateManager.instanRef.thePosYstateOldDamas == "up") 
		{
			ThePos = "Down";
			YyY = Random.Range (0f, -0.7f);
			StateManager.instanRef.thePosYstateOldDamas = string.Empty;
		} 
		else if(Random.value > 0.5f)
		{
			ThePos = "Down";
			StateManager.instanRef.thePosYstateOldDamas = "Down";
			YyY = Random.Range (0f, -0.7f);
		}
	}
	public void Transfform()
	{
		Child.transform.localPosition = new Vector3 (XxX,YyY, 0);
	}
}

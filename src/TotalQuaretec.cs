/*
 * Keeps a Text label showing the sum of the ten objective item counters. The label is refreshed on
 * Start, on enable and every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalQuaretec : MonoBehaviour
{
	private void Start()
	{
		base.gameObject.GetComponent<Text>().text = string.Empty + this.TotaQuaretec();
	}

	private void OnEnable()
	{
		base.gameObject.GetComponent<Text>().text = string.Empty + this.TotaQuaretec();
	}

	private void Update()
	{
		base.gameObject.GetComponent<Text>().text = string.Empty + this.TotaQuaretec();
	}

	/// <summary>
	/// Adds ObjectiveItemCount entries 0 through 9; the odd order of 8, 7, 6 does not change the
	/// sum. The array needs at least ten elements, or the lookup throws IndexOutOfRangeException.
	/// </summary>
	public int TotaQuaretec()
	{
		int num = StateManager.instanRef.ObjectiveItemCount[0] + StateManager.instanRef.ObjectiveItemCount[1] + StateManager.instanRef.ObjectiveItemCount[2] + StateManager.instanRef.ObjectiveItemCount[3] + StateManager.instanRef.ObjectiveItemCount[4] + StateManager.instanRef.ObjectiveItemCount[5] + StateManager.instanRef.ObjectiveItemCount[8] + StateManager.instanRef.ObjectiveItemCount[7] + StateManager.instanRef.ObjectiveItemCount[6] + StateManager.instanRef.ObjectiveItemCount[9];
		return num;
	}
}

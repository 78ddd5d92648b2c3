/*
 * On each enable, sets the Scrollbar on scrolBar to value 1 and hides the not-enough-money
 * message.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeOnenab : MonoBehaviour 
{
	public GameObject DontHaveEnouphMoney;
	public GameObject scrolBar;

	void Start () 
	{
	}

	void Update () 
	{
	}

	void OnEnable ()
	{
		scrolBar.gameObject.GetComponent<Scrollbar>().value = 1;
		DontHaveEnouphMoney.SetActive(false);
	}
}

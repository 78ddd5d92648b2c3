/*
 * On each enable, hides each direct child independently with roughly a 35 percent chance, when
 * Random.value exceeds 0.65, and shows it otherwise.
 */
using UnityEngine;

public class ClaudsChoser : MonoBehaviour {

	void Start () {
		
	}

	void OnEnable ()
	{

		foreach (Transform FindClauds in gameObject.transform) 
		{

			
			
			if (Random.value > 0.65f) 
			{
				if (FindClauds.gameObject.activeSelf) {
					FindClauds.gameObject.SetActive (false);
				}
			}
			else
			{
				if (!FindClauds.gameObject.activeSelf) 
				{
					FindClauds.gameObject.SetActive (true);
				}
			}
		}
	}
}

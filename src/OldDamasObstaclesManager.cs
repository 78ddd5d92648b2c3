/*
 * On each enable it hides every obstacle, then with a 40% chance shows one picked at random.
 */
using UnityEngine;

public class OldDamasObstaclesManager : MonoBehaviour {

	public GameObject[] AllObstacles;

	void Start()
	{
	
	}

	void OnEnable()
	{
		foreach(GameObject Obs in AllObstacles) 
		{
			if (Obs.activeSelf)
			{
				Obs.SetActive(false);
			}
		}
		if (Random.value >= 0.6f)
		{

			// The integer Random.Range excludes its upper bound, so any index from 0 to length−1
			// can be picked.
			AllObstacles [Random.Range (0, AllObstacles.GetLength (0))].SetActive (true);
		}
	}
}

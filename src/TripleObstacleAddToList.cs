/*
 * When this obstacle becomes visible to a camera, deactivates fatherToDisable and adds it to
 * RoadLists.DamasObstacleForTriple for reuse.
 */
using UnityEngine;

public class TripleObstacleAddToList : MonoBehaviour 
{
	public GameObject fatherToDisable;

	public RoadLists roadList;

	void Start()
	{
	}

	void Update()
	{

	}

	void OnBecameVisible () 
	{
		fatherToDisable.SetActive(false);

		roadList.DamasObstacleForTriple.Add(fatherToDisable);
	}
}

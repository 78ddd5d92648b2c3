/*
 * Each time it is enabled, draws three distinct obstacles at random from the shared
 * RoadLists.DamasObstacleForTriple pool, which TripleObstacleAddToList refills. It moves them to
 * Position1, Position2 and Position3 and activates them.
 */
using UnityEngine;
using System.Collections.Generic;

public class TripleRoadObstaclesGenerator : MonoBehaviour 
{
	public RoadLists roadList;

	public GameObject Position1;
	public GameObject Position2;
	public GameObject Position3;

	public GameObject Obstacle;


	void OnEnable()
	{
			// Random.Range with int bounds excludes the upper one, so any drawn index is in range.
			// The pool must hold at least three obstacles when this runs, or indexing an empty
			// list fails.
			Obstacle = roadList.DamasObstacleForTriple[Random.Range(0,roadList.DamasObstacleForTriple.Count)];

			// Removing the pick before the next draw keeps the three obstacles distinct;
			// afterwards Obstacle holds the third one.
			roadList.DamasObstacleForTriple.Remove(Obstacle);
			Obstacle.transform.position = new Vector3(Position1.transform.position.x, Position1.transform.position.y, Position1.transform.position.z);

			Obstacle.SetActive(true);

			Obstacle = roadList.DamasObstacleForTriple[Random.Range(0,roadList.DamasObstacleForTriple.Count)];

			roadList.DamasObstacleForTriple.Remove(Obstacle);
			Obstacle.transform.position = new Vector3(Position2.transform.position.x, Position2.transform.position.y, Position2.transform.position.z);

			Obstacle.SetActive(true);

			Obstacle = roadList.DamasObstacleForTriple[Random.Range(0,roadList.DamasObstacleForTriple.Count)];

			roadList.DamasObstacleForTriple.Remove(Obstacle);
			Obstacle.transform.position = new Vector3(Position3.transform.position.x, Position3.transform.position.y, Position3.transform.position.z);

			Obstacle.SetActive(true);
	}

	void Update()
	{
	}
}

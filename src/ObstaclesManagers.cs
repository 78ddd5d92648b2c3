/*
 * Holds obstacle lists and registers itself in Awake as StateManager.instanRef.obstacleManager for
 * other components.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObstaclesManagers : MonoBehaviour {
	public List<GameObject> DamasObstalces;
	public List<GameObject> LearnDamasObstalces;
	public List<GameObject> DamasObstalcesWithBarrels;

	void Awake () {
		StateManager.instanRef.obstacleManager = this;	
	}
	
	void Update () {
	
	}
}

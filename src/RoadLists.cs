/*
 * Gathers the run's road, shifter and obstacle pools for each area, the coin pools and the passage
 * pieces in one component. It hands itself to StateManager in Awake, so other scripts reach
 * everything here through StateManager.instanRef.TheRoadLists.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pools of the run: road pieces, lane shifters, obstacles and coins. Pieces put themselves back
/// on disable (the *Add scripts); the generators take one out and keep it in theChosenRoad. The
/// passages are single shared pieces.
/// </summary>
public class RoadLists : MonoBehaviour {

	/// <summary>
	/// Every list starts empty rather than null, so a piece can be added back or Count read even
	/// while nothing has been assigned to a pool.
	/// </summary>
	public List<GameObject> TripleRoads = new List<GameObject> (), MonoRoads = new List<GameObject> (), MonoRoadsFor1 = new List<GameObject> (), MonoRoadsFor3 = new List<GameObject> ();
	/// <summary>
	/// Old Damas has no triple list of its own, and no shifter or obstacle pools further down.
	/// </summary>
	public List<GameObject> OldDamas = new List<GameObject> (), OldDamasFor1 = new List<GameObject> (), OldDamasFor3 = new List<GameObject> ();
	public List<GameObject> WaterRoads = new List<GameObject> (), WaterMonoRoads = new List<GameObject> (), WaterMonoRoadsFor1 = new List<GameObject> (), WaterMonoRoadsFor3 = new List<GameObject> ();
	public List<GameObject> EgyptTripleRoads = new List<GameObject> (), EgyptMonoRoads = new List<GameObject> (), EgyptMonoRoadsFor1 = new List<GameObject> (), EgyptMonoRoadsFor3 = new List<GameObject> ();
	public List<GameObject> MummyTripleRoads = new List<GameObject> (), MummyMonoRoads = new List<GameObject> (), MummyMonoRoadsFor1 = new List<GameObject> (), MummyMonoRoadsFor3 = new List<GameObject> ();

	/// <summary>
	/// Shifters are split by direction as well as by area.
	/// </summary>
	public List<GameObject> DamasRoadShiftToLeft = new List<GameObject> (), DamasRoadShiftToRight = new List<GameObject> ();
	public List<GameObject> WaterRoadShiftToLeft = new List<GameObject> (), WaterRoadShiftToRight = new List<GameObject> ();
	public List<GameObject> EgyptRoadShiftToLeft = new List<GameObject> (), EgyptRoadShiftToRight = new List<GameObject> ();
	public List<GameObject> MummyRoadShiftToLeft = new List<GameObject> (), MummyRoadShiftToRight = new List<GameObject> ();

	public List<GameObject> DamasObstacleForTriple = new List<GameObject> (), DamasObstaclePoolMono = new List<GameObject> ();
	public List<GameObject> WaterObstaclePool = new List<GameObject> (), WaterObstaclePoolMono = new List<GameObject> ();
	public List<GameObject> EgyptObstaclePool = new List<GameObject> (), EgyptObstaclePoolMono = new List<GameObject> ();
	public List<GameObject> MummyObstaclePool = new List<GameObject> (), MummyObstaclePoolMono = new List<GameObject> ();

	/// <summary>
	/// Three coin pools, not split by area like the other pools.
	/// </summary>
	public List<GameObject> StandardCoins1 = new List<GameObject> (), StandardCoins2 = new List<GameObject> (), StandardCoins3 = new List<GameObject> ();

	public GameObject DamasLeftPassag, DamasRightPassage, DamasStraightPassage;
	public GameObject OldDamasLeftPassag, OldDamasRightPassage, OldDamasStraightPassage;
	public GameObject WaterLeftPassag, WaterRightPassage, WaterStraightPassage;
	public GameObject EgyptLeftPassag, EgyptRightPassage, EgyptStraightPassage;
	/// <summary>
	/// Each area, Old Damas included, has one left, one right and one straight passage object.
	/// </summary>
	public GameObject MummyLeftPassag, MummyRightPassage, MummyStraightPassage;

	/// <summary>
	/// The piece the generator took last.
	/// </summary>
	public GameObject theChosenRoad;

	void Awake () {
		// instanRef makes the StateManager if none exists yet, so this works whichever Awake runs
		// first; a second RoadLists in the scene would overwrite this reference.
		StateManager.instanRef.TheRoadLists = this;
	}
}

/*
 * Takes an item from the EgyptTripleRoads list each time this spot comes into view, with odds set
 * by LevelHard. The item is moved here, activated and removed from the list. No guard flag exists,
 * so every return into view rolls again and can take another item.
 */
using UnityEngine;

public class EgyptObstaclesManager1 : MonoBehaviour {
    public RoadLists theList;
    private int RoadNumber;
    private GameObject TheObstacle;
    // Use this for initialization
    void Start () {
        // Falls back to the object tagged RoadList when no list was assigned in the inspector.
        if(theList == null)
        {
            theList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
	}

    void OnBecameVisible()
    {
        // Higher difficulty lowers the threshold and raises the chance: 40% at 2X, 50% at 4X, 60%
        // at 6X and 65% at 8X. Any other LevelHard places nothing.
        if(StateManager.instanRef.LevelHard == "2X")
        {
            if(Random.value > 0.6f)
            {
                getTheObstacle();
            }
        } 
        else if (StateManager.instanRef.LevelHard == "4X")
        {
            if (Random.value > 0.5f)
            {
                getTheObstacle();
            }
        }
        else if (StateManager.instanRef.LevelHard == "6X")
        {
            if (Random.value > 0.4f)
            {
                getTheObstacle();
            }
        }
        else if (StateManager.instanRef.LevelHard == "8X")
        {
            if (Random.value > 0.35f)
            {
                getTheObstacle();
            }
        }
    }
    void getTheObstacle()
    {
        // The int Random.Range excludes its upper bound, so the result is always a valid index of
        // a non-empty list.
        RoadNumber = Random.Range(0, theList.EgyptTripleRoads.Count);
        TheObstacle = theList.EgyptTripleRoads[RoadNumber];
        TheObstacle.transform.position = this.transform.position;
        TheObstacle.SetActive(true);
        theList.EgyptTripleRoads.Remove(TheObstacle);
    }
}

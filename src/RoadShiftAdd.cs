/*
 * Eight components, one per road kind and shift direction, each return their object when disabled
 * to one RoadList list: DamasRoadShiftToLeft or ToRight, EgyptRoadShiftToLeft or ToRight,
 * MummyRoadShiftToLeft or ToRight, or WaterRoadShiftToLeft or ToRight. Each finds the tagged
 * RoadList in Start unless one is assigned. The Contains check keeps a single entry per object
 * however often it is disabled.
 */
using UnityEngine;

public class DamasShiftLeftAdd : MonoBehaviour
{
    public RoadLists roadList;

    // Use this for initialization
    void Start()
    {
        // With no assigned RoadList and no object tagged RoadList, the lookup returns null and the
        // GetComponent call throws.
        if (roadList == null)
        {
            roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
    }

    void OnDisable()
    {
        // Only objects not yet in DamasRoadShiftToLeft are added, so repeated disables leave one
        // entry.
        if (!roadList.DamasRoadShiftToLeft.Contains(this.gameObject))
        {
            roadList.DamasRoadShiftToLeft.Add(this.gameObject);
        }
    }
}
/// <summary>
/// Same pattern as DamasShiftLeftAdd, but returns the object to DamasRoadShiftToRight.
/// </summary>
public class DamasShiftRightAdd : MonoBehaviour
{
    public RoadLists roadList;

    // Use this for initialization
    void Start()
    {
        if (roadList == null)
        {
            roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
    }

    void OnDisable()
    {
        if (!roadList.DamasRoadShiftToRight.Contains(this.gameObject))
        {
            roadList.DamasRoadShiftToRight.Add(this.gameObject);
        }
    }
}
/// <summary>
/// Same pattern, returning the object to EgyptRoadShiftToLeft.
/// </summary>
public class EgyptShiftLeftAdd : MonoBehaviour
{
    public RoadLists roadList;

    // Use this for initialization
    void Start()
    {
        if (roadList == null)
        {
            roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
    }

    void OnDisable()
    {
        if (!roadList.EgyptRoadShiftToLeft.Contains(this.gameObject))
        {
            roadList.EgyptRoadShiftToLeft.Add(this.gameObject);
        }
    }
}
/// <summary>
/// Same pattern, returning the object to EgyptRoadShiftToRight.
/// </summary>
public class EgyptShiftRightAdd : MonoBehaviour
{
    public RoadLists roadList;

    // Use this for initialization
    void Start()
    {
        if (roadList == null)
        {
            roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
    }

    void OnDisable()
    {
        if (!roadList.EgyptRoadShiftToRight.Contains(this.gameObject))
        {
            roadList.EgyptRoadShiftToRight.Add(this.gameObject);
        }
    }
}
/// <summary>
/// Same pattern, returning the object to MummyRoadShiftToLeft.
/// </summary>
public class MummyShiftLeftAdd : MonoBehaviour
{
    public RoadLists roadList;

    // Use this for initialization
    void Start()
    {
        if (roadList == null)
        {
            roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
    }

    void OnDisable()
    {
        if (!roadList.MummyRoadShiftToLeft.Contains(this.gameObject))
        {
            roadList.MummyRoadShiftToLeft.Add(this.gameObject);
        }
    }
}
/// <summary>
/// Same pattern, returning the object to MummyRoadShiftToRight.
/// </summary>
public class MummyShiftRightAdd : MonoBehaviour
{
    public RoadLists roadList;

    // Use this for initialization
    void Start()
    {
        if (roadList == null)
        {
            roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
    }

    void OnDisable()
    {
        if (!roadList.MummyRoadShiftToRight.Contains(this.gameObject))
        {
            roadList.MummyRoadShiftToRight.Add(this.gameObject);
        }
    }
}
/// <summary>
/// Same pattern, returning the object to WaterRoadShiftToLeft.
/// </summary>
public class WaterShiftLeftAdd : MonoBehaviour
{
    public RoadLists roadList;

    // Use this for initialization
    void Start()
    {
        if (roadList == null)
        {
            roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
    }

    void OnDisable()
    {
        if (!roadList.WaterRoadShiftToLeft.Contains(this.gameObject))
        {
            roadList.WaterRoadShiftToLeft.Add(this.gameObject);
        }
    }
}
/// <summary>
/// Same pattern, returning the object to WaterRoadShiftToRight.
/// </summary>
public class WaterShiftRightAdd : MonoBehaviour
{
    public RoadLists roadList;

    // Use this for initialization
    void Start()
    {
        if (roadList == null)
        {
            roadList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
    }

    void OnDisable()
    {
        if (!roadList.WaterRoadShiftToRight.Contains(this.gameObject))
        {
            roadList.WaterRoadShiftToRight.Add(this.gameObject);
        }
    }
}

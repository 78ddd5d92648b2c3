/*
 * Places the next road piece when this ground object first comes into view, then watches for the
 * moment DobrjyObject passes it. OnBecameVisible starts a fixed chain once per enable.
 * CheckForTargetPosition sorts this object's z into lane 1, 2 or 3. TripleRoadGroundPos picks a
 * side and an anchor. CheckForTheTargetRoad draws a road from the shared RoadLists pools and
 * removes it, PosThenActive moves it (or a shifter or passage), and PosThenActive2 activates it
 * 0.1 s later. Every decision reads the shared StateManager.instanRef strings, and
 * CheckForPenetration polls every 0.03 s until DobrjyObject's x passes the road, then writes the
 * new area labels back there.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Needs a Renderer on the same object, since Unity only sends OnBecameVisible to scripts on
/// rendered objects. Each instance keeps its own lane and side choice but shares the TheList pools
/// and the StateManager fields with every other generator.
/// </summary>
public class MonoGroundgenerator : MonoBehaviour
{ 
    /// <summary>
    /// Candidate anchors for a side placement when LevelHard is "2X" or "4X". Random.Range(0,
    /// Length) picks one, so an empty array returns index 0 and the lookup throws on that path.
    /// </summary>
    public GameObject[] EasyList;
    /// <summary>
    /// Candidate anchors for a side placement at any other LevelHard value, including null. It has
    /// the same non-empty requirement as EasyList.
    /// </summary>
    public GameObject[] HardList;
    /// <summary>
    /// Fallback anchor for a "Center" side. Its x and y are also the base for every road, shifter
    /// and passage position set in PosThenActive.
    /// </summary>
    public GameObject Center;
    /// <summary>
    /// Anchor picked for the current placement. Only the Triple passage branches of PosThenActive
    /// read it, copying its position onto the passage object.
    /// </summary>
    public GameObject ForGroundPos;

    /// <summary>
    /// Shared pools of roads, shifters and passages, drawn from destructively by every generator.
    /// If this is left unassigned, Start looks it up through the "RoadList" tag.
    /// </summary>
    public RoadLists TheList;
    /// <summary>
    /// Gate for OnBecameVisible. It is set in Start and OnEnable and cleared on the first
    /// visibility, so placement runs once per enable however often the object leaves and re-enters
    /// view.
    /// </summary>
    public bool trigger;

    /// <summary>
    /// Index of the last draw into whichever pool was used. It is only meaningful for that draw,
    /// because the Remove that follows shifts the later elements down.
    /// </summary>
    public int RoadNumber;
    /// <summary>
    /// Lane of this object by z: 1 below -2.5, 3 above 2.55, 2 in between. A z exactly on either
    /// bound leaves the previous value, and a value outside 1 to 3 matches no lane branch further
    /// down.
    /// </summary>
    public int InitialPosition;
    public float theZ;
    /// <summary>
    /// "Left", "Right" or "Center". It steers the lane 2 pool choice, which shifter is taken, where
    /// OldDamasMono roads go and which calls the OldDamas child receives.
    /// </summary>
    public string StateOfLocator;

    /// <summary>
    /// Road x recorded in PosThenActive2. DobrjyObject counts as having passed the road once its x
    /// is strictly greater than this.
    /// </summary>
    float PosXForPenetration;
    /// <summary>
    /// Area labels for the road just placed. They are staged here because CheckForPenetration takes
    /// no arguments, and it copies them into StateManager once the road is passed.
    /// </summary>
    string penetratedArea;
    string penetratedRoadType;
    string penetratedSubRoadType;

    /// <summary>
    /// Shifter taken from a RoadLists shift list for a Mono side move. It keeps its last value
    /// whenever no shifter is taken.
    /// </summary>
    public GameObject TheShifter;

    public void Start()
    {
        // An inspector assignment is kept. Otherwise the tagged object must exist and carry
        // RoadLists, or the lookup throws.
        if (TheList == null)
        {
            TheList = GameObject.FindGameObjectWithTag("RoadList").GetComponent<RoadLists>();
        }
        trigger = true;
    }

    void CheckForTargetPosition()
    {
        // Worked: z = -4 gives lane 1, z = 0 gives lane 2, z = 4 gives lane 3. The bands are open,
        // so z of exactly -2.5 or 2.55 matches no branch and InitialPosition keeps its earlier
        // value.
        if (this.gameObject.transform.position.z < -2.5f)
        {
            InitialPosition = 1;
        }
    
        else if (this.gameObject.transform.position.z > 2.55f)
        {
            InitialPosition = 3;

        }        
        else if (this.gameObject.transform.position.z < 2.55f)
        {
            if (this.gameObject.transform.position.z > -2.5f)
            {
                InitialPosition = 2;
            }   
        }

        // Triple roads of these four types always use the Center anchor. This path does not set
        // StateOfLocator, so it keeps whatever this instance's previous placement left, or null on
        // the first one.
        if (StateManager.instanRef.SubRoadType == "Triple")
        {
            if (StateManager.instanRef.RoadType == "Damas" || StateManager.instanRef.RoadType == "Water" || StateManager.instanRef.RoadType == "Egypt" || StateManager.instanRef.RoadType == "Mummy")
            {
                ForGroundPos = Center;
            }
            else
            {
                // Every other case picks a random side and anchor, including Triple with OldDamas
                // or an unlisted RoadType.
                TripleRoadGroundPos();
            }
        }
        else
        {
            TripleRoadGroundPos();
        }

        // Must come after the lane, side and anchor are set, because the road draw and
        // PosThenActive read all three.
        CheckForTheTargetRoad();
    }

    /// <summary>
    /// Chooses StateOfLocator and ForGroundPos from the lane. Random.value &gt;= 0.3 (about 70% of
    /// calls) picks a side anchor from EasyList or HardList; otherwise the side is "Center" and the
    /// anchor is Center.
    /// </summary>
    void TripleRoadGroundPos()
    {
        if (this.gameObject.transform.position.z < -2.5f)
        {
            // Lane 1 only ever yields "Left" or "Center", and lane 3 below only yields "Right" or
            // "Center".
            if (Random.value >= 0.3f)
            {
                StateOfLocator = "Left";

                // The difficulty string picks the anchor list: "2X" or "4X" use EasyList, and
                // anything else uses HardList.
                if (StateManager.instanRef.LevelHard == "2X" || StateManager.instanRef.LevelHard == "4X")
                {
                    ForGroundPos = EasyList[Random.Range(0, EasyList.GetLength(0))];
                }
                else
                {
                    ForGroundPos = HardList[Random.Range(0, HardList.GetLength(0))];
                }
            }
            else
            {
                StateOfLocator = "Center";
                ForGroundPos = Center;
            }
        }

        else if (this.gameObject.transform.position.z > 2.55f)
        {
            if (Random.value >= 0.3f)
            {
                StateOfLocator = "Right";
                if (StateManager.instanRef.LevelHard == "2X" || StateManager.instanRef.LevelHard == "4X")
                {
                    ForGroundPos = EasyList[Random.Range(0, EasyList.GetLength(0))];
                }
                else
                {
                    ForGroundPos = HardList[Random.Range(0, HardList.GetLength(0))];
                }
            }
            else
            {
                StateOfLocator = "Center";
                ForGroundPos = Center;
            }
        }

        else if (this.gameObject.transform.position.z < 2.55f)
        {
            if (this.gameObject.transform.position.z > -2.5f)
            {                
                // Lane 2 splits its side picks evenly, with a second Random.value above 0.5 giving
                // "Left" and otherwise "Right". At z exactly -2.5 or 2.55 nothing in this method
                // runs, and both fields keep their previous values.
                if (Random.value >= 0.3f)
                {
                    if (Random.value > 0.5f)
                    {
                        StateOfLocator = "Left";
                    }
                    else
                    {
                        StateOfLocator = "Right";
                    }

                    if (StateManager.instanRef.LevelHard == "2X" || StateManager.instanRef.LevelHard == "4X")
                    {
                        ForGroundPos = EasyList[Random.Range(0, EasyList.GetLength(0))];
                    }
                    else
                    {
                        ForGroundPos = HardList[Random.Range(0, HardList.GetLength(0))];
                    }
                }
                else
                {
                    StateOfLocator = "Center";
                    ForGroundPos = Center;
                }
            }
        }
    }

    /// <summary>
    /// Draws the road for this placement from a pool chosen by RoadType, SubRoadType, lane and
    /// side. The road is then removed from that pool so no later draw from the same list returns
    /// it.
    /// </summary>
    void CheckForTheTargetRoad()
    {
       // OldDamas ignores SubRoadType. Each draw uses Random.Range(0, Count), whose int upper
       // bound is exclusive: a list of 4 yields index 0 to 3. An empty list yields 0, and the
       // indexing then throws.
       if (StateManager.instanRef.RoadType == "OldDamas")
        {
            // Random.value above 0.75 (about a quarter of draws) uses the general pool whatever
            // the lane. Otherwise lane 1 draws from the For1 pool and lane 3 from the For3 pool.
            if (Random.value > 0.75f)
            {
                RoadNumber = Random.Range(0, TheList.OldDamas.Count);
                TheList.theChosenRoad = TheList.OldDamas[RoadNumber];
                TheList.OldDamas.Remove(TheList.theChosenRoad);
            }
            else if(InitialPosition == 1)
            {
                    RoadNumber = Random.Range(0, TheList.OldDamasFor1.Count);
                    TheList.theChosenRoad = TheList.OldDamasFor1[RoadNumber];
                    TheList.OldDamasFor1.Remove(TheList.theChosenRoad);
            }
            else if (InitialPosition == 2)
            {
                // In lane 2, a "Center" side picks For1 or For3 on a coin flip, while "Left" or
                // "Right" uses the general pool. An InitialPosition outside 1 to 3 draws nothing,
                // and theChosenRoad keeps the previous draw.
                if(StateOfLocator == "Center")
                {
                    if(Random.value > 0.5f)
                    {
                        RoadNumber = Random.Range(0, TheList.OldDamasFor1.Count);
                        TheList.theChosenRoad = TheList.OldDamasFor1[RoadNumber];
                        TheList.OldDamasFor1.Remove(TheList.theChosenRoad);
                    }
                    else
                    {
                        RoadNumber = Random.Range(0, TheList.OldDamasFor3.Count);
                        TheList.theChosenRoad = TheList.OldDamasFor3[RoadNumber];
                        TheList.OldDamasFor3.Remove(TheList.theChosenRoad);
                    }
                }
                else
                {
                    RoadNumber = Random.Range(0, TheList.OldDamas.Count);
                    TheList.theChosenRoad = TheList.OldDamas[RoadNumber];
                    TheList.OldDamas.Remove(TheList.theChosenRoad);
                }
            
            }
            else if (InitialPosition == 3)
            {
                RoadNumber = Random.Range(0, TheList.OldDamasFor3.Count);
                TheList.theChosenRoad = TheList.OldDamasFor3[RoadNumber];
                TheList.OldDamasFor3.Remove(TheList.theChosenRoad);
            }
        }
        else if (StateManager.instanRef.RoadType == "Damas")
        {
            // Triple Damas draws from TripleRoads with no lane logic. Mono, or any other
            // SubRoadType, follows the same general, For1 and For3 scheme as OldDamas, using the
            // MonoRoads lists.
            if (StateManager.instanRef.SubRoadType == "Triple")
            {
                RoadNumber = Random.Range(0, TheList.TripleRoads.Count);
                TheList.theChosenRoad = TheList.TripleRoads[RoadNumber];
                TheList.TripleRoads.Remove(TheList.theChosenRoad);
            }
            else
            {
                if (Random.value > 0.75f)
                {
                    RoadNumber = Random.Range(0, TheList.MonoRoads.Count);
                    TheList.theChosenRoad = TheList.MonoRoads[RoadNumber];
                    TheList.MonoRoads.Remove(TheList.theChosenRoad);
                }
                else if (InitialPosition == 1)
                {
                    RoadNumber = Random.Range(0, TheList.MonoRoadsFor1.Count);
                    TheList.theChosenRoad = TheList.MonoRoadsFor1[RoadNumber];
                    TheList.MonoRoadsFor1.Remove(TheList.theChosenRoad);
                }
                else if (InitialPosition == 2)
                {
                    if (StateOfLocator == "Center")
                    {
                        if (Random.value > 0.5f)
                        {
                            RoadNumber = Random.Range(0, TheList.MonoRoadsFor1.Count);
                            TheList.theChosenRoad = TheList.MonoRoadsFor1[RoadNumber];
                            TheList.MonoRoadsFor1.Remove(TheList.theChosenRoad);
                        }
                        else
                        {
                            RoadNumber = Random.Range(0, TheList.MonoRoadsFor3.Count);
                            TheList.theChosenRoad = TheList.MonoRoadsFor3[RoadNumber];
                            TheList.MonoRoadsFor3.Remove(TheList.theChosenRoad);
                        }
                    }
                    else
                    {
                        RoadNumber = Random.Range(0, TheList.MonoRoads.Count);
                        TheList.theChosenRoad = TheList.MonoRoads[RoadNumber];
                        TheList.MonoRoads.Remove(TheList.theChosenRoad);
                    }
                }
                else if (InitialPosition == 3)
                {
                    RoadNumber = Random.Range(0, TheList.MonoRoadsFor3.Count);
                    TheList.theChosenRoad = TheList.MonoRoadsFor3[RoadNumber];
                    TheList.MonoRoadsFor3.Remove(TheList.theChosenRoad);
                }
            }
        }
        else if (StateManager.instanRef.RoadType == "Water")
        {
            // Water repeats the Damas scheme, with WaterRoads for Triple and the WaterMonoRoads
            // lists otherwise.
            if (StateManager.instanRef.SubRoadType == "Triple")
            {
                RoadNumber = Random.Range(0, TheList.WaterRoads.Count);
                TheList.theChosenRoad = TheList.WaterRoads[RoadNumber];
                TheList.WaterRoads.Remove(TheList.theChosenRoad);
            }
            else
            {
                if (Random.value > 0.75f)
                {
                    RoadNumber = Random.Range(0, TheList.WaterMonoRoads.Count);
                    TheList.theChosenRoad = TheList.WaterMonoRoads[RoadNumber];
                    TheList.WaterMonoRoads.Remove(TheList.theChosenRoad);
                }
                else if (InitialPosition == 1)
                {
                    RoadNumber = Random.Range(0, TheList.WaterMonoRoadsFor1.Count);
                    TheList.theChosenRoad = TheList.WaterMonoRoadsFor1[RoadNumber];
                    TheList.WaterMonoRoadsFor1.Remove(TheList.theChosenRoad);
                }
                else if (InitialPosition == 2)
                {
                    if (StateOfLocator == "Center")
                    {
                        if (Random.value > 0.5f)
                        {
                            RoadNumber = Random.Range(0, TheList.WaterMonoRoadsFor1.Count);
                            TheList.theChosenRoad = TheList.WaterMonoRoadsFor1[RoadNumber];
                            TheList.WaterMonoRoadsFor1.Remove(TheList.theChosenRoad);
                        }
                        else
                        {
                            RoadNumber = Random.Range(0, TheList.WaterMonoRoadsFor3.Count);
                            TheList.theChosenRoad = TheList.WaterMonoRoadsFor3[RoadNumber];
                            TheList.WaterMonoRoadsFor3.Remove(TheList.theChosenRoad);
                        }
                    }
                    else
                    {
                        RoadNumber = Random.Range(0, TheList.WaterMonoRoads.Count);
                        TheList.theChosenRoad = TheList.WaterMonoRoads[RoadNumber];
                        TheList.WaterMonoRoads.Remove(TheList.theChosenRoad);
                    }
                }
                else if (InitialPosition == 3)
                {
                    RoadNumber = Random.Range(0, TheList.WaterMonoRoadsFor3.Count);
                    TheList.theChosenRoad = TheList.WaterMonoRoadsFor3[RoadNumber];
                    TheList.WaterMonoRoadsFor3.Remove(TheList.theChosenRoad);
                }
            }
        }
        else if (StateManager.instanRef.RoadType == "Egypt")
        {
            // Egypt repeats the same scheme with its own Triple list and EgyptMonoRoads lists.
            if (StateManager.instanRef.SubRoadType == "Triple")
            {
                RoadNumber = Random.Range(0, TheList.EgyptTripleRoads.Count);
                TheList.theChosenRoad = TheList.EgyptTripleRoads[RoadNumber];
                TheList.EgyptTripleRoads.Remove(TheList.theChosenRoad);
            }
            else
            {
                if (Random.value > 0.75f)
                {
                    RoadNumber = Random.Range(0, TheList.EgyptMonoRoads.Count);
                    TheList.theChosenRoad = TheList.EgyptMonoRoads[RoadNumber];
                    TheList.EgyptMonoRoads.Remove(TheList.theChosenRoad);
                }
                else if (InitialPosition == 1)
                {
                    RoadNumber = Random.Range(0, TheList.EgyptMonoRoadsFor1.Count);
                    TheList.theChosenRoad = TheList.EgyptMonoRoadsFor1[RoadNumber];
                    TheList.EgyptMonoRoadsFor1.Remove(TheList.theChosenRoad);
                }
                else if (InitialPosition == 2)
                {
                    if (StateOfLocator == "Center")
                    {
                        if (Random.value > 0.5f)
                        {
                            RoadNumber = Random.Range(0, TheList.EgyptMonoRoadsFor1.Count);
                            TheList.theChosenRoad = TheList.EgyptMonoRoadsFor1[RoadNumber];
                            TheList.EgyptMonoRoadsFor1.Remove(TheList.theChosenRoad);
                        }
                        else
                        {
                            RoadNumber = Random.Range(0, TheList.EgyptMonoRoadsFor3.Count);
                            TheList.theChosenRoad = TheList.EgyptMonoRoadsFor3[RoadNumber];
                            TheList.EgyptMonoRoadsFor3.Remove(TheList.theChosenRoad);
                        }
                    }
                    else
                    {
                        RoadNumber = Random.Range(0, TheList.EgyptMonoRoads.Count);
                        TheList.theChosenRoad = TheList.EgyptMonoRoads[RoadNumber];
                        TheList.EgyptMonoRoads.Remove(TheList.theChosenRoad);
                    }
                }
                else if (InitialPosition == 3)
                {
                    RoadNumber = Random.Range(0, TheList.EgyptMonoRoadsFor3.Count);
                    TheList.theChosenRoad = TheList.EgyptMonoRoadsFor3[RoadNumber];
                    TheList.EgyptMonoRoadsFor3.Remove(TheList.theChosenRoad);
                }
            }
        }
        else if (StateManager.instanRef.RoadType == "Mummy")
        {
            // Mummy repeats the same scheme with MummyTripleRoads and the MummyMonoRoads lists.
            if (StateManager.instanRef.SubRoadType == "Triple")
            {
                RoadNumber = Random.Range(0, TheList.MummyTripleRoads.Count);
                TheList.theChosenRoad = TheList.MummyTripleRoads[RoadNumber];
                TheList.MummyTripleRoads.Remove(TheList.theChosenRoad);
            }
            else
            {
                if (Random.value > 0.75f)
                {
                    RoadNumber = Random.Range(0, TheList.MummyMonoRoads.Count);
                    TheList.theChosenRoad = TheList.MummyMonoRoads[RoadNumber];
                    TheList.MummyMonoRoads.Remove(TheList.theChosenRoad);
                }
                else if (InitialPosition == 1)
                {
                    RoadNumber = Random.Range(0, TheList.MummyMonoRoadsFor1.Count);
                    TheList.theChosenRoad = TheList.MummyMonoRoadsFor1[RoadNumber];
                    TheList.MummyMonoRoadsFor1.Remove(TheList.theChosenRoad);
                }
                else if (InitialPosition == 2)
                {
                    if (StateOfLocator == "Center")
                    {
                        if (Random.value > 0.5f)
                        {
                            RoadNumber = Random.Range(0, TheList.MummyMonoRoadsFor1.Count);
                            TheList.theChosenRoad = TheList.MummyMonoRoadsFor1[RoadNumber];
                            TheList.MummyMonoRoadsFor1.Remove(TheList.theChosenRoad);
                        }
                        else
                        {
                            RoadNumber = Random.Range(0, TheList.MummyMonoRoadsFor3.Count);
                            TheList.theChosenRoad = TheList.MummyMonoRoadsFor3[RoadNumber];
                            TheList.MummyMonoRoadsFor3.Remove(TheList.theChosenRoad);
                        }
                    }
                    else
                    {
                        RoadNumber = Random.Range(0, TheList.MummyMonoRoads.Count);
                        TheList.theChosenRoad = TheList.MummyMonoRoads[RoadNumber];
                        TheList.MummyMonoRoads.Remove(TheList.theChosenRoad);
                    }
                }
                else if (InitialPosition == 3)
                {
                    RoadNumber = Random.Range(0, TheList.MummyMonoRoadsFor3.Count);
                    TheList.theChosenRoad = TheList.MummyMonoRoadsFor3[RoadNumber];
                    TheList.MummyMonoRoadsFor3.Remove(TheList.theChosenRoad);
                }
            }
        }

        // With an unlisted RoadType, theChosenRoad is whatever the previous draw left, and it must
        // be non-null here. Switching an active road off first makes the SetActive(true) in
        // PosThenActive2 a real off-to-on change after the road has been moved.
        if (TheList.theChosenRoad.activeInHierarchy)
        {
            TheList.theChosenRoad.SetActive(false);
        }

        PosThenActive();
    }

    /// <summary>
    /// Moves the drawn road, a shifter or a passage. The choice depends on the area StateManager
    /// last recorded as penetrated and on the SubRoadType of the draw; no road pool is touched
    /// here.
    /// </summary>
    void PosThenActive()
    {
        // The lane-specific handling only applies while the recorded area is Mono. Any other
        // PenetratedSubRoadType, including null before the first pass, drops to the plain centring
        // at the end.
        if (StateManager.instanRef.PenetratedSubRoadType == "Mono")
        {
            if (StateManager.instanRef.SubRoadType == "Mono")
            {
                // After one of these four Mono areas, a "Left" or "Right" side takes element 0 of
                // the matching shift list and removes it, so that list must be non-empty. A
                // "Center" side takes no shifter.
                if (StateManager.instanRef.PenetratedArea == "WaterMono" || StateManager.instanRef.PenetratedArea == "MummyMono" || StateManager.instanRef.PenetratedArea == "EgyptMono" || StateManager.instanRef.PenetratedArea == "DamasMono")
                {
                    if (StateManager.instanRef.PenetratedArea == "WaterMono")
                    {
                        if (StateOfLocator == "Right")
                        {

                            TheShifter = TheList.WaterRoadShiftToRight[0];
                            TheList.WaterRoadShiftToRight.Remove(TheShifter);
                        }
                        else if (StateOfLocator == "Left")
                        {
                            TheShifter = TheList.WaterRoadShiftToLeft[0];
                            TheList.WaterRoadShiftToLeft.Remove(TheShifter);
                        }
                    }
                    else if (StateManager.instanRef.PenetratedArea == "MummyMono")
                    {
                        if (StateOfLocator == "Right")
                        {
                            TheShifter = TheList.MummyRoadShiftToRight[0];
                            TheList.MummyRoadShiftToRight.Remove(TheShifter);
                        }
                        else if (StateOfLocator == "Left")
                        {
                            TheShifter = TheList.MummyRoadShiftToLeft[0];
                            TheList.MummyRoadShiftToLeft.Remove(TheShifter);
                        }
                    }
                    else if (StateManager.instanRef.PenetratedArea == "EgyptMono")
                    {
                        if (StateOfLocator == "Right")
                        {
                            TheShifter = TheList.EgyptRoadShiftToRight[0];
                            TheList.EgyptRoadShiftToRight.Remove(TheShifter);
                        }
                        else if (StateOfLocator == "Left")
                        {
                            TheShifter = TheList.EgyptRoadShiftToLeft[0];
                            TheList.EgyptRoadShiftToLeft.Remove(TheShifter);
                        }
                    }
                    else if (StateManager.instanRef.PenetratedArea == "DamasMono")
                    {
                        if (StateOfLocator == "Right")
                        {
                            TheShifter = TheList.DamasRoadShiftToRight[0];
                            TheList.DamasRoadShiftToRight.Remove(TheShifter);
                        }
                        else if (StateOfLocator == "Left")
                        {
                            TheShifter = TheList.DamasRoadShiftToLeft[0];
                            TheList.DamasRoadShiftToLeft.Remove(TheShifter);
                        }
                    }

                    // A "Center" side moves the drawn road itself and activates it. Lane 1 goes to
                    // z -5.056, lane 2 to 0 and lane 3 to +5.056, with x and y from Center.
                    if (StateOfLocator == "Center")
                    {
                        if (InitialPosition == 1)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, -5.056f);
                        }
                        else if (InitialPosition == 2)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                        else if (InitialPosition == 3)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, +5.056f);
                        }

                        TheList.theChosenRoad.gameObject.SetActive(true);
                    }
                    else if (StateOfLocator == "Right")
                    {
                        // "Right" moves the shifter rather than the road: lane 2 to z 0, lane 3 to
                        // +5.056. A lane with no case leaves the shifter where it was but still
                        // activates it.
                        if (InitialPosition == 2)
                        {
                            TheShifter.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                        else if (InitialPosition == 3)
                        {
                            TheShifter.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, +5.056f);
                        }
                        TheShifter.SetActive(true);
                    }
                    else if (StateOfLocator == "Left")
                    {
                        // "Left" mirrors this for lanes 1 and 2. In both side cases the drawn road
                        // is not moved here, yet PosThenActive2 still activates it at its current
                        // position.
                        if (InitialPosition == 1)
                        {
                            TheShifter.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, -5.056f);
                        }
                        else if (InitialPosition == 2)
                        {
                            TheShifter.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }

                        TheShifter.SetActive(true);
                    }
                }

                else if (StateManager.instanRef.PenetratedArea == "OldDamasMono")
                {
                    // After OldDamasMono only the road is moved, and activation waits for
                    // PosThenActive2. "Center" uses the usual lane z values, with x shifted by
                    // +0.5 in lanes 2 and 3 only.
                    if (StateOfLocator == "Center")
                    {
                        if (InitialPosition == 1)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, -5.056f);
                        }
                        else if (InitialPosition == 2)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x + 0.5f, Center.transform.position.y, 0.0f);
                        }
                        else if (InitialPosition == 3)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x + 0.5f, Center.transform.position.y, +5.056f);
                        }
                    }
                    else if (StateOfLocator == "Right")
                    {
                        // A side moves the road one lane over. "Right" lowers z by a lane (lane 2
                        // to -5.056, lane 3 to 0), and "Left" raises it (lane 1 to 0, lane 2 to
                        // +5.056).
                        if (InitialPosition == 2)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, -5.056f);
                        }
                        else if (InitialPosition == 3)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                    }
                    else if (StateOfLocator == "Left")
                    {
                        if (InitialPosition == 1)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                        else if (InitialPosition == 2)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, +5.056f);
                        }
                    }
                }
            }

            else if (StateManager.instanRef.SubRoadType == "Triple")
            {
                // A Triple draw after a Mono area picks a passage by lane: Left for lane 1,
                // Straight for lane 2, Right for lane 3. The passage of the recorded road type is
                // placed on ForGroundPos and activated. For Damas, Water, Egypt and Mummy draws
                // ForGroundPos is Center.
                if (InitialPosition == 1)
                {
                    // Damas after a Damas area skips the passage and centres the drawn road at z 0
                    // instead.
                    if (StateManager.instanRef.PenetratedRoadType == "Damas")
                    {
                        if (StateManager.instanRef.RoadType == "Damas")
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                        else
                        {
                            TheList.DamasLeftPassag.transform.position = ForGroundPos.transform.position;
                            TheList.DamasLeftPassag.SetActive(true);
                        }
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Water")
                    {
                        // For a Water area, TASK equal to 5 likewise centres the road at z 0
                        // instead of placing the passage; every other TASK value uses the passage.
                        if (StateManager.instanRef.TASK != 5)
                        {
                            TheList.WaterLeftPassag.transform.position = ForGroundPos.transform.position;
                            TheList.WaterLeftPassag.SetActive(true);
                        }
                        else if (StateManager.instanRef.TASK == 5)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Egypt")
                    {
                        // Egypt, Mummy and OldDamas areas always place their passage. The drawn
                        // road stays where it is until PosThenActive2 activates it.
                        TheList.EgyptLeftPassag.transform.position = ForGroundPos.transform.position;
                        TheList.EgyptLeftPassag.SetActive(true);
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Mummy")
                    {
                        TheList.MummyLeftPassag.transform.position = ForGroundPos.transform.position;
                        TheList.MummyLeftPassag.SetActive(true);
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "OldDamas")
                    {
                        TheList.OldDamasLeftPassag.transform.position = ForGroundPos.transform.position;
                        TheList.OldDamasLeftPassag.SetActive(true);
                    }
                }
                else if (InitialPosition == 2)
                {
                    // Lane 2 applies the same Damas, Water and TASK rules using the Straight
                    // passages.
                    if (StateManager.instanRef.PenetratedRoadType == "Damas")
                    {
                        if (StateManager.instanRef.RoadType == "Damas")
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                        else
                        {
                            TheList.DamasStraightPassage.transform.position = ForGroundPos.transform.position;
                            TheList.DamasStraightPassage.SetActive(true);
                        }
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Water")
                    {
                        if (StateManager.instanRef.TASK != 5)
                        {
                            TheList.WaterStraightPassage.transform.position = ForGroundPos.transform.position;
                            TheList.WaterStraightPassage.SetActive(true);
                        }
                        else if (StateManager.instanRef.TASK == 5)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Egypt")
                    {
                        TheList.EgyptStraightPassage.transform.position = ForGroundPos.transform.position;
                        TheList.EgyptStraightPassage.SetActive(true);
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Mummy")
                    {
                        TheList.MummyStraightPassage.transform.position = ForGroundPos.transform.position;
                        TheList.MummyStraightPassage.SetActive(true);
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "OldDamas")
                    {
                        TheList.OldDamasStraightPassage.transform.position = ForGroundPos.transform.position;
                        TheList.OldDamasStraightPassage.SetActive(true);
                    }
                }
                else if (InitialPosition == 3)
                {
                    // Lane 3 applies them using the Right passages.
                    if (StateManager.instanRef.PenetratedRoadType == "Damas")
                    {
                        if (StateManager.instanRef.RoadType == "Damas")
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }
                        else
                        {
                            TheList.DamasRightPassage.transform.position = ForGroundPos.transform.position;
                            TheList.DamasRightPassage.SetActive(true);
                        }
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Water")
                    {
                        if (StateManager.instanRef.TASK != 5)
                        {
                            TheList.WaterRightPassage.transform.position = ForGroundPos.transform.position;
                            TheList.WaterRightPassage.SetActive(true);
                        }
                        else if (StateManager.instanRef.TASK == 5)
                        {
                            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
                        }                       
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Egypt")
                    {
                        TheList.EgyptRightPassage.transform.position = ForGroundPos.transform.position;
                        TheList.EgyptRightPassage.SetActive(true);
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "Mummy")
                    {
                        TheList.MummyRightPassage.transform.position = ForGroundPos.transform.position;
                        TheList.MummyRightPassage.SetActive(true);
                    }
                    else if (StateManager.instanRef.PenetratedRoadType == "OldDamas")
                    {
                        TheList.OldDamasRightPassage.transform.position = ForGroundPos.transform.position;
                        TheList.OldDamasRightPassage.SetActive(true);
                    }
                }               
            }
        }
        else if (StateManager.instanRef.SubRoadType == "Mono")
        {
            // When the recorded area is not Mono, a Mono or Triple draw is centred at z 0 with
            // Center's x and y, whatever the lane or side. Any other SubRoadType is not moved at
            // all.
            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
        }
        else if (StateManager.instanRef.SubRoadType == "Triple")
        {
            TheList.theChosenRoad.gameObject.transform.position = new Vector3(Center.transform.position.x, Center.transform.position.y, 0.0f);
        }




        // PosThenActive2 runs 0.1 s later and reads whatever position the road has by then. Invoke
        // finds the method by its string name, so renaming it without changing this string means
        // it is never called.
        Invoke("PosThenActive2", 0.1f);
    }

    /// <summary>
    /// Finishes a placement. It records heights and x from the road, activates it, sets up OldDamas
    /// children and starts polling for the pass.
    /// </summary>
    void PosThenActive2()
    {
        // Worked: a road at y 10 gives DeathYplace -35 and PosyForMonoDamasFallDown 9.8.
        StateManager.instanRef.DeathYplace = TheList.theChosenRoad.transform.position.y - 45;
        PosXForPenetration = TheList.theChosenRoad.transform.position.x;

        StateManager.instanRef.PosyForMonoDamasFallDown = TheList.theChosenRoad.transform.position.y - 0.2f;
        
        TheList.theChosenRoad.SetActive(true);

        // The road must have at least one child, as GetChild(0) throws otherwise. The setup needs
        // PosManagerOldDamas on that child and an OldDamas recorded road type, and the draw must
        // be OldDamas too.
        if (TheList.theChosenRoad.transform.GetChild(0).GetComponent<PosManagerOldDamas>() != null && StateManager.instanRef.PenetratedRoadType == "OldDamas")
        {
            PosManagerOldDamas TheC = TheList.theChosenRoad.transform.GetChild(0).GetComponent<PosManagerOldDamas>();

            if (StateManager.instanRef.RoadType == "OldDamas")
            {
                // ClearPosition runs first. Then "Center" calls UpAndDown and Far, and a side
                // calls Near and Down, each ending with Transfform.
                TheC.ClearPosition();

                if (StateOfLocator == "Center")
                {
                    TheC.UpAndDown();
                    TheC.Far();
                    TheC.Transfform();
                }
                else
                {
                    TheC.Near();
                    TheC.Down();
                    TheC.Transfform();
                }
            }
        }

        // Polling starts only if the recorded area differs from this road's area, so consecutive
        // roads of one area leave the Penetrated fields untouched. The same applies to every road
        // type below; a SubRoadType other than Triple or Mono starts no polling.
        if (StateManager.instanRef.RoadType == "Damas")
        {
            if (StateManager.instanRef.SubRoadType == "Triple")
            {
                if (StateManager.instanRef.PenetratedArea != "DamasTriple")
                {
                    penetratedArea = "DamasTriple";
                    penetratedRoadType = "Damas";
                    penetratedSubRoadType = "Triple";
                    InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
                }
            }
            else if (StateManager.instanRef.SubRoadType == "Mono")
            {
                if (StateManager.instanRef.PenetratedArea != "DamasMono")
                {
                    penetratedArea = "DamasMono";
                    penetratedRoadType = "Damas";
                    penetratedSubRoadType = "Mono";
                    InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
                }
            }
        }
        else if (StateManager.instanRef.RoadType == "OldDamas")
        {
            // OldDamas always stages "OldDamasMono", whatever SubRoadType is.
            if (StateManager.instanRef.PenetratedArea != "OldDamasMono")
            {
                penetratedArea = "OldDamasMono";
                penetratedRoadType = "OldDamas";
                penetratedSubRoadType = "Mono";
                InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
            }
        }
        else if (StateManager.instanRef.RoadType == "Water")
        {
            // Water, Egypt and Mummy stage their Triple or Mono labels in the same way as Damas.
            if (StateManager.instanRef.SubRoadType == "Triple")
            {
                if (StateManager.instanRef.PenetratedArea != "WaterTriple")
                {
                    penetratedArea = "WaterTriple";
                    penetratedRoadType = "Water";
                    penetratedSubRoadType = "Triple";
                    InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
                }
            }
            else if (StateManager.instanRef.SubRoadType == "Mono")
            {
                if (StateManager.instanRef.PenetratedArea != "WaterMono")
                {
                    penetratedArea = "WaterMono";
                    penetratedRoadType = "Water";
                    penetratedSubRoadType = "Mono";
                    InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
                }
            }
        }
        else if (StateManager.instanRef.RoadType == "Egypt")
        {
            if (StateManager.instanRef.SubRoadType == "Triple")
            {
                if (StateManager.instanRef.PenetratedArea != "EgyptTriple")
                {
                    penetratedArea = "EgyptTriple";
                    penetratedRoadType = "Egypt";
                    penetratedSubRoadType = "Triple";
                    InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
                }
            }
            else if (StateManager.instanRef.SubRoadType == "Mono")
            {
                if (StateManager.instanRef.PenetratedArea != "EgyptMono")
                {
                    penetratedArea = "EgyptMono";
                    penetratedRoadType = "Egypt";
                    penetratedSubRoadType = "Mono";
                    InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
                }
            }
        }
        else if (StateManager.instanRef.RoadType == "Mummy")
        {
            if (StateManager.instanRef.SubRoadType == "Triple")
            {
                if (StateManager.instanRef.PenetratedArea != "MummyTriple")
                {
                    penetratedArea = "MummyTriple";
                    penetratedRoadType = "Mummy";
                    penetratedSubRoadType = "Triple";
                    InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
                }
            }
           else if (StateManager.instanRef.SubRoadType == "Mono")
            {
                if (StateManager.instanRef.PenetratedArea != "MummyMono")
                {
                    penetratedArea = "MummyMono";
                    penetratedRoadType = "Mummy";
                    penetratedSubRoadType = "Mono";
                    InvokeRepeating("CheckForPenetration", 0.0f, 0.03f);
                }
            }
        }
    }

    /// <summary>
    /// Re-arms the visibility gate whenever the object is enabled, so an object turned off and on
    /// again places a new road on its next OnBecameVisible.
    /// </summary>
    private void OnEnable()
    {
        trigger = true;
    }

    /// <summary>
    /// Polled every 0.03 s from PosThenActive2 until it cancels itself. The condition needs
    /// DobrjyObject's x beyond the recorded road x while the road is active; until then it keeps
    /// running, even while the road is inactive.
    /// </summary>
    void CheckForPenetration()
    {
        // Worked: with PosXForPenetration 120, an x of exactly 120 does not count and 120.1 does.
        if (StateManager.instanRef.DobrjyObject.transform.position.x > (PosXForPenetration) && TheList.theChosenRoad.activeSelf)
        {
            StateManager.instanRef.PenetratedArea = penetratedArea;
            StateManager.instanRef.PenetratedRoadType = penetratedRoadType;
            StateManager.instanRef.PenetratedSubRoadType = penetratedSubRoadType;

            // Entering OldDamasMono also forces SubRoadType to "Mono", so later placements and
            // draws use the Mono branches.
            if (StateManager.instanRef.PenetratedArea == "OldDamasMono")
            {
                StateManager.instanRef.SubRoadType = "Mono";
            }

            // When NewBatenajUsed is set, a Water area calls DisableBatenaj and every other area
            // calls EnableBatenaj on the BatenajChecker.
            if (StateManager.instanRef.NewBatenajUsed)
            {
                if (StateManager.instanRef.PenetratedRoadType == "Water")
                {
                    StateManager.instanRef.DobrjyMovem.BatenajChecker.DisableBatenaj();
                }
                else
                {
                    StateManager.instanRef.DobrjyMovem.BatenajChecker.EnableBatenaj();
                }
            }

            // Cancels all pending CheckForPenetration calls on this component, so the area update
            // above happens once per placement.
            CancelInvoke("CheckForPenetration");
        }
    }

    /// <summary>
    /// Unity calls this when any camera starts rendering this object. The gate lets only the first
    /// call after Start or OnEnable begin a placement.
    /// </summary>
    void OnBecameVisible()
    {
        if (trigger)
        {
            trigger = false;
            CheckForTargetPosition();
        }
    }
}

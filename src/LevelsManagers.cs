/*
 * Sets up and runs the level cycle of a runner game. CheckStart runs from Awake and again from
 * MenueMaking on return to the menu. It resets the player, animators, camera and scene objects
 * kept in StateManager.instanRef, then builds one area: a tutorial scene, a pending-video scene or
 * a Make*Level environment. Changing then re-invokes itself every second, switching the sub road
 * between Triple and Mono and calling NewLevel to move RoadType to the next unlocked area.
 * ObstaclePercentage runs every second from Start to tune obstacle density. The class registers
 * itself in StateManager so other scripts can call back into it.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;

public class LevelsManagers : MonoBehaviour
{
    public GameObject KidsOnBoat;
    public BoastBatenajUIManage BoastBatenajManage;
    public CheckForBoats CheckForBoats;
    public CheckForBatenaj CheckForBatenaaj;

    public GameObject theMummySky;
    public GameObject theEgyptSky, theWaterSky;
    public GameObject theClaudsDamas, theClaudsWater;
    public GameObject DamasInviroment, DamasInviromentTutorial, EgyptInviroment, MummyInviroment;
    public GameObject DamasStart,OldDamasStart, WaterStart, EgyptStart, MummyStart;
    public GameObject Dubarji;
    public MovementController DubarjiMovem;
    public GameObject camera_;
    public SmoothFollow camera_Smooth;
    public GameObject MenueCanvaas, PlayCanvas;
    public OldDamasScrrollerPos ScrollerOldDamasPos;
    public ButtonsFunctions Buttons;
    /// <summary>
    /// Each road's direct children are switched off in CheckStart, so a restart begins with no
    /// leftover road pieces.
    /// </summary>
    public GameObject[] Roads;
    /// <summary>
    /// Objects hidden when going back to the menu in MenueMaking.
    /// </summary>
    public GameObject[] ThingsToDisable;
    public GameObject Rain,Plim;
    public LevelProperities Properities;
    public InstantiatorFather instantiatorsfather;
    public HeartsInstantiate1 HeartsInstantiators;
    public TasksInstantiate taskInstantiator;
    public PowersInstantiate1 powerInstantiators;
   public Mission2Instantiators Mission2Instantiator;

    /// <summary>
    /// Counts the seconds in which the player's speed is at least 2. Changing uses it to pick the
    /// sub road and to trigger NewLevel at 111.
    /// </summary>
    public int Timer;
    public GameObject theMenueCanvas;
    public ActivateCanvas theActivateCanvas;

    public Animator TheControlAnim;
    public GameObject ThePanelJump, ThePanelSlide, ThePanelRoadUp, ThePanelRoadDown;

    public GameObject pauseButton;

    /// <summary>
    /// Task UI objects; CheckForUIs asks each active one to run its Check method.
    /// </summary>
    public GameObject[] TasksUI;

    public ClothesUIManager TheClothemanager;
    public CheckForBatenaj BatenajChaeker;
    public GameObject[] PowersToDisable;
    public  Animator[] PowersAnim;

   

    public Animator LetsPlayAnim, NewLevelAnim;
    public GameObject MainFallDown11, MainFallDown22;


    public LevelUIChose TheLevelLogo;
  public Camera TheCam;
  /// <summary>
  /// Set once in Start from whether the triple-road tutorial is done; ObstaclePercentage uses it to
  /// pick its density table.
  /// </summary>
  private bool FirstTime;



    public GameObject TheCoinToPlayWith;
    public Button TheButtonDidntDoneTutorial;

    public PositionOfBackViewZero DamasPos0, EgyptPos0, MummyPos0;
    void Awake()
    {
        // Registers this instance first, so code reached through CheckStart can find the manager
        // through StateManager.
        StateManager.instanRef.TheLevelsManager = this;

        // A new Batenaj that is still locked cannot stay selected, so the selection is dropped
        // before the level is built. The next block does the same for the boat.
        if (((StateManager.instanRef.LockedBatenaj)) && ( ((StateManager.instanRef.NewBatenajUsed))))
        {
            StateManager.instanRef.NewBatenajUsed = false;
        }

        if (((StateManager.instanRef.LockedNewBoat)) && (((StateManager.instanRef.NewBoatUsed))))
        {
            StateManager.instanRef.NewBoatUsed = false;
        }



        CheckStart();
    }

    /// <summary>
    /// Resets every piece of per-run state and builds the starting area. It is safe to call
    /// repeatedly: each object is only switched when its current state differs, and any pending
    /// Changing call is cancelled before a new chain starts.
    /// </summary>
    public void CheckStart()
    {
        // A second pass over the locked-item rule, this time only when the matching rewarded video
        // has finished.
        if (((StateManager.instanRef.LockedBatenaj)) && (((StateManager.instanRef.VidFinishedBatenajTestt)) && ((StateManager.instanRef.NewBatenajUsed))))
        {
            StateManager.instanRef.NewBatenajUsed = false;
        }

        if (((StateManager.instanRef.LockedNewBoat)) && ((StateManager.instanRef.VidFinishedBoattTestt5) && ((StateManager.instanRef.NewBoatUsed))))
        {
            StateManager.instanRef.NewBoatUsed = false;
        }

        // Preloads a rewarded video at the default Chartboost location so one is ready when a
        // locked item is offered.
        Chartboost.cacheRewardedVideo(CBLocation.Default);


        // The player never starts a run with zero hearts; zero is raised to one and any other
        // count is kept.
        if (StateManager.instanRef.Hearts == 0)
        {
            StateManager.instanRef.Hearts = 1;
        }

        // Stops any repeating slide or not-slide calls left from the last run, so they cannot
        // change the player's state after the reset.
        if(StateManager.instanRef.DobrjyMovem.IsInvoking("MakeRepeatedNotSliding"))
        {
            StateManager.instanRef.DobrjyMovem.CancelInvoke("MakeRepeatedNotSliding");
        }

        if (StateManager.instanRef.DobrjyMovem.IsInvoking("MakeRepeatedSliding"))
        {
            StateManager.instanRef.DobrjyMovem.CancelInvoke("MakeRepeatedSliding");
        }

        // Clears the four shared check flags so the new run starts with none set.
        StateManager.instanRef.Check1 = false;
        StateManager.instanRef.Check2 = false;
        StateManager.instanRef.Check3 = false;
        StateManager.instanRef.Check4 = false;

            if (StateManager.instanRef.TheListOfSounds.TickTick.isPlaying)
            {
                StateManager.instanRef.TheListOfSounds.TickTick.Stop();
            }

        // Only children active in the hierarchy are switched off. Inactive ones are left as they
        // are, and a road with no children costs nothing.
        foreach (GameObject theRoad in Roads)
        {
            foreach (Transform x in theRoad.transform)
            {
                if (x.gameObject.activeInHierarchy)
                {
                    x.gameObject.SetActive(false);
                }
            }
        }


        StateManager.instanRef.DobrjyMovem.ConstantSpeed = false;
    
        // Puts the movement controller back to its neutral state and restores default physics:
        // non-kinematic, no drag, mass 1.
        StateManager.instanRef.DobrjyMovem.state = "Null";
        StateManager.instanRef.DobrjyRigid.isKinematic = false;
        StateManager.instanRef.DobrjyRigid.drag = 0.0f;

        if (StateManager.instanRef.DobrjyRigid.mass != 1.0f)
        {
            StateManager.instanRef.DobrjyRigid.mass = 1.0f;
        }

        // A player caught on a rope is detached from the rope's parent and given back its normal
        // scale. The rotation is then a 20-degree tilt on X for every road type except Water,
        // where it is level.
        if (StateManager.instanRef.DobrjyMovem.IsStuckRope)
        {
            StateManager.instanRef.DobrjyMovem.IsStuckRope = false;
            StateManager.instanRef.DobrjyMovem.gameObject.transform.parent = null;
            StateManager.instanRef.DobrjyMovem.gameObject.transform.localScale = new Vector3(0.31f, 0.31f, 1.0f);
            if (StateManager.instanRef.PenetratedRoadType != "Water")
            {
                StateManager.instanRef.DobrjyMovem.gameObject.transform.rotation = Quaternion.Euler(20, 0, 0);
            }
            else
            {
                StateManager.instanRef.DobrjyMovem.gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
        }

        if (!StateManager.instanRef.DobrjyMovem.cCollider.enabled)
        {
            StateManager.instanRef.DobrjyMovem.cCollider.enabled = true;
        }

        StateManager.instanRef.FallDownBehind = false;
        StateManager.instanRef.DobrjyMovem.IsDoubleJump = false;
        StateManager.instanRef.DobrjyMovem.NewRelivingForCam = false;
        // Recomputes shared totals and unlocked-level flags before the level choice below reads
        // the Locked fields.
        StateManager.instanRef.CheckForTotalQuaretecs();
        StateManager.instanRef.CheckForLevelunlocked();

        camera_Smooth.GoingDownca = false;
        // Sets the camera's going-up mode and field of view back to 49 degrees, and moves the two
        // fall-down objects back to their start offsets.
        camera_Smooth.GoingUpca = true;
        TheCam.fieldOfView = 49f;
        SetTheMainFallDown1122();
        


        // An animator that was disabled would ignore the parameter changes, so it is enabled
        // before Playing is cleared and Reset is fired. The same pattern repeats for NewLevelAnim
        // and TheControlAnim.
        if (!LetsPlayAnim.enabled)
        {
            LetsPlayAnim.enabled = true;
        }

        LetsPlayAnim.SetBool("Playing", false);
        LetsPlayAnim.SetTrigger("Reset");


        if (!NewLevelAnim.enabled)
        {
            NewLevelAnim.enabled = true;
        }

        NewLevelAnim.SetBool("Playing", false);
        NewLevelAnim.SetTrigger("Reset");


        // The menu shows the dress the player is currently wearing, and the costume is rebuilt
        // from that value.
        StateManager.instanRef.currentDressInMenue = StateManager.instanRef.currentDress;
        TheClothemanager.RedoTheCustume();
        TheClothemanager.ChangeDressOnClose();

        StateManager.instanRef.ForChildrenHelp = false;
      StateManager.instanRef.ForWomanHelp = false;

        StateManager.instanRef.GeneralPeopleHelping = false;

        if (!TheControlAnim.enabled)
        {
            TheControlAnim.enabled = true;
        }


        TheControlAnim.SetBool("Playing", false);
        TheControlAnim.SetTrigger("Reset");


        theMenueCanvas.SetActive(true);
        theActivateCanvas.TheStartOfUI();


        Timer = 0;

        // Cancelling first keeps a single one-second Changing chain. Without it each restart would
        // add another chain and Timer would count several times per second.
        if (IsInvoking("Changing"))
        {
            CancelInvoke("Changing");
        }
        Changing();
        Properities.checkForStart();


        // Every area start marker, sky and environment is switched off here so exactly the one
        // chosen below is switched back on.
        instantiatorsfather.Clear();

        if (MummyStart.activeInHierarchy)
        {
            MummyStart.SetActive(false);
        }
        if (EgyptStart.activeInHierarchy)
        {
            EgyptStart.SetActive(false);
        }
        if (WaterStart.activeInHierarchy)
        {
            WaterStart.SetActive(false);
        }
        if (DamasStart.activeInHierarchy)
        {
            DamasStart.SetActive(false);
        }
        if (OldDamasStart.activeInHierarchy)
        {
            OldDamasStart.SetActive(false);
        }
        if (theWaterSky.activeInHierarchy)
        {
            theWaterSky.SetActive(false);
        }
        if (theEgyptSky.activeInHierarchy)
        {
            theEgyptSky.SetActive(false);
        }
        if (theMummySky.activeInHierarchy)
        {
            theMummySky.SetActive(false);
        }
        if (DamasInviroment.activeInHierarchy)
        {
            DamasInviroment.SetActive(false);
        }
        if (DamasInviromentTutorial.activeInHierarchy)
        {
            DamasInviromentTutorial.SetActive(false);
        }
        if (EgyptInviroment.activeInHierarchy)
        {
            EgyptInviroment.SetActive(false);
        }
        if (MummyInviroment.activeInHierarchy)
        {
            MummyInviroment.SetActive(false);
        }

        // CheckStart sets the death height to -44. On the first load Start runs after Awake and
        // overrides it with -48; calls from MenueMaking leave it at -44.
        StateManager.instanRef.DeathYplace = -44;
        camera_.transform.position = new Vector3(-77.17f, -1.1f, -15);

        Placeit();


        // Because && binds tighter than ||, this reads as done || (!done && TASK == 5). It is true
        // when the tutorial is done or TASK is 5, so the else branch handles an unfinished
        // tutorial with any other task.
        if ((StateManager.instanRef.NewTutorialtripleRoadDone) || (!StateManager.instanRef.NewTutorialtripleRoadDone) && (StateManager.instanRef.TASK == 5))
        {
            // A normal build only happens when no boat or Batenaj video is pending; the player is
            // frozen with CanPlay false until play starts.
            if ((!StateManager.instanRef.VidPendingBoatTestt5) && (!StateManager.instanRef.VidPendingBatenajTestt))
            {
                StateManager.instanRef.DobrjyMovem.CanPlay = false;

                if (StateManager.instanRef.TASK == 5)
                {
                    MakeWaterLevel();
                }
                else
                {
                    // A level picked by the player maps 1 Damas, 2 OldDamas, 3 Water, 4 Egypt and
                    // 5 Mummy. Any other number builds no area here.
                    if (StateManager.instanRef.DidChoseLevel == true)
                    {
                        if(StateManager.instanRef.TheChoseLevel == 1)
                        {
                            MakeDamasLevel();
                        }
                        else if(StateManager.instanRef.TheChoseLevel == 2)
                        {
                            MakeOldDamasLevel();
                        }
                       else  if (StateManager.instanRef.TheChoseLevel == 3)
                        {
                            MakeWaterLevel();
                        }
                        else if (StateManager.instanRef.TheChoseLevel == 4)
                        {
                            MakeEgyptLevel();
                        }
                        else if (StateManager.instanRef.TheChoseLevel == 5)
                        {
                            MakeMummyLevel();
                        }
                    }
                    else
                    {
                        // With no level picked, the most advanced unlocked area wins, in the order
                        // Mummy, Egypt, Water, OldDamas. Damas is the fallback. For example, Mummy
                        // locked and Egypt unlocked gives Egypt.
                        if (!StateManager.instanRef.MummyLocked)
                        {
                            MakeMummyLevel();
                        }
                        else if (!StateManager.instanRef.EgyptLocked)
                        {
                            MakeEgyptLevel();
                        }
                        else if (!StateManager.instanRef.WaterLocked)
                        {
                            MakeWaterLevel();
                        }
                        else if (!StateManager.instanRef.OldDamasLocked)
                        {
                            MakeOldDamasLevel();
                        }
                        else
                        {
                            MakeDamasLevel();
                        }
                    }

                }
            }
            else
            {
                // A pending boat video with the new boat selected opens on water. A pending
                // Batenaj video opens on the first unlocked non-water area. If neither item is
                // selected, no area is built.
                if ((StateManager.instanRef.VidPendingBoatTestt5) && (StateManager.instanRef.NewBoatUsed))
                {
                    BoatPendingSceneTest();
                }
                else if ((StateManager.instanRef.VidPendingBatenajTestt) && (StateManager.instanRef.NewBatenajUsed))
                {
                    BatenajPendingSceneTest();
                }
            }
        }
        else
        {
            if ((!StateManager.instanRef.NewTutorialtripleRoadDone) && (StateManager.instanRef.TASK != 5))
            {
                // Tutorial run: pause and all four moves are disabled and the control panels are
                // hidden. CanPlay is true so the player runs straight away on the Damas triple
                // road with the tutorial environment.
                pauseButton.SetActive(false);
                StateManager.instanRef.DobrjyMovem.DisabledJump = true;
                StateManager.instanRef.DobrjyMovem.DisabledSlide = true;
                StateManager.instanRef.DobrjyMovem.DisabledRoadDown = true;
                StateManager.instanRef.DobrjyMovem.DisabledRoadUp = true;
                StateManager.instanRef.DobrjyMovem.CanPlay = true;
                ThePanelJump.SetActive(false);
                ThePanelRoadDown.SetActive(false);
                ThePanelRoadUp.SetActive(false);
                ThePanelSlide.SetActive(false);
                Rain.SetActive(false);
                Plim.SetActive(false);
                EnableOldDamasScene();
                StateManager.instanRef.PenetratedArea = "DamasTriple";
                StateManager.instanRef.PenetratedRoadType = "Damas";
                StateManager.instanRef.RoadType = "Damas";
                StateManager.instanRef.PenetratedSubRoadType = "Triple";
                DamasInviromentTutorial.SetActive(true);

                DamasInviroment.SetActive(true);
                theWaterSky.SetActive(true);

                if (!theClaudsDamas.activeSelf)
                {
                    theClaudsDamas.SetActive(true);
                }

                if (theClaudsWater.activeSelf)
                {
                    theClaudsWater.SetActive(false);
                }

                 if (StateManager.instanRef.TASK == 5)
                {
                    Invoke("ReverseToWater", 5);
                }
            }
            else
            {
                if ((StateManager.instanRef.VidPendingBoatTestt5) && (StateManager.instanRef.NewBoatUsed))
                {
                    BoatPendingSceneTest();
                }
                else if ((StateManager.instanRef.VidPendingBatenajTestt) && (StateManager.instanRef.NewBatenajUsed))
                {
                    BatenajPendingSceneTest();
                }
            }

        }
              

     
        // These checks run after the area is chosen, because they read RoadType and
        // PenetratedRoadType set above.
        BatenajCheck();
        TheLevelLogo.Check();

        CheckForStuck();


        // The coin object is shown on every road except Water and hidden on Water. Each side only
        // switches when its current state differs.
        if (!TheCoinToPlayWith.activeInHierarchy && StateManager.instanRef.PenetratedRoadType != "Water")
        {
            TheCoinToPlayWith.SetActive(true);
        }
        else
        {
            if (TheCoinToPlayWith.activeInHierarchy && StateManager.instanRef.PenetratedRoadType == "Water")
            {
                TheCoinToPlayWith.SetActive(false);
            }
        }

        DisableThePowersInSatrt();
        AnimatorReplayIt();
        CheckForBoats.Check();
        CheckForBatenaaj.Check();
        BoastBatenajManage.CheckForBoat();
        BoastBatenajManage.CheckForBatenaj();
        Pos0Change();
        taskInstantiator.TimerDisableCounting = false;
        CoinsPersentageCheck();
       
        // This runs last, so the pause button stays hidden during the tutorial whichever branch
        // ran above.
        if (!StateManager.instanRef.NewTutorialtripleRoadDone)
        {
            pauseButton.SetActive(false);
        }

    }

    // Start is called before the first frame update
    void Start()
    {
        StateManager.instanRef.TheKidOnBoat = KidsOnBoat;
        StateManager.instanRef.DeathYplace = -48;

        // Stores whether this session began before the tutorial was finished. It is not updated
        // later in this class, so the density table chosen by ObstaclePercentage stays tied to
        // this start.
        if (!StateManager.instanRef.NewTutorialtripleRoadDone)
        {
            FirstTime = true;
        }
        else
        {
            FirstTime = false;
        }

    
        // Starts a once-per-second density update with no initial delay.
        InvokeRepeating("ObstaclePercentage", 0, 1);

    }

    // Update is called once per frame
    void Update()
    {
       
    }

    
   /// <summary>
   /// Returns to the menu. IsDead is cleared before CheckStart so the reset starts from a living
   /// player. The lane, menu state and canvases are then set for the menu.
   /// </summary>
   public void MenueMaking()
    {
        DubarjiMovem.IsDead = false;
        CheckStart();

        DubarjiMovem.RoadPlacement = 2;
        StateManager.instanRef.PlayMenueState = "Menue";
        camera_.transform.position = new Vector3(-77.17f, -1.1f, -15);
        StateManager.instanRef.Played = false;
        Buttons.StartThePlaying();
        if (!MenueCanvaas.activeInHierarchy)
        {
            MenueCanvaas.SetActive(true);
        }
        if (!PlayCanvas.activeInHierarchy)
        {
            PlayCanvas.SetActive(true);
        }

        StateManager.instanRef.ContinuePlaying = false;
        // Placeit already ran inside CheckStart; this schedules a second placement of the player
        // 0.1 seconds later.
        Invoke("Placeit", 0.1f);

        foreach (GameObject thi in ThingsToDisable)
        {
            if (thi.activeInHierarchy)
            {
                thi.gameObject.SetActive(false);
            }
            

        }

        taskInstantiator.TurnToMenue();
        
    }
    void Placeit()
    {
        Dubarji.transform.position = new Vector3(-81.2f, -7.47f, -0.53824f);

    }

    public void EnableOldDamasScene()
    {
        ScrollerOldDamasPos.Check();
        
    }

     /// <summary>
     /// One tick of the road timer, which re-schedules itself one second later. Worked path: Timer
     /// 0–54 keeps Triple, 55–110 switches to Mono, and reaching 111 sets Triple, resets Timer to 0
     /// and changes the area.
     /// </summary>
     void Changing()
    {

        // Time spent below speed 2, such as standing in the menu, does not count toward the
        // switch.
        if(StateManager.instanRef.currentSpeed >= 2f)
        {
            Timer++;
        }
        
        // OldDamas is left on the Mono road set by MakeOldDamasLevel during the first 55 counts;
        // every other area is forced to Triple.
        if (Timer < 55 && StateManager.instanRef.SubRoadType != "Triple" && StateManager.instanRef.RoadType != "OldDamas")
        {
            StateManager.instanRef.SubRoadType = "Triple";
            
        }

        if (Timer >= 55 && Timer < 111 && StateManager.instanRef.SubRoadType != "Mono")
        {
            StateManager.instanRef.SubRoadType = "Mono";
            
        }

        if (Timer >= 111 )
        {
            
            if (StateManager.instanRef.SubRoadType != "Triple")
            {
                StateManager.instanRef.SubRoadType = "Triple";
            }

            Timer = 0;

            // With TASK 5 the area never rotates: the road stays Water on Triple and the count
            // starts again.
            if (StateManager.instanRef.TASK != 5)
            {
                NewLevel();
            }

            else
            {
                if (StateManager.instanRef.TASK == 5)
                {
                    StateManager.instanRef.SubRoadType = "Triple";
                    StateManager.instanRef.RoadType = "Water";
                }
               
            }

            
        }
           
        Invoke("Changing", 1);
        
    }

     /// <summary>
     /// Picks the next RoadType after a full timer cycle. It only changes the type string and does
     /// not switch any scene object. The order is Damas, then Mummy, Egypt, Water, OldDamas, then
     /// Damas again, skipping locked areas.
     /// </summary>
     void NewLevel()
    {
        if (StateManager.instanRef.TASK == 5)
        {
            StateManager.instanRef.RoadType = "Water";
        }
        else
        {

        
        if (StateManager.instanRef.RoadType == "Mummy")
        {
            CheckForMummyLevel();
            
        }


        else
        {
            if (StateManager.instanRef.RoadType == "Egypt")
            {
                CheckForEgyptLevel();
                
            }
            else
            {
                if (StateManager.instanRef.RoadType == "Water")
                {
                    CheckForWaterLevel();
              
                }
                else
                {
                    // OldDamas always leads back to Damas, whatever is unlocked.
                    if (StateManager.instanRef.RoadType == "OldDamas")
                    {
                        StateManager.instanRef.RoadType = "Damas";
                        
                    }
                    else
                    {
                        if (StateManager.instanRef.RoadType == "Damas")
                        {
                            // From Damas the first unlocked of Mummy, Egypt, Water and OldDamas is
                            // chosen, else Damas stays. For example, with only Water unlocked,
                            // Damas becomes Water.
                            if (!StateManager.instanRef.MummyLocked)
                            {
                                StateManager.instanRef.RoadType = "Mummy";
                            
                        }
                            else
                            {
                                if (StateManager.instanRef.MummyLocked)
                                {
                                    if (!StateManager.instanRef.EgyptLocked)
                                    {
                                        StateManager.instanRef.RoadType = "Egypt";
                                      
                                }
                                    else
                                    {
                                        if (StateManager.instanRef.EgyptLocked)
                                        {
                                            if (!StateManager.instanRef.WaterLocked)
                                            {
                                                StateManager.instanRef.RoadType = "Water";

                                        }
                                            else
                                            {
                                                if (StateManager.instanRef.WaterLocked)
                                                {
                                                    if (!StateManager.instanRef.OldDamasLocked)
                                                    {
                                                        StateManager.instanRef.RoadType = "OldDamas";
                                                       

                                                }
                                                    else
                                                    {
                                                        if (StateManager.instanRef.OldDamasLocked)
                                                        {
                                                            StateManager.instanRef.RoadType = "Damas";
                                                          
                                                    }
                                                }
                                                }
                                            }
                                    }
                                }
                                }
                        }
                    }

                            


                }
            }
        }
    }
}
    }


    /// <summary>
    /// Next area after Mummy: the first unlocked of Egypt, Water and OldDamas, otherwise Damas.
    /// </summary>
    void CheckForMummyLevel()
    {
        if (!StateManager.instanRef.EgyptLocked)
        {
            StateManager.instanRef.RoadType = "Egypt";
           
        }
        else
        {
            if (StateManager.instanRef.EgyptLocked)
            {
                if (!StateManager.instanRef.WaterLocked)
                {
                    StateManager.instanRef.RoadType = "Water";
                   
                }
                else
                {
                    if (StateManager.instanRef.WaterLocked)
                    {
                        if (!StateManager.instanRef.OldDamasLocked)
                        {
                            StateManager.instanRef.RoadType = "OldDamas";
                           

                        }
                        else
                        {
                            if (StateManager.instanRef.OldDamasLocked)
                            {
                                StateManager.instanRef.RoadType = "Damas";
                                
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Next area after Egypt: Water if unlocked, else OldDamas if unlocked, else Damas.
    /// </summary>
    void CheckForEgyptLevel()
    {
        if (!StateManager.instanRef.WaterLocked)
        {
            StateManager.instanRef.RoadType = "Water";
           
        }
        else
        {
            if (StateManager.instanRef.WaterLocked)
            {
                if (!StateManager.instanRef.OldDamasLocked)
                {
                    StateManager.instanRef.RoadType = "OldDamas";
                    
                }
                else
                {
                    if (StateManager.instanRef.OldDamasLocked)
                    {
                        StateManager.instanRef.RoadType = "Damas";

                    }
                }
            }
        }
    }

    /// <summary>
    /// Next area after Water: OldDamas, forced onto the Triple sub road here, or Damas when
    /// OldDamas is locked.
    /// </summary>
    void CheckForWaterLevel()
    {
        if (!StateManager.instanRef.OldDamasLocked)
        {
            StateManager.instanRef.RoadType = "OldDamas";
            StateManager.instanRef.SubRoadType = "Triple";
           
        }
        else
        {
            if (StateManager.instanRef.OldDamasLocked)
            {
                StateManager.instanRef.RoadType = "Damas";
                
            }
        }
    }

   /// <summary>
   /// Restarts the spawners for a new run. During the tutorial it first schedules an automatic
   /// press of the tutorial button 10 seconds later. The task spawner is disabled and sent to menu
   /// mode before the mission, heart and task spawners restart. The task UIs are checked before the
   /// power spawner restarts last.
   /// </summary>
   public void CheckForinstantiator()
    {
        if (!StateManager.instanRef.NewTutorialtripleRoadDone)
        {
            Invoke("EnableThePlaying", 10);
           
        }
          taskInstantiator.DisableThem();

        Mission2Instantiator.ClearAndStart();

            taskInstantiator.TurnToMenue();
            HeartsInstantiators.ClearAndStart();
        taskInstantiator.ClearAndStart();


        taskInstantiator.CheckForMission23();
       

        CheckForUIs();

        powerInstantiators.ClearAndStart();

    }

    void EnableThePlaying()
    {
        // Invoking onClick runs the button's listeners as if the player had pressed it.
        TheButtonDidntDoneTutorial.onClick.Invoke();
        
    }
    void CheckForUIs()
    {
        foreach (GameObject theUI in TasksUI)
        {
            if (theUI.activeInHierarchy)
            {
                // GetComponent returns the first MonoBehaviour on the object. SendMessage then
                // calls Check on every script of that object that defines it. With the default
                // options, Unity logs an error if none does.
                MonoBehaviour TheScriptStat = theUI.GetComponent<MonoBehaviour>();
                TheScriptStat.SendMessage("Check");
            }
        }
    }

    /// <summary>
    /// The Batenaj item is kept off on Water and whenever the new Batenaj is not selected;
    /// otherwise it is enabled.
    /// </summary>
    public void BatenajCheck()
    {
        if (StateManager.instanRef.RoadType == "Water" || !StateManager.instanRef.NewBatenajUsed)
        {
            BatenajChaeker.DisableBatenaj();
        }
        else
        {
            if (StateManager.instanRef.RoadType != "Water" && StateManager.instanRef.NewBatenajUsed)
            {
                BatenajChaeker.EnableBatenaj();
            }
        }
    }

    /// <summary>
    /// Opening scene while a boat video is pending: the water area with Plim on, rain off, water
    /// sky and water clouds.
    /// </summary>
    void BoatPendingSceneTest()
    {
        Rain.SetActive(false);
        Plim.SetActive(true);
        StateManager.instanRef.PenetratedArea = "WaterTriple";
        StateManager.instanRef.PenetratedRoadType = "Water";
        StateManager.instanRef.RoadType = "Water";
        StateManager.instanRef.PenetratedSubRoadType = "Triple";
        if (!WaterStart.activeInHierarchy)
        {
            WaterStart.SetActive(true);
        }
        theWaterSky.SetActive(true);

        if (theClaudsDamas.activeSelf)
        {
            theClaudsDamas.SetActive(false);
        }

        if (!theClaudsWater.activeSelf)
        {
            theClaudsWater.SetActive(true);
        }

    }

    /// <summary>
    /// Opening scene while a Batenaj video is pending. It builds the first unlocked of Mummy, Egypt
    /// and OldDamas, and Damas otherwise. Water is never chosen, matching BatenajCheck, which
    /// disables the Batenaj on water.
    /// </summary>
    void BatenajPendingSceneTest()
    {
        if (!StateManager.instanRef.MummyLocked)
        {
            Rain.SetActive(true);
            Plim.SetActive(false);
            StateManager.instanRef.PenetratedArea = "MummyTriple";
            StateManager.instanRef.PenetratedRoadType = "Mummy";
            StateManager.instanRef.RoadType = "Mummy";
            StateManager.instanRef.PenetratedSubRoadType = "Triple";
            theMummySky.SetActive(true);

            if (!MummyStart.activeInHierarchy)
            {
                MummyStart.SetActive(true);
            }

            MummyInviroment.SetActive(true);

        }

        else if (!StateManager.instanRef.EgyptLocked)
        {
            Rain.SetActive(false);
            Plim.SetActive(false);
            StateManager.instanRef.PenetratedArea = "EgyptTriple";
            StateManager.instanRef.PenetratedRoadType = "Egypt";
            StateManager.instanRef.RoadType = "Egypt";
            StateManager.instanRef.PenetratedSubRoadType = "Triple";
            if (!EgyptStart.activeInHierarchy)
            {
                EgyptStart.SetActive(true);
            }
            theEgyptSky.SetActive(true);
            EgyptInviroment.SetActive(true);
        } else  if (!StateManager.instanRef.OldDamasLocked)
        {
            Rain.SetActive(false);
            Plim.SetActive(false);
            StateManager.instanRef.PenetratedArea = "OldDamasMono";
            StateManager.instanRef.PenetratedRoadType = "OldDamas";
            StateManager.instanRef.RoadType = "OldDamas";
            StateManager.instanRef.SubRoadType = "Mono";
            StateManager.instanRef.PenetratedSubRoadType = "Mono";
            EnableOldDamasScene();

            if (!OldDamasStart.activeInHierarchy)
            {
                OldDamasStart.SetActive(true);
            }
            theWaterSky.SetActive(true);

            DamasInviroment.SetActive(true);

            if (!theClaudsDamas.activeSelf)
            {
                theClaudsDamas.SetActive(true);
            }

            if (theClaudsWater.activeSelf)
            {
                theClaudsWater.SetActive(false);
            }
        }
else
        {
            Rain.SetActive(false);
            Plim.SetActive(false);
            EnableOldDamasScene();
            StateManager.instanRef.PenetratedArea = "DamasTriple";
            StateManager.instanRef.PenetratedRoadType = "Damas";
            StateManager.instanRef.RoadType = "Damas";
            StateManager.instanRef.PenetratedSubRoadType = "Triple";

            if (!DamasStart.activeInHierarchy)
            {
                DamasStart.SetActive(true);
            }
            DamasInviroment.SetActive(true);
            theWaterSky.SetActive(true);

            if (!theClaudsDamas.activeSelf)
            {
                theClaudsDamas.SetActive(true);
            }

            if (theClaudsWater.activeSelf)
            {
                theClaudsWater.SetActive(false);
            }
        }

    }
    /// <summary>
    /// Clears the twenty listed player animator bools so no pose from the last run carries into the
    /// new one.
    /// </summary>
    void AnimatorReplayIt()
    {
        StateManager.instanRef.DobrjyAnim.SetBool("Stuck", false);
        StateManager.instanRef.DobrjyAnim.SetBool("PushTheWall", false);
        StateManager.instanRef.DobrjyAnim.SetBool("Played", false);
        StateManager.instanRef.DobrjyAnim.SetBool("RightWallHanging", false);
        StateManager.instanRef.DobrjyAnim.SetBool("LeftWallHanging", false);
        StateManager.instanRef.DobrjyAnim.SetBool("HangingHorRope", false);
        StateManager.instanRef.DobrjyAnim.SetBool("WalLJump", false);
        StateManager.instanRef.DobrjyAnim.SetBool("JumpLanding", false);
        StateManager.instanRef.DobrjyAnim.SetBool("GoingDown", false);
        StateManager.instanRef.DobrjyAnim.SetBool("GoingUp", false);
        StateManager.instanRef.DobrjyAnim.SetBool("Beebing", false);
        StateManager.instanRef.DobrjyAnim.SetBool("StucRopeHorEnd", false);
        StateManager.instanRef.DobrjyAnim.SetBool("stuckRope", false);
        StateManager.instanRef.DobrjyAnim.SetBool("Magnet", false);
        StateManager.instanRef.DobrjyAnim.SetBool("WallWalk", false);
        StateManager.instanRef.DobrjyAnim.SetBool("WallHanging", false);
        StateManager.instanRef.DobrjyAnim.SetBool("WaterLevel", false);
        StateManager.instanRef.DobrjyAnim.SetBool("FallMummy", false);
        StateManager.instanRef.DobrjyAnim.SetBool("FallFire", false);
        StateManager.instanRef.DobrjyAnim.SetBool("RollerBlade", false);
    }

    /// <summary>
    /// Hides the listed power objects and fires Reset on each power animator, whether or not its
    /// object was active.
    /// </summary>
    void DisableThePowersInSatrt()
    {
        foreach (GameObject theP in PowersToDisable)
        {
            if (theP.activeSelf)
            {
                theP.SetActive(false);
            }
        }

        foreach (Animator theP in PowersAnim)
        {
            theP.SetTrigger("Reset");
      
        }
    }

    void SetTheMainFallDown1122()
    {
        MainFallDown11.transform.localPosition = new Vector3(37.3f, 0, 0);
        MainFallDown22.transform.localPosition = new Vector3(-35.7f, 0, 0);
    }

    /// <summary>
    /// Invoked 5 seconds after a tutorial start. The next road is set to Water on Triple, while the
    /// entered road is marked as Damas on Mono.
    /// </summary>
    void ReverseToWater()
    {
        StateManager.instanRef.PenetratedSubRoadType = "Mono";
        StateManager.instanRef.PenetratedRoadType = "Damas";
                        StateManager.instanRef.RoadType = "Water";
                        StateManager.instanRef.SubRoadType = "Triple";
    }

    /// <summary>
    /// Sets obstacle density from LevelHard. Before the tutorial was finished, or on TASK 1: 2X or
    /// 4X gives 0.85, 6X or 8X gives 0.7. Otherwise 2X gives 0.8, 4X 0.75, 6X 0.65 and 8X 0.55. Any
    /// other LevelHard value leaves the percentage unchanged.
    /// </summary>
    void ObstaclePercentage()
    {
        if (FirstTime)
        {
            if (StateManager.instanRef.LevelHard == "2X" || StateManager.instanRef.LevelHard == "4X")
            {
                if (StateManager.instanRef.ObstaclePercentage != 0.85f)
                {
                    StateManager.instanRef.ObstaclePercentage = 0.85f;
                }
            }else if (StateManager.instanRef.LevelHard == "6X" || StateManager.instanRef.LevelHard == "8X")
            {
                if (StateManager.instanRef.ObstaclePercentage != 0.7f)
                {
                    StateManager.instanRef.ObstaclePercentage = 0.7f;
                }
            }
        }
        else if (!FirstTime)
        {
            if (StateManager.instanRef.TASK == 1)
            {
                if (StateManager.instanRef.LevelHard == "2X" || StateManager.instanRef.LevelHard == "4X")
                {
                    if (StateManager.instanRef.ObstaclePercentage != 0.85f)
                    {
                        StateManager.instanRef.ObstaclePercentage = 0.85f;
                    }
                }
                else if (StateManager.instanRef.LevelHard == "6X" || StateManager.instanRef.LevelHard == "8X")
                {
                    if (StateManager.instanRef.ObstaclePercentage != 0.7f)
                    {
                        StateManager.instanRef.ObstaclePercentage = 0.7f;
                    }
                }
            }
            else
            {
                if (StateManager.instanRef.LevelHard == "2X")
                {
                    if (StateManager.instanRef.ObstaclePercentage != 0.8f)
                    {
                        StateManager.instanRef.ObstaclePercentage = 0.8f;
                    }
                }
                else if (StateManager.instanRef.LevelHard == "4X")
                {
                    if (StateManager.instanRef.ObstaclePercentage != 0.75f)
                    {
                        StateManager.instanRef.ObstaclePercentage = 0.75f;
                    }
                }
                else if (StateManager.instanRef.LevelHard == "6X")
                {
                    if (StateManager.instanRef.ObstaclePercentage != 0.65f)
                    {
                        StateManager.instanRef.ObstaclePercentage = 0.65f;
                    }
                }
                else
                {
                    if (StateManager.instanRef.LevelHard == "8X")
                    {
                        if (StateManager.instanRef.ObstaclePercentage != 0.55f)
                        {
                            StateManager.instanRef.ObstaclePercentage = 0.55f;
                        }
                    }
                }

            }
        }
        
    }

    /// <summary>
    /// Forces a change of area on the next Changing tick. Timer at 111, or 112 after the speed
    /// check, meets the reset branch within a second.
    /// </summary>
    public void CheckForLevel5Unlock()
    {
        Timer = 111;
        StateManager.instanRef.PenetratedSubRoadType = "Mono";
    }

  /// <summary>
  /// Clears every stuck, wall, rope and fall flag on the player. It restores layer 14, a solid
  /// collider and a ground radius of 0.5, then fires the Beginings trigger so the animator starts
  /// from its opening state.
  /// </summary>
  public  void CheckForStuck()
    {
        StateManager.instanRef.DobrjyMovem.IsStuck = false;
        StateManager.instanRef.StuckInGenenral = false;
        StateManager.instanRef.DobrjyMovem.FinishPushWall = false;
        StateManager.instanRef.DobrjyMovem.IsStuckPush = false;
        StateManager.instanRef.DobrjyMovem.IsStuckWall = false;
        StateManager.instanRef.DobrjyMovem.FinishItRope = false;
        StateManager.instanRef.DobrjyMovem.FinishItRopeHor = false;
        StateManager.instanRef.DobrjyMovem.IsStuckRopeHor = false;
        StateManager.instanRef.DobrjyMovem.IsStuckWallNew = false;
        StateManager.instanRef.DobrjyMovem.IsStuckWallNewStart = false;
        StateManager.instanRef.DobrjyMovem.IsStuckWallDown = false;
        StateManager.instanRef.DobrjyMovem.Hitable = false;
        StateManager.instanRef.DobrjyMovem.GoToLeft = false;
        StateManager.instanRef.DobrjyMovem.GoToRight = false;
        StateManager.instanRef.DobrjyMovem.FallFront = false;
        StateManager.instanRef.DobrjyMovem.FallBackWard = false;
        StateManager.instanRef.DobrjyMovem.ConstantSpeed = false;
        StateManager.instanRef.DobrjyMovem.CantSlide = false;
        StateManager.instanRef.DobrjyMovem.FallFront = false;
        StateManager.instanRef.DobrjyObject.layer = 14;
        StateManager.instanRef.DobrjyMovem.cCollider.isTrigger = false;
        StateManager.instanRef.DobrjyMovem.groundRadius = 0.5f;
        StateManager.instanRef.DobrjyAnim.SetTrigger("Beginings");

    }

   /// <summary>
   /// After the tutorial the play coin is hidden and pause is shown; during the tutorial pause
   /// stays hidden.
   /// </summary>
   public void CheckForTheCoin()
    {
        if (StateManager.instanRef.NewTutorialtripleRoadDone)
        {
          

            TheCoinToPlayWith.SetActive(false);

            pauseButton.SetActive(true);
        
        }
        else
        {
            pauseButton.SetActive(false);
        }
    }

    void Pos0Change()
    {
        DamasPos0.Check();
        EgyptPos0.Check();
        MummyPos0.Check();
    }

    /// <summary>
    /// TASK below 3 gives a coin appearance value of 0.5, and 4 or above gives 0.75. TASK 3 leaves
    /// the previous value in place.
    /// </summary>
    void CoinsPersentageCheck()
    {
        if (StateManager.instanRef.TASK < 3)
        {
            StateManager.instanRef.TheValueOfApearingToCoins = 0.5f;
        }
        else if (StateManager.instanRef.TASK >= 4)
        {
            StateManager.instanRef.TheValueOfApearingToCoins = 0.75f;
        }
    }

    /// <summary>
    /// Each Make*Level method sets the rain and Plim effects and writes matching area strings into
    /// StateManager. It then switches on that area's start marker, sky and environment, which
    /// CheckStart switched off just before.
    /// </summary>
    void MakeMummyLevel()
    {   Rain.SetActive(true);
        Plim.SetActive(false);
        StateManager.instanRef.PenetratedArea = "MummyTriple";
        StateManager.instanRef.PenetratedRoadType = "Mummy";
        StateManager.instanRef.RoadType = "Mummy";
        StateManager.instanRef.PenetratedSubRoadType = "Triple";
        theMummySky.SetActive(true);

        if (!MummyStart.activeInHierarchy)
        {
            MummyStart.SetActive(true);
        }

        MummyInviroment.SetActive(true);
    }

    void MakeEgyptLevel()
    {

        Rain.SetActive(false);
        Plim.SetActive(false);
        StateManager.instanRef.PenetratedArea = "EgyptTriple";
        StateManager.instanRef.PenetratedRoadType = "Egypt";
        StateManager.instanRef.RoadType = "Egypt";
        StateManager.instanRef.PenetratedSubRoadType = "Triple";
        if (!EgyptStart.activeInHierarchy)
        {
            EgyptStart.SetActive(true);
        }
        theEgyptSky.SetActive(true);
        EgyptInviroment.SetActive(true);

    }

    void MakeWaterLevel()
    {
        Rain.SetActive(false);
        Plim.SetActive(true);
        StateManager.instanRef.PenetratedArea = "WaterTriple";
        StateManager.instanRef.PenetratedRoadType = "Water";
        StateManager.instanRef.RoadType = "Water";
        StateManager.instanRef.PenetratedSubRoadType = "Triple";
        if (!WaterStart.activeInHierarchy)
        {
            WaterStart.SetActive(true);
        }
        theWaterSky.SetActive(true);

        if (theClaudsDamas.activeSelf)
        {
            theClaudsDamas.SetActive(false);
        }

        if (!theClaudsWater.activeSelf)
        {
            theClaudsWater.SetActive(true);
        }

    }

    /// <summary>
    /// OldDamas is the only area built on the Mono sub road; both the current and entered sub road
    /// types are set to Mono.
    /// </summary>
    void MakeOldDamasLevel()
    {

        Rain.SetActive(false);
        Plim.SetActive (false);
        StateManager.instanRef.PenetratedArea = "OldDamasMono";
        StateManager.instanRef.PenetratedRoadType = "OldDamas";
        StateManager.instanRef.RoadType = "OldDamas";
        StateManager.instanRef.SubRoadType = "Mono";
        StateManager.instanRef.PenetratedSubRoadType = "Mono";
        EnableOldDamasScene();

        if (!OldDamasStart.activeInHierarchy)
        {
            OldDamasStart.SetActive(true);
        }
        theWaterSky.SetActive(true);

        if (!theClaudsDamas.activeSelf)
        {
            theClaudsDamas.SetActive(true);
        }

        if (theClaudsWater.activeSelf)
        {
            theClaudsWater.SetActive(false);
        }
        DamasInviroment.SetActive(true);

    }

    void MakeDamasLevel()
    {

        Rain.SetActive(false);
        Plim.SetActive(false);
        // Damas also runs the old Damas scroller check before switching on the shared Damas
        // environment, water sky and Damas clouds.
        EnableOldDamasScene();
        StateManager.instanRef.PenetratedArea = "DamasTriple";
        StateManager.instanRef.PenetratedRoadType = "Damas";
        StateManager.instanRef.RoadType = "Damas";
        StateManager.instanRef.PenetratedSubRoadType = "Triple";

        if (!DamasStart.activeInHierarchy)
        {
            DamasStart.SetActive(true);
        }
        DamasInviroment.SetActive(true);
        theWaterSky.SetActive(true);

        if (!theClaudsDamas.activeSelf)
        {
            theClaudsDamas.SetActive(true);
        }

        if (theClaudsWater.activeSelf)
        {
            theClaudsWater.SetActive(false);
        }
    }

}

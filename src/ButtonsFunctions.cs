/*
 * Main-menu controller that fills the shared StateManager with references to the player object and
 * its components, picks the display language, and resets per-run state before each play. The UI
 * buttons call its public methods to open panels, switch language, open store and web pages, and
 * save and quit. Menu buttons that only set Trigger rely on the next Update to play the click
 * sound once. CheckForPannels and CheckForCanUpgrade decide which promotional or upgrade panel
 * appears, using random draws and the stored power levels and angel count.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ButtonsFunctions : MonoBehaviour
{
    public SplashDisable TheSplachManager;

    public GameObject AudioSound;
    public bool Trigger;

    public GameObject UpgradePanel;
    public GameObject ReviewPanel;
    public GameObject canUpgradePanel;
    public GameObject StorePanel;
    public GameObject LogInPanel;
    public bool[] ArrayBool;
    public bool[] ArrayBoolForInvites;
    public bool CheckBool;
    public bool CheckBoolforInvite;
    public GameObject InvitePanel;

    public List<int> PowersList ;

    Ping pingMasterServer;

    public GameObject TheFivehund;

    public GameObject Dobarji;

    public FreeStoreUI TheFreeStore;

    public bool ShowTheAdd;
    /// <summary>
    /// Caches the player object's components in StateManager so other scripts can reach them
    /// without searching. The tagged sound objects must exist in the scene, or the lookups fail
    /// here.
    /// </summary>
    public void Awake()
    {
        StateManager.instanRef.DobrjyObject = Dobarji;
        StateManager.instanRef.DobrjyAnim = Dobarji.GetComponent<Animator>();
        StateManager.instanRef.DobrjyMovem = Dobarji.GetComponent<MovementController>();
        StateManager.instanRef.DobrjyRigid = Dobarji.GetComponent<Rigidbody>();
        StateManager.instanRef.DobrjyCollider = Dobarji.GetComponent<CapsuleCollider>();
        StateManager.instanRef.DobrjyPowers = Dobarji.GetComponent<PowersTimers>();
        StateManager.instanRef.AngelCollectTrigSound = GameObject.FindGameObjectWithTag("AngelCollectSound").GetComponent<AudioEnabl>();
        StateManager.instanRef.ObstacleTrigSound = GameObject.FindGameObjectWithTag("LosingSound");

        // A stored count of zero is raised to one. Any other value, including a negative one, is
        // left as it is.
        if (StateManager.instanRef.Hearts == 0)
        {
            StateManager.instanRef.Hearts = 1;
        }

        // With no explicit choice, the language follows the device: Arabic when the system
        // language is Arabic, English otherwise. An explicit choice wins, and a stored "Syrian"
        // choice maps to "Arabic" at startup. Any other stored string leaves CurrentLanguage
        // unchanged.
        if (!StateManager.instanRef.ChosenLanguageBool)
        {
            if (Application.systemLanguage != SystemLanguage.Arabic)
            {
                StateManager.instanRef.CurrentLanguage = "English";
            }
            else if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                StateManager.instanRef.CurrentLanguage = "Arabic";
            }
        }
        else if (StateManager.instanRef.ChosenLanguageBool)
        {
            if (StateManager.instanRef.ChosenLanguageString == "English")
            {
                StateManager.instanRef.CurrentLanguage = "English";
            }
            else if (StateManager.instanRef.ChosenLanguageString == "Arabic" || StateManager.instanRef.ChosenLanguageString == "Syrian")
            {
                StateManager.instanRef.CurrentLanguage = "Arabic";
            }
        }
    }
    private void Start()
    {
        StartThePlaying();

    }
    /// <summary>
    /// Clears the power-up flags, counters and play-state flags, restores the time scale to 1 and
    /// sets the mode to "Menue". Then it refreshes the connection flag and the current task, and
    /// may grant a pending 500-angel bonus.
    /// </summary>
    public void StartThePlaying()
    {
        //values of power to restart and in game play state 
        StateManager.instanRef.ZoomForDeath = false;
        StateManager.instanRef.Power_bool_DoubleAngel = false;
        StateManager.instanRef.Power_bool_DoubleJump = false;
        StateManager.instanRef.Power_bool_HighJump = false;
        StateManager.instanRef.Power_bool_Magnet = false;
        StateManager.instanRef.Power_bool_Protect = false;
        StateManager.instanRef.LostCounter = false;
        StateManager.instanRef.FallDoWnState = false;
        StateManager.instanRef.StuckInGenenral = false;
        StateManager.instanRef.CameraStopInX = false;
        StateManager.instanRef.CounterToPlay = false;
        Time.timeScale = 1;
        StateManager.instanRef.NewDistance = 0;
        StateManager.instanRef.NewAngels = 0;
        StateManager.instanRef.Played = false;
        StateManager.instanRef.NewDistance = 0;
        StateManager.instanRef.HighScoreBool = false;
        StateManager.instanRef.LevelHard = "Easy";
        StateManager.instanRef.beforNight = false;
        StateManager.instanRef.Check1 = false;
        StateManager.instanRef.Check2 = false;
        StateManager.instanRef.Check3 = false;
        StateManager.instanRef.ContinuePlaying = false;
        StateManager.instanRef.videoWatched = false;
        StateManager.instanRef.thePosYstateOldDamas = string.Empty;
        StateManager.instanRef.PlayMenueState = "Menue";


        CheckConnectionToMasterServer();
        CheckForCurrentTask();

        Trigger = false;

        // The flag is cleared before the angels are added, so one request pays out 500 only once.
        if (StateManager.instanRef.addtheAngels == true)
        {
            StateManager.instanRef.addtheAngels = false;
            StateManager.instanRef.AllAngels += 500;
            TheFivehund.GetComponent<Animator>().SetTrigger("Start");
        }
    }
    /// <summary>
    /// Sets TASK to the 1-based position of the first Level entry that is neither 0 nor 4. With
    /// Level = [4, 4, 2, 0], TASK becomes 3. If every entry is 0 or 4, TASK keeps its previous
    /// value.
    /// </summary>
    void CheckForCurrentTask()
    {
        foreach (int Task in StateManager.instanRef.Level)
        {
            if (Task != 0)
            {
                if (Task != 4)
                {
                    // Every earlier entry is 0 or 4 and this one is neither, so IndexOf finds this
                    // same position.
                    StateManager.instanRef.TASK = StateManager.instanRef.Level.IndexOf(Task) + 1;
                    break;

                }
            }
        }
    }



    void Update()
    {
        // The same bonus check also runs every frame, so a request set after Start still pays out,
        // once, as soon as it appears.
        if (StateManager.instanRef.addtheAngels == true)
        {
            StateManager.instanRef.addtheAngels = false;
            StateManager.instanRef.AllAngels += 500;

            TheFivehund.GetComponent<Animator>().SetTrigger("Start");
        }

        // Navigation methods set Trigger. The next frame plays the click sound through AudioEnabl
        // once and clears the flag.
        if (Trigger)
        {
            AudioSound.GetComponent<AudioEnabl>().TurnOn();
            Trigger = false;
        }
    }

    public void GoToSettings()
    {
        
    }

    public void GoToNullFromSettings()
    {
        Trigger = true;
    }
    public void GoToUpGrades()
    {
        UpgradePanel.SetActive(true);
        Trigger = true;
    }
    /// <summary>
    /// Only sets the flags read by the play scene. It loads no scene itself.
    /// </summary>
    public void GoToPlay()
    {
        StateManager.instanRef.NumberToWatch = 1;
        StateManager.instanRef.showTaskInPlayScene = true;
    }
    public void GoToPlayFromTask()
    {
        // Application.LoadLevel finishes loading at the end of the frame, so the assignments below
        // still take effect before the switch.
        Application.LoadLevel(2);
        StateManager.instanRef.NumberToWatch = 1;
        StateManager.instanRef.showTaskInPlayScene = false;
    }

    public void GoToObjectives()
    {
        Trigger = true;
    }

    public void GoToNull()
    {
        Trigger = true;
        UpgradePanel.SetActive(false);
    }

    /// <summary>
    /// Marks the review as done both in the saved state and in the store UI. It saves before
    /// opening the store page, so the flags are stored even if the app goes to the background. Each
    /// platform gets its own store URL, and any other platform opens a web page.
    /// </summary>
    public void YesToReview()
    {
        
        StateManager.instanRef.ReviewCheck = true;

        TheFreeStore.InReviewState = true;

        TheFreeStore.ReviewDone = true;
        StateManager.instanRef.Save();
         if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("market://details?id=APP_PACKAGE_ID");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("itms-apps://itunes.apple.com/app/idAPP_STORE_ID");
        }
         else
        {
            Application.OpenURL("https://www.google.com");
        }
    }
    public void GoToCredits()
    {
        Trigger = true;
    }

    public void GoToDonation()
    {
        Trigger = true;
    }
    public void GoToAudio()
    {
        Trigger = true;
    }

    public void LanguageIsEnglish()
    {
        StateManager.instanRef.CurrentLanguage = "English";
        StateManager.instanRef.ChosenLanguageBool = true;
        StateManager.instanRef.ChosenLanguageString = "English";
    }
    public void LanguageIsArabic()
    {

        StateManager.instanRef.CurrentLanguage = "Arabic";
        StateManager.instanRef.ChosenLanguageBool = true;
        StateManager.instanRef.ChosenLanguageString = "Arabic";
        }
    /// <summary>
    /// Unlike the other two choices, this one stores "Syrian" as CurrentLanguage for the session.
    /// Awake maps it back to "Arabic" on the next start.
    /// </summary>
    public void LanguageIsSyria()
    {
        StateManager.instanRef.CurrentLanguage = "Syrian";
        StateManager.instanRef.ChosenLanguageBool = true;
        StateManager.instanRef.ChosenLanguageString = "Syrian";
        
    }

    public void CloseGame()
    {

        StateManager.instanRef.Save();
        Application.Quit();
    }


    /// <summary>
    /// English opens the English page, and Arabic or Syrian opens the Arabic page. Any other value
    /// opens nothing.
    /// </summary>
    public void DonationLink()
    {
        if (StateManager.instanRef.CurrentLanguage == "English")//english
        {
            Application.OpenURL("http://www.studio-site.example/en/game/donation.html");
        }
        else if (StateManager.instanRef.CurrentLanguage == "Arabic" || StateManager.instanRef.CurrentLanguage == "Syrian")
        {
            Application.OpenURL("http://www.studio-site.example/ar/game/donation.html");

        }
    }

    void CheckConnectionToMasterServer()
    {
        // Only carrier data or a local network counts as connected. This reads the device's
        // reachability and does not check that any server actually answers.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            StateManager.instanRef.IsTherInternet = true;
            
        }
        else
        {
            StateManager.instanRef.IsTherInternet = false;

        }

    }

  
    public void Privacy()
    {
        Application.OpenURL("http://www.game-site.example/ppolicy/");
    }
    public void DubarjiLink()
    {
        Application.OpenURL("http://www.game-site.example/");
    }

    
    /// <summary>
    /// Panels are offered only after the triple-road tutorial is done. The chain shows at most one
    /// panel per call. Each branch draws a fresh Random.value, so later panels appear less often.
    /// The review panel needs at least 6 reviewer counts, no prior review and no permanent disable,
    /// plus a draw of at least 0.7.
    /// </summary>
    public void CheckForPannels()
    {

        if (StateManager.instanRef.NewTutorialtripleRoadDone == true)
        {
            if (StateManager.instanRef.ReviewerCounter >= 6 && StateManager.instanRef.ReviewCheckAlwaysDisable == false && StateManager.instanRef.ReviewCheck == false && Random.value >= 0.7f)
            {
                ReviewPanel.SetActive(true);
            }
            else if (Random.value > 0.7f && StateManager.instanRef.FirstTimeToLoginDone == false)
            {
                LogInPanel.SetActive(true);
            }
            else if (Random.value > 0.7f)
            {
                StorePanel.SetActive(true);
            }

            else if (Random.value > 0.7f)
            {
                canUpgradePanel.SetActive(true);

            }
             else if (Random.value > 0.7f && StateManager.instanRef.didSignInToGoogle == false)
            {
                SignInPanel.SetActive(true);
            }
        }
        // The ad flag only goes from false to true here and is never reset in this class.
        if (ShowTheAdd == false)
        {
            ShowTheAdd = true;
        }
    }
    /// <summary>
    /// Assigned in the inspector. CheckForPannels uses it for the last choice in the chain.
    /// </summary>
    public GameObject SignInPanel;
    public void CheckForCanUpgrade()
    {
        // Refilled on each call, so only the current levels count.
        PowersList.Clear();
        PowersList.Add(StateManager.instanRef.Power_Level_DoubleAngel);
        PowersList.Add(StateManager.instanRef.Power_Level_DoubleJump);
        PowersList.Add(StateManager.instanRef.Power_Level_HighJump);
        PowersList.Add(StateManager.instanRef.Power_Level_Magnet);
        PowersList.Add(StateManager.instanRef.Power_Level_Protect);

        // The upgrade panel opens if the angel count covers 1000 times the level of any power. For
        // example, with a power at level 2 and 2500 angels, 2500 >= 2000, so the panel opens. A
        // power at level 0 has a threshold of 0. Nothing here ever hides the panel again.
        foreach (int powerLevel in PowersList)
        {
            if (StateManager.instanRef.AllAngels >= (powerLevel * 1000))
            {
                canUpgradePanel.SetActive(true);

            }
        }

    }
    
}

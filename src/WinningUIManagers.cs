/*
 * Drives the win screen for the current task, whose stage StateManager keeps in Level[TASK - 1]
 * (values 1 to 4, with Level[9] == 4 handled separately). Enabling it plays the win sound, clears
 * the texts, greys out and disables both play buttons, then lays out the three step buttons and
 * the start panel for the stored stage. Win, Unlock, EnablePlayButton and the panel methods are
 * public entry points that play the step animations, switch to the end panel and re-enable a play
 * button. Disabling it sends an analytics event with a level number derived from the same state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class WinningUIManagers : MonoBehaviour
{
    public Image MarkWin;
    public Sprite WonSprite, PlayingSprite;
    /// <summary>
    /// One-shot flag read by EnablePlayButton: when true, the second play button is used and the
    /// flag is cleared.
    /// </summary>
    public bool NewLevelUnlocked;
    //All Tasks
    public GameObject FinishedAllTask1, FinishedAllTask2;
    public GameObject DidntFinishTheTasks1, DidntFinishTheTasks2;

    //Texts
    public GameObject theTextDidntFinish;
    public GameObject theTextFinish;

    //Cinema
    public Animator ClaudsCinema;
    public GameObject ChangeView;

    //Start
    public GameObject PlayButton;
    public Animator PlayButtonAnim1;
    public Animator PlayButtonAnim2;
    public Image PlayButtonImage, PlayButtonImage2;
    public Button PlayButtonButton, PlayButtonButton2;
    public Image PlayButtonImageChild, PlayButtonImageChild2;
    public GameObject LevelNewPlayButton, GreenLight;

    //Animations
    public GameObject ButtonA;
    public Animator ButtonAanim;
    public GameObject ButtonB;
    public Animator ButtonBanim;
    public GameObject ButtonC;
    public Animator ButtonCanim;
    public Image Mask1;
    public Image Mask2;
    public Image Mask3;

    //Texts
    public GameObject TaskTextsOrigin;
    public GameObject TaskTextsMinus;

    //Materials
    public Material SprityDiffuse, SprityTransParent;


    //Panels
    public GameObject StartPanel;
    public GameObject FinishedTaskCompleted;
    public GameObject FinishedLevelCompleted;
    public GameObject StartPanelFirstStep;
    public GameObject StartPanelSecondStep;
    public GameObject StartPanelThird;

    public GameObject EndPanel;
    public GameObject EndPanelFirstStep;
    public GameObject EndPanelSecondStep;
    public GameObject EndPanelThird;



    /// <summary>
    /// Shows theTextFinish and hides theTextDidntFinish when Level[9] is 4, and does the reverse
    /// for any other value.
    /// </summary>
    public void CheckForTextsFinished()
    {
        if (StateManager.instanRef.Level[9] == 4)
        {
            if (theTextDidntFinish.activeSelf)
            {
                theTextDidntFinish.SetActive(false);
            }
            if (!theTextFinish.activeSelf)
            {
                theTextFinish.SetActive(true);
            }
        }
        else if (StateManager.instanRef.Level[9] != 4)
        {
            if (!theTextDidntFinish.activeSelf)
            {
                theTextDidntFinish.SetActive(true);
            }
            if (theTextFinish.activeSelf)
            {
                theTextFinish.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides both result texts; OnEnable does the same at its start.
    /// </summary>
    public void DisableTheTexts()
    {
        if (theTextFinish.activeSelf)
        {
            theTextFinish.SetActive(false);
        }
        if (theTextDidntFinish.activeSelf)
        {
            theTextDidntFinish.SetActive(false);
        }
    }

    void OnEnable()
    {
        // Turning the play-button Animators off before the buttons are greyed keeps them from
        // animating until EnablePlayButton turns the matching one back on.
        if (PlayButtonAnim1.enabled)
        {
            PlayButtonAnim1.enabled = false;
        }
        if (PlayButtonAnim2.enabled)
        {
            PlayButtonAnim2.enabled = false;
        }
        //Sounds
        StateManager.instanRef.TheListOfSounds.WonTheStep.Play();
       
        if (theTextFinish.activeSelf)
        {
            theTextFinish.SetActive(false);
        }
        if (theTextDidntFinish.activeSelf)
        {
            theTextDidntFinish.SetActive(false);
        }
        MarkWin.sprite = WonSprite;
        if(FinishedAllTask2.activeInHierarchy)
        {
            FinishedAllTask2.SetActive(false);
        }
        if (!PlayButton.activeSelf)
            PlayButton.SetActive(true);
        // The transparent material plus disabled Button components leave both play buttons visible
        // but unclickable until EnablePlayButton swaps in SprityDiffuse.
        PlayButtonImage.material = SprityTransParent;
        PlayButtonImageChild.material = SprityTransParent;
        PlayButtonImage2.material = SprityTransParent;
        PlayButtonImageChild2.material = SprityTransParent;
        PlayButtonButton.enabled = false;
        PlayButtonButton2.enabled = false;
        LevelNewPlayButton.SetActive(false);
        // CheckAtStart must run last, after the resets above, because it sets the step buttons and
        // panels from the current state.
        CheckAtStart();
    }

    /// <summary>
    /// A Level[9] of 4 shows FinishedAllTask1 and hides DidntFinishTheTasks1; any other value does
    /// the reverse. DidntFinishTheTasks2 is activated in both branches.
    /// </summary>
    private void DidFinishAllTasks()
    {
        if (StateManager.instanRef.Level[9] == 4)
        {
            if (!FinishedAllTask1.activeInHierarchy)
            {
                FinishedAllTask1.SetActive(true);
            }
            if (!FinishedAllTask1.activeInHierarchy)
            {
                FinishedAllTask1.SetActive(true);
            }
            if (DidntFinishTheTasks1.activeInHierarchy)
            {
                DidntFinishTheTasks1.SetActive(false);
            }
            if (!DidntFinishTheTasks2.activeInHierarchy)
            {
                DidntFinishTheTasks2.SetActive(true);
            }
        }
        else
        {
            if(FinishedAllTask1.activeInHierarchy)
            {
                FinishedAllTask1.SetActive(false);
            }
            if (FinishedAllTask1.activeInHierarchy)
            {
                FinishedAllTask1.SetActive(false);
            }
            if (!DidntFinishTheTasks1.activeInHierarchy)
            {
                DidntFinishTheTasks1.SetActive(true);
            }
            if (!DidntFinishTheTasks2.activeInHierarchy)
            {
                DidntFinishTheTasks2.SetActive(true);
            }
        }
    }
    public void StartCinemaClauds()
    {
        ClaudsCinema.SetTrigger("Start");
    }

    void Update()
    { 
    }

    /// <summary>
    /// With NewLevelUnlocked set, the regular play button is hidden and LevelNewPlayButton is shown
    /// and made clickable with its Animator on; otherwise the regular button gets that treatment
    /// and LevelNewPlayButton is hidden. The flag is cleared, so the next call takes the regular
    /// path unless it is set again.
    /// </summary>
    public void EnablePlayButton()
    {
        if (NewLevelUnlocked)
        {
            if (!PlayButtonAnim2.enabled)
            {
                PlayButtonAnim2.enabled = true;
            }
            PlayButton.SetActive(false);
            LevelNewPlayButton.SetActive(true);
            NewLevelUnlocked = false;
            PlayButtonImage2.material = SprityDiffuse;
            PlayButtonImageChild2.material = SprityDiffuse;
            PlayButtonButton2.enabled = true;
        }
        else
        {
            if(!PlayButtonAnim1.enabled)
            {
                PlayButtonAnim1.enabled = true;
            }
            if (!PlayButton.activeSelf)
                PlayButton.SetActive(true);
            PlayButtonButton.enabled = true;
            PlayButtonImage.material = SprityDiffuse;
            PlayButtonImageChild.material = SprityDiffuse;
            if (LevelNewPlayButton.activeSelf)
                LevelNewPlayButton.SetActive(false);
        }
    }
    public void GreenLightFun()
    {
    }
    /// <summary>
    /// Acts only when the current task's entry is 1: below task 10 it swaps to TaskTextsMinus, and
    /// at task 10 it keeps the original texts. Other entries leave both objects as they are.
    /// </summary>
    public void TaskTextMinus()
    {
        if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 1)
        {
            if (StateManager.instanRef.TASK < 10)
            {
                TaskTextsOrigin.SetActive(false);
                TaskTextsMinus.SetActive(true);
            }
            else
            {
                TaskTextsOrigin.SetActive(true);
                TaskTextsMinus.SetActive(false);
            }
        }
    }

    public void TaskTextOrigen()
    {
        TaskTextsOrigin.SetActive(true);
        TaskTextsMinus.SetActive(false);
    }

    /// <summary>
    /// Maps the stored stage to which of the three step buttons is scaled to 1 and which to 0.7,
    /// with matching Animator triggers and masks. Entry 2 puts A in play with B and C locked, 3
    /// marks A won and B in play, and 1 (or task 10 at 4) marks A and B won and C in play. An entry
    /// of 4 below task 10 matches no branch and leaves the buttons untouched.
    /// </summary>
    private void CheckAtStart()
    {
        StartPanelFun();
        if ((StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 1) || ((StateManager.instanRef.TASK == 10) && (StateManager.instanRef.Level[9] == 4)))
        {
            ButtonB.transform.localScale = new Vector2(0.7f, 0.7f);
            ButtonC.transform.localScale = new Vector2(1f, 1f);
            ButtonA.transform.localScale = new Vector2(0.7f, 0.7f);
            ButtonAanim.SetTrigger("Won");
            ButtonBanim.SetTrigger("Won");
            ButtonCanim.SetTrigger("Playing");
            Mask1.enabled = false;
            Mask2.enabled = false;
            Mask3.enabled = false;
        }
        else if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 2)
        {
            ButtonB.transform.localScale = new Vector2(0.7f, 0.7f);
            ButtonA.transform.localScale = new Vector2(1f, 1f);
            ButtonC.transform.localScale = new Vector2(0.7f, 0.7f);
            Mask3.enabled = true;
            ButtonAanim.SetTrigger("Playing");
            ButtonBanim.SetTrigger("Locked");
            ButtonCanim.SetTrigger("Locked");
            Mask1.enabled = false;
            Mask2.enabled = true;
        }
        else if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 3)
        {
            ButtonA.transform.localScale = new Vector2(0.7f, 0.7f);
            ButtonB.transform.localScale = new Vector2(1f, 1f);
            ButtonC.transform.localScale = new Vector2(0.7f, 0.7f);
            ButtonAanim.SetTrigger("Won");
            ButtonBanim.SetTrigger("Playing");
            ButtonCanim.SetTrigger("Locked");
            Mask1.enabled = false;
            Mask2.enabled = false;
            Mask3.enabled = true;
        }

    }

    /// <summary>
    /// Fires Win on the button that CheckAtStart marked as in play: C for entry 1 below task 10 or
    /// for task 10 at 4, A for 2, and B for 3. Task 10 with entry 1 matches none of these and fires
    /// nothing.
    /// </summary>
    public void Win()
    {
        if (( ((StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 1) && ((StateManager.instanRef.TASK < 10)))) ||  ((StateManager.instanRef.TASK == 10) && (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 4)))
        {
            ButtonCanim.SetTrigger("Win");
        }
        else if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 2)
        {
            ButtonAanim.SetTrigger("Win");
        }
        else if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 3)
        {
            ButtonBanim.SetTrigger("Win");
        }
    }
    void OnDisable()
    {

        #region EndAnalytics
        // The event numbers levels three per task: TASK 2 with entry 3 gives (2 - 1) * 3 + 3 - 1 =
        // 5, and TASK 1 with entry 1 gives 0.
        int snippet = ((StateManager.instanRef.TASK) - 1) * 3 
            + StateManager.instanRef.Level[StateManager.instanRef.TASK - 1]
            - 1;
        Debug.Log("TheLevels " + snippet);
        // The payload adds Hearts, AllAngels under the key coins, and ReviewerCounter alongside
        // the computed level number.
        Analytics.CustomEvent("Level Start", new Dictionary<string, object>
        {
            { "levelnumber", snippet },
            {"Hearts", StateManager.instanRef.Hearts},
            {"coins", StateManager.instanRef.AllAngels},
            {"ReviewerCounter",StateManager.instanRef.ReviewerCounter }
        });
        #endregion
    }
    /// <summary>
    /// Switches the screen to its end state: playing sprite, original task texts, end panel and
    /// all-tasks objects, then plays Unlock on one step button and enlarges it. Entry 1 unlocks A
    /// and locks B and C, 2 unlocks B, and 3 unlocks C; the Level[9] check is reached only when the
    /// entry is none of these.
    /// </summary>
    public void Unlock()
    {
        MarkWin.sprite = PlayingSprite;
        TaskTextOrigen();
        EndPanelFun();
        DidFinishAllTasks();
        if ((StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 1))
        {
            ButtonAanim.SetTrigger("Unlock");
            Mask1.enabled = false;
            ButtonCanim.SetTrigger("Locked");
            ButtonBanim.SetTrigger("Locked");
            ButtonC.transform.localScale = new Vector2(0.7f, 0.7f);
            ButtonA.transform.localScale = new Vector2(1f, 1f);
            ButtonB.transform.localScale = new Vector2(0.7f, 0.7f);
        }
        else if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 2)
        {
            ButtonBanim.SetTrigger("Unlock");
            Mask2.enabled = false;
            ButtonC.transform.localScale = new Vector2(0.7f, 0.7f);
            ButtonB.transform.localScale = new Vector2(1f, 1f);
            ButtonA.transform.localScale = new Vector2(0.7f, 0.7f);
        }
        else if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 3)
        {
            ButtonCanim.SetTrigger("Unlock");
            Mask3.enabled = false;
            ButtonB.transform.localScale = new Vector2(0.7f, 0.7f);
            ButtonC.transform.localScale = new Vector2(1f, 1f);
            ButtonA.transform.localScale = new Vector2(0.7f, 0.7f);
        }
        
        else if(StateManager.instanRef.Level[9]==4)
        {
            FinishedAllTask2.SetActive(true);
            DidntFinishTheTasks2.SetActive(true);
        }
    }
    /// <summary>
    /// StartCoroutine by name needs AfterLevelWon to be a coroutine on the DobrjyMovem component; a
    /// renamed method fails only at run time.
    /// </summary>
    public void DubarjiLiving()
    {
        StateManager.instanRef.DobrjyMovem.StartCoroutine("AfterLevelWon");
    }

    /// <summary>
    /// Shows the start panel in place of the end panel. Entry 1 shows FinishedTaskCompleted and the
    /// third step; other entries show FinishedLevelCompleted and pick a step: 3 gives the second, 2
    /// the first, and a Level[9] of 4 overrides both with the third.
    /// </summary>
    public void StartPanelFun()
    {
        EndPanel.SetActive(false);
        StartPanel.SetActive(true);
        if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 1)
        {
            FinishedTaskCompleted.SetActive(true);
            FinishedLevelCompleted.SetActive(false);
            StartPanelThird.SetActive(true);
            StartPanelSecondStep.SetActive(false);
            StartPanelFirstStep.SetActive(false);
        }
        else
        {
            FinishedLevelCompleted.SetActive(true);
            FinishedTaskCompleted.SetActive(false);
            // For an entry of 3, the second step stays on because the lines below only clear the
            // first and third. An entry outside 2 and 3 leaves the second step as it was unless
            // Level[9] is 4.
            if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 3)
            {
                StartPanelSecondStep.SetActive(true);
            }
            StartPanelFirstStep.SetActive(false);
            StartPanelThird.SetActive(false);
            if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 2)
            {
                StartPanelFirstStep.SetActive(true);
                StartPanelSecondStep.SetActive(false);
                StartPanelThird.SetActive(false);
            }
            if (StateManager.instanRef.Level[9] == 4)
            {
                StartPanelFirstStep.SetActive(false);
                StartPanelSecondStep.SetActive(false);
                StartPanelThird.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides the start panel and both completion banners, and shows EndPanel only when Level[9] is
    /// not 4, otherwise leaving it as it was. Entry 1 shows the first end step, 2 the second and 3
    /// the third.
    /// </summary>
    public void EndPanelFun()
    {
        if (StateManager.instanRef.Level[9] != 4)
        {
            EndPanel.SetActive(true);
        }

        StartPanel.SetActive(false);
        FinishedTaskCompleted.SetActive(false);
        FinishedLevelCompleted.SetActive(false);
        if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 1)
        {
            EndPanelFirstStep.SetActive(true);
            EndPanelSecondStep.SetActive(false);
            EndPanelThird.SetActive(false);
        }
        else
        {
            if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 3)
            {
                EndPanelThird.SetActive(true);
            }
            EndPanelFirstStep.SetActive(false);
            EndPanelSecondStep.SetActive(false);

            if (StateManager.instanRef.Level[(StateManager.instanRef.TASK) - 1] == 2)
            {
                EndPanelSecondStep.SetActive(true);
                EndPanelThird.SetActive(false);
                EndPanelFirstStep.SetActive(false);
            }
        }
    }

}

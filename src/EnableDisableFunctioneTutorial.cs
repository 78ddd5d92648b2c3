/*
 * Runs one tutorial step per trigger. On entry, a step without EnableTask slows the game to a
 * thousandth of normal speed, unlocks one player action and shows its panel. A matching
 * DisableThePanel method, polled every 0.05 s, hides that panel once timeScale is exactly 1 again.
 * The task step acts on exit instead: it unlocks all four actions, marks the triple-road tutorial
 * done, shows the pause button and switches the jump and slide panels to their transparent look.
 */
using UnityEngine;

public class EnableDisableFunctioneTutorial : MonoBehaviour {

    public bool EnableJump;
    public bool EnableSlide;
    public bool EnableRoadUp;
    public bool EnableRoadDown;
    public bool EnableTask;

    public GameObject ThePanelJump;
    public GameObject ThePanelJumpTransparent;
    public GameObject ThePanelJumpSolid;
    public GameObject ThePanelSlide;
    public GameObject ThePanelSlideTransparent;
    public GameObject ThePanelSlideSolid;
    public GameObject ThePanelRoadUp;
    public GameObject ThePanelRoadDown;
    public Animator theJumpAnim;
    public Animator LetsPlayAnim;
    public GameObject pauseButton;

    public GameObject JumpPointer;
    public GameObject SlidePointer;
    // Use this for initialization
    void Start () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            if(!EnableTask)
            {
                // At 0.001, one real second advances game time by only 1 ms.
                Time.timeScale = 0.001f;
            }
            // Only the first set flag, checked in the order jump, slide, road up, road down, is
            // acted on.
            if(EnableJump)
            {
                JumpPointer.SetActive (true);
                // Unscaled mode keeps the pointer animating while game time is almost frozen.
                JumpPointer.gameObject.GetComponent<Animator>().updateMode = AnimatorUpdateMode.UnscaledTime;
                theJumpAnim.enabled = true;
                StateManager.instanRef.DobrjyMovem.DisabledJump = false;
                ThePanelJump.SetActive(true);
                ThePanelJumpSolid.SetActive(true);
                ThePanelJumpTransparent.SetActive(false);
                // A delay of 0 runs the first check right away. The checks keep repeating until
                // timeScale is back to 1.
                InvokeRepeating("DisableThePanel1", 0, 0.05f);
                theJumpAnim.SetBool("Playing", true);

            }
            else if(EnableSlide)
            {
                StateManager.instanRef.DobrjyMovem.DisabledSlide = false;
                ThePanelSlide.SetActive(true);
                SlidePointer.SetActive(true);
                SlidePointer.gameObject.GetComponent<Animator>().updateMode = AnimatorUpdateMode.UnscaledTime;
                ThePanelSlideTransparent.SetActive(false);
                ThePanelSlideSolid.SetActive(true);
                InvokeRepeating("DisableThePanel2", 0, 0.05f);
                // The slide step sets Playing on theJumpAnim, the same animator the jump step
                // uses.
                theJumpAnim.SetBool("Playing", true);
            }
            else if (EnableRoadUp)
            {
                StateManager.instanRef.DobrjyMovem.DisabledRoadUp = false;
                ThePanelRoadUp.SetActive(true);
                InvokeRepeating("DisableThePanel3", 0, 0.05f);
            }
            else if (EnableRoadDown)
            {
                StateManager.instanRef.DobrjyMovem.DisabledRoadDown = false;
                ThePanelRoadDown.SetActive(true);
                InvokeRepeating("DisableThePanel4", 0, 0.05f);
            }
        }

    }

    /// <summary>
    /// Stops its own polling once normal speed returns. The exact comparison with 1 means any other
    /// restored speed leaves the panel shown.
    /// </summary>
    void DisableThePanel1()
    {
        if (Time.timeScale == 1)
        {
            JumpPointer.SetActive(false);
            theJumpAnim.SetBool("PlayingNew", false);
            CancelInvoke("DisableThePanel1");
            ThePanelJump.SetActive(false);
        }
    }
    void DisableThePanel2()
    {
        if (Time.timeScale == 1)
        {
            SlidePointer.SetActive(false);
            ThePanelSlide.SetActive(false);
            theJumpAnim.SetBool("PlayingNew", false);
            CancelInvoke("DisableThePanel2");
        }
    }
    void DisableThePanel3()
    {
        if (Time.timeScale == 1)
        {
            ThePanelRoadUp.SetActive(false);
            CancelInvoke("DisableThePanel3");
        }

    }
    void DisableThePanel4()
    {
        if (Time.timeScale == 1)
        {
            ThePanelRoadDown.SetActive(false);
            CancelInvoke("DisableThePanel4");
        }

    }
    /// <summary>
    /// Only a task step reacts to the player leaving. EnableTask is cleared so this block runs
    /// once.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            if(EnableTask)
            {
                LetsPlayAnim.enabled = true;
                StateManager.instanRef.DobrjyMovem.DisabledRoadDown = false;
                StateManager.instanRef.DobrjyMovem.DisabledRoadUp = false;
                StateManager.instanRef.DobrjyMovem.DisabledSlide = false;
                StateManager.instanRef.DobrjyMovem.DisabledJump = false;
                StateManager.instanRef.NewTutorialtripleRoadDone = true;
                pauseButton.SetActive(true);
                EnableTask = false;
                // Hides the road panels and keeps the jump and slide panels shown, each swapped
                // from its solid to its transparent child.
                ThePanelRoadDown.SetActive(false);
                ThePanelRoadUp.SetActive(false);
                ThePanelSlide.SetActive(true);
                ThePanelJump.SetActive(true);
                ThePanelSlideTransparent.SetActive(true);
                ThePanelSlideSolid.SetActive(false);
                ThePanelJumpSolid.SetActive(false);
                ThePanelJumpTransparent.SetActive(true);
                theJumpAnim.SetBool("Playing", true);
                LetsPlayAnim.SetBool("Playing", true);
            }
        }
    }
}

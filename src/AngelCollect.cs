/*
 * Collects one coin by polling the player's position rather than using physics contacts. Check
 * runs on a repeat that the coin group scripts start; it tests whether this object lies inside a
 * box around StateManager's player object, and a hit calls GotTheCoin. trigger guards collection
 * and triggerForFollow guards the magnet pull, which hands movement to the AngelsFollow component.
 * Each enable re-arms both flags and returns the coin to the local position stored in Start.
 */
using UnityEngine;
/// <summary>
/// Start and OnEnable also run in the editor, so the layer and the stored position are applied
/// while editing too.
/// </summary>
[ExecuteInEditMode]
public class AngelCollect : MonoBehaviour
{
    public AngelsFollow follow;
    public bool trigger;
    public bool triggerForFollow;
    public Vector3 Local;
	public Animator AngelSpriteAnim;
    public SpriteRenderer AngelSpriteRenderer;
    public float ShiftX;
    public float ShiftY;
    public bool FollowAbove;
    public float TheHeightAbove;
    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
        this.gameObject.layer = 15;
        // Start runs once, so Local keeps the first local position. On the first activation
        // OnEnable runs before Start, so Local still holds its serialized value at that point.
        Local = this.gameObject.transform.localPosition;
        triggerForFollow = true;
    }
    void OnEnable()
    {
        OnEnableSec();
    }
    /// <summary>
    /// Puts the coin back at Local only when its local x is not 0. A coin already at local x 0
    /// keeps its current y and z.
    /// </summary>
    void OnEnableSec()
    {
        if(!trigger)
        {
            trigger = true;
        }
        if (!triggerForFollow)
        {
            triggerForFollow = true;
        }
        if (this.gameObject.transform.localPosition.x != 0)
        {
            this.gameObject.transform.localPosition = Local;
        }
        // Stops a magnet pull left over from an earlier run, so the reset coin is not dragged away
        // again.
        if(follow.IsInvoking("follow"))
        {
            follow.CancelInvoke("follow"); 
        }
    }
    /// <summary>
    /// Picks the catch box for the current road type, then tests catch range and magnet range. On
    /// Water the box is ±3.7 in x and z and ±2 in y; on other roads it is ±1 in x and z and ±3.2 in
    /// y.
    /// </summary>
    void Check()
    {
        if (StateManager.instanRef.PenetratedRoadType == "Water")
        {
            ShiftX = 3.7f;
            ShiftY = 2f;
        }

        else
        {
            ShiftX = 1f;
            ShiftY = 3.2f;
        }
        // With FollowAbove set, the vertical half-height comes from TheHeightAbove instead of
        // ShiftY; x and z still use ShiftX.
        if (!FollowAbove)
        {

            if (trigger)
            {
                // Every bound is strict, so a coin exactly on an edge is not caught. For example,
                // with the player at x 10 and ShiftX 1, only coin x values in (9, 11) count.
                if (this.transform.position.x > StateManager.instanRef.DobrjyObject.transform.position.x - ShiftX)
                {
                    if (this.transform.position.x < StateManager.instanRef.DobrjyObject.transform.position.x + ShiftX)
                    {
                        if (this.transform.position.y > StateManager.instanRef.DobrjyObject.transform.position.y - ShiftY)
                        {
                            if (this.transform.position.y < StateManager.instanRef.DobrjyObject.transform.position.y + ShiftY)
                            {
                                if (this.transform.position.z > StateManager.instanRef.DobrjyObject.transform.position.z - ShiftX)
                                {
                                    if (this.transform.position.z < StateManager.instanRef.DobrjyObject.transform.position.z + ShiftX)
                                    {
                                        GotTheCoin();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else if (FollowAbove && trigger)
        {
            if (this.transform.position.x > StateManager.instanRef.DobrjyObject.transform.position.x - ShiftX)
            {
                if (this.transform.position.x < StateManager.instanRef.DobrjyObject.transform.position.x + ShiftX)
                {
                    if (this.transform.position.y > StateManager.instanRef.DobrjyObject.transform.position.y - TheHeightAbove)
                    {
                        if (this.transform.position.y < StateManager.instanRef.DobrjyObject.transform.position.y + TheHeightAbove)
                        {
                            if (this.transform.position.z > StateManager.instanRef.DobrjyObject.transform.position.z - ShiftX)
                            {
                                if (this.transform.position.z < StateManager.instanRef.DobrjyObject.transform.position.z + ShiftX)
                                {
                                    GotTheCoin();
                                }
                            }
                        }
                    }
                }
            }
        }
        // Magnet range is a fixed ±12 on every axis. Clearing triggerForFollow starts the pull
        // only once per enable, after which follow moves its TheParent toward the player every
        // 0.017 s.
        if (StateManager.instanRef.Power_bool_Magnet && triggerForFollow)
        {
            if (this.transform.position.x > StateManager.instanRef.DobrjyObject.transform.position.x - 12)
            {
                if (this.transform.position.x < StateManager.instanRef.DobrjyObject.transform.position.x + 12)
                {
                    if (this.transform.position.y > StateManager.instanRef.DobrjyObject.transform.position.y - 12)
                    {
                        if (this.transform.position.y < StateManager.instanRef.DobrjyObject.transform.position.y + 12)
                        {
                            if (this.transform.position.z > StateManager.instanRef.DobrjyObject.transform.position.z - 12)
                            {
                                if (this.transform.position.z < StateManager.instanRef.DobrjyObject.transform.position.z + 12)
                                {
                                    triggerForFollow = false;

                                    follow.InvokeRepeating("follow", 0.017f, 0.017f);

                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Clearing trigger blocks further catches until OnEnableSec re-arms it. The magnet pull stops,
    /// both angel counters rise by one and the on-screen counter refreshes.
    /// </summary>
    void GotTheCoin()
    {
        trigger = false;
        AngelSpriteAnim.SetTrigger("Start");
        StateManager.instanRef.TheListOfSounds.CoinsSound.Play();
        if (follow.IsInvoking("follow"))
        {
            follow.CancelInvoke("follow");
        }
        StateManager.instanRef.NewAngels++;
        StateManager.instanRef.AllAngels++;
        StateManager.instanRef.CoinsCounterInPlay.Check();
        // Ends this coin's Check repeat, so polling resumes only when a group script starts it
        // again.
        CancelInvoke("Check");
    }
}

/*
 * When a collider tagged Angels enters this trigger, this clears stuck here and clears FinishIt
 * and IsStuck on the Player-tagged object's MovementController.
 */
using UnityEngine;

public class NotStuckScript : MonoBehaviour
{
    GameObject Dobargy;
    public Transform stuckPos;
    public bool stuck;
    float TheX, TheY;
    public float Smooth;
    public static StuckScript stuckScript;
    // Use this for initialization
    void Start()
    {
        // Looked up once in Start; the trigger handler needs a Player-tagged object that carries a
        // MovementController.
        Dobargy = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Angels")
        {
            stuck = false;
            Dobargy.GetComponent<MovementController>().FinishIt = false;
            Dobargy.GetComponent<MovementController>().IsStuck = false;
        }
    }

}

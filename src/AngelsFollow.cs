/*
 * Pulls TheParent toward the player's position each time follow runs; AngelCollect invokes it on a
 * 0.017 s repeat. Each call closes a fixed share of the gap: 12% while TheParent is level with or
 * ahead of the player in x, and 60% once the player has passed it. A 5-unit gap shrinks to 4.4 or
 * to 2.
 */
using UnityEngine;

public class AngelsFollow : MonoBehaviour {
    public GameObject TheParent;
    public Vector3 VectorDeffernce;
    // Use this for initialization
    void Start () {

    }

    void follow()
    {
        if (this.gameObject.activeInHierarchy)
        {
            if(TheParent.gameObject.transform.position.x >= StateManager.instanRef.DobrjyObject.transform.position.x)
            {
                VectorDeffernce = StateManager.instanRef.DobrjyObject.transform.position - TheParent.gameObject.transform.position;
                TheParent.gameObject.transform.position += VectorDeffernce * 0.12f;
            }
            else if(StateManager.instanRef.DobrjyObject.transform.position.x > TheParent.gameObject.transform.position.x)
            {
                VectorDeffernce = StateManager.instanRef.DobrjyObject.transform.position - TheParent.gameObject.transform.position;
                TheParent.gameObject.transform.position += VectorDeffernce * 0.6f;
            }
        }
    }
}

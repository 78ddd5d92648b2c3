using UnityEngine;

public class DubarjiGainingHeart : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
    public GameObject MainSound;
    public GameObject WiningSound;
    public GameObject heartAnimation;
	
	// Update is called once per frame
	void Update () 
	{
	}

    /// <summary>
    /// Resets this animator's Gain to 0 and triggers the heart animation. The method is private, so
    /// it only runs when called by name, for example from an animation event.
    /// </summary>
    void TurnOffAnimation()
    {
        gameObject.GetComponent<Animator>().SetInteger("Gain", 0);
        heartAnimation.GetComponent<Animator>().SetTrigger("Gain");
    }
}

/*
 * While a camera sees it, copies StateManager's GrassSpriteColor onto its SpriteRenderer every 0.1
 * seconds, writing only on change; becoming invisible stops the polling.
 */
using UnityEngine;

public class GrassSpriteMorningNigh : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
		
	}
	void OnBecameVisible()
	{
		InvokeRepeating ("Changing", 0.0f, 0.1f);
    }
    void OnBecameInvisible()
	{
		CancelInvoke ("Changing");
	}
	void Changing()
	{
		if(gameObject.GetComponent<SpriteRenderer>().color != StateManager.instanRef.GrassSpriteColor)
			gameObject.GetComponent<SpriteRenderer>().color = StateManager.instanRef.GrassSpriteColor;
	}
}

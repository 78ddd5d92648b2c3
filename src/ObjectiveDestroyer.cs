using UnityEngine;

public class ObjectiveDestroyer : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	void OnTriggerEnter2D (Collider2D other)
	{
		// Two angel tags and the player all collect the item.
		if (other.gameObject.tag == "Angels" || other.gameObject.tag == "Angels2" || other.gameObject.tag == "Player") 
		{
			Destroy (gameObject);
			// TASK counts from 1, so task 1 uses index 0; a TASK of 0 goes out of range.
			StateManager.instanRef.ObjectiveItemCount [StateManager.instanRef.TASK - 1]++;
		}
	}
}

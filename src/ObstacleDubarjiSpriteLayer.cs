/*
 * Every 0.1 seconds while enabled, also in the editor, picks a sorting layer from its z band:
 * Dobarjy1–3 when StateManager.ContinuePlaying is false, BackObstacles1–3 when true.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ObstacleDubarjiSpriteLayer : MonoBehaviour
{
	public SpriteRenderer sRenderer;
	// Use this for initialization
	void Start ()
	{
	}
	void OnEnable()
	{
		// Cancelling first stops a re-enable from running a second repeating Check alongside the
		// first.
		if (IsInvoking ("Check"))
			CancelInvoke ("Check");


		InvokeRepeating ("Check", 0, 0.1f);
	}
	void Check ()
	{
		// The renderer is fetched lazily, so an unassigned field is filled on the first Check.
		if(sRenderer == null)
			sRenderer = gameObject.GetComponent<SpriteRenderer> ();
		

				// Between -2 and 2 gives layer 2, below -2 gives 1, above 2 gives 3; exactly ±2
				// changes nothing. Example: z = -3 while continuing gives BackObstacles1.
				if (gameObject.transform.position.z < 2 && gameObject.transform.position.z > -2) {
							if (!StateManager.instanRef.ContinuePlaying && sRenderer.sortingLayerName != "Dobarjy2")
								sRenderer.sortingLayerName = "Dobarjy2";
							else if(StateManager.instanRef.ContinuePlaying && sRenderer.sortingLayerName != "BackObstacles2")
								sRenderer.sortingLayerName = "BackObstacles2";
				} else if (gameObject.transform.position.z < -2) {
						if (!StateManager.instanRef.ContinuePlaying && sRenderer.sortingLayerName != "Dobarjy1")
								sRenderer.sortingLayerName = "Dobarjy1";
						else if (StateManager.instanRef.ContinuePlaying && sRenderer.sortingLayerName != "BackObstacles1")
							sRenderer.sortingLayerName = "BackObstacles1";
				} else if (gameObject.transform.position.z > 2) {
						if (!StateManager.instanRef.ContinuePlaying && sRenderer.sortingLayerName != "Dobarjy3")
							sRenderer.sortingLayerName = "Dobarjy3";
						else if (StateManager.instanRef.ContinuePlaying && sRenderer.sortingLayerName != "BackObstacles3")
							sRenderer.sortingLayerName = "BackObstacles3";
				}
    }
}

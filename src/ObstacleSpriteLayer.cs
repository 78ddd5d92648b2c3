/*
 * On each enable, sets its SpriteRenderer's sorting layer from its z at once, then again 0.4
 * seconds later.
 */
using UnityEngine;

public class ObstacleSpriteLayer : MonoBehaviour
{
	public SpriteRenderer sRenderer;
	// Use this for initialization
	void OnEnable ()
	{
		if(sRenderer == null)
			sRenderer = gameObject.GetComponent<SpriteRenderer> ();
		
		if (IsInvoking ("Check"))
			CancelInvoke ("Check");

		Invoke ("Check", 0.4f);
			Check ();
	}
	public void Check ()
	{
		// Between -2.54 and 2.73 gives BackObstacles2, below -2.54 gives 1, above 2.73 gives 3; z
		// exactly on a bound changes nothing.
		if (gameObject.transform.position.z < 2.73f && gameObject.transform.position.z > -2.54f && sRenderer.sortingLayerName != "BackObstacles2") {
				sRenderer.sortingLayerName = "BackObstacles2";
		} else if (gameObject.transform.position.z < -2.54f && sRenderer.sortingLayerName != "BackObstacles1") {
			sRenderer.sortingLayerName = "BackObstacles1";
		} else if (gameObject.transform.position.z > 2.73f && sRenderer.sortingLayerName != "BackObstacles3"
		) {
			sRenderer.sortingLayerName = "BackObstacles3";
		}
	}
}

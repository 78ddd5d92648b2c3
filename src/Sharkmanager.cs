/*
 * Slides its child left while the game is in Play, and also sinks it while killing is set.
 * Enabling or disabling puts the child back at its local origin.
 */
using UnityEngine;

public class Sharkmanager : MonoBehaviour
{
	public GameObject TheChild;
	public bool killing;
	public float yFloat;
	void Update()
	{
		if(killing){
			// Lerp(y, y−1, t) is y−t, so the child sinks about 2 units per second; at 60 fps that
			// is about 0.033 each frame.
			yFloat = Mathf.Lerp(TheChild.transform.position.y,TheChild.transform.position.y - 1f,Time.deltaTime * 2);
		}else{
			yFloat = TheChild.transform.position.y;
		}
		if(StateManager.instanRef.PlayMenueState == "Play"){
			// X moves the same way, about 2 units per second to the left. Outside Play the child
			// holds still.
			TheChild.transform.position = new Vector3(Mathf.Lerp(TheChild.transform.position.x,TheChild.transform.position.x - 1f,Time.deltaTime * 2),yFloat,TheChild.transform.position.z);
		}
	}

	void OnEnable()
	{
		// Besides resetting the position, enabling also clears killing so a reused object starts
		// out not sinking.
		TheChild.transform.localPosition = new Vector3 (0, 0, 0);
		killing = false;
	}
	void OnDisable()
	{
		TheChild.transform.localPosition = new Vector3 (0, 0, 0);
	}
}

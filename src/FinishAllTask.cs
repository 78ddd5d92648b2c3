/*
 * Once a second, shows AllTaskFinished and hides NotAllTaskFinished when Level[9] equals 4, and
 * does the reverse otherwise.
 */
using UnityEngine;

public class FinishAllTask : MonoBehaviour {
	public GameObject AllTaskFinished;
	public GameObject NotAllTaskFinished;

	void Start () {
		Change();
	}
	
	void Change () {
		if(StateManager.instanRef.Level[9]==4)
		{
			if(!AllTaskFinished.activeSelf)
			AllTaskFinished.SetActive(true);

			if(NotAllTaskFinished.activeSelf)
			NotAllTaskFinished.SetActive(false);
				
		}
		else
		{
			if(AllTaskFinished.activeSelf)
			AllTaskFinished.SetActive(false);

			if(!NotAllTaskFinished.activeSelf)
			NotAllTaskFinished.SetActive(true);
			
		}
		// Each call schedules the next one, so the loop that Start begins keeps running while the
		// object exists.
		Invoke("Change",1f);

	}
}

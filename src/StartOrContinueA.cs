using UnityEngine;

public class StartOrContinueA : MonoBehaviour {
	public GameObject StartLabel;
	public GameObject ContinueLabel;

		// Use this for initialization
		void Start () {
		// With no items gathered for the task yet, Start is shown, otherwise Continue; this is
		// checked only once, at start.
		if(StateManager.instanRef.ObjectiveItemCount[StateManager.instanRef.TASK-1]==0){
			StartLabel.SetActive(true);
			ContinueLabel.SetActive(false);
			}else{
			StartLabel.SetActive(false);
			ContinueLabel.SetActive(true);
			}


				}
		
		// Update is called once per frame
		void Update () {
		}
}

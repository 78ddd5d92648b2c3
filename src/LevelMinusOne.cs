using UnityEngine;
using UnityEngine.UI;

public class LevelMinusOne : MonoBehaviour {
	private Text gui;
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();
		Check ();
	}
	void OnEnable(){
		Check ();
	}
	/// <summary>
	/// Shows the number of the step before the current one; for other steps the text is left
	/// unchanged.
	/// </summary>
	public void Check(){
		if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==2){
			//return 1 if the step 1 in level 3
			gameObject.GetComponent<Text>().text=""+1;
		}else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==3){
			//return 2 if the step 2 in level 3
			gameObject.GetComponent<Text>().text=""+2;
		}
	}
}//end clsse

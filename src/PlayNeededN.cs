using UnityEngine;
using UnityEngine.UI;

public class PlayNeededN : MonoBehaviour {
	private Text gui;
	//some variables for the miision test
	public bool NewMission=false;
	private string Score;
	public int HowManyNeede=1000000;//number how much items to win
	public bool Win=false;
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();
	
		Check ();
	}
	public void Check(){
		// Needed count is the task plus the step, so task 1 at step 2 shows "/3".
		HowManyNeede=StateManager.instanRef.TASK+StateManager.instanRef.Level[StateManager.instanRef.TASK-1];
	
		Score="/"+HowManyNeede;
			gui.text =Score;

	}//end 
}//end class

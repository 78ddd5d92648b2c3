using UnityEngine;
using UnityEngine.UI;

public class NeededN : MonoBehaviour {
	private Text gui;

	//some variables for the miision test
	public bool NewMission=false;
	public int HowManyNeede=1000000;//number how much items to win
	public bool Win=false;
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();

	}
	public void AnimationStop(){
	}
	void OnEnable(){

	}
	// Update is called once per frame
	void Update () {
		// Recomputed each frame as the task number plus the step, so task 2 at step 3 shows 5.
		HowManyNeede=StateManager.instanRef.TASK+StateManager.instanRef.Level[StateManager.instanRef.TASK-1];

		
		// With Win set the slash is left out, so the number can stand alone.
		if(Win==true){
			gui.text=""+HowManyNeede;
			}else if (Win==false){
				gui.text="/"+HowManyNeede;
			}
		
	}//end Update



	
}// end class

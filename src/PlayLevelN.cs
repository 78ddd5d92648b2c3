using UnityEngine;
using UnityEngine.UI;
public class PlayLevelN : MonoBehaviour {
	private Text gui;
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();
		Check ();
	}
	/// <summary>
	/// Shows the step as 1 to 3, where a locked task shows 1 and a finished one shows 3; it is set
	/// only when Check is called.
	/// </summary>
	public void Check(){
		
		//If the Level is 4 the open the card no choice you try agien or not one try finish the game 
		if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==4){
			gameObject.GetComponent<Text>().text=""+3;
		}else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==0){
			gameObject.GetComponent<Text>().text=""+1;
		}else{
			//the level  is 1 2 3 
			gameObject.GetComponent<Text>().text=""+StateManager.instanRef.Level[StateManager.instanRef.TASK-1];
		}//end if
		
	}//end Check
}//end class

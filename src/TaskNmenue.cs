using UnityEngine;
using UnityEngine.UI;
public class TaskNmenue : MonoBehaviour {
	private Text gui;
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();
		//called in the end of mission or in star or restart game 
		gameObject.GetComponent<Text>().text="#"+StateManager.instanRef.TASK;
	}//end start
	void Update(){
		if(gui.text!=""+StateManager.instanRef.TASK){
			gui.text =""+StateManager.instanRef.TASK;
			}
		}///end update
	
}//end class

using UnityEngine;
using UnityEngine.UI;
public class TaskMinusN : MonoBehaviour {
	private Text gui;
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();
		//called in the end of mission or in star or restart game 

		gameObject.GetComponent<Text>().text="#"+(StateManager.instanRef.TASK-1);
		
	}//end start
	void Update(){
		// Writes the previous task number every frame, so task 1 shows "#0".
		gui.text ="#"+(StateManager.instanRef.TASK-1);
	}///end update
		
}//end class

using UnityEngine;
using UnityEngine.UI;
public class PlayTaskN : MonoBehaviour {
	private Text gui;
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();
		//called in the end of mission or in star or restart game 
		gameObject.GetComponent<Text>().text=""+StateManager.instanRef.TASK;
	}
	/// <summary>
	/// Start fills the text once, and after that it changes only when Check is called.
	/// </summary>
	public void Check(){
		string Score=""+StateManager.instanRef.TASK;
		gui.text =Score;
	}

}//end class

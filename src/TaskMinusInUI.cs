using UnityEngine;
using UnityEngine.UI;
public class TaskMinusInUI : MonoBehaviour {
	public  Text gui;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the previous task number, so task 1 shows 0.
		gui.text =""+(StateManager.instanRef.TASK-1);
	}
}

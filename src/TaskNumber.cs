/*
 * Shows the task state as text. It shows "Done" once TaskFinishSyria is set, otherwise "Lost" when
 * TimeLoseCounter2 is set, otherwise the TASK value. Start applies the font and sets the text
 * once. Becoming visible starts a coroutine that repeats the same choice every second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class TaskNumber : MonoBehaviour {

	public Font EnglishStyleFont;
	void Start () {
	 GetComponent<UnityEngine.UI.Text>().font=	EnglishStyleFont;
		if(!StateManager.instanRef.TaskFinishSyria){
		if(StateManager.instanRef.TimeLoseCounter2){
			gameObject.GetComponent<Text>().text="Lost";
		}else{
		gameObject.GetComponent<Text>().text=""+StateManager.instanRef.TASK;
		}
}else 
			if(StateManager.instanRef.TaskFinishSyria){
			gameObject.GetComponent<Text>().text="Done";
		}
	}
	
	void OnBecameVisible () {
		StartCoroutine("change");
	}
	IEnumerator change(){
		if(!StateManager.instanRef.TaskFinishSyria){
			if(StateManager.instanRef.TimeLoseCounter2){
				gameObject.GetComponent<UnityEngine.UI.Text>().text="Lost";
			}else{
				gameObject.GetComponent<UnityEngine.UI.Text>().text=""+StateManager.instanRef.TASK;
			}
		}else if(StateManager.instanRef.TaskFinishSyria){
			gameObject.GetComponent<UnityEngine.UI.Text>().text="Done";
		}
		yield return new WaitForSeconds(1f);
		// The coroutine restarts itself by name after each one-second wait, so the refresh goes on
		// after the first time the object becomes visible.
		StartCoroutine("change");
	}
}

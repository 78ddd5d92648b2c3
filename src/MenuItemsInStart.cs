using UnityEngine;

public class MenuItemsInStart : MonoBehaviour {
	public GameObject[] theItems;//to know which item will show or hide depend on the level
	
	void OnEnable () {
		InvokeRepeating ("Check",0.0f,0.1f);//to change every 0.1 seconds
	} // end OnEnable
	
	/// <summary>
	/// At step 1 this shows the item of the task before the current one, and at other steps the
	/// item of the current task.
	/// </summary>
	public void Check(){
		for(int i=1;i<=10;i++){
			if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==1){
				// On task 1 at step 1 the target is index 0, which no i from 1 to 10 reaches, so
				// every item is hidden.
				if(i!=StateManager.instanRef.TASK-1&&theItems[i-1].activeSelf==true){
					theItems[i-1].SetActive(false);//These item will hide
					
				}else if(i==StateManager.instanRef.TASK-1&&theItems[i-1].activeSelf==false){
					theItems[i-1].SetActive(true);//These item will show in that state 					
				}
				




			}else if(i!=StateManager.instanRef.TASK&&theItems[i-1].activeSelf==true){
				theItems[i-1].SetActive(false);//These item will hide
				
			}else if(i==StateManager.instanRef.TASK&&theItems[i-1].activeSelf==false){
				theItems[i-1].SetActive(true);//These item will show in that state 
				
			}
		}
		
		
	}// end Check
	
}// end class

using UnityEngine;

public class MenuItems : MonoBehaviour {
	public GameObject[] theItems;//to know which item will show or hide depend on the level

		void OnEnable () {
		// Polls every 0.1 seconds, and since nothing here cancels it, enabling the object again
		// adds another repeat.
		InvokeRepeating ("Check",0.0f,0.1f);//to change every 0.1 seconds
		} // end OnEnable
		
	public void Check(){
		// theItems must hold at least ten entries, one per task in order; only the entry for the
		// current task is shown.
		for(int i=1;i<=10;i++){
			
			if(i==StateManager.instanRef.TASK&&theItems[i-1].activeSelf==false){
				theItems[i-1].SetActive(true);//These item will show in that state 
				
				}else if(i!=StateManager.instanRef.TASK&&theItems[i-1].activeSelf==true){
				theItems[i-1].SetActive(false);//These item will hide
				
				}
			}
			
				
		}// end Check
			
}// end class

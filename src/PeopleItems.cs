using UnityEngine;

public class PeopleItems : MonoBehaviour {
	public GameObject[] theItems;//to know which item will show or hide depend on the level
	
	void OnEnable () {
		Check ();
	} // end OnEnable
	
	/// <summary>
	/// Runs only on enable; theItems needs ten entries, and only the current task's entry stays on.
	/// </summary>
	public void Check(){
		for(int i=1;i<=10;i++){
			if(i!=StateManager.instanRef.TASK&&theItems[i-1].activeSelf==true){
				theItems[i-1].SetActive(false);//These item will hide
				
			}else if(i==StateManager.instanRef.TASK&&theItems[i-1].activeSelf==false){
				theItems[i-1].SetActive(true);//These item will show in that state 
				
			}
		}
		
		
	}// end Check
	
}// end class

using UnityEngine;

public class PlayItems1 : MonoBehaviour {
	public GameObject[] theItems;//to know which item will show or hide depend on the level
	// Use this for initialization
	void Start () {Check();}
	/// <summary>
	/// Runs once at start, showing the item of the current task out of the ten.
	/// </summary>
	public void Check(){
		for(int i=1;i<=10;i++){
			if(i!=StateManager.instanRef.TASK&&theItems[i-1].activeSelf==true){
				theItems[i-1].SetActive(false);//These item will hide
				
			}else if(i==StateManager.instanRef.TASK&&theItems[i-1].activeSelf==false){
				theItems[i-1].SetActive(true);//These item will show in that state 
				
			}

			}

		}
	}

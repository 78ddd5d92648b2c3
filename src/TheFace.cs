/*
 * Every frame, shows one of five portraits for the current task and hides the rest, reading TASK
 * and TaskFinishSyria from StateManager. Once TaskFinishSyria is true, all five are hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class TheFace : MonoBehaviour {
	private StateManager manager;
	public GameObject Male;
	public GameObject Female;
	public GameObject OldMan;
	public GameObject YoungFemal;
	public GameObject YoungMale;
	// Use this for initialization
	private void  Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(StateManager.instanRef.TaskFinishSyria==false){
		// Two tasks share each portrait: 1 and 8 YoungMale, 2 and 9 Female, 3 and 5 OldMan, 4 and
		// 6 Male, 7 and 10 YoungFemal. Any other TASK hides all five.
		if(StateManager.instanRef.TASK==1||StateManager.instanRef.TASK==8){
			YoungMale.SetActive(true);
			}else{
			YoungMale.SetActive(false);
				}
		if(StateManager.instanRef.TASK==2||StateManager.instanRef.TASK==9){
			Female.SetActive(true);
			}else{
			Female.SetActive(false);
				}
		if(StateManager.instanRef.TASK==3||StateManager.instanRef.TASK==5){
			OldMan.SetActive(true);
			}else{
			OldMan.SetActive(false);
				}
		if(StateManager.instanRef.TASK==4||StateManager.instanRef.TASK==6){
			Male.SetActive(true);
			}else{
			Male.SetActive(false);
				}
		if(StateManager.instanRef.TASK==7||StateManager.instanRef.TASK==10){
			YoungFemal.SetActive(true);
			}else{
			YoungFemal.SetActive(false);
				}
			}else if(StateManager.instanRef.TaskFinishSyria==true){
			YoungFemal.SetActive(false);
			Male.SetActive(false);
			OldMan.SetActive(false);
			Female.SetActive(false);
			YoungMale.SetActive(false);
			}
		}
}

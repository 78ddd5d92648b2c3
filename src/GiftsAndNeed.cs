/*
 * Shows the current task's progress in this Text and its target as "/N" in gui2, both read from
 * the shared StateManager; Start runs Check once.
 */
using UnityEngine;
using UnityEngine.UI;
public class GiftsAndNeed : MonoBehaviour {
	private string Score = "0";
	public int HowManyNeede =0;
	public Task Tasks;
	private Text gui;
	public Text gui2;
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();
		Check ();
		
		
	}
	public void Check(){
		// The target is TASK plus that task's level, so TASK 3 at level 2 gives 5.
		HowManyNeede=StateManager.instanRef.TASK+StateManager.instanRef.Level[StateManager.instanRef.TASK-1];
		if(gui2!=null){
			gui2.text ="/"+HowManyNeede;
			}
		if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==1||StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==2){
			Score=""+StateManager.instanRef.ObjectiveItemCount[StateManager.instanRef.TASK-1];}
       else if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==3) {
			Score=""+StateManager.instanRef.ItemsForMission3;}
		if(gui!=null){
			gui.text=Score;
			}
		}//end check
}//end class

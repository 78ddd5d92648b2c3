using UnityEngine;
using UnityEngine.UI;
public class PlayGiftsN : MonoBehaviour {
	private string Score="";
	//object to take the text from inside it
	private Text gui;
	private Animator anim;
	//some variables for the miision test
	public bool NewMission=false;
	
	// Use this for initialization
	void Start () {
		gui=gameObject.GetComponent<Text>();
		if(gameObject.GetComponent<Animator>()!=null){
			anim=gameObject.GetComponent<Animator>();
			}
		Check ();
		
	}//end start
	public void AnimationStop(){
	}//end animn stop
	/// <summary>
	/// Plays the Start trigger once per request, because the flag is cleared straight after; this
	/// needs an Animator on the object.
	/// </summary>
	public void Check(){
		if(StateManager.instanRef.PlaySceneHowManyFontSizeWin==true){
			anim.SetTrigger("Start");
			StateManager.instanRef.PlaySceneHowManyFontSizeWin=false;
		}//end if 
		// Shows only the count of the per-task array, even at step 3.
		Score=""+StateManager.instanRef.ObjectiveItemCount[StateManager.instanRef.TASK-1];
		gui.text=Score;
	}//end 
}// end class

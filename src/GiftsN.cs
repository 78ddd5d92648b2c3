using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Refreshes the gathered count every frame, so the text follows pickups without being called.
/// </summary>
public class GiftsN : MonoBehaviour {
	private string Score="Score: 0";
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
		
		}
		/// <summary>
		/// This assumes an Animator was found in Start; on an object without one, anim stays null.
		/// </summary>
		public void AnimationStop(){
			anim.SetBool("Start",false);
		}
		void OnEnable(){
			}
		
		// Update is called once per frame
		void Update () {
		Check();
	}//end Update
	private void Check(){
		// Step 3 reads its own counter, and every other step, 0 and 4 included, reads the per-task
		// count.
		if(StateManager.instanRef.Level[StateManager.instanRef.TASK-1]==3){
			Score=""+StateManager.instanRef.ItemsForMission3;
			gui.text=Score;
			}else{
			Score=""+StateManager.instanRef.ObjectiveItemCount[StateManager.instanRef.TASK-1];
			gui.text=Score;
			}
		}//end Check
	}//end class

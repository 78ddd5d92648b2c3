/*
 * Tutorial task item. On Player entry it flags children help, then lights and tints the indicator.
 * It counts one item only if none has been counted, tells TheItems to check and plays the mission
 * sound. Finally it deactivates itself, so it fires once per activation.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using UnityStandardAssets.CrossPlatformInput;
 using Facebook.Unity;


public class TaskTutorial:MonoBehaviour {
	public Sprite Teddy;
	bool triigered;
	public Animator LightThatIGetAnim;
	public Image LightThatIGetSpriteRenderer;
	public Color MyColor;
	int theCurrentTaskIndex;
	public ShadowManagerObstacles TheShdaowManage;
	public GiftsAndNeed TheItems;
	// Use this for initialization
	void Start () {
		TheShdaowManage.putTheShad();
	}
  

	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			theCurrentTaskIndex = StateManager.instanRef.TASK-1;
			EnableThePeople();
			LightThatIGetAnim.SetTrigger("Start");
			LightThatIGetSpriteRenderer.color = MyColor;
			// The count is added only while totalQuaretecs is zero, so entering again once an item
			// is held adds nothing.
			if(StateManager.instanRef.totalQuaretecs==0){
				StateManager.instanRef.totalQuaretecs = StateManager.instanRef.totalQuaretecs+1;
				StateManager.instanRef.ObjectiveItemCountForTask[theCurrentTaskIndex] = StateManager.instanRef.ObjectiveItemCountForTask[theCurrentTaskIndex]+1;
				StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex] = StateManager.instanRef.ObjectiveItemCount[theCurrentTaskIndex]+1;
			}
			TheItems.Check();
			StateManager.instanRef.TheListOfSounds.ExtraMissionAudio.Play ();
				StateManager.instanRef.PlaySceneHowManyFontSizeWin = true;
			gameObject.SetActive(false);
		}
	}
	public void EnableThePeople(){
		StateManager.instanRef.TaskOfItemsAbovePeople = StateManager.instanRef.TASK;
		StateManager.instanRef.ForChildrenHelp = true;	
	}
}

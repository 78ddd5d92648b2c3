/*
 * Drives a cloud-save prompt: CheckForSaving plays TheANim and shows SaveTheGame for four seconds,
 * ButtonPressed either starts a cloud save through StateManager or, when not signed in to Google
 * Play Games, clicks through to the cloud settings, and DidSaveSuccefully plays a sound and
 * TheANim2's animation. PLayingTheANimation tracks whether the prompt is still up, so the success
 * animation waits until it has closed.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;
public class SaveToCloudUIManager : MonoBehaviour {
	public Animator TheANim;
	public Animator TheANim2;
	public bool PLayingTheANimation;
	public Button MainSettingsButtons;
	public Button CloudOpetionButton;
	public Button TheMainButton;
	public GameObject SaveTheGame;
	public GameObject Saving;
	void Start () {
		StateManager.instanRef.theSaveToCloudUIManager = this;
	}
	public void CheckForSaving (){
		TheMainButton.enabled = true;
		StateManager.instanRef.CheckForSavingCloudBool = false;
		TheANim.SetTrigger ("Start");
		Invoke ("DisableTheAnim", 4);
		PLayingTheANimation = true;
		SaveTheGame.SetActive (true);
		Saving.SetActive (false);
	}

	void DisableTheAnim(){
		TheMainButton.enabled = false;
		PLayingTheANimation = false;

		TheANim.SetTrigger ("TurnOff");
	}

	public void ButtonPressed(){
		if(PlayGamesPlatform.Instance.localUser.authenticated){
			StateManager.instanRef.SaveGameCloud(false);
			SaveTheGame.SetActive (false);
			Saving.SetActive (true);
			// Cancelling first keeps the earlier four-second timer from firing; the prompt now
			// closes 1.5 seconds later.
			CancelInvoke ("DisableTheAnim");
			TheMainButton.enabled = false;
			Invoke ("DisableTheAnim", 1.5f);
		} 
		else{
			MainSettingsButtons.onClick.Invoke ();
			CloudOpetionButton.onClick.Invoke ();
			TheANim.SetTrigger ("TurnOff");
			PLayingTheANimation = false;
			CancelInvoke ("DisableTheAnim");
			TheMainButton.enabled = false;
		}
	}

	public void DidSaveSuccefully () {
		StateManager.instanRef.TheListOfSounds.CloudSaveSound.Play ();
			if (PLayingTheANimation == true) {
				DisableTheAnim ();
				Invoke ("DidSaveSuccefully2", 0.7f);
			} else {
				DidSaveSuccefully2 ();
			}
		}
	void DidSaveSuccefully2 () {
				TheANim2.SetTrigger ("Start");
				Invoke ("DidSaveSuccefully3", 2.5f);
			}
	void DidSaveSuccefully3 () {
				TheANim2.SetTrigger ("TurnOff");
			}
}

/*
 * Handles the in-play pause, resume, revive and replay buttons. Awake publishes its scene
 * references into the StateManager singleton so other scripts can reach them there, and Start adds
 * the store and cloud sign-in references. The pause-style handlers turn off every volume control
 * under AllAudio, and Audio turns them back on. Update keeps time stopped while the pause buttons
 * show. OnApplicationPause saves and pauses the run when the app leaves the foreground, and times
 * how long a store review visit took.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;



public class ButtonsFunctionInplay : MonoBehaviour {

	public Button TheMuDubarjiButton;

	public TasksInstantiate TheTasksInstantiatorss;
	public PlayNewAngelCounter AngeloCounterInPlay;
	public ExtraMissionCoinsUI PeopleCoinsCounter;

	public GameObject AllAudio;
	public GameObject Dobrjy;

	public GameObject PauseBut;
	public GameObject TaskyBut;
	public GameObject ContinueBut;
	public GameObject MenueBut;
	public GameObject AudioBut;
	public GameObject ObjectivesBut;
	public GameObject tasksBorder;
	public GameObject AudioPanel;
	public GameObject YesOrnNo;
	public GameObject reumeCounter;

	public GameObject wincou;
	public GameObject LoseObstcou;
	public GameObject ButtonAudioSound;
	/// <summary>
	/// Records whether Escape has already opened the pause. A second Escape quits the app, and
	/// Continue resets the flag.
	/// </summary>
	bool Clicked=false;
	public GameObject tutorial;
	public GameObject MinusOne;

	public GameObject PanelForPause;
	public GameObject PanelForFirstTime;
	public GameObject ButtonsForPause;

	public GameObject[] ThinsToStopInPause;

	public GameObject adsy;
	public GameObject TouchToPlayFirstTime;

	public GameObject TouchToPlay;
	public GameObject TheClauds;

	public LevelsManagers lManager;
	public GameObject SplsashScreen;
	public Camera TheCam;

	public FreeStoreUI TheStore;

	public float TheFirstTime;
	public float TheSecondTime;

	public Button TheStoreButton;
	public SignINCloud theSignINCloud;

	void Awake(){
		StateManager.instanRef.ReviewerCounter++;
		StateManager.instanRef.CoinsCounterInPlay = AngeloCounterInPlay;
		StateManager.instanRef.PeopleCoinsCounterInPlay = PeopleCoinsCounter;
		StateManager.instanRef.Clauds=TheClauds;

		StateManager.instanRef.PauseButton=PauseBut;
		StateManager.instanRef.TaskyButton=TaskyBut;

		// Looks up Dobrjy by the Player tag, which replaces any value set in the inspector.
		Dobrjy=GameObject.FindGameObjectWithTag("Player");
		StateManager.instanRef.WinCounter2Panel = wincou;
		StateManager.instanRef.LoseObstacleCounterPanel = LoseObstcou;
		StateManager.instanRef.BlurPanel = PanelForPause;
		StateManager.instanRef.MinusOne= MinusOne;
		StateManager.instanRef.StartInterstitoal=adsy;

		TouchToPlay.SetActive(true);
	}


	void Start(){
		StateManager.instanRef.theFreeStoreUIs = TheStore;

		StateManager.instanRef.TheSignINCloud=theSignINCloud;
	}
	public void DonationLink(){
		
			// Any language other than English, Arabic or Syrian opens no page.
			if(StateManager.instanRef.CurrentLanguage=="English"){
				Application.OpenURL("http://www.quaretec.com/en/game/90-game/148-gamedonation2.html");
		}
			
			else if(StateManager.instanRef.CurrentLanguage=="Arabic" || StateManager.instanRef.CurrentLanguage=="Syrian"){
			Application.OpenURL("http://www.quaretec.com/ar/game/90-game/147-gamedonation.html");
			}
	}

	public void StopTime(){
		Time.timeScale = 0;


	}
	
	public void ResumeTime(){
		Time.timeScale = 1;
	}


	void Update(){

		// This check runs every frame. If other code sets time scale to 1 while the pause buttons
		// are visible, it is set back to 0 on the next frame.
		if(ButtonsForPause.activeInHierarchy && Time.timeScale==1){
			Time.timeScale=0;
		}
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			// The else branch runs only while Clicked is true, so the next Escape after a pause
			// quits the app.
			if(!Clicked){
				Clicked=true;
				Pause();
			}
			else if(Clicked){
				Application.Quit();
			}
		}


	}

	void OnApplicationPause(bool Pausedd){
		if(Pausedd){
			if(StateManager.instanRef.PlayMenueState=="Play"){
				// Cancels a resume countdown that is in progress and freezes time.
				if(reumeCounter.activeSelf)
				{
					Time.timeScale = 0;
					reumeCounter.gameObject.SetActive(false);
				}
				
				StateManager.instanRef.Save();
				
				// Shows the pause menu only when no ad is playing and the tutorial flag is set.
				// The menu is not shown for a dead player, and any active object in
				// ThinsToStopInPause hides it again.
				if(! Advertisement.isShowing && StateManager.instanRef.NewTutorialtripleRoadDone){
					Time.timeScale = 0;
					if(!StateManager.instanRef.DobrjyMovem.IsDead){
						ButtonsForPause.SetActive(true);
					}
					foreach(GameObject obj in ThinsToStopInPause){
						if(obj.activeSelf){
							ButtonsForPause.SetActive(false);
						}
					}
				}
				
			}
			else if(StateManager.instanRef.PlayMenueState=="Menue"){
				StateManager.instanRef.Save();
				if(TheStore.InReviewState){
					// Records when the app left for the store review. The resume branch below
					// measures against this time.
					TheFirstTime = Time.realtimeSinceStartup;
				}
			}
		}
		else{
			if(TheStore.InReviewState){
				TheSecondTime =Time.realtimeSinceStartup;
				// Example: leaving at 100 s and returning at 107 s gives 7 > 5, which sets
				// ReviewCheckAlwaysDisable. A 3 s return only clears ReviewCheck. Both paths leave
				// InReviewState false.
				if(TheSecondTime-TheFirstTime>5)
				{
					TheStore.InReviewState=false;
					StateManager.instanRef.ReviewCheckAlwaysDisable = true;
					StateManager.instanRef.ReviewCheck = false;
				}
				else{
					StateManager.instanRef.ReviewCheck = false;
					TheStore.InReviewState=false;
				}
			}

		}
	}

	
	public void Pause(){
		StateManager.instanRef.Save();

		// Each child is checked for MusicVolumeControl first. A child that has both components
		// gets only that one toggled. The same rule holds in every loop below.
		foreach(Transform child in AllAudio.transform){
			
			if(child.gameObject.GetComponent<MusicVolumeControl>()!= null){
				child.gameObject.GetComponent<MusicVolumeControl>().enabled=false;
				
				
			}
			else if(child.gameObject.GetComponent<LoudSoundEffects>()!= null){
				child.gameObject.GetComponent<LoudSoundEffects>().enabled=false;
				
			}
		}
	}

	public void GoToYesNotoMainMenu(){
		foreach(Transform child in AllAudio.transform){
			
			if(child.gameObject.GetComponent<MusicVolumeControl>()!= null){
				child.gameObject.GetComponent<MusicVolumeControl>().enabled=false;
				
				
			}
			else if(child.gameObject.GetComponent<LoudSoundEffects>()!= null){
				child.gameObject.GetComponent<LoudSoundEffects>().enabled=false;
				
			}
		}
	}

	

	


	public void Continue(){
		Clicked=false;
		
		// Starts the countdown coroutine on StateManager by name while the resume counter is
		// shown.
		StateManager.instanRef.StartCoroutine("ContinueCounter");
		reumeCounter.gameObject.SetActive(true);
		foreach(Transform child in AllAudio.transform){
			
			if(child.gameObject.GetComponent<MusicVolumeControl>()!= null){
				child.gameObject.GetComponent<MusicVolumeControl>().enabled=false;
				
				
			}
			else if(child.gameObject.GetComponent<LoudSoundEffects>()!= null){
				child.gameObject.GetComponent<LoudSoundEffects>().enabled=false;
				
			}

		}
	}
	public void Tasks(){
		foreach(Transform child in AllAudio.transform){
			
			if(child.gameObject.GetComponent<MusicVolumeControl>()!= null){
				child.gameObject.GetComponent<MusicVolumeControl>().enabled=false;
				
			}
			else if(child.gameObject.GetComponent<LoudSoundEffects>()!= null){
				child.gameObject.GetComponent<LoudSoundEffects>().enabled=false;
				
			}
		}
	}

	public void Audio(){
		foreach(Transform child in AllAudio.transform){
			if(child.gameObject.GetComponent<MusicVolumeControl>()!= null){
				child.gameObject.GetComponent<MusicVolumeControl>().enabled=true;
			}
			else if(child.gameObject.GetComponent<LoudSoundEffects>()!= null){
				child.gameObject.GetComponent<LoudSoundEffects>().enabled=true;
			}
		}
	}
	public void GoToMainMenuyess()
	{
	}

	public void GoToLoading(){
		StateManager.instanRef.showTaskInPlayScene=true;
	}

	public void CloseTutorial(){
		StateManager.instanRef.FirstTime++;
	}

	public void TimeEqualOne(){
		Time.timeScale = 1;
	}

	public void ContinueTheLost(){
		Time.timeScale = 1;
		// Revives the player in place, turns the pause and task buttons back on and lets the task
		// timer count again.
		StateManager.instanRef.DobrjyMovem.reliving();
		StateManager.instanRef.FallDoWnState=false;
		PauseBut.SetActive(true);
		TaskyBut.GetComponent<Button>().interactable=true;
		TheTasksInstantiatorss.TimerDisableCounting=false;
	}
	public void ReplayTheLevell(){
		Time.timeScale = 1;
		// Unlike ContinueTheLost, this restarts the level and rebuilds the menu through lManager.
		// It shows the touch prompt and splash screen and hides the lose and pause panels.
		StateManager.instanRef.DobrjyMovem.ReplayTheLevel();
		StateManager.instanRef.FallDoWnState=false;
		PauseBut.SetActive(true);
		TaskyBut.GetComponent<Button>().interactable=true;
		lManager.MenueMaking();
		TouchToPlay.SetActive(true);
		LoseObstcou.gameObject.SetActive(false);
		PanelForPause.gameObject.SetActive(false);
		SplsashScreen.SetActive(true);
	}
	public void OpenMyDubarji(){
		// Waits 0.1 s through Invoke, then runs the onClick listeners of TheMuDubarjiButton as if
		// it had been tapped.
		Invoke ("OpenDubarji",0.1f);
	}

	void OpenDubarji(){
		TheMuDubarjiButton.onClick.Invoke();
	}

	public void MakeTheCam1(){
		TheCam.rect = new Rect(0,0,1,1);
	}
	public void MakeTheCam895(){
		// A viewport height of 0.985 leaves the top 1.5% of the screen outside this camera.
		// MakeTheCam1 restores the full screen.
		TheCam.rect = new Rect(0,0,1,0.985f);
	}
	public void ChangeObjective(){
		// Cycles TASK through 1 to 10. A value of 10 wraps to 1, a value below 10 goes up by one
		// (0 becomes 1), and a value above 10 stays as it is.
		if(StateManager.instanRef.TASK<10)
		StateManager.instanRef.TASK++;
		else if(StateManager.instanRef.TASK==10)
		StateManager.instanRef.TASK=1;
	}
}
